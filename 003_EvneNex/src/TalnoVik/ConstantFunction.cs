/*
 * Supplies constants whose values are computed on each read by calling a stored delegate, plus the
 * static functions passed in as those delegates. Each function takes the engine and returns a
 * string drawn from ITHardwareBase.GlobalHardware, the engine's Program, Prompt or Property, the
 * executing assembly or the platform. Most of them return an empty string when the object they
 * read is null, so a constant read before hardware or a program is set up yields empty text.
 * Exceptions thrown inside a function are not caught here and pass up to the caller of GetValue.
 */
using System;
using NorsaTec.ITHardwareBase;
using System.IO;
using System.Reflection;

namespace TalnoVik
{
    class ConstantFunction:ConstantBase
    {
        internal delegate string ConstantFunctionDelegate(TalnoVik Engine);

        private ConstantFunctionDelegate _delegate;

        public ConstantFunction(string Name,ConstantGroup Group, ConstantFunctionDelegate Function)
            :base(Name,Group)
        {
            _delegate = Function;
        }

        public override string GetValue(TalnoVik eng)
        {
            string strReturn = "";
            if (_delegate != null)
            {
                strReturn = _delegate(eng);
            }


            return strReturn;
        }


        /// <summary>
        /// The screen and client size functions and GetTerminalID return the hardware value via
        /// ToString, or an empty string while GlobalHardware is null.
        /// </summary>
        internal static string GetScreenWidth(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.ScreenWidth.ToString();
            }
            return sReturn;
        }

