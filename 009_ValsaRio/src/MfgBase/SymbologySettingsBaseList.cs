/*
 * Holds settings records for each symbology, each with an enabled flag and eight integer options,
 * in a dictionary keyed by symbology, with a lookup that gives null when a symbology has no entry.
 */
using System;
using System.Collections.Generic;

namespace MfgBase
{
    public class SymbologySettingsBase
    {
        public SymbologyHelpersBase.Symbologies Symbology;
        public Boolean Enabled;
        public int IntOption0;
        public int IntOption1;
        public int IntOption2;
        public int IntOption3;
        public int IntOption4;
        public int IntOption5;
        public int IntOption6;
        public int IntOption7;

        private int[] _IntOptionArray = new int[8];
    }

    public class SymbologySettingsBaseList
    {
        public Boolean UseCustomizedSymbologies;

        /// <summary>
        /// Returns null instead of throwing when the key is absent, so callers must check the
        /// result before using it.
        /// </summary>
        public SymbologySettingsBase GetConfigBySymbology(SymbologyHelpersBase.Symbologies Symbology)
        {
            SymbologySettingsBase sResult = null;
            SymbologySettingsBase sValue = null;

            if (List.TryGetValue(Symbology, out sValue) == true)
                sResult = sValue;

            return sResult;
        }

        /// <summary>
        /// The dictionary is public and created with the object; Add throws on a duplicate
        /// symbology, while the indexer replaces the existing entry.
        /// </summary>
        public Dictionary<SymbologyHelpersBase.Symbologies, SymbologySettingsBase> List = new Dictionary<SymbologyHelpersBase.Symbologies, SymbologySettingsBase>();
    }
}
