/*
 * Provides the shared behaviour of elements that collect a response: allow-blank, storage, default
 * and event settings held as script-capable properties, plus the actions taken after Enter or a
 * barcode scan. InitializeMembers creates these properties and AddPropertiesToSaveList registers
 * them, and derived inputs can use the reflection helpers to do the same for their own declared
 * fields. At run time SaveResponse writes the running value, cut to SaveLength, into the
 * collected-data record under "PromptName.ElementName". GetSaveFieldList and GetFieldMapping
 * describe that same key. Scripts reach the shared properties through name-keyed set and get
 * dispatch tables.
 */
using System.Collections.Generic;
using EvneNex.Archiver;
using EvneNex.CollectedData;
using System.Windows.Forms;
using System.IO;
using NorsaTec;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;

namespace EvneNex.Elements
{
    public class ITInput : ITElement
    {
        #region Enumerations
        /// <summary>
        /// The Description attribute gives each value its display text.
        /// </summary>
        public enum DataSources
        {
            [System.ComponentModel.Description("Static")] Static,
            [System.ComponentModel.Description("Validation File")] ValidationFile,
            [System.ComponentModel.Description("SQL Query")] SQLQuery,
            [System.ComponentModel.Description("Collected Data")] CollectedData,
        }

        /// <summary>
        /// Each value's underlying number is the character code of its letter.
        /// </summary>
        public enum InputSources
        {
            [System.ComponentModel.Description("Either Keyboard or Scanner")] EitherKeyboardOrScanner = 'E',
            [System.ComponentModel.Description("Keyboard")] Keyboard = 'K',
            [System.ComponentModel.Description("Scanner")] Scanner = 'S',
        }

        /// <summary>
        /// Chosen action after Enter or a scan; see EnterPressed and BarcodeScanned.
        /// </summary>
        public enum AfterActions
        {
            [System.ComponentModel.Description("Do Nothing")] DoNothing,
            [System.ComponentModel.Description("Next Element")] NextElement,
            [System.ComponentModel.Description("Accept Prompt")] AcceptPrompt,
        }

        public enum ListDisplayFormats
        {
            [System.ComponentModel.Description("Data : Display")] DataDisplay,
            [System.ComponentModel.Description("Data Field")] DataField,
            [System.ComponentModel.Description("Display Field")] DisplayField,
        }

        public enum BarcodeScanners
        {
            [System.ComponentModel.Description("Hardware Scanner")] HardwareScanner = 'H',
            [System.ComponentModel.Description("Camera")] Camera = 'C',
        }

        /// <summary>
        /// Values are pixel limits, with 0 for the minimum and -1 for the maximum.
        /// </summary>
        public enum ImageCaptureResolutions
        {
            [System.ComponentModel.Description("Minimum")] Minimum = 0,
            [System.ComponentModel.Description("Up to 320 Pixels")] UpTo320 = 320,
            [System.ComponentModel.Description("Up to 480 Pixels")] UpTo480 = 480,
            [System.ComponentModel.Description("Up to 800 Pixels")] UpTo800 = 800,
            [System.ComponentModel.Description("Up to 1024 Pixels")] UpTo1024 = 1024,
            [System.ComponentModel.Description("Maximum")] Maximum = -1,
        }

        public enum ImageCaptureCameras
        {
            [System.ComponentModel.Description("Hardware Imager")] HardwareImager = 'H',
            [System.ComponentModel.Description("Camera")] Camera = 'C',
        }

        public enum DefaultModes
        {
            [System.ComponentModel.Description("Use Default Response")] UseDefaultResponse = 0,
            [System.ComponentModel.Description("Default To Last")] DefaultToLast,
            [System.ComponentModel.Description("Default To Pending")] DefaultToPending,
            [System.ComponentModel.Description("Pending or Last")] PendingOrLast,
        }
        #endregion

