/*
 * Holds per-barcode-symbology settings and moves them between the archive, prompt evaluation and a
 * plain settings list. SymbologyConfigList builds one SymbologyConfig for every value of the
 * Symbologies enum and keys it by the enum name. That same name is the object name each config
 * saves under, which is how Load routes an archived element back to its config. Save writes the
 * UseCustomizedSymbologies flag and then only those configs that differ from their defaults. At
 * run time EvaluateProperties resolves running values and ConvertToBaseList copies them out, but
 * both touch the per-symbology entries only when the flag's running value is true.
 */
using MfgBase;
using NorsaTec;
using System;
using System.Collections.Generic;
using System.Data;
using EvneNex.Archiver;
using EvneNex.Elements;
using EvneNex.Prompts;

namespace EvneNex.Symbology
{
    /// <summary>
    /// One symbology's settings: an on/off switch plus eight generic integer options whose meaning
    /// depends on the symbology; the labels used for them when comparing come from
    /// BarcodeOptionsList in CompareSymbologyList.
    /// </summary>
    public class SymbologyConfig
    {
        public const string sSymbologyConfigNode = "SymbologyConfig";
        // Save Properties
        public ITPropertyType<SymbologyHelpersBase.Symbologies> Symbology = new ITPropertyType<SymbologyHelpersBase.Symbologies>("Symbology", SymbologyHelpersBase.Symbologies.Any, null);
        public ITPropertyType<bool> Enabled;
        public ITPropertyType<int> IntOption0;
        public ITPropertyType<int> IntOption1;
        public ITPropertyType<int> IntOption2;
        public ITPropertyType<int> IntOption3;
        public ITPropertyType<int> IntOption4;
        public ITPropertyType<int> IntOption5;
        public ITPropertyType<int> IntOption6;
        public ITPropertyType<int> IntOption7;
        /// <summary>
        /// Holds the same eight option objects as IntOption0 to IntOption7, in that order, so the
        /// indexer can reach them by position; it is filled in InitializeMembers.
        /// </summary>
        private ITPropertyType<int>[] _IntOptionArray = new ITPropertyType<int>[8];

        // Install our properties into the core save/load list.
        protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();

        // Initializer
        public SymbologyConfig(ITElement Parent)
        {
            // The members must exist before AddPropertiesToSaveList runs, because that method adds
            // the field values themselves; with the calls reversed the save list would hold nulls.
            InitializeMembers(Parent);
            AddPropertiesToSaveList();
        }

        private void InitializeMembers(ITElement Parent)
        {
            // Program Properties
            Enabled = new ITPropertyType<bool>("Enabled", false, Parent);
            IntOption0 = new ITPropertyType<int>("IntOption0", 0, Parent);
            IntOption1 = new ITPropertyType<int>("IntOption1", 0, Parent);
            IntOption2 = new ITPropertyType<int>("IntOption2", 0, Parent);
            IntOption3 = new ITPropertyType<int>("IntOption3", 0, Parent);
            IntOption4 = new ITPropertyType<int>("IntOption4", 0, Parent);
            IntOption5 = new ITPropertyType<int>("IntOption5", 0, Parent);
            IntOption6 = new ITPropertyType<int>("IntOption6", 0, Parent);
            IntOption7 = new ITPropertyType<int>("IntOption7", 0, Parent);
            _IntOptionArray[0] = IntOption0;
            _IntOptionArray[1] = IntOption1;
            _IntOptionArray[2] = IntOption2;
            _IntOptionArray[3] = IntOption3;
            _IntOptionArray[4] = IntOption4;
            _IntOptionArray[5] = IntOption5;
            _IntOptionArray[6] = IntOption6;
            _IntOptionArray[7] = IntOption7;
        }

