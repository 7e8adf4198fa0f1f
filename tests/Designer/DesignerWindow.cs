using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvneNex.Elements;
using EvneNex.Prompts;
using ValsaRio;

namespace Tests.Designer
{
    // The designer's main window on the tests' UI thread, driven through its own handlers as the
    // ribbon, toolbox and backstage would call them. Autosaves go to a fresh folder per window.
    sealed class DesignerWindow : IDisposable
    {
        public readonly frmMain Main;
        public readonly string Dir = TestHelpers.NewFolder();
        private readonly string _DataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public DesignerWindow(params string[] args) : this(null, args) { }

        // dataDir: the autosave folder's parent, to start where an earlier window left autosaves.
        public DesignerWindow(string dataDir, string[] args)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataDir ?? Path.Combine(Dir, "data"));
            Main = new frmMain(args);
            Main.Show();
            Pump();
        }

        public static string AutosaveFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PriroVo");

        public static void Pump()
        {
            for (int i = 0; i < 10; i++) Application.DoEvents();
        }

        // Calls a private handler the way its control does: (sender, e).
        public void Click(string handler, object e = null)
        {
            MethodInfo m = typeof(frmMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            m.Invoke(Main, new[] { null, e });
            Pump();
        }

        public object Call(string name, params object[] args)
        {
            MethodInfo m = typeof(frmMain).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            object r = m.Invoke(Main, args);
            Pump();
            return r;
        }

        public T Get<T>(string field) => (T)Field(typeof(frmMain), field).GetValue(Main);
        public void Set(string field, object value) => Field(typeof(frmMain), field).SetValue(Main, value);

        public static FieldInfo Field(Type t, string name) => t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

        public static ITMultiPrompt Prompt(int i) => (ITMultiPrompt)GlobalCore.Program.listPrompts[i];

        // Selects a prompt as a click in the flowchart does and opens its layout window.
        public frmPromptLayout OpenLayout(int i)
        {
            GlobalCore.SelectedPrompt = Prompt(i);
            Main.SelectedPromptChanged();
            Main.AddPromptLayoutForm(Prompt(i));
            Pump();
            return Main.FindPromptLayoutFormForPrompt(Prompt(i));
        }

        public ITElementLayout Layout(ITElement el, frmPromptLayout frm) =>
            (ITElementLayout)el.listElementLayouts.GetLayoutByName(frm.GetCurrentlySelectedLayout().LayoutName.DesignValue);

        // The next modal window that opens (a message box, file dialog or the designer's own
        // dialog) is handed to answer while the code under test waits in ShowDialog.
        public static void WhenDialog(Action<Form> answer, Func<Form, bool> which = null)
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && (which == null || which(x)));
                if (f == null) return;
                Waiting.Remove(t);
                t.Dispose();
                answer(f);
            };
            Waiting.Add(t);
            t.Start();
        }

        // Answers still waiting when a window closes (a dialog that never came) are dropped.
        static readonly System.Collections.Generic.List<Timer> Waiting = new System.Collections.Generic.List<Timer>();

        public static void PressButton(Form f, string text)
        {
            Button b = AllControls(f).OfType<Button>().First(x => x.Text.Replace("&", "") == text);
            b.PerformClick();
        }

        // Types a path into a file dialog's name box and accepts it.
        public static void ChooseFile(Form f, string path)
        {
            AllControls(f).OfType<ComboBox>().First(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)f.AcceptButton).PerformClick();
        }

        public static System.Collections.Generic.IEnumerable<Control> AllControls(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));

        public void Dispose()
        {
            if (!Main.IsDisposed)
            {
                Set("_bChangesMade", false);
                Main.Close();
                Pump();
                Main.Dispose();
            }
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _DataHome);
            foreach (Timer t in Waiting) t.Dispose();
            Waiting.Clear();
        }
    }
}