        /// <summary>
        /// Created in InitializeMembers with this element as owner. AllowBlank defaults to true,
        /// AfterEnterAction to NextElement and AfterScanAction to DoNothing.
        /// </summary>
        public ITPropertyType<bool> AllowBlank;
        /// <summary>
        /// When true, SaveResponse and ITElementList.SaveValues do not write this input's value.
        /// </summary>
        public ITPropertyType<bool> DoNotStore;
        public ITPropertyType<DefaultModes> DefaultMode;
        public ITPropertyType<string> DefaultResponse;
        public ITPropertyType<bool> ValidateOnLoseFocus;
        public ITPropertyType<AfterActions> AfterScanAction;
        public ITPropertyType<AfterActions> AfterEnterAction;
        /// <summary>
        /// Script text run by ElementValueChangedEvent and ElementValidateEvent.
        /// EvaluateDeclaredProperties skips fields named like these.
        /// </summary>
        public ITPropertyType<string> ValueChangedEvent;
        public ITPropertyType<string> ValidationEvent;
        /// <summary>
        /// Database column name. When it is empty, GetCollectedDataDBFieldMapping adds no mapping.
        /// </summary>
        public ITPropertyType<string> DBField;

        /// <summary>
        /// Set by SaveResponse: the last running value saved, and whether a save that was not
        /// initialize-only has happened.
        /// </summary>
        protected string LastSavedResponse = "";
        protected bool LastValueSet = false;
        /// <summary>
        /// Copied into ITInputNameSize.ImageFile by GetFieldMapping.
        /// </summary>
        public bool ImageField = false;

        internal ITInput(ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            this.AllowBlank = new ITPropertyType<bool>("AllowBlank",
                                               true,
                                               this);
            this.DoNotStore = new ITPropertyType<bool>("DoNotStore",
                                               false,
                                               this);
            this.DefaultMode = new ITPropertyType<DefaultModes>("DefaultMode",
                                               DefaultModes.UseDefaultResponse,
                                               this);
            this.DefaultResponse = new ITPropertyType<string>("DefaultResponse",
                                               "",
                                               this);
            this.DBField = new ITPropertyType<string>("DBField",
                                               "",
                                               this);
            this.ValidateOnLoseFocus = new ITPropertyType<bool>("ValidateOnLoseFocus",
                                               false,
                                               this);
            this.AfterScanAction = new ITPropertyType<AfterActions>("AfterScanAction",
                                               AfterActions.DoNothing,
                                               this);
            this.AfterEnterAction = new ITPropertyType<AfterActions>("AfterEnterAction",
                                               AfterActions.NextElement,
                                               this);
            this.ValueChangedEvent = new ITPropertyType<string>("ValueChangedEvent", "", this);
            this.ValidationEvent = new ITPropertyType<string>("ValidationEvent", "", this);
        }

        /// <summary>
        /// Extends the base save list. A new input property must be added here and in
        /// InitializeMembers to be saved and loaded.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            listSaveLoadProperties.Add(this.AllowBlank);
            listSaveLoadProperties.Add(this.DoNotStore);
            listSaveLoadProperties.Add(this.DefaultMode);
            listSaveLoadProperties.Add(this.DBField);
            listSaveLoadProperties.Add(this.DefaultResponse);
            listSaveLoadProperties.Add(this.ValidateOnLoseFocus);
            listSaveLoadProperties.Add(this.AfterScanAction);
            listSaveLoadProperties.Add(this.AfterEnterAction);
            listSaveLoadProperties.Add(this.ValueChangedEvent);
            listSaveLoadProperties.Add(this.ValidationEvent);
        }

