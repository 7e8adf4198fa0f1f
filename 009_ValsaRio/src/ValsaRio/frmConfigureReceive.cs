/*
 * Edits how the server receives collected data by binding each editor to a property of
 * GlobalCore.Program. On Load, the Bind helpers fill each control from its property's design
 * value, keep the property in the control's Tag and hook one shared handler per control kind.
 * Those handlers pass the old and new values to ChangeProperty, which records undo, stores the
 * value, flags the program as changed and refreshes which groups are enabled. The output-order
 * list mirrors the program's CustomOutputOrder: each button changes the collection first, then
 * OutputOrderChanged rebuilds the list and moves the selection. Controls are built in code by
 * small layout helpers on a fixed column grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using EvneNex;
using EvneNex.CustomOutputOrder;
using EvneNex.RemoteScripts;
using ValsaRio.Properties;

namespace ValsaRio
{
	/// <summary>
	/// How the server takes in the program's collected data: written to a text file (its format,
	/// delimiter and qualifier) or to a database table (its connection, table and field quoting), the
	/// order of the output fields, the timestamp, alias and version fields added to each record, how
	/// devices reach the server, and the server-side scripts run around uploads and downloads. Each
	/// setting is stored on the program when it changes.
	/// </summary>
	public class frmConfigureReceive : ProgramDesignerMDIForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.XtraScrollableControl scrollSettings;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbDownloadType;
		private DevExpress.XtraEditors.GroupControl grpTextFile;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbTextFileFormat;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbTextFileDelimiter;
		/// <summary>
		/// Enabled only when the delimiter is Other; its MaxLength of 1 limits it to a single
		/// character.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit tbTextFileDelimiterOther;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbTextFileQualifier;
		private DevExpress.XtraEditors.TextEdit tbTextFileQualifierOther;
		private DevExpress.XtraEditors.CheckEdit chkTextQualifierAlways;
		private DevExpress.XtraEditors.CheckEdit chkAppendToFile;
		private DevExpress.XtraEditors.GroupControl grpDatabase;
		private DevExpress.XtraEditors.ButtonEdit tbDatabaseName;
		private DevExpress.XtraEditors.TextEdit tbTableName;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbSQLFieldEscapes;
		private DevExpress.XtraEditors.GroupControl grpFields;
		private DevExpress.XtraEditors.TextEdit tbTimestamp;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbTimestampFormat;
		private DevExpress.XtraEditors.CheckEdit chkTimestampUTC;
		private DevExpress.XtraEditors.TextEdit tbAlias;
		private DevExpress.XtraEditors.TextEdit tbProgramVersionField;
		private DevExpress.XtraEditors.GroupControl grpOutputOrder;
		/// <summary>
		/// Holds each CustomOutputItem's DesignValue in collection order and is filled only by
		/// FillOutputOrder, so list indexes match collection indexes.
		/// </summary>
		private System.Windows.Forms.ListBox lbOutputOrder;
		/// <summary>
		/// Filled with the program's save-field names; Add reads its EditValue rather than a
		/// selected index.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cbFields;
		private DevExpress.XtraEditors.SimpleButton btnAddField;
		private DevExpress.XtraEditors.SimpleButton btnRemoveField;
		private DevExpress.XtraEditors.SimpleButton btnMoveUp;
		private DevExpress.XtraEditors.SimpleButton btnMoveDown;
		private DevExpress.XtraEditors.GroupControl grpServer;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbOmniOption;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbDefaultRemoteMode;
		private DevExpress.XtraEditors.CheckEdit chkWaitForServer;
		private DevExpress.XtraEditors.GroupControl grpScripts;
		private DevExpress.XtraEditors.SimpleButton btnDataProcessingScript;
		private DevExpress.XtraEditors.SimpleButton btnPreUploadScript;
		private DevExpress.XtraEditors.SimpleButton btnPostUploadScript;
		private DevExpress.XtraEditors.SimpleButton btnPreDownloadScript;

		public frmConfigureReceive()
		{
			InitializeComponent();
		}

		#region Binding

		/// <summary>
		/// An enum property shown in an image combo: its items are the enum's values.
		/// </summary>
		private void BindEnum(ImageComboBoxEdit cb, ITProperty prop, object value)
		{
			// The shared handlers find the bound property through Tag, so one handler serves every
			// enum combo.
			cb.Tag = prop;
			cb.Properties.Items.AddEnum(value.GetType());
			cb.EditValue = value;
			// Hooked after EditValue is set, so the initial fill never reaches ChangeProperty.
			cb.SelectedIndexChanged += new EventHandler(Enum_SelectedIndexChanged);
		}

		private void BindText(TextEdit tb, ITPropertyType<string> prop)
		{
			tb.Tag = prop;
			tb.Text = prop.DesignValue;
			tb.EditValueChanged += new EventHandler(Text_EditValueChanged);
		}

		private void BindCheck(CheckEdit chk, ITPropertyType<bool> prop)
		{
			chk.Tag = prop;
			chk.Checked = prop.DesignValue;
			chk.CheckedChanged += new EventHandler(Check_CheckedChanged);
		}

		/// <summary>
		/// Single path for every edit: undo entry, stored value, change flag, then enabled states.
		/// </summary>
		private void ChangeProperty(ITProperty prop, object oldValue, object newValue)
		{
			// While the form is loading, edits are neither recorded nor stored.
			if (_bFormLoading)
				return;

			if (GlobalCore.MainForm != null)
			{
				// Without a main form the value is still stored, only with no undo entry and no
				// change flag.
				GlobalCore.MainForm.RecordUndoProperty(prop, oldValue, newValue);
			}
			prop.SetDesignValue(newValue);
			if (GlobalCore.MainForm != null)
			{
				GlobalCore.MainForm.SetChangeFlag();
			}
			// Rerun after every edit because the download type, delimiter or qualifier may have
			// changed what is enabled.
			ShowHideControls();
		}

		private void Enum_SelectedIndexChanged(object sender, EventArgs e)
		{
			ImageComboBoxEdit cb = (ImageComboBoxEdit)sender;
			ITProperty prop = (ITProperty)cb.Tag;
			// A null EditValue means no item is chosen, and nothing is stored.
			if (cb.EditValue != null)
			{
				ChangeProperty(prop, GetEnumDesignValue(prop), cb.EditValue);
			}
		}

		/// <summary>
		/// ITProperty exposes no typed value, so the old value for undo is fetched from the runtime
		/// type and returned boxed.
		/// </summary>
		private static object GetEnumDesignValue(ITProperty prop)
		{
			// The typed design value, read through the property's generic type.
			return prop.GetType().GetField("DesignValue").GetValue(prop);
		}

		private void Text_EditValueChanged(object sender, EventArgs e)
		{
			TextEdit tb = (TextEdit)sender;
			ITPropertyType<string> prop = (ITPropertyType<string>)tb.Tag;
			// DesignValue is read as the old value here, before ChangeProperty overwrites it.
			ChangeProperty(prop, prop.DesignValue, tb.Text);
		}

		private void Check_CheckedChanged(object sender, EventArgs e)
		{
			CheckEdit chk = (CheckEdit)sender;
			ITPropertyType<bool> prop = (ITPropertyType<bool>)chk.Tag;
			ChangeProperty(prop, prop.DesignValue, chk.Checked);
		}
		#endregion

		private void frmConfigureReceive_Load(object sender, EventArgs e)
		{
			_bFormLoading = true;
			try
			{
				ITProgramCore prog = GlobalCore.Program;

				// Each enum combo gets its items from the runtime type of the current design
				// value.
				BindEnum(cbDownloadType, prog.DownloadType, prog.DownloadType.DesignValue);
				BindEnum(cbTextFileFormat, prog.TextFileFormat, prog.TextFileFormat.DesignValue);
				BindEnum(cbTextFileDelimiter, prog.TextFileDelimiter, prog.TextFileDelimiter.DesignValue);
				BindText(tbTextFileDelimiterOther, prog.TextFileDelimiterOther);
				BindEnum(cbTextFileQualifier, prog.TextFileQualifier, prog.TextFileQualifier.DesignValue);
				BindText(tbTextFileQualifierOther, prog.TextFileQualifierOther);
				BindCheck(chkTextQualifierAlways, prog.TextQualifierAlways);
				BindCheck(chkAppendToFile, prog.AppendToFile);

				BindText(tbDatabaseName, prog.DatabaseName);
				BindText(tbTableName, prog.TableName);
				BindEnum(cbSQLFieldEscapes, prog.SQLFieldEscapes, prog.SQLFieldEscapes.DesignValue);

				BindText(tbTimestamp, prog.Timestamp);
				BindEnum(cbTimestampFormat, prog.TimestampFormat, prog.TimestampFormat.DesignValue);
				BindCheck(chkTimestampUTC, prog.TimestampUTC);
				BindText(tbAlias, prog.Alias);
				BindText(tbProgramVersionField, prog.ProgramVersionField);

				BindEnum(cbOmniOption, prog.OmniOption, prog.OmniOption.DesignValue);
				BindEnum(cbDefaultRemoteMode, prog.DefaultRemoteMode, prog.DefaultRemoteMode.DesignValue);
				BindCheck(chkWaitForServer, prog.WaitForServer);

				// These names are only choices for Add; the saved order comes from
				// CustomOutputOrder.
				foreach (string strField in prog.ClientGetSaveFieldList())
				{
					cbFields.Properties.Items.Add(strField);
				}
				FillOutputOrder();
			}
			catch (Exception ex)
			{
				// A failure stops the remaining binds but is logged rather than thrown, so the
				// form still opens.
				ErrorLogging.LogException(ex);
			}
			// Cleared after the catch, so later edits are stored even if binding failed partway.
			_bFormLoading = false;

			ShowHideControls();
			UpdateStatus();
		}

		private void frmConfigureReceive_Enter(object sender, EventArgs e)
		{
			// Entering this form clears both the active script editor and the active report editor
			// on the main form.
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveScriptEditor(null);
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveReportEditor(null);
		}

		public override void UpdateStatus()
		{
			bool bSimulatorActive = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();
			// While the simulator runs, every setting is disabled at once through the scroll
			// container.
			scrollSettings.Enabled = !bSimulatorActive;
			btnRemoveField.Enabled = lbOutputOrder.SelectedIndex >= 0;
			btnMoveUp.Enabled = lbOutputOrder.SelectedIndex > 0;
			// With 3 items and index 2 selected, Move Down is off (2 < 2 fails) while Move Up and
			// Remove are on.
			btnMoveDown.Enabled = lbOutputOrder.SelectedIndex >= 0 && lbOutputOrder.SelectedIndex < lbOutputOrder.Items.Count - 1;
		}

		/// <summary>
		/// Only the settings of the chosen output apply; "Other" takes its own character.
		/// </summary>
		private void ShowHideControls()
		{
			ITProgramCore prog = GlobalCore.Program;
			bool bDatabase = prog.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database;
			grpTextFile.Enabled = !bDatabase;
			grpDatabase.Enabled = bDatabase;
			tbTextFileDelimiterOther.Enabled = prog.TextFileDelimiter.DesignValue == ITGlobalEnums.FieldDelimiters.Other;
			tbTextFileQualifierOther.Enabled = prog.TextFileQualifier.DesignValue == ITGlobalEnums.TextQualifiers.Other;
		}

		#region Output order

		private void FillOutputOrder()
		{
			// The old selection is restored only if it is still in range: with index 3 selected
			// and 3 items left, 3 < 3 fails and nothing is selected; -1 stays -1.
			int iSelected = lbOutputOrder.SelectedIndex;
			lbOutputOrder.BeginUpdate();
			lbOutputOrder.Items.Clear();
			foreach (CustomOutputItem item in GlobalCore.Program.CustomOutputOrder)
			{
				lbOutputOrder.Items.Add(item.DesignValue);
			}
			lbOutputOrder.EndUpdate();
			if (iSelected < lbOutputOrder.Items.Count)
				lbOutputOrder.SelectedIndex = iSelected;
		}

		private void OutputOrderChanged(int iSelect)
		{
			if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetChangeFlag();
			FillOutputOrder();
			// Clamped to the new last item, and it becomes -1 (no selection) when the list is
			// empty.
			lbOutputOrder.SelectedIndex = Math.Min(iSelect, lbOutputOrder.Items.Count - 1);
			UpdateStatus();
		}

		private void btnAddField_Click(object sender, EventArgs e)
		{
			// A null EditValue becomes an empty string, and surrounding spaces are trimmed.
			string strField = GlobalHelpers.SafeString(cbFields.EditValue).Trim();
			// Empty names and names already in the order are ignored, so the list holds no
			// duplicates.
			if (strField.Length > 0 && !GlobalCore.Program.CustomOutputOrder.IsFieldInList(strField))
			{
				GlobalCore.Program.CustomOutputOrder.AddFieldToList(strField);
				// New fields go to the end, so the last index selects them.
				OutputOrderChanged(GlobalCore.Program.CustomOutputOrder.Count - 1);
			}
		}

		private void btnRemoveField_Click(object sender, EventArgs e)
		{
			int iIndex = lbOutputOrder.SelectedIndex;
			if (iIndex >= 0)
			{
				GlobalCore.Program.CustomOutputOrder.RemoveFieldFromList((string)lbOutputOrder.Items[iIndex]);
				// The same index then selects the item that followed; removing index 3 of 4 leaves
				// 3 items and selects min(3, 2) = 2.
				OutputOrderChanged(iIndex);
			}
		}

		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			int iIndex = lbOutputOrder.SelectedIndex;
			if (iIndex > 0)
			{
				GlobalCore.Program.CustomOutputOrder.MoveItemUp(iIndex);
				// The selection follows the moved item up by one.
				OutputOrderChanged(iIndex - 1);
			}
		}

		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			int iIndex = lbOutputOrder.SelectedIndex;
			if (iIndex >= 0 && iIndex < lbOutputOrder.Items.Count - 1)
			{
				GlobalCore.Program.CustomOutputOrder.MoveItemDown(iIndex);
				// The selection follows the moved item down by one.
				OutputOrderChanged(iIndex + 1);
			}
		}

		private void lbOutputOrder_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateStatus();
		}
		#endregion

		#region Connection and scripts

		private void tbDatabaseName_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The button's Tag picks the dialog: "DSN" opens the ODBC list, and any other button
			// opens the SQL Server connection dialog.
			if (e.Button.Tag != null && e.Button.Tag.ToString() == "DSN")
			{
				using (frmODBCDataSources dsn = new frmODBCDataSources())
				{
					if (tbDatabaseName.Text.StartsWith("DSN=", StringComparison.CurrentCultureIgnoreCase))
					{
						// Drops the four-character "DSN=" prefix to preselect the source, so
						// "DSN=Sales" preselects "Sales".
						dsn.DSNName = tbDatabaseName.Text.Substring(4);
					}
					if (dsn.ShowDialog() == DialogResult.OK)
					{
						// Setting Text raises EditValueChanged, which stores the string.
						tbDatabaseName.Text = "DSN=" + dsn.DSNName;
					}
				}
			}
			else
			{
				using (frmMSSQLConnection dlgMSSQLConnection = new frmMSSQLConnection())
				{
					// The whole text is passed as the connection string, and an accepted result
					// replaces it, again stored through Text_EditValueChanged.
					dlgMSSQLConnection.ConnectionString = tbDatabaseName.Text;
					if (dlgMSSQLConnection.ShowDialog() == DialogResult.OK)
					{
						tbDatabaseName.Text = dlgMSSQLConnection.ConnectionString;
					}
				}
			}
		}

		/// <summary>
		/// Opens a program script property in the remote script editor, named after its kind.
		/// </summary>
		private void OpenScript(ITPropertyType<ITGlobalEnums.ScriptLanguage> prop)
		{
			// Without a main form nothing opens.
			if (GlobalCore.MainForm != null)
			{
				// The editor's title and editor type are both derived from the property's name.
				ITRemoteScript script = new ITRemoteScript(prop, ITRemoteScript.GetTitleFromName(prop.PropertyName));
				GlobalCore.MainForm.AddRemoteScriptEditorForm(script, ITRemoteScript.GetTypeFromName(prop.PropertyName));
			}
		}

		private void btnDataProcessingScript_Click(object sender, EventArgs e)
		{
			OpenScript(GlobalCore.Program.DataProcessingScript);
		}

		private void btnPreUploadScript_Click(object sender, EventArgs e)
		{
			OpenScript(GlobalCore.Program.PreUploadScript);
		}

		private void btnPostUploadScript_Click(object sender, EventArgs e)
		{
			OpenScript(GlobalCore.Program.PostUploadScript);
		}

		private void btnPreDownloadScript_Click(object sender, EventArgs e)
		{
			OpenScript(GlobalCore.Program.PreDownloadScript);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Layout

		/// <summary>
		/// Labels sit at x 8 and editors at x 150 with width 200, so the "Other" boxes start at 150
		/// + 200 + 6 = 356.
		/// </summary>
		private const int LabelLeft = 8;
		private const int EditLeft = 150;
		private const int EditWidth = 200;

		private static void AddLabel(Control parent, string strText, int iTop)
		{
			LabelControl label = new LabelControl();
			// Shifted 3 pixels down to line the label text up with a 20-pixel-high editor on the
			// same row.
			label.Location = new Point(LabelLeft, iTop + 3);
			label.Text = strText;
			parent.Controls.Add(label);
		}

		private static ImageComboBoxEdit AddCombo(Control parent, string strName, string strLabel, int iTop)
		{
			AddLabel(parent, strLabel, iTop);
			ImageComboBoxEdit cb = new ImageComboBoxEdit();
			cb.Location = new Point(EditLeft, iTop);
			cb.Name = strName;
			cb.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			cb.Size = new Size(EditWidth, 20);
			parent.Controls.Add(cb);
			return cb;
		}

		private static TextEdit AddText(Control parent, string strName, string strLabel, int iTop, int iLeft, int iWidth)
		{
			if (strLabel != null)
				AddLabel(parent, strLabel, iTop);
			TextEdit tb = new TextEdit();
			tb.Location = new Point(iLeft, iTop);
			tb.Name = strName;
			tb.Size = new Size(iWidth, 20);
			parent.Controls.Add(tb);
			return tb;
		}

		private static CheckEdit AddCheck(Control parent, string strName, string strCaption, int iTop)
		{
			CheckEdit chk = new CheckEdit();
			// Two pixels left of the editor column and 60 wider, so 148 and 260.
			chk.Location = new Point(EditLeft - 2, iTop);
			chk.Name = strName;
			chk.Properties.Caption = strCaption;
			chk.Size = new Size(EditWidth + 60, 19);
			parent.Controls.Add(chk);
			return chk;
		}

		private static GroupControl AddGroup(Control parent, string strName, string strText, int iTop, int iHeight)
		{
			GroupControl grp = new GroupControl();
			// Every group uses the same x of 8 and a width of 440; only its top and height vary.
			grp.Location = new Point(8, iTop);
			grp.Name = strName;
			grp.Size = new Size(440, iHeight);
			grp.Text = strText;
			parent.Controls.Add(grp);
			return grp;
		}

		private static SimpleButton AddButton(Control parent, string strName, string strText, int iLeft, int iTop, int iWidth, EventHandler click)
		{
			SimpleButton btn = new SimpleButton();
			btn.Location = new Point(iLeft, iTop);
			btn.Name = strName;
			btn.Size = new Size(iWidth, 23);
			btn.Text = strText;
			btn.Click += click;
			parent.Controls.Add(btn);
			return btn;
		}

		/// <summary>
		/// Groups are stacked with 6-pixel gaps: Text File at 40 with height 158 ends at 198, so
		/// Database starts at 204; 204 + 110 + 6 gives 320, then 486, 672 and 784.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigureReceive));
			scrollSettings = new XtraScrollableControl();
			SuspendLayout();
			scrollSettings.Dock = DockStyle.Fill;
			scrollSettings.Name = "scrollSettings";

			cbDownloadType = AddCombo(scrollSettings, "cbDownloadType", "Collected data goes to:", 12);

			grpTextFile = AddGroup(scrollSettings, "grpTextFile", "Text File", 40, 158);
			cbTextFileFormat = AddCombo(grpTextFile, "cbTextFileFormat", "Format:", 26);
			cbTextFileDelimiter = AddCombo(grpTextFile, "cbTextFileDelimiter", "Field delimiter:", 52);
			tbTextFileDelimiterOther = AddText(grpTextFile, "tbTextFileDelimiterOther", null, 52, EditLeft + EditWidth + 6, 30);
			tbTextFileDelimiterOther.Properties.MaxLength = 1;
			cbTextFileQualifier = AddCombo(grpTextFile, "cbTextFileQualifier", "Text qualifier:", 78);
			tbTextFileQualifierOther = AddText(grpTextFile, "tbTextFileQualifierOther", null, 78, EditLeft + EditWidth + 6, 30);
			tbTextFileQualifierOther.Properties.MaxLength = 1;
			chkTextQualifierAlways = AddCheck(grpTextFile, "chkTextQualifierAlways", "Qualify every field", 104);
			chkAppendToFile = AddCheck(grpTextFile, "chkAppendToFile", "Append to an existing file", 128);

			grpDatabase = AddGroup(scrollSettings, "grpDatabase", "Database", 204, 110);
			AddLabel(grpDatabase, "Connection:", 26);
			tbDatabaseName = new ButtonEdit();
			tbDatabaseName.Location = new Point(EditLeft, 26);
			tbDatabaseName.Name = "tbDatabaseName";
			EditorButton btnDSN = new EditorButton(ButtonPredefines.Glyph, "DSN", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, Resources.ODBC_16, new DevExpress.Utils.KeyShortcut(Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "ODBC Data Source", "DSN", null, true);
			EditorButton btnMSSQL = new EditorButton(ButtonPredefines.Glyph, "MSSQL", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, Resources.MSSQL_16, new DevExpress.Utils.KeyShortcut(Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "MS SQL Server Connection", "MSSQL", null, true);
			tbDatabaseName.Properties.Buttons.AddRange(new EditorButton[] { btnDSN, btnMSSQL });
			tbDatabaseName.Size = new Size(EditWidth + 80, 20);
			tbDatabaseName.ButtonClick += new ButtonPressedEventHandler(tbDatabaseName_ButtonClick);
			grpDatabase.Controls.Add(tbDatabaseName);
			tbTableName = AddText(grpDatabase, "tbTableName", "Table:", 52, EditLeft, EditWidth);
			cbSQLFieldEscapes = AddCombo(grpDatabase, "cbSQLFieldEscapes", "Field names quoted with:", 78);

			grpFields = AddGroup(scrollSettings, "grpFields", "Fields Added to Each Record", 320, 160);
			tbTimestamp = AddText(grpFields, "tbTimestamp", "Timestamp field:", 26, EditLeft, EditWidth);
			cbTimestampFormat = AddCombo(grpFields, "cbTimestampFormat", "Timestamp format:", 52);
			chkTimestampUTC = AddCheck(grpFields, "chkTimestampUTC", "Timestamp in UTC", 78);
			tbAlias = AddText(grpFields, "tbAlias", "Device alias field:", 102, EditLeft, EditWidth);
			tbProgramVersionField = AddText(grpFields, "tbProgramVersionField", "Program version field:", 128, EditLeft, EditWidth);

			grpOutputOrder = AddGroup(scrollSettings, "grpOutputOrder", "Output Field Order", 486, 180);
			lbOutputOrder = new System.Windows.Forms.ListBox();
			lbOutputOrder.IntegralHeight = false;
			lbOutputOrder.Location = new Point(LabelLeft, 52);
			lbOutputOrder.Name = "lbOutputOrder";
			lbOutputOrder.Size = new Size(330, 120);
			lbOutputOrder.SelectedIndexChanged += new EventHandler(lbOutputOrder_SelectedIndexChanged);
			grpOutputOrder.Controls.Add(lbOutputOrder);
			cbFields = new ComboBoxEdit();
			cbFields.Location = new Point(LabelLeft, 26);
			cbFields.Name = "cbFields";
			cbFields.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			cbFields.Size = new Size(330, 20);
			grpOutputOrder.Controls.Add(cbFields);
			btnAddField = AddButton(grpOutputOrder, "btnAddField", "Add", 346, 24, 84, new EventHandler(btnAddField_Click));
			btnRemoveField = AddButton(grpOutputOrder, "btnRemoveField", "Remove", 346, 52, 84, new EventHandler(btnRemoveField_Click));
			btnMoveUp = AddButton(grpOutputOrder, "btnMoveUp", "Move Up", 346, 80, 84, new EventHandler(btnMoveUp_Click));
			btnMoveUp.ImageOptions.Image = Resources.MoveUp_16;
			btnMoveDown = AddButton(grpOutputOrder, "btnMoveDown", "Move Down", 346, 108, 84, new EventHandler(btnMoveDown_Click));
			btnMoveDown.ImageOptions.Image = Resources.MoveDown_16;

			grpServer = AddGroup(scrollSettings, "grpServer", "Server", 672, 106);
			cbOmniOption = AddCombo(grpServer, "cbOmniOption", "Send collected data:", 26);
			cbDefaultRemoteMode = AddCombo(grpServer, "cbDefaultRemoteMode", "When the server fails:", 52);
			chkWaitForServer = AddCheck(grpServer, "chkWaitForServer", "Wait for the server", 78);

			grpScripts = AddGroup(scrollSettings, "grpScripts", "Server Scripts", 784, 86);
			btnDataProcessingScript = AddButton(grpScripts, "btnDataProcessingScript", "Data Processing", 8, 26, 130, new EventHandler(btnDataProcessingScript_Click));
			btnPreUploadScript = AddButton(grpScripts, "btnPreUploadScript", "Before Upload", 144, 26, 130, new EventHandler(btnPreUploadScript_Click));
			btnPostUploadScript = AddButton(grpScripts, "btnPostUploadScript", "After Upload", 8, 55, 130, new EventHandler(btnPostUploadScript_Click));
			btnPreDownloadScript = AddButton(grpScripts, "btnPreDownloadScript", "Before Download", 144, 55, 130, new EventHandler(btnPreDownloadScript_Click));

			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(480, 500);
			Controls.Add(scrollSettings);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "frmConfigureReceive";
			Text = "Data Processing";
			Load += new EventHandler(frmConfigureReceive_Load);
			Enter += new EventHandler(frmConfigureReceive_Enter);
			ResumeLayout(false);
		}
		#endregion
	}
}
