using System.ComponentModel;
using EvneNex.Archiver;
using System.IO;
using System.Collections.Generic;
using NorsaTec;
using DRAVEVEXMessageBox;
using EvneNex.Prompts;
using EvneNex.CollectedData;


namespace EvneNex.Elements
{
    /// <summary>
    /// Base for input elements, covering blank rules, defaults, after-scan and after-Enter actions,
    /// and saving responses to collected data.
    /// </summary>
    public class ITInput : ITElement
	{

		public enum ListDisplayFormats
		{
			[Description("Data : Display")]
			DataDisplay,
			[Description("Data Field")]
			DataField,
			[Description("Display Field")]
			DisplayField
		}

        public enum InputSources
        {
            [Description("Either Keyboard or Scanner")]
            EitherKeyboardOrScanner = 'E',
            [Description("Keyboard")]
            Keyboard = 'K',
            [Description("Scanner")]
            Scanner = 'S' 
        }

        public enum BarcodeScanners
        {
            [Description("Hardware Scanner")]
            HardwareScanner = 'H',
            [Description("Camera")]
            Camera = 'C'
        }

        public enum ImageCaptureCameras
        {
            [Description("Hardware Imager")]
            HardwareImager = 'H',
            [Description("Camera")]
            Camera = 'C'
        }

        public enum ImageCaptureResolutions
        {
            [Description("Minimum")]
            Minimum = 0,
            [Description("Up to 320 Pixels")]
            UpTo320 = 320,
            [Description("Up to 480 Pixels")]
            UpTo480 = 480,
            [Description("Up to 800 Pixels")]
            UpTo800 = 800,
            [Description("Up to 1024 Pixels")]
            UpTo1024 = 1024,
            [Description("Maximum")]
            Maximum = -1
        }

        public enum DataSources
        {
            [Description("Static")]
            Static,
			[Description("Validation File")]
			ValidationFile,
            [Description("SQL Query")]
            SQLQuery,
            [Description("Collected Data")]
            CollectedData
        }

		public enum AfterActions
		{
			[Description("Do Nothing")]
			DoNothing,
			[Description("Next Element")]
			NextElement,
			[Description("Accept Prompt")]
			AcceptPrompt
		}

		public enum DefaultModes
		{
			[Description("Use Default Response")]
			UseDefaultResponse,
			[Description("Default To Last")]
			DefaultToLast,
			[Description("Default To Pending")]
			DefaultToPending,
            [Description("Pending or Last")]
            PendingOrLast,	// defaults to pending if there is something in pending, but to last if there is nothing in the pending response
		}

        //
        // ---------------- remaining properties to be serialized with this element ----------
        public ITPropertyType<bool> AllowBlank;
        public ITPropertyType<bool> DoNotStore;

        public ITPropertyType<DefaultModes> DefaultMode;
        public ITPropertyType<string> DefaultResponse;

        public ITPropertyType<bool> ValidateOnLoseFocus;
        public ITPropertyType<AfterActions> AfterScanAction;
        public ITPropertyType<AfterActions> AfterEnterAction;
        public ITPropertyType<string> ValueChangedEvent;
		public ITPropertyType<string> ValidationEvent;
        public ITPropertyType<string> DBField;
        // ---
        //
       
        // the last value in the collected data
        protected string LastSavedResponse = "";

        // was a db value loaded/saved/modified? (allows pendingresponse to be defaulted to the last
        // db value)
        protected bool LastValueSet = false;

		// field to determine if a question is an image to be saved
		public bool ImageField = false;	// not serialized, set at design time

