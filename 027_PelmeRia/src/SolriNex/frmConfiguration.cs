/*
 * Builds its form in code: InitializeComponent stacks each labelled control one row further down
 * through AddRow, then the constructor fills the combo lists and loads every field from
 * Program.Settings. Each combo entry carries display text plus a data string, and that string is
 * what gets selected and saved. OK copies every field back into the same Program.Settings object,
 * calls SaveSettings and closes with DialogResult.OK; Cancel closes without touching the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNex
{
  /// <summary>
  /// Edits Program.Settings: device alias, OMNI server, utilities password, language, program
  /// folder, window size and the serial scanner. OK saves them to ITSNClnt.xml; the caller then
  /// applies them to the running program.
  /// </summary>
  public class frmConfiguration : System.Windows.Forms.Form
  {
    private TextBox tbAlias = new TextBox();
    private TextBox tbOmniServerAddress = new TextBox();
    private TextBox tbUtilitiesPassword = new TextBox();
    private ComboBox cbClientLanguage = new ComboBox();
    private TextBox tbITBXDirectory = new TextBox();
    private CheckBox chkAlwaysPromptForITBX = new CheckBox();
    private CheckBox chkUseProgramDefaultSize = new CheckBox();
    private TextBox tbScreenWidth = new TextBox();
    private TextBox tbScreenHeight = new TextBox();
    private CheckBox chkMaximized = new CheckBox();
    private CheckBox chkFullscreenOnMaximized = new CheckBox();
    private CheckBox chkAllowResize = new CheckBox();
    private ComboBox cbComPort = new ComboBox();
    private ComboBox cbScannerType = new ComboBox();
    private ComboBox cbBaudRate = new ComboBox();
    private ComboBox cbDataBits = new ComboBox();
    private ComboBox cbParity = new ComboBox();
    private Button btnOK = new Button();
    private Button btnCancel = new Button();
    /// <summary>
    /// Top of the next row in pixels; AddRow advances it, and the buttons and the client height are
    /// placed from its final value.
    /// </summary>
    private int _RowTop = 12;

    public frmConfiguration()
    {
      InitializeComponent();

      // Data values are the settings' numbers as strings, and the selections below match them by
      // ToString(); ClientLanguage 2 selects "Latin American Spanish".
      AddItems(cbClientLanguage, "English", "0", "Canadian French", "1", "Latin American Spanish", "2", "Brazilian Portuguese", "3");
      AddItems(cbComPort, "None", "-1");
      // Lists COM1 to COM16, or further when the saved port is higher, so the saved port is always
      // offered: ComPort 20 lists COM1 to COM20 after "None".
      for (int i = 1; i <= Math.Max(16, Program.Settings.ComPort); i++)
        AddItems(cbComPort, "COM" + i, i.ToString());
      AddItems(cbScannerType, "No symbology ID", "0", "Honeywell symbology ID", "1");
      foreach (string strBaud in new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" })
        AddItems(cbBaudRate, strBaud, strBaud);
      AddItems(cbDataBits, "7", "7", "8", "8");
      AddItems(cbParity, "None", "N", "Even", "E", "Odd", "O");

      // Runs after every combo is filled, because the selections below can only pick items that
      // already exist.
      PCClientSettings Settings = Program.Settings;
      tbAlias.Text = Settings.Alias;
      tbOmniServerAddress.Text = Settings.OMNIServerAddress;
      tbUtilitiesPassword.Text = Settings.UtilitiesPassword;
      ComboBoxHelpers.SafeSelectComboItemData(cbClientLanguage, Settings.ClientLanguage.ToString());
      tbITBXDirectory.Text = Settings.ITBXDirectory;
      chkAlwaysPromptForITBX.Checked = Settings.AlwaysPromptForITBX;
      chkUseProgramDefaultSize.Checked = Settings.UseProgramDefaultSize;
      tbScreenWidth.Text = Settings.ScreenWidth.ToString();
      tbScreenHeight.Text = Settings.ScreenHeight.ToString();
      chkMaximized.Checked = Settings.Maximized;
      chkFullscreenOnMaximized.Checked = Settings.FullscreenOnMaximized;
      chkAllowResize.Checked = Settings.AllowResize;
      ComboBoxHelpers.SafeSelectComboItemData(cbComPort, Settings.ComPort.ToString());
      ComboBoxHelpers.SafeSelectComboItemData(cbScannerType, Settings.ScannerType.ToString());
      ComboBoxHelpers.SafeSelectComboItemData(cbBaudRate, Settings.BaudRate.ToString());
      ComboBoxHelpers.SafeSelectComboItemData(cbDataBits, Settings.DataBits.ToString());
      ComboBoxHelpers.SafeSelectComboItemData(cbParity, Settings.Parity);
    }

    /// <summary>
    /// Takes alternating display text and data value; a trailing unpaired entry is ignored, since
    /// the loop needs both i and i + 1.
    /// </summary>
    private static void AddItems(ComboBox cbCombo, params string[] TextAndData)
    {
      for (int i = 0; i + 1 < TextAndData.Length; i += 2)
        cbCombo.Items.Add(new ComboBoxHelpers.ComboBoxItemData(TextAndData[i], TextAndData[i + 1]));
    }

    /// <summary>
    /// Places a labelled control on the next row of the form.
    /// </summary>
    private void AddRow(string strLabel, Control control)
    {
      Label lb = new Label();
      lb.Text = strLabel;
      lb.Location = new Point(12, _RowTop + 3);
      lb.Size = new Size(150, 20);
      control.Location = new Point(165, _RowTop);
      control.Width = 200;
      // Taken before the label and control are added, so the tab order follows the order of the
      // rows: the first control gets 0 and the second gets 2.
      control.TabIndex = this.Controls.Count;
      ComboBox cb = control as ComboBox;
      // Combos become drop-down lists, so only listed values can be chosen and saved.
      if (cb != null)
        cb.DropDownStyle = ComboBoxStyle.DropDownList;
      this.Controls.Add(lb);
      this.Controls.Add(control);
      _RowTop += 26;
    }

    /// <summary>
    /// Rows appear in call order; 17 rows leave _RowTop at 12 + 17 * 26 = 454, which puts the
    /// buttons at 462 and makes the client height 497.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      tbUtilitiesPassword.PasswordChar = '*';
      chkAlwaysPromptForITBX.Text = "Always prompt for a program file";
      chkUseProgramDefaultSize.Text = "Use the program's screen size";
      chkMaximized.Text = "Maximized";
      chkFullscreenOnMaximized.Text = "Full screen when maximized";
      chkAllowResize.Text = "Allow resize";
      AddRow("Device Alias", tbAlias);
      AddRow("Omni Server Address", tbOmniServerAddress);
      AddRow("Utilities Password", tbUtilitiesPassword);
      AddRow("Client Language", cbClientLanguage);
      AddRow("Program Folder", tbITBXDirectory);
      AddRow("", chkAlwaysPromptForITBX);
      AddRow("", chkUseProgramDefaultSize);
      AddRow("Screen Width", tbScreenWidth);
      AddRow("Screen Height", tbScreenHeight);
      AddRow("", chkMaximized);
      AddRow("", chkFullscreenOnMaximized);
      AddRow("", chkAllowResize);
      AddRow("Scanner COM Port", cbComPort);
      AddRow("Scanner Type", cbScannerType);
      AddRow("Baud Rate", cbBaudRate);
      AddRow("Data Bits", cbDataBits);
      AddRow("Parity", cbParity);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(209, _RowTop + 8);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = this.Controls.Count;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(290, _RowTop + 8);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = this.Controls.Count + 1;
      this.btnCancel.Text = "Cancel";
      // 
      // frmConfiguration
      // 
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(377, _RowTop + 43);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmConfiguration";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Configuration";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Writes into the shared Program.Settings object before saving, so the caller reads the new
    /// values from that same object.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      PCClientSettings Settings = Program.Settings;
      Settings.Alias = tbAlias.Text;
      Settings.OMNIServerAddress = tbOmniServerAddress.Text;
      Settings.UtilitiesPassword = tbUtilitiesPassword.Text;
      Settings.ClientLanguage = ComboBoxHelpers.SafeInt(ComboBoxHelpers.SafeComboItemData(cbClientLanguage));
      Settings.ITBXDirectory = tbITBXDirectory.Text;
      Settings.AlwaysPromptForITBX = chkAlwaysPromptForITBX.Checked;
      Settings.UseProgramDefaultSize = chkUseProgramDefaultSize.Checked;
      Settings.ScreenWidth = ComboBoxHelpers.SafeInt(tbScreenWidth.Text);
      Settings.ScreenHeight = ComboBoxHelpers.SafeInt(tbScreenHeight.Text);
      Settings.Maximized = chkMaximized.Checked;
      Settings.FullscreenOnMaximized = chkFullscreenOnMaximized.Checked;
      Settings.AllowResize = chkAllowResize.Checked;
      Settings.ComPort = ComboBoxHelpers.SafeInt(ComboBoxHelpers.SafeComboItemData(cbComPort));
      Settings.ScannerType = ComboBoxHelpers.SafeInt(ComboBoxHelpers.SafeComboItemData(cbScannerType));
      Settings.BaudRate = ComboBoxHelpers.SafeInt(ComboBoxHelpers.SafeComboItemData(cbBaudRate));
      Settings.DataBits = ComboBoxHelpers.SafeInt(ComboBoxHelpers.SafeComboItemData(cbDataBits));
      // Parity stays a letter (N, E or O) rather than a number.
      Settings.Parity = ComboBoxHelpers.SafeComboItemData(cbParity);
      Settings.SaveSettings();
      // The OK button has no DialogResult of its own, so the form closes only here: if
      // SaveSettings throws, this line is skipped and the form stays open.
      this.DialogResult = DialogResult.OK;
    }
  }
}
