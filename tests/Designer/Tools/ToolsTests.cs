/*
 * Drives the designer's tools end to end through a DesignerWindow on the UI thread, reaching
 * private controls, fields and handlers by reflection instead of the mouse. Child finds the one
 * open MDI child of a type, Member reads a field or else a property, Invoke and Press call
 * handlers by name, NextMessage arms a reply to the next message box, and Until pumps messages
 * while it polls. Each test builds a program in the designer and works one tool, then checks the
 * live GlobalCore.Program or, after saving, a fresh ITProgramCore loaded from the saved file. The
 * simulator test saves the global hardware object and restores it after the window is disposed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex;
using EvneNex.CollectedData;
using EvneNex.Elements;
using EvneNex.Reports;
using EvneNex.ValidationFiles;
using NorsaTec.ITHardwareBase;
using ValsaRio;
using Xunit;
using static Tests.Designer.DesignerWindow;

namespace Tests.Designer.Tools
{
    // The tools reached from the designer's main window: script editor and function reference, simulator and debugger,
    // reports, validation files, compare, remote scripts, data processing, GPS tracking, print and support files.
    public class ToolsTests
    {
        /// <summary>
        /// Single throws if no child of that type is open or if more than one is, so a tool that
        /// opens twice fails here.
        /// </summary>
        static T Child<T>(DesignerWindow d) where T : Form => d.Main.MdiChildren.OfType<T>().Single();

        /// <summary>
        /// Tries a field first; if that gives null, it reads a property of any visibility, and a
        /// name that is neither makes GetProperty return null, so the GetValue call throws.
        /// </summary>
        static object Member(object owner, string name) =>
            (Field(owner.GetType(), name)?.GetValue(owner)) ?? owner.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        static Control Ctl(object owner, string name) => (Control)Member(owner, name);

        /// <summary>
        /// Looks the method up by name alone, so an overloaded name throws AmbiguousMatchException;
        /// an exception inside the handler arrives wrapped in TargetInvocationException.
        /// </summary>
        static void Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        /// <summary>
        /// Press(editor, "btnSyntaxCheck") calls btnSyntaxCheck_Click(null, EventArgs.Empty): a
        /// click with no sender.
        /// </summary>
        static void Press(object form, string button) => Invoke(form, button + "_Click", null, EventArgs.Empty);

        // The text of the next message box, which is closed with OK (or the given button).
        static Func<string> NextMessage(string button = "OK")
        {
            // Stays null until the box has been shown and answered, so the returned function is
            // read only after the action that raises the box.
            string text = null;
            // The handler must be registered before the box opens, since the box is modal and
            // Press returns only once it is closed; only forms whose type is named MessageBoxForm
            // are taken, and their private msgbox_text is read by reflection.
            WhenDialog(f => { text = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f); PressButton(f, button); }, f => f.GetType().Name == "MessageBoxForm");
            return () => text;
        }

        // Lets both UI threads (the designer's and the simulator's) work until cond holds.
        static bool Until(Func<bool> cond, int timeoutMs = 30000)
        {
            // With the default 30000 ms this gives 600 rounds of pumping plus a 50 ms sleep; cond
            // is checked once more after the loop, so a condition met during the last sleep still
            // counts.
            for (int i = 0; i < timeoutMs / 50 && !cond(); i++) { Pump(); Thread.Sleep(50); }
            return cond();
        }

        [Fact]
        public void ButtonScriptIsEditedCheckedGivenABreakpointAndSaved()
        {
            TestHelpers.OnUiThread(() =>
            {
                string file;
                using (var d = new DesignerWindow())
                {
                    file = Path.Combine(d.Dir, "script.itbx");
                    frmPromptLayout layout = d.OpenLayout(0);
                    // Adds a button to the open layout of prompt 0, which the designer names
                    // Button1.
                    d.Click("navBarItemButton_LinkClicked");
                    ITInputButton button = (ITInputButton)Prompt(0).listElements.GetElementByName("Button1");
                    layout.SelectElement(button);
                    // Calls the action panel's handler for the clicked event; the editor it opens
                    // is then found by the property it edits.
                    Invoke(layout.Controls.Find("ucInputButtonAction", true).Single(), "btnOnClickedEvent_Click", null, EventArgs.Empty);
                    frmScriptEditor editor = d.Main.FindScriptEditorFormForProperty(button.ClickedEvent);

                    editor.InsertScriptText("@Count@ = 1\r\n\r\n@Name@ = Lenn(\"abc\")\r\n");
                    Assert.False(editor.CheckSyntax(false));
                    Assert.StartsWith("Line 3: ", Ctl(editor, "lbSyntaxStatus").Text);

                    // The function reference finds a function and a double click writes it where the caret is.
                    d.Get<DevExpress.XtraBars.Docking.DockPanel>("dockPanelFunctionRef").Show();
                    Pump();
                    var reference = d.Get<Control>("ucFunctionReference1");
                    ((BaseEdit)Ctl(reference, "tbSearch")).EditValue = "GoToPr";
                    var tree = (TreeView)Ctl(reference, "tvFunctions");
                    Assert.Equal("GoToPrompt", tree.SelectedNode.Text);
                    // A left double click writes GoToPrompt at the caret; the next insert adds its
                    // argument right after it.
                    Invoke(reference, "tvFunctions_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 2, 0, 0));
                    editor.InsertScriptText("(\"Prompt1\")");
                    // Selects the third line, the one with Lenn, and replacing the selection with
                    // its line break included swaps it for the correct Len call, as the saved
                    // script shows.
                    editor.SetSelectedLine(2);
                    ((Veldevik.Editor.SyntaxEdit)Member(editor, "syntaxEdit")).Selection.SelectedText = "@Name@ = Len(\"abc\")\r\n";
                    // Armed before Press, because the modal box would block Press until it is
                    // answered.
                    var message = NextMessage();
                    Press(editor, "btnSyntaxCheck");
                    Assert.Equal("Syntax OK", message());

                    Press(editor, "btnToggleBreakpoint");
                    // Breakpoints are kept per script property as a list of line numbers.
                    Assert.Equal(new[] { 3 }, GlobalCore.Program.listBreakpoints.GetBreakpointList(button.ClickedEvent));   // the caret line
                    // The save goes to this path, and the file is loaded back once the window has
                    // been disposed.
                    GlobalCore.Program.sProgramFullPath = file;
                    Assert.True(d.Main.SaveProgram(false));
                }
                // A separate core loaded from disk checks what was written, not what the live
                // program holds.
                var saved = new ITProgramCore();
                Assert.True(saved.Load(file, false));
                Assert.Equal("@Count@ = 1\r\n\r\n@Name@ = Len(\"abc\")\r\nGoToPrompt(\"Prompt1\")",
                    ((ITInputButton)((EvneNex.Prompts.ITMultiPrompt)saved.listPrompts[0]).listElements.GetElementByName("Button1")).ClickedEvent.PropertyScript);
            });
        }

        [Fact]
        public void SimulatorRunsTwoPromptsAndAScanAndItsDebuggerStopsAtABreakpoint()
        {
            TestHelpers.OnUiThread(() =>
            {
                // Restored at the end, so later tests see the same global hardware object as
                // before.
                ITHardwareBase hardware = ITHardwareBase.GlobalHardware;
                using (var d = new DesignerWindow())
                {
                    // Prompt1: a text box, and a button that counts it and goes on; Prompt2: a list a scan picks from.
                    File.WriteAllText(Path.Combine(d.Dir, "items.csv"), "Code,Name\r\n4006381333931,Pencils\r\n5012345678900,Paper\r\n");
                    frmPromptLayout first = d.OpenLayout(0);
                    d.Click("navBarItemTextbox_LinkClicked");
                    d.Click("navBarItemButton_LinkClicked");
                    var text = Prompt(0).listElements.GetElementByName("Text1");
                    var button = (ITInputButton)Prompt(0).listElements.GetElementByName("Button1");
                    d.Layout(button, first).Top.DesignValue = 60;
                    // With a five-letter text typed, @Count@ becomes 5 and @Twice@ 10, and the
                    // script then moves on to Prompt2.
                    button.ClickedEvent.PropertyScript = "@Count@ = Len($Prompt1.Text1$)\r\n@Twice@ = @Count@ * 2\r\nGoToPrompt(\"Prompt2\")";
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    d.OpenLayout(1);
                    d.Click("navBarItemListbox_LinkClicked");
                    var list = (ITInputListbox)Prompt(1).listElements.GetElementByName("Listbox1");
                    list.DataSource.DesignValue = ITInput.DataSources.Static;
                    list.StaticItemList.AddListItem(new StaticListItem("4006381333931", "Pencils"));
                    // A response length of 13 matches the 13 digits of the EAN-13 code scanned
                    // below.
                    list.ResponseLen.DesignValue = 13;
                    // A scan accepts Prompt2 at once, which stores the record and brings the
                    // program back to Prompt1.
                    list.AfterScanAction.DesignValue = ITInput.AfterActions.AcceptPrompt;
                    GlobalCore.Program.listValFiles.Add(Tests.Server.ProgramTransferTests.CsvValidationFile("items.csv", "Code", "Name"));
                    GlobalCore.Program.listBreakpoints.ToggleBreakpoint(button.ClickedEvent, 1);
                    GlobalCore.Program.sProgramFullPath = Path.Combine(d.Dir, "sim.itbx");
                    // The simulator works from the saved file, so the program is saved before it
                    // starts.
                    Assert.True(d.Main.SaveProgram(false));

                    d.Click("barbtnDeviceSimulate_ItemClick");
                    Form sim = null;
                    // The simulator form lives in a private field of _sim; polling goes on until
                    // that form has a handle and the text box has a control to type into.
                    Assert.True(Until(() => (sim = (Form)Member(d.Get<object>("_sim"), "_fSim")) != null && sim.IsHandleCreated && text.Control != null));
                    // The simulator builds the program's validation files as it starts.
                    Assert.Equal(new[] { "4006381333931|Pencils", "5012345678900|Paper" }, Tests.Server.ProgramTransferTests.Rows(Path.Combine(d.Dir, "items.csv.dbval")));

                    // The simulator's controls belong to its own UI thread, so typing and the
                    // click are posted there with BeginInvoke rather than done from this thread.
                    sim.BeginInvoke(() => { ((Control)text.Control).Text = "Maria"; button.ElementClickedEvent(); });
                    Assert.True(Until(() => d.Main.IsSimulatorBroken()));
                    Assert.Equal(1, d.Main.GetCurrentExecutionLineForProperty(button.ClickedEvent));
                    Assert.NotNull(d.Main.FindScriptEditorFormForProperty(button.ClickedEvent));
                    var watch = d.Get<Control>("ucWatch");
                    var watchBox = (TextBox)Ctl(watch, "tbWatch");
                    // Enter in the watch box adds the name to the list, so @Count@ is row 0 and
                    // @Twice@ row 1.
                    foreach (string name in new[] { "@Count@", "@Twice@" })
                    {
                        watchBox.Text = name;
                        Invoke(watch, "tbWatch_KeyDown", watchBox, new KeyEventArgs(Keys.Enter));
                    }
                    var watched = ((ListView)Ctl(watch, "lvWatch")).Items;
                    // @Count@ holds the text's length, 5; @Twice@ has not been assigned yet, so it
                    // shows empty.
                    Assert.Equal("5", watched[0].SubItems[1].Text);
                    Assert.Equal("", watched[1].SubItems[1].Text);

                    d.Click("barbtnStep_ItemClick");
                    Assert.True(Until(() => d.Main.GetCurrentExecutionLineForProperty(button.ClickedEvent) == 2));
                    Assert.Equal("10", watched[1].SubItems[1].Text);
                    // Run finishes the script, whose GoToPrompt makes Prompt2 active.
                    d.Click("barbtnRun_ItemClick");
                    Assert.True(Until(() => GlobalCore.Program.ClientActivePrompt == Prompt(1)));

                    // Posted to the simulator's thread like the typing above; the code is in the
                    // static list and has 13 digits, so the scan fills the list box.
                    sim.BeginInvoke(() =>
                    {
                        Ctl(sim, "tbScanData").Text = "4006381333931";
                        ((BaseEdit)Ctl(sim, "cbScanSymbology")).EditValue = MfgBase.SymbologyHelpersBase.Symbologies.EAN13;
                        Press(sim, "btnScan");
                    });
                    // The scan picks Pencils and accepts Prompt2: the record is stored and Prompt1 comes again.
                    Assert.True(Until(() => GlobalCore.Program.ClientActivePrompt == Prompt(0)));
                    // The collected data sits in SQLite in d.Dir under the program name sim, taken
                    // from sim.itbx, and is keyed prompt.element.
                    Assert.Equal("Maria", new CollectedDataSQLite().LastCollect(null, "sim", d.Dir, "Prompt1.Text1"));
                    Assert.Equal("4006381333931", new CollectedDataSQLite().LastCollect(null, "sim", d.Dir, "Prompt2.Listbox1"));

                    ((Simulator)d.Get<object>("_sim")).CloseSimulator();
                    Assert.True(Until(() => !d.Main.IsSimulatorActive()));
                }
                ITHardwareBase.GlobalHardware = hardware;
            });
        }

        [Fact]
        public void ReportWithATextAndATableIsDesignedAndRendered()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    d.Click("barbtnReports_ItemClick");
                    // Adding a report opens its editor; the new report is Report1 and the same
                    // object the editor holds.
                    Press(Child<frmReports>(d), "btnAdd");
                    frmReportEditor editor = Child<frmReportEditor>(d);
                    ITReport report = editor.Report;
                    Assert.Same(GlobalCore.Program.listReports.GetReportByName("Report1"), report);

                    // Both handlers ignore their arguments here; the settings panel then shows the
                    // new object's editors.
                    Invoke(editor, "rptText_ItemClick", null, null);
                    ((BaseEdit)Ctl(editor, "xtraScrollableControlObjectSettings").Controls.Find("popupFixedText", true).Single()).EditValue = "Stock count";
                    Invoke(editor, "rptTable_ItemClick", null, null);
                    // The first control of the settings area is the table's settings panel, which
                    // holds its name and cells.
                    Control tableSettings = Ctl(editor, "xtraScrollableControlObjectSettings").Controls[0];
                    Ctl(tableSettings, "tbTable").Text = "Items";
                    Press(tableSettings, "btnAddCell");
                    ((BaseEdit)Ctl(tableSettings, "popupFixedText")).EditValue = "Code";

                    // The objects keep the order they were added in: the text at 0, the table at
                    // 1.
                    var text = (ITReportObject_Text)report.listReportObjects.GetObjectAt(0);
                    var table = (ITReportObject_Table)report.listReportObjects.GetObjectAt(1);
                    Assert.Equal("Stock count", text.FixedText.DesignValue);
                    Assert.Equal("Items", table.TableName.DesignValue);
                    Assert.Equal("Code", ((ITReportObject_Text)table.listCells.GetObjectAt(0)).FixedText.DesignValue);

                    // The editor's page is the report as the device draws it: text where the text object is.
                    Control page = Ctl(editor, "ucReportEditor");
                    using (var bmp = new System.Drawing.Bitmap(page.Width, page.Height))
                    {
                        page.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, page.Width, page.Height));
                        // Pixels per report unit: a page 400 pixels wide for a report 4 units wide
                        // gives 100, so a text 1 unit from the left starts at pixel 100.
                        double dpi = page.Width / report.ReportWidth.DesignValue;
                        var area = new System.Drawing.Rectangle((int)(text.Left.DesignValue * dpi), (int)(text.Top.DesignValue * dpi), (int)(text.Width.DesignValue * dpi), (int)(text.Height.DesignValue * dpi));
                        // The check passes if any pixel in the text's area is dark in all three
                        // channels, below 100, which the drawn text supplies.
                        Assert.Contains(Enumerable.Range(area.Left, area.Width).SelectMany(x => Enumerable.Range(area.Top, area.Height).Select(y => bmp.GetPixel(x, y))), c => c.R < 100 && c.G < 100 && c.B < 100);
                    }
                }
            });
        }

        [Fact]
        public void ValidationFileIsDefinedFromACsv()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    GlobalCore.Program.sProgramFullPath = Path.Combine(d.Dir, "val.itbx");
                    // Semicolon-delimited on purpose, so the delimiter change below has something
                    // to match.
                    File.WriteAllText(Path.Combine(d.Dir, "items.csv"), "Code;Name\r\n1;Pencils\r\n");
                    d.Click("barbtnValidationFiles_ItemClick");
                    var form = Child<frmValidationFiles>(d);
                    // Answers the file-name dialog that btnAdd opens; the validation file then
                    // takes that name.
                    WhenDialog(f => { Ctl(f, "tbFileName").Text = "items.csv"; PressButton(f, "OK"); });
                    Press(form, "btnAdd");
                    ITValidationFile val = GlobalCore.Program.listValFiles.GetValidationFileByName("items.csv");
                    Assert.Equal(ITValidationFile.ValFileTypes.Delimited, val.FileType.DesignValue);

                    var fields = (DataGridView)Ctl(form, "dgvFields");
                    foreach (string name in new[] { "Code", "Name" })
                        fields.Rows[fields.Rows.Add()].Cells["colFieldName"].Value = name;
                    Assert.Equal(new[] { "Code", "Name" }, val.listFields.Cast<ITValidationFileField>().Select(f => f.FieldName.DesignValue));
                    // Index 1 is the first line after the header, because the sample shows the
                    // file as it is.
                    Assert.Equal("1;Pencils", Ctl(form, "meSampleData").Text.Split(new[] { "\r\n" }, StringSplitOptions.None)[1]);

                    WhenDialog(f => { ((BaseEdit)Ctl(f, "cbDelimiter")).EditValue = ITGlobalEnums.FieldDelimiters.Semicolon; PressButton(f, "OK"); });
                    Press(form, "btnDelimiters");
                    Assert.Equal(ITGlobalEnums.FieldDelimiters.Semicolon, val.FieldDelimiter.DesignValue);
                }
            });
        }

        [Fact]
        public void ProgramsAreComparedAndTheDifferencesExported()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    string first = Path.Combine(d.Dir, "first.itbx"), html = Path.Combine(d.Dir, "diff.html");
                    d.OpenLayout(0);
                    d.Click("navBarItemButton_LinkClicked");
                    var button = (ITInputButton)Prompt(0).listElements.GetElementByName("Button1");
                    // The saved file keeps one Beep; the live program then gets two and a new
                    // label, so the compare finds two differences.
                    button.ClickedEvent.PropertyScript = "Beep()";
                    GlobalCore.Program.sProgramFullPath = first;
                    Assert.True(d.Main.SaveProgram(false));
                    button.ClickedEvent.PropertyScript = "Beep()\r\nBeep()";
                    d.Click("navBarItemLabel_LinkClicked");

                    // Answers the open dialog with the saved file, which becomes the second
                    // program of the compare.
                    WhenDialog(f => ChooseFile(f, first));
                    d.Click("barbtnComparePrograms_ItemClick");
                    var compare = Child<frmComparePrograms>(d);
                    var grid = (DevExpress.XtraGrid.GridControl)Ctl(compare, "gcGrid");
                    var rows = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().ToList();
                    DataRow script = rows.Single(r => r["fldSetting"].ToString() == "Clicked Event");
                    // fldScript1 holds the live program's script and fldScript2 the saved file's.
                    Assert.Equal(new object[] { "Beep()\r\nBeep()", "Beep()" }, new[] { script["fldScript1"], script["fldScript2"] });
                    Assert.Equal("Not Found", rows.Single(r => r["fldElement"].ToString() == "Label1")["fldValue2"]);

                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)Member(compare, "gvData");
                    // Focusing the script row before the double click makes the handler open a
                    // script compare for that row.
                    view.FocusedRowHandle = rows.IndexOf(script);
                    Invoke(compare, "gvData_DoubleClick", view, EventArgs.Empty);
                    Assert.NotNull(d.Main.FindCompareScriptForm());

                    WhenDialog(f => ChooseFile(f, html));
                    try { Press(compare, "btnExportHTML"); }
                    catch (TargetInvocationException e) when (e.InnerException is Win32Exception) { } // no viewer here to open the file with
                    string exported = File.ReadAllText(html);
                    // The export names the compared file and has a cell for each differing
                    // element, Label1 among them.
                    Assert.Contains(first, exported);
                    Assert.Contains("<td>Label1</td>", exported);
                }
            });
        }

        [Fact]
        public void RemoteCSharpScriptIsCheckedAndItsSyntaxErrorReported()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    d.Click("barbtnRemoteScripts_ItemClick");
                    Press(Child<frmRemoteScripts>(d), "btnAdd");
                    var editor = Child<frmRemoteScriptEditor>(d);
                    ((BaseEdit)Ctl(editor, "cbLanguage")).EditValue = ITGlobalEnums.ScriptLanguage.CSharp;
                    // The template button asks for a confirmation first, answered with Yes, before
                    // it copies the template.
                    NextMessage("Yes");
                    Press(editor, "btnCopyTemplate");
                    // Single proves that adding created exactly one remote script, the one the
                    // editor edits.
                    var script = GlobalCore.Program.listRemoteScripts.Cast<EvneNex.RemoteScripts.ITRemoteScript>().Single();
                    Assert.Contains("class OmniServerScript", script.RemoteScript.PropertyScript);

                    var message = NextMessage();
                    Press(editor, "btnSyntaxCheck");
                    Assert.Equal("Syntax OK", message());

                    ((Veldevik.Editor.SyntaxEdit)Member(editor, "syntaxEdit")).Text = script.RemoteScript.PropertyScript.Replace("return \"Result\";", "return \"Result\"");
                    message = NextMessage();
                    Press(editor, "btnSyntaxCheck");
                    Assert.Matches(@"^Error CS\d+, Line \d+, Column \d+: ", message());
                }
            });
        }

        [Fact]
        public void DataProcessingGpsPrintAndSupportFilesAreKeptInTheProgram()
        {
            TestHelpers.OnUiThread(() =>
            {
                string file;
                using (var d = new DesignerWindow())
                {
                    file = Path.Combine(d.Dir, "settings.itbx");
                    GlobalCore.Program.sProgramFullPath = file;
                    d.OpenLayout(0);
                    d.Click("navBarItemTextbox_LinkClicked");

                    d.Click("barbtnConfigureReceive_ItemClick");
                    var receive = Child<frmConfigureReceive>(d);
                    ((BaseEdit)Ctl(receive, "cbDownloadType")).EditValue = ITGlobalEnums.DownloadType.Database;
                    Assert.True(Ctl(receive, "grpDatabase").Enabled);
                    // Adds Timestamp and then Prompt1.Text1; after Move up, the saved order puts
                    // Prompt1.Text1 first.
                    foreach (string field in new[] { "Timestamp", "Prompt1.Text1" })
                    {
                        ((BaseEdit)Ctl(receive, "cbFields")).EditValue = field;
                        Press(receive, "btnAddField");
                    }
                    Press(receive, "btnMoveUp");

                    // GPS tracking into a table of the test database, reached through ODBC.
                    using (var cn = new System.Data.Odbc.OdbcConnection(Tests.Server.OmniServerUnderTest.Odbc))
                    {
                        cn.Open();
                        // Dropping and recreating the table gives each run the same three columns
                        // and no rows.
                        new System.Data.Odbc.OdbcCommand("DROP TABLE IF EXISTS gps_track; CREATE TABLE gps_track (lat float, lon float, alias varchar(20))", cn).ExecuteNonQuery();
                    }
                    // The connection string is set before the form opens, because the form lists
                    // the tables it reaches through it.
                    GlobalCore.Program.gpsTrackingCfg.ConnectionString.DesignValue = Tests.Server.OmniServerUnderTest.Odbc;
                    d.Click("barbtnGPS_ItemClick");
                    var gps = Child<frmGPS>(d);
                    var tables = (ComboBoxEdit)Ctl(gps, "cbTable");
                    Assert.Contains("gps_track", tables.Properties.Items.Cast<object>());
                    // PostgreSQL's own catalog tables, such as pg_class, are not offered, only the
                    // user's.
                    Assert.DoesNotContain("pg_class", tables.Properties.Items.Cast<object>());
                    tables.SelectedIndex = tables.Properties.Items.IndexOf("gps_track");
                    var latitude = (ComboBoxEdit)Ctl(gps, "cbLatitudeField");
                    // Polled with Until, not checked at once, because the field list is filled
                    // only after a table is chosen.
                    Assert.True(Until(() => latitude.Properties.Items.Contains("lat")));
                    latitude.SelectedIndex = latitude.Properties.Items.IndexOf("lat");

                    d.Click("barbtnPrintFiles_ItemClick");
                    // The print file holds a reference to Prompt1.Text1 and is stored as it is,
                    // which the saved program shows.
                    File.WriteAllText(Path.Combine(d.Dir, "label.zpl"), "^XA^FD$Prompt1.Text1$^XZ");
                    WhenDialog(f => ChooseFile(f, Path.Combine(d.Dir, "label.zpl")));
                    Press(Child<frmPrintFiles>(d), "btnAdd");

                    d.Click("barbtnSupportFiles_ItemClick");
                    string outside = Path.Combine(TestHelpers.NewFolder(), "help.txt");
                    File.WriteAllText(outside, "help");
                    // The inner handler answers with Yes the question that comes after the file is
                    // chosen, because the file is outside the program's folder; it is then copied
                    // into d.Dir.
                    WhenDialog(f => { WhenDialog(m => PressButton(m, "Yes")); ChooseFile(f, outside); });
                    Press(Child<frmSupportFiles>(d), "btnAdd");
                    Assert.True(File.Exists(Path.Combine(d.Dir, "help.txt")));
                    Assert.True(d.Main.SaveProgram(false));
                }
                // Reloading from disk shows that every setting made above was saved with the
                // program.
                var saved = new ITProgramCore();
                Assert.True(saved.Load(file, false));
                Assert.Equal(ITGlobalEnums.DownloadType.Database, saved.DownloadType.DesignValue);
                Assert.Equal(new[] { "Prompt1.Text1", "Timestamp" }, saved.CustomOutputOrder.Cast<EvneNex.CustomOutputOrder.CustomOutputItem>().Select(i => i.DesignValue));
                Assert.Equal("gps_track", saved.gpsTrackingCfg.DatabaseTable.DesignValue);
                Assert.Equal("lat", saved.gpsTrackingCfg.MapLatitude.DesignValue);
                Assert.Equal("^XA^FD$Prompt1.Text1$^XZ", saved.listPrintFiles.Cast<EvneNex.PrintFiles.ITPrintFile>().Single().PrintFileData.DesignValue);
                Assert.Equal("help.txt", saved.listSupportFiles.Cast<EvneNex.SupportFiles.ITSupportFile>().Single().FileName.DesignValue);
            });
        }
    }
}
