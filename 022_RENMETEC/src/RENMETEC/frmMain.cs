/*
 * Shows the list of program files in a selector control and opens a data collection dialog for
 * whichever one the user picks. The main menu opens tool dialogs for loading programs, sending
 * collected data to the PC, deleting data or programs, and configuration, which can sit behind a
 * password. While a tool dialog is shown modally, its ScreenResized method is kept in a delegate
 * field so that resizes of this window reach it. After each dialog closes, the window title is
 * restored and, where programs may have changed, the list is reloaded from the file system. A
 * context menu on the list creates a Start Menu shortcut that starts this executable with the
 * chosen program file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using LandaTro;
using NorsaTec;
using WCE50ClientCore;
using EvneNex;
using NorsaTec.ITHardwareBase;



namespace RENMETEC
{
	public class frmMain : Form
	{
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu;
        private MenuItem menuData;
        private MenuItem mnuSendToPC;
        private MenuItem mnuLoadProgram;
        private MenuItem menuUtilities;
        private MenuItem mnuDeleteCollectedData;
        private MenuItem mnuDeleteProgram;
        private MenuItem mnuConfiguration;
        private LandaTro.ucSelectProgram.ucSelectProgram ucSelectProgram;
        private ContextMenu contextMenu1;
        private MenuItem menuItemShortcut;
        private MenuItem menuItemCancel;
    
        string[] _Args = null;
        public delegate void ScreenResizedDelegate();
        /// <summary>
        /// Holds the ScreenResized method of the tool dialog that is currently shown modally. It is
        /// set just before ShowDialog and set back to null right after, so it is null whenever no
        /// such dialog is open.
        /// </summary>
        ScreenResizedDelegate _ScreenResized = null;

		public frmMain(string[] args)
		{
			// Required for Windows Form Designer support
			InitializeComponent();
            this._Args = args;
            // Makes the selector show contextMenu1 (Create Shortcut / Cancel) in place of its own
            // menu; this can only run after InitializeComponent, which creates both objects.
            this.ucSelectProgram.ContextMenuReplacement = this.contextMenu1;
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
            // Translated strings are applied before the list loads, so NoItemText is already set
            // if no program files are found.
            SetLanguageStrings();
            this.ucSelectProgram.LoadProgramListFromFileSystem();
		}


        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Releases the shared hardware object when the main window closes; the null check
            // skips this when no hardware object was ever set.
            if (ITHardwareBase.GlobalHardware != null)
            {
                ITHardwareBase.GlobalHardware.DeinitializeHardware();
            }
        }

        
        /// <summary>
        /// Replaces the designer's English texts with strings from LanguageFile; it runs on load
        /// and again after the configuration dialog closes.
        /// </summary>
        private void SetLanguageStrings()
        {
            this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProductName);
            this.menuData.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DataMenu);
            this.mnuLoadProgram.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.LoadProgram);
            this.mnuSendToPC.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.SendDataToPC);
            this.menuUtilities.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.UtilitiesMenu);
            this.mnuConfiguration.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Configuration);
            this.mnuDeleteCollectedData.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeleteData);
            this.mnuDeleteProgram.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeleteProgram);
            this.ucSelectProgram.NoItemText = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.NoProgramsFound);
            this.menuItemShortcut.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.CreateShortcut);
            this.menuItemCancel.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.Cancel);
        }


        private void ucSelectProgram_OnItemSelected(object sender, LandaTro.ucSelectProgram.SelectProgramEventArgs e)
        {
            // e.strFileName is the chosen program file, and the using block disposes the dialog
            // once it closes.
            using (frmCollectData dlg = new frmCollectData(e.strFileName))
            {
                dlg.Owner = this;
                dlg.ShowDialog();
                // Clears the selection so no item stays highlighted, then sets normal full-screen
                // mode before control returns to the list.
                this.ucSelectProgram.SelectedIndex = -1;
                ITHardwareBase.GlobalHardware.SetFullscreenMode(ITGlobalEnums.FullScreenMode.Normal);

            }

            // Restores the product name as the title; every dialog handler in this class does the
            // same once its dialog closes.
            this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProductName);
        }

        private void frmMain_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 27 is Escape. Because KeyPreview is on, the form sees the key before the
            // focused child control does and closes.
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }

        private void mnuConfiguration_Click(object sender, System.EventArgs e)
        {
            // Stays false unless no password is set or the entered one matches, so Cancel or a
            // wrong password only restores the title.
            bool bShowConfig = false;

            // An empty UtilitiesPassword opens configuration with no prompt at all.
            if (ITHardwareBase.GlobalHardware.UtilitiesPassword.Length > 0)
            {
                using (frmPasswordPrompt PasswordPrompt = new frmPasswordPrompt(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.EnterPassword)))
                {
                    if (PasswordPrompt.ShowDialog() == DialogResult.OK)
                    {
                        // This is plain string equality and is case-sensitive, so a stored "abc"
                        // does not match "ABC".
                        if (PasswordPrompt.Password == ITHardwareBase.GlobalHardware.UtilitiesPassword)
                        {
                            bShowConfig = true;
                        }
                    }
                }
                this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProductName);
            }
            else
            {
                bShowConfig = true;
            }

            if (bShowConfig == true)
            {
                using (frmConfiguration dlg = new frmConfiguration())
                {
                    dlg.Owner = this;
                    dlg.ShowDialog();

                }

                this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProductName);

                // Applies the taskbar and Start bar state for this form again after the dialog, as
                // frmMain_Activated does.
                clsFullscreenForm.SetTaskBarStartBarState(this);

                // Reads every translated string again, so the menus follow whichever language file
                // is current after configuration.
                SetLanguageStrings();
            }

            
        }

        private void mnuLoadProgram_Click(object sender, System.EventArgs e)
        {
            using (frmLoadProgram dlg1 = new frmLoadProgram(""))
            {
                dlg1.Owner = this;
                // Sends main-window resizes to the dialog while it is open. The field is cleared
                // afterwards so that Resize never calls into a disposed dialog.
                this._ScreenResized = new ScreenResizedDelegate(dlg1.ScreenResized);
                dlg1.ShowDialog();
                this._ScreenResized = null;
            }

            this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProductName);
            // Reloads and repaints the list so that newly loaded programs appear.
            this.ucSelectProgram.LoadProgramListFromFileSystem();
            this.ucSelectProgram.Invalidate();

        }

        private void frmMain_Activated(object sender, System.EventArgs e)
        {
            clsFullscreenForm.SetTaskBarStartBarState(this);
        }

        private void mnuSendToPC_Click(object sender, System.EventArgs e)
        {
            
            using (frmSendCollectedData dlg = new frmSendCollectedData(""))
            {
                dlg.Owner = this;
                this._ScreenResized = new ScreenResizedDelegate(dlg.ScreenResized);
                dlg.ShowDialog();
                this._ScreenResized = null;
            }
                
                
            this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProductName);


        }

        private void mnuDeleteCollectedData_Click(object sender, System.EventArgs e)
        {
            using (frmDeleteData dlg = new frmDeleteData())
            {
                dlg.Owner = this;
                this._ScreenResized = new ScreenResizedDelegate(dlg.ScreenResized);
                dlg.ShowDialog();
                this._ScreenResized = null;
            }
                
            this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProductName);
        }

        private void mnuDeleteProgram_Click(object sender, System.EventArgs e)
        {
            using (frmDeleteProgram dlg = new frmDeleteProgram())
            {
                dlg.Owner = this;
                this._ScreenResized = new ScreenResizedDelegate(dlg.ScreenResized);
                dlg.ShowDialog();
                this._ScreenResized = null;
            }

            this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProductName);
            // Reloads and repaints the list so that deleted programs disappear from it.
            this.ucSelectProgram.LoadProgramListFromFileSystem();
            this.ucSelectProgram.Invalidate();
        }

        private void menuItemShortcut_Click(object sender, EventArgs e)
        {
            // The selected item's ItemData is the program file path. It is loaded to get the
            // program name and also passed, as a bare file name, in the shortcut arguments.
            VeldeZo.GridView.GridViewItem item = this.ucSelectProgram.ItemAt(this.ucSelectProgram.SelectedIndex);

            EvneNex.ITProgramCore ProgramCore = new EvneNex.ITProgramCore();
            ProgramCore.Load(item.ItemData, true);

            string strLinkTarget = System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;

            string strLinkFolder = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
            // The shortcut is named after the program name's DesignValue; for example, "Pump"
            // gives StartMenu\Pump.lnk.
            string strShortCutFile = ProgramCore.ProgramName.DesignValue + ".lnk";
            string strLinkFile = System.IO.Path.Combine(strLinkFolder, strShortCutFile);

            // Only the file name follows /C, not its folder; for example, a path ending in
            // \Programs\Pump.prg gives "/C Pump.prg".
            string strProgramArguments = "/C " + System.IO.Path.GetFileName(item.ItemData);


            CreateShortcut.CreateLink(strLinkTarget, strLinkFile, strProgramArguments);


            // Clears the selection the context menu was opened for, so no item stays selected.
            this.ucSelectProgram.SelectedIndex = -1;
        }

        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            this.ucSelectProgram.SelectedIndex = -1;
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            // Does nothing while no tool dialog is open, because the field is null at that time.
            if (this._ScreenResized != null)
            {
                this._ScreenResized();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the Data and Utilities menus with their items, the two-item context menu, and the
        /// selector docked to fill the 240x268 client area; SetLanguageStrings replaces the English
        /// texts set here when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuData = new System.Windows.Forms.MenuItem();
            this.mnuSendToPC = new System.Windows.Forms.MenuItem();
            this.mnuLoadProgram = new System.Windows.Forms.MenuItem();
            this.menuUtilities = new System.Windows.Forms.MenuItem();
            this.mnuDeleteCollectedData = new System.Windows.Forms.MenuItem();
            this.mnuDeleteProgram = new System.Windows.Forms.MenuItem();
            this.mnuConfiguration = new System.Windows.Forms.MenuItem();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItemShortcut = new System.Windows.Forms.MenuItem();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.ucSelectProgram = new LandaTro.ucSelectProgram.ucSelectProgram();
            this.SuspendLayout();

            this.mainMenu.MenuItems.Add(this.menuData);
            this.mainMenu.MenuItems.Add(this.menuUtilities);

            this.menuData.MenuItems.Add(this.mnuSendToPC);
            this.menuData.MenuItems.Add(this.mnuLoadProgram);
            this.menuData.Text = "Data";

            this.mnuSendToPC.Text = "Send to the PC";
            this.mnuSendToPC.Click += new System.EventHandler(this.mnuSendToPC_Click);

            this.mnuLoadProgram.Text = "Load Program";
            this.mnuLoadProgram.Click += new System.EventHandler(this.mnuLoadProgram_Click);

            this.menuUtilities.MenuItems.Add(this.mnuDeleteCollectedData);
            this.menuUtilities.MenuItems.Add(this.mnuDeleteProgram);
            this.menuUtilities.MenuItems.Add(this.mnuConfiguration);
            this.menuUtilities.Text = "Utilities";

            this.mnuDeleteCollectedData.Text = "Delete Collected Data";
            this.mnuDeleteCollectedData.Click += new System.EventHandler(this.mnuDeleteCollectedData_Click);

            this.mnuDeleteProgram.Text = "Delete Program";
            this.mnuDeleteProgram.Click += new System.EventHandler(this.mnuDeleteProgram_Click);

            this.mnuConfiguration.Text = "Configuration";
            this.mnuConfiguration.Click += new System.EventHandler(this.mnuConfiguration_Click);

            this.contextMenu1.MenuItems.Add(this.menuItemShortcut);
            this.contextMenu1.MenuItems.Add(this.menuItemCancel);

            this.menuItemShortcut.Text = "Create Shortcut";
            this.menuItemShortcut.Click += new System.EventHandler(this.menuItemShortcut_Click);

            this.menuItemCancel.Text = "Cancel";
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);

            this.ucSelectProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSelectProgram.Location = new System.Drawing.Point(0, 0);
            this.ucSelectProgram.Name = "ucSelectProgram";
            this.ucSelectProgram.Size = new System.Drawing.Size(240, 268);
            this.ucSelectProgram.OnItemSelected += new LandaTro.ucSelectProgram.ucSelectProgram.ItemSelected(this.ucSelectProgram_OnItemSelected);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.ucSelectProgram);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMain_KeyPress);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.ResumeLayout(false);
        }
    }
}
