/*
 * Models a popup element on a prompt whose caption, child prompt name, accept script and cancel
 * script are saveable properties, with its subprompt layouts saved and loaded alongside them. The
 * caption's design value is exchanged with the program's string table under a key built from the
 * prompt name, the element name and "Caption". Named property access goes through the "enabled"
 * and "caption" dispatch entries. These act on the attached control or on the caption's running
 * value. Activation and enabling take effect only when that control is a PelmeRia popup control.
 */
using System;
using PelmeRia;
using EvneNex.Prompts;
using DRAVEVEXGlobalDLL.DBConnect;
using DRAVEVEXGlobalDLL.QueryBuilder;
using EvneNex.Archiver;
using EvneNex.Data;
using EvneNex.Designers;
using EvneNex.Popups;
using NorsaTec;
using System.Device.Location;
using InTheHand.Net.Sockets;
using DRAVEVEXGlobalDLL.Network;
using EvneNex.Networking;
using EvneNex.Global;
using EvneNex.Transactions;
using EvneNex.Maps;
using EvneNex.Devices;
using DevExpress.XtraRichEdit.API.Native;
using NorsaTec.CEMV;
using NorsaTec.EMVConverter;

namespace EvneNex.Elements
{
    public class ITStaticPopup : ITStatic
    {
        #region Public Data Declarations

        public ITPropertyType<string> ChildPrompt;
        /// <summary>
        /// Holds subprompt layouts by layout name. It is written after the base data in SaveStart
        /// and read back when loading reaches a "SubpromptLayoutList" node.
        /// </summary>
        internal ITStaticSubpromptLayoutList MasterChildLayoutList;
        public ITPropertyType<string> Caption;
        public ITPropertyType<string> AcceptScript;
        public ITPropertyType<string> CancelScript;

        #endregion Public Data Declarations

        /// <summary>
        /// Serves as the Caption property's name, the last segment of its string-table key and its
        /// name in the dispatch property list, so changing it changes all three.
        /// </summary>
        private const string _TextPropertyName = "Caption";

        #region Constructors
        /// <summary>
        /// Popups can't be resized and don't show in the designer. AddPropertiesToSaveList adds the
        /// four properties created in InitializeMembers, so those must already exist when it runs.
        /// </summary>
        internal ITStaticPopup(ITElement.ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
            Resizable = false;
            VisibleInDesigner = false;
            AddPropertiesToSaveList();

            CreatePropertyDispatch();
        }

        #endregion Constructors

        #region Misc Internal Functions

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            ChildPrompt = new ITPropertyType<string>("ChildPrompt", "", this);
            Caption = new ITPropertyType<string>(_TextPropertyName, "", this);
            AcceptScript = new ITPropertyType<string>("AcceptScript", "", this);
            CancelScript = new ITPropertyType<string>("CancelScript", "", this);
            MasterChildLayoutList = new ITStaticSubpromptLayoutList(this);
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            listSaveLoadProperties.Add(ChildPrompt);
            listSaveLoadProperties.Add(Caption);
            listSaveLoadProperties.Add(AcceptScript);
            listSaveLoadProperties.Add(CancelScript);
        }

        #endregion Misc Internal Functions

        #region Save/Load Functions

        internal override void SaveStart(ArchiverSave save)
        {
            base.SaveStart(save);
            MasterChildLayoutList.Save(save);
        }

        /// <summary>
        /// Only the "SubpromptLayoutList" node is handled here, loaded against the parent prompt.
        /// Any other node name returns false without reaching the base class.
        /// </summary>
        internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            bool bRetVal = false;

            switch (strNode)
            {
                case "SubpromptLayoutList":
                    bRetVal = MasterChildLayoutList.Load(load, Parent);
                    break;
            }