        internal ITInput(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
		{
			// base properties will take care of initializing themselves
		}

        protected override void InitializeMembers()
		{
			// create and initialize all properties
			base.InitializeMembers();

            this.AllowBlank = new ITPropertyType<bool>("AllowBlank", true, this);
            this.DoNotStore = new ITPropertyType<bool>("DoNotStore", false, this);

            this.DefaultMode = new ITPropertyType<DefaultModes>("DefaultMode", DefaultModes.UseDefaultResponse, this);
            this.DefaultResponse = new ITPropertyType<string>("DefaultResponse", "", this);
            this.DBField = new ITPropertyType<string>("DBField", "", this);

            this.ValidateOnLoseFocus = new ITPropertyType<bool>("ValidateOnLoseFocus", false, this);
            this.AfterScanAction = new ITPropertyType<AfterActions>("AfterScanAction", AfterActions.DoNothing, this);
            this.AfterEnterAction = new ITPropertyType<AfterActions>("AfterEnterAction", AfterActions.NextElement, this);
            this.ValueChangedEvent = new ITPropertyType<string>("ValueChangedEvent", "", this);
			this.ValidationEvent = new ITPropertyType<string>("ValidationEvent", "", this);

        }

        protected override void AddPropertiesToSaveList()
        {
            // for inherited classes to save/load
            base.AddPropertiesToSaveList();

            this.listSaveLoadProperties.Add(this.AllowBlank);
            this.listSaveLoadProperties.Add(this.DoNotStore);
            this.listSaveLoadProperties.Add(this.DefaultMode);
            this.listSaveLoadProperties.Add(this.DBField);
            this.listSaveLoadProperties.Add(this.DefaultResponse);
            this.listSaveLoadProperties.Add(this.ValidateOnLoseFocus);
            this.listSaveLoadProperties.Add(this.AfterScanAction);
            this.listSaveLoadProperties.Add(this.AfterEnterAction);
            this.listSaveLoadProperties.Add(this.ValueChangedEvent);
			this.listSaveLoadProperties.Add(this.ValidationEvent);
        }

        /// <summary>
        /// -1 means no limit, 0 saves an empty string, and a positive value truncates to that many
        /// characters.
        /// </summary>
        internal virtual int SaveLength()
        {
            // default to not restricting the length.  Override this to restrict this to a specific #
            // characters in derived classes
            return -1;
        }

        internal override void Activate()
        {
            base.Activate();
            this.AllowBlank.EvaluateProperty(_Parent.Program, _Parent);
        }

		internal virtual void ElementValueChangedEvent()
		{
            this._Parent.Program.ClientExecutePropertyScript(this.ValueChangedEvent, _Parent);
		}

        internal virtual void ElementValidateEvent()
        {
            this._Parent.Program.ClientExecutePropertyScript(this.ValidationEvent, _Parent);
        }

        internal bool SetAllowBlankProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Any nonzero integer allows blanks; text SafeInt cannot read is treated as 0, which
            // disallows them.
            this.AllowBlank.RunningValue = (NorsaTec.GlobalHelpers.SafeInt(strValue) != 0);
            return true;
        }

        internal bool GetAllowBlankProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = this.AllowBlank.RunningValue ? "1" : "0";
            return true;
        }