        internal static string GetScreenHeight(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.ScreenHeight.ToString();
            }
            return sReturn;
        }

        internal static string GetClientWidth(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.ClientWidth.ToString();
            }
            return sReturn;
        }

        internal static string GetClientHeight(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.ClientHeight.ToString();
            }
            return sReturn;
        }

        internal static string GetTerminalID(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.TerminalID.ToString();
            }
            return sReturn;
        }


        /// <summary>
        /// Like the program functions below, returns an empty string when the engine has no
        /// Program.
        /// </summary>
        internal static string GetHomeDir(TalnoVik Engine)
        {
            string sReturn = "";
            if (Engine.Program != null)
            {
                sReturn = Engine.Program.GetITBDirectory();
            }
            return sReturn;


        }

        /// <summary>
        /// Joins the executing assembly's version parts with dots as Major.Minor.Build.Revision; it
        /// reads neither hardware nor Program.
        /// </summary>
        internal static string GetVersion(TalnoVik Engine)
        {
            string sReturn = "";
            int iInt = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
            sReturn = iInt.ToString();
            sReturn += "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            sReturn += "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
            sReturn += "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString();
            return sReturn;
        }

        /// <summary>
        /// These program functions return the DesignValue of the matching program property, not a
        /// running value.
        /// </summary>
        internal static string GetITBAuthor(TalnoVik Engine)
        {
            string sReturn = "";
            if (Engine.Program != null)
            {
                sReturn = Engine.Program.ProgAuthor.DesignValue;
            }
            return sReturn;
        }

        internal static string GetITBDescr(TalnoVik Engine)
        {
            string sReturn = "";
            if (Engine.Program != null)
            {
                sReturn = Engine.Program.ProgDescription.DesignValue;
            }
            return sReturn;
        }

        internal static string GetITBName(TalnoVik Engine)
        {
            string sReturn = "";
            if (Engine.Program != null)
            {
                sReturn = Engine.Program.ProgramName.DesignValue;
            }
            return sReturn;
        }

        internal static string GetITBVersion(TalnoVik Engine)
        {
            string sReturn = "";
            if (Engine.Program != null)
            {
                sReturn = Engine.Program.ITBVersion.DesignValue;
            }
            return sReturn;
        }

        internal static string GetITBComment(TalnoVik Engine)
        {
            string sReturn = "";
            if (Engine.Program != null)
            {
                sReturn = Engine.Program.ProgComment.DesignValue;
            }
            return sReturn;
        }

        /// <summary>
        /// DateTime.Parse reads the stored save time with the current culture, and the result is
        /// written in the invariant MM/dd/yyyy HH:mm:ss form, giving one layout whatever the device
        /// culture; text Parse cannot read throws out of this method.
        /// </summary>
        internal static string GetITBSaveTime(TalnoVik Engine)
        {
            string sReturn = "";

            if (Engine.Program != null)
            {
                DateTime dtTestDate = DateTime.Parse(Engine.Program.ITBLastSaveDT.DesignValue);
                sReturn = dtTestDate.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            return sReturn;
        }

        internal static string GetITBFile(TalnoVik Engine)
        {
            string sReturn = "";
            if (Engine.Program != null)
            {
                sReturn = Path.GetFileName(Engine.Program.sProgramFullPath);
            }
            return sReturn;
        }

        /// <summary>
        /// Swaps the extension of sProgramFileName for .itc, so "a.xyz" becomes "a.itc" and a name
        /// with no extension gains .itc.
        /// </summary>
        internal static string GetITCFile(TalnoVik Engine)
        {
            string sReturn = "";
            if (Engine.Program != null)
            {
                sReturn = Path.ChangeExtension(Engine.Program.sProgramFileName, ".itc");
            }
            return sReturn;
        }

        /// <summary>
        /// GetAlias, GetServerAddress and GetDeviceID return the hardware string without ToString,
        /// so a null held there comes back as null.
        /// </summary>
        internal static string GetAlias(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.DeviceAlias;
            }

            return sReturn;
        }

        internal static string GetServerAddress(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.OMNIServerAddress;
            }

            return sReturn;
        }

        /// <summary>
        /// GetUsingSQLCE, GetEdition and InSimulator return fixed strings and read neither the
        /// engine nor the hardware.
        /// </summary>
        internal static string GetUsingSQLCE(TalnoVik Engine)
        {
            return "1";
        }

        internal static string GetEdition(TalnoVik Engine)
        {
            return "2";
        }


        /// <summary>
        /// Casts the screen mode to int first, so the constant holds the mode's numeric value
        /// rather than its enum name.
        /// </summary>
        internal static string GetScreenMode(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ((int)ITHardwareBase.GlobalHardware.CurrentScreenMode).ToString();
            }
            return sReturn;
        }

        internal static string GetDeviceID(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.DeviceUniqueID;
            }

            return sReturn;
        }

        /// <summary>
        /// Prefers the running display name of the prompt's current layout and falls back to the
        /// hardware's name when that is null or empty; the final ?? turns a null from the hardware
        /// into an empty string.
        /// </summary>
        internal static string CurrentLayout(TalnoVik Engine)
        {
            string sReturn = "";
            if (Engine != null &&
                Engine.Prompt != null &&
                Engine.Prompt.CurrentLayout != null)
            {
                sReturn = Engine.Prompt.CurrentLayout.LayoutDisplayName.RunningValue;
            }

            if (String.IsNullOrEmpty(sReturn))
            {
                if (ITHardwareBase.GlobalHardware != null)
                {
                    sReturn = ITHardwareBase.GlobalHardware.CurrentLayoutDisplayName;
                }
            }

            return sReturn ?? "";
        }

        /// <summary>
        /// Uses the Width of the prompt's scale factor when the engine has a prompt, else the
        /// hardware's scale factor, and ends with an empty string if neither gives text.
        /// </summary>
        internal static string CurrentScaleFactor(TalnoVik Engine)
        {
            string sReturn = "";
            if (Engine != null &&
                Engine.Prompt != null)
            {
                sReturn = Engine.Prompt.CurrentScaleFactor.GetScaleFactor().Width.ToString();
            }

            if (String.IsNullOrEmpty(sReturn))
            {
                if (ITHardwareBase.GlobalHardware != null)
                {
                    sReturn = ITHardwareBase.GlobalHardware.CurrentScaleFactor.ToString();
                }
            }

            return sReturn ?? "";
        }


        /// <summary>
        /// Returns the platform's directory separator, a backslash on Windows and a slash on
        /// Unix-like systems.
        /// </summary>
        internal static string GetPathSeparator(TalnoVik Engine)
        {
            char chSep = System.IO.Path.DirectorySeparatorChar;
            return chSep.ToString();
        }

        /// <summary>
        /// The three time zone functions pass through the hardware's own results, or an empty
        /// string while GlobalHardware is null.
        /// </summary>
        internal static string GetTZOffsetMinutes(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.GetTZOffsetMinutes();
            }
            return sReturn;
        }

        internal static string GetTZName(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.GetTZName();
            }
            return sReturn;
        }

        internal static string GetTZAbbreviation(TalnoVik Engine)
        {
            string sReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                sReturn = ITHardwareBase.GlobalHardware.GetTZAbbreviation();
            }
            return sReturn;
        }

        /// <summary>
        /// ValidationFailedMessage and ValidationFailedElement return what the hardware holds in
        /// its fields of the same names, or an empty string with no hardware.
        /// </summary>
        internal static string ValidationFailedMessage(TalnoVik Engine)
        {
            string strReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                strReturn = ITHardwareBase.GlobalHardware.ValidationFailedMessage;
            }
            return strReturn;
        }

        internal static string ValidationFailedElement(TalnoVik Engine)
        {
            string strReturn = "";
            if (ITHardwareBase.GlobalHardware != null)
            {
                strReturn = ITHardwareBase.GlobalHardware.ValidationFailedElement;
            }
            return strReturn;
        }

        /// <summary>
        /// The result is filled through GetDesignValue's ref argument, so it stays empty when the
        /// engine has no Property.
        /// </summary>
        internal static string PropertyDesignValue(TalnoVik Engine)
        {
            string strReturn = "";
            if (Engine != null && Engine.Property != null)
            {
                Engine.Property.GetDesignValue(ref strReturn);
            }

            return strReturn;
        }

        internal static string InSimulator(TalnoVik Engine)
        {
            string strReturn = "0";


            return strReturn;
        }

        /// <summary>
        /// Unlike most functions here, GetPlatform and SingleAppMode default to "0" rather than an
        /// empty string when there is no hardware; SingleAppMode maps true to "1" and false to "0".
        /// </summary>
        internal static string GetPlatform(TalnoVik Engine)
        {
            string strReturn = "0";
            if (ITHardwareBase.GlobalHardware != null)
            {
                strReturn = ITHardwareBase.GlobalHardware.Platform.ToString();
            }

            return strReturn;
        }
        internal static string SingleAppMode(TalnoVik Engine)
        {
            string strReturn = "0";
            if (ITHardwareBase.GlobalHardware != null)
            {
                strReturn = ITHardwareBase.GlobalHardware.SingleAppMode ? "1" : "0";
            }

            return strReturn;
        }
    }
}
