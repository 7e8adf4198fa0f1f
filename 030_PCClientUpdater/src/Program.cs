using System;
using System.Windows.Forms;

namespace PCClientUpdater
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new frmMain(args));
        }
    }
}
