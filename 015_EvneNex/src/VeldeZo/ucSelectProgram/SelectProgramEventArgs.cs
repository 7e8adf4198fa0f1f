/*
 * Carries the chosen program's name and file path to handlers of ucSelectProgram's OnItemSelected
 * event.
 */
using System;

namespace VeldeZo.ucSelectProgram
{
    public class SelectProgramEventArgs : System.EventArgs
    {
        public string strProgramName;
        public string strFileName;
        public SelectProgramEventArgs(string ProgramName, string FileName)
        {
            strProgramName = ProgramName;
            strFileName = FileName;
        }
    }
}