            return bRetVal;
        }

        #endregion Save/Load Functions

        #region String Table Functions
        public override void PopulateStringTable()
        {
            // Registers the caption's design value under the "Default" language.
            Parent.Program.stringTable.CreateStringTableEntry("Default", this.BuildTextPropertyName(""), Caption.DesignValue);
        }

        public override void RemoveElementFromStringTable()
        {
            Parent.Program.stringTable.RemoveStringTableEntry(this.BuildTextPropertyName(""));
        }

        public override void UpdateStringTableElement(string strOldElement, string strNewElement)
        {
            Parent.Program.stringTable.RenameStringTableKey(this.BuildTextPropertyName(strOldElement), this.BuildTextPropertyName(strNewElement));
        }

        public override void UpdateElementPropertyFromStringTable(string strPropertyName, string strValue)
        {
            // Only the third dot-separated segment is checked, case-insensitively. So
            // "Main.Popup1.caption" sets the caption, a two-part name does not, and the prompt and
            // element segments are never compared.
            string[] strPieces = strPropertyName.Split(new char[] { '.' });

            //we can do a simpler comparison because we have full text
            if (strPieces.Length >= 3 && string.Compare(strPieces[2], _TextPropertyName, true) == 0)
                Caption.DesignValue = strValue;
        }

        public override void LoadPropertiesFromStringTable(string strLanguage)
        {
            // A null result leaves the current caption unchanged.
            string strValue = Parent.Program.stringTable.GetStringTableEntry(strLanguage, this.BuildTextPropertyName(""));
            if (strValue != null)
                Caption.DesignValue = strValue;
        }
        #endregion String Table Functions

        #region Child Layout Functions
        public override void ReplaceChildLayoutName(string strOldLayoutName, string strNewLayoutName)
        {
            // Looks up the layout under the old name and registers it under the new one; whether
            // the old entry remains depends on SetMasterChild.
            ITStaticSubpromptLayout mc = MasterChildLayoutList.GetMasterChild(strOldLayoutName);
            MasterChildLayoutList.SetMasterChild(strNewLayoutName, mc);
        }
        #endregion Child Layout Functions

        /// <summary>
        /// Properly returns the name of the string table entry.  Will use the current element name if strElementName is empty.
        /// </summary>
        public string BuildTextPropertyName(string strElementName)
        {
            // For prompt "Main" and element "Popup1", passing "" yields "Main.Popup1.Caption".
            // Passing "Popup2" yields "Main.Popup2.Caption", which is how UpdateStringTableElement
            // maps old and new names on a rename.
            if (strElementName == "")
                strElementName = ElementName.DesignValue;

            return Parent.PromptName.DesignValue + "." + strElementName + "." + _TextPropertyName;
        }

        /// <summary>
        /// Base activation and caption evaluation run only for the popup control type, but the
        /// element is marked as activated either way.
        /// </summary>
        internal override void Activate()
        {
            if (Control is PelmeRia.Elements.ITStaticPopup_Control)
            {
                base.Activate();

                Caption.EvaluateProperty(_Parent.Program, _Parent);
            }

            _bHasActivated = true;
        }

        internal override void ElementEnable(bool bEnable)
        {
            // The as cast yields null for any other control type, which makes this a no-op.
            PelmeRia.Elements.ITStaticPopup_Control staticPopup_Control = (Control as PelmeRia.Elements.ITStaticPopup_Control);
            if (staticPopup_Control != null)
                staticPopup_Control.SetEnabled(bEnable);                
        }

        #region Element Action Commands

        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            // Lookup keys are lower case, while _listProperties holds the display names "Enabled"
            // and "Caption".
            _dicSetProperty.Add("enabled", new SetPropertyDelegate(SetPopupEnabledProperty));
            _dicGetProperty.Add("enabled", new GetPropertyDelegate(GetPopupEnabledProperty));
            _listProperties.Add("Enabled");

            _dicSetProperty.Add("caption", new SetPropertyDelegate(SetPopupCaptionProperty));
            _dicGetProperty.Add("caption", new GetPropertyDelegate(GetPopupCaptionProperty));
            _listProperties.Add(_TextPropertyName);
        }

        internal bool SetPopupEnabledProperty(string strElementName, string strSubElementName, string strValue)
        {
			// A value that converts to 0 disables the control; any other value, such as "1" or
			// "5", enables it.
			bool bEnable = (GlobalHelpers.SafeInt(strValue) == 0) ? false : true;

            //check to see if it is on the prompt
            PelmeRia.Elements.ITStaticPopup_Control staticPopup_Control = (Control as PelmeRia.Elements.ITStaticPopup_Control);
            if (staticPopup_Control != null)
                staticPopup_Control.SetEnabled(bEnable);

            // Returns true even when no popup control is attached.
            return true;
        }

        internal bool GetPopupEnabledProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            // Reports "0" and returns true without consulting the control.
            strValue = "0";

            return true;
        }

        internal bool SetPopupCaptionProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Scripts set and read the running value here, while the string table functions work
            // only with the design value.
            Caption.RunningValue = strValue;

            return true;
        }

        internal bool GetPopupCaptionProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = Caption.RunningValue;

            return true;
        }
        #endregion Element Action Commands
    }
}
