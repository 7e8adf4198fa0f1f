/*
 * Runs the server's tray-resident status window: on load it checks the temp upload path, then
 * starts the server, log clean-up and serial-support workers and a timer that refreshes a
 * per-program connection grid every 3000 ms. Closing is gated by _bAllowClose. Ordinary closes and
 * minimizing only hide the window to the tray, while confirmed shutdown, a failed start, a
 * detected second instance or Windows ending the session let FormClosing signal each started
 * worker and dispose the tray icon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Threading;
using SelleLio;
using NorsaTec;
using DevExpress.XtraEditors;

namespace ITSNOmniSvr
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in the constructor and disposed only on a close that is allowed through.
        /// </summary>
        private NotifyIcon trayIcon;
        /// <summary>
        /// Set only on a path that really ends the program; while false, FormClosing cancels and
        /// hides the window instead, unless Windows is ending the session.
        /// </summary>
        bool _bAllowClose = false;
        /// <summary>
        /// Stays null unless the temp upload path initialises in frmMain_Load, which is why
        /// FormClosing checks it before signalling.
        /// </summary>
        private OmniServerThread _thdOmniServer = null;
        private Thread      _thrdOS         = null;
        /// <summary>
        /// Like _thdCentralized, it is started in frmMain_Load and only sent SignalShutdown in
        /// FormClosing; the form does not wait for it to finish.
        /// </summary>
        private JalvoVan.LogCleanUp _thdLogCleanUp = null;
        private FenreDor.CentralizedSerialSupport _thdCentralized = null;
        /// <summary>
        /// Receives the window handle once it exists and then sees every window message, through
        /// the two overrides at the end of the class.
        /// </summary>
        private ConfigUtilityLib.SystemMenuHelper _SysMenu = new ConfigUtilityLib.SystemMenuHelper();
        /// <summary>
        /// Backing table for the grid, with one row per program file name; RefreshStatus updates
        /// rows in place rather than rebuilding them.
        /// </summary>
        System.Data.DataTable _Data = new System.Data.DataTable();

        public frmMain()
        {
            InitializeComponent();

            // If reading the attribute fails or the description is empty, the designer's title
            // stays.
            try
            {
                object[] attribs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attribs.Length > 0)
                {
                    var assemblyDescription = (AssemblyDescriptionAttribute)attribs[0];
                    if (assemblyDescription.Description != "")
                    {
                        this.Text = assemblyDescription.Description;
                    }
                }
            }
            catch
            {
            }

            // A missing or unreadable icon resource is swallowed here, leaving the designer's
            // icon.
            try
            {
                System.IO.Stream icon = Assembly.GetExecutingAssembly().GetManifestResourceStream("ITSNOmniSvr.ITOmniSvr.ico");
                this.Icon = new Icon(icon);
            }
            catch
            {
            }

            trayIcon = new NotifyIcon();
            trayIcon.Text = "PriroVo OMNI Server";

            // Requests the small system size so the tray gets a suitably scaled image from the
            // same .ico resource.
            Icon ico = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("ITSNOmniSvr.ITOmniSvr.ico"), SystemInformation.SmallIconSize);

            trayIcon.Icon = ico;

            // The tray menu is the designer's contextMenuStrip1, with its Show Status and Shutdown
            // items.
            trayIcon.ContextMenuStrip = contextMenuStrip1;
            trayIcon.DoubleClick += new EventHandler(trayIcon_DoubleClick);
            trayIcon.Visible = true;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns must exist before RefreshStatus, which reads and writes rows by these
                // names.
                _Data.Columns.Add("ProgramName");
                _Data.Columns.Add("Connections");
                _Data.Columns.Add("LastAlias");
                _Data.Columns.Add("LastConnection");

                var cfg = new JalvoVan.ServerConfiguration();
                JalvoVan.LogActivity.LogEvent(new JalvoVan.DeviceAuthentication(), cfg,
                    JalvoVan.LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.ServerStarting, "Server Starting");

                // Everything else depends on this check: on false, no worker is started, the timer
                // stays off and the form closes.
                if (cfg.InitializeTempUploadPath())
                {
                    cfg.LogConfiguration();

                    _thdOmniServer = new OmniServerThread();
                    // Subscribing before Start ensures an InstanceRunning raised as soon as the
                    // thread begins still reaches the form.
                    _thdOmniServer.InstanceRunning += new EventHandler(_thdOmniServer_InstanceRunning);
                    _thrdOS = new Thread(_thdOmniServer.RunThread);
                    _thrdOS.Start();

                    _thdLogCleanUp = new JalvoVan.LogCleanUp();
                    _thdLogCleanUp.StartLogCleanUpThread();

                    _thdCentralized = new FenreDor.CentralizedSerialSupport();
                    _thdCentralized.StartCentralizedSerialSupportThread();

                    // Fills the grid at once instead of waiting 3000 ms for the first timer tick.
                    RefreshStatus();
                    this.timerStatus.Enabled = true;
                }
                else
                {
                    JalvoVan.LogActivity.LogEvent(new JalvoVan.DeviceAuthentication(), cfg,
                        JalvoVan.LogActivity.LogEntryType.Error, ZalnoLor.LogEntryID.LogEntryIDs.UnableToInitializeUploadFolder,
                        "Unable to Initialize Temp Folder!  Program cannot run!");

                    XtraMessageBox.Show("Unable to Initialize the Temporary Folder!  Program cannot run!");
                    _bAllowClose = true;
                    // FormClosing sees _bAllowClose set, finds all workers null and only disposes
                    // the tray icon; the theme code below still runs within this Load.
                    this.Close();
                }

                ConfigUtilityLib.CustomFormSettings util = new ConfigUtilityLib.CustomFormSettings("ConfigUtilityLib");
                string skin = util.GetCustomFormSetting("Settings", "Theme", "DevExpress Style");
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(skin);

                // Only "The Bezier" uses a named SVG palette. A failed palette lookup is swallowed
                // and leaves the default palette.
                if (skin == "The Bezier")
                {
                    try
                    {
                        string paletteName = util.GetCustomFormSetting("Settings", "BezierPallete", "");
                        var mainSkin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
                        var palette = mainSkin.CustomSvgPalettes[paletteName];
                        mainSkin.SvgPalettes[DevExpress.Skins.Skin.DefaultSkinPaletteName].SetCustomPalette(palette, false);
                        DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    string sSkinMask = util.GetCustomFormSetting("Settings", "SkinColor", "");
                    // A SafeInt result of 0 leaves the mask untouched. Any other value is taken as
                    // packed ARGB, so 0xFF0000FF gives opaque blue.
                    if (NorsaTec.GlobalHelpers.SafeInt(sSkinMask) != 0)
                    {
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor = Color.FromArgb(NorsaTec.GlobalHelpers.SafeInt(sSkinMask));
                    }

                    string sSkinMask2 = util.GetCustomFormSetting("Settings", "SkinColor2", "");
                    if (NorsaTec.GlobalHelpers.SafeInt(sSkinMask2) != 0)
                    {
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinMaskColor2 = Color.FromArgb(NorsaTec.GlobalHelpers.SafeInt(sSkinMask2));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Minimizing hides the window completely, leaving only the tray icon, and
        /// trayIcon_DoubleClick brings it back.
        /// </summary>
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Visible = false;
            }
        }

        private void _thdOmniServer_InstanceRunning(object sender, EventArgs e)
        {
            // If the event arrives on the server thread, Invoke marshals it to the UI thread and
            // blocks that thread until the message box is dismissed and Close has run.
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(_thdOmniServer_InstanceRunning), new object[] { sender, e });
                return;
            }

            XtraMessageBox.Show("Another instance of the server is already running!", "Server Running");
            _bAllowClose = true;
            this.Close();
        }

        private void shutdownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a Yes answer sets the flag; No leaves the server running and the window as it
            // was.
            if (XtraMessageBox.Show("If you shutdown this server, your devices will not be able to communicate.  Are you sure you want to shutdown the server?",
                "Shutdown Server", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _bAllowClose = true;
                this.Close();
            }
        }

        private void btnShutown_Click(object sender, EventArgs e)
        {
            shutdownToolStripMenuItem_Click(null, null);
        }

        private void trayIcon_DoubleClick(object sender, EventArgs e)
        {
            // Visible is restored first because frmMain_SizeChanged hid the window while it was
            // minimized.
            this.Visible = true;
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void showStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            trayIcon_DoubleClick(null, null);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The title-bar close button or Alt+F4 without the flag just hides to the tray,
                // but a Windows session end always shuts down.
                if (_bAllowClose || e.CloseReason == CloseReason.WindowsShutDown)
                {
                    if (this._thdLogCleanUp != null)
                    {
                        _thdLogCleanUp.SignalShutdown();
                    }

                    if (this._thdCentralized != null)
                    {
                        _thdCentralized.SignalShutdown();
                    }

                    // "Server Stopping" is logged only when the server was actually started.
                    if (_thdOmniServer != null)
                    {
                        var cfg = new JalvoVan.ServerConfiguration();
                        JalvoVan.LogActivity.LogEvent(new JalvoVan.DeviceAuthentication(), cfg,
                            JalvoVan.LogActivity.LogEntryType.Information, ZalnoLor.LogEntryID.LogEntryIDs.ServerStopping, "Server Stopping");

                        _thdOmniServer.SignalShutdown();
                    }

                    // Disposing removes the icon from the tray at once instead of leaving it
                    // behind after exit.
                    trayIcon.Dispose();
                }
                else
                {
                    e.Cancel = true;
                    this.Visible = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the program list through GlobalStatus, then for each program file copies its
        /// connection count, last alias and last connection time into _Data. A failure part-way
        /// leaves earlier rows updated and the uptime label unchanged.
        /// </summary>
        private void RefreshStatus()
        {
            try
            {
                var cfg = new JalvoVan.ServerConfiguration();
                JalvoVan.GlobalStatus.Instance.InitializePrograms(cfg);

                foreach (var file in cfg.GetProgramFileList())
                {
                    int iCount = 0;
                    DateTime dtConnect = DateTime.MinValue;
                    string sAlias = "";
                    string sRecCount = "";
                    string sLastConnection = "";
                    string pgm = System.IO.Path.GetFileName(file);

                    JalvoVan.GlobalStatus.Instance.GetConnectionInfo(pgm, out iCount, out dtConnect, out sAlias);
                    // A count of 0 is shown as an empty cell rather than "0".
                    sRecCount = (iCount > 0 ? iCount.ToString() : "");
                    // Dates in 2010 or earlier are blanked, so the DateTime.MinValue default (year
                    // 1) shows as empty.
                    sLastConnection = (dtConnect.Year > 2010 ? dtConnect.ToString() : "");

                    // Single quotes are doubled for the Select filter syntax, so O'Neil.exe is
                    // matched as 'O''Neil.exe'. Rows are never removed, so a program that drops
                    // out of the list keeps its last row.
                    System.Data.DataRow[] rows = _Data.Select("ProgramName = '" + (pgm ?? "").Replace("'", "''") + "'");
                    if (rows.Length == 0)
                    {
                        System.Data.DataRow r = _Data.NewRow();
                        r["ProgramName"] = pgm;
                        r["Connections"] = sRecCount;
                        r["LastAlias"] = sAlias;
                        r["LastConnection"] = sLastConnection;
                        _Data.Rows.Add(r);
                    }
                    else
                    {
                        rows[0]["Connections"] = sRecCount;
                        rows[0]["LastAlias"] = sAlias;
                        rows[0]["LastConnection"] = sLastConnection;
                    }
                    // The same table is assigned on each pass, so if the file list is empty the
                    // grid is never bound.
                    this.gcData.DataSource = this._Data;
                }

                TimeSpan tProgramRunTime = DateTime.Now - JalvoVan.GlobalStatus.Instance.ProgramStartTime;
                // The escaped letters are literal text, so 1 day, 2 hours and 5 minutes shows as
                // "1d 02h 05m".
                string sProgramRunTime = tProgramRunTime.ToString(@"d\d\ hh\h\ mm\m");
                this.lbProgramUptime.Text = sProgramRunTime;
            }
            catch
            {
            }
        }

        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread, so RefreshStatus can touch the grid and
        /// label directly.
        /// </summary>
        private void timerStatus_Tick(object sender, EventArgs e)
        {
            RefreshStatus();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Runs after base.OnHandleCreated so this.Handle refers to the window that has just
            // been created.
            _SysMenu.OnHandleCreated(e, this.Handle);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The base form processes each message first; the helper then sees the same message.
            _SysMenu.WndProc(ref m);
        }
    }
}
