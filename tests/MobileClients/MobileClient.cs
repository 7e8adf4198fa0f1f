using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvneNex;
using EvneNex.CollectedData;
using EvneNex.ValidationFiles;
using Tests.Runtime;
using Xunit;

namespace Tests.MobileClients
{
    // The Windows Mobile / Windows CE client's forms on the tests' UI thread: their handlers are called
    // as their controls call them, and the modal windows they open are answered as a user would.
    static class MobileClient
    {
        // Survey (the runtime tests' program: P1 checkbox Ok + button Go, P2 button Done) saved in a new folder.
        public static string SaveSurvey(string name, Action<ITProgramCore> change = null)
        {
            ITProgramCore prog = Survey.Build(name);
            change?.Invoke(prog);
            string file = Path.Combine(TestHelpers.NewFolder(), name + ".itbx");
            Assert.True(prog.Save(file, false, out string err), err);
            return file;
        }

        // A record collected for the program (its data file beside it).
        public static void SaveRecord(string file)
        {
            var prog = new ITProgramCore();
            Assert.True(prog.Load(file, false));
            Assert.True(prog.SetResponse("P1.Name", "Ann"));
            Assert.True(prog.ClientSaveCollectedDataRecord(false, false));
        }

        public static int Records(string file) =>
            new CollectedDataSQLite().CountCollect(Path.GetFileNameWithoutExtension(file), Path.GetDirectoryName(file), new ITValidationMatchList());

        public static string ImageOf(string format, string text)
        {
            string file = Path.Combine(TestHelpers.NewFolder(), "camera.png");
            var writer = new ZXing.BarcodeWriter { Format = (ZXing.BarcodeFormat)Enum.Parse(typeof(ZXing.BarcodeFormat), format), Options = new ZXing.Common.EncodingOptions { Width = 400, Height = 300, Margin = 10 } };
            using (Bitmap bmp = writer.Write(text)) bmp.Save(file, ImageFormat.Png);
            return file;
        }

        public static T Get<T>(object o, string field) => (T)Field(o.GetType(), field).GetValue(o);

        public static void Set(object o, string field, object value) => Field(o.GetType(), field).SetValue(o, value);

        static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }

        // Calls a method of the object (a handler without arguments gets (null, EventArgs.Empty)).
        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == method && (args.Length == 0 || x.GetParameters().Length == args.Length));
            if (args.Length == 0 && m.GetParameters().Length == 2) args = new object[] { null, EventArgs.Empty };
            return m.Invoke(o, args);
        }
    }

    // While it lives (on the UI thread), answers each modal window: a message box is answered with
    // MessageAnswer (its text kept in Messages); a form that a handler was given for is handed to it once.
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult MessageAnswer = DialogResult.Yes;
        readonly List<KeyValuePair<Type, Action<Form>>> handlers = new List<KeyValuePair<Type, Action<Form>>>();
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 100 };

        public Dialogs()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && !seen.Contains(x)).ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add(f);
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.DialogResult = MessageAnswer;
                        continue;
                    }
                    foreach (KeyValuePair<Type, Action<Form>> h in handlers.Where(x => x.Key.IsInstanceOfType(f)).ToList())
                    {
                        seen.Add(f);
                        handlers.Remove(h);
                        h.Value(f);
                        break;
                    }
                }
            };
            timer.Start();
        }

        public Dialogs On<T>(Action<T> answer) where T : Form
        {
            handlers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
            return this;
        }

        // The password prompt answered with the text typed and OK.
        public Dialogs Password<T>(string typed) where T : Form => On<T>(p =>
        {
            MobileClient.Get<TextBox>(p, "tbPassword").Text = typed;
            MobileClient.Call(p, "btnOK_Click");
        });

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