        /// <summary>
        /// This sets the order in which Save writes the properties and the set of names that Load
        /// recognizes; Symbology is in the list, so it is saved and loaded like the others.
        /// </summary>
        private void AddPropertiesToSaveList()
        {
            // Program
            listSaveLoadProperties.Add(Symbology);
            listSaveLoadProperties.Add(Enabled);
            listSaveLoadProperties.Add(IntOption0);
            listSaveLoadProperties.Add(IntOption1);
            listSaveLoadProperties.Add(IntOption2);
            listSaveLoadProperties.Add(IntOption3);
            listSaveLoadProperties.Add(IntOption4);
            listSaveLoadProperties.Add(IntOption5);
            listSaveLoadProperties.Add(IntOption6);
            listSaveLoadProperties.Add(IntOption7);
        }

        // Save - archiver
        internal void Save(ArchiverSave save)
        {
            // The object is named after the symbology, and SymbologyConfigList.Load uses that
            // element name as the dictionary key to find this config again.
            save.StartObject(Symbology.DesignValue.ToString());
            foreach (ITProperty Prop in listSaveLoadProperties)
            {
                Prop.SaveProperty(save);
            }
            save.EndObject();
        }

        // Load - archiver
        internal bool Load(ArchiverLoad load)
        {
            // Reads child elements until GetNextElement returns an empty name, loads each known
            // property by name and skips unknown ones, so extra elements in an archive do not stop
            // the load. The result is true only if the loop ends without an exception; properties
            // read before a failure keep their new values.
            bool bLoaded = false;
            String strElement = "";

            try
            {
                do
                {
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        ITProperty prop = listSaveLoadProperties.GetPropertyByName(strElement);
                        if (prop != null)
                        {
                            prop.LoadProperty(load);
                        }
                        else
                        {
                            load.Skip();
                        }
                    }
                }
                while (strElement.Length > 0);
                bLoaded = true;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bLoaded;
        }

