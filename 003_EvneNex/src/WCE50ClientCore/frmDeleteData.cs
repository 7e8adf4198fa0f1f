/*
 * Lets the user pick a program that has collected data and deletes that program's data file, which
 * sits at the program's path with the extension changed to itcdb. After the user confirms, the
 * program is loaded so its collect password can be checked, and the user is prompted for it if one
 * is set. A successful delete closes the form. Failures are swallowed, so on a failed load or
 * delete the dialog just stays open with no message.
 */
using NorsaTec.ITHardwareBase;
using EvneNex;
using OpenNETCF.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using RENMETEC;

namespace WCE50ClientCore
{
    public class frmDeleteData : Form
    {
        public frmDeleteData()
        {
            InitializeComponent();
            clsStopAnimation.StopAnimation(this);
        }

        private void frmDeleteData_Load(object sender, EventArgs e)
        {
            this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeleteData);
            ucSelectProgram.NoItemText = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.NoProgramsFound);
            LoadProgramList();
            // Runs after the list is filled, so sizing uses the final layout. It needs Owner to be
            // set before the form is shown.
            ScreenResized();
        }
        public void ScreenResized()
        {
            // If Owner is null the exception is swallowed and the form keeps its designer size of
            // 638x455.
            try
            {
                // The form takes 90% of the owner's width and 80% of its height, centred over it.
                // For example, a 640x480 owner gives 576x384, offset (32, 48) from the owner's
                // top-left corner on screen.
                int width = this.Owner.Width * 90 / 100;
                int height = this.Owner.Height * 80 / 100;
                Point PointOnScreen = this.Owner.PointToScreen(new Point(0, 0));

                this.Left = (this.Owner.Width - width) / 2 + PointOnScreen.X;
                this.Top = (this.Owner.Height - height) / 2 + PointOnScreen.Y;
                this.Width = width;
                this.Height = height;
            }
            catch
            {
            }
        }
        private void LoadProgramList()
        {
            // The cursor is reset after the try block, so it returns to normal even when loading
            // throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ucSelectProgram.LoadProgramListFromFileSystemCollectedData();
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
        }
        private void ucSelectProgram_OnItemSelected(object sender, LandaTro.ucSelectProgram.SelectProgramEventArgs e)
        {
            try
            {
                // The default button is the second one (No), so pressing Enter by accident keeps
                // the data.
                if (MessageBox.Show(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeleteDataFileConfirm), LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeleteDataFileTitle), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    ITProgramCore tempProgram = new ITProgramCore();
                    // If Load returns false, nothing is deleted and no message is shown.
                    if (tempProgram.Load(e.strFileName, true))
                    {
                        // The property is evaluated against the loaded program before RunningValue
                        // is read. A blank or whitespace-only result counts as no password and
                        // skips the prompt.
                        tempProgram.PwdCollect.EvaluateProperty(tempProgram, null);
                        if (tempProgram.PwdCollect.RunningValue.Trim().Length > 0)
                        {
                            using (frmPasswordPrompt PasswordPrompt = new frmPasswordPrompt(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.EnterPassword)))
                            {
                                if (PasswordPrompt.ShowDialog() == DialogResult.OK)
                                {
                                    // The check is an exact, case-sensitive match against the
                                    // untrimmed value. Cancelling the prompt deletes nothing and
                                    // shows no message.
                                    if (PasswordPrompt.Password == tempProgram.PwdCollect.RunningValue)
                                    {
                                        DeleteData(e.strFileName);
                                    }
                                    else
                                    {
                                        MessageBox.Show(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DataNotDeleted), LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.IncorrectPassword));
                                    }
                                }
                            }
                        }
                        else
                        {
                            DeleteData(e.strFileName);
                        }
                    }
                }
            }
            catch
            {
            }

        }
        protected void DeleteData(string strProgramFileName)
        {
            try
            {
                // Only the extension changes, so "Line1.abc" becomes "Line1.itcdb" in the same
                // folder. The form closes even if no data file exists.
                String strDataFileName = Path.ChangeExtension(strProgramFileName, "itcdb");
                if (File.Exists(strDataFileName))
                    File.Delete(strDataFileName);

                this.Close();
            }
            catch
            {
            }
        }
        #region INTERACTIVITY
        private void frmDeleteData_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // 27 is Escape. KeyPreview lets the form see it while the list has focus.
                case (char)27:
                    this.Close();
                    break;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private LandaTro.ucSelectProgram.ucSelectProgram ucSelectProgram;

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucSelectProgram = new LandaTro.ucSelectProgram.ucSelectProgram();
            this.SuspendLayout();
            // 
            // ucSelectProgram
            // 
            this.ucSelectProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSelectProgram.AutoScroll = true;
            this.ucSelectProgram.BackColor = System.Drawing.Color.Black;
            this.ucSelectProgram.Location = new System.Drawing.Point(2, 0);
            this.ucSelectProgram.Name = "ucSelectProgram";
            this.ucSelectProgram.NoItemText = "";
            this.ucSelectProgram.SelectedIndex = -1;
            this.ucSelectProgram.Size = new System.Drawing.Size(634, 453);
            this.ucSelectProgram.OnItemSelected += new LandaTro.ucSelectProgram.ucSelectProgram.ItemSelected(this.ucSelectProgram_OnItemSelected);
            // 
            // frmDeleteData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.ucSelectProgram);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteData";
            this.Text = "Delete Data";
            this.Load += new System.EventHandler(this.frmDeleteData_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmDeleteData_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