        internal virtual bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            strValidationErrorMessage = "";
            return true;
        }

        /// <summary>
        /// LastSavedResponse is always updated, but LastValueSet is set only for a real save.
        /// Storage is skipped when DoNotStore is set at design time, and the field key is
        /// "PromptName.ElementName".
        /// </summary>
        internal virtual void SaveResponse(CollectedDataSQLite col, bool bInitializeOnly)
        {
            this.LastSavedResponse = this.ElementValue.RunningValue;
            if (!bInitializeOnly)
            {
                this.LastValueSet = true;
            }
            // see if this is one we'll skip saving
            if (!this.DoNotStore.DesignValue)
            {
                // remember we have to enforce the length limit in the prompt class
                string strElementSaveValue = this.ElementValue.RunningValue;

                // shorten to our max column width if appropriate
                int n = this.SaveLength();
                // For example, with a limit of 10 a 15-character answer is saved as its first 10
                // characters.
                if (n > 0 && strElementSaveValue.Length > n)
                {
                    strElementSaveValue = strElementSaveValue.Substring(0, n);
                }
                else if (n == 0)
                {
                    strElementSaveValue = "";
                }
                col.AddFieldToCollectedDataRecord(this._Parent.PromptName.DesignValue + "." + this.ElementName.DesignValue, strElementSaveValue);
            }
        }

        internal override void ClientStartProgram()
        {
            base.ClientStartProgram();
           
            this.ValidateOnLoseFocus.RunningValue = this.ValidateOnLoseFocus.DesignValue;
        }


        internal virtual void EnterPressed()
        {
            // regardless of whether someone asks, we will need to handle an
            // enter press
            // property needs to be requested so its altered on prompt redisplay
            this.AfterEnterAction.EvaluatePropertyIfScriptOnly(this.Parent.Program, this.Parent);

            switch (this.AfterEnterAction.RunningValue)
            {
                case AfterActions.NextElement:

                    // tab to the next element.  Elements without a Parent (e.g. on a single prompt) cannot
                    // tab, and should generate another event to comply with AfterEnter requests
                    if (this.Parent != null)
                    {
						// Assumes any non-null parent is an ITMultiPrompt; for any other type mpr
						// is null and TabMovement throws.
						ITMultiPrompt mpr = this.Parent as ITMultiPrompt;
						mpr.TabMovement(false);
                    }
                    break;
                case AfterActions.AcceptPrompt:
                    // if we are on a prompt that has a parent, then the parent is a multiprompt
                    // which will be asked to accept the prompt
                    if (this.Parent != null)
                    {
                        this.Parent.Program.ClientAcceptPrompt(this.Parent);
                    }
                    break;
                case ITInput.AfterActions.DoNothing:
                default:
                    break;
            }
        }


        /// <summary>
        /// Returns true only for DoNothing or an unknown action; after tabbing or accepting it
        /// returns false.
        /// </summary>
        internal virtual bool BarcodeScanned()
        {
            bool bHandled = false;

            // consult the property explicitly, bypassing the parent->parent->element design/run switch
            // because this is a system request
            this.AfterScanAction.EvaluatePropertyIfScriptOnly(this.Parent.Program, this.Parent);

            switch (this.AfterScanAction.RunningValue)
            {
                case ITInput.AfterActions.DoNothing:
                default:
                    bHandled = true;
                    break;

                case AfterActions.NextElement:

                    // tab to the next element.  Elements without a Parent (e.g. on a single prompt) cannot
                    // tab, and should generate another event to comply with AfterEnter requests
                    if (this.Parent != null)
                    {
						ITMultiPrompt mpr = this.Parent as ITMultiPrompt;
						mpr.TabMovement(false);
                    }
 
                    break;
                case AfterActions.AcceptPrompt:

                    // if we are on a prompt that has a parent, then the parent is a multiprompt
                    // which will be asked to accept the prompt
                    if (this.Parent != null)
                    {
                        this.Parent.Program.ClientAcceptPrompt(this.Parent);
                    }
                    break;
            }
            return bHandled;
        }

        #region - routines used for automated database save scripts -

        public virtual void GetSaveFieldList(ref List<string> listFields)
        {
            string strKeyName = this.Parent.PromptName.DesignValue + "." + this.ElementName.DesignValue;
            listFields.Add(strKeyName);

        }
        #endregion
		#region - routines used for save field mapping -
        
        /// <summary>
        /// Records the DB column name, save width and image flag under "PromptName.ElementName".
        /// </summary>
        internal virtual void GetFieldMapping(ref ZOrderedDictionary Mapping)
		{
			// get the prompt name, element name and dbfield name/width
			string strKeyName = this.Parent.PromptName.DesignValue + "." + this.ElementName.DesignValue;

			EvneNex.Elements.ITInput.ITInputNameSize ins = new ITInput.ITInputNameSize();
			ins.Name = this.DBField.DesignValue;
			ins.Width = this.SaveLength();
            ins.ImageFile = this.ImageField;
            
			// add/replace the data in the hashtable
			Mapping.Add(strKeyName, ins);

		}

		internal class ITInputNameSize
		{
			public string Name;
			public int Width;
			public bool ImageFile = false;
            public bool DBImageField = false;
		}

		#endregion

	}
}
