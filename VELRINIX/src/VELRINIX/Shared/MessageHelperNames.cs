/*
 * Gives the screens many extra names for the message, confirmation, log and reply-mapping helpers
 * of VELRINIX.Module1, and a few small helpers of their own (FindParentElement,
 * CFBSTrace.ExceptionLog, AfxExecMessage.ShowExec). A screen handling a server reply usually reads
 * the error code from the header through one of the GetResponseMessageCode wrappers. It then turns
 * status and error code into a message code with the ConvertMessageCode wrappers, or into a
 * numeric id with the GetResponseMessageId wrappers. setLastError is the only method that writes
 * shared state (Module1.ktk), and it does so before it logs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Bratadex;

// The other names under which the screens call the message, log and reply helpers. Each hands
// on to the one implementation in Module1 (Module1.Messages.cs, Module1.Validation.cs).
namespace VELRINIX
{
    public static class CMessageDisplay
    {
        public static void ShowMessage(VELRINIXMessageCode enumCode, List<string> lstParam) { Module1.ShowMessage(enumCode, lstParam); }
    }

    public static class CommonUtils
    {
        /// <summary>
        /// The box kind comes from the code's name prefix inside ShowMessage (MW warning, MI
        /// information, anything else error), not from this method's name.
        /// </summary>
        public static void ShowErrorMessage(VELRINIXMessageCode enumCode, List<string> lstParam) { Module1.ShowMessage(enumCode, lstParam); }
        public static bool ShowConfirmMessage(VELRINIXMessageCode enumCode, List<string> lstParam) { return Module1.ShowConfirmMessage(enumCode, lstParam); }
    }

    public static class VELRINIXUtil
    {
        public static void Show(VELRINIXMessageCode enumCode, List<string> lstParam) { Module1.ShowMessage(enumCode, lstParam); }
    }

    public static class VELRINIXProp
    {
        public static void dispMessage(VELRINIXMessageCode enumCode, List<string> lstParam) { Module1.ShowMessage(enumCode, lstParam); }
    }

    public static class ErrHandle
    {
        /// <summary>
        /// Returns the Yes/No answer and not a box result: true only when the user picks Yes.
        /// </summary>
        public static bool ShowMessageBox(VELRINIXMessageCode enumCode, List<string> lstParam) { return Module1.ShowConfirmMessage(enumCode, lstParam); }
    }

    public static partial class VELRINIXPublic
    {
        public static void MsgBox(VELRINIXMessageCode enumCode, List<string> lstParam) { Module1.ShowMessage(enumCode, lstParam); }
        public static bool CheckEMailAddr(string strMailAddress, bool bAllowEmpty) { return Module1.IsMailAddress(strMailAddress, bAllowEmpty); }

        /// <summary>The session of the logged-in user (CParam.m_p_cLoginData).</summary>
        public class LoginInfo
        {
            public string SessionID;
        }

        public static unsafe LoginInfo GetLoginInfo()
        {
            LoginInfo info = new LoginInfo();
            // new string copies the characters up to the first NUL into a managed string, so
            // SessionID does not depend on the pointer after this returns.
            info.SessionID = new string(Module1.acxg(global::Bratadex.VELRINIX.CParam.m_p_cLoginData));
            return info;
        }

        /// <summary>The terminal auth id of the connection settings (CParam.m_p_cConnectSettings).</summary>
        public static unsafe string GetConnectSettings()
        {
            return new string(Module1.ahvv(global::Bratadex.VELRINIX.CParam.m_p_cConnectSettings));
        }
    }

    public static class CErrorHandler
    {
        /// <summary>
        /// A status that ConvertMessageCode does not map, such as 0 or 400, is still logged and
        /// shown, as MEPCZ217.
        /// </summary>
        public static void ShowErrorExit(string strFile, string strFunction, int iLine, int iStatusCode, int iErrorCode) { Module1.ShowResponseError(strFile, strFunction, iLine, iStatusCode, iErrorCode); }
        /// <summary>
        /// The log line carries the id followed by its table text; an id with no table entry logs
        /// just the number.
        /// </summary>
        public static void WriteCodeErrLog(string strFile, string strFunction, int iLine, int iMessageId) { Module1.writeErrorLog(strFile, strFunction, iLine, iMessageId); }
    }

    /// <summary>Trace and exception log of the folder list screen, written to the program's log file.</summary>
    public static class CFBSTrace
    {
        public const int LOG_LEV_ERROR = 1;

        /// <summary>
        /// The enum's number, for example 1001, goes into the log's line column, and the text is
        /// screen key, exception type name and message joined by spaces. A null ex or null key
        /// leaves empty parts, and the method returns 0 in every case.
        /// </summary>
        public static int ExceptionLog(Exception ex, string strClass, string strFunction, int iLevel, VELRINIXFolderList_Error enumError, string strScreenKey = null)
        {
            Module1.WriteLog(strClass, strFunction, (int)enumError, string.Format("{0} {1} {2}", strScreenKey, ex == null ? "" : ex.GetType().Name, ex == null ? "" : ex.Message));
            return 0;
        }

        /// <summary>
        /// iLevel lands in the log's line column, because WriteLog has no separate level field.
        /// </summary>
        public static void VELRINIXTrace(int iLevel, string strClass, string strFunction, string strText) { Module1.WriteLog(strClass, strFunction, iLevel, strText); }
    }

    /// <summary>Error numbers of the folder list screen's exception log.</summary>
    public enum VELRINIXFolderList_Error
    {
        /// <summary>
        /// Only the first member is numbered; each later one is one more, so ERROR_CD_1021 is 1021
        /// only while the list stays in order with no gaps.
        /// </summary>
        ERROR_CD_1001 = 1001, ERROR_CD_1002, ERROR_CD_1003, ERROR_CD_1004, ERROR_CD_1005, ERROR_CD_1006, ERROR_CD_1007,
        ERROR_CD_1008, ERROR_CD_1009, ERROR_CD_1010, ERROR_CD_1011, ERROR_CD_1012, ERROR_CD_1013, ERROR_CD_1014,
        ERROR_CD_1015, ERROR_CD_1016, ERROR_CD_1017, ERROR_CD_1018, ERROR_CD_1019, ERROR_CD_1020, ERROR_CD_1021,
    }

    public static class HttpThread
    {
        /// <summary>
        /// The header name is matched ignoring case; a missing header, a null table or a value that
        /// is not a whole number all give 0.
        /// </summary>
        public static int getErrorCodeFromHeader(Hashtable htHeader) { return Module1.GetResponseMessageCode(htHeader); }
        /// <summary>
        /// For example, status 401 with error code 3 gives MEPCA007, while 401 with code 0 gives
        /// MEPCA004.
        /// </summary>
        public static VELRINIXMessageCode checkStatusCode(int iStatusCode, int iErrorCode) { return Module1.ConvertMessageCode(iStatusCode, iErrorCode); }
        /// <summary>
        /// For example, (404, 0) maps to MEPCZ501 and so to 1109, and (0, 0) maps to NO_MESSAGE and
        /// so to 1106.
        /// </summary>
        public static int getStatusCodeMessage(int iStatusCode, int iErrorCode) { return Module1.GetResponseMessageId(iStatusCode, iErrorCode); }
    }

    public static class VELRINIXMessage
    {
        /// <summary>
        /// Despite the name this returns a message code, not a flag: a reply that is not mapped,
        /// such as 200, gives NO_MESSAGE.
        /// </summary>
        public static VELRINIXMessageCode isHTTPResponseError(int iStatusCode, int iErrorCode) { return Module1.ConvertMessageCode(iStatusCode, iErrorCode); }
        public static VELRINIXMessageCode GetConvertResponseStatusCode(int iStatusCode, int iErrorCode) { return Module1.ConvertMessageCode(iStatusCode, iErrorCode); }
        public static int GetConvertResponseErrorStatusCode(int iStatusCode, int iErrorCode) { return Module1.GetResponseMessageId(iStatusCode, iErrorCode); }
    }

    public static class VELRINIXHttpUtil
    {
        public static int GetResponseHeaderErrorDetail(Hashtable htHeader) { return Module1.GetResponseMessageCode(htHeader); }
        public static VELRINIXMessageCode GetHttpErrorMessageID(int iStatusCode, int iErrorCode) { return Module1.ConvertMessageCode(iStatusCode, iErrorCode); }
    }

    public static class VELRINIXData
    {
        public static int GetXFBSErrorCode(Hashtable htHeader) { return Module1.GetResponseMessageCode(htHeader); }
        public static VELRINIXMessageCode GetVELRINIXMessageCode(int iStatusCode, int iErrorCode) { return Module1.ConvertMessageCode(iStatusCode, iErrorCode); }
        public static int GetReturnCode(int iStatusCode, int iErrorCode) { return Module1.GetResponseMessageId(iStatusCode, iErrorCode); }
    }

    partial class VELRINIXCommon
    {
        /// <summary>Records the numeric message id of the last error and logs it.</summary>
        public static void setLastError(string strFile, string strFunction, int iMessageId)
        {
            // The id is stored first so that it is already set while the log line is written; the
            // log gets 0 in the line column because the caller's line is not passed in.
            Module1.ktk = iMessageId;
            Module1.writeErrorLog(strFile, strFunction, 0, iMessageId);
        }

        /// <summary>
        /// Copies the cached native text into a managed string; an id with no table entry gives an
        /// empty string.
        /// </summary>
        public static unsafe string getErrorMessage(int iMessageId) { return new string(Module1.getMessage(iMessageId)); }

        /// <summary>True for an error that goes away when the operation is tried again (a network failure).</summary>
        public static bool unexpectedErrorRetryableFlag(int iResultCode) { return Module1.myIsNetWorkrrorN(iResultCode); }

        public static VELRINIXMessageCode ConvertVELRINIXMessageCodeFromHttpStatus(int iStatusCode, int iErrorCode) { return Module1.ConvertMessageCode(iStatusCode, iErrorCode); }
        public static int ConvertVELRINIXMessageCodeFromXmlData(Hashtable htHeader) { return Module1.GetResponseMessageCode(htHeader); }
    }

    public static unsafe partial class GlobalFunctions
    {
        /// <summary>
        /// The pointer comes from getMessage's per-id buffer cache, so the same id returns the same
        /// address; callers must not free it or write through it.
        /// </summary>
        public static char* GetMessageText(int iMessageId) { return Module1.getMessage(iMessageId); }

        /// <summary>The element itself or its nearest ancestor with the tag name, or null.</summary>
        public static HtmlElement FindParentElement(string strTagName, HtmlElement element)
        {
            // The element itself is tested first, so a matching input is returned as is. The tag
            // name is compared ordinally ignoring case, so "td" matches "TD", and climbing past
            // the root ends with null.
            while (element != null && string.Compare(element.TagName, strTagName, StringComparison.OrdinalIgnoreCase) != 0)
            {
                element = element.Parent;
            }
            return element;
        }
    }

    internal static unsafe partial class NativeMethods
    {
        public static char* getMessage(int iMessageId) { return Module1.getMessage(iMessageId); }
    }

    public static unsafe partial class Program
    {
        public static char* PtrcharNet(int iMessageId) { return Module1.getMessage(iMessageId); }
    }

    public static unsafe partial class FIL
    {
        public static char* getResultDetail(int iMessageId) { return Module1.getMessage(iMessageId); }
    }

    public static unsafe partial class CFBS2
    {
        public static int isMyResponseError(Hashtable htHeader) { return Module1.GetResponseMessageCode(htHeader); }
    }
}

/// <summary>Message texts named from global-namespace files.</summary>
public static unsafe partial class NativeFunctions
{
    public static char* getMessage(int iMessageId) { return global::VELRINIX.Module1.getMessage(iMessageId); }
}

namespace Bratadex
{
    /// <summary>Messages of the thumbnail loader, keyed in Messages.txt by name.</summary>
    public enum AfxMsgInfo
    {
        /// <summary>
        /// ShowExec looks the text up by the member's name, so renaming a member changes its
        /// Messages.txt key, while the numeric value plays no part.
        /// </summary>
        AFXST_MSG_CRITICAL_INNER_JUDGEMENT = 1,
    }

    public enum AfxMsgVELRINIX
    {
        AFXST_MSG_VELRINIX_BACK_TO_FIRST_LAUNCH = 1,
        AFXST_MSG_VELRINIX_IS_NOT_LISTED_ON_WHITE_LIST,
    }

    /// <summary>Shows a message of the thumbnail loader as an error and logs where it came from.</summary>
    public static class AfxExecMessage
    {
        /// <summary>
        /// Every message is shown as an error, whatever its kind. A name with no table entry still
        /// logs and shows an empty text.
        /// </summary>
        public static void ShowExec(string strFile, string strFunction, int iLine, System.Enum enumMessage)
        {
            // global:: is needed here: inside namespace Bratadex a bare Module1 resolves to
            // Bratadex.Module1, not to the alias.
            string strText = global::VELRINIX.Module1.GetTableText(enumMessage.ToString());
            global::VELRINIX.Module1.WriteLog(strFile, strFunction, iLine, strText);
            global::VELRINIX.VELRINIXCommon.displayError(strText);
        }
    }

    public static class CVelrinixCommunicationParameter
    {
        public static int HaveErrorDataRetrieved(Hashtable htHeader) { return global::VELRINIX.Module1.GetResponseMessageCode(htHeader); }
    }

    /// <summary>The mail address check of the registration data (same rule as Module1.IsMailAddress).</summary>
    public static class Common
    {
        public static bool CheckMailAddress(string strMailAddress, bool bAllowEmpty) { return global::VELRINIX.Module1.IsMailAddress(strMailAddress, bAllowEmpty); }
    }
}
