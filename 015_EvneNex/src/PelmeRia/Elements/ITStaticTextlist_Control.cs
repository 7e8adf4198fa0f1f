using System;
using System.Drawing;
using System.Windows.Forms;
using EvneNex.Elements;

namespace PelmeRia.Elements
{
    /// <summary>
    /// A read-only, scrolling box showing a text list element's text, one line per line break
    /// (a newline or the two characters backslash-n). The prompt paints a grey frame around it.
    /// </summary>
    internal class ITStaticTextlist_Control : TextBox
    {
        ITStaticTextlist _textlist;
        Control _ParentContainer;
        string _strShown = null;

        public ITStaticTextlist_Control(ITElement textlist, Control ParentContainer)
        {
            _textlist = textlist as ITStaticTextlist;
            _ParentContainer = ParentContainer;
            Multiline = true;
            ReadOnly = true;
            WordWrap = true;
            ScrollBars = ScrollBars.Vertical;
            BorderStyle = BorderStyle.None;
            TabStop = false;
            Visible = false;
        }

        /// <summary>
        /// Takes the element's text, colours and font from its running values and current layout.
        /// </summary>
        public void Initialize()
        {
            ITElementLayout layout = _textlist.CurrentLayout;
            FontStyle style = (layout.FontBold.RunningValue ? FontStyle.Bold : FontStyle.Regular) | (layout.FontItalic.RunningValue ? FontStyle.Italic : FontStyle.Regular);
            Font = new Font(layout.FontName.RunningValue, Math.Max(1, _textlist.CurrentScaleFactor.ScaleY(layout.FontHeight.RunningValue)), style, GraphicsUnit.Pixel);
            BackColor = _textlist.BackgroundColor.RunningValue;
            ForeColor = _textlist.ForegroundColor.RunningValue;
            _strShown = _textlist.ElementValue.RunningValue;
            Text = _strShown.Replace(@"\n", "\n").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        public string GetText()
        {
            return Text;
        }

        public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
        {
            Bounds = new Rectangle(iLeft, iTop, iWidth, iHeight);
        }

        public void SetEnabled(bool bEnabled)
        {
            Enabled = bEnabled;
        }

        public void SetVisible(bool bVisible)
        {
            Visible = bVisible;
        }

        internal void DrawElement(object PaintObject)
        {
            Graphics g = PaintObject as Graphics;
            if (g != null)
            {
                using (Pen pen = new Pen(Color.Gray))
                {
                    g.DrawRectangle(pen, Left - 1, Top - 1, Width + 1, Height + 1);
                }
            }
        }

        /// <summary>
        /// A changed element value is shown again before the frame is repainted.
        /// </summary>
        public void ForceRepaint()
        {
            if (_textlist.ElementValue.RunningValue != _strShown)
            {
                Initialize();
            }
            if (_ParentContainer != null)
            {
                _ParentContainer.Invalidate();
            }
        }
    }
}
