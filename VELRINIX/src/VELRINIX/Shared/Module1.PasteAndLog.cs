/*
 * Enables the paste menu items of the folder list screen once something has been copied or cut,
 * and writes two kinds of log line: a logout with the caller's position and login ID, and an HTTP
 * status and detail pair that gave no message. Module1.ahec forwards to the paste refresh.
 */
using System.Windows.Forms;

namespace VELRINIX
{
    public static unsafe partial class GlobalFunctions
    {
        /// <summary>
        /// コピー／切り取り直後に、メイン画面の貼り付けメニューを有効にする。
        /// </summary>
        public static void refreshPasteState()
        {
            VELRINIXFolderListForm form = Module1.GetForm(typeof(VELRINIXFolderListForm)) as VELRINIXFolderListForm;
            // The `as` cast gives null when no folder list form is open or another type comes
            // back, and then there is nothing to enable.
            if (null == form)
            {
                return;
            }
            form.tmiPaste.Enabled = true;
            form.tmiTreePaste.Enabled = true;
        }
    }

    public static unsafe partial class Module1
    {
        public static void ahec() { GlobalFunctions.refreshPasteState(); }
    }

    unsafe partial class VELRINIXCommon
    {
        /// <summary>ログアウトしたことを、呼び出し元の位置とログインIDを添えてログに書く。</summary>
        public static void WriteVELRINIXLogOfLogout(char* pa_chFile, sbyte* pa_chFunc, int iLine, LoginData* p_cLoginData)
        {
            // Null pointers become empty strings, so the line is still written; with no login data
            // the text is just "logout ".
            string strLoginId = (null == p_cLoginData) ? "" : new string(Module1.GetLoginId(p_cLoginData));
            Module1.WriteLog(null == pa_chFile ? "" : new string(pa_chFile), null == pa_chFunc ? "" : new string(pa_chFunc), iLine, "logout " + strLoginId);
        }
    }

    /// <summary>応答からメッセージを決められなかった箇所を、ログに残す。</summary>
    public static class DebugAssert
    {
        public static void GetHttpErrorMessageIDFailure(string strFile, string strFunction, int iLine, int iStatusCode, int iErrorDetail)
        {
            Module1.WriteLog(strFile, strFunction, iLine, "unexpected message for HTTP " + iStatusCode + " / " + iErrorDetail);
        }
    }
}
