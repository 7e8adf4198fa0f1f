using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EvneNex;

namespace SolriNex
{
  /// <summary>
  /// Main window when no program is named on the command line: lists the programs of the program
  /// folder (Settings.ITBXDirectory, else the executable's folder); choosing one runs it in
  /// frmCollectData.
  /// </summary>
  public class frmMain : System.Windows.Forms.Form
  {
    private LandaTro.ucSelectProgram.ucSelectProgram ucSelectProgram;

    public frmMain(string[] args)
    {
      InitializeComponent();
      //Set the ICON built into the assembly, as frmCollectData does
      try
      {
        this.Icon = new Icon(Assembly.GetExecutingAssembly().GetManifestResourceStream("SolriNex.ITPCClient.ico"));
      }
      catch
      {
      }
    }

    private void frmMain_Load(object sender, EventArgs e)
    {
      // No program has set the hardware (and its language) yet: the strings are read for the
      // program folder in the configured language.
      string strDir = Program.Settings.ITBXDirectory.Trim();
      LanguageFile.Language eLang = (LanguageFile.Language)Program.Settings.ClientLanguage;
      this.Text = LanguageFile.GetLanguageString(strDir, LanguageFile.LanguageStrings.ProductName, eLang);
      this.ucSelectProgram.NoItemText = LanguageFile.GetLanguageString(strDir, LanguageFile.LanguageStrings.NoProgramsFound, eLang);
      this.ucSelectProgram.LoadProgramListFromFileSystem(strDir);
    }

    private void ucSelectProgram_OnItemSelected(object sender, LandaTro.ucSelectProgram.SelectProgramEventArgs e)
    {
      using (frmCollectData dlg = new frmCollectData(e.strFileName))
      {
        dlg.ShowDialog(this);
      }
      this.ucSelectProgram.SelectedIndex = -1;
      this.ucSelectProgram.Invalidate();
    }

    private void InitializeComponent()
    {
      this.ucSelectProgram = new LandaTro.ucSelectProgram.ucSelectProgram();
      this.SuspendLayout();
      // 
      // ucSelectProgram
      // 
      this.ucSelectProgram.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucSelectProgram.Location = new System.Drawing.Point(0, 0);
      this.ucSelectProgram.Name = "ucSelectProgram";
      this.ucSelectProgram.Size = new System.Drawing.Size(320, 400);
      this.ucSelectProgram.TabIndex = 0;
      this.ucSelectProgram.OnItemSelected += new LandaTro.ucSelectProgram.ucSelectProgram.ItemSelected(this.ucSelectProgram_OnItemSelected);
      // 
      // frmMain
      // 
      this.ClientSize = new System.Drawing.Size(320, 400);
      this.Controls.Add(this.ucSelectProgram);
      this.Name = "frmMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Collect Data";
      this.Load += new System.EventHandler(this.frmMain_Load);
      this.ResumeLayout(false);
    }
  }
}
