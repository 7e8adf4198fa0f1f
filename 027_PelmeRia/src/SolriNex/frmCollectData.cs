using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorsaTec.ITHardwareBase;
using EvneNex;
using System.Reflection;
using LandaTro.ucCollectData;

namespace SolriNex
{
  public partial class frmCollectData : System.Windows.Forms.Form
  {
    const int WM_SYSCOMMAND = 0x112;
    const int MF_SEPARATOR = 0x800;
    const int MF_BYPOSITION = 0x400;
    const int MF_STRING = 0x0;
    const int IDM_CONFIGURE = 1000;
    const int IDM_ABOUT = 1001;

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern bool InsertMenu(IntPtr hMenu, int wPosition, int wFlags,
       int wIDNewItem, string lpNewItem);

    ITProgramCore _progCollect;
    bool _bProgramLoaded = false;
    
    /// <summary>
    /// Whether or not to prompt for a password on form close
    /// If an external process is triggering the close, then the password
    /// prompt should be ignored since a user is not performing the close action
    /// </summary>
    private bool _bPromptOnClose = true;
    private string _ProgramRunning = "";

    /// <summary>
    /// Constructor
    /// </summary>
    public frmCollectData(string ProgramFileName)
    {
      InitializeComponent();
      _ProgramRunning = ProgramFileName;
      //Reset the form title based on the description if one is included in the assembly
      try
      {
        // Only a non-empty assembly description replaces the designer title. LoadAndCollect later
        // overwrites the title with the program name anyway.
        object[] objAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
        if (objAttributes.Length > 0)
        {
          AssemblyDescriptionAttribute attr = (AssemblyDescriptionAttribute)objAttributes[0];
          if (attr.Description != "")
          {
            this.Text = attr.Description;
          }
        }
      }
      catch
      {
        //OK to ignore...the default form title is kept
      }
      //Set the ICON built into the assembly
      try
      {
        Assembly myAssembly = Assembly.GetExecutingAssembly();
        // If the resource name does not match an embedded resource, the stream is null and the
        // Icon constructor throws. The catch then keeps the designer icon.
        System.IO.Stream myStream = myAssembly.GetManifestResourceStream("SolriNex.ITPCClient.ico");
        this.Icon = new Icon(myStream);
      }
      catch 
      { 
        //OK to ignore.  Use the VS embedded ICON if one is set 
      }
    }

    private void frmCollectData_Load(object sender, EventArgs e)
    {
      // Program.Main has loaded the settings and applied the command line's /Width: and /Height:
      // to them; loading them again here would put the saved size back.

      // With false, this returns the window's own system menu for editing. Reading Handle forces
      // the window handle to exist.
      try
      {
        IntPtr SysMenuHandle = GetSystemMenu(this.Handle, false);
        //Append a separator and menu items for configuring and displaying about form.
        InsertMenu(SysMenuHandle, 5, MF_BYPOSITION | MF_SEPARATOR, 0, string.Empty);
        InsertMenu(SysMenuHandle, 6, MF_BYPOSITION, IDM_CONFIGURE, "Configure...");
        InsertMenu(SysMenuHandle, 7, MF_BYPOSITION, IDM_ABOUT, "About...");
      }
      catch
      {
        //No user32 (Mono): Ctrl+Shift+C and Ctrl+Shift+A give the same commands (ProcessCmdKey)
      }

      // Fullscreen applies only when Maximized is also set. The border is set to None after the
      // normal border rules so that it wins.
      this.FormBorderStyle = Program.Settings.AllowResize ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
      this.MaximizeBox = Program.Settings.AllowResize;
      this.WindowState = Program.Settings.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
      //if the program is Maximized and the setting to fullscreen it is set, hide the caption bar (NONE) and 
      //keep the form in the maximized state
      if (Program.Settings.Maximized & Program.Settings.FullscreenOnMaximized)
      {
        this.FormBorderStyle = FormBorderStyle.None;
        this.WindowState = FormWindowState.Maximized;
      }
      LoadAndCollect(_ProgramRunning);
      // Set only after loading, so Resize events raised while the form is sized during load are
      // ignored by frmCollectData_Resize.
      _bProgramLoaded = true;
    }

