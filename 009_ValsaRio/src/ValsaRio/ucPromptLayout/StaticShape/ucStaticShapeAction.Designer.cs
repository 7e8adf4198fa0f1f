using EvneNex;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;
using System;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.StaticShape
{
    public class ucStaticShapeAction : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows
        private ITElement _Element = null;

        protected frmPromptLayout _ParentForm = null;

        public ucStaticShapeAction()
        {
            InitializeComponent();
        }

        public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;
            btnClickEvent.ToolTipController = TTC;
            btnDblClickEvent.ToolTipController = TTC;

            ITStaticShape S = _Element as ITStaticShape;
            if (S != null)
            {
                btnClickEvent.SetProperty(S.ClickedEvent);
                btnDblClickEvent.SetProperty(S.DoubleClickedEvent);
            }
        }

        private void ucStaticShapeAction_Load(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        public void UpdateStatus()
        {
            ITStaticShape S = _Element as ITStaticShape;
            if (S != null)
            {
                btnClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(S.ClickedEvent);
                btnDblClickEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(S.DoubleClickedEvent);
            }
        }
        #endregion

        #region Events
        private void btnClickEvent_Click(object sender, EventArgs e)
        {
            ITStaticShape S = _Element as ITStaticShape;
            if (S != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(S.ClickedEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void btnDblClickEvent_Click(object sender, EventArgs e)
        {
            ITStaticShape S = _Element as ITStaticShape;
            if (S != null && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.AddScriptEditorForm(S.DoubleClickedEvent, ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucStaticShapeAction));
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.btnDblClickEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            this.btnClickEvent = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.btnDblClickEvent);
            this.groupControl3.Controls.Add(this.btnClickEvent);
            this.groupControl3.Location = new System.Drawing.Point(3, 3);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(256, 103);
            this.groupControl3.TabIndex = 9;
            this.groupControl3.Text = "Events";
            // 
            // btnDblClickEvent
            // 
            this.btnDblClickEvent.Appearance.Options.UseTextOptions = true;
            this.btnDblClickEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDblClickEvent.ImageIndex = 0;
            this.btnDblClickEvent.ImageList = this.ilFunction;
            this.btnDblClickEvent.Location = new System.Drawing.Point(12, 61);
            this.btnDblClickEvent.Name = "btnDblClickEvent";
            this.btnDblClickEvent.Size = new System.Drawing.Size(131, 30);
            this.btnDblClickEvent.TabIndex = 2;
            this.btnDblClickEvent.Text = "On Double Click";
            this.btnDblClickEvent.Click += new System.EventHandler(this.btnDblClickEvent_Click);
            // 
            // btnClickEvent
            // 
            this.btnClickEvent.Appearance.Options.UseTextOptions = true;
            this.btnClickEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnClickEvent.ImageIndex = 0;
            this.btnClickEvent.ImageList = this.ilFunction;
            this.btnClickEvent.Location = new System.Drawing.Point(12, 25);
            this.btnClickEvent.Name = "btnClickEvent";
            this.btnClickEvent.Size = new System.Drawing.Size(131, 30);
            this.btnClickEvent.TabIndex = 1;
            this.btnClickEvent.Text = "On Click";
            this.btnClickEvent.Click += new System.EventHandler(this.btnClickEvent_Click);
            // 
            // ucStaticShapeAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl3);
            this.Name = "ucStaticShapeAction";
            this.Size = new System.Drawing.Size(264, 220);
            this.Load += new System.EventHandler(this.ucStaticShapeAction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private PropertyScriptToolTipButton btnDblClickEvent;
        private PropertyScriptToolTipButton btnClickEvent;
    }
}
