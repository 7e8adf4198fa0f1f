/*
 * Defines a timer element that is hidden in the designer, cannot be resized and takes no focus.
 * Its settings are three saved properties: Enabled (default false), Interval (default 1000) and
 * TimerScript. Activate evaluates the enabled and interval values and sends the interval to the
 * timer control. The enabled state reaches the control through ElementEnable or the scripted
 * enabled property, and ExecuteTimerEvent runs TimerScript through the parent's program. Each
 * control call first checks that Control is an ITStaticTimer_Control, so when there is no such
 * control only the property values change.
 */
using EvneNex;
using EvneNex.Prompts;
using EvneNex.Archiver;
using NorsaTec;
using PelmeRia.Elements;

namespace EvneNex.Elements
{
    public class ITStaticTimer : ITStatic
    {
        public ITPropertyType<bool> Enabled;
        public ITPropertyType<int> Interval;
        public ITPropertyType<string> TimerScript;

        internal ITStaticTimer(ITElement.ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
            Resizable = false;
            VisibleInDesigner = false;
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            Enabled = new ITPropertyType<bool>("Enabled", false, this);
            Interval = new ITPropertyType<int>("Interval", 1000, this);
            TimerScript = new ITPropertyType<string>("TimerScript", "", this);
            this.ElementDisabled.DesignValue = true;
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            this.listSaveLoadProperties.Add(this.Enabled);
            this.listSaveLoadProperties.Add(this.Interval);
            this.listSaveLoadProperties.Add(this.TimerScript);
        }
        /// <summary>
        /// Only the interval is sent to the control here; Enabled is evaluated but the control's
        /// enabled state is left to ElementEnable.
        /// </summary>
        internal override void Activate() 
        {
            base.Activate();

            this.Enabled.EvaluateProperty(this._Parent.Program, this._Parent);
            this.Interval.EvaluateProperty(this._Parent.Program, this._Parent);

            ITStaticTimer_Control itsControl = (Control as ITStaticTimer_Control);
            if (itsControl != null)
                itsControl.SetInverval(this.Interval.RunningValue);

            _bHasActivated = true;
        }

        internal override void ElementEnable(bool bEnable)
        {
            this.Enabled.RunningValue = bEnable;
            ITStaticTimer_Control itsControl = (Control as ITStaticTimer_Control);
            if (itsControl != null)
                itsControl.SetEnabled(this.Enabled.RunningValue);
        }

        internal virtual void ExecuteTimerEvent()
        {
            this._Parent.Program.ClientExecutePropertyScript(this.TimerScript, _Parent);
        }

        protected override void SetAcceptFocus()
        {
            // no such thing
        }

        /// <summary>
        /// Script names are matched in lower case and listed with their display spelling;
        /// "interval" reuses the element's value accessors, so reading or setting this element's
        /// value works on its interval.
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();
            _dicSetProperty.Add("enabled", new SetPropertyDelegate(SetTimerEnabledProperty));
            _dicGetProperty.Add("enabled", new GetPropertyDelegate(GetTimerEnabledProperty));
            _listProperties.Add("Enabled");

            _dicSetProperty.Add("interval", new SetPropertyDelegate(SetValueProperty));
            _dicGetProperty.Add("interval", new GetPropertyDelegate(GetValueProperty));
            _listProperties.Add("Interval");
        }

        /// <summary>
        /// The string is passed through GlobalHelpers.SafeInt before it reaches the control, and
        /// the base then handles the value as it does for any element.
        /// </summary>
        internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITStaticTimer_Control itsControl = (Control as ITStaticTimer_Control);
            if (itsControl != null)
                itsControl.SetInverval(GlobalHelpers.SafeInt(strValue));

            return base.SetValueProperty(strElementName, strSubElementName, strValue);
        }

        /// <summary>
        /// The interval is read from the control, not from the property; with no timer control
        /// strValue stays as it was passed in and the method still returns true.
        /// </summary>
        internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITStaticTimer_Control itsControl = (Control as ITStaticTimer_Control);
            if (itsControl != null)
                strValue = itsControl.Interval.ToString();
            return true;
        }

        public override bool SetResponse(string[] saPromptElement, string strValue)
        {
            ITStaticTimer_Control itsControl = (Control as ITStaticTimer_Control);
            if (itsControl != null)
                itsControl.SetInverval(GlobalHelpers.SafeInt(strValue));

            return base.SetResponse(saPromptElement, strValue);
        }

        /// <summary>
        /// Any string that SafeInt turns into zero disables the timer and any other value enables
        /// it, so "0" gives false and "5" gives true; the getter answers with "1" or "0".
        /// </summary>
        internal bool SetTimerEnabledProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.Enabled.RunningValue = (GlobalHelpers.SafeInt(strValue) == 0 ? false : true);
            ITStaticTimer_Control itsControl = (Control as ITStaticTimer_Control);
            if (itsControl != null)
                itsControl.SetEnabled(this.Enabled.RunningValue);
            return true;
        }

        internal bool GetTimerEnabledProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = (this.Enabled.RunningValue ? "1" : "0");
            return true;
        }
    }
}
