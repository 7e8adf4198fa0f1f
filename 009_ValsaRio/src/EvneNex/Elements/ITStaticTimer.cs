using System.Windows.Forms;

using EvneNex;
using EvneNex.Prompts;
using NorsaTec;


namespace EvneNex.Elements
{
    /// <summary>
    /// Timer element that runs TimerScript while enabled. It is not visible or resizable in the
    /// designer, and it is disabled for input by default.
    /// </summary>
    public class ITStaticTimer : ITStatic
    {
        // Additional Properties
        public ITPropertyType<bool> Enabled;
        public ITPropertyType<int> Interval;
        public ITPropertyType<string> TimerScript;

        #region Constructors and Initialization

        internal ITStaticTimer(ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
            this.Resizable = false;
            this.VisibleInDesigner = false;
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }


        /// <summary>
        /// Defaults to disabled, with an interval of 1000 (1000 ms if the control treats it as
        /// milliseconds).
        /// </summary>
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

            this.listSaveLoadProperties.Add(Enabled);
            this.listSaveLoadProperties.Add(Interval);
            this.listSaveLoadProperties.Add(TimerScript);
        }

        #endregion


        #region Element Code
        /// <summary>
        /// Enabled is evaluated here but is not pushed to the control; only the interval is. The
        /// control changes state only through ElementEnable or SetTimerEnabledProperty.
        /// </summary>
        internal override void Activate()
        {
            base.Activate();

            this.Enabled.EvaluateProperty(this._Parent.Program, this._Parent);
            this.Interval.EvaluateProperty(this._Parent.Program, this._Parent);

            PelmeRia.Elements.ITStaticTimer_Control tmTimer = Control as PelmeRia.Elements.ITStaticTimer_Control;
            if (tmTimer != null)
            {
                tmTimer.SetInverval(this.Interval.RunningValue);
            }

            this._bHasActivated = true;
        }

        /// <summary>
        /// The running flag is always updated, even when there is no timer control to pass it to.
        /// </summary>
        internal override void ElementEnable(bool bEnable)
        {
            this.Enabled.RunningValue = bEnable;

            PelmeRia.Elements.ITStaticTimer_Control tmTimer = Control as PelmeRia.Elements.ITStaticTimer_Control;
            if (tmTimer != null)
            {
                tmTimer.SetEnabled(this.Enabled.RunningValue);
            }
        }


        /// <summary>
        /// Executes the Timer Event
        /// </summary>
        internal virtual void ExecuteTimerEvent()
        {
            // The script runs against the parent prompt, through the program's client script
            // runner.
            _Parent.Program.ClientExecutePropertyScript(this.TimerScript, _Parent);
        }


        #endregion


        /// <summary>
        /// Overrides the method to prevent activation.
        /// </summary>
        protected override void SetAcceptFocus()
        {
            
        }


        #region Property Support

        /// <summary>
        /// Creates the property dispatch.
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            // The "interval" key goes through the Value handlers, so scripts set the timer period
            // as the element value.
            base._dicSetProperty.Add("enabled", this.SetTimerEnabledProperty);
            base._dicGetProperty.Add("enabled", this.GetTimerEnabledProperty);
            base._listProperties.Add("Enabled");

            base._dicSetProperty.Add("interval", this.SetValueProperty);
            base._dicGetProperty.Add("interval", this.GetValueProperty);
            base._listProperties.Add("Interval");
        }


        /// <summary>
        /// Sets the value property.
        /// </summary>
        /// <param name="strElementName">Name of the element.</param>
        /// <param name="strSubElementName">Name of the sub element.</param>
        /// <param name="strValue">The string value.</param>
        /// <returns></returns>
        internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            PelmeRia.Elements.ITStaticTimer_Control tmTimer = Control as PelmeRia.Elements.ITStaticTimer_Control;
            if (tmTimer != null)
            {
                tmTimer.SetInverval(GlobalHelpers.SafeInt(strValue));
            }

            return base.SetValueProperty(strElementName, strSubElementName, strValue);
        }


        /// <summary>
        /// Gets the value property.
        /// </summary>
        /// <param name="strElementName">Name of the element.</param>
        /// <param name="strSubElementName">Name of the sub element.</param>
        /// <param name="strValue">The string value.</param>
        /// <returns></returns>
        internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            PelmeRia.Elements.ITStaticTimer_Control tmTimer = Control as PelmeRia.Elements.ITStaticTimer_Control;
            if (tmTimer != null)
            {
                strValue = tmTimer.Interval.ToString();
            }

            return true;
        }

        /// <summary>
        /// Responses also set the interval before the base handles them.
        /// </summary>
        public override bool SetResponse(string[] saPromptElement, string strValue)
        {
            PelmeRia.Elements.ITStaticTimer_Control tmTimer = Control as PelmeRia.Elements.ITStaticTimer_Control;
            if (tmTimer != null)
            {
                tmTimer.SetInverval(GlobalHelpers.SafeInt(strValue));
            }

            return base.SetResponse(saPromptElement, strValue);
        }


        /// <summary>
        /// Sets the timer enabled property.
        /// </summary>
        /// <param name="strElementName">Name of the element.</param>
        /// <param name="strSubElementName">Name of the sub element.</param>
        /// <param name="strValue">The string value.</param>
        /// <returns></returns>
        internal bool SetTimerEnabledProperty(string strElementName, string strSubElementName, string strValue)
        {
            this.Enabled.RunningValue = (GlobalHelpers.SafeInt(strValue) == 0) ? false : true;

            PelmeRia.Elements.ITStaticTimer_Control tmTimer = Control as PelmeRia.Elements.ITStaticTimer_Control;
            if (tmTimer != null)
            {
                tmTimer.SetEnabled(this.Enabled.RunningValue);
            }
            
            return true;
        }


        /// <summary>
        /// Gets the timer enabled property.
        /// </summary>
        /// <param name="strElementName">Name of the element.</param>
        /// <param name="strSubElementName">Name of the sub element.</param>
        /// <param name="strValue">The string value.</param>
        /// <returns></returns>
        internal bool GetTimerEnabledProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = (this.Enabled.RunningValue) ? "1" : "0";

            return true;
        }

        #endregion
    }
}
