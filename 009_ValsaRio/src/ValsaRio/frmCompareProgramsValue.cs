/*
 * Shows one property's value from two programs in read-only text boxes, with the property name as
 * the window title.
 */
using System;
using System.Windows.Forms;

namespace ValsaRio
{
    public partial class frmCompareProgramsValue : DevExpress.XtraEditors.XtraForm
    {
        public frmCompareProgramsValue(string strPropertyName, string strProgramName1, string strValue1, string strProgramName2, string strValue2)
        {
            InitializeComponent();

            this.Text = strPropertyName;
            this.lbProgram1.Text = strProgramName1;
            this.tbValue1.Text = strValue1;
            this.lbProgram2.Text = strProgramName2;
            this.tbValue2.Text = strValue2;
        }

        /// <summary>
        /// Locks the height at its loaded size and lets the width grow without limit, so the
        /// anchored text boxes stretch only sideways.
        /// </summary>
        private void frmCompareProgramsValue_Load(object sender, EventArgs e)
        {
            this.MinimumSize = this.Size;
            this.MaximumSize = new System.Drawing.Size(int.MaxValue, this.Size.Height);
        }
    }
}
