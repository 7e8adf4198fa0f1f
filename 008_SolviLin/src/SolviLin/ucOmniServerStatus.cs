/*
 * Polls a status service over WCF and shows per-program connection data in a grid. OnNavigateTo
 * settles the server address through the Connect handler, then starts a polling thread. That
 * thread builds an authentication record and creates the client on first use. It calls
 * OmniServerStatus every two seconds and passes results to UpdateGrid, or an exception message to
 * ConnectionError; both marshal onto the UI thread before touching _Data or labels. The UI and
 * polling threads share _ServerAddress and _Client: the Connect button discards the client so the
 * next poll rebuilds it. OnNavigateFrom sets a flag that ends the loop after its current pass.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SolviLin
{
    public class ucOmniServerStatus : WindowsUINavigateControl
    {
        #region Thread Functions

        /// <summary>
        /// The polling thread; the loop keeps running only while this field still refers to it, so
        /// starting a newer thread makes an older loop exit on its next check.
        /// </summary>
        private Thread _thrdBackground;
        /// <summary>
        /// Set by OnNavigateFrom and cleared by OnNavigateTo; the loop reads it once per pass, so
        /// it stops within about one poll plus the two-second sleep.
        /// </summary>
        private bool _bExitThread = false;

        #endregion // #region Thread Functions

        #region Private Members

        /// <summary>
        /// Created lazily by the polling thread and set back to null by tbServer_ButtonClick, which
        /// forces a rebuild against the current _ServerAddress.
        /// </summary>
        private OmniServerClient _Client = null;
        /// <summary>
        /// Bound to gcData; its column names must match the FieldName of each grid column set in
        /// InitializeComponent.
        /// </summary>
        private DataTable _Data = new DataTable();
        /// <summary>
        /// Normalised URL written by tbServer_ButtonClick and read only when the polling thread
        /// creates a new client.
        /// </summary>
        private string _ServerAddress = "";

        #endregion // #region Private Members

        #region Windows Controls

        private DevExpress.XtraEditors.LabelControl lbConnectedTo;
        private DevExpress.XtraGrid.GridControl gcData;
        private DevExpress.XtraGrid.Views.Grid.GridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colProgramName;
        private DevExpress.XtraGrid.Columns.GridColumn colConnectionCount;
        private DevExpress.XtraGrid.Columns.GridColumn colLastAliasName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastConnectionTime;
        private DevExpress.XtraEditors.LabelControl lbProgramUptime;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit tbServer;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.ComponentModel.IContainer components;

        #endregion // #region Windows Controls

        public ucOmniServerStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the four text columns and binds the table to the grid; any exception is
        /// swallowed, leaving the grid unbound.
        /// </summary>
        private void ucOmniServerStatus_Load(object sender, EventArgs e)
        {
            try
            {
                _Data.Columns.Add("ProgramName");
                _Data.Columns.Add("Connections");
                _Data.Columns.Add("LastAlias");
                _Data.Columns.Add("LastConnection");

                gcData.DataSource = _Data;
            }
            catch
            {
            }
        }

        #region Base Class Contract IWindowsUINavigate

        /// <summary>
        /// The handler runs first so _ServerAddress holds a usable URL before the thread reads it.
        /// </summary>
        public override void OnNavigateTo()
        {
            try
            {
                tbServer_ButtonClick(null, null);
            }
            catch
            {
            }

            try
            {
                // Cleared before the new thread starts; a flag left set by OnNavigateFrom would
                // otherwise end the loop at once.
                _bExitThread = false;
                _thrdBackground = new Thread(new ThreadStart(BackgroundThread));
                // A background thread does not keep the process alive when the application exits.
                _thrdBackground.IsBackground = true;
                _thrdBackground.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only signals the loop; the thread is not joined and may finish one more poll and UI
        /// update.
        /// </summary>
        public override void OnNavigateFrom()
        {
            _bExitThread = true;
        }

        #endregion // #region Base Class Contract IWindowsUINavigate

        #region Windows Control Events

        private void tbServer_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string strURL = this.tbServer.Text;
            if (strURL == "")
                strURL = "localhost";
            if (!strURL.Contains(":"))
                strURL += ":41200";
            if (!strURL.Contains("://"))
                strURL = "http://" + strURL;

            _ServerAddress = strURL;

            // Abort and Close each get their own try, so a failure in one still lets the other run
            // and the reference still gets cleared.
            if (_Client != null)
            {
                try
                {
                    _Client.Abort();
                }
                catch
                {
                }

                try
                {
                    _Client.Close();
                }
                catch
                {
                }

                _Client = null;
            }
        }

        #endregion // #region Windows Control Events

        #region Thread

        private delegate void ConnectionErrorDelegate(string strError);
        private delegate void UpdateGridDelegate(JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusResponse Response);

        #region BackgroundThread() Function

        private void BackgroundThread()
        {
            // Ends when the exit flag is set or a newer thread has replaced _thrdBackground.
            while (!_bExitThread && _thrdBackground == Thread.CurrentThread)
            {
                try
                {
                    //
                    // Setup the authentication info

                    JalvoVan.DeviceAuthentication deviceAuth = new JalvoVan.DeviceAuthentication();
                    deviceAuth.Alias = System.Environment.MachineName;
                    deviceAuth.ClientVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    deviceAuth.DeviceID = System.Environment.MachineName;
                    deviceAuth.TerminalType = JalvoVan.TerminalTypes.DeviceServer;
                    deviceAuth.CommunicationsVersion = "B";

                    System.Text.UnicodeEncoding UnicodeEncoding = new System.Text.UnicodeEncoding();
                    // The hash input joins alias, device ID and client version with two fixed
                    // strings. Its UTF-16 bytes are hashed with MD5 and sent as Base64 in
                    // Authentication.
                    string strRawHash = deviceAuth.Alias + "DRAVEVEX" + deviceAuth.DeviceID + "Omni" + deviceAuth.ClientVersion;
                    byte[] rawHashBytes = UnicodeEncoding.GetBytes(strRawHash);
                    byte[] hashedBytes = System.Security.Cryptography.MD5.Create().ComputeHash(rawHashBytes);
                    string strProgramHash = Convert.ToBase64String(hashedBytes);

                    deviceAuth.Authentication = strProgramHash;

                    //
                    // Create the client

                    if (_Client == null)
                    {

                        System.ServiceModel.Channels.Binding binding;
                        System.ServiceModel.EndpointAddress endPoint;

                        endPoint = new System.ServiceModel.EndpointAddress(new Uri(_ServerAddress),
                            new System.ServiceModel.Channels.AddressHeader[0]);
                        System.ServiceModel.BasicHttpBinding basicBinding = new System.ServiceModel.BasicHttpBinding();
                        // An https address switches the binding to transport security; any other
                        // scheme keeps the default mode.
                        if (_ServerAddress.StartsWith("https://"))
                        {
                            basicBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                        }
                        // Message, array, read and string limits are all raised to 5,000,000, and
                        // opening the channel times out after five seconds.
                        basicBinding.MaxBufferSize = 5000000;
                        basicBinding.MaxReceivedMessageSize = 5000000;
                        basicBinding.ReaderQuotas.MaxArrayLength = 5000000;
                        basicBinding.ReaderQuotas.MaxBytesPerRead = 5000000;
                        basicBinding.ReaderQuotas.MaxStringContentLength = 5000000;
                        basicBinding.OpenTimeout = new TimeSpan(0, 0, 5);

                        binding = basicBinding;
                        _Client = new OmniServerClient(binding, endPoint);
                    }

                    //
                    // Setup the request

                    JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusRequest request =
                        new JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusRequest();

                    //
                    // Setup the response

                    JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusResponse response =
                        new JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusResponse();

                    //
                    // Process the API

                    switch (_Client.OmniServerStatus(out response, deviceAuth, request))
                    {
                        // Only Success refreshes the display; the other listed codes leave grid
                        // and labels as they were until the next poll.
                        case JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusReturnCodes.Success:
                            this.UpdateGrid(response);
                            break;
                        case JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusReturnCodes.UnknownError:
                            break;
                        case JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusReturnCodes.DeviceNotAuthenticated:
                            break;
                        case JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusReturnCodes.CommunicationsVersion:
                            break;
                    }

                    // Sets the polling interval to two seconds; the same pause follows an error,
                    // so a failing server is retried at the same pace.
                    Thread.Sleep(2000);
                }
                catch (Exception excep)
                {
                    try
                    {
                        // Wrapped in its own try so a failing Invoke cannot escape the loop and
                        // end the thread.
                        this.ConnectionError(excep.Message);
                    }
                    catch
                    {
                    }
                    Thread.Sleep(2000);
                }

            }
        }

        #endregion // #region BackgroundThread() Function

        #region UpdateGrid()

        /// <summary>
        /// Called from the polling thread; Invoke re-enters this method on the UI thread and blocks
        /// the caller until the grid is rebuilt.
        /// </summary>
        private void UpdateGrid(JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusResponse Response)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateGridDelegate(UpdateGrid), new object[] { Response });
                return;
            }

            try
            {
                this.lbConnectedTo.Text = "Connected to: " + this._ServerAddress;

                // Rows are cleared and rebuilt from scratch on every successful poll.
                this._Data.Rows.Clear();

                foreach (JalvoVan.DRAVEVEXOmniServerStatus.OmniServerStatusResponse.ReponseProgram program in Response.Programs)
                {
                    DataRow curRow = this._Data.NewRow();

                    string strLastConnectionDate = "";
                    // The Connections cell gets the connection count as text; a count of zero or
                    // less shows as a blank cell rather than "0".
                    if (program.iConnectionCount > 0)
                        strLastConnectionDate = program.iConnectionCount.ToString();

                    string strLastConnectionTime = "";
                    // Dates in 2010 or earlier, including DateTime.MinValue, show as a blank cell.
                    if (program.dtLastConnection.Year > 2010)
                        strLastConnectionTime = program.dtLastConnection.ToString();


                    curRow["ProgramName"] = program.strProgramName;
                    curRow["Connections"] = strLastConnectionDate;
                    curRow["LastAlias"] = program.strLastAlias;
                    curRow["LastConnection"] = strLastConnectionTime;
                    this._Data.Rows.Add(curRow);
                }


                // Uptime seconds are shown as days, hours and minutes; for example, 93784 seconds
                // gives "1d 02h 03m".
                TimeSpan time = new TimeSpan(0, 0, Response.iUpTimeSeconds);
                this.lbProgramUptime.Text = time.ToString(@"d\d\ hh\h\ mm\m");
            }
            catch
            {
            }
        }

        #endregion // #region UpdateGrid()

        #region ConnectionError() Function

        /// <summary>
        /// Same marshalling pattern as UpdateGrid; it empties the grid, shows the exception message
        /// in place of the server address and resets the uptime label.
        /// </summary>
        private void ConnectionError(string strError)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ConnectionErrorDelegate(ConnectionError), new object[] { strError });
                return;
            }

            try
            {
                this._Data.Rows.Clear();
                this.lbConnectedTo.Text = "Error: " + strError;
                this.lbProgramUptime.Text = "00:00";
            }
            catch
            {
            }
        }

        #endregion // #region ConnectionError() Function

        #endregion // #region Thread

        /// <summary>
        /// Disposes designer components only; the polling thread is not stopped here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Auto Generated Code

        /// <summary>
        /// Designer layout; the Connect button on tbServer is wired to tbServer_ButtonClick and the
        /// Load event to ucOmniServerStatus_Load.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lbConnectedTo = new DevExpress.XtraEditors.LabelControl();
            this.tbServer = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gcData = new DevExpress.XtraGrid.GridControl();
            this.gvData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProgramName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConnectionCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastAliasName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastConnectionTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbProgramUptime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            this.SuspendLayout();
            // 
            // lbConnectedTo
            // 
            this.lbConnectedTo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbConnectedTo.Location = new System.Drawing.Point(66, 45);
            this.lbConnectedTo.Name = "lbConnectedTo";
            this.lbConnectedTo.Size = new System.Drawing.Size(113, 19);
            this.lbConnectedTo.TabIndex = 25;
            this.lbConnectedTo.Text = "(Not connected)";
            // 
            // tbServer
            // 
            this.tbServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbServer.Location = new System.Drawing.Point(66, 13);
            this.tbServer.Name = "tbServer";
            this.tbServer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.tbServer.Properties.Appearance.Options.UseFont = true;
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 12F);
            serializableAppearanceObject1.Options.UseFont = true;
            this.tbServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Connect", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.tbServer.Size = new System.Drawing.Size(517, 26);
            this.tbServer.TabIndex = 24;
            this.tbServer.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbServer_ButtonClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl2.Location = new System.Drawing.Point(9, 16);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(51, 19);
            this.labelControl2.TabIndex = 23;
            this.labelControl2.Text = "Server:";
            // 
            // gcData
            // 
            this.gcData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcData.Location = new System.Drawing.Point(9, 84);
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(574, 238);
            this.gcData.TabIndex = 22;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gvData.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvData.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gvData.Appearance.Row.Options.UseFont = true;
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProgramName,
            this.colConnectionCount,
            this.colLastAliasName,
            this.colLastConnectionTime});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsBehavior.Editable = false;
            this.gvData.OptionsCustomization.AllowFilter = false;
            this.gvData.OptionsCustomization.AllowGroup = false;
            this.gvData.OptionsView.ShowGroupPanel = false;
            // 
            // colProgramName
            // 
            this.colProgramName.Caption = "Program";
            this.colProgramName.FieldName = "ProgramName";
            this.colProgramName.Name = "colProgramName";
            this.colProgramName.Visible = true;
            this.colProgramName.VisibleIndex = 0;
            this.colProgramName.Width = 160;
            // 
            // colConnectionCount
            // 
            this.colConnectionCount.AppearanceCell.Options.UseTextOptions = true;
            this.colConnectionCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colConnectionCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colConnectionCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colConnectionCount.Caption = "Connections";
            this.colConnectionCount.FieldName = "Connections";
            this.colConnectionCount.Name = "colConnectionCount";
            this.colConnectionCount.OptionsColumn.FixedWidth = true;
            this.colConnectionCount.Visible = true;
            this.colConnectionCount.VisibleIndex = 1;
            this.colConnectionCount.Width = 112;
            // 
            // colLastAliasName
            // 
            this.colLastAliasName.AppearanceCell.Options.UseTextOptions = true;
            this.colLastAliasName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastAliasName.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastAliasName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastAliasName.Caption = "Last Alias";
            this.colLastAliasName.FieldName = "LastAlias";
            this.colLastAliasName.Name = "colLastAliasName";
            this.colLastAliasName.Visible = true;
            this.colLastAliasName.VisibleIndex = 2;
            this.colLastAliasName.Width = 141;
            // 
            // colLastConnectionTime
            // 
            this.colLastConnectionTime.AppearanceCell.Options.UseTextOptions = true;
            this.colLastConnectionTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastConnectionTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastConnectionTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastConnectionTime.Caption = "Last Connection";
            this.colLastConnectionTime.FieldName = "LastConnection";
            this.colLastConnectionTime.Name = "colLastConnectionTime";
            this.colLastConnectionTime.Visible = true;
            this.colLastConnectionTime.VisibleIndex = 3;
            this.colLastConnectionTime.Width = 143;
            // 
            // lbProgramUptime
            // 
            this.lbProgramUptime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbProgramUptime.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbProgramUptime.Location = new System.Drawing.Point(138, 341);
            this.lbProgramUptime.Name = "lbProgramUptime";
            this.lbProgramUptime.Size = new System.Drawing.Size(42, 19);
            this.lbProgramUptime.TabIndex = 21;
            this.lbProgramUptime.Text = "00:00";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl1.Location = new System.Drawing.Point(9, 341);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(123, 19);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "Program Uptime:";
            // 
            // ucOmniServerStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbConnectedTo);
            this.Controls.Add(this.tbServer);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.lbProgramUptime);
            this.Controls.Add(this.labelControl1);
            this.Name = "ucOmniServerStatus";
            this.Size = new System.Drawing.Size(597, 372);
            this.Load += new System.EventHandler(this.ucOmniServerStatus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion // #region Auto Generated Code
    }
}