        public bool AnyChangeFromDefault()
        {
            bool bRet = false;
            foreach (ITProperty p in this.listSaveLoadProperties)
            {
                // Symbology is skipped because SymbologyConfigList sets it away from its Any
                // default in every config, so counting it would mark nearly every config as
                // changed and make Save write them all.
                if (!p.Equals(this.Symbology))
                {
                    if (p.ChangedFromDefault())
                    {
                        bRet = true;
                        break;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Gives the options by position 0 to 7; any other index throws from the array access.
        /// </summary>
        public ITPropertyType<int> this[int index]
        {
            get { return this._IntOptionArray[index]; }
        }
    }

    /// <summary>
    /// Keeps its configs in enum order, and CompareSymbologyList relies on that order to pair two
    /// lists entry by entry.
    /// </summary>
    public class SymbologyConfigList
    {
        public const string sSymbologyListConfigNode = "SymbologyConfigList";
        ZOrderedDictionary _SymbologyList = new ZOrderedDictionary();

        public ITPropertyType<bool> UseCustomizedSymbologies;

        // Initializer
        public SymbologyConfigList(ITElement Parent)
        {
            UseCustomizedSymbologies = new ITPropertyType<bool>("UseCustomizedSymbologies", false, Parent);
            // Every enum value, Any included, gets its own config with the Symbology design value
            // set to that value and the enum name as the key.
            foreach (SymbologyHelpersBase.Symbologies e in Enum.GetValues(typeof(SymbologyHelpersBase.Symbologies)))
            {
                SymbologyConfig sym = new SymbologyConfig(Parent);
                sym.Symbology.SetDesignValue(e);
                this._SymbologyList.Add(e.ToString(), sym);
            }
        }

        // Save - archiver
        internal void Save(ArchiverSave save)
        {
            save.StartObject(sSymbologyListConfigNode);
            UseCustomizedSymbologies.SaveProperty(save);
            for (int i = 0; i < this._SymbologyList.Count; i++)
            {
                SymbologyConfig sCfg = this._SymbologyList.GetAt(i) as SymbologyConfig;
                // Configs still at their defaults are left out; on load they simply keep the
                // defaults set by the constructor.
                if (sCfg != null && sCfg.AnyChangeFromDefault() == true)
                {
                    sCfg.Save(save);
                }
            }
            save.EndObject();
        }

        // Load - archiver
        internal bool Load(ArchiverLoad load)
        {
            bool bLoaded = false;
            String strElement = "";

            try
            {
                do
                {
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        // Any other element is taken as a symbology name. A child loader is opened
                        // on it and closed whether or not a config matched, so an unknown name is
                        // passed over.
                        if (strElement == UseCustomizedSymbologies.PropertyName)
                        {
                            UseCustomizedSymbologies.LoadProperty(load);
                        }
                        else
                        {
                            ArchiverLoad childload = load.CreateFromElement();
                            SymbologyConfig sCfg = this._SymbologyList[strElement] as SymbologyConfig;
                            if (sCfg != null)
                            {
                                sCfg.Load(childload);
                            }
                            childload.CloseArchive();
                        }
                    }
                }
                while (strElement.Length > 0);
                bLoaded = true;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return bLoaded;
        }

        public SymbologyConfig GetConfigBySymbology(MfgBase.SymbologyHelpersBase.Symbologies eSymbology)
        {
            SymbologyConfig retCfg = null;

            try
            {
                // Returns null when the lookup throws, with the exception logged, or when it
                // yields something that is not a SymbologyConfig.
                retCfg = this._SymbologyList[eSymbology.ToString()] as SymbologyConfig;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            return retCfg;
        }

        public void EvaluateProperties(ITProgramCore Program, ITPrompt Prompt)
        {
            UseCustomizedSymbologies.EvaluateProperty(Program, Prompt);
            // Per-symbology values are evaluated only when customization is on; otherwise their
            // running values stay as they were.
            if (UseCustomizedSymbologies.RunningValue == true)
            {
                for (int i = 0; i < this._SymbologyList.Count; i++)
                {
                    SymbologyConfig sItem = this._SymbologyList.GetAt(i) as SymbologyConfig;
                    sItem.Enabled.EvaluateProperty(Program, Prompt);
                    sItem.IntOption0.EvaluateProperty(Program, Prompt);
                    sItem.IntOption1.EvaluateProperty(Program, Prompt);
                    sItem.IntOption2.EvaluateProperty(Program, Prompt);
                    sItem.IntOption3.EvaluateProperty(Program, Prompt);
                    sItem.IntOption4.EvaluateProperty(Program, Prompt);
                    sItem.IntOption5.EvaluateProperty(Program, Prompt);
                    sItem.IntOption6.EvaluateProperty(Program, Prompt);
                    sItem.IntOption7.EvaluateProperty(Program, Prompt);
                }
            }
        }

        public SymbologySettingsBaseList ConvertToBaseList()
        {
            SymbologySettingsBaseList ssbList = new SymbologySettingsBaseList();
            ssbList.UseCustomizedSymbologies = UseCustomizedSymbologies.RunningValue;
            // With customization off, the returned object carries only the false flag and no
            // entries are added to List.
            if (UseCustomizedSymbologies.RunningValue == true)
            {
                // Convert the list from symbology config to base settings
                for (int i = 0; i < this._SymbologyList.Count; i++)
                {
                    SymbologyConfig sItem = this._SymbologyList.GetAt(i) as SymbologyConfig;
                    SymbologySettingsBase ssbItem = new SymbologySettingsBase();
                    // The design value is used here because the Symbology property is never
                    // evaluated in EvaluateProperties.
                    ssbItem.Symbology = sItem.Symbology.DesignValue;
                    ssbItem.Enabled = sItem.Enabled.RunningValue;
                    ssbItem.IntOption0 = sItem.IntOption0.RunningValue;
                    ssbItem.IntOption1 = sItem.IntOption1.RunningValue;
                    ssbItem.IntOption2 = sItem.IntOption2.RunningValue;
                    ssbItem.IntOption3 = sItem.IntOption3.RunningValue;
                    ssbItem.IntOption4 = sItem.IntOption4.RunningValue;
                    ssbItem.IntOption5 = sItem.IntOption5.RunningValue;
                    ssbItem.IntOption6 = sItem.IntOption6.RunningValue;
                    ssbItem.IntOption7 = sItem.IntOption7.RunningValue;
                    ssbList.List.Add(sItem.Symbology.DesignValue, ssbItem);
                }
            }
            return ssbList;
        }

        // Get Symbology Config by index
        public SymbologyConfig GetSymbologyConfigByIndex(int idx)
        {
            SymbologyConfig sRet = null;

            // Returns null for an index at or past Count, which lets CompareSymbologyList skip
            // entries when the second list is shorter.
            if (idx < this._SymbologyList.Count)
            {
                sRet = this._SymbologyList.GetAt(idx) as SymbologyConfig;
            }

            return sRet;
        }

        /// <summary>
        /// Adds a comparison row for each labeled option. This list's configs are paired with
        /// symblist2's by position, which matches them symbology to symbology because both lists
        /// are built from the same enum order.
        /// </summary>
        public virtual void CompareSymbologyList(String strPromptName, String strElementName, SymbologyConfigList symblist2, DataTable dtResult)
        {
            // Use this class to get the appropriate labels for each symbology option
            ValsaRio.ucPromptLayout.BarcodeOptionsList bcoList = new ValsaRio.ucPromptLayout.BarcodeOptionsList();
            // Properties
            for (int i = 0; i < this._SymbologyList.Count; i++)
            {
                SymbologyConfig sitem = this._SymbologyList.GetAt(i) as SymbologyConfig;
                SymbologyConfig sitem2 = symblist2.GetSymbologyConfigByIndex(i);
                if (sitem != null && sitem2 != null)
                {
                    ValsaRio.ucPromptLayout.BarcodeOptionsList.BarOpt_List botlist = bcoList.GetBarOptListForSymbology(sitem.Symbology.DesignValue);
                    if (botlist != null)
                    {
                        // This array is index-aligned with botlist.Element so that option i gets
                        // label i; botlist.Element is read at indices 0 to 7.
                        ITPropertyType<int>[] ipArrSrc = new ITPropertyType<int>[8];
                        ipArrSrc[0] = sitem.IntOption0;
                        ipArrSrc[1] = sitem.IntOption1;
                        ipArrSrc[2] = sitem.IntOption2;
                        ipArrSrc[3] = sitem.IntOption3;
                        ipArrSrc[4] = sitem.IntOption4;
                        ipArrSrc[5] = sitem.IntOption5;
                        ipArrSrc[6] = sitem.IntOption6;
                        ipArrSrc[7] = sitem.IntOption7;
                        ITPropertyType<int>[] ipArrDst = new ITPropertyType<int>[8];
                        ipArrDst[0] = sitem2.IntOption0;
                        ipArrDst[1] = sitem2.IntOption1;
                        ipArrDst[2] = sitem2.IntOption2;
                        ipArrDst[3] = sitem2.IntOption3;
                        ipArrDst[4] = sitem2.IntOption4;
                        ipArrDst[5] = sitem2.IntOption5;
                        ipArrDst[6] = sitem2.IntOption6;
                        ipArrDst[7] = sitem2.IntOption7;
                        for (int iOption = 0; iOption < 8; iOption++)
                        {
                            // An option with no label is not compared.
                            if ((null != botlist.Element[iOption]) && (botlist.Element[iOption].strText.Length > 0))
                            {
                                String strPropName = botlist.Element[iOption].strText;
                                // For example, a label "Length:" becomes "<symbology> : Length";
                                // TrimEnd drops every trailing colon, not just one.
                                strPropName = sitem.Symbology.DesignValue.ToString() + " : " + strPropName.TrimEnd(':');
                                ValsaRio.clsComparePrograms.CompareProperty(strPromptName, strElementName, strPropName, ipArrSrc[iOption], ipArrDst[iOption], dtResult);
                            }
                        }
                    }
                }
            }
        }
    }
}
