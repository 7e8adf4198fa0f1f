/*
 * Drives the PC client inside the test process. The PC helper builds and saves programs as the
 * designer would, writes the client's machine-wide settings file and restores the earlier one
 * afterwards. Play runs a UI job while a polling timer answers message boxes and performs steps in
 * order. Tests start Program.Main or open a collect form directly, then find forms with Open and
 * private fields with Get. Taps and closes that may show a modal dialog are posted with
 * BeginInvoke, so they run after the timer's tick returns and the next tick can answer the dialog.
 * Records are counted in the SQLite store beside the program, and the serial scanner test runs the
 * client in a child process compiled at run time.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using Xunit;

namespace Tests.PCClient
{
    // The PC client (SolriNex) from its start: programs built as the designer builds them, the
    // settings file it reads (ITSNClnt.xml under the common application data folder), and its forms
    // driven on the tests' UI thread.
    static class PC
    {
        /// <summary>
        /// These flags cover public and non-public, instance and static members, so Get, Main, Key
        /// and Play can reach private fields and methods of the client's forms and controls.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// This is one fixed machine-wide path, not a path under the test folder, so every Settings
        /// scope writes the same file. Settings puts back whatever file was there before.
        /// </summary>
        public static readonly string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SolriNex", "ITSNClnt.xml");

        // One prompt: Name (required) and Code, two static lists, a Save button that accepts the
        // prompt (the last prompt, so a record is saved); a Scan button reads Code with the camera.
        // `more` adds to the program and its prompt.
        public static string Program(string dir, string file, string name, string pwdExit = "", Action<ITProgramCore, ITMultiPrompt> more = null)
        {
            // Every program gets the same base prompt, so tests can find elements by name. Extra
            // elements at top 180 fit between Scan (130) and Save (260), because each element is
            // 28 high.
            var prog = new ITProgramCore();
            prog.ProgramName.DesignValue = name;
            prog.PwdExit.DesignValue = pwdExit;
            var p = new ITMultiPrompt(prog, false);
            p.PromptName.DesignValue = "Entry";
            // The prompt's next prompt is itself, so accepting it brings back an empty Entry and
            // each further Save can add another record.
            p.NextPrompt.DesignValue = "Entry";
            prog.listPrompts.AppendPrompt(p);
            // Name is the required combo box, which is why a Save with nothing selected shows the
            // blank-field message in the tests.
            var who = (ITInputCombobox)Add(p, ITElement.ElementTypes.ComboBox, "Name", 30);
            who.AllowBlank.DesignValue = false;
            var code = (ITInputCombobox)Add(p, ITElement.ElementTypes.ComboBox, "Code", 80);
            code.BarcodeScanner.DesignValue = ITInput.BarcodeScanners.Camera;
            // The tuple loop gives both combo boxes the same static-list setup, each with its own
            // two items.
            foreach (var (list, items) in new[] { (who, new[] { "Alice", "Bob" }), (code, new[] { "ABC123", "XYZ789" }) })
            {
                list.DataSource.DesignValue = ITInputCombobox.DataSources.Static;
                list.ResponseLen.DesignValue = 20;
                // The list gets its single Text field before any items are added, and each item
                // passes its text as both arguments.
                list.StaticItemList.AddField("Text");
                foreach (string item in items) list.StaticItemList.AddListItem(new StaticListItem(item, item));
            }
            // Scan's script targets this.Code; the camera test points it at its own Tag box
            // instead.
            Add(p, ITElement.ElementTypes.ActionButton, "Scan", 130).ClickedEvent.PropertyScript = "BarcodeScanCamera(\"this.Code\")";
            ((ITInputButton)Add(p, ITElement.ElementTypes.ActionButton, "Save", 260)).ButtonAction.DesignValue = ITInputButton.ActionTypes.AcceptPrompt;
            // more runs after the standard elements exist, so it can find and change them by name,
            // for example making Name optional, before the program is saved.
            more?.Invoke(prog, p);
            string err;
            // If the save fails, its error text becomes the assertion message, so a bad program
            // stops the test here rather than later in the client.
            Assert.True(prog.Save(Path.Combine(dir, file), false, out err), err);
            return Path.Combine(dir, file);
        }

        /// <summary>
        /// Creates an element through the factory and uses the name as both its name and its design
        /// value. Each of its layouts gets the fixed box left 10, width 200, height 28 at the given
        /// top. The element is appended to the prompt and returned so callers can cast it and set
        /// type-specific properties.
        /// </summary>
        public static ITElement Add(ITMultiPrompt p, ITElement.ElementTypes type, string name, int top)
        {
            ITElement e = ITElement.ClassFactory(type, p);
            e.ElementName.DesignValue = name;
            e.ElementValue.DesignValue = name;
            // The element's layouts are made for the prompt's layout names first, so the loop
            // below places one box per layout the prompt has.
            e.UpdateLayouts(p.listPromptLayouts.GetLayoutNames());
            foreach (ITElementLayout l in e.listElementLayouts)
            {
                l.Left.DesignValue = 10; l.Top.DesignValue = top; l.Width.DesignValue = 200; l.Height.DesignValue = 28;
            }
            // The element is appended only after its layouts are set, so it joins the prompt
            // already positioned.
            p.listElements.AppendElement(e);
            return e;
        }

        // The settings file as frmConfiguration writes it; the one there before comes back on Dispose.
        public sealed class Settings : IDisposable
        {
            /// <summary>
            /// Null means no settings file existed, so Dispose deletes the file instead of
            /// rewriting it.
            /// </summary>
            readonly string before;
            public Settings(string dir, string utilitiesPassword = "", string server = "")
            {
                // The folder under the common application data folder may not exist on a fresh
                // machine, and WriteAllText would fail without it.
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
                before = File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile) : null;
                // The server test looks for Alias Desk1 in the records it receives. The serial
                // test replaces the ComPort element text, so that element must stay written
                // exactly as it is here.
                File.WriteAllText(SettingsFile, "<?xml version=\"1.0\"?><configuration><Alias>Desk1</Alias><UtilitiesPassword>" + utilitiesPassword +
                    "</UtilitiesPassword><OmniServerAddress>" + server + "</OmniServerAddress><UseProgramDefaultSize>True</UseProgramDefaultSize><ComPort>-1</ComPort><AlwaysPromptForITBX>False</AlwaysPromptForITBX>" +
                    "<ITBXDirectory>" + dir + "</ITBXDirectory></configuration>");
                // As Program.Main does before it opens a window.
                SolriNex.Program.Settings.LoadSettings();
            }
            /// <summary>
            /// This runs at the end of each using scope, so later tests, and the user's own client,
            /// get back the earlier file.
            /// </summary>
            public void Dispose()
            {
                if (before == null) File.Delete(SettingsFile); else File.WriteAllText(SettingsFile, before);
            }
        }

        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField on a derived
        /// type does not return private fields declared on a base class. The first match wins, so a
        /// derived field hides a base field of the same name. With no match it throws
        /// MissingFieldException; a wrong T fails at the cast.
        /// </summary>
        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        // Program.Main as the command line starts it; it returns when its last window closes.
        public static void Main(params string[] args) =>
            typeof(SolriNex.frmMain).Assembly.GetType("SolriNex.Program").GetMethod("Main", All).Invoke(null, new object[] { args });

        /// <summary>
        /// Lets a test press a shortcut such as Ctrl+Shift+C or Ctrl+Shift+A without a keyboard, by
        /// handing the form's own ProcessCmdKey a message built for its handle.
        /// </summary>
        public static void Key(Form f, Keys keys)
        {
            // The message carries the keys as its wParam. Reading f.Handle creates the window
            // handle if the form has none yet.
            Message m = Message.Create(f.Handle, 0x100, (IntPtr)(int)keys, IntPtr.Zero);
            f.GetType().GetMethod("ProcessCmdKey", All).Invoke(f, new object[] { m, keys });
        }

        /// <summary>
        /// Returns null until a visible form of that type is open. If several are open, the last
        /// one in OpenForms is taken, which is the newest.
        /// </summary>
        public static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);

        // Runs the UI-thread job while a timer plays the steps in turn: each step waits until it
        // returns true. Message boxes are answered with the button that `answer` names (default
        // the first) and their texts kept.
        public static List<string> Play(Action job, Func<string, int> answer, params Func<bool>[] steps)
        {
            // Message box texts are collected in the order they appeared, across the whole job.
            var seen = new List<string>();
            // Only the timer's tick advances this index, and only when the step at that index
            // returns true.
            int next = 0;
            TestHelpers.OnUiThread(() =>
            {
                // The timer lives on the job's thread, so its Tick also fires inside the nested
                // message loops of modal dialogs the job opens.
                using (var timer = new Timer { Interval = 150 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // The message box form is found by its type name only, and only while it
                        // is visible.
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                        if (box != null)
                        {
                            // The box's text is read from its private field, because that is where
                            // Play finds it.
                            string text = (string)box.GetType().GetField("msgbox_text", All).GetValue(box);
                            seen.Add(text);
                            // Buttons are sorted from left to right, so answer returns a position.
                            // For example, 1 clicks the second button, No, in the
                            // close-confirmation test. A position past the last button throws.
                            box.Controls.OfType<Button>().OrderBy(b => b.Left).ElementAt(answer == null ? 0 : answer(text)).PerformClick();
                        }
                        else if (next < steps.Length && steps[next]())
                        {
                            // A step that returns false is simply tried again on the next tick,
                            // 150 ms later.
                            next++;
                        }
                    };
                    timer.Start();
                    // The job blocks, running the message loop, until its last window closes.
                    // Disposing the timer afterwards stops ticks from reaching later jobs.
                    job();
                }
            }, 120000);
            // Fewer steps done than given means the job's windows closed before a step's condition
            // was ever met.
            Assert.Equal(steps.Length, next);
            return seen;
        }

        // Runs the program and taps the named buttons in turn, each outside the timer's tick (a
        // message box it shows is modal) and followed by `after`; then closes it.
        public static List<string> Run(string file, Action after, params string[] buttons)
        {
            SolriNex.frmCollectData form = null;
            int tapped = 0;
            var steps = buttons.Select((name, i) => (Func<bool>)(() =>
            {
                // Step i acts only once tapped equals i, that is, after the previous tap's posted
                // action has finished. A program with no active prompt yet makes the step wait.
                var p = tapped == i ? (ITMultiPrompt)Get<ITProgramCore>(form, "_progCollect")?.ClientActivePrompt : null;
                if (p == null) return false;
                // The tap is posted so it runs after this tick returns, because a modal box it
                // shows can only be answered from a later tick.
                form.BeginInvoke(() =>
                {
                    Tests.Runtime.Survey.Tap(Get<LandaTro.ucCollectData.ucCollectData>(form, "ucCollect"), p.listElements.GetElementByName(name));
                    // after runs once Tap returns and before tapped is counted, so its record
                    // count reflects that tap.
                    after?.Invoke();
                    tapped++;
                });
                return true;
            })).ToList();
            // The closing step waits until every tap's posted action has run, then shuts data
            // collection down, which ends Application.Run and so the job.
            steps.Add(() => { if (tapped < buttons.Length) return false; form.ShutdownDataCollection(false, false); return true; });
            // form is assigned inside the job before Application.Run starts the loop, so it is
            // already set when the first tick fires.
            return Play(() => Application.Run(form = new SolriNex.frmCollectData(file)), null, steps.ToArray());
        }

        /// <summary>
        /// Counts the records in the store named after the program file without extension, in the
        /// program's folder, with an empty match list.
        /// </summary>
        public static int Records(string program) =>
            new EvneNex.CollectedData.CollectedDataSQLite().CountCollect(Path.GetFileNameWithoutExtension(program), Path.GetDirectoryName(program), new ITValidationMatchList());
    }

    /// <summary>
    /// Each test uses a new folder and a PC.Settings scope pointing the client at it; all settings
    /// are restored when the scope ends.
    /// </summary>
    public class PCClientTests
    {
        [Fact]
        public void CommandLineRunsNamedProgramAtGivenSize()
        {
            // The first run has no size arguments and ends with 240 by 320; the second passes
            // /Width:300 /Height:200 and ends with 300 by 200.
            string dir = TestHelpers.NewFolder();
            PC.Program(dir, "demo.itbx", "PC Demo");
            var sizes = new List<Size>();
            Func<bool> close = () =>
            {
                SolriNex.frmCollectData f = PC.Open<SolriNex.frmCollectData>();
                if (f == null || PC.Get<ITProgramCore>(f, "_progCollect")?.ClientActivePrompt == null) return false;
                // The size is read from the global hardware screen values once a prompt is active,
                // that is, after the client has applied them.
                sizes.Add(new Size(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScreenWidth, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ScreenHeight));
                f.ShutdownDataCollection(false, false);
                return true;
            };
            using (new PC.Settings(dir))
            {
                // Only the first run's message box texts are kept; its unregistered-program box is
                // answered with the first button.
                List<string> seen = PC.Play(() => PC.Main("demo.itbx"), null, close);
                PC.Play(() => PC.Main("/Width:300", "/Height:200", "demo.itbx"), null, close);
                Assert.Contains("This program is not registered.", seen);
            }
            Assert.Equal(new[] { new Size(240, 320), new Size(300, 200) }, sizes);
        }

        [Fact]
        public void WithoutProgramMainWindowListsFolderAndRunsChosen()
        {
            string dir = TestHelpers.NewFolder();
            PC.Program(dir, "a.itbx", "First");
            PC.Program(dir, "b.itbx", "Second");
            var listed = new List<string>();
            string ran = null;
            using (new PC.Settings(dir))
            {
                // Main with no arguments opens the main window, which lists the settings' program
                // folder.
                PC.Play(() => PC.Main(), null,
                    () =>
                    {
                        SolriNex.frmMain main = PC.Open<SolriNex.frmMain>();
                        if (main == null) return false;
                        var list = PC.Get<LandaTro.ucSelectProgram.ucSelectProgram>(main, "ucSelectProgram");
                        // Each row's Tag holds the program's list item, whose name comes from the
                        // saved program, so the list reads First then Second.
                        for (int i = 0; i < list.GetCount(); i++) listed.Add(((LandaTro.ucSelectProgram.ProgramListItem)list.ItemAt(i).Tag).strProgramName);
                        // Choosing runs the program as a dialog: the next steps run inside it.
                        BeginInvoke(main, () => list.SelectedIndex = 1);
                        // The step returns right after posting the selection; the posted action
                        // runs on a later pass of the message loop.
                        return true;
                    },
                    () =>
                    {
                        SolriNex.frmCollectData f = PC.Open<SolriNex.frmCollectData>();
                        if (f == null || PC.Get<ITProgramCore>(f, "_progCollect")?.ClientActivePrompt == null) return false;
                        // The form's caption is the program name, which is how the test knows
                        // which program ran.
                        ran = f.Text;
                        f.ShutdownDataCollection(false, false);
                        return true;
                    },
                    () =>
                    {
                        // The last step waits until the collect dialog has gone, then closes the
                        // main window so Main returns.
                        if (PC.Open<SolriNex.frmCollectData>() != null) return false;
                        PC.Open<SolriNex.frmMain>().Close();
                        return true;
                    });
            }
            Assert.Equal(new[] { "First", "Second" }, listed);
            Assert.Equal("Second", ran);
        }

        /// <summary>
        /// Control.BeginInvoke takes a Delegate, so this wrapper lets plain lambdas be passed as an
        /// Action.
        /// </summary>
        static void BeginInvoke(Control c, Action a) => c.BeginInvoke(a);

        // The list's rows are a little narrower than it: a tap in that strip right of the first
        // row is on no program, and must not run the one in the next row.
        [Fact]
        public void TapRightOfFirstProgramRunsNone()
        {
            string dir = TestHelpers.NewFolder();
            PC.Program(dir, "a.itbx", "First");
            PC.Program(dir, "b.itbx", "Second");
            string ran = null;
            bool tapped = false;
            using (new PC.Settings(dir))
            {
                PC.Play(() => PC.Main(), null,
                    () =>
                    {
                        SolriNex.frmMain main = PC.Open<SolriNex.frmMain>();
                        if (main == null) return false;
                        var list = PC.Get<LandaTro.ucSelectProgram.ucSelectProgram>(main, "ucSelectProgram");
                        // x is one pixel inside the list's right edge and y is 5, so the tap lies
                        // level with the first row but to the right of its content.
                        var at = new MouseEventArgs(MouseButtons.Left, 1, list.ClientSize.Width - 1, 5, 0);
                        BeginInvoke(main, () =>
                        {
                            // The control's protected handlers are called in the order a real
                            // click raises them; OnClick gets empty event arguments.
                            foreach (string m in new[] { "OnMouseDown", "OnClick", "OnMouseUp" })
                                typeof(Control).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { m == "OnClick" ? EventArgs.Empty : at });
                            tapped = true;
                        });
                        return true;
                    },
                    () =>
                    {
                        SolriNex.frmCollectData f = PC.Open<SolriNex.frmCollectData>();
                        // If the tap had opened a program as a dialog, the posted handlers would
                        // not return, and tapped would stay false, until this step had noted and
                        // closed it. Otherwise ran stays null.
                        if (f != null && PC.Get<ITProgramCore>(f, "_progCollect")?.ClientActivePrompt != null)
                        {
                            ran = f.Text;
                            f.ShutdownDataCollection(false, false);
                        }
                        if (!tapped) return false;
                        PC.Open<SolriNex.frmMain>().Close();
                        return true;
                    });
            }
            Assert.Null(ran);
        }

        /// <summary>
        /// The override replaces the base handling and only counts calls, so Changes is the number
        /// of selection changes the grid reported.
        /// </summary>
        class Grid : VeldeZo.GridView.GridView { public int Changes; public override void OnSelectedIndexChanged() => Changes++; }

        // The program list's grid with 5 items in 2 columns: it scrolls to the third row, and a tap
        // on the empty cell after the last item or right of the columns selects none.
        [Fact]
        public void GridScrollsToItsLastPartRowAndATapOnNoItemSelectsNone()
        {
            // Cells are 100 by 50 in a 260-wide grid, giving 2 columns and a free strip from x 200
            // to 260. Five items fill 3 rows, 150 high, in a 100-high view, so at most 50 can be
            // scrolled.
            TestHelpers.OnUiThread(() =>
            {
                using (var form = new Form { ClientSize = new Size(260, 100) })
                {
                    var grid = new Grid { Bounds = new Rectangle(0, 0, 260, 100), Parent = form };
                    grid.SetCellSize(new Size(100, 50));
                    for (int i = 0; i < 5; i++) grid.AddItem(new VeldeZo.GridView.GridViewItem("i" + i, new object[] { "i" + i }));
                    form.Show();
                    // Asking for 1000 is clamped to the largest scroll. AutoScrollPosition reads
                    // back as negative, so at least 50 scrolled shows as -50 or below.
                    grid.AutoScrollPosition = new Point(0, 1000);
                    Assert.True(grid.AutoScrollPosition.Y <= -50, "scrolled " + grid.AutoScrollPosition.Y);
                    // After scrolling by 50, the tap at y 75 lands in the third row, and x 150
                    // lands in the second column: that is cell 5, after the last item, 4. The tap
                    // at x 210 lies right of both columns.
                    foreach (var at in new[] { new MouseEventArgs(MouseButtons.Left, 1, 150, 75, 0), new MouseEventArgs(MouseButtons.Left, 1, 210, 25, 0) })
                        foreach (string m in new[] { "OnMouseDown", "OnClick", "OnMouseUp" })
                            typeof(Control).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { m == "OnClick" ? EventArgs.Empty : at });
                    // Neither tap may select anything, and none may report a selection change.
                    Assert.Equal(-1, grid.SelectedIndex);
                    Assert.Equal(0, grid.Changes);
                }
            });
        }

        [Fact]
        public void CollectsRecordsAndRefusesEmptyRequiredName()
        {
            string dir = TestHelpers.NewFolder();
            string file = PC.Program(dir, "demo.itbx", "PC Demo");
            var counts = new List<int>();
            SolriNex.frmCollectData form = null;
            // Each Save is tapped outside the timer's tick: the message box it may show is modal.
            Func<string, bool> save = name =>
            {
                var p = (ITMultiPrompt)PC.Get<ITProgramCore>(form, "_progCollect").ClientActivePrompt;
                // A save waits until all earlier saves have counted: the one without a name needs
                // 0 counts, the first name needs 1 and the second needs 2.
                if (p == null || counts.Count < (name == null ? 0 : name == "Alice" ? 1 : 2)) return false;
                // The name is chosen on the combo box held in the element's private Control field:
                // index 0 for the first name, 1 for the second.
                if (name != null) ((ComboBox)PC.Get<object>(p.listElements.GetElementByName("Name"), "Control")).SelectedIndex = name == "Alice" ? 0 : 1;
                form.BeginInvoke(() =>
                {
                    Tests.Runtime.Survey.Tap(PC.Get<LandaTro.ucCollectData.ucCollectData>(form, "ucCollect"), p.listElements.GetElementByName("Save"));
                    // The count is taken once Tap returns, after any blank-field box it showed has
                    // been answered.
                    counts.Add(PC.Records(file));
                });
                return true;
            };
            List<string> seen;
            using (new PC.Settings(dir))
            {
                seen = PC.Play(() => Application.Run(form = new SolriNex.frmCollectData(file)), null,
                    () => save(null), () => save("Alice"), () => save("Bob"),
                    () => { if (counts.Count < 3) return false; form.ShutdownDataCollection(false, false); return true; });
            }
            Assert.Contains("This field must not be blank.", seen);
            Assert.Equal(new[] { 0, 1, 2 }, counts);
        }

        [Fact]
        public void CloseAsksExitPasswordElseConfirmation()
        {
            string dir = TestHelpers.NewFolder();
            // The locked program's exit password is 9, and the open program has none, so it asks
            // for confirmation instead.
            string locked = PC.Program(dir, "locked.itbx", "Locked", "9");
            string open = PC.Program(dir, "open.itbx", "Open");
            var stillOpen = new List<bool>();
            SolriNex.frmCollectData form = null;
            Func<string, bool> answer = pwd =>
            {
                var prompt = PC.Open<SolriNex.frmExitPassword>();
                if (prompt == null) return false;
                // The password is typed into the prompt's private box and confirmed with its OK
                // button.
                PC.Get<TextBox>(prompt, "tbPassword").Text = pwd;
                PC.Get<Button>(prompt, "btnOK").PerformClick();
                return true;
            };
            Func<bool> close = () =>
            {
                if (form == null || !form.Visible || PC.Get<ITProgramCore>(form, "_progCollect").ClientActivePrompt == null) return false;
                // Close runs posted, because the prompt it shows is modal. Visible is read once
                // Close returns, showing whether the form stayed open.
                form.BeginInvoke(() => { form.Close(); stillOpen.Add(form.Visible); });
                return true;
            };
            List<string> seenLocked, seenOpen;
            using (new PC.Settings(dir))
            {
                seenLocked = PC.Play(() => Application.Run(form = new SolriNex.frmCollectData(locked)), null,
                    close, () => answer("5"), close, () => answer("9"));
                // form is cleared so the next run's close steps wait for the new form.
                form = null;
                // The confirmation is a message box: No (the second button) first, then Yes.
                int confirms = 0;
                seenOpen = PC.Play(() => Application.Run(form = new SolriNex.frmCollectData(open)),
                    text => text == "Do you want to close the program?" && confirms++ == 0 ? 1 : 0, close, close);
            }
            Assert.Equal(new[] { true, false, true, false }, stillOpen);
            Assert.Contains("Incorrect password.", seenLocked);
            Assert.DoesNotContain("Do you want to close the program?", seenLocked);
            Assert.Equal(2, seenOpen.Count(t => t == "Do you want to close the program?"));
        }

        [Fact]
        public void CloseAfterRestartStillAsksExitPassword()
        {
            string dir = TestHelpers.NewFolder();
            // The program is locked with exit password 9.
            string locked = PC.Program(dir, "locked.itbx", "Locked", "9");
            SolriNex.frmCollectData form = null;
            bool restarted = false, asked = false;
            using (new PC.Settings(dir))
                PC.Play(() => Application.Run(form = new SolriNex.frmCollectData(locked)), null,
                    () =>
                    {
                        if (form == null || PC.Get<ITProgramCore>(form, "_progCollect").ClientActivePrompt == null) return false;
                        // Unlike the other tests, which pass false, this passes true as the second
                        // argument; the test's name calls this a restart.
                        form.BeginInvoke(() => { form.ShutdownDataCollection(false, true); restarted = true; });
                        return true;
                    },
                    () =>
                    {
                        // The step waits until the restarted program has an active prompt again,
                        // then closes it.
                        if (!restarted || PC.Get<ITProgramCore>(form, "_progCollect").ClientActivePrompt == null) return false;
                        form.BeginInvoke(() => form.Close());
                        return true;
                    },
                    () =>
                    {
                        // The test passes only if the exit password prompt still appears after the
                        // restart.
                        var prompt = PC.Open<SolriNex.frmExitPassword>();
                        if (prompt == null) return false;
                        asked = true;
                        PC.Get<TextBox>(prompt, "tbPassword").Text = "9";
                        PC.Get<Button>(prompt, "btnOK").PerformClick();
                        return true;
                    });
            Assert.True(asked);
        }

        [Fact]
        public void ConfigureIsGatedByUtilitiesPasswordAndSaves()
        {
            string dir = TestHelpers.NewFolder();
            string file = PC.Program(dir, "demo.itbx", "PC Demo");
            SolriNex.frmCollectData form = null;
            bool configOnWrongPassword = false;
            string saved;
            Func<string, bool> password = pwd =>
            {
                var prompt = PC.Open<SolriNex.frmPasswordPrompt>();
                if (prompt == null) return false;
                PC.Get<TextBox>(prompt, "tbPassword").Text = pwd;
                PC.Get<Button>(prompt, "btnOK").PerformClick();
                return true;
            };
            Func<bool> configure = () =>
            {
                if (form == null || PC.Get<ITProgramCore>(form, "_progCollect").ClientActivePrompt == null) return false;
                form.BeginInvoke(() => PC.Key(form, Keys.Control | Keys.Shift | Keys.C));
                return true;
            };
            // The utilities password is 1, so the Ctrl+Shift+C shortcut asks for it before showing
            // the configuration.
            using (new PC.Settings(dir, "1"))
            {
                PC.Play(() => Application.Run(form = new SolriNex.frmCollectData(file)), null,
                    configure, () => password("2"),
                    () => { configOnWrongPassword = PC.Open<SolriNex.frmConfiguration>() != null; return true; },
                    configure, () => password("1"),
                    () =>
                    {
                        var config = PC.Open<SolriNex.frmConfiguration>();
                        if (config == null) return false;
                        PC.Get<TextBox>(config, "tbAlias").Text = "Desk7";
                        // OK writes the settings file; the assertions read that file rather than
                        // the form.
                        PC.Get<Button>(config, "btnOK").PerformClick();
                        return true;
                    },
                    () => { form.ShutdownDataCollection(false, false); return true; });
                // The file is read inside the scope, because Dispose puts back the earlier file.
                saved = File.ReadAllText(PC.SettingsFile);
            }
            Assert.False(configOnWrongPassword);
            // Alias changes to Desk7, while the utilities password written at the start must
            // survive the save.
            Assert.Contains("<Alias>Desk7</Alias>", saved);
            Assert.Contains("<UtilitiesPassword>1</UtilitiesPassword>", saved);
        }

        [Fact]
        public void AboutNamesTheClient()
        {
            string dir = TestHelpers.NewFolder();
            string file = PC.Program(dir, "demo.itbx", "PC Demo");
            SolriNex.frmCollectData form = null;
            var texts = new List<string>();
            using (new PC.Settings(dir))
            {
                PC.Play(() => Application.Run(form = new SolriNex.frmCollectData(file)), null,
                    () =>
                    {
                        if (PC.Get<ITProgramCore>(form, "_progCollect").ClientActivePrompt == null) return false;
                        // Ctrl+Shift+A is the shortcut that opens the about form.
                        form.BeginInvoke(() => PC.Key(form, Keys.Control | Keys.Shift | Keys.A));
                        return true;
                    },
                    () =>
                    {
                        var about = PC.Open<SolriNex.frmAbout>();
                        if (about == null) return false;
                        // Label texts are kept in the order of the about form's Controls; only the
                        // first is checked.
                        texts.AddRange(about.Controls.OfType<Label>().Select(l => l.Text));
                        about.Close();
                        return true;
                    },
                    () => { form.ShutdownDataCollection(false, false); return true; });
            }
            Assert.Equal("SolriNex", texts[0]);
        }

        [Fact]
        public void CameraScanFillsFieldFromCameraImage()
        {
            string dir = TestHelpers.NewFolder();
            string file = PC.Program(dir, "demo.itbx", "PC Demo", more: (prog, p) =>
            {
                ((ITInputText)PC.Add(p, ITElement.ElementTypes.TextBox, "Tag", 180)).BarcodeScanner.DesignValue = ITInput.BarcodeScanners.Camera;
                p.listElements.GetElementByName("Scan").ClickedEvent.PropertyScript = "BarcodeScanCamera(\"this.Tag\")";
            });
            string image = Path.Combine(dir, "code.png");
            // A CODE_128 picture of the second list value, 400 by 150 with a margin of 20, is
            // saved as the image the camera variable names.
            var writer = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.CODE_128, Options = new ZXing.Common.EncodingOptions { Width = 400, Height = 150, Margin = 20 } };
            using (Bitmap code = writer.Write("XYZ789")) code.Save(image);
            SolriNex.frmCollectData form = null;
            string value = null;
            // The variable is set only for this run and cleared in finally, so later tests in the
            // same process do not inherit it.
            Environment.SetEnvironmentVariable("CAMERA_IMAGE", image);
            try
            {
                using (new PC.Settings(dir))
                {
                    PC.Play(() => Application.Run(form = new SolriNex.frmCollectData(file)), null,
                        () =>
                        {
                            var p = (ITMultiPrompt)PC.Get<ITProgramCore>(form, "_progCollect").ClientActivePrompt;
                            if (p == null) return false;
                            // The tap runs inside the tick here, unlike elsewhere, so the Tag box
                            // can be read right after it; this step expects no message box.
                            Tests.Runtime.Survey.Tap(PC.Get<LandaTro.ucCollectData.ucCollectData>(form, "ucCollect"), p.listElements.GetElementByName("Scan"));
                            value = ((TextBox)PC.Get<object>(p.listElements.GetElementByName("Tag"), "Control")).Text;
                            return true;
                        },
                        () => { form.ShutdownDataCollection(false, false); return true; });
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("CAMERA_IMAGE", null);
            }
            Assert.Equal("XYZ789", value);
        }

        [Fact]
        public void ImageCaptureTakesCameraPictureIntoTheRecord()
        {
            string dir = TestHelpers.NewFolder();
            string file = PC.Program(dir, "photo.itbx", "Photo", more: (prog, p) =>
            {
                ((ITInput)p.listElements.GetElementByName("Name")).AllowBlank.DesignValue = true;
                var photo = (ITInputImageCapture)PC.Add(p, ITElement.ElementTypes.ImageCapture, "Photo", 180);
                photo.AllowBlank.DesignValue = false;
                // A 640 by 480 frame capped at UpTo320 should be saved as 320 by 240, as the size
                // assertion expects.
                photo.MaxResolution.DesignValue = ITInput.ImageCaptureResolutions.UpTo320;
                photo.CaptionText.DesignValue = "Site A";
                photo.CaptionPosition.DesignValue = ITInputImageCapture.CaptionPositions.LowerLeft;
            });
            // The camera's frame: black, so the caption's white box shows.
            string camera = Path.Combine(dir, "camera.png");
            using (var frame = new Bitmap(640, 480))
            {
                using (Graphics g = Graphics.FromImage(frame)) g.Clear(Color.Black);
                frame.Save(camera);
            }
            var counts = new List<int>();
            List<string> seen;
            Environment.SetEnvironmentVariable("CAMERA_IMAGE", camera);
            try
            {
                using (new PC.Settings(dir))
                    seen = PC.Run(file, () => counts.Add(PC.Records(file)), "Save", "Photo", "Save");
            }
            finally
            {
                Environment.SetEnvironmentVariable("CAMERA_IMAGE", null);
            }
            Assert.Contains("This field must not be blank.", seen);
            Assert.Equal(new[] { 0, 0, 1 }, counts);
            // The stored value of Entry.Photo is a file name relative to the program folder, so it
            // is combined with dir to open the picture.
            string picture = new EvneNex.CollectedData.CollectedDataSQLite().LastCollect(null, "photo", dir, "Entry.Photo");
            using (var image = new Bitmap(Path.Combine(dir, picture)))
            {
                Assert.Equal(new Size(320, 240), image.Size);
                // Row 236 is 4 pixels above the bottom. Some pixel among the first 40 columns must
                // be bright red, showing the caption's white box at lower left on a black frame.
                Assert.Contains(Enumerable.Range(0, 40), x => image.GetPixel(x, 236).R > 200);
            }
        }

        // The serial scanner needs a serial port: a pseudo-terminal pair stands in. Mono's
        // SerialPort sets the modem lines (RTS/DTR) with ioctls that a pseudo-terminal refuses, so the
        // client runs in a second process with a small preloaded library that answers them; there
        // the scanner (ScannerType 1: a Honeywell symbology letter before each code) reads "COM7"
        // into the focused text box, whose after-scan action saves the record.
        [Fact]
        public void SerialScannerHandsOverHoneywellCode()
        {
            string dir = TestHelpers.NewFolder();
            // The child's source opens a pseudo-terminal and links its device as COM7 in the
            // working folder. Every second it answers any message box or writes the code followed
            // by a return, then starts the client from the path in its first argument with
            // serial.itbx.
            var p = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll" }) { GenerateExecutable = true, OutputAssembly = Path.Combine(dir, "scan.exe") };
            CompilerResults r = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(p, @"
using System; using System.Reflection; using System.Runtime.InteropServices; using System.Text; using System.Windows.Forms;
class Scan {
  [DllImport(""libc"")] static extern int posix_openpt(int flags);
  [DllImport(""libc"")] static extern int grantpt(int fd);
  [DllImport(""libc"")] static extern int unlockpt(int fd);
  [DllImport(""libc"")] static extern IntPtr ptsname(int fd);
  [DllImport(""libc"")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
  [DllImport(""libc"")] static extern int symlink(string target, string path);
  [STAThread] static void Main(string[] a) {
    int master = posix_openpt(0x102); grantpt(master); unlockpt(master);
    symlink(Marshal.PtrToStringAnsi(ptsname(master)), ""COM7"");
    byte[] b = Encoding.ASCII.GetBytes(""eXYZ789\r"");
    // Answers the client's message boxes; the scanner sends its code each second.
    var timer = new Timer { Interval = 1000 };
    timer.Tick += delegate {
      foreach (Form f in Application.OpenForms) if (f.GetType().Name == ""MessageBoxForm"") { foreach (Control c in f.Controls) if (c is Button) { ((Button)c).PerformClick(); return; } }
      write(master, b, (IntPtr)b.Length);
    };
    timer.Start();
    Assembly.LoadFrom(a[0]).EntryPoint.Invoke(null, new object[] { new[] { ""serial.itbx"" } });
  }
}");
            Assert.False(r.Errors.HasErrors, r.Errors.Count > 0 ? r.Errors[0].ToString() : "");
            var prog = new ITProgramCore();
            var entry = new ITMultiPrompt(prog, false);
            // The same prompt serves as its own next prompt, so a scanned code that accepts the
            // prompt saves one record and returns to Entry.
            entry.PromptName.DesignValue = entry.NextPrompt.DesignValue = "Entry";
            prog.listPrompts.AppendPrompt(entry);
            ((ITInput)PC.Add(entry, ITElement.ElementTypes.TextBox, "Code", 30)).AfterScanAction.DesignValue = ITInput.AfterActions.AcceptPrompt;
            string file = Path.Combine(dir, "serial.itbx"), err;
            Assert.True(prog.Save(file, false, out err), err);
            string code = null;
            using (new PC.Settings(dir))
            {
                // The settings are changed after Settings has written them, because the child
                // process reads the file itself when it starts.
                File.WriteAllText(PC.SettingsFile, File.ReadAllText(PC.SettingsFile).Replace("<ComPort>-1</ComPort>", "<ComPort>7</ComPort><ScannerType>1</ScannerType>"));
                string solriNex = typeof(SolriNex.frmMain).Assembly.Location;
                // The client's assembly path is the child's first argument, which it loads and
                // runs.
                var info = new ProcessStartInfo("mono", "scan.exe \"" + solriNex + "\"") { WorkingDirectory = dir, UseShellExecute = false };
                info.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Path.GetDirectoryName(solriNex), "devices", "ptyioctl.so");   // stubs/native
                // MONO_PATH lets the child find the client's dependencies in the client's folder,
                // even though it runs from the test folder.
                info.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(solriNex);
                using (Process client = Process.Start(info))
                {
                    // The wait ends when the store beside the program exists and holds a record,
                    // or after 60000. Its result is not checked, because the code assertion
                    // decides.
                    TestHelpers.WaitFor(() => File.Exists(Path.ChangeExtension(file, ".itcdb")) && PC.Records(file) > 0, 60000);
                    // The client keeps running until closed, so the child is killed once waiting
                    // ends.
                    if (!client.HasExited) client.Kill();
                }
                // The code saved in the last record of Entry.Code is read from the store, after
                // the child is gone.
                code = new EvneNex.CollectedData.CollectedDataSQLite().LastCollect(null, "serial", dir, "Entry.Code");
            }
            // "e" is the Honeywell letter of Code 128: the code comes without it.
            Assert.Equal("XYZ789", code);
        }
    }
}
