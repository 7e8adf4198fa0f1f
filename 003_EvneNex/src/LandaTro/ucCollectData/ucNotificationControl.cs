/*
 * Shows a notification strip at the bottom of its parent that slides up when text is set and
 * slides down and removes itself when hidden. ChangeText sizes and centres the control from the
 * parent's client area and the measured text, then starts timerShow, which grows the height over
 * five ticks. HideNotification starts timerHide, which shrinks it over five ticks and then
 * detaches and disposes the control. Both timers use the final top and height computed in
 * ChangeText, so the control needs a parent and ChangeText must run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LandaTro;

namespace LandaTro.ucCollectData
{
    class FocusControl : Control
    {
        public FocusControl()
            : base()
        {
            
        }
    }

    public class ucNotificationControl : UserControl
    {
        private int _iFinalTop = 0;
        private int _iFinalHeight = 0;
        private int _iShowIterations = 5;
        private int _iHideIterations = 5;
        private int _iShowCount = 0;
        private int _iHideCount = 5;

        private IContainer components = null;
        private Label lbNotification;
        private Timer timerShow;
        private Timer timerHide;
 

        public ucNotificationControl()
        {            
            this.InitializeComponent();            
        }

        public void ChangeText(string strText)  
        {
            // Integer division happens before the float conversion, so parent widths 240 to 479
            // give 1 and 480 gives 2. Narrower parents are clamped to 1.
            float fScaleFactor = base.Parent.ClientSize.Width / 240;
            if (fScaleFactor < 1)
                fScaleFactor = 1;
            int iFontHeight = (int)(13 * fScaleFactor);
            float fontSize = 15;
            Size szText = new Size(base.Parent.ClientSize.Width - (2 * iFontHeight), 2 * iFontHeight);
            using (VeldeZo.TextRenderPC txtUpper = new VeldeZo.TextRenderPC("Tahoma", iFontHeight, 0, false, false, false, false))
            {
                using (Graphics g = base.Parent.CreateGraphics())
                {
                    szText = txtUpper.GetTextSize(g, strText);
                    // Converts pixel height to points at the screen DPI and subtracts 2: 26 px at
                    // 192 dpi gives 9.75 - 2 = 7.75 pt.
                    fontSize = (iFontHeight * 72 / g.DpiX);
                    fontSize -= 2;
                }
            }

            int iSpace = iFontHeight / 2;
            // The strip's resting top edge. Starting at finalTop + finalHeight with height 0 makes
            // it grow upward to this edge.
            _iFinalTop = base.Parent.ClientSize.Height - (2 * iSpace + iFontHeight);                        
            _iFinalHeight = szText.Height + iSpace;
            base.Top = _iFinalTop + _iFinalHeight;
            base.Height = 0;
            _iShowCount = 0;
            base.Left = (base.Parent.ClientSize.Width - szText.Width - 2 * iSpace) / 2;
            base.Width = szText.Width + 2 * iSpace;
            lbNotification.Text = strText;
            lbNotification.Font = new Font("Tahoma", fontSize, FontStyle.Regular);                        
            timerShow.Enabled = true;
        }

        private void timerShow_Tick(object sender, EventArgs e)
        {
            _iShowCount++;
            // With a final height of 40 the ticks give 8, 16, 24, 32 and 40, while the bottom edge
            // stays fixed.
            int iHeight = _iFinalHeight * _iShowCount / _iShowIterations;
            base.Top = _iFinalTop + _iFinalHeight - iHeight;
            base.Height = iHeight;
            if (_iShowCount >= _iShowIterations)
                timerShow.Enabled = false;
        }

        public void HideNotification()
        {
            _iHideCount = _iHideIterations;
            timerHide.Enabled = true;            
        }

        private void timerHide_Tick(object sender, EventArgs e)
        {
            try
            {
                _iHideCount--;
                // Divides by the show count; both counts are 5, so hiding mirrors showing.
                int iHeight = _iFinalHeight * _iHideCount / _iShowIterations;
                base.Top = _iFinalTop + _iFinalHeight - iHeight;
                base.Height = iHeight;
                if (_iHideCount == 0)
                {
                    timerHide.Enabled = false;
                    // Detaches and disposes the control itself; any error here is swallowed.
                    base.Parent.Controls.Remove(this);
                    base.Dispose();                    
                }
            }
            catch
            {
            }
        }        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbNotification = new Label();
            this.timerShow = new Timer();
            this.timerHide = new Timer();
            this.SuspendLayout();
            // 
            // lbNotification
            // 
            this.lbNotification.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbNotification.ForeColor = Color.White;
            this.lbNotification.Location = new Point(0, 4);
            this.lbNotification.Name = "lbNotification";
            this.lbNotification.Size = new Size(242, 30);
            this.lbNotification.TextAlign = ContentAlignment.TopCenter;
            // 
            // timerShow
            // 
            this.timerShow.Tick += new EventHandler(this.timerShow_Tick);
            // 
            // timerHide
            // 
            this.timerHide.Tick += new EventHandler(this.timerHide_Tick);
            // 
            // ucNotificationControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(57, 57, 57);
            this.Controls.Add(this.lbNotification);
            this.Name = "ucNotificationControl";
            this.Size = new Size(242, 35);
            this.ResumeLayout(false);
        }
    }
}
