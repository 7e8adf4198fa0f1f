/*
 * Hosts the server-status control, taking the window title from the assembly description and the
 * icon from an embedded resource, and forwards form load and closing to the control's OnNavigateTo
 * and OnNavigateFrom. Minimizing hides the form, and the window handle and every message go to the
 * system menu helper after the base form handles them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ConfigUtilityLib;

namespace BririFen
{
	public partial class frmMain : XtraForm
	{
		#region Class local variables

		private SystemMenuHelper _SysMenu = new SystemMenuHelper();

		#endregion
		#region Form Event Methods

		public frmMain()
		{
			InitializeComponent();

			// Without a non-empty description attribute, or on any error, the designer title
			// stays.
			try
			{
				object[] assemblyAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				if (assemblyAttributes.Length > 0)
				{
					AssemblyDescriptionAttribute assemblyDescriptionAttribute = (AssemblyDescriptionAttribute)assemblyAttributes[0];
					if (assemblyDescriptionAttribute.Description != "")
					{
						this.Text = assemblyDescriptionAttribute.Description;
					}
				}
			}
			catch
			{
			}

			try
			{
				Assembly imageAssembly = Assembly.GetExecutingAssembly();
				// A missing resource makes the Icon constructor throw; the catch then keeps the
				// designer icon.
				System.IO.Stream imageStream = imageAssembly.GetManifestResourceStream("BririFen.ITOmniSvrStatus.ico");
				this.Icon = new Icon(imageStream);
			}
			catch (Exception)
			{
			}
			
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			this.ucServerStatus1.OnNavigateTo();
		}

		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.ucServerStatus1.OnNavigateFrom();
		}

		private void frmMain_SizeChanged(object sender, EventArgs e)
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.Visible = false;
			}	
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Runs after base creation so the helper receives a valid handle.
			_SysMenu.OnHandleCreated(e, this.Handle);
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			_SysMenu.WndProc(ref m);
		}

		#endregion

	}
}
