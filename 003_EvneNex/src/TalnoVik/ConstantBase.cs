/*
 * Base for a named constant that belongs to one ConstantGroup and yields a string for a TalnoVik
 * engine. Name and Group are set once by the constructor and exposed read-only, and subclasses
 * override GetValue, whose base version returns an empty string.
 */
using System;

namespace TalnoVik
{
    class ConstantBase
    {
        public enum ConstantGroup
        {
            InputSource,
            BarcodeSymbology,
            Logical,
            Validation,
            KeyboardModes,
            ASCIICodes,
            DateTime,
            SerialPort,
            Other,
            Colors,
            Events,
            OmniModes,
            Rotation,
            PowerdownModes,
            ProgramSettings,
            TransitionEffects,
            ButtonShapes,
            Alignment,
            ScaleModes,
            PaperSizes,
            Scanners,
            SHA2
        }

        protected string _Name = "";
        public string Name
        {
            get
            {
                return _Name;
            }
        }

        protected ConstantGroup _Group;
        public ConstantGroup Group
        {
            get
            {
                return _Group;
            }
        }

        public ConstantBase(string Name, ConstantGroup Group)
        {
            _Name = Name;
            _Group = Group;
        }

        public virtual string GetValue(TalnoVik eng)
        { 
            return "";
        }
    }
}
