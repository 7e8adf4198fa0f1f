/*
 * Tests the runtime of a data-collection program model from end to end: saving and loading program
 * files, running prompts through the collecting control, storing collected records in SQLite,
 * validation-file lookups, network printing, report rendering, GPS thread shutdown and language
 * strings. The static Survey helper builds a small two-prompt program in code, runs one-off
 * scripts against a program, fakes mouse taps by calling Control's protected event methods, and
 * presses OK on message boxes from a UI-thread timer while a job runs. Most tests save a built
 * program into a fresh folder from TestHelpers.NewFolder and load it into a new ITProgramCore.
 * Many also replace the shared static ITHardwareBase.GlobalHardware before they run the program,
 * then check results through scripts or the collected-data store.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvneNex;
using EvneNex.CollectedData;
using EvneNex.Elements;
using EvneNex.GlobalScripts;
using EvneNex.Prompts;
using EvneNex.Reports;
using EvneNex.ValidationFiles;
using NorsaTec.ITHardwareBase;
using Xunit;
using ucCollectData = LandaTro.ucCollectData.ucCollectData;

namespace Tests.Runtime
{
    // A program built in code as the designer builds one: P1 has a text box, a checkbox, a
    // combobox with a static list and a button whose script reads the text box, branches on the
    // checkbox and accepts the prompt; P2 has a label and a button that accepts it (the last
    // prompt, so the record is saved) and goes back to P1.
    static class Survey
    {
        /// <summary>
        /// Returns an unsaved program. The element tops 20, 60, 100 and 200, with each box 30 high,
        /// keep P1's boxes from overlapping, so the centre that Tap aims at lies in one box only.
        /// </summary>
        public static ITProgramCore Build(string name)
        {
            var prog = new ITProgramCore();
            prog.ProgramName.DesignValue = name;
            // P1's next prompt is P2 and P2's is P1, so accepting P2 sends the run back to P1 for
            // another pass. The prompts are appended in this order, so P1 is listPrompts[0], which
            // Run and several tests rely on.
            ITMultiPrompt p1 = AddPrompt(prog, "P1", "P2"), p2 = AddPrompt(prog, "P2", "P1");
            Add(p1, ITElement.ElementTypes.TextBox, "Name", 20);
            var ok = (ITInputCheckbox)Add(p1, ITElement.ElementTypes.CheckBox, "Ok", 60);
            // A checked box stores Y and an unchecked one stores N; the Go script and the
            // stored-record checks compare against these letters.
            ok.SelectedValue.DesignValue = "Y";
            ok.UnselectedValue.DesignValue = "N";
            var pick = (ITInputCombobox)Add(p1, ITElement.ElementTypes.ComboBox, "Pick", 100);
            // The static list has one field, Fruit, and each item has a key and a shown text. A
            // record stores the key (B for the second item) while GetFieldAt(0) gives the text
            // (Banana), as the checks in the tests show.
            pick.DataSource.DesignValue = ITInputCombobox.DataSources.Static;
            pick.StaticItemList.AddField("Fruit");
            pick.StaticItemList.AddListItem(new StaticListItem("A", "Apple"));
            pick.StaticItemList.AddListItem(new StaticListItem("B", "Banana"));
            // In the script, $P1.X$ reads a response and @Checked@ a global. With Ok set to Y and
            // Name "Bob", @Checked@ becomes "Bob yes", and otherwise it becomes "no"; AcceptPrompt
            // then leaves P1, and the tests expect P2 next.
            Add(p1, ITElement.ElementTypes.ActionButton, "Go", 200).ClickedEvent.PropertyScript =
                "IF($P1.Ok$ = \"Y\")\r\n  @Checked@ = $P1.Name$ & \" yes\"\r\nELSE\r\n  @Checked@ = \"no\"\r\nENDIF\r\nAcceptPrompt()";
            Add(p2, ITElement.ElementTypes.Text, "Label", 20);
            Add(p2, ITElement.ElementTypes.ActionButton, "Done", 200).ClickedEvent.PropertyScript = "AcceptPrompt()";
            return prog;
        }

        /// <summary>
        /// Names the prompt and its successor by name, then appends it, so prompt order is the
        /// order of the calls.
        /// </summary>
        static ITMultiPrompt AddPrompt(ITProgramCore prog, string name, string next)
        {
            var p = new ITMultiPrompt(prog, false);
            p.PromptName.DesignValue = name;
            p.NextPrompt.DesignValue = next;
            prog.listPrompts.AppendPrompt(p);
            return p;
        }

        /// <summary>
        /// Creates an element of the given type on the prompt and gives every one of its layouts
        /// the same box: left 10, the given top, 100 wide and 30 high. UpdateLayouts runs first so
        /// that listElementLayouts holds a layout for each of the prompt's layout names before the
        /// loop sets them.
        /// </summary>
        internal static ITElement Add(ITMultiPrompt p, ITElement.ElementTypes type, string name, int top)
        {
            ITElement e = ITElement.ClassFactory(type, p);
            e.ElementName.DesignValue = name;
            e.UpdateLayouts(p.listPromptLayouts.GetLayoutNames());
            foreach (ITElementLayout l in e.listElementLayouts)
            {
                l.Left.DesignValue = 10; l.Top.DesignValue = top; l.Width.DesignValue = 100; l.Height.DesignValue = 30;
            }
            p.listElements.AppendElement(e);
            return e;
        }

        /// <summary>
        /// Finds an element by prompt name and element name; the cast expects a multi-prompt, which
        /// is the only prompt type built here.
        /// </summary>
        public static ITElement Element(ITProgramCore prog, string prompt, string name) =>
            ((ITMultiPrompt)prog.listPrompts.FindPromptByName(prompt)).listElements.GetElementByName(name);

        /// <summary>
        /// Runs a script once as the property script of a throwaway string property, in the context
        /// of the program's first prompt, and returns the result as text. The tests use it both to
        /// read values ($...$ responses, @...@ globals) and to call script functions whose answers
        /// they compare as strings such as "1" or "42".
        /// </summary>
        public static string Run(ITProgramCore prog, string script)
        {
            var prop = new ITPropertyType<string>("Script", "", null) { PropertyScript = script };
            return prog.ClientExecutePropertyScript(prop, prog.listPrompts[0]);
        }

        // A tap on the collecting control at the element's place: the events a mouse raises.
        public static void Tap(ucCollectData uc, ITElement el)
        {
            // The tap point is the centre of the element's current layout, scaled to control
            // pixels by the prompt's scale factor. For example, a box at left 10, width 100, top
            // 60 and height 30 is tapped at (60, 75) before scaling.
            ITElementLayout l = el.CurrentLayout;
            NorsaTec.ScaleFactor s = el.Parent.CurrentScaleFactor;
            var e = new MouseEventArgs(MouseButtons.Left, 1, s.ScaleX(l.Left.RunningValue + l.Width.RunningValue / 2), s.ScaleY(l.Top.RunningValue + l.Height.RunningValue / 2), 0);
            // OnMouseDown, OnClick and OnMouseUp are protected on Control, so reflection calls
            // them one after another (down, click, up) on the collecting control, and its own
            // overrides run as they would for a mouse.
            foreach (var (name, arg) in new (string, object)[] { ("OnMouseDown", e), ("OnClick", EventArgs.Empty), ("OnMouseUp", e) })
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, new[] { arg });
        }

        // Runs the job on the UI thread and answers each message box it shows as a user pressing
        // OK; returns "caption: text" of each.
        public static List<string> AnswerMessages(Action job)
        {
            // Holds "caption: text" for each box answered, in the order the boxes were answered.
            var seen = new List<string>();
            TestHelpers.OnUiThread(() =>
            {
                // A WinForms timer raises Tick through the thread's message loop, so its ticks
                // still run while job() waits inside a modal box's own loop. Every 100 ms the
                // timer answers whatever boxes are open.
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Boxes are found by the type name MessageBoxForm among the open forms.
                        // ToList takes a snapshot first, so pressing a button, which may close a
                        // box and change OpenForms, does not disturb the loop.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            // The caption comes from Text and the message from the box's private
                            // msgbox_text field. A box with an empty caption gives ": text", as
                            // the registration notice in the run test does.
                            seen.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                            // The first button among the box's controls is pressed, and the tests
                            // treat this as OK.
                            box.Controls.OfType<Button>().First().PerformClick();
                        }
                    };
                    // The timer starts before the job, so a box that the job opens at once is
                    // answered on a later tick. Leaving the using block disposes the timer and
                    // ends its ticks.
                    timer.Start();
                    job();
                }
            });
            return seen;
        }
    }

    /// <summary>
    /// Each test makes its own folder and program. GlobalHardware is a shared static, so every test
    /// that runs a program sets it before use.
    /// </summary>
    public class RuntimeJobsTests
    {
        /// <summary>
        /// Adds one element of each type the factory builds, plus a global script, a validation
        /// file and a report. It then checks that a plain save, a packed save, a load of the packed
        /// file and a plain save of the loaded copy give back the first file, apart from the save
        /// stamp.
        /// </summary>
        [Fact]
        public void SavedProgramLoadsWhole()
        {
            string dir = TestHelpers.NewFolder();
            ITProgramCore prog = Survey.Build("whole");
            var p1 = (ITMultiPrompt)prog.listPrompts[0];
            foreach (ITElement.ElementTypes type in Enum.GetValues(typeof(ITElement.ElementTypes)))
            {
                // RadioButtonItem is not added on its own; the radio test below puts items into a
                // radio button's list instead.
                ITElement e = type == ITElement.ElementTypes.RadioButtonItem ? null : ITElement.ClassFactory(type, p1);
                if (e == null) continue;   // types the factory leaves unbuilt
                // The name is E followed by the type's number, so each name is unique and the
                // ListBox element can be found again after loading.
                e.ElementName.DesignValue = "E" + (int)type;
                if (e is ITInputListbox box) box.StaticItemList.AddListItem(new StaticListItem("K", "Kiwi"));   // as its designer page enters them
                e.UpdateLayouts(p1.listPromptLayouts.GetLayoutNames());
                p1.listElements.AppendElement(e);
            }
            var twice = new ITGlobalScript("Twice(n)");
            twice.Property.PropertyScript = "n * 2";
            prog.listGlobalScripts.Add(twice);
            var valFile = new ITValidationFile();
            valFile.FileName.DesignValue = "codes.csv";
            valFile.listFields.Add(new ITValidationFileField());
            prog.listValFiles.Add(valFile);
            var report = new ITReport("R1");
            report.listReportObjects.Add(new ITReportObject_Text());
            prog.listReports.Add(report);

            // first is the plain save, packed is the packed one, and again is the plain save of
            // what was loaded from packed. Comparing first with again therefore covers both the
            // packed round trip and the plain writer.
            string first = Path.Combine(dir, "whole.itbx"), again = Path.Combine(dir, "again.itbx"), packed = Path.Combine(dir, "whole.itbz");
            Assert.True(prog.Save(first, false, out string err), err);
            Assert.True(prog.Save(packed, true, out err), err);
            var loaded = new ITProgramCore();
            Assert.True(loaded.Load(packed, false));
            Assert.True(loaded.Save(again, false, out err), err);

            // Each save stamps its time; all else is written back as it was read.
            Func<string, string> unstamped = f => System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(f), "<ITBLastSaveDT value=\"[^\"]*\"", "");
            // The regex removes each ITBLastSaveDT element's value up to its closing quote, so two
            // files that differ only in save time compare equal.
            Assert.Equal(unstamped(first), unstamped(again));
            // An equal element count shows that no element type was dropped. The checks after it
            // reach nested data: a combobox list item, a list box item, and a global script called
            // with an argument (21 doubled gives 42).
            Assert.Equal(p1.listElements.GetCount(), ((ITMultiPrompt)loaded.listPrompts[0]).listElements.GetCount());
            Assert.Equal("Banana", ((ITInputCombobox)Survey.Element(loaded, "P1", "Pick")).StaticItemList.GetListItemAt(1).GetFieldAt(0));
            Assert.Equal("Kiwi", ((ITInputListbox)Survey.Element(loaded, "P1", "E" + (int)ITElement.ElementTypes.ListBox)).StaticItemList.GetListItemAt(0).GetFieldAt(0));
            Assert.Equal("42", Survey.Run(loaded, "Twice(21)"));
        }

        /// <summary>
        /// Drives the collecting control through two full passes of taps and typed text, then
        /// checks the stored records, the global left by the last pass, and that only one message
        /// was shown.
        /// </summary>
        [Fact]
        public void RunsFromTheFirstPromptAndSavesARecordEachPass()
        {
            string dir = TestHelpers.NewFolder(), file = Path.Combine(dir, "survey.itbz");
            // The packed file is the one the control loads; dir is also handed to the hardware
            // object, and the records are later read back from dir.
            Assert.True(Survey.Build("survey").Save(file, true, out string err), err);
            string checkedGlobal = null;

            List<string> messages = Survey.AnswerMessages(() =>
            {
                // The hardware is set inside the job, on the UI thread, before the control exists,
                // and its 320 by 400 screen matches the form's client size.
                ITHardwareBase.GlobalHardware = new VeldeZo.ITHardwarePC(dir) { ScreenWidth = 320, ScreenHeight = 400 };
                using (var form = new Form { ClientSize = new Size(320, 400) })
                {
                    var uc = new ucCollectData { Dock = DockStyle.Fill };
                    form.Controls.Add(uc);
                    ((VeldeZo.ITHardwarePC)ITHardwareBase.GlobalHardware).CollectForm = form;
                    // Showing the form gives the docked control its 320 by 400 area before the
                    // program is loaded and started.
                    form.Show();
                    Assert.True(uc.Initialize(file));
                    uc.CollectData();
                    // uc.Program is the program the control loaded from the file, so prompts and
                    // elements are read from it and not from the built copy.
                    ITProgramCore prog = uc.Program;
                    // Each pass fills P1, goes to P2 and accepts it. Because P2 is the last
                    // prompt, accepting it saves one record and returns to P1, so two passes give
                    // two records.
                    for (int pass = 0; pass < 2; pass++)
                    {
                        Assert.Equal("P1", prog.ClientActivePrompt.PromptName.DesignValue);
                        ((TextBox)Survey.Element(prog, "P1", "Name").Control).Text = pass == 0 ? "Ann" : "Bob";   // typed
                        // After this tap Ok is checked, which the "Bob yes" global and the stored
                        // Y confirm for the last pass.
                        Survey.Tap(uc, Survey.Element(prog, "P1", "Ok"));
                        ((ComboBox)Survey.Element(prog, "P1", "Pick").Control).SelectedIndex = pass;
                        // Go runs the branching script, and its AcceptPrompt moves the run to P2.
                        Survey.Tap(uc, Survey.Element(prog, "P1", "Go"));
                        Assert.Equal("P2", prog.ClientActivePrompt.PromptName.DesignValue);
                        Survey.Tap(uc, Survey.Element(prog, "P2", "Done"));
                    }
                    Assert.Equal("P1", prog.ClientActivePrompt.PromptName.DesignValue);
                    // The global is read before shutdown, while the running program still holds
                    // the value set in the second pass.
                    checkedGlobal = Survey.Run(prog, "@Checked@");
                    uc.ShutdownDataCollection();
                }
            });

            // The unregistered program's notice is shown once, when it is loaded.
            Assert.Equal(new[] { ": This program is not registered." }, messages);
            // Bob with Ok checked takes the script's first branch.
            Assert.Equal("Bob yes", checkedGlobal);
            var data = new CollectedDataSQLite();
            // An empty match list counts every record stored for the program in dir.
            Assert.Equal(2, data.CountCollect("survey", dir, new ITValidationMatchList()));
            // LastCollect reads a field of the most recent record, which is the second pass; there
            // Pick was set to index 1 and stored as its key B.
            Assert.Equal("Bob", data.LastCollect(null, "survey", dir, "P1.Name"));
            Assert.Equal("Y", data.LastCollect(null, "survey", dir, "P1.Ok"));
            Assert.Equal("B", data.LastCollect(null, "survey", dir, "P1.Pick"));
        }

        // A script's SetFocus on a radio button focuses its item and leaves the prompt's focus
        // record to the prompt, for a native-styled item as for a drawn one.
        [Fact]
        public void ScriptFocusOnARadioButtonLeavesThePromptFocusWhateverTheStyle()
        {
            string dir = TestHelpers.NewFolder(), file = Path.Combine(dir, "radio.itbz");
            ITProgramCore built = Survey.Build("radio");
            var p1 = (ITMultiPrompt)built.listPrompts[0];
            // Two radio buttons go below Go, each holding one item named A. For Drawn,
            // OSDefaultStyle is false; for Native, it is true. Each item gets the same box as its
            // button.
            foreach (var (name, top) in new[] { ("Drawn", 250), ("Native", 300) })
            {
                var rb = (ITInputRadiobutton)Survey.Add(p1, ITElement.ElementTypes.RadioButton, name, top);
                var item = new ITInputRadiobuttonItem(ITElement.ElementTypes.RadioButtonItem, p1);
                item.ElementName.DesignValue = "A";
                item.OSDefaultStyle.DesignValue = name == "Native";
                item.UpdateLayouts(p1.listPromptLayouts.GetLayoutNames());
                foreach (ITElementLayout l in item.listElementLayouts)
                {
                    l.Left.DesignValue = 10; l.Top.DesignValue = top; l.Width.DesignValue = 100; l.Height.DesignValue = 30;
                }
                // The item is put in the button's list and then given its button, so the link runs
                // both ways.
                rb.listButtons.AppendElement(item);
                item.SetRadioButton(rb);
            }
            Assert.True(built.Save(file, true, out string err), err);

            Survey.AnswerMessages(() =>
            {
                ITHardwareBase.GlobalHardware = new VeldeZo.ITHardwarePC(dir) { ScreenWidth = 320, ScreenHeight = 400 };
                using (var form = new Form { ClientSize = new Size(320, 400) })
                {
                    var uc = new ucCollectData { Dock = DockStyle.Fill };
                    form.Controls.Add(uc);
                    ((VeldeZo.ITHardwarePC)ITHardwareBase.GlobalHardware).CollectForm = form;
                    form.Show();
                    Assert.True(uc.Initialize(file));
                    uc.CollectData();
                    ITProgramCore prog = uc.Program;
                    // mp is the running first prompt, taken once before the focus calls.
                    var mp = (ITMultiPrompt)prog.ClientActivePrompt;
                    foreach (string name in new[] { "Drawn", "Native" })
                    {
                        // SetFocus is given the radio button's dotted name, not its item's.
                        Survey.Run(prog, "SetFocus(\"P1." + name + "\")");
                        // Focus must land on the button's only item, listButtons.GetAt(0).
                        Assert.True(((ITInputRadiobuttonItem)((ITInputRadiobutton)Survey.Element(prog, "P1", name)).listButtons.GetAt(0)).HasFocus(), name);
                        // Name, the prompt's first element, stays recorded through both calls.
                        Assert.Equal("Name", mp.GetFocus().ElementName.DesignValue);
                    }
                    uc.ShutdownDataCollection();
                }
            });
        }

        // A shutdown asked for right after the start ends the GPS threads.
        [Fact]
        public void GpsThreadsEndWhenShutDownRightAfterTheStart()
        {
            // Plain base hardware is enough here because no control is shown.
            ITHardwareBase.GlobalHardware = new ITHardwareBase();
            ITProgramCore prog = Survey.Build("gps");
            // Ten threads of each kind are started and shut down straight away, one after another.
            var send = Enumerable.Range(0, 10).Select(i => new NorsaTec.GPS.ITGPSSendThread()).ToList();
            var collect = Enumerable.Range(0, 10).Select(i => new NorsaTec.GPS.ITGPSCollectThread()).ToList();
            send.ForEach(t => { t.StartThread(prog); t.ShutdownThread(); });
            collect.ForEach(t => { t.StartThread(prog); t.ShutdownThread(); });
            // Each thread object's private _Thread is joined for up to five seconds. All stops at
            // the first join that times out, so ended is false if any thread is still running.
            bool ended = send.Cast<object>().Concat(collect).All(t =>
                ((System.Threading.Thread)t.GetType().GetField("_Thread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(t)).Join(5000));
            send.ForEach(t => t.ShutdownThread());   // ends any thread that lost the first request
            collect.ForEach(t => t.ShutdownThread());
            Assert.True(ended, "a GPS thread kept running after its shutdown");
        }

        [Fact]
        public void CollectedRecordsAreReadBackAndSentOnce()
        {
            string dir = TestHelpers.NewFolder(), file = Path.Combine(dir, "sent.itbx");
            Assert.True(Survey.Build("sent").Save(file, false, out string err), err);
            ITHardwareBase.GlobalHardware = new ITHardwareBase();
            var prog = new ITProgramCore();
            Assert.True(prog.Load(file, false));
            // Three records are saved: Ann and Cy with Ok Y, and Bob with N.
            foreach (string name in new[] { "Ann", "Bob", "Cy" })
            {
                Assert.True(prog.SetResponse("P1.Name", name));
                Assert.True(prog.SetResponse("P1.Ok", name == "Bob" ? "N" : "Y"));
                // Each save must report success before the next response is set.
                Assert.True(prog.ClientSaveCollectedDataRecord(false, false));
            }

            // LookupCollect returns P1.Ok from the record whose P1.Name is Bob, and CountCollect
            // counts the records whose P1.Ok is Y (Ann and Cy).
            Assert.Equal("N", Survey.Run(prog, "LookupCollect(\"P1.Ok\", \"P1.Name\", \"Bob\")"));
            Assert.Equal("2", Survey.Run(prog, "CountCollect(\"P1.Ok\", \"Y\")"));
            var data = new CollectedDataSQLite();
            // All three records count as unsent at first.
            Assert.Equal(3, data.CountCollectedDataForSend("sent", dir));
            var onlyBob = new ITValidationMatchList { new ITValidationMatchParam("P1.Name", "Bob") };
            // Cloning with the Bob match list copies only Bob's record into the clone file, which
            // LookupImageFilesFromClone then lists by P1.Name.
            Assert.True(data.CloneCollectedDataForSend("sent", dir, onlyBob));
            Assert.Equal(new[] { "Bob" }, data.LookupImageFilesFromClone("sent", CollectedDataSQLite.GetCloneDataFileName(dir), "P1.Name"));
            // After UpdateSentCollect, two records remain to send while all three still count as
            // collected.
            data.UpdateSentCollect("sent", dir);
            Assert.Equal(2, data.CountCollectedDataForSend("sent", dir));
            Assert.Equal(3, data.CountCollect("sent", dir, new ITValidationMatchList()));
        }

        // A later version of the program spells a field in other letter case: its records still go into the same column.
        [Fact]
        public void FieldRenamedInLetterCaseStillSaves()
        {
            string dir = TestHelpers.NewFolder();
            // Each pass uses a new store object and writes one record with a value of 5 under one
            // spelling of the field.
            foreach (string field in new[] { "P1.Qty", "P1.QTY" })
            {
                var data = new CollectedDataSQLite();
                data.StartCollectedDataRecord("cased", dir);
                data.AddFieldToCollectedDataRecord(field, "5");
                Assert.True(data.FinishCollectedDataRecord(false));
            }
            // Counting by the first spelling, P1.Qty, finds both records.
            Assert.Equal(2, new CollectedDataSQLite().CountCollect("cased", dir, new ITValidationMatchList { new ITValidationMatchParam("P1.Qty", "5") }));
        }

        // The simulator's save and restore of a running program: the active prompt's responses and the globals come back.
        [Fact]
        public void RunningStateIsSavedAndRestored()
        {
            string dir = TestHelpers.NewFolder(), file = Path.Combine(dir, "state.itbx"), state = Path.Combine(dir, "sim.state");
            Assert.True(Survey.Build("state").Save(file, false, out string err), err);
            ITHardwareBase.GlobalHardware = new ITHardwareBase();
            // Both programs are loaded from the same file and started, and only the first gets a
            // response and a global. Whatever the second program shows must therefore have come
            // through the state file.
            var progs = new[] { new ITProgramCore(), new ITProgramCore() };
            foreach (ITProgramCore p in progs)
            {
                Assert.True(p.Load(file, false));
                p.ClientStartProgram(null);
            }
            Assert.True(progs[0].SetResponse("P1.Name", "Ann"));
            Survey.Run(progs[0], "@Kept@ = 7");
            // The first program's state goes to sim.state, and the second program reads it back
            // below.
            progs[0].ClientPersistProgramState(state, false);

            Assert.True(progs[1].ClientReloadPersistedProgramState(state, false));
            Assert.Equal("Ann", Survey.Run(progs[1], "$P1.Name$"));
            Assert.Equal("7", Survey.Run(progs[1], "@Kept@"));
        }

        [Fact]
        public void ValidationFileBuiltFromCsvAnswersLookups()
        {
            string dir = TestHelpers.NewFolder(), file = Path.Combine(dir, "lookup.itbx");
            // The CSV has a header row and three records. B2's quoted Name holds a comma, and C3's
            // City has a non-ASCII letter; lookups must return both unchanged.
            File.WriteAllText(Path.Combine(dir, "cust.csv"), "Code,Name,City\r\nA1,Alice,Oslo\r\nB2,\"Bob, Jr.\",Bergen\r\nC3,Carol,Tromsø\r\n");
            ITProgramCore prog = Survey.Build("lookup");
            var valFile = new ITValidationFile();
            valFile.FileName.DesignValue = "cust.csv";
            foreach (string field in new[] { "Code", "Name", "City" })
            {
                var f = new ITValidationFileField();
                f.FieldName.DesignValue = field;
                valFile.listFields.Add(f);
            }
            prog.listValFiles.Add(valFile);
            Assert.True(prog.Save(file, false, out string err), err);
            ITHardwareBase.GlobalHardware = new ITHardwareBase();
            var loaded = new ITProgramCore();
            Assert.True(loaded.Load(file, false));

            // InitializeValidation returns "1" and leaves cust.csv.dbval next to the CSV; its
            // second argument, 1, is passed as it stands.
            Assert.Equal("1", Survey.Run(loaded, "InitializeValidation(\"cust.csv\", 1)"));
            Assert.True(File.Exists(Path.Combine(dir, "cust.csv.dbval")));
            // LookupValidation takes the file, the field to return, the field to match and the
            // value. A code with no row, Z9, gives an empty string.
            Assert.Equal("Bob, Jr.", Survey.Run(loaded, "LookupValidation(\"cust.csv\", \"Name\", \"Code\", \"B2\")"));
            Assert.Equal("Tromsø", Survey.Run(loaded, "LookupValidation(\"cust.csv\", \"City\", \"Code\", \"C3\")"));
            Assert.Equal("", Survey.Run(loaded, "LookupValidation(\"cust.csv\", \"Name\", \"Code\", \"Z9\")"));
            // The count is three, so the header row is not counted.
            Assert.Equal("3", Survey.Run(loaded, "CountValidation(\"cust.csv\")"));
        }

        // A record whose first field is empty keeps its places, and an update by a match list
        // changes the matching row.
        [Fact]
        public void ValidationRecordKeepsEmptyFieldsAndUpdatesByMatch()
        {
            string dir = TestHelpers.NewFolder(), file = Path.Combine(dir, "upd.itbx");
            // The second row's Code is empty, so Dan's record begins with an empty field.
            File.WriteAllText(Path.Combine(dir, "cust.csv"), "Code,Name,City\r\nA1,Alice,Oslo\r\n,Dan,Bergen\r\n");
            ITProgramCore prog = Survey.Build("upd");
            var valFile = new ITValidationFile();
            valFile.FileName.DesignValue = "cust.csv";
            foreach (string field in new[] { "Code", "Name", "City" })
            {
                var f = new ITValidationFileField();
                f.FieldName.DesignValue = field;
                valFile.listFields.Add(f);
            }
            prog.listValFiles.Add(valFile);
            Assert.True(prog.Save(file, false, out string err), err);
            ITHardwareBase.GlobalHardware = new ITHardwareBase();
            var loaded = new ITProgramCore();
            Assert.True(loaded.Load(file, false));
            Assert.Equal("1", Survey.Run(loaded, "InitializeValidation(\"cust.csv\", 1)"));

            // The lookup by Name returns Dan's whole record as one string. ParseValidationField
            // then picks City out of it by the field's place, which gives Bergen only if the empty
            // first field kept its place.
            Assert.True(ITValidationFile.LookupValidationRecord(loaded, "cust.csv", new ITValidationMatchList { new ITValidationMatchParam("Name", "Dan") }, out string record));
            Assert.Equal("Bergen", ITValidationFile.ParseValidationField(loaded, "cust.csv", "City", record));
            // The new record is tab-separated in field order. The update returns 1 here, where one
            // row has Code A1.
            Assert.Equal(1, ITValidationFile.UpdateValidationRecord(loaded, "cust.csv", "A1\tAlicia\tOslo", new ITValidationMatchList { new ITValidationMatchParam("Code", "A1") }));
            Assert.Equal("Alicia", Survey.Run(loaded, "LookupValidation(\"cust.csv\", \"Name\", \"Code\", \"A1\")"));
        }

        // A print file's <hh> code above 7F reaches the network printer as that byte.
        [Fact]
        public void PrintFileHexCodeAbove127ReachesThePrinterAsThatByte()
        {
            // A listener on loopback port 0 gets a free port from the system and plays the
            // printer.
            var printer = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            printer.Start();
            try
            {
                ITProgramCore prog = Survey.Build("print");
                // The print file is a literal A, the code E9 in angle brackets, then a literal B.
                prog.listPrintFiles.AddUniqueFile("label", "A<E9>B");
                // The accept is started before the print call, and its result is taken after the
                // call returns.
                var accepted = printer.AcceptTcpClientAsync();
                // RFPrtPrint is given host, port and print file name.
                Assert.Equal("1", Survey.Run(prog, "RFPrtPrint(\"127.0.0.1\", " + ((System.Net.IPEndPoint)printer.LocalEndpoint).Port + ", \"label\")"));
                using (var link = accepted.Result)
                using (var data = new MemoryStream())
                {
                    // CopyTo reads until the sending side closes the connection, so data holds
                    // everything that was sent.
                    link.GetStream().CopyTo(data);
                    // 0x41 and 0x42 are the letters A and B, with the coded value between them as
                    // a single byte.
                    Assert.Equal(new byte[] { 0x41, 0xE9, 0x42 }, data.ToArray());
                }
            }
            finally
            {
                // Stop frees the port even when an assertion fails.
                printer.Stop();
            }
        }

        // The report: fixed text, text from a response, a box and a Code 39 barcode, in inches.
        static ITProgramCore ReportProgram(string dir)
        {
            ITProgramCore prog = Survey.Build("report");
            var report = new ITReport("R1");
            var hello = new ITReportObject_Text();
            hello.FixedText.DesignValue = "Hello report";
            var name = new ITReportObject_Text();
            // With fixed text off, T2 shows the value of VariableField, so with the response set
            // it renders Bob.
            name.UseFixedText.DesignValue = false;
            name.VariableField.DesignValue = "$P1.Name$";
            var barcode = new ITReportObject_Barcode();
            barcode.FixedText.DesignValue = "ABC123";
            var box = new ITReportObject_Box();
            // T1 is fixed text at 0.5 in, T2 the Name response at 1.5 in, B1 a box at 0.4 in and
            // C1 the barcode at 3 in; each is 3 by 1 in, at left 0.5.
            var objects = new (ITReportObject, string, double)[] { (hello, "T1", 0.5), (name, "T2", 1.5), (box, "B1", 0.4), (barcode, "C1", 3) };
            foreach (var (obj, id, top) in objects)
            {
                obj.ObjectName.DesignValue = id;
                obj.Left.DesignValue = 0.5; obj.Top.DesignValue = top; obj.Width.DesignValue = 3; obj.Height.DesignValue = 1;
                report.listReportObjects.Add(obj);
            }
            prog.listReports.Add(report);
            string file = Path.Combine(dir, "report.itbx");
            Assert.True(prog.Save(file, false, out string err), err);
            // The report is rendered from a loaded copy of the saved file, with Name set to Bob on
            // that copy.
            ITHardwareBase.GlobalHardware = new ITHardwareBase();
            var loaded = new ITProgramCore();
            Assert.True(loaded.Load(file, false));
            Assert.True(loaded.SetResponse("P1.Name", "Bob"));
            return loaded;
        }

        /// <summary>
        /// Each case runs one converter and looks for two strings in its output. For PDF these are
        /// in page 1's content stream, where Tj shows text; for HTML, in span text; for PCL, before
        /// an escape code; and for ZPL, in ^FD fields, where the second string is the barcode's
        /// data.
        /// </summary>
        [Theory]
        [InlineData("ReportConvertToPDF(\"R1\", \"r.pdf\")", "r.pdf", "(Hello report)Tj", "(Bob)Tj")]
        [InlineData("ReportConvertToHTML(\"R1\", \"r.html\")", "r.html", ">Hello report</span>", ">Bob</span>")]
        [InlineData("ReportConvertToPCL(\"R1\", \"r.pcl\")", "r.pcl", "Hello report\u001b", "Bob\u001b")]
        [InlineData("ReportConvertToZPL(\"R1\", \"r.zpl\", \"\", \"\", \"\", \"\", \"\")", "r.zpl", "^FDHello report^FS", "^FDABC123^FS")]
        public void ReportRendersToItsFormat(string script, string output, string text, string more)
        {
            string dir = TestHelpers.NewFolder();
            ITProgramCore prog = ReportProgram(dir);
            Assert.Equal("1", Survey.Run(prog, script));
            string path = Path.Combine(dir, output);
            // PDF page content may be compressed, so PdfReader gives page 1's decoded content,
            // which is read as ASCII.
            string content = output.EndsWith(".pdf")
                ? System.Text.Encoding.ASCII.GetString(new iTextSharp.text.pdf.PdfReader(path).GetPageContent(1))
                : File.ReadAllText(path);
            Assert.Contains(text, content);
            Assert.Contains(more, content);
        }

        [Fact]
        public void ReportRendersToPngWithItsBarcode()
        {
            string dir = TestHelpers.NewFolder();
            ITProgramCore prog = ReportProgram(dir);
            // The PNG is read back and its barcode decoded, which must give C1's text, ABC123.
            Assert.Equal("1", Survey.Run(prog, "ReportConvertToPNG(\"R1\", \"r.png\")"));
            using (var png = new Bitmap(Path.Combine(dir, "r.png")))
            {
                Assert.Equal(new Size(816, 1056), png.Size);   // Letter at 96 dots an inch
                Assert.Equal("ABC123", new ZXing.BarcodeReader().Decode(png).Text);
            }
        }

        // A text placed relative to a script table's report table moves down the PDF page by the
        // rows the table adds (PDF y grows upward, so its y falls).
        [Fact]
        public void ReportTextRelativeToATableMovesDownAsTheTableGrowsInThePdf()
        {
            // Adds a table object Items at 5 in and a text After at 5.5 in placed relative to
            // Items, fills the script table with the given number of rows, and renders a PDF. It
            // returns the y of the last text move before After is shown.
            double TextY(int rows)
            {
                string dir = TestHelpers.NewFolder();
                ITProgramCore prog = ReportProgram(dir);
                var table = new ITReportObject_Table();
                table.TableName.DesignValue = "Items";
                var after = new ITReportObject_Text();
                after.FixedText.DesignValue = "After";
                after.RelativeTo.DesignValue = "Items";
                foreach (var (obj, top) in new (ITReportObject, double)[] { (table, 5), (after, 5.5) })
                {
                    obj.Left.DesignValue = 0.5; obj.Top.DesignValue = top; obj.Width.DesignValue = 3; obj.Height.DesignValue = 0.4;
                    prog.listReports[0].listReportObjects.Add(obj);
                }
                // The script table has the same name as the report table's TableName.
                prog.ScriptTables.TableCreate("Items");
                for (int i = 0; i < rows; i++)
                    prog.ScriptTables.TableAddRow("Items");
                Assert.Equal("1", Survey.Run(prog, "ReportConvertToPDF(\"R1\", \"r.pdf\")"));
                string content = System.Text.Encoding.ASCII.GetString(new iTextSharp.text.pdf.PdfReader(Path.Combine(dir, "r.pdf")).GetPageContent(1));
                // Td and Tm set the text position. The last match before "(After)Tj" is the
                // position After is drawn at, and group 2 is its y; for Tm, the two numbers
                // matched are its last two operands, the translation.
                var moves = System.Text.RegularExpressions.Regex.Matches(content.Substring(0, content.IndexOf("(After)Tj")), @"(-?[\d.]+) (-?[\d.]+) T[dm]");
                return double.Parse(moves[moves.Count - 1].Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture);
            }
            // PDF y counts up from the page bottom, so a text pushed further down by more rows has
            // a smaller y.
            Assert.True(TextY(3) < TextY(1), "a text below a three-row table is not lower than below a one-row table");
        }

        // PCL takes a point as the decimal mark whatever the system's language.
        [Fact]
        public void PclFontHeightsKeepAPointUnderACommaDecimalLocale()
        {
            string dir = TestHelpers.NewFolder();
            ITProgramCore prog = ReportProgram(dir);
            // The thread's culture becomes German, whose decimal mark is a comma, only for the
            // conversion. The finally block restores it so later code keeps its culture.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal("1", Survey.Run(prog, "ReportConvertToPCL(\"R1\", \"r.pcl\")"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            string pcl = File.ReadAllText(Path.Combine(dir, "r.pcl"));
            // Font height commands of the form "(s", digits, a point, one digit and V must appear,
            // and none may use a comma instead of the point.
            Assert.Matches(@"\(s\d+\.\dV", pcl);
            Assert.DoesNotMatch(@"\(s\d+,\dV", pcl);
        }

        // R1 holds a subreport of "Middle" at (0.5, 4) in, which holds one of "Inner" at (1, 1) in,
        // which holds the text "Deep" at (0.25, 0.25) in and an image; each subreport is its
        // report's size, so the text lands 1.75 in from the left and 5.25 in from the top.
        static ITProgramCore NestedSubreportProgram(string dir)
        {
            ITProgramCore prog = ReportProgram(dir);
            // An 8 by 8 PNG in the program folder gives the image object a file to load by name.
            using (var bmp = new Bitmap(8, 8))
                bmp.Save(Path.Combine(dir, "dot.png"), System.Drawing.Imaging.ImageFormat.Png);
            ITReport inner = new ITReport("Inner"), middle = new ITReport("Middle");
            inner.ReportWidth.DesignValue = 2; inner.ReportHeight.DesignValue = 1;
            middle.ReportWidth.DesignValue = 3; middle.ReportHeight.DesignValue = 2;
            var deep = new ITReportObject_Text();
            deep.FixedText.DesignValue = "Deep";
            var image = new ITReportObject_Image();
            image.ImageFile.DesignValue = "dot.png";
            ITReportObject_Subreport toInner = new ITReportObject_Subreport(), toMiddle = new ITReportObject_Subreport();
            toInner.ReportName.DesignValue = "Inner";
            toMiddle.ReportName.DesignValue = "Middle";
            // Each tuple places one object: D1 and I1 in Inner, S2 (Inner) in Middle, and S1
            // (Middle) in R1.
            foreach (var (report, obj, id, left, top, width, height) in new (ITReport, ITReportObject, string, double, double, double, double)[] {
                (inner, deep, "D1", 0.25, 0.25, 1, 0.5), (inner, image, "I1", 1.5, 0.25, 0.25, 0.25),
                (middle, toInner, "S2", 1, 1, 2, 1), (prog.listReports[0], toMiddle, "S1", 0.5, 4, 3, 2) })
            {
                obj.ObjectName.DesignValue = id;
                obj.Left.DesignValue = left; obj.Top.DesignValue = top; obj.Width.DesignValue = width; obj.Height.DesignValue = height;
                report.listReportObjects.Add(obj);
            }
            prog.listReports.Add(inner);
            prog.listReports.Add(middle);
            return prog;
        }

        [Fact]
        public void ReportInASubreportOfASubreportIsPlacedByBothOffsetsInThePdf()
        {
            string dir = TestHelpers.NewFolder();
            ITProgramCore prog = NestedSubreportProgram(dir);
            Assert.Equal("1", Survey.Run(prog, "ReportConvertToPDF(\"R1\", \"r.pdf\")"));
            string content = System.Text.Encoding.ASCII.GetString(new iTextSharp.text.pdf.PdfReader(Path.Combine(dir, "r.pdf")).GetPageContent(1));
            // Matches text moves before Deep is shown, as in the table test above; group 1 of the
            // last match is its x.
            var moves = System.Text.RegularExpressions.Regex.Matches(content.Substring(0, content.IndexOf("(Deep)Tj")), @"(-?[\d.]+) (-?[\d.]+) T[dm]");
            double x = double.Parse(moves[moves.Count - 1].Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
            // 1.75 in at 72 PDF points an inch is 126 points, and x may be 2 points less or 4
            // more.
            Assert.InRange(x, 1.75 * 72 - 2, 1.75 * 72 + 4);
        }

        [Fact]
        public void ReportInASubreportOfASubreportIsPlacedByBothOffsetsAndItsImageDownloadedInTheZpl()
        {
            string dir = TestHelpers.NewFolder();
            ITProgramCore prog = NestedSubreportProgram(dir);
            Assert.Equal("1", Survey.Run(prog, "ReportConvertToZPL(\"R1\", \"r.zpl\", \"\", \"\", \"\", \"\", \"\")"));
            string zpl = File.ReadAllText(Path.Combine(dir, "r.zpl"));
            // The image must be downloaded with ~DG and recalled with ^XG under the name IMG0.
            Assert.Contains("^XGIMG0,", zpl);
            Assert.Contains("~DGIMG0,", zpl);
            // Deep's field origin x must be 525 dots, which is 1.75 in times 300.
            Assert.Matches(@"\^FO525,\d+\^A[^\n]*\n?\^FDDeep\^FS", zpl);
        }

        [Fact]
        public void QrBarcodeInTheZplKeepsItsWholeText()
        {
            string dir = TestHelpers.NewFolder();
            ITProgramCore prog = ReportProgram(dir);
            ((ITReportObject_Barcode)prog.listReports[0].listReportObjects.GetObjectByName("C1")).Symbology.DesignValue = ITReportObject_Barcode.Symbologies.QRCode;
            Assert.Equal("1", Survey.Run(prog, "ReportConvertToZPL(\"R1\", \"r.zpl\", \"\", \"\", \"\", \"\", \"\")"));
            Assert.Contains("^FDQA,ABC123^FS", File.ReadAllText(Path.Combine(dir, "r.zpl")));
        }

        /// <summary>
        /// With no file, French falls back to the English table. A ClientLang.frc in the program
        /// folder that has a line numbered 73 replaces the TenRecordsSaved text.
        /// </summary>
        [Theory]
        [InlineData(LanguageFile.Language.English, null, "Ten records have been saved. An unregistered program cannot save more.")]
        [InlineData(LanguageFile.Language.CanadianFrench, null, "Ten records have been saved. An unregistered program cannot save more.")]
        [InlineData(LanguageFile.Language.CanadianFrench, "73:Dix fiches enregistrées.", "Dix fiches enregistrées.")]
        public void LanguageStringsComeFromTheProgramFolderElseTheEnglishTable(LanguageFile.Language language, string fileLine, string expected)
        {
            string dir = TestHelpers.NewFolder();
            if (fileLine != null)
                File.WriteAllText(Path.Combine(dir, "ClientLang.frc"), "72:Non inscrit.\r\n" + fileLine + "\r\n", System.Text.Encoding.GetEncoding(1252));
            Assert.Equal(expected, LanguageFile.GetLanguageString(dir, LanguageFile.LanguageStrings.TenRecordsSaved, language));
        }

        /// <summary>
        /// Saves twelve records in an unregistered program and expects ten to be kept, the last
        /// being R9, with the demo notice shown for each of the two refused saves.
        /// </summary>
        [Fact]
        public void UnregisteredProgramKeepsTenRecordsAndSaysSo()
        {
            string dir = TestHelpers.NewFolder(), file = Path.Combine(dir, "capped.itbx");
            Assert.True(Survey.Build("capped").Save(file, false, out string err), err);
            var results = new List<bool>();
            List<string> messages = Survey.AnswerMessages(() =>
            {
                // The hardware is ITHardwarePC over dir, and no form is used; the notices are
                // still answered by the timer.
                ITHardwareBase.GlobalHardware = new VeldeZo.ITHardwarePC(dir);
                var prog = new ITProgramCore();
                Assert.True(prog.Load(file, false));
                Assert.False(prog.License.RegisteredProgram);
                for (int i = 0; i < 12; i++)
                {
                    prog.SetResponse("P1.Name", "R" + i);
                    results.Add(prog.ClientSaveCollectedDataRecord(false, false));
                }
            });

            Assert.All(results, Assert.True);   // the cap answers as if saved
            Assert.Equal(10, new CollectedDataSQLite().CountCollect("capped", dir, new ITValidationMatchList()));
            Assert.Equal("R9", new CollectedDataSQLite().LastCollect(null, "capped", dir, "P1.Name"));
            // The caption is Demo Limit Reached, and the text is the English TenRecordsSaved
            // string, once for R10 and once for R11.
            Assert.Equal(Enumerable.Repeat("Demo Limit Reached: Ten records have been saved. An unregistered program cannot save more.", 2), messages);
        }
    }
}