        /// <summary>
        /// Adds every property field that tDeclaring declares to the save list, in declaration order.
        /// </summary>
        protected void AddDeclaredProperties(System.Type tDeclaring)
        {
            // DeclaredOnly limits the search to public instance fields of tDeclaring itself, so a
            // derived class passes its own type and inherited fields are not picked up. Fields
            // that are null or not ITProperty are skipped.
            foreach (System.Reflection.FieldInfo fi in tDeclaring.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
            {
                if (fi.GetValue(this) is ITProperty)
                {
                    listSaveLoadProperties.Add((ITProperty)fi.GetValue(this));
                }
            }
        }

        /// <summary>
        /// Rebuilds every property field that tDeclaring declares from old's, through the copy
        /// constructor, so each copy has this element as its parent; the save list is then rebuilt.
        /// </summary>
        protected void CopyDeclaredProperties(ITElement old, System.Type tDeclaring)
        {
            foreach (System.Reflection.FieldInfo fi in tDeclaring.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
            {
                if (fi.GetValue(old) is ITProperty)
                {
                    // Calls the field type's (source, parent) constructor, the same form
                    // ITElementLayout calls explicitly, with this element as the new parent.
                    fi.SetValue(this, System.Activator.CreateInstance(fi.FieldType, fi.GetValue(old), this));
                }
            }
            AddPropertiesToSaveList();
        }

        /// <summary>
        /// Evaluates the script of every property field that tDeclaring declares, as Activate does
        /// one by one in the other inputs. Event scripts (...Event) run when their event happens.
        /// </summary>
        protected void EvaluateDeclaredProperties(System.Type tDeclaring)
        {
            foreach (System.Reflection.FieldInfo fi in tDeclaring.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
            {
                // Fields whose names end in Event are left out; for example, ValueChangedEvent is
                // skipped while AllowBlank is evaluated.
                if (fi.GetValue(this) is ITProperty && !fi.Name.EndsWith("Event"))
                {
                    // Finds the non-public EvaluateProperty(ITProgramCore, ITPrompt) overload on
                    // the field's own type and invokes it with the parent prompt's program and the
                    // prompt. If that overload is absent, GetMethod returns null and the call
                    // throws.
                    fi.FieldType.GetMethod("EvaluateProperty", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new System.Type[] { typeof(ITProgramCore), typeof(ITPrompt) }, null)
                        .Invoke(fi.GetValue(this), new object[] { _Parent.Program, _Parent });
                }
            }
        }

        /// <summary>
        /// Registers the script properties that every input shares, for the inputs that list no
        /// others of their own.
        /// </summary>
        protected void AddInputPropertyDispatch()
        {
            // Maps each script property name to the setter and getter used when a script writes or
            // reads it.
            AddPropertyDispatch("Hidden", SetHiddenProperty, GetHiddenProperty);
            AddPropertyDispatch("Enabled", SetEnabledProperty, GetEnabledProperty);
            AddPropertyDispatch("Value", SetValueProperty, GetValueProperty);
            AddPropertyDispatch("Left", SetLeftProperty, GetLeftProperty);
            AddPropertyDispatch("Top", SetTopProperty, GetTopProperty);
            AddPropertyDispatch("Height", SetHeightProperty, GetHeightProperty);
            AddPropertyDispatch("Width", SetWidthProperty, GetWidthProperty);
            AddPropertyDispatch("BackgroundColor", SetBackgroundColorProperty, GetBackgroundColorProperty);
            AddPropertyDispatch("DisabledBackgroundColor", SetDisabledBackgroundColorProperty, GetDisabledBackgroundColorProperty);
            AddPropertyDispatch("ForegroundColor", SetForegroundColorProperty, GetForegroundColorProperty);
            AddPropertyDispatch("DisabledForegroundColor", SetDisabledForegroundColorProperty, GetDisabledForegroundColorProperty);
            AddPropertyDispatch("FontName", SetFontNameProperty, GetFontNameProperty);
            AddPropertyDispatch("FontHeight", SetFontHeightProperty, GetFontHeightProperty);
            AddPropertyDispatch("FontWidth", SetFontWidthProperty, GetFontWidthProperty);
            AddPropertyDispatch("FontBold", SetFontBoldProperty, GetFontBoldProperty);
            AddPropertyDispatch("FontItalic", SetFontItalicProperty, GetFontItalicProperty);
            AddPropertyDispatch("FontUnderline", SetFontUnderlineProperty, GetFontUnderlineProperty);
            AddPropertyDispatch("FontStrikeout", SetFontStrikeoutProperty, GetFontStrikeoutProperty);
            AddPropertyDispatch("AllowBlank", SetAllowBlankProperty, GetAllowBlankProperty);
        }

        /// <summary>
        /// The set and get tables are keyed by the lower-cased name, while _listProperties keeps
        /// the name as written.
        /// </summary>
        private void AddPropertyDispatch(string strName, SetPropertyDelegate delSet, GetPropertyDelegate delGet)
        {
            _dicSetProperty.Add(strName.ToLower(), delSet);
            _dicGetProperty.Add(strName.ToLower(), delGet);
            _listProperties.Add(strName);
        }

        /// <summary>
        /// Some inputs have a limit for number of characters in collected data
        /// </summary>
        /// <returns>-1 for no limit</returns>
        internal virtual int SaveLength()
        {
            // The base input has no limit. SaveResponse treats 0 as "store an empty string" and
            // any positive value as a maximum length.
            return -1;
        }

        /// <summary>
        /// Adds a mapping row only when DBField is set, passing prompt name, element name, column
        /// and SaveLength.
        /// </summary>
        public override void GetCollectedDataDBFieldMapping(System.Data.DataTable dtData)
        {
            if (this.DBField.DesignValue.Length > 0)
            {
               ITProgramCore.AddCollectedDataDBFieldMapping(dtData, Parent.PromptName.DesignValue,
                    ElementName.DesignValue, DBField.DesignValue, this.SaveLength());
            }
        }

        /// <summary>
        /// After the base activation, AllowBlank is evaluated so its running value reflects its
        /// script.
        /// </summary>
        internal override void Activate()
        {
            base.Activate();
            AllowBlank.EvaluateProperty(_Parent.Program, _Parent);
        }

        /// <summary>
        /// Runs the value-changed script first, then reads this element's own response through an
        /// empty path. When a main form exists, it reports the prompt, element and value to it.
        /// </summary>
        internal virtual void ElementValueChangedEvent()
        {
            _Parent.Program.ClientExecutePropertyScript(ValueChangedEvent, _Parent);
            string strElementValue = "";
            GetResponse(new string[0], ref strElementValue);
            if (ValsaRio.GlobalCore.MainForm != null) ValsaRio.GlobalCore.MainForm.ScriptCollectedUpdated(this.Parent.PromptName.DesignValue, this.ElementName.DesignValue, strElementValue);
        }

        internal virtual void ElementValidateEvent()
        {
            _Parent.Program.ClientExecutePropertyScript(ValidationEvent, _Parent);
        }

        /// <summary>
        /// Any value that SafeInt turns into a non-zero number sets AllowBlank: "1" gives true, "0"
        /// gives false.
        /// </summary>
        internal bool SetAllowBlankProperty(string strElementName, string strSubElementName, string strValue)
        {
            AllowBlank.RunningValue = GlobalHelpers.SafeInt(strValue) != 0;
            return true;
        }

        /// <summary>
        /// Returns "1" or "0", the form SetAllowBlankProperty reads back.
        /// </summary>
        internal bool GetAllowBlankProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = AllowBlank.RunningValue ? "1" : "0";
            return true;
        }

        /// <summary>
        /// The base version always passes, with an empty message.
        /// </summary>
        internal virtual bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            strValidationErrorMessage = "";
            return true;
        }

        /// <summary>
        /// Records the running value, and sets LastValueSet only for a full save. Then, unless
        /// DoNotStore is set, it writes the value under "PromptName.ElementName". With SaveLength
        /// 10, a 15-character value keeps its first 10 characters; -1 stores it whole; 0 stores an
        /// empty string.
        /// </summary>
        internal virtual void SaveResponse(CollectedDataSQLite col, bool bInitializeOnly)
        {
            LastSavedResponse = ElementValue.RunningValue;
            if (!bInitializeOnly)
            {
                LastValueSet = true;
            }
            if (!DoNotStore.DesignValue)
            {
                string strValue = ElementValue.RunningValue;
                int nSaveLength = SaveLength();
                if ((nSaveLength > 0) && strValue.Length > nSaveLength)
                {
                    strValue = strValue.Substring(0, nSaveLength);
                }
                else if (nSaveLength == 0)
                {
                    strValue = "";
                }
                col.AddFieldToCollectedDataRecord(_Parent.PromptName.DesignValue + "." + ElementName.DesignValue, strValue);
            }
        }

        /// <summary>
        /// When the client program starts, the design value of ValidateOnLoseFocus becomes its
        /// running value.
        /// </summary>
        internal override void ClientStartProgram()
        {
            base.ClientStartProgram();
            ValidateOnLoseFocus.RunningValue = ValidateOnLoseFocus.DesignValue;
        }

        /// <summary>
        /// The action is first refreshed through EvaluatePropertyIfScriptOnly. NextElement tabs
        /// forward on the parent multi-prompt, AcceptPrompt asks the program to accept the prompt,
        /// and DoNothing has no case here, so nothing happens.
        /// </summary>
        internal virtual void EnterPressed()
        {
            AfterEnterAction.EvaluatePropertyIfScriptOnly(Parent.Program, Parent);
            switch (AfterEnterAction.RunningValue)
            {
                case AfterActions.NextElement:
                    if (Parent != null)
                    {
                        (Parent as ITMultiPrompt).TabMovement(false);
                    }
                    break;
                case AfterActions.AcceptPrompt:
                    if (Parent != null)
                    {
                    Parent.Program.ClientAcceptPrompt(Parent);
                    }
                    break;
            }
        }

        /// <summary>
        /// Takes the same actions as EnterPressed. Returns true only when nothing was done
        /// (DoNothing or an unlisted value), and false after tabbing or accepting the prompt.
        /// </summary>
        internal virtual bool BarcodeScanned()
        {
            bool bRet = false;
            AfterScanAction.EvaluatePropertyIfScriptOnly(Parent.Program, Parent);
            switch (AfterScanAction.RunningValue)
            {
                case AfterActions.DoNothing:
                    bRet = true;
                    break;
                case AfterActions.NextElement:
                    if (Parent != null)
                    {
                        (Parent as ITMultiPrompt).TabMovement(false);
                    }
                    break;
                case AfterActions.AcceptPrompt:
                    if (Parent != null)
                    {
                    Parent.Program.ClientAcceptPrompt(Parent);
                    }
                    break;
                default:
                    bRet = true;
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Adds this input's collected-data key "PromptName.ElementName", the same key SaveResponse
        /// writes.
        /// </summary>
        public virtual void GetSaveFieldList(ref List<string> listFields)
        {
            string strField = Parent.PromptName.DesignValue + "." + ElementName.DesignValue; 
            listFields.Add(strField);
        }

        /// <summary>
        /// Maps that same key to the column name, save length and image flag; DBImageField is left
        /// at its default of false.
        /// </summary>
        internal virtual void GetFieldMapping(ref ZOrderedDictionary Mapping)
        {
            string strField = Parent.PromptName.DesignValue + "." + ElementName.DesignValue;
            ITInputNameSize ins = new ITInputNameSize();
            ins.Name = this.DBField.DesignValue;
            ins.Width = this.SaveLength();
            ins.ImageFile = this.ImageField;
            Mapping.Add(strField, ins);
        }

        /// <summary>
        /// Record describing how one input is stored: column name, maximum length (-1 for no limit)
        /// and two image flags.
        /// </summary>
        internal class ITInputNameSize
        {
            public string Name;
            public int Width;
            public bool ImageFile;
            public bool DBImageField;
        }

    }
}
