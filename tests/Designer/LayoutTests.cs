/*
 * Drives the prompt layout designer through its own event handlers to check the toolbox, property
 * pages, device skins, mouse moves and resizes, the arrange commands and the element clipboard.
 * Each test runs on the UI thread inside a DesignerWindow, opens a prompt's layout form and
 * reaches private controls and fields by reflection. The helpers find the layout page on the
 * selected tab and its display control. They turn design coordinates into display pixels through
 * the display's skin and feed the display synthetic mouse events. Results are read back from
 * element layouts, the selection list, the change flag and the undo list.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvneNex.Elements;
using ValsaRio;
using ValsaRio.DisplaySkins;
using ValsaRio.ucPromptLayout;
using Xunit;
using static Tests.Designer.DesignerWindow;

namespace Tests.Designer
{
    // Jobs 5-9: layouts and skins, the toolbox, property pages, arrange, moving with the mouse,
    // elements on the clipboard.
    public class LayoutTests
    {
        // The first 17 are drawn in the layout.
        static readonly string[] Toolbox = { "Label", "Textbox", "Listbox", "Button", "Checkbox", "Combobox", "Calendar", "DateTime", "DigitalInk",
            "RadioButton", "Listview", "Gridview", "Image", "Shape", "Subprompt", "Textlist", "Status", "ImgCapture", "Timer", "Task", "SaveOnly", "GPS", "Popup" };

        /// <summary>
        /// Takes the first ucPromptLayout under the tab page currently selected in the form's
        /// layout tab control, so with more than one layout the helpers act on the one being shown.
        /// </summary>
        static ucPromptLayout Page(frmPromptLayout frm) =>
            AllControls(((DevExpress.XtraTab.XtraTabControl)Field(typeof(frmPromptLayout), "xtraTabControlLayout").GetValue(frm)).SelectedTabPage).OfType<ucPromptLayout>().First();

        /// <summary>
        /// The drawing surface inside that page; mouse events and bitmap draws go to this control.
        /// </summary>
        static ucPromptLayoutDisplay Display(frmPromptLayout frm) => AllControls(Page(frm)).OfType<ucPromptLayoutDisplay>().First();

        /// <summary>
        /// Calls a method by name whether it is public or not, which is how the tests reach private
        /// event handlers; the lookup ignores parameter types, so GetMethod throws an
        /// AmbiguousMatchException if the name is overloaded on the target type.
        /// </summary>
        static void Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        // The display's pixel for a point of the element's layout (fx, fy: 0 left/top .. 1 right/bottom).
        static Point At(frmPromptLayout frm, ITElementLayout l, double fx, double fy)
        {
            // Design units are scaled by the skin and then offset by the top-left of the client
            // area the skin draws into. Example: Left 20, Width 80 and fx 0.5 give 20 + 40 = 60
            // design units; with a scale width of 2 that is 120 pixels, plus ClientDimensions.X.
            var skin = (DisplaySkin)Field(typeof(ucPromptLayoutDisplay), "_skin").GetValue(Display(frm));
            return new Point(skin.ClientDimensions.X + (int)((l.Left.DesignValue + l.Width.DesignValue * fx) * skin.ScaleFactor.Width),
                             skin.ClientDimensions.Y + (int)((l.Top.DesignValue + l.Height.DesignValue * fy) * skin.ScaleFactor.Height));
        }

        /// <summary>
        /// Same mapping for a plain design point, used for rubber bands that start outside every
        /// element.
        /// </summary>
        static Point At(frmPromptLayout frm, int x, int y)
        {
            var skin = (DisplaySkin)Field(typeof(ucPromptLayoutDisplay), "_skin").GetValue(Display(frm));
            return new Point(skin.ClientDimensions.X + (int)(x * skin.ScaleFactor.Width), skin.ClientDimensions.Y + (int)(y * skin.ScaleFactor.Height));
        }

        /// <summary>
        /// Calls the display's own MouseDown, MouseMove or MouseUp handler with a single
        /// left-button event at the pixel, so no real mouse input or window focus is needed.
        /// </summary>
        static void Mouse(frmPromptLayout frm, string what, Point p) =>
            Invoke(Display(frm), "ucPromptLayoutDisplay_Mouse" + what, null, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));

        /// <summary>
        /// A press, a move half way, a move to the end and a release; the midpoint move gives the
        /// display motion between press and release before the final position arrives.
        /// </summary>
        static void Drag(frmPromptLayout frm, Point from, Point to)
        {
            Mouse(frm, "Down", from);
            Mouse(frm, "Move", new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2));
            Mouse(frm, "Move", to);
            Mouse(frm, "Up", to);
            // Pumps messages so that work queued by the handlers runs before the test reads the
            // result.
            Pump();
        }

        /// <summary>
        /// Sets the four design values directly, so each test starts from known numbers.
        /// </summary>
        static void Place(ITElementLayout l, int left, int top, int width, int height)
        {
            l.Left.DesignValue = left; l.Top.DesignValue = top; l.Width.DesignValue = width; l.Height.DesignValue = height;
        }

        /// <summary>
        /// Clicks every toolbox item in turn on the first prompt's layout: 23 kinds must give 23
        /// elements of 23 different types, and the last one added must be the only one selected.
        /// </summary>
        [Fact]
        public void ToolboxAddsEachElementKindAndTheLayoutDrawsThem()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    frmPromptLayout frm = d.OpenLayout(0);
                    foreach (string kind in Toolbox)
                        d.Click("navBarItem" + kind + "_LinkClicked");
                    // The element list is copied out by index so its count, types and last entry
                    // can be checked.
                    var elements = Enumerable.Range(0, Prompt(0).listElements.GetCount()).Select(i => Prompt(0).listElements.GetAt(i)).ToList();
                    Assert.Equal(23, elements.Count);
                    Assert.Equal(23, elements.Select(e => e.ElementType).Distinct().Count());
                    Assert.Same(elements.Last(), frm.listSelectedElements.Single());

                    // The display is refreshed and drawn into an off-screen bitmap before the
                    // renderers are checked.
                    frm.RefreshDisplay();
                    using (var bmp = new Bitmap(Display(frm).Width, Display(frm).Height))
                        Display(frm).DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                    foreach (ITElement e in elements.Take(17))
                        Assert.True(e.ElementRenderer != null, e.ElementName.DesignValue + " is not drawn");
                }
            });
        }

        /// <summary>
        /// For each toolbox kind, selects the new element, finds the single property page in the
        /// form's right panel, and proves that an edit made on the page reaches the element.
        /// </summary>
        [Fact]
        public void EachElementKindOpensItsPropertyPageAndThePageWritesBack()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    frmPromptLayout frm = d.OpenLayout(0);
                    foreach (string kind in Toolbox)
                    {
                        d.Click("navBarItem" + kind + "_LinkClicked");
                        ITElement el = Prompt(0).listElements.GetAt(Prompt(0).listElements.GetCount() - 1);
                        // The toolbox click already selects the new element, as the toolbox test
                        // shows; clearing the selection first makes the next call a real change of
                        // selection.
                        frm.ElementSelected(null);
                        frm.ElementSelected(el);
                        Pump();
                        Control panel2 = ((SplitContainer)Field(typeof(frmPromptLayout), "splitContainerControl").GetValue(frm)).Panel2;
                        ucPromptPropertiesBase page = panel2.Controls.OfType<ucPromptPropertiesBase>().Single();
                        Assert.EndsWith("Properties", page.GetType().Name);

                        // Write-back is tested in one of three ways, tried in order: a rename
                        // button under either handler name, then the position editor, and
                        // otherwise the page must be the GPS one.
                        ucElementPosition position = AllControls(page).OfType<ucElementPosition>().FirstOrDefault();
                        MethodInfo rename = page.GetType().GetMethod("btnChangePromptName_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                            ?? page.GetType().GetMethod("btnChangeElementName_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (rename != null)
                        {
                            // The rename dialog's answer is set up before the handler that opens
                            // it runs.
                            WhenDialog(f => { ((Control)Field(f.GetType(), "tbNewName").GetValue(f)).Text = "Renamed" + kind; PressButton(f, "OK"); });
                            rename.Invoke(page, new object[] { null, EventArgs.Empty });
                            Assert.Equal("Renamed" + kind, el.ElementName.DesignValue);
                        }
                        else if (position != null)
                        {
                            ((DevExpress.XtraEditors.BaseEdit)Field(typeof(ucElementPosition), "spinLeft").GetValue(position)).EditValue = 37;
                            // Setting the left spin editor to 37 must move the element's layout on
                            // this form to 37.
                            Assert.True(37 == d.Layout(el, frm).Left.DesignValue, kind + " page writes no position");
                        }
                        else
                        {
                            Assert.True(el is ITInputGPS, kind + " page has no rename or position");
                            // The GPS page is checked through its collect-speed box: flipping the
                            // box must flip the element's value.
                            var speed = (DevExpress.XtraEditors.CheckEdit)Field(page.GetType(), "chkCollectSpeed").GetValue(page);
                            bool before = ((ITInputGPS)el).CollectSpeed.DesignValue;
                            speed.Checked = !before;
                            Assert.Equal(!before, ((ITInputGPS)el).CollectSpeed.DesignValue);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Selecting any of these kinds must not count as an edit: the change flag stays false and
        /// the undo list keeps its length.
        /// </summary>
        [Fact]
        public void SelectingAnElementLeavesTheProgramUnchanged()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    frmPromptLayout frm = d.OpenLayout(0);
                    // The main form's private undo list, read by reflection so its steps can be
                    // counted.
                    var undo = (System.Collections.IList)Field(typeof(frmMain), "_UndoList").GetValue(d.Main);
                    foreach (string kind in new[] { "Label", "Textbox", "Checkbox", "Calendar", "DateTime", "DigitalInk", "Shape", "Textlist", "Status", "Button", "Gridview", "Listview", "Combobox", "Listbox" })
                    {
                        d.Click("navBarItem" + kind + "_LinkClicked");
                        ITElement el = Prompt(0).listElements.GetAt(Prompt(0).listElements.GetCount() - 1);
                        // Checkboxes are tried in push-button style.
                        if (el is ITInputCheckbox cb) cb.CheckboxStyle.DesignValue = ITInputCheckbox.CheckboxStyles.PushButton;
                        frm.ElementSelected(null);
                        // The flag and the undo count are taken after the element is added and
                        // deselected, so only the selection itself is measured.
                        d.Set("_bChangesMade", false);
                        int steps = undo.Count;
                        frm.ElementSelected(el);
                        Pump();
                        Assert.False(d.Get<bool>("_bChangesMade"), kind + " marked changed");
                        Assert.True(steps == undo.Count, kind + " recorded undo steps");
                    }
                }
            });
        }

        /// <summary>
        /// Adds two fields to a grid and then a list view, moves the second field up and down, and
        /// checks that the selection and the text editor follow the moved field.
        /// </summary>
        [Fact]
        public void AGridOrListviewFieldMovedUpOrDownStaysTheOneInTheEditors()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    frmPromptLayout frm = d.OpenLayout(0);
                    foreach (string kind in new[] { "Gridview", "Listview" })
                    {
                        d.Click("navBarItem" + kind + "_LinkClicked");
                        ITElement el = Prompt(0).listElements.GetAt(Prompt(0).listElements.GetCount() - 1);
                        frm.ElementSelected(null);
                        frm.ElementSelected(el);
                        Pump();
                        Control panel2 = ((SplitContainer)Field(typeof(frmPromptLayout), "splitContainerControl").GetValue(frm)).Panel2;
                        // The fields editor is the control whose type name is
                        // ucInputGridviewFields or ucInputListviewFields; its tab page is selected
                        // through the parent tab control before the editor is used.
                        Control page = AllControls(panel2).Single(c => c.GetType().Name == "ucInput" + kind + "Fields");
                        ((DevExpress.XtraTab.XtraTabControl)page.Parent.Parent).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page.Parent;
                        Pump();
                        var text = (DevExpress.XtraEditors.BaseEdit)Field(page.GetType(), "tbFixedText").GetValue(page);
                        foreach (string t in new[] { "A", "B" })
                        {
                            // Each added field is switched from a value-file field to fixed text,
                            // so the first field gets A and the second gets B.
                            Invoke(page, "btnAdd_Click", null, EventArgs.Empty);
                            ((DevExpress.XtraEditors.BaseEdit)Field(page.GetType(), "rbUseValFileField").GetValue(page)).EditValue = false;
                            text.Text = t;
                        }
                        // The element's private field list; fields[1] is the field given B.
                        var fields = (System.Collections.IList)Field(el.GetType(), "listFields").GetValue(el);
                        object b = fields[1];
                        foreach (string move in new[] { "Up", "Down" })
                        {
                            Invoke(page, "btnMoveField" + move + "_Click", null, EventArgs.Empty);
                            Pump();
                            // Up puts B at index 0 and Down puts it back at 1; after each move B
                            // must still be the selected field and the editor must still show its
                            // text.
                            Assert.Same(b, fields[move == "Up" ? 0 : 1]);
                            Assert.Same(b, Field(el.GetType(), "SelectedField").GetValue(el));
                            Assert.Equal("B", text.Text);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Writes a device config of ten devices into a temp folder and runs the designer there.
        /// Each device is 240 by 320, with types 101 to 110 and screen types 1 to 10. The test adds
        /// a second layout for a chosen screen size and draws the display in each device's skin.
        /// </summary>
        [Fact]
        public void LayoutsAreAddedPerScreenSizeAndDrawnInEachDeviceSkin()
        {
            string dir = TestHelpers.NewFolder(), cwd = Environment.CurrentDirectory;
            // Expected skin for screen types 1 to 10, indexed by i - 1; WCE is expected for both
            // type 1 and type 3.
            string[] skins = { "WCE", "WM5", "WCE", "PC", "WM6", "WEH", "Android2", "Android4", "Android5", "IOS8" };
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "Clients", "Devices"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "Clients", "Devices", "ClientConfig.cfgx"), "<Config>" + string.Concat(Enumerable.Range(1, 10).Select(i =>
                "<Device><Name>Device " + i + "</Name><DeviceType>" + (100 + i) + "</DeviceType><ScreenType>" + i + "</ScreenType><ScreenWidth>240</ScreenWidth><ScreenHeight>320</ScreenHeight><CaptionHeight>26</CaptionHeight><TaskbarHeight>26</TaskbarHeight></Device>")) + "</Config>");
            // The current directory is changed for the designer's run and restored in finally, so
            // later tests don't start in the temp folder.
            Environment.CurrentDirectory = dir;
            try
            {
                TestHelpers.OnUiThread(() =>
                {
                    using (var d = new DesignerWindow())
                    {
                        frmPromptLayout frm = d.OpenLayout(0);
                        d.Click("navBarItemLabel_LinkClicked");
                        // Answers the device list dialog that adding a layout opens: the fifth
                        // entry is chosen by double-click and saved.
                        WhenDialog(f =>
                        {
                            var list = (ListBox)Field(f.GetType(), "ilbDevices").GetValue(f);
                            list.SelectedIndex = 4; // Android phone portrait, 480x800
                            Invoke(f, "ilbDevices_DoubleClick", null, EventArgs.Empty);
                            PressButton(f, "Save");
                        });
                        Invoke(Page(frm), "mnuAddLayout_ItemClick", null, null);
                        // Adding the layout gives two layouts, sized from the chosen device, and
                        // the existing label must have a layout in the new one.
                        Assert.Equal(2, Prompt(0).listPromptLayouts.Count);
                        Assert.Equal(new Size(480, 800), frm.GetCurrentlySelectedLayout().LayoutSize.DesignValue);
                        Assert.NotNull(d.Layout(Prompt(0).listElements.GetAt(0), frm));

                        var tree = d.Get<ValsaRio.ucDeviceTree.ucDeviceTree>("ucDeviceTree");
                        for (int i = 1; i <= 10; i++)
                        {
                            // Each device is selected in the tree and confirmed through the device
                            // type editor's close-up handler, so the program's device type becomes
                            // 100 + i.
                            tree.SelectDevice(d.Main.DeviceCfgList.GetDeviceFromDeviceType(100 + i));
                            d.Click("repositoryDeviceType_CloseUp", null);
                            Assert.Equal(100 + i, GlobalCore.Program.DeviceType.DesignValue);
                            Page(frm).UpdateStatus();
                            // After UpdateStatus the page's skin type name must be DisplaySkin
                            // plus the expected entry; the bitmap draw then checks that this skin
                            // can paint.
                            var skin = Field(typeof(ucPromptLayout), "_skin").GetValue(Page(frm));
                            Assert.Equal("DisplaySkin" + skins[i - 1], skin.GetType().Name);
                            using (var bmp = new Bitmap(Display(frm).Width, Display(frm).Height))
                                Display(frm).DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                        }

                        // Deleting a layout asks for confirmation; answering Yes must leave one
                        // layout.
                        WhenDialog(f => PressButton(f, "Yes"));
                        Invoke(Page(frm), "mnuDeleteLayout_ItemClick", null, null);
                        Assert.Equal(1, Prompt(0).listPromptLayouts.Count);
                    }
                });
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        /// <summary>
        /// Drags a label by its centre and then by its bottom-right corner, then undoes both steps
        /// in reverse order.
        /// </summary>
        [Fact]
        public void ElementsAreMovedAndResizedWithTheMouseAndTheChangesUndone()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    frmPromptLayout frm = d.OpenLayout(0);
                    d.Click("navBarItemLabel_LinkClicked");
                    ITElement label = Prompt(0).listElements.GetAt(0);
                    ITElementLayout l = d.Layout(label, frm);
                    // The label starts at 20,20 at 80 by 30, with nothing selected and the change
                    // flag cleared.
                    Place(l, 20, 20, 80, 30);
                    frm.listSelectedElements.Clear();
                    frm.RefreshDisplay();
                    d.Set("_bChangesMade", false);

                    // A drag from the centre moves the element, and pressing on an unselected
                    // element also selects it and marks the program changed.
                    Point start = At(frm, l, 0.5, 0.5);
                    Drag(frm, start, new Point(start.X + 30, start.Y + 20));
                    Assert.Same(label, frm.listSelectedElements.Single());
                    Assert.True(l.Left.DesignValue > 20 && l.Top.DesignValue > 20);
                    Assert.True(d.Get<bool>("_bChangesMade"));
                    int left = l.Left.DesignValue, top = l.Top.DesignValue;

                    // A drag from the bottom-right corner resizes the element and keeps its Left.
                    Point corner = At(frm, l, 1, 1);
                    Drag(frm, corner, new Point(corner.X + 20, corner.Y + 10));
                    Assert.True(l.Width.DesignValue > 80 && l.Height.DesignValue > 30);
                    Assert.Equal(left, l.Left.DesignValue);

                    // The first undo reverts only the resize and keeps the moved position; the
                    // second reverts the move to 20,20.
                    d.Click("barbtnUndo_ItemClick");
                    Assert.Equal(new[] { left, top, 80, 30 }, new[] { l.Left.DesignValue, l.Top.DesignValue, l.Width.DesignValue, l.Height.DesignValue });
                    d.Click("barbtnUndo_ItemClick");
                    Assert.Equal(new[] { 20, 20 }, new[] { l.Left.DesignValue, l.Top.DesignValue });
                }
            });
        }

        /// <summary>
        /// Inserts a second prompt with one label, then lays out three labels on the first prompt,
        /// selects them and runs the arrange commands. The result is then flowed to the other
        /// prompt and one step undone.
        /// </summary>
        [Fact]
        public void ArrangeAlignsSizesSpacesCentresAndFlowsTheSelection()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    // The second prompt is given its label first, so the flow has an element there
                    // to receive the layout.
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    frmPromptLayout other = d.OpenLayout(1);
                    d.Click("navBarItemLabel_LinkClicked");
                    frmPromptLayout frm = d.OpenLayout(0);
                    for (int i = 0; i < 3; i++) d.Click("navBarItemLabel_LinkClicked");
                    var ls = Enumerable.Range(0, 3).Select(i => d.Layout(Prompt(0).listElements.GetAt(i), frm)).ToArray();
                    Place(ls[0], 20, 20, 50, 20);
                    Place(ls[1], 50, 60, 70, 20);
                    Place(ls[2], 40, 160, 60, 20);
                    frm.listSelectedElements.Clear();
                    frm.RefreshDisplay();

                    // A rubber band around the three selects them; a click on the first makes it the primary.
                    Drag(frm, At(frm, 2, 2), At(frm, 150, 200));
                    Assert.Equal(3, frm.listSelectedElements.Count);
                    Mouse(frm, "Down", At(frm, ls[0], 0.5, 0.5));
                    Mouse(frm, "Up", At(frm, ls[0], 0.5, 0.5));
                    Assert.Same(Prompt(0).listElements.GetAt(0), frm.listSelectedElements[0]);

                    // The primary is the reference: AlignLeft takes its Left of 20 and SameWidth
                    // its width of 50.
                    d.Click("barBtnAlignLeft_ItemClick");
                    Assert.All(ls, l => Assert.Equal(20, l.Left.DesignValue));
                    d.Click("barbtnSameWidth_ItemClick");
                    Assert.All(ls, l => Assert.Equal(50, l.Width.DesignValue));
                    d.Click("barbtnSpaceEvenlyDown_ItemClick");
                    // With equal heights the tops come out evenly spaced between the first and
                    // last: 20 + (160 - 20) / 2 = 90.
                    Assert.Equal(new[] { 20, 90, 160 }, ls.Select(l => l.Top.DesignValue));
                    d.Click("barbtnAlignCenter_ItemClick");
                    d.Click("barbtnCenterHorz_ItemClick");
                    // Centring puts the 50-wide primary in the middle of the layout; for example,
                    // a 240-wide layout gives (240 - 50) / 2 = 95.
                    Assert.Equal((frm.GetCurrentlySelectedLayout().LayoutSize.DesignValue.Width - 50) / 2, ls[0].Left.DesignValue);

                    // Flowing copies the primary's Left, Top and width to the label on the second
                    // prompt.
                    d.Click("barbtnMultiFlowPrompts_ItemClick");
                    ITElementLayout copied = d.Layout(Prompt(1).listElements.GetAt(0), other);
                    Assert.Equal(new[] { ls[0].Left.DesignValue, ls[0].Top.DesignValue, 50 }, new[] { copied.Left.DesignValue, copied.Top.DesignValue, copied.Width.DesignValue });

                    // Left 20 is the value from AlignLeft, before the two centring commands, and
                    // one undo after the flow must bring it back.
                    d.Click("barbtnUndo_ItemClick");
                    Assert.Equal(20, ls[0].Left.DesignValue);
                }
            });
        }

        /// <summary>
        /// Runs AlignLeft and SameWidth on two labels and checks that each undo reverts exactly one
        /// command. The second label goes from Left 50 and width 70 to 20 and 50. One undo gives 20
        /// and 70, and a second gives 50 and 70.
        /// </summary>
        [Fact]
        public void EachArrangeCommandIsUndoneOnItsOwn()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    frmPromptLayout frm = d.OpenLayout(0);
                    for (int i = 0; i < 2; i++) d.Click("navBarItemLabel_LinkClicked");
                    var ls = Enumerable.Range(0, 2).Select(i => d.Layout(Prompt(0).listElements.GetAt(i), frm)).ToArray();
                    Place(ls[0], 20, 20, 50, 20);
                    Place(ls[1], 50, 60, 70, 20);
                    frm.listSelectedElements.Clear();
                    frm.RefreshDisplay();
                    // The band from 2,2 to 150,100 encloses both labels, and the click on the
                    // first label makes it the primary.
                    Drag(frm, At(frm, 2, 2), At(frm, 150, 100));
                    Mouse(frm, "Down", At(frm, ls[0], 0.5, 0.5));
                    Mouse(frm, "Up", At(frm, ls[0], 0.5, 0.5));

                    d.Click("barBtnAlignLeft_ItemClick");
                    d.Click("barbtnSameWidth_ItemClick");
                    Assert.Equal(new[] { 20, 50 }, new[] { ls[1].Left.DesignValue, ls[1].Width.DesignValue });
                    d.Click("barbtnUndo_ItemClick");
                    Assert.Equal(new[] { 20, 70 }, new[] { ls[1].Left.DesignValue, ls[1].Width.DesignValue });
                    d.Click("barbtnUndo_ItemClick");
                    Assert.Equal(new[] { 50, 70 }, new[] { ls[1].Left.DesignValue, ls[1].Width.DesignValue });
                }
            });
        }

        /// <summary>
        /// Copies and pastes a button, cuts the copy into a second prompt, then removes the
        /// original and undoes the removal.
        /// </summary>
        [Fact]
        public void ElementsAreCutCopiedAndPastedAndARemovalUndone()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    frmPromptLayout frm = d.OpenLayout(0);
                    d.Click("navBarItemButton_LinkClicked");
                    ITElement button = Prompt(0).listElements.GetAt(0);
                    // The click script is set so the test can check that a paste carries scripts
                    // along.
                    button.ClickedEvent.PropertyScript = "GoTo(\"Prompt2\")";

                    d.Click("barButtonClipboardCopy_ItemClick");
                    d.Click("barButtonClipboardPaste_ItemClick");
                    Assert.Equal(2, Prompt(0).listElements.GetCount());
                    ITElement copy = Prompt(0).listElements.GetAt(1);
                    Assert.Equal("Button2", copy.ElementName.DesignValue);
                    Assert.Equal("GoTo(\"Prompt2\")", copy.ClickedEvent.PropertyScript);
                    // The paste takes the next free name and sits 10 design units to the right of
                    // its source.
                    Assert.Equal(d.Layout(button, frm).Left.DesignValue + 10, d.Layout(copy, frm).Left.DesignValue);

                    // Cut takes the selected element, which is the pasted copy, and leaves the
                    // original.
                    d.Click("barButtonClipboardCut_ItemClick");
                    Assert.Equal(1, Prompt(0).listElements.GetCount());
                    frmPromptLayout frm2 = d.OpenLayout(1);
                    d.Click("barButtonClipboardPaste_ItemClick");
                    Assert.Equal("Button2", Prompt(1).listElements.GetAt(0).ElementName.DesignValue);

                    d.OpenLayout(0);
                    // Remove works on the selection, so the button is selected first; the undo
                    // must restore the same object, not a copy.
                    frm.SelectElement(button);
                    frm.RibbonOperation(frmMain.RibbonOperations.Remove);
                    Assert.Equal(0, Prompt(0).listElements.GetCount());
                    d.Click("barbtnUndo_ItemClick");
                    Assert.Same(button, Prompt(0).listElements.GetAt(0));
                }
            });
        }
    }
}
