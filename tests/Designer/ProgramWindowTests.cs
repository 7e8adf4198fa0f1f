/*
 * Checks the program-wide windows: program settings and event scripts saved to a file, global and
 * prompt scripts, the string table with its languages and CSV, collected database fields, the
 * status bar device picker and renames shown in the script tree. Each test opens a ribbon window
 * with DesignerWindow.Click, finds it among the main form's MDI children and then calls the
 * window's private handlers directly. Modal dialogs, including nested ones, are answered by
 * WhenDialog callbacks queued before the call that blocks in ShowDialog; each callback queues the
 * answer for the window that its own button press will open.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvneNex;
using ValsaRio;
using Xunit;
using static Tests.Designer.DesignerWindow;

namespace Tests.Designer
{
    // Job 10: program settings, events, global and prompt scripts, the string table and its
    // languages, collected database fields.
    public class ProgramWindowTests
    {
        /// <summary>
        /// Single throws when no child of that type is open or when several are, so it also checks
        /// that a window is not opened twice.
        /// </summary>
        static T Child<T>(DesignerWindow d) where T : Form => d.Main.MdiChildren.OfType<T>().Single();

        static Control Ctl(object owner, string name) => (Control)Field(owner.GetType(), name).GetValue(owner);

        /// <summary>
        /// Unlike the helper in PanelAndViewTests, only non-public instance methods are found here.
        /// </summary>
        static void Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(target, args);

        [Fact]
        public void ProgramSettingsAndEventScriptsAreSavedWithTheProgram()
        {
            TestHelpers.OnUiThread(() =>
            {
                // Declared outside the using block because the saved file is read back after the
                // window has been disposed.
                string file;
                using (var d = new DesignerWindow())
                {
                    file = Path.Combine(d.Dir, "events.itbx");
                    d.Click("barbtnProgramSettings_ItemClick");
                    Ctl(Child<frmProgramSettings>(d), "tbProgramName").Text = "Survey";
                    Ctl(Child<frmProgramSettings>(d), "tbPwdExit").Text = "secret";
                    // Clicking the ribbon button again must bring back the open settings window,
                    // not open a second one.
                    d.Click("barbtnProgramSettings_ItemClick");
                    Assert.Single(d.Main.MdiChildren.OfType<frmProgramSettings>());

                    d.Click("barbtnProgramEvents_ItemClick");
                    var events = Child<frmProgramEvents>(d);
                    ((DevExpress.XtraEditors.BaseEdit)Ctl(events, "spinInterval")).EditValue = 5000;
                    // The load button opens a script editor bound to the program's load event
                    // property, which is looked up from the main form.
                    Invoke(events, "btnProgramLoad_Click", null, EventArgs.Empty);
                    frmScriptEditor editor = d.Main.FindScriptEditorFormForProperty(GlobalCore.Program.ProgramLoadEvent);
                    editor.InsertScriptText("Beep()");

                    // No dialog answer is queued here, so saving is expected to go straight to the
                    // path set above without a file dialog.
                    GlobalCore.Program.sProgramFullPath = file;
                    Assert.True(d.Main.SaveProgram(false));
                    Assert.Equal("Survey", GlobalCore.Program.ProgramName.DesignValue);
                }
                // A fresh ITProgramCore reads the file independently of the designer, so each
                // value checked below came from the saved file itself.
                var saved = new ITProgramCore();
                Assert.True(saved.Load(file, false));
                Assert.Equal("Survey", saved.ProgramName.DesignValue);
                Assert.Equal("secret", saved.PwdExit.DesignValue);
                Assert.Equal(5000, saved.ProgramTimerInterval.DesignValue);
                // Trim allows for line ends the editor may put around the inserted text.
                Assert.Equal("Beep()", saved.ProgramLoadEvent.PropertyScript.Trim());
            });
        }

        [Fact]
        public void GlobalAndPromptScriptsAreAddedRenamedDeletedAndKeptInAFile()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    string file = Path.Combine(d.Dir, "scripts.itsx");
                    d.Click("barbtnGlobalScripts_ItemClick");
                    var scripts = Child<frmGlobalScripts>(d);
                    Form dialog = null;
                    // Chain of answers: the name dialog gets "1st" and OK; the message box that
                    // refuses it (a modal form other than the dialog) gets OK; the same dialog
                    // then gets "Sum(a,b)" and OK. Each answer is queued before the press that
                    // shows the next window, since that press blocks.
                    WhenDialog(f =>
                    {
                        dialog = f;
                        Ctl(f, "tbScriptName").Text = "1st";
                        WhenDialog(m => { PressButton(m, "OK"); WhenDialog(f2 => { Ctl(f2, "tbScriptName").Text = "Sum(a,b)"; PressButton(f2, "OK"); }, x => x == dialog); }, x => x != dialog);
                        PressButton(f, "OK");
                    });
                    Invoke(scripts, "btnAdd_Click", null, EventArgs.Empty);
                    // Only the second name is kept, and adding the script also opens its editor.
                    Assert.Equal("Sum(a,b)", GlobalCore.Program.listGlobalScripts.Single().Property.DesignValue);
                    Assert.NotNull(d.Main.FindScriptEditorFormForProperty(GlobalCore.Program.listGlobalScripts.Single().Property));

                    var list = (ListView)Ctl(scripts, "lvScripts");
                    list.Items[0].Selected = true;
                    WhenDialog(f => { Ctl(f, "tbScriptName").Text = "Total(a,b,c)"; PressButton(f, "OK"); });
                    Invoke(scripts, "btnRename_Click", null, EventArgs.Empty);
                    Assert.Equal("Total(a,b,c)", GlobalCore.Program.listGlobalScripts.Single().Property.DesignValue);
                    Assert.Equal("Total(a,b,c)", list.Items[0].Text);

                    // ChooseFile types the path into the file dialog's editable name box and
                    // accepts the dialog.
                    WhenDialog(f => ChooseFile(f, file));
                    Invoke(scripts, "btnSaveToFile_Click", null, EventArgs.Empty);
                    list.Items[0].Selected = true;
                    WhenDialog(f => PressButton(f, "Yes"));
                    Invoke(scripts, "btnDelete_Click", null, EventArgs.Empty);
                    Assert.Empty(GlobalCore.Program.listGlobalScripts);
                    // The load dialog's answer first queues a Yes for the message box that follows
                    // it, then picks the file; the loaded script carries the renamed name.
                    WhenDialog(f => { WhenDialog(m => PressButton(m, "Yes")); ChooseFile(f, file); });
                    Invoke(scripts, "btnLoadFromFile_Click", null, EventArgs.Empty);
                    Assert.Equal("Total(a,b,c)", GlobalCore.Program.listGlobalScripts.Single().Property.DesignValue);

                    frmPromptLayout frm = d.OpenLayout(0);
                    // Prompt scripts are added from the layout window's settings control, through
                    // a dialog that has the same tbScriptName field.
                    var settings = frm.GetSettingControl();
                    WhenDialog(f => { Ctl(f, "tbScriptName").Text = "Check"; PressButton(f, "OK"); });
                    Invoke(settings, "btnPromptScriptAdd_Click", null, EventArgs.Empty);
                    Assert.Equal("Check", Prompt(0).listPromptScripts.Single().Property.DesignValue);
                }
            });
        }

        [Fact]
        public void StringTableLanguagesGoThroughCsvAndTheRibbonLanguageCombo()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    string csv = Path.Combine(d.Dir, "strings.csv");
                    d.OpenLayout(0);
                    // A label on Prompt1 gives the string table one entry to export, keyed
                    // Prompt1.Label1.Text.
                    d.Click("navBarItemLabel_LinkClicked");
                    d.Click("barbtnStringTable_ItemClick");
                    var table = Child<frmStringTable>(d);
                    Ctl(table, "tbNewLanguage").Text = "French";
                    Invoke(table, "btnSaveNewLanguage_Click", null, EventArgs.Empty);
                    // Saving the new language must also add it to the ribbon's language combo.
                    Assert.Contains("French", GlobalCore.Program.stringTable.GetLanguages());
                    Assert.Contains("French", d.Get<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>("repositoryItemComboBoxLanguage").Items.Cast<object>().Select(o => o.ToString()));

                    WhenDialog(f => ChooseFile(f, csv));
                    Invoke(table, "btnExportToCSV_Click", null, EventArgs.Empty);
                    string[] lines = File.ReadAllLines(csv);
                    // The CSV holds a header of Key, Default and one column per language, then one
                    // row per string; French is still empty.
                    Assert.Equal(new[] { "Key,Default,French", "Prompt1.Label1.Text,Label1," }, lines);
                    // The new French value has a comma inside quotes, so the import must parse the
                    // quoted CSV field as a single value.
                    File.WriteAllLines(csv, new[] { lines[0], "Prompt1.Label1.Text,Label1,\"Bonjour, monde\"" });
                    WhenDialog(f => ChooseFile(f, csv));
                    Invoke(table, "btnImportFromCSV_Click", null, EventArgs.Empty);
                    Assert.Equal("Bonjour, monde", GlobalCore.Program.stringTable.GetStringTableEntry("French", "Prompt1.Label1.Text"));

                    // Choosing the language in the ribbon switches the current language and the
                    // label's design value; choosing Default restores the original text.
                    d.Get<DevExpress.XtraBars.BarEditItem>("barcustomLanguage").EditValue = "French";
                    Pump();
                    Assert.Equal("French", GlobalCore.CurrentLanguage);
                    Assert.Equal("Bonjour, monde", Prompt(0).listElements.GetAt(0).ElementValue.DesignValue);
                    d.Get<DevExpress.XtraBars.BarEditItem>("barcustomLanguage").EditValue = "Default";
                    Pump();
                    Assert.Equal("Label1", Prompt(0).listElements.GetAt(0).ElementValue.DesignValue);
                }
            });
        }

        [Fact]
        public void CollectedDatabaseFieldsListTheInputElements()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    // Label, textbox and listbox become elements 0 to 2; only the textbox and
                    // listbox are ITInput and get database fields.
                    d.OpenLayout(0);
                    d.Click("navBarItemLabel_LinkClicked");
                    d.Click("navBarItemTextbox_LinkClicked");
                    d.Click("navBarItemListbox_LinkClicked");
                    ((EvneNex.Elements.ITInput)Prompt(0).listElements.GetAt(1)).DBField.DesignValue = "NAME";
                    ((EvneNex.Elements.ITInput)Prompt(0).listElements.GetAt(2)).DBField.DesignValue = "CHOICE";
                    d.Click("barbtnCollectDBFields_ItemClick");
                    var grid = (DevExpress.XtraGrid.GridControl)Ctl(Child<frmCollectedDBFields>(d), "gcGrid");
                    var rows = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().ToList();
                    // The grid lists the two input elements in element order, each with the field
                    // set above; the label does not appear.
                    Assert.Equal(new[] { "Text1=NAME", "Listbox1=CHOICE" }, rows.Select(r => r["fldElement"] + "=" + r["fldDBField"]));
                    Assert.All(rows, r => Assert.Equal("Prompt1", r["fldPrompt"]));
                }
            });
        }

        [Fact]
        public void StatusBarDeviceDropDownShowsTheDeviceTreeAndNamesTheChoice()
        {
            string dir = TestHelpers.NewFolder(), cwd = Environment.CurrentDirectory;
            // Writes a device config under Clients\Scanners in a temp folder; the designer is
            // started with the current directory pointing there, so its device list is expected to
            // include this device.
            Directory.CreateDirectory(Path.Combine(dir, "Clients", "Scanners"));
            File.WriteAllText(Path.Combine(dir, "Clients", "Scanners", "ClientConfig.cfgx"), "<Config><Device><Name>Scanner</Name><DeviceType>101</DeviceType><ScreenWidth>240</ScreenWidth><ScreenHeight>320</ScreenHeight></Device></Config>");
            Environment.CurrentDirectory = dir;
            try
            {
                TestHelpers.OnUiThread(() =>
                {
                    using (var d = new DesignerWindow())
                    {
                        // Picks the popup editor whose Properties object is the
                        // repositoryDeviceType repository item; opening its popup must show the
                        // device tree.
                        var edit = AllControls(d.Main).OfType<DevExpress.XtraEditors.PopupContainerEdit>().Single(e => e.Properties == d.Get<object>("repositoryDeviceType"));
                        edit.ShowPopup();
                        var devices = d.Get<ValsaRio.ucDeviceTree.ucDeviceTree>("ucDeviceTree");
                        Assert.True(devices.Visible);
                        devices.SelectDevice(d.Main.DeviceCfgList.GetDeviceFromDeviceType(101));
                        // Double-clicking the selected device stores its type in the program and
                        // shows its name in the status bar editor.
                        Invoke(devices, "tlDevices_DoubleClick", null, EventArgs.Empty);
                        Pump();
                        Assert.Equal(101, GlobalCore.Program.DeviceType.DesignValue);
                        Assert.Contains(AllControls(edit), c => c.Text == "Scanner");
                    }
                });
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void RenamedPromptsAndElementsShowInTheScriptTreeAtOnce()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    frmPromptLayout frm = d.OpenLayout(0);
                    d.Click("navBarItemTextbox_LinkClicked");
                    // The prompt is renamed from the ribbon and the textbox element from its
                    // properties panel; the script tree is not refreshed by the test before it is
                    // read.
                    WhenDialog(f => { Ctl(f, "tbPromptName").Text = "Customer"; PressButton(f, "OK"); });
                    d.Click("barbtnPromptRename_ItemClick");
                    WhenDialog(f => { Ctl(f, "tbNewName").Text = "Phone"; PressButton(f, "OK"); });
                    Invoke(AllControls(frm).OfType<ValsaRio.ucPromptLayout.InputText.ucInputTextProperties>().Single(), "btnChangePromptName_Click", null, EventArgs.Empty);
                    var tree = (TreeView)Ctl(d.Get<object>("ucScriptTree"), "tvScript");
                    Assert.Equal("Customer", tree.Nodes[0].Nodes[0].Text);
                    // Nodes.Find matches the node's Name key, not its Text; the element node sits
                    // under the prompt's Elements child.
                    Assert.Equal("Phone", tree.Nodes[0].Nodes[0].Nodes.Find("Elements", false).Single().Nodes[0].Text);
                    Assert.Equal("Phone", ((DevExpress.XtraEditors.ImageComboBoxEdit)Ctl(AllControls(frm).OfType<ValsaRio.ucPromptLayout.ucPromptLayout>().Single(), "cbElements")).Properties.Items[0].ToString());
                }
            });
        }
    }
}
