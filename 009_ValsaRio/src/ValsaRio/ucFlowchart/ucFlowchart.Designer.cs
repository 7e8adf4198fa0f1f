namespace ValsaRio.ucFlowchart
{
    partial class ucFlowchart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.vScrollBar = new DevExpress.XtraEditors.VScrollBar();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barbtnPromptInsertBefore = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptInsertAfter = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptCut = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barbtnPromptPasteAfter = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptRenamePrompt = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.LargeChange = 5;
            this.vScrollBar.Location = new System.Drawing.Point(133, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.ScrollBarAutoSize = true;
            this.vScrollBar.Size = new System.Drawing.Size(17, 150);
            this.vScrollBar.TabIndex = 0;
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barbtnPromptInsertBefore,
            this.barbtnPromptInsertAfter,
            this.barbtnPromptRemove,
            this.barbtnPromptCut,
            this.barbtnPromptCopy,
            this.barCheckItem1,
            this.barbtnPromptPasteAfter,
            this.barbtnPromptMoveUp,
            this.barbtnPromptMoveDown,
            this.barbtnPromptRenamePrompt});
            this.barManager.MaxItemId = 10;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 150);
            this.barDockControlBottom.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 150);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(150, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 150);
            // 
            // barbtnPromptInsertBefore
            // 
            this.barbtnPromptInsertBefore.Caption = "Insert Prompt Before";
            this.barbtnPromptInsertBefore.Glyph = global::ValsaRio.Properties.Resources.InsertBefore_16;
            this.barbtnPromptInsertBefore.Id = 0;
            this.barbtnPromptInsertBefore.Name = "barbtnPromptInsertBefore";
            this.barbtnPromptInsertBefore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptInsertBefore_ItemClick);
            // 
            // barbtnPromptInsertAfter
            // 
            this.barbtnPromptInsertAfter.Caption = "Insert Prompt After";
            this.barbtnPromptInsertAfter.Glyph = global::ValsaRio.Properties.Resources.InsertAfter_16;
            this.barbtnPromptInsertAfter.Id = 1;
            this.barbtnPromptInsertAfter.Name = "barbtnPromptInsertAfter";
            this.barbtnPromptInsertAfter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptInsertAfter_ItemClick);
            // 
            // barbtnPromptRemove
            // 
            this.barbtnPromptRemove.Caption = "Remove";
            this.barbtnPromptRemove.Glyph = global::ValsaRio.Properties.Resources.Remove_16;
            this.barbtnPromptRemove.Id = 2;
            this.barbtnPromptRemove.Name = "barbtnPromptRemove";
            this.barbtnPromptRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptRemove_ItemClick);
            // 
            // barbtnPromptCut
            // 
            this.barbtnPromptCut.Caption = "Cut";
            this.barbtnPromptCut.Glyph = global::ValsaRio.Properties.Resources.Cut_16;
            this.barbtnPromptCut.Id = 3;
            this.barbtnPromptCut.Name = "barbtnPromptCut";
            this.barbtnPromptCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptCut_ItemClick);
            // 
            // barbtnPromptCopy
            // 
            this.barbtnPromptCopy.Caption = "Copy";
            this.barbtnPromptCopy.Glyph = global::ValsaRio.Properties.Resources.Copy_16;
            this.barbtnPromptCopy.Id = 4;
            this.barbtnPromptCopy.Name = "barbtnPromptCopy";
            this.barbtnPromptCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptCopy_ItemClick);
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 5;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barbtnPromptPasteAfter
            // 
            this.barbtnPromptPasteAfter.Caption = "Paste After";
            this.barbtnPromptPasteAfter.Glyph = global::ValsaRio.Properties.Resources.Paste_16;
            this.barbtnPromptPasteAfter.Id = 6;
            this.barbtnPromptPasteAfter.Name = "barbtnPromptPasteAfter";
            this.barbtnPromptPasteAfter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptPasteAfter_ItemClick);
            // 
            // barbtnPromptMoveUp
            // 
            this.barbtnPromptMoveUp.Caption = "Move Up";
            this.barbtnPromptMoveUp.Glyph = global::ValsaRio.Properties.Resources.MoveUp_16;
            this.barbtnPromptMoveUp.Id = 7;
            this.barbtnPromptMoveUp.Name = "barbtnPromptMoveUp";
            this.barbtnPromptMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptMoveUp_ItemClick);
            // 
            // barbtnPromptMoveDown
            // 
            this.barbtnPromptMoveDown.Caption = "Move Down";
            this.barbtnPromptMoveDown.Glyph = global::ValsaRio.Properties.Resources.MoveDown_16;
            this.barbtnPromptMoveDown.Id = 8;
            this.barbtnPromptMoveDown.Name = "barbtnPromptMoveDown";
            this.barbtnPromptMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptMoveDown_ItemClick);
            // 
            // barbtnPromptRenamePrompt
            // 
            this.barbtnPromptRenamePrompt.Caption = "Rename Prompt...";
            this.barbtnPromptRenamePrompt.Glyph = global::ValsaRio.Properties.Resources.Rename_16;
            this.barbtnPromptRenamePrompt.Id = 9;
            this.barbtnPromptRenamePrompt.Name = "barbtnPromptRenamePrompt";
            this.barbtnPromptRenamePrompt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptRenamePrompt_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptInsertBefore),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptInsertAfter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptPasteAfter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptRenamePrompt, true)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.Popup += new System.EventHandler(this.popupMenu_Popup);
            this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu_BeforePopup);
            // 
            // ucFlowchart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "ucFlowchart";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucFlowchart_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucFlowchart_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ucFlowchart_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucFlowchart_MouseUp);
            this.Resize += new System.EventHandler(this.ucFlowchart_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.VScrollBar vScrollBar;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptInsertBefore;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptInsertAfter;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptRemove;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptCut;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptCopy;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptPasteAfter;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptMoveUp;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptMoveDown;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptRenamePrompt;
    }
}
