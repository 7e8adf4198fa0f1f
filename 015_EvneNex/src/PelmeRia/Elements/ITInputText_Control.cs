using System;
using System.Drawing;
using System.Windows.Forms;
using NorsaTec;
using EvneNex.Elements;
using EvneNex.Prompts;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Input text box: a WinForms edit box placed on the prompt, in the element's font and
    /// colours, holding at most the response length. What is typed is the element's response;
    /// Enter does the element's after-enter action.
    /// </summary>
    internal class ITInputText_Control : TextBox
    {
        ITInputText _text;
        bool _bSetting = false;
        bool _bFocused = false;

        public ITInputText_Control(ITElement text, Control ParentContainer)
        {
            _text = text as ITInputText;
            TabStop = false;
            Visible = false;
        }

        /// <summary>
        /// Setting it shows a response set by a script or a scan, without a value-changed event.
        /// </summary>
        public string Value
        {
            get { return Text; }
            set
            {
                if (Text != value)
                {
                    _bSetting = true;
                    Text = value;
                    _bSetting = false;
                }
            }
        }

        public void Initialize()
        {
            BackColor = _text.BackgroundColor.RunningValue;
            ForeColor = _text.ForegroundColor.RunningValue;
            MaxLength = _text.ResponseLen.DesignValue > 0 ? _text.ResponseLen.DesignValue : 32767;
            switch (_text.KeyboardMode.DesignValue)
            {
                case ITInputText.KeyboardModes.UppercaseAlpha:
                    CharacterCasing = CharacterCasing.Upper;
                    break;
                case ITInputText.KeyboardModes.LowercaseAlpha:
                    CharacterCasing = CharacterCasing.Lower;
                    break;
                default:
                    CharacterCasing = CharacterCasing.Normal;
                    break;
            }
        }

        public void ChangeLayout(ITElementLayout layout, ScaleFactor scale)
        {
            Font = ITInputCombobox_Control.CreateLayoutFont(layout, scale);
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

        internal void ControlGotFocus()
        {
            _bFocused = true;
            if (!Focused)
            {
                Focus();
            }
        }

        internal void ControlLostFocus()
        {
            _bFocused = false;
        }

        /// <summary>
        /// A click into the box moves the prompt's focus to the element.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!_bFocused)
            {
                ITMultiPrompt multiPrompt = _text.Parent as ITMultiPrompt;
                if (multiPrompt != null)
                {
                    multiPrompt.SetFocus(_text);
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            _text.ElementValue.RunningValue = Text;
            if (!_bSetting)
            {
                _text.ElementValueChangedEvent();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                _text.EnterPressed();
            }
        }
    }
}