    /// <summary>
    /// Also called on restart. Each call builds a new program core and replaces the global hardware
    /// object.
    /// </summary>
    private void LoadAndCollect(string strProgramFile)
    {
      _ProgramRunning = strProgramFile;
      _progCollect = new ITProgramCore();
      _progCollect.Load(strProgramFile,false);
      //Set the various delegates to and from the UserControl
      ucCollect.delShutdown = new ucCollectData.ShutdownDataCollectionDelgate(ShutdownDataCollection);
      
      // Must come after Load, because DetermineScreenSize reads the loaded prompt layouts.
      Size clientSizeOverride = DetermineScreenSize();
      
      //The hardware of a previous load (restart, or another program from frmMain) lets go of its serial port first
      if (ITHardwareBase.GlobalHardware != null && ITHardwareBase.GlobalHardware.HardwareScanner != null)
        ITHardwareBase.GlobalHardware.HardwareScanner.Disconnect();
      //Get a platform specific version of the hardware for the platform
      ITHardwareBase.GlobalHardware = new HardwarePCClient.ITHardwarePCClient(System.IO.Path.GetDirectoryName(strProgramFile));
      ITHardwareBase.GlobalHardware.ClientLanguage = (LanguageFile.Language)Program.Settings.ClientLanguage;
      ITHardwareBase.GlobalHardware.DeviceAlias = ITHardwareBase.GlobalHardware.DeviceAlias_Config = Program.Settings.Alias;
      
      //Set the screen dimensions
      ITHardwareBase.GlobalHardware.ScreenHeight = clientSizeOverride.Height;
      ITHardwareBase.GlobalHardware.ScreenWidth = clientSizeOverride.Width;
      //If the program is not registered, display a modal window prompting
      //the user.  
      if (!_progCollect.oemLicense.RegisteredProgram && !_progCollect.oemLicense.OEMLicensed)
      {
        MessageBox.Show(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.UnregisteredProgram));
      }
      
      //Set the hardware form to this object so prompts can be added to the UI
      //at run-time. In addition, set the serial scanner communication properties
      //(COM Port,Baud,Parity,Data Bits) that were stored in the settings.
      ((VeldeZo.ITHardwarePC)ITHardwareBase.GlobalHardware).CollectForm = this;
      ((HardwarePCClient.ITHardwarePCClient)ITHardwareBase.GlobalHardware).SetSerialScannerSettings(Program.Settings.ComPort, Program.Settings.ScannerType, Program.Settings.BaudRate, Program.Settings.DataBits, Program.Settings.Parity);
      ucCollect.OMNIServerAddress = Program.Settings.OMNIServerAddress;
      //Set the dimensions of the screen.
      ucCollect.SetScreenSize(ITHardwareBase.GlobalHardware.ScreenHeight, ITHardwareBase.GlobalHardware.ScreenWidth);
      //Resize the frame and title based on the dimensions in the build
      this.ClientSize = clientSizeOverride;
      // Replaces any title taken from the assembly description in the constructor.
      this.Text = _progCollect.ProgramName.DesignValue;
      //Store the size of the Client Frame for future use
      ITHardwareBase.GlobalHardware.ClientWidth = this.ClientSize.Width;
      ITHardwareBase.GlobalHardware.ClientHeight = this.ClientSize.Height;
      // Initialize must run before CollectData starts driving prompts.
      ucCollect.Initialize(_progCollect);
      //Now ready to BEGIN data collection in which all
      //events will drive user interaction.
      ucCollect.CollectData();
    }

