// Stand-in for OpenNETCF.Windows.Forms (Smart Device Framework): Application2, SystemInformation2 and
// MethodInvoker, handed on to desktop System.Windows.Forms.
using System.Drawing;

namespace OpenNETCF.Windows.Forms
{
    public delegate void MethodInvoker();

    public static class Application2
    {
        public static void Run(System.Windows.Forms.Form mainForm)
        {
            System.Windows.Forms.Application.Run(mainForm);
        }

        public static void AddMessageFilter(System.Windows.Forms.IMessageFilter filter)
        {
            System.Windows.Forms.Application.AddMessageFilter(filter);
        }

        public static void RemoveMessageFilter(System.Windows.Forms.IMessageFilter filter)
        {
            System.Windows.Forms.Application.RemoveMessageFilter(filter);
        }
    }

    public static class SystemInformation2
    {
        public static Size BorderSize
        {
            get { return System.Windows.Forms.SystemInformation.BorderSize; }
        }
    }
}
