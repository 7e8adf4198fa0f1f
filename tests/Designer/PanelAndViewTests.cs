/*
 * Drives the designer's script tree, flowchart, Find panel, dock panel toggles, skin-dependent
 * ribbon items, Reset All Settings and error reporting through their private handlers, reached by
 * reflection. Each window test runs inside TestHelpers.OnUiThread around a DesignerWindow, and
 * every modal answer is queued with WhenDialog before the click that opens it, because that click
 * blocks in ShowDialog. The error test starts the reporting service as a separate mono process,
 * passing it the URL from the designer's config file, and then reads the log that process writes.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using EvneNex;
using Microsoft.Win32;
using ValsaRio;
using Xunit;
using static Tests.Designer.DesignerWindow;

namespace Tests.Designer
{
    // Jobs 11 and 12: the script tree, flowchart, find and panel buttons; skins, Reset All
    // Settings and error reports.
    public class PanelAndViewTests
    {
        /// <summary>
        /// Looks the field up on the owner's runtime type, public or not, through
        /// DesignerWindow.Field; an unknown name gives a null FieldInfo and so a
        /// NullReferenceException here.
        /// </summary>
        static object Get(object owner, string name) => Field(owner.GetType(), name).GetValue(owner);

        /// <summary>
        /// Matches by name alone, so an overloaded method name throws AmbiguousMatchException; the
        /// return value is dropped and, unlike DesignerWindow.Click, no messages are pumped
        /// afterwards.
        /// </summary>
        static void Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        [Fact]
        public void ScriptTreeFlowchartAndFindLeadToPromptsAndScripts()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    // A second prompt is inserted and a button is added to Prompt1's layout; that
                    // button becomes element 0, and its click script names Prompt2 so the tree and
                    // the search both have a reference to show.
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    d.OpenLayout(0);
                    d.Click("navBarItemButton_LinkClicked");
                    ITProperty clicked = Prompt(0).listElements.GetAt(0).ClickedEvent;
                    clicked.PropertyScript = "GoTo(\"Prompt2\")";
                    d.Main.RefreshScriptTree();

                    var tree = d.Get<ValsaRio.ucScriptTree.ucScriptTree>("ucScriptTree");
                    var nodes = AllNodes(((TreeView)Get(tree, "tvScript")).Nodes).ToList();
                    Assert.Contains(nodes, n => n.Text == "Prompt2");
                    // The script node is found by reference: its Tag must be the very property
                    // object, not an equal copy.
                    TreeNode scriptNode = nodes.First(n => n.Tag == clicked);
                    Invoke(tree, "tvScript_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(scriptNode, MouseButtons.Left, 2, 0, 0));
                    Assert.NotNull(d.Main.FindScriptEditorFormForProperty(clicked));

                    var flowchart = d.Get<ValsaRio.ucFlowchart.ucFlowchart>("ucFlowchart");
                    // Painting once into a throwaway bitmap runs the control's paint code before
                    // the box rectangles are read from its private list.
                    flowchart.RefreshFlowchart();
                    using (var bmp = new Bitmap(flowchart.Width, flowchart.Height)) flowchart.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                    object box = ((IList)Get(flowchart, "listPrompts")).Cast<object>().First(b => Get(b, "Prompt") == Prompt(1));
                    Rectangle r = (Rectangle)Get(box, "Rect");
                    // Clicks the centre of Prompt2's box; for a Rect of (10, 20, 100, 40) integer
                    // division gives the point (60, 40).
                    var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
                    Invoke(flowchart, "ucFlowchart_MouseDown", null, e);
                    Invoke(flowchart, "ucFlowchart_MouseUp", null, e);
                    Pump();
                    Assert.Same(Prompt(1), GlobalCore.SelectedPrompt);
                    Assert.NotNull(d.Main.FindPromptLayoutFormForPrompt(Prompt(1)));

                    d.Click("barbtnFind_ItemClick");
                    Assert.Equal(DockVisibility.Visible, d.Get<DockPanel>("dockPanelFind").Visibility);
                    var find = d.Get<ValsaRio.ucFind.ucFind>("ucFind1");
                    // The only hit expected is the clicked-event script, whose text contains the
                    // GoTo to Prompt2.
                    find.SetFindText("Prompt2");
                    find.Search();
                    var results = (ListView)Get(find, "lvResults");
                    Assert.Equal(1, results.Items.Count);
                    Assert.Same(clicked, results.Items[0].Tag);
                }
            });
        }

        /// <summary>
        /// Flattens the tree depth first, each node before its children; the recursion goes as deep
        /// as the tree does.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));

        [Fact]
        public void PanelsAreShownAndHiddenSkinsAreTakenAndResetForgetsTheSettings()
        {
            TestHelpers.OnUiThread(() =>
            {
                // On a first start (no layout saved) the floating Find panel stays hidden.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\ValsaRio\DockLayout", false);
                // A plain variable rather than using, because this window is disposed halfway
                // through and a second one is started.
                var d = new DesignerWindow();
                Assert.NotEqual(DockVisibility.Visible, d.Get<DockPanel>("dockPanelFind").Visibility);
                // Each pair is a ribbon handler and the dock panel field it toggles; two clicks
                // must change the visibility and then leave the panel Visible.
                foreach (var toggle in new[] { new[] { "barbtnFlowchart_ItemClick", "dockPanelFlowchart" }, new[] { "barbtnScriptTree_ItemClick", "dockPanelScriptTree" }, new[] { "barbtnScriptReference_ItemClick", "dockPanelFunctionRef" } })
                {
                    DockVisibility before = d.Get<DockPanel>(toggle[1]).Visibility;
                    d.Click(toggle[0]);
                    Assert.NotEqual(before, d.Get<DockPanel>(toggle[1]).Visibility);
                    d.Click(toggle[0]);
                    Assert.Equal(DockVisibility.Visible, d.Get<DockPanel>(toggle[1]).Visibility);
                }

                // The skin is set on the process-wide default look and feel, so it stays in effect
                // after this test.
                UserLookAndFeel.Default.SetSkinStyle("The Bezier");
                Assert.Equal(BarItemVisibility.Always, d.Get<BarItem>("bbiBezierSwatch").Visibility);
                UserLookAndFeel.Default.SetSkinStyle("Office 2019 Colorful");
                Assert.Equal(BarItemVisibility.Always, d.Get<BarItem>("bbiColorScheme").Visibility);
                Assert.Equal(BarItemVisibility.Never, d.Get<BarItem>("bbiBezierSwatch").Visibility);

                // Closing the window must leave a saved dock layout key in the current user's
                // registry.
                d.Dispose();
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"Software\ValsaRio\DockLayout"));
                d = new DesignerWindow();
                // Answering No keeps the designer open; answering Yes makes it close itself and
                // delete its whole settings key.
                WhenDialog(f => PressButton(f, "No"));
                d.Click("barbtnResetSettings_ItemClick");
                Assert.False(d.Main.IsDisposed);
                WhenDialog(f => PressButton(f, "Yes"));
                d.Click("barbtnResetSettings_ItemClick");
                Assert.True(d.Main.IsDisposed);
                Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\ValsaRio"));
                // A second Dispose skips Close because the form is already disposed, but still
                // restores XDG_DATA_HOME and drops pending dialog timers.
                d.Dispose();
            });
        }

        [Fact]
        public void ErrorsAreLoggedAndSentToTheReportServiceWhenChosen()
        {
            var config = new System.Xml.XmlDocument();
            // The designer's settings live in the standard .NET config file beside its assembly;
            // the XPath reads the value attribute of one appSettings entry.
            config.Load(typeof(frmMain).Assembly.Location + ".config");
            string url = config.SelectSingleNode("//appSettings/add[@key='BugzScoutURL']/@value").Value;
            Assert.StartsWith("http://localhost:", url);
            string dir = TestHelpers.NewFolder(), reports = Path.Combine(dir, "reports.log"), bad = Path.Combine(dir, "broken.itbx");
            File.WriteAllText(bad, "not a program");
            string service = Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "ErrorReportingService.exe");
            // The service takes the URL and the log path as its two arguments; quotes keep paths
            // with spaces in one argument.
            using (Process p = Process.Start(new ProcessStartInfo("mono", "\"" + service + "\" " + url + " \"" + reports + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    // ReadLine blocks until the service prints its first line, so the designer
                    // starts only after the service is ready.
                    Assert.StartsWith("Error report stand-in", p.StandardOutput.ReadLine());
                    TestHelpers.OnUiThread(() =>
                    {
                        using (var d = new DesignerWindow())
                        {
                            d.Get<BarCheckItem>("barCheckItemSendToBugzScout").Checked = true;
                            Assert.True(GlobalCore.ErrorReportingSendToFogbugz);
                            Form message = null;
                            WhenDialog(f => { message = f; PressButton(f, "OK"); });
                            // Loading a file that is not a program fails; the message captured on
                            // the way must be the designer's own error window.
                            Assert.False(d.Main.LoadProgramCheckChanges(bad));
                            Assert.IsType<frmErrorMessage>(message);
                            // Unchecked again before the window closes, reversing the change made
                            // at the start of the test.
                            d.Get<BarCheckItem>("barCheckItemSendToBugzScout").Checked = false;
                        }
                    });
                    // The report is written by another process, so the file is polled for rather
                    // than read at once.
                    Assert.True(TestHelpers.WaitFor(() => File.Exists(reports)));
                    Assert.Contains("Project: PriroVo Bug Reports\r\nArea: BugzScout", File.ReadAllText(reports));
                    Assert.Single(File.ReadAllLines(reports), l => l.StartsWith("Description: Exception"));
                }
                finally { p.Kill(); }
            }
        }
    }
}
