/*
 * Declares the main form's shared clipboard format names, registry value names, a ribbon panel
 * state enum and the ribbon editing operations.
 */
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using Veldevik.Editor;

namespace ValsaRio
{
    public partial class frmMain : RibbonForm
    {
        /// <summary>
        /// These are static fields rather than const, so any code can reassign them at runtime.
        /// </summary>
        public static string strClipboardPromptList = "ITSNPROMPTLIST";
        public static string strClipboardElementList = "ITSNELEMENTLIST";
        public static string strClipboardReportObjectList = "ITSNREPORTOBJECTLIST";
        /// <summary>
        /// Private, so only frmMain code uses it; None is zero, the default for an unset field of
        /// this type.
        /// </summary>
        private enum PromptElementRibbonPanel
        {
            None,
            Prompt,
            SingleElement,
            MultiElement,
            ReportSingleObject,
            ReportMultipleObjects
        }
        public delegate void SimulatorClosedDelegate();

        // Registry keys
        public static string RegSettings = "Settings";
        public static string RegErrorReportingSendToFogbugz = "ErrorAutoSendReports";
        public static string RegErrorReportingShowPopup = "ErrorShowPopup";


        /// <summary>
        /// Members are numbered in declaration order, Cut as 0 through FlowLayout as 20, so
        /// inserting one renumbers every later member.
        /// </summary>
        public enum RibbonOperations
        {
            Cut,
            Copy,
            Paste,
            Remove,
            CenterHorz,
            CenterVert,
            FlowPosition,
            RenameElement,
            AlignLeft,
            AlignRight,
            AlignTop,
            AlignBottom,
            AlignHorzCenter,
            AlignVertCenter,
            AlignCenter,
            SameHeight,
            SameWidth,
            SameBoth,
            SpaceDown,
            SpaceAcross,
            FlowLayout
        }
    }
}
