/*
 * Holds per-symbology settings records and a dictionary keyed by symbology for looking them up. A
 * new settings record starts as Any and disabled, with all eight integer options at zero.
 * GetConfigBySymbology reads the public List field, which callers fill directly, and returns null
 * when the symbology has no entry.
 */
using System.Collections.Generic;

//
// Required for the specification and lookup of symbologies during runtime.
//

namespace MfgBase
{
    public class SymbologySettingsBase
    {
        public SymbologyHelpersBase.Symbologies Symbology = SymbologyHelpersBase.Symbologies.Any;
        public bool Enabled = false;
        public int IntOption0 = 0;
        public int IntOption1 = 0;
        public int IntOption2 = 0;
        public int IntOption3 = 0;
        public int IntOption4 = 0;
        public int IntOption5 = 0;
        public int IntOption6 = 0;
        public int IntOption7 = 0;

        private int[] _IntOptionArray = new int[8];
    }

    public class SymbologySettingsBaseList
    {
        public bool UseCustomizedSymbologies = false;

        public SymbologySettingsBase GetConfigBySymbology(SymbologyHelpersBase.Symbologies Symbology)
        {
            SymbologySettingsBase retVal = null;
            SymbologySettingsBase tmpsym = null;

            // On a miss TryGetValue sets tmpsym to null and the branch is skipped, so retVal stays
            // null.
            if (List.TryGetValue(Symbology, out tmpsym))
                retVal = tmpsym;

            return retVal;
        }

        public Dictionary<SymbologyHelpersBase.Symbologies, SymbologySettingsBase> List = new Dictionary<SymbologyHelpersBase.Symbologies, SymbologySettingsBase>();
    }
}
