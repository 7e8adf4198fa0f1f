namespace SolriNex
{
  /// <summary>
  /// The password asked before collection closes: the same prompt as frmPasswordPrompt, the
  /// program's exit password being compared by the caller.
  /// </summary>
  public class frmExitPassword : frmPasswordPrompt
  {
    public frmExitPassword(string strTitle)
      : base(strTitle)
    {
      this.Name = "frmExitPassword";
    }
  }
}
