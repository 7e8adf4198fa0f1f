/*
 * A user control that feeds archived uploads back into the server's collected data processing.
 * Loading it creates the server configuration and shows its temporary archive folder. Changing the
 * folder text refills the archive list, and the button runs ReprocessArchive on each selected
 * archive. ReprocessArchive unpacks an archive into a fresh token folder, matches the program from
 * the .itcdb file name, and hands a ProcessThreadState to DRAVEVEXCollectedData. The handlers and
 * ReprocessArchive all read _ServerConfig, so the control must have loaded before any of them
 * runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ionic.Zip;
using EvneNex;
using JalvoVan;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Sends archived uploads through the OMNI server's collected data processing again. Each archive is an
    /// upload's token folder as the server zipped it (ArchiveFiles: "yyyyMMddHHmmss_token.zip"); it is unpacked
    /// into a new token folder of the server's upload path and processed for the configured program whose
    /// collected data file (&lt;program&gt;.itcdb) it holds, the way the server processes a finished upload.
    /// </summary>
    public class ucReprocessCollectedData : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit tbArchiveFolder;
        private DevExpress.XtraEditors.ListBoxControl lbArchives;
        private DevExpress.XtraEditors.SimpleButton btnReprocess;
        private DevExpress.XtraEditors.MemoEdit tbResults;

        /// <summary>
        /// Stays null until Load runs. ReprocessArchive reads it before its try block, so calling
        /// it before Load throws out of the method instead of returning a result line.
        /// </summary>
        private ServerConfiguration _ServerConfig = null;

        public ucReprocessCollectedData()
        {
            InitializeComponent();
        }

        private void ucReprocessCollectedData_Load(object sender, EventArgs e)
        {
            _ServerConfig = new ServerConfiguration();
            // Setting the text raises TextChanged, and that event is what fills the archive list
            // on first display.
            tbArchiveFolder.Text = _ServerConfig.GetTempArchivePath();
        }

        private void tbArchiveFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            XtraFolderBrowserDialog oFolder = new XtraFolderBrowserDialog();
            oFolder.SelectedPath = tbArchiveFolder.Text;
            if (oFolder.ShowDialog() == DialogResult.OK)
            {
                tbArchiveFolder.Text = oFolder.SelectedPath;
            }
        }

        /// <summary>
        /// Lists the archives of the folder, oldest first; a missing folder lists none.
        /// </summary>
        private void tbArchiveFolder_TextChanged(object sender, EventArgs e)
        {
            lbArchives.Items.Clear();
            // Any error, such as an empty or missing path, is swallowed, and the list stays empty.
            try
            {
                string[] arArchives = Directory.GetFiles(tbArchiveFolder.Text, "*.zip", SearchOption.TopDirectoryOnly);
                // The file names begin with a 14-digit yyyyMMddHHmmss stamp, so sorting the full
                // paths by text puts them in time order.
                Array.Sort(arArchives, StringComparer.OrdinalIgnoreCase);
                foreach (string strArchive in arArchives)
                {
                    lbArchives.Items.Add(Path.GetFileName(strArchive));
                }
            }
            catch { }
        }

        private void btnReprocess_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Runs through the selected items in list order, one at a time. Each result line
                // is appended, and tbResults is never cleared.
                foreach (object oItem in lbArchives.SelectedItems)
                {
                    tbResults.Text += ReprocessArchive(Path.Combine(tbArchiveFolder.Text, oItem.ToString())) + Environment.NewLine;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Processes one archive and returns a line that tells how it went. The server logs the processing itself
        /// and removes the token folder when it is done.
        /// </summary>
        public string ReprocessArchive(string strArchiveFile)
        {
            string strArchiveName = Path.GetFileName(strArchiveFile);
            // Each run gets a new GUID, so the token folder never collides with a live upload's
            // folder or with an earlier reprocess of the same archive.
            string strRequestToken = Guid.NewGuid().ToString();
            string strTokenFolder = Path.Combine(_ServerConfig.GetTempUploadPath(), strRequestToken);
            try
            {
                using (ZipFile zip = ZipFile.Read(strArchiveFile))
                {
                    zip.ExtractAll(strTokenFolder, ExtractExistingFileAction.OverwriteSilently);
                }

                // Searches only the top level of the folder. If several .itcdb files are present,
                // the first one returned decides the program.
                string[] arCollectedData = Directory.GetFiles(strTokenFolder, "*.itcdb");
                string strProgramName = arCollectedData.Length > 0 ? Path.GetFileNameWithoutExtension(arCollectedData[0]) : "";
                string strProgramFile = "";
                foreach (string strFile in _ServerConfig.GetProgramFileList())
                {
                    // Compares names without extension and ignoring case, so "Inventory.itcdb"
                    // matches "INVENTORY.itbx". The first match wins.
                    if (string.Compare(Path.GetFileNameWithoutExtension(strFile), strProgramName, true) == 0)
                    {
                        strProgramFile = strFile;
                        break;
                    }
                }
                // On these early returns processing never runs, so the extracted folder is deleted
                // here.
                if (strProgramName.Length == 0 || strProgramFile.Length == 0)
                {
                    Directory.Delete(strTokenFolder, true);
                    return strArchiveName + ": " + (strProgramName.Length == 0 ? "no collected data in the archive" : "the server is not configured for the program " + strProgramName);
                }

                JalvoVan.DeviceAuthentication auth = new JalvoVan.DeviceAuthentication();
                // The machine running this tool stands in as the uploading device, and its
                // assembly version is used as the client version.
                auth.Alias = Environment.MachineName;
                auth.DeviceID = Environment.MachineName;
                auth.ClientVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                DRAVEVEXCollectedData.ProcessThreadState pts = new DRAVEVEXCollectedData.ProcessThreadState();
                pts.Authentication = auth;
                pts.strFullITBXPath = strProgramFile;
                pts.Program = ServerProgramCache.Instance.LoadProgramFromCache(strProgramFile);
                if (pts.Program == null)
                {
                    Directory.Delete(strTokenFolder, true);
                    return strArchiveName + ": unable to load the program " + strProgramFile;
                }
                pts.Program.sProgramFullPath = strProgramFile;
                pts.strRequestToken = strRequestToken;
                pts.strTokenFolder = strTokenFolder;

                new DRAVEVEXCollectedData(_ServerConfig).ProcessCollectedData(pts);
                return strArchiveName + ": reprocessed for " + Path.GetFileName(strProgramFile);
            }
            catch (Exception ex)
            {
                // The exception is logged and reported as a result line, so the remaining selected
                // archives are still processed. The token folder is not removed on this path.
                NorsaTec.ErrorLogging.LogException(ex);
                return strArchiveName + ": " + ex.Message;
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbArchiveFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.lbArchives = new DevExpress.XtraEditors.ListBoxControl();
            this.btnReprocess = new DevExpress.XtraEditors.SimpleButton();
            this.tbResults = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbArchiveFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbArchives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResults.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(74, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Archive Folder:";
            // 
            // tbArchiveFolder
            // 
            this.tbArchiveFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbArchiveFolder.Location = new System.Drawing.Point(100, 9);
            this.tbArchiveFolder.Name = "tbArchiveFolder";
            this.tbArchiveFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbArchiveFolder.Properties.ReadOnly = true;
            this.tbArchiveFolder.Size = new System.Drawing.Size(498, 20);
            this.tbArchiveFolder.TabIndex = 1;
            this.tbArchiveFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbArchiveFolder_ButtonClick);
            this.tbArchiveFolder.TextChanged += new System.EventHandler(this.tbArchiveFolder_TextChanged);
            // 
            // lbArchives
            // 
            this.lbArchives.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbArchives.Location = new System.Drawing.Point(9, 35);
            this.lbArchives.Name = "lbArchives";
            this.lbArchives.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbArchives.Size = new System.Drawing.Size(589, 180);
            this.lbArchives.TabIndex = 2;
            // 
            // btnReprocess
            // 
            this.btnReprocess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReprocess.Location = new System.Drawing.Point(468, 221);
            this.btnReprocess.Name = "btnReprocess";
            this.btnReprocess.Size = new System.Drawing.Size(130, 28);
            this.btnReprocess.TabIndex = 3;
            this.btnReprocess.Text = "Reprocess Selected";
            this.btnReprocess.Click += new System.EventHandler(this.btnReprocess_Click);
            // 
            // tbResults
            // 
            this.tbResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbResults.Location = new System.Drawing.Point(9, 255);
            this.tbResults.Name = "tbResults";
            this.tbResults.Properties.ReadOnly = true;
            this.tbResults.Size = new System.Drawing.Size(589, 92);
            this.tbResults.TabIndex = 4;
            // 
            // ucReprocessCollectedData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbResults);
            this.Controls.Add(this.btnReprocess);
            this.Controls.Add(this.lbArchives);
            this.Controls.Add(this.tbArchiveFolder);
            this.Controls.Add(this.labelControl1);
            this.Name = "ucReprocessCollectedData";
            this.Size = new System.Drawing.Size(607, 356);
            this.Load += new System.EventHandler(this.ucReprocessCollectedData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbArchiveFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbArchives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResults.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
