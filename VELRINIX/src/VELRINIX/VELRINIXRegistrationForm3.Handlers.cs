using System;
using Bratadex.VELRINIXEventArgs;

namespace VELRINIX
{
  public partial class VELRINIXRegistrationForm3
  {
    /// <summary>
    /// 登録完了: opens the completed screen on success; a refusal is shown and the form stays.
    /// </summary>
    protected unsafe void OnRegistrationCompleted(object sender, CRegistrationCompletedEventArgs e)
    {
      if (IsDisposed)
      {
        return;
      }
      if (e.RC == 0)
      {
        openRegistrationForm4();
        hideSelf();
        return;
      }
      if (e.RC != 9006 || *(byte*)m_p_bForceLogout != 1)
      {
        VELRINIXCommon.displayError(e.RC);
      }
      if (e.RC == 9006 || e.RC == 1132 || e.RC == 1133)
      {
        closeSelf(true, 5);
      }
    }
  }
}
