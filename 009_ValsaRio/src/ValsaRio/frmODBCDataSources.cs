/*
 * Lists ODBC data sources by calling the driver manager in odbc32.dll and fills a list view with
 * name and driver. The entry matching DSNName, ignoring case, is selected on load. OK is enabled
 * only while a row is selected. OK or a double-click copies the selected name into DSNName. Any
 * exception during enumeration, such as the library not being found, is logged and leaves the list
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;

namespace ValsaRio
{
	/// <summary>
	/// Lets the user pick one of the ODBC data sources (user and system DSNs) that the ODBC driver
	/// manager knows. DSNName holds the data source to preselect, and the one picked on OK.
	/// </summary>
	public class frmODBCDataSources : XtraForm
	{
		public string DSNName = "";

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView lvDataSources;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colDriver;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

		#region ODBC driver manager
		/// <summary>
		/// These are the handle type, attribute, fetch direction and return code values defined by
		/// the ODBC API for the calls below.
		/// </summary>
		private const short SQL_HANDLE_ENV = 1;
		private const int SQL_ATTR_ODBC_VERSION = 200;
		private const int SQL_OV_ODBC3 = 3;
		private const ushort SQL_FETCH_NEXT = 1;
		private const ushort SQL_FETCH_FIRST = 2;
		private const short SQL_SUCCESS = 0;
		private const short SQL_SUCCESS_WITH_INFO = 1;

		[DllImport("odbc32.dll")]
		private static extern short SQLAllocHandle(short HandleType, IntPtr InputHandle, out IntPtr OutputHandle);

		[DllImport("odbc32.dll")]
		private static extern short SQLSetEnvAttr(IntPtr EnvironmentHandle, int Attribute, IntPtr Value, int StringLength);

		[DllImport("odbc32.dll")]
		private static extern short SQLFreeHandle(short HandleType, IntPtr Handle);

		[DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
		private static extern short SQLDataSources(IntPtr EnvironmentHandle, ushort Direction,
			StringBuilder ServerName, short BufferLength1, out short NameLength1Ptr,
			StringBuilder Description, short BufferLength2, out short NameLength2Ptr);

		/// <summary>
		/// The data sources as name and driver, in the order the driver manager gives them.
		/// </summary>
		public static List<KeyValuePair<string, string>> GetDataSources()
		{
			List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
			IntPtr hEnv;
			// If the environment handle cannot be allocated, the empty list is returned and
			// nothing is freed.
			if (SQLAllocHandle(SQL_HANDLE_ENV, IntPtr.Zero, out hEnv) != SQL_SUCCESS)
				return list;
			try
			{
				// The ODBC version is set on the environment before the enumeration calls. Its
				// return value is not checked.
				SQLSetEnvAttr(hEnv, SQL_ATTR_ODBC_VERSION, (IntPtr)SQL_OV_ODBC3, 0);
				// Each buffer holds 256 characters. A longer name comes back cut short with
				// SQL_SUCCESS_WITH_INFO, and it is still added below.
				StringBuilder sbName = new StringBuilder(256);
				StringBuilder sbDriver = new StringBuilder(256);
				short iNameLength, iDriverLength;
				// The first call asks for the first source and every later call for the next one.
				// The loop ends on the first return that is neither success code, such as the end
				// of the list or an error.
				ushort direction = SQL_FETCH_FIRST;
				while (true)
				{
					short ret = SQLDataSources(hEnv, direction, sbName, (short)sbName.Capacity, out iNameLength, sbDriver, (short)sbDriver.Capacity, out iDriverLength);
					if (ret != SQL_SUCCESS && ret != SQL_SUCCESS_WITH_INFO)
						break;
					list.Add(new KeyValuePair<string, string>(sbName.ToString(), sbDriver.ToString()));
					direction = SQL_FETCH_NEXT;
				}
			}
			finally
			{
				// The environment handle is freed even if an exception is thrown inside the loop.
				SQLFreeHandle(SQL_HANDLE_ENV, hEnv);
			}
			return list;
		}
		#endregion

		public frmODBCDataSources()
		{
			InitializeComponent();
		}

		private void frmODBCDataSources_Load(object sender, EventArgs e)
		{
			try
			{
				foreach (KeyValuePair<string, string> dsn in GetDataSources())
				{
					ListViewItem lvi = new ListViewItem(dsn.Key);
					lvi.SubItems.Add(dsn.Value);
					lvDataSources.Items.Add(lvi);
					// MultiSelect is off, so if several names match, only the last one selected
					// stays selected.
					if (string.Compare(dsn.Key, DSNName, true) == 0)
					{
						lvi.Selected = true;
						lvi.EnsureVisible();
					}
				}
			}
			catch (Exception ex)
			{
				// No ODBC driver manager on this machine: the list stays empty.
				ErrorLogging.LogException(ex);
			}
			// This runs after the list is filled, so OK reflects whether a preselection happened.
			UpdateStatus();
		}

		private void UpdateStatus()
		{
			btnOK.Enabled = lvDataSources.SelectedItems.Count > 0;
		}

		private void lvDataSources_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateStatus();
		}

		private void lvDataSources_DoubleClick(object sender, EventArgs e)
		{
			// A double-click on an empty part of the list leaves nothing selected, so OK is not
			// triggered.
			if (lvDataSources.SelectedItems.Count > 0)
				btnOK_Click(sender, e);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// This relies on OK being enabled only while a row is selected.
			DSNName = lvDataSources.SelectedItems[0].Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lvDataSources = new System.Windows.Forms.ListView();
			colName = new System.Windows.Forms.ColumnHeader();
			colDriver = new System.Windows.Forms.ColumnHeader();
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			SuspendLayout();
			lvDataSources.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvDataSources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colName, colDriver });
			lvDataSources.FullRowSelect = true;
			lvDataSources.HideSelection = false;
			lvDataSources.Location = new Point(12, 12);
			lvDataSources.MultiSelect = false;
			lvDataSources.Name = "lvDataSources";
			lvDataSources.Size = new Size(340, 200);
			lvDataSources.TabIndex = 0;
			lvDataSources.UseCompatibleStateImageBehavior = false;
			lvDataSources.View = View.Details;
			lvDataSources.SelectedIndexChanged += new EventHandler(lvDataSources_SelectedIndexChanged);
			lvDataSources.DoubleClick += new EventHandler(lvDataSources_DoubleClick);
			colName.Text = "Data Source";
			colName.Width = 150;
			colDriver.Text = "Driver";
			colDriver.Width = 170;
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point(196, 222);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 1;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(277, 222);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(364, 257);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(lvDataSources);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmODBCDataSources";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "ODBC Data Sources";
			Load += new EventHandler(frmODBCDataSources_Load);
			ResumeLayout(false);
		}
	}
}
