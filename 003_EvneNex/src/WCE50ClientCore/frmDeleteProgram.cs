/*
 * Lets the user pick a program from the file system and deletes the program file itself after
 * confirmation. Before deleting, it loads the program and compares the typed entry with the
 * program's program password, if one is set. A successful delete closes the form. Any exception,
 * including a failed load or delete, is swallowed, and the form stays open without explaining why.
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
    public class frmDeleteProgram : Form
    {
        public frmDeleteProgram()
        {
            InitializeComponent();
            clsStopAnimation.StopAnimation(this);
        }
        private void frmDeleteProgram_Load(object sender, EventArgs e)
        {
            this.Text = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeleteProgram);
            ucSelectProgram.NoItemText = LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.NoProgramsFound);
            LoadProgramList();
            // Sizing runs after the list loads and depends on Owner. With no owner it fails
            // silently and the designer size stays.
            ScreenResized();
        }
        public void ScreenResized()
        {
            try
            {
                // Gives 90% of the owner's width and 80% of its height, centred. An 800x600 owner
                // yields 720x480 at offset (40, 60) from the owner's screen origin.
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
            // The wait cursor is cleared after the try block, so a throwing list load still
            // restores the default cursor.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Lists programs from the file system, unlike the data-deletion form, which lists
                // programs that have collected data.
                ucSelectProgram.LoadProgramListFromFileSystem();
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
                // No is the default button, so a stray Enter does not delete the program.
                if (MessageBox.Show(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeleteProgramConfirm), LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.DeleteProgramTitle), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    ITProgramCore tempProgram = new ITProgramCore();
                    if (tempProgram.Load(e.strFileName, true))
                    {
                        // A blank or whitespace-only program password means the file is deleted
                        // without a prompt.
                        tempProgram.PwdProgram.EvaluateProperty(tempProgram, null);
                        if (tempProgram.PwdProgram.RunningValue.Trim().Length > 0)
                        {
                            using (frmPasswordPrompt PasswordPrompt = new frmPasswordPrompt(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.EnterPassword)))
                            {
                                if (PasswordPrompt.ShowDialog() == DialogResult.OK)
                                {
                                    // The typed text must equal the untrimmed password exactly. A
                                    // cancelled prompt leaves the file and shows nothing.
                                    if (PasswordPrompt.Password == tempProgram.PwdProgram.RunningValue)
                                    {
                                        DeleteProgram(e.strFileName);
                                    }
                                    else
                                    {
                                        MessageBox.Show(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.ProgramNotDeleted), LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.IncorrectPassword));
                                    }
                                }
                            }
                        }
                        else
                        {
                            DeleteProgram(e.strFileName);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        protected void DeleteProgram(string strProgramFileName)
        {
            try
            {
                // A file that is already missing still counts as done, and the form closes.
                if (File.Exists(strProgramFileName))
                    File.Delete(strProgramFileName);

                this.Close();
            }
            catch
            {
            }
        }
        #region INTERACTIVITY
        private void frmDeleteProgram_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Escape (27) closes the form. KeyPreview routes it here even from the list.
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
            // frmDeleteProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.ucSelectProgram);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteProgram";
            this.Text = "Delete Program";
            this.Load += new System.EventHandler(this.frmDeleteProgram_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmDeleteProgram_KeyPress);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
