/*
 * Tests the designer's program file commands: new, save, and save as in three formats. It also
 * covers opening from the menu, the backstage, a drop and the command line, as well as the recent
 * list, exit, autosave recovery and the deployment build. Each test drives a DesignerWindow by
 * handler name on the UI thread and sets up the answers to the dialogs before the click that shows
 * them. Saved and reopened programs are compared by clsComparePrograms, which fills the table
 * built by Differences; an empty table means the two programs match.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using Microsoft.Win32;
using EvneNex;
using EvneNex.Elements;
using ValsaRio;
using Xunit;
using static Tests.Designer.DesignerWindow;

namespace Tests.Designer
{
    // Job 1-3: new, open, save, save as, exit, recent list, autosave, deployment build.
    public class ProgramFileTests
    {
        /// <summary>
        /// Builds the table clsComparePrograms fills, with seven text columns for prompt, element,
        /// setting, values and scripts and two integer language columns, one row per difference.
        /// </summary>
        static DataTable Differences(ITProgramCore a, ITProgramCore b)
        {
            var t = new DataTable("Data");
            foreach (string c in new[] { "fldPrompt", "fldElement", "fldSetting", "fldValue1", "fldValue2", "fldScript1", "fldScript2" }) t.Columns.Add(c, typeof(string));
            t.Columns.Add("fldLanguage1", typeof(int));
            t.Columns.Add("fldLanguage2", typeof(int));
            clsComparePrograms.ComparePrograms(a, b, t);
            return t;
        }

        [Fact]
        public void NewProgramIsSavedAndOpensTheSameFromTheCommandLine()
        {
            string file = null;
            ITProgramCore saved = null;
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    file = Path.Combine(d.Dir, "three.itbx");
                    d.Click("barbtnNew_ItemClick");
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    // The second insert is made with Prompt2 selected.
                    GlobalCore.SelectedPrompt = Prompt(1);
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    d.OpenLayout(0);
                    foreach (string h in new[] { "navBarItemLabel_LinkClicked", "navBarItemTextbox_LinkClicked", "navBarItemListbox_LinkClicked", "navBarItemButton_LinkClicked" })
                        d.Click(h);
                    // A script on Button1 brings event scripts into the comparison as well.
                    Prompt(0).listElements.GetElementByName("Button1").ClickedEvent.PropertyScript = "GoTo(\"Prompt3\")";
                    Assert.True(d.Get<bool>("_bChangesMade"));

                    // Saving an unnamed program asks for a file, so the chosen path is set up
                    // before the click.
                    WhenDialog(f => ChooseFile(f, file));
                    d.Click("barbtnSave_ItemClick");
                    Assert.False(d.Get<bool>("_bChangesMade"));
                    Assert.Contains("three.itbx", d.Main.Text);
                    saved = GlobalCore.Program;
                }
                // The second window is given the file as its start argument and must load a new
                // program object that matches the saved one.
                using (var d = new DesignerWindow(file))
                {
                    Assert.Equal(file, GlobalCore.Program.sProgramFullPath);
                    Assert.NotSame(saved, GlobalCore.Program);
                    Assert.Equal(new[] { "Prompt1", "Prompt2", "Prompt3" }, Enumerable.Range(0, 3).Select(i => Prompt(i).PromptName.DesignValue));
                    // The textbox's default name is Text1, not Textbox1.
                    Assert.Equal(new[] { "Label1", "Text1", "Listbox1", "Button1" }, Enumerable.Range(0, 4).Select(i => Prompt(0).listElements.GetAt(i).ElementName.DesignValue));
                    Assert.Empty(Differences(saved, GlobalCore.Program).Rows);
                }
            });
        }

        [Fact]
        public void SaveAsItbzAndItbpOpenFromTheMenuTheBackstageAndADrop()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    string itbz = Path.Combine(d.Dir, "z.itbz"), itbp = Path.Combine(d.Dir, "p.itbp"), itbx = Path.Combine(d.Dir, "x.itbx");
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    WhenDialog(f => ChooseFile(f, itbz));
                    d.Click("barbtnSaveAs_ItemClick");
                    // The itbz file must start with the two gzip signature bytes.
                    Assert.Equal(new byte[] { 0x1f, 0x8b }, File.ReadAllBytes(itbz).Take(2));
                    WhenDialog(f => ChooseFile(f, itbp));
                    d.Click("backstageSaveAs_ItemClick");
                    // An itbp save writes its scripts to a folder named after the file plus
                    // _Scripts.
                    Assert.True(Directory.Exists(Path.Combine(d.Dir, "p_Scripts")));
                    WhenDialog(f => ChooseFile(f, itbx));
                    d.Click("barbtnSaveAs_ItemClick");

                    // New leaves one prompt, so reading two prompts back proves that the open
                    // loaded the saved file.
                    d.Click("barbtnNew_ItemClick");
                    Assert.Equal(1, GlobalCore.Program.listPrompts.Count);
                    WhenDialog(f => ChooseFile(f, itbz));
                    d.Click("barbtnOpen_ItemClick");
                    Assert.Equal(itbz, GlobalCore.Program.sProgramFullPath);
                    Assert.Equal(2, GlobalCore.Program.listPrompts.Count);
                    WhenDialog(f => ChooseFile(f, itbp));
                    d.Click("backstageOpen_ItemClick");
                    Assert.Equal(itbp, GlobalCore.Program.sProgramFullPath);
                    Assert.Equal(2, GlobalCore.Program.listPrompts.Count);

                    // A dropped .txt file is refused at DragEnter; an .itbx file is accepted as a
                    // copy, and DragDrop opens it.
                    var drop = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(d.Dir, "notes.txt") });
                    var e = new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                    d.Click("frmMain_DragEnter", e);
                    Assert.Equal(DragDropEffects.None, e.Effect);
                    e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { itbx }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                    d.Click("frmMain_DragEnter", e);
                    Assert.Equal(DragDropEffects.Copy, e.Effect);
                    d.Click("frmMain_DragDrop", e);
                    Assert.Equal(itbx, GlobalCore.Program.sProgramFullPath);
                }
            });
        }

        /// <summary>
        /// Saves an itbp project, then replaces each script file with a folder of the same name so
        /// the next save can't write it. That save must fail, report the failure and keep the
        /// change flag.
        /// </summary>
        [Fact]
        public void AProjectWhoseScriptFileCannotBeWrittenIsNotShownAsSaved()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    string itbp = Path.Combine(d.Dir, "s.itbp");
                    d.OpenLayout(0);
                    d.Click("navBarItemButton_LinkClicked");
                    // A three-line script makes the project write a script file.
                    Prompt(0).listElements.GetAt(0).ClickedEvent.PropertyScript = "a\nb\nc";
                    GlobalCore.Program.sProgramFullPath = itbp;
                    Assert.True(d.Main.SaveProgram(false));
                    // A folder where a script file goes: the file can't be written.
                    foreach (string f in Directory.GetFiles(Path.Combine(d.Dir, "s_Scripts")))
                    {
                        File.Delete(f);
                        Directory.CreateDirectory(f);
                    }
                    // The change flag is set again so there is something to save.
                    d.Main.SetChangeFlag();
                    bool shown = false;
                    WhenDialog(f => { shown = true; PressButton(f, "OK"); });
                    Assert.False(d.Main.SaveProgram(false));
                    Assert.True(shown);
                    Assert.True(d.Get<bool>("_bChangesMade"));
                }
            });
        }

        [Fact]
        public void RecentListOpensProgramsAndKeepsPinnedOnesFirst()
        {
            // Deletes the recent-list key so the test starts with an empty list; false means a
            // missing key is not an error.
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\ValsaRio\MRU", false);
            TestHelpers.OnUiThread(() =>
            {
                string a, b;
                using (var d = new DesignerWindow())
                {
                    a = Path.Combine(d.Dir, "a.itbx"); b = Path.Combine(d.Dir, "b.itbx");
                    GlobalCore.Program.sProgramFullPath = a;
                    d.Main.SaveProgram(false);
                    GlobalCore.Program.sProgramFullPath = b;
                    d.Main.SaveProgram(false);
                    var items = d.Get<RecentStackPanel>("recentStackPanelFiles").Items.Cast<RecentPinItem>().ToList();
                    // Newest first, because b was saved last; both files share one folder, so the
                    // folder list has a single entry.
                    Assert.Equal(new[] { b, a }, items.Select(i => i.Description));
                    Assert.Equal(d.Dir, d.Get<RecentStackPanel>("recentStackPanelFolders").Items.Cast<RecentPinItem>().Single().Description);
                    // Pinning a and clicking it also opens a.
                    items[1].PinButtonChecked = true;
                    d.Click("PinFile_ItemClick", new RecentItemEventArgs(items[1]));
                    Assert.Equal(a, GlobalCore.Program.sProgramFullPath);
                }
                using (var d = new DesignerWindow())
                {
                    // a was opened last, but b stays below the pinned a after a new save of b.
                    GlobalCore.Program.sProgramFullPath = b;
                    d.Main.SaveProgram(false);
                    var items = d.Get<RecentStackPanel>("recentStackPanelFiles").Items.Cast<RecentPinItem>().ToList();
                    Assert.Equal(new[] { a, b }, items.Select(i => i.Description));
                    Assert.True(items[0].PinButtonChecked);
                }
            });
        }

        [Fact]
        public void ExitAsksToSaveUnsavedChanges()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    // Cancel on the save question keeps the window open; Yes on the backstage exit
                    // saves to the program's path and closes the form.
                    string file = Path.Combine(d.Dir, "exit.itbx");
                    GlobalCore.Program.sProgramFullPath = file;
                    d.Main.SetChangeFlag();
                    WhenDialog(f => PressButton(f, "Cancel"));
                    d.Click("barbtnExit_ItemClick");
                    Assert.False(d.Main.IsDisposed);
                    WhenDialog(f => PressButton(f, "Yes"));
                    d.Click("backstageExit_ItemClick");
                    Assert.True(d.Main.IsDisposed);
                    Assert.True(File.Exists(file));
                }
            });
        }

        [Fact]
        public void AutosaveOfASessionThatDidNotCloseIsRecoveredAtTheNextStart()
        {
            TestHelpers.OnUiThread(() =>
            {
                string file, data, left;
                using (var d = new DesignerWindow())
                {
                    file = Path.Combine(d.Dir, "auto.itbx");
                    data = Path.Combine(d.Dir, "data");
                    GlobalCore.Program.sProgramFullPath = file;
                    d.Main.SaveProgram(false);
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    d.Main.SetChangeFlag();
                    // Setting the change flag on a saved program starts the autosave timer at 30
                    // seconds.
                    Assert.True(d.Get<System.Windows.Forms.Timer>("timerAutosave").Enabled);
                    Assert.Equal(30000, d.Get<System.Windows.Forms.Timer>("timerAutosave").Interval);
                    // The tick handler is called directly instead of waiting 30 seconds; the
                    // autosave file is named by the session's GUID.
                    d.Click("timerAutosave_Tick", EventArgs.Empty);
                    string auto = Path.Combine(AutosaveFolder, d.Get<Guid>("_AutosaveGuid") + ".autosave");
                    // Polls until the autosave file exists and loads as a program.
                    Assert.True(TestHelpers.WaitFor(() => File.Exists(auto) && new ITProgramCore().Load(auto, false)));
                    left = Path.Combine(AutosaveFolder, "crashed.autosave");
                    // The copy has another name and must still exist after the window closes, so
                    // the next start finds it.
                    File.Copy(auto, left);
                }
                Assert.True(File.Exists(left));
                // The recovery dialog is answered by calling its button handler with a Recover
                // button.
                WhenDialog(f => f.GetType().GetMethod("repositoryItemButtonEditRecover_ButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(f, new object[] { null, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(new DevExpress.XtraEditors.Controls.EditorButton { Caption = "Recover" }) }));
                // The next start must reopen the autosave with its original path and two prompts,
                // marked unsaved, and must remove the recovered file.
                using (var d = new DesignerWindow(data, new string[0]))
                {
                    Assert.Equal(file, GlobalCore.Program.sProgramFullPath);
                    Assert.Equal(2, GlobalCore.Program.listPrompts.Count);
                    Assert.True(d.Get<bool>("_bChangesMade"));
                    Assert.False(File.Exists(left));
                }
            });
        }

        [Fact]
        public void BuildForDeploymentWritesACompressedProgram()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    string itbz = Path.Combine(d.Dir, "deploy.itbz");
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    d.Main.SetChangeFlag();
                    // Three dialogs follow in order: No to the first question, then the file to
                    // build, then OK on the last message; each answer sets up the next one before
                    // acting.
                    WhenDialog(ask => { PressButton(ask, "No"); WhenDialog(f => { WhenDialog(done => PressButton(done, "OK")); ChooseFile(f, itbz); }); });
                    d.Click("barbtnBuildForDeploy_ItemClick");
                    Assert.Equal(new byte[] { 0x1f, 0x8b }, File.ReadAllBytes(itbz).Take(2));
                    var built = new ITProgramCore();
                    Assert.True(built.Load(itbz, false));
                    Assert.Equal(2, built.listPrompts.Count);
                    // The build does not become the open program's file.
                    Assert.Equal("", GlobalCore.Program.sProgramFullPath);
                }
            });
        }
    }
}
