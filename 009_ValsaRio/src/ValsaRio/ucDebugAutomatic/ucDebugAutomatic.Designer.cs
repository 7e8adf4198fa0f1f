using System;
using System.Threading;
using System.Windows.Forms;

namespace ValsaRio.ucDebugAutomatic
{
    public partial class ucDebugAutomatic : DevExpress.XtraEditors.XtraUserControl
    {
        private TalnoVik.TalnoVik _se;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lvAutomatic;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValue;

        public ucDebugAutomatic()
        {
            InitializeComponent();
        }

        public void Enable(TalnoVik.TalnoVik se)
        {
            _se = se;
        }

        public void RefreshAutomaticList()
        {
            if (_se != null) {
                UpdateAutomaticList(_se.GlobalVariables, _se.LocalVariables);
            }
        }   

        delegate void AddListItemDelegate(string strKey, string strValue);
        delegate void SortListDelegate();

        internal void UpdateAutomaticList(TalnoVik.VariableList GlobalVariables, TalnoVik.VariableList LocalVariables)
        {
            this.lvAutomatic.Items.Clear();

            TalnoVik.VariableList[] oParam = new TalnoVik.VariableList[2];

            oParam[0] = GlobalVariables;
            oParam[1] = LocalVariables;

            ThreadPool.QueueUserWorkItem(this.FillLists, oParam);
        }

        private void FillLists(object oParam)
        {
            //This runs through the lists of variables in the background and adds them to the list view
            object oVariableElement = null;
            string strElement = "";
            string strValue = "";

            try {
                TalnoVik.VariableList[] VariableLists = oParam as TalnoVik.VariableList[];

                // GlobalVariables and then Local Variables
                TalnoVik.VariableList VariableList = VariableLists[0];
                lock (VariableList) {
                    oVariableElement = VariableLists[0].GetEnumerator();
                    while (VariableLists[0].GetNextVariable(ref oVariableElement, ref strElement, ref strValue)) {
                        AddListItem(strElement, strValue);
                    }
                }

                VariableList = VariableLists[1];
                lock (VariableList) {
                    oVariableElement = VariableLists[1].GetEnumerator();
                    while (VariableLists[1].GetNextVariable(ref oVariableElement, ref strElement, ref strValue)) {
                        AddListItem(strElement, strValue);
                    }
                }

                SortList();
            } catch (Exception ex) {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private void AddListItem(string strKey, string strValue)
        {
            if (this.InvokeRequired) {
                base.Invoke(new AddListItemDelegate(AddListItem), new object[] { strKey, strValue });
                return;
            }

            ListViewItem lvi = new ListViewItem(strKey);
            lvi.SubItems.Add(strValue);
            this.lvAutomatic.Items.Add(lvi);
            lvi.EnsureVisible();
        }

        private void SortList()
        {
            if (this.InvokeRequired) {
                base.Invoke(new SortListDelegate(SortList));
                return;
            }

            this.lvAutomatic.Sort();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvAutomatic = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvAutomatic
            // 
            this.lvAutomatic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colValue});
            this.lvAutomatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAutomatic.FullRowSelect = true;
            this.lvAutomatic.GridLines = true;
            this.lvAutomatic.Location = new System.Drawing.Point(0, 0);
            this.lvAutomatic.MultiSelect = false;
            this.lvAutomatic.Name = "lvAutomatic";
            this.lvAutomatic.Size = new System.Drawing.Size(198, 85);
            this.lvAutomatic.TabIndex = 2;
            this.lvAutomatic.UseCompatibleStateImageBehavior = false;
            this.lvAutomatic.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 100;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 150;
            // 
            // ucDebugAutomatic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvAutomatic);
            this.Name = "ucDebugAutomatic";
            this.Size = new System.Drawing.Size(198, 85);
            this.ResumeLayout(false);
        }
    }
}
