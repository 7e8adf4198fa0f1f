using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.ConfigTools
{
    // Reaches the tools' controls and handlers by name, and answers their modal dialogs.
    static class ToolWindow
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        public static void Set(object o, string field, object value) => o.GetType().GetField(field, All).SetValue(o, value);

        public static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, All).Invoke(o, args);

        // Waits on the UI thread (its messages keep running) until the condition holds.
        public static bool Pump(Func<bool> cond, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!cond() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return cond();
        }

        // Answers the next modal dialog (the one that the condition picks, when given) once it is shown.
        public static void WhenDialog(Action<Form> answer, Func<Form, bool> which = null)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && (which == null || which(x)));
                if (f == null) return;
                t.Stop();
                t.Dispose();
                answer(f);
            };
            t.Start();
        }
    }
}