    /// <summary>
    /// Ctrl+Shift+C (Configure...) and Ctrl+Shift+A (About...) send the system menu's commands,
    /// for where the system menu can't be extended.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      int iCommand = keyData == (Keys.Control | Keys.Shift | Keys.C) ? IDM_CONFIGURE : keyData == (Keys.Control | Keys.Shift | Keys.A) ? IDM_ABOUT : 0;
      if (iCommand == 0)
        return base.ProcessCmdKey(ref msg, keyData);
      Message m = Message.Create(this.Handle, WM_SYSCOMMAND, (IntPtr)iCommand, IntPtr.Zero);
      WndProc(ref m);
      return true;
    }

    protected override void WndProc(ref Message m)
    {
      // The two custom menu ids return without calling base. Every other message falls through to
      // base.WndProc.
      if (m.Msg == WM_SYSCOMMAND)
      {
        switch (m.WParam.ToInt32())
        {
          case (IDM_CONFIGURE):
            bool bAllowConfiguration = false;
            // Re-read from settings on every open, so a password changed in the configuration form
            // applies the next time.
            ITHardwareBase.GlobalHardware.UtilitiesPassword = Program.Settings.UtilitiesPassword;
            if (ITHardwareBase.GlobalHardware.UtilitiesPassword.Length > 0)
            {
              //Prompt for Password first
              using (frmPasswordPrompt frmPasswordPrompt = new frmPasswordPrompt(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.EnterPassword)))
              {
                // A cancelled dialog and a wrong password both deny access, with no message shown.
                if (frmPasswordPrompt.ShowDialog() == DialogResult.OK && frmPasswordPrompt.Password == ITHardwareBase.GlobalHardware.UtilitiesPassword)
                {
                  bAllowConfiguration = true;
                }
              }
            }
            else
            {
              //No Password
              bAllowConfiguration = true;
            }
            if (bAllowConfiguration)
            {
              using (frmConfiguration frmConfiguration = new frmConfiguration())
              {
                if (frmConfiguration.ShowDialog() == DialogResult.OK)
                {
                  //Reset the OMNIServerAddress on save
                  ucCollect.OMNIServerAddress = Program.Settings.OMNIServerAddress;
                  //Reset the screen size
                  Size clientSizeOverride = DetermineScreenSize();
                  //Set the screen dimensions
                  ITHardwareBase.GlobalHardware.ScreenHeight = clientSizeOverride.Height;
                  ITHardwareBase.GlobalHardware.ScreenWidth = clientSizeOverride.Width;
                  ((HardwarePCClient.ITHardwarePCClient)ITHardwareBase.GlobalHardware).SetSerialScannerSettings(Program.Settings.ComPort, Program.Settings.ScannerType, Program.Settings.BaudRate, Program.Settings.DataBits, Program.Settings.Parity);
                  ucCollect.SetScreenSize(ITHardwareBase.GlobalHardware.ScreenHeight, ITHardwareBase.GlobalHardware.ScreenWidth);
                  this.ClientSize = clientSizeOverride;
                  this.FormBorderStyle = Program.Settings.AllowResize ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
                  this.MaximizeBox = Program.Settings.AllowResize;
                  this.WindowState = Program.Settings.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
                    //if the program is Maximized and the setting to fullscreen it is set, hide the caption bar (NONE) and 
                    //keep the form in the maximized state
                    if (Program.Settings.Maximized & Program.Settings.FullscreenOnMaximized)
                    {
                        this.FormBorderStyle = FormBorderStyle.None;
                        this.WindowState = FormWindowState.Maximized;
                    }

                    // Called last, after the size, border and window state have all been applied.
                    ucCollect.LayoutChanged();
                }
              }
            }
            return;
          case (IDM_ABOUT):
            using (frmAbout frmAbout = new frmAbout())
            {
              frmAbout.ShowDialog();
              frmAbout.Dispose();
            }
            return;
        }
      }
      base.WndProc(ref m);
    }

    /// <summary>
    /// Determine the size to open the form to.  If the program.xml file
    /// includes a dimensions for the screen layout, use that if not
    /// use the settings dimensions
    /// </summary>
    private Size DetermineScreenSize()
    {
        // Default to the PocketPC standard
        Size clientSizeOverride = new System.Drawing.Size(240, 320);
        // Stays 240x320 when the program has no prompts, the first prompt has no layouts, or that
        // layout is not an ITPromptLayout. For example, a first layout of 480x640 gives a client
        // size of 480x640.
        if (Program.Settings.UseProgramDefaultSize)
        {
            if (_progCollect.listPrompts.Count>0)
            {
                //The first prompt in the prompts list contains the <layout> definition that 
                //details the size (in pixels) for the prompt screen. Use that screen if there
                if (_progCollect.listPrompts[0].listPromptLayouts.Count>0)
                {
                    EvneNex.PromptLayout.ITPromptLayout PromptLayout = _progCollect.listPrompts[0].listPromptLayouts[0] as EvneNex.PromptLayout.ITPromptLayout;
                    if (PromptLayout != null)
                        clientSizeOverride = PromptLayout.LayoutSize.DesignValue;
                }
            }
        }
        else
        {
            //Allow the user to set the screen size
            clientSizeOverride.Height = Program.Settings.ScreenHeight;
            clientSizeOverride.Width = Program.Settings.ScreenWidth;
        }
        return clientSizeOverride;
    }

    private void frmCollectData_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // False when an external ShutdownDataCollection call asked for no password. In that case the
      // form closes with no exit password check and no confirmation.
      if (_bPromptOnClose)
      {
        //If an exit password is set, the exit is cancelled until the user enters it
        string strPwdExit = _progCollect.PwdExit.RunningValue;
        if (!string.IsNullOrWhiteSpace(_progCollect.PwdExit.PropertyScript))
        {
            // A non-blank property script takes precedence over the running value of the exit
            // password.
            strPwdExit = _progCollect.ClientExecutePropertyScript(_progCollect.PwdExit, null);
        }
        if (strPwdExit.Trim().Length > 0)
        {
            using (frmExitPassword frmExitPassword = new frmExitPassword(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.EnterPassword)))
            {
                // Cancelling the dialog keeps the form open, just as a wrong password does.
                if (frmExitPassword.ShowDialog() == DialogResult.OK)
                {
                    if (frmExitPassword.Password != strPwdExit)
                    {
                        MessageBox.Show(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.IncorrectPassword));
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        else
        {
            if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null)
            {
                // A result of 2 keeps the form open. Any other result lets it close.
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyMessage(Properties.Resources.PCClient_CloseConfirm, Properties.Resources.PCClient_CloseConfirmTitle, "Yes", "No") == 2)
                {
                    e.Cancel = true;
                }
            }
        }
      }

      // Collection is only shut down when the close really goes ahead. A cancelled close leaves it
      // running.
      if (!e.Cancel)
      {
        ucCollect.ShutdownDataCollection(false, false);
      }
    }

    /// <summary>
    /// Delegate for external event calls to the main form for closing the program.  If bRestart is
    /// true, the files are reloaded.  Generally this is used to switch from a CONFIG.XML program to
    /// a programs that correspond to specific items.xml files
    /// </summary>
    /// <param name="bUsePassword">Whether or not the close event is requested by the user
    /// is prompt for a password - otherwise just close</param>
    /// <param name="bRestart">Whether or not to restart processing without closing the
    /// main form</param>
    public void ShutdownDataCollection(bool bUsePassword, bool bRestart)
    {
        // The flag is set back after a restart, so a later user close of this form is prompted again.
        _bPromptOnClose = bUsePassword;
        if (bRestart)
        {
            // The current collection is shut down before the same program file is reloaded. The
            // form stays open.
            ucCollect.ShutdownDataCollection(false, false);
            LoadAndCollect(_ProgramRunning);
            _bPromptOnClose = true;
        }
        else
        {
            this.Close();
        }
    }

    private void frmCollectData_KeyPress(object sender, KeyPressEventArgs e)
    {
      // 27 is the Escape character.
      if (e.KeyChar == 27)
      {
        //Swallow the escape key if the active prompt prevents closing on escape
        if (ucCollect.CollectActivePrompt.PreventCloseOnEscape.DesignValue)
        {
          e.Handled = true;
        }
      }
    }

    private void frmCollectData_Resize(object sender, EventArgs e)
    {
        if (!_bProgramLoaded)
            return;

        // Uses the form's real client size, so a user resize overrides DetermineScreenSize until
        // the next configuration save or restart.
        Size clientSize = this.ClientSize;

        //Set the screen dimensions
        ITHardwareBase.GlobalHardware.ScreenHeight = clientSize.Height;
        ITHardwareBase.GlobalHardware.ScreenWidth = clientSize.Width;

        ucCollect.SetScreenSize(ITHardwareBase.GlobalHardware.ScreenHeight, ITHardwareBase.GlobalHardware.ScreenWidth);
        ucCollect.LayoutChanged();
    }
    
    /// <summary>
    /// Runs the cradled event script when the power status changes.  
    /// </summary>
    public void PowerStatusChanged()
    {
        _progCollect.ClientExecutePropertyScript(_progCollect.CradledEvent, null);
    }

    private void ucCollect_MouseMove(object sender, MouseEventArgs e)
    {
        // Only the window state is checked here, not the Maximized setting.
        if (this.WindowState == FormWindowState.Maximized && Program.Settings.FullscreenOnMaximized)
        {
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                // In fullscreen, moving the pointer into the top 10 pixels brings the caption
                // back, and moving below 10 hides it again. At exactly 10 nothing changes.
                if (e.Y < 10)
                {
                    this.FormBorderStyle = Program.Settings.AllowResize ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
                }
            }
            else
            {
                if (e.Y > 10)
                {
                    this.FormBorderStyle = FormBorderStyle.None;
                }
            }
        }
    }
    
  }
}
