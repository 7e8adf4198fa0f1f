/*
 * Shows one named sub-prompt of a running program in a modal-style popup window, centred over the
 * program's container control, and reports whether the prompt was accepted or exited. The
 * constructor stores the prompt name, caption and layout name and adds border and caption styles
 * to the native window. Load then activates the prompt in the embedded collect control, connects
 * the prompt's accepted and exited callbacks back to this form, sizes the window from the chosen
 * layout and runs the prompt's activation scripts. A message filter, added in Load and removed in
 * OnClosing, re-centres the window when a system setting changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using LandaTro;
using LandaTro.ucCollectData;
using EvneNex;
using EvneNex.Prompts;
using EvneNex.PromptLayout;

using MyCF = OpenNETCF.Windows.Forms;
using OpenNETCF.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using OpenNETCF.Win32;

namespace RENMETEC
{
    /// <summary>
    /// Its DialogResult is OK when the prompt is accepted and Cancel when it is exited, either
    /// through the prompt or by the Escape key.
    /// </summary>
    public class DialogBoxForm : Form
    {
        /// <summary>
        /// Program that owns the sub-prompt; it supplies the prompt list, the container used for
        /// centring and the scale factor used for sizing.
        /// </summary>
        ITProgramCore _progDialog;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Looked up in the program's sub-prompt list during Load; if no prompt matches, the form
        /// is shown without an active prompt.
        /// </summary>
        private string _strSubPromptName = "";
        /// <summary>
        /// An empty caption leaves the caption style off the native window.
        /// </summary>
        private string _strCaption = "";
        /// <summary>
        /// Layout display name; empty, or a name that matches no layout, falls back to the prompt's
        /// first layout.
        /// </summary>
        private string _strLayout = "";

        /// <summary>
        /// Created with the form so the same instance can be added in Load and removed in
        /// OnClosing.
        /// </summary>
        private SettingChangeFilter _scf = new SettingChangeFilter();
        private ucCollectData ucCollect;

        /// <summary>
        /// Watches the application message loop for setting-change messages and forwards each one
        /// to the OnSettingChanged event.
        /// </summary>
        private class SettingChangeFilter : IMessageFilter
        {
            public event MyCF.MethodInvoker OnSettingChanged;

            public bool PreFilterMessage(ref Message m)
            {
                WM msg = (WM)m.Msg;

                if (msg == WM.SETTINGCHANGE)
                {
                    if (OnSettingChanged != null)
                    {
                        OnSettingChanged();
                    }
                }

                // Returning false lets the message continue to normal dispatch, so the filter only
                // observes.
                return false;
            }
        }

        public DialogBoxForm(Form FormOwner, ITProgramCore Program, string strSubPromptName, string strCaption, string strLayout)
        {
            _progDialog = Program;
            _strSubPromptName = strSubPromptName;
            _strCaption = strCaption;
            _strLayout = strLayout;

            // The wait cursor stays until the end of Load, which restores the default cursor.
            Cursor.Current = Cursors.WaitCursor;

            InitializeComponent();

            this.Visible = false;
            this.Owner = FormOwner;

            // The native window is looked up by its title, which is still the designer text
            // "DialogBoxForm" at this point; this must run before Load replaces Text with the
            // caption.
            IntPtr h = Win32Window.FindWindow(null, this.Text);
            int style = Win32Window.GetWindowLong(h, GWL.STYLE);

            // A border is always added; the caption bar only when a caption was supplied.
            style = style | (int)WS.BORDER;

            if (strCaption.Length > 0)
            {
                style = style | (int)WS.BORDER | (int)WS.CAPTION;
            }

            Win32Window.SetWindowLong(h, GWL.STYLE, style);            
        }

        private void DialogBoxForm_Load(object sender, EventArgs e)
        {
            // The filter has to be removed again in OnClosing, or it keeps calling
            // OnSettingChanged after the form has closed.
            Application2.AddMessageFilter(_scf);
            _scf.OnSettingChanged += new MyCF.MethodInvoker(OnSettingChanged);

            ucCollect.Initialize(_progDialog);
                        
            this.Text = _strCaption;

            this.ControlBox = true;

            ITPrompt prOpenPrompt = _progDialog.listSubPrompts.FindPromptByName(_strSubPromptName);
            if (prOpenPrompt != null)
            {

                // The prompt is made active before its callbacks are set, so accepting or exiting
                // it afterwards closes this form through PromptAccepted or PromptExited.
                ucCollect.SetActivePrompt(prOpenPrompt);
                prOpenPrompt.delPromptAccepted = new ITPrompt.PromptAcceptedDelegate(PromptAccepted);
                prOpenPrompt.delPromptExited = new ITPrompt.PromptExitedDelegate(PromptExited);
                if (prOpenPrompt.listPromptLayouts.Count > 0)
                {
                    ITPromptLayout plLayoutToUse = null;
                    // The container's screen position is the origin used to centre this form over
                    // it.
                    UserControl uc = _progDialog.Container as UserControl;
                    Point p = uc.PointToScreen(new Point(uc.Left, uc.Top));

                    if (_strLayout != "")
                    {
                        plLayoutToUse = prOpenPrompt.listPromptLayouts.GetLayoutByNameDisplay(_strLayout);
                    }

                    if (plLayoutToUse == null)
                    {
                        plLayoutToUse = prOpenPrompt.listPromptLayouts[0] as ITPromptLayout;
                    }

                    if (plLayoutToUse != null)
                    {
                        // This forced resizing command should only be called ONCE on the prompt when it is initialized
                        prOpenPrompt.ForceLayout(plLayoutToUse.LayoutName.DesignValue, _progDialog.ClientActivePrompt.CurrentScaleFactor.GetScaleFactor());
                        // The design size of the layout is scaled by the active prompt's scale
                        // factor; for example a factor of 2 turns a 120 by 80 design size into a
                        // 240 by 160 client area.
                        this.ClientSize = new Size(_progDialog.ClientActivePrompt.CurrentScaleFactor.ScaleX(plLayoutToUse.LayoutSize.DesignValue.Width), _progDialog.ClientActivePrompt.CurrentScaleFactor.ScaleY(plLayoutToUse.LayoutSize.DesignValue.Height));

                        // Centring offset: a 240 wide container and a 200 wide form give X = (240
                        // - 200) / 2 = 20, added to the container's screen X.
                        int X = (uc.Width - this.Width) / 2;
                        int Y = (uc.Height - this.Height) / 2;

                        this.Left = p.X + X;
                        this.Top = p.Y + Y;
                    }
                }

                // Activation scripts run after sizing, and the prompt is then marked as shown in a
                // dialog.
                prOpenPrompt.Program.ClientRunPromptActivationScripts(prOpenPrompt, ucCollect, null, null, true);
                prOpenPrompt.InDialogBoxMode = true;
            }

            // The form was hidden in the constructor so it only appears once sized, positioned and
            // activated.
            this.Visible = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Repeats the centring from Load using the form's current size, because a setting change
        /// can move or resize the container.
        /// </summary>
        private void OnSettingChanged()
        {
            UserControl uc = _progDialog.Container as UserControl;
            Point p = uc.PointToScreen(new Point(uc.Left, uc.Top));

            int X = (uc.Width - this.Width) / 2;
            int Y = (uc.Height - this.Height) / 2;

            this.Left = p.X + X;
            this.Top = p.Y + Y;
        }

        /// <summary>
        /// Closes the prompt with Dialog Result = OK
        /// </summary>
        public void PromptAccepted()
        {
            // The prompt is deactivated before the result is set and the form closes.
            ucCollect.CollectActivePrompt.DeactivatePrompt(ucCollect);
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes the prompt with Dialog Result = Cancel
        /// </summary>
        public void PromptExited()
        {
            ucCollect.CollectActivePrompt.DeactivatePrompt(ucCollect);
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Removes the message filter added in Load before the base closing logic runs.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            Application2.RemoveMessageFilter(_scf);
            base.OnClosing(e);
        }

        private void DialogBoxForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape (27) closes as Cancel unless the active prompt forbids it; either way the key
            // is marked handled.
            if (e.KeyChar == 27)
            {
                if (ucCollect.CollectActivePrompt.PreventCloseOnEscape.DesignValue)
                {
                    e.Handled = true;
                }
                else
                {
                    PromptExited();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucCollect = new LandaTro.ucCollectData.ucCollectData();
            this.SuspendLayout();
            // 
            // ucCollect
            // 
            this.ucCollect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCollect.Location = new System.Drawing.Point(0, 0);
            this.ucCollect.Name = "ucCollect";
            this.ucCollect.Size = new System.Drawing.Size(150, 150);
            this.ucCollect.TabIndex = 0;
            // 
            // DialogBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(150, 150);
            this.ControlBox = false;
            this.Controls.Add(this.ucCollect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "DialogBoxForm";
            this.Text = "DialogBoxForm";
            this.Load += new System.EventHandler(this.DialogBoxForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DialogBoxForm_KeyPress);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
