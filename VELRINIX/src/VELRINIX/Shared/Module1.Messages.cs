// Module1 is named bare from files of every namespace (the global one, Bratadex.*, VELRINIX).
global using Module1 = VELRINIX.Module1;

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Bratadex;

namespace VELRINIX
{
    /// <summary>
    /// Messages, the error log and the mapping from a server reply to a message code. The texts are
    /// the table Messages.txt embedded in the program; every other name the callers use hands on to
    /// the methods here.
    /// </summary>
    public static unsafe partial class Module1
    {
        /// <summary>Name of the log file in the data folder.</summary>
        private const string LOG_FILE_NAME = "VELRINIX.log";

        /// <summary>Header that carries the server's detailed error code.</summary>
        private const string ERROR_CODE_HEADER = "X-VELRINIX-Error-Code";

        /// <summary>Error code of the header when the session is no longer valid.</summary>
        private const int ERROR_CODE_INVALID_SESSION = 3;

        /// <summary>Numeric message id of a reply the program does not expect.</summary>
        private const int MESSAGE_ID_UNEXPECTED_RESPONSE = 1106;

        /// <summary>Numeric message id of a page number that is not a page.</summary>
        private const int MESSAGE_ID_INVALID_PAGE = 1111;

        private static readonly object s_lockLog = new object();
        private static Dictionary<string, string> s_dicMessage;
        private static readonly Dictionary<int, IntPtr> s_dicMessageBuffer = new Dictionary<int, IntPtr>();

        /// <summary>Last error code shown by VELRINIXCommon.displayError (-1 once it was shown).</summary>
        public static int ktk;

        /// <summary>
        /// The program's data folder (settings and the log), created on first use:
        /// ApplicationData/VELRINIX.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                string strPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VELRINIX");
                Directory.CreateDirectory(strPath);
                return strPath;
            }
        }

        #region message table

        /// <summary>The text of a table key, or an empty string when the table has none.</summary>
        internal static string GetTableText(string strKey)
        {
            lock (s_dicMessageBuffer)
            {
                if (s_dicMessage == null)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    using (Stream stream = typeof(Module1).Assembly.GetManifestResourceStream("Messages.txt"))
                    {
                        if (stream != null)
                        {
                            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                            {
                                string strLine;
                                while ((strLine = reader.ReadLine()) != null)
                                {
                                    int nTab = strLine.IndexOf('\t');
                                    if (strLine.StartsWith("#") || nTab <= 0) continue;
                                    dic[strLine.Substring(0, nTab)] = strLine.Substring(nTab + 1);
                                }
                            }
                        }
                    }
                    s_dicMessage = dic;
                }
            }
            string strText;
            return s_dicMessage.TryGetValue(strKey, out strText) ? strText : string.Empty;
        }

        /// <summary>The text of a message code with {0}, {1} ... filled from lstParam.</summary>
        public static string GetMessage(VELRINIXMessageCode enumCode, List<string> lstParam)
        {
            if (enumCode == VELRINIXMessageCode.NO_MESSAGE) return string.Empty;
            string strText = GetTableText(enumCode.ToString());
            if (lstParam != null)
            {
                for (int i = 0; i < lstParam.Count; i++)
                {
                    strText = strText.Replace("{" + i + "}", lstParam[i]);
                }
            }
            return strText;
        }

        public static string ahek(VELRINIXMessageCode enumCode, List<string> lstParam) { return GetMessage(enumCode, lstParam); }

        /// <summary>The text of a numeric message id, as a NUL-terminated string that stays valid.</summary>
        public static char* getMessage(int iMessageId)
        {
            lock (s_dicMessageBuffer)
            {
                IntPtr p;
                if (!s_dicMessageBuffer.TryGetValue(iMessageId, out p))
                {
                    p = Marshal.StringToHGlobalUni(GetTableText(Convert.ToString(iMessageId)));
                    s_dicMessageBuffer[iMessageId] = p;
                }
                return (char*)p;
            }
        }

        public static char* getMessageText(int iMessageId) { return getMessage(iMessageId); }
        public static char* ahwp(int iMessageId) { return getMessage(iMessageId); }
        public static char* ains(int iMessageId) { return getMessage(iMessageId); }

        #endregion

        #region message boxes

        /// <summary>
        /// Shows the message of a code in the program's message box: error (ME..), confirmation text
        /// shown as a warning (MW..) or information (MI..). The zero codes show nothing.
        /// </summary>
        public static void ShowMessage(VELRINIXMessageCode enumCode, List<string> lstParam)
        {
            if (enumCode == VELRINIXMessageCode.NO_MESSAGE) return;
            string strName = enumCode.ToString();
            string strText = GetMessage(enumCode, lstParam);
            if (strName.StartsWith("MW")) VELRINIXCommon.displayWarning(strText);
            else if (strName.StartsWith("MI")) VELRINIXCommon.displayInfo(strText);
            else VELRINIXCommon.displayError(strText);
        }

        public static void showMessage(VELRINIXMessageCode enumCode, List<string> lstParam) { ShowMessage(enumCode, lstParam); }
        public static void DispMessage(VELRINIXMessageCode enumCode, List<string> lstParam) { ShowMessage(enumCode, lstParam); }
        public static void ShowVELRINIXMessageBox(VELRINIXMessageCode enumCode, List<string> lstParam) { ShowMessage(enumCode, lstParam); }
        public static void ShowErrorMessage(VELRINIXMessageCode enumCode, List<string> lstParam) { ShowMessage(enumCode, lstParam); }
        public static void SetErrorMessage(VELRINIXMessageCode enumCode, List<string> lstParam) { ShowMessage(enumCode, lstParam); }
        public static void AddMessage(VELRINIXMessageCode enumCode, List<string> lstParam) { ShowMessage(enumCode, lstParam); }
        public static void ahel(VELRINIXMessageCode enumCode, List<string> lstParam) { ShowMessage(enumCode, lstParam); }

        /// <summary>Asks the question of a code with Yes/No; true when the user answers Yes.</summary>
        public static bool ShowConfirmMessage(VELRINIXMessageCode enumCode, List<string> lstParam)
        {
            return VELRINIXCommon.displayConfirm(GetMessage(enumCode, lstParam));
        }

        public static bool DispConfirmMessage(VELRINIXMessageCode enumCode, List<string> lstParam) { return ShowConfirmMessage(enumCode, lstParam); }
        public static bool ahem(VELRINIXMessageCode enumCode, List<string> lstParam) { return ShowConfirmMessage(enumCode, lstParam); }

        #endregion

        #region error log

        /// <summary>Appends one line to the log file of the data folder: time, source, function, line, text.</summary>
        public static void WriteLog(string strFile, string strFunction, int iLine, string strText)
        {
            string strLine = string.Format("{0:yyyy/MM/dd HH:mm:ss}\t{1}\t{2}\t{3}\t{4}{5}",
                DateTime.Now, strFile, strFunction, iLine, strText, Environment.NewLine);
            try
            {
                lock (s_lockLog)
                {
                    File.AppendAllText(Path.Combine(DataFolder, LOG_FILE_NAME), strLine, Encoding.UTF8);
                }
            }
            catch (IOException)
            {
                // A log that cannot be written never stops the screen that reports the error.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>Logs the numeric message id and its text.</summary>
        public static void writeErrorLog(string strFile, string strFunction, int iLine, int iMessageId)
        {
            WriteLog(strFile, strFunction, iLine, iMessageId + " " + new string(getMessage(iMessageId)));
        }

        public static void WriteErrorLog(string strFile, string strFunction, int iLine, ATND_AfxStrID enumId) { writeErrorLog(strFile, strFunction, iLine, (int)enumId); }
        public static void aheo(string strFile, string strFunction, int iLine, int iMessageId) { writeErrorLog(strFile, strFunction, iLine, iMessageId); }

        public static void ajfq(char* pFile, sbyte* pFunction, int iLine, char* pMessage)
        {
            WriteLog(pFile == null ? "" : new string(pFile), pFunction == null ? "" : new string(pFunction), iLine,
                pMessage == null ? "" : new string(pMessage));
        }

        #endregion

        #region server reply -> message code

        /// <summary>The error code of the X-VELRINIX-Error-Code header, 0 when there is none.</summary>
        public static int GetResponseMessageCode(Hashtable htHeader)
        {
            if (htHeader == null) return 0;
            foreach (DictionaryEntry entry in htHeader)
            {
                if (string.Compare(Convert.ToString(entry.Key), ERROR_CODE_HEADER, StringComparison.OrdinalIgnoreCase) != 0) continue;
                int iCode;
                return int.TryParse(Convert.ToString(entry.Value), out iCode) ? iCode : 0;
            }
            return 0;
        }

        public static int GetInternalResultCode(Hashtable htHeader) { return GetResponseMessageCode(htHeader); }
        public static int getDetailErrorCode(Hashtable htHeader) { return GetResponseMessageCode(htHeader); }
        public static int getVELRINIXErrorCode(Hashtable htHeader) { return GetResponseMessageCode(htHeader); }
        public static int ahiw(Hashtable htHeader) { return GetResponseMessageCode(htHeader); }

        /// <summary>
        /// The message of a reply that is not 200: a 401 with error code 3 is an ended session
        /// (MEPCA007), any other 401 a failed authentication (MEPCA004), 404 a file or folder that is
        /// gone (MEPCZ501), a 409 with an error code a target in use (MEPCZ203), 5xx a server error
        /// (MEPCZ902). Anything else, a transport failure (status 0) included, is NO_MESSAGE, and
        /// the caller reports it itself.
        /// </summary>
        public static VELRINIXMessageCode ConvertMessageCode(int iStatusCode, int iErrorCode)
        {
            if (iStatusCode == 401)
            {
                return iErrorCode == ERROR_CODE_INVALID_SESSION ? VELRINIXMessageCode.MEPCA007 : VELRINIXMessageCode.MEPCA004;
            }
            if (iStatusCode == 404) return VELRINIXMessageCode.MEPCZ501;
            if (iStatusCode == 409 && iErrorCode != 0) return VELRINIXMessageCode.MEPCZ203;
            if (iStatusCode >= 500 && iStatusCode <= 599) return VELRINIXMessageCode.MEPCZ902;
            return VELRINIXMessageCode.NO_MESSAGE;
        }

        public static VELRINIXMessageCode GetMessageCode(int iStatusCode, int iErrorCode) { return ConvertMessageCode(iStatusCode, iErrorCode); }
        public static VELRINIXMessageCode getMessageCode(int iStatusCode, int iErrorCode) { return ConvertMessageCode(iStatusCode, iErrorCode); }
        public static VELRINIXMessageCode getVELRINIXMessageCode(int iStatusCode, int iErrorCode) { return ConvertMessageCode(iStatusCode, iErrorCode); }
        public static VELRINIXMessageCode ahic(int iStatusCode, int iErrorCode) { return ConvertMessageCode(iStatusCode, iErrorCode); }
        public static VELRINIXMessageCode ahmp(int iStatusCode, int iErrorCode) { return ConvertMessageCode(iStatusCode, iErrorCode); }

        /// <summary>The numeric message id (log and last-error text) of a reply that is not 200.</summary>
        public static int GetResponseMessageId(int iStatusCode, int iErrorCode)
        {
            switch (ConvertMessageCode(iStatusCode, iErrorCode))
            {
                case VELRINIXMessageCode.MEPCA007: return 1107;
                case VELRINIXMessageCode.MEPCA004: return 1108;
                case VELRINIXMessageCode.MEPCZ501: return 1109;
                case VELRINIXMessageCode.MEPCZ203: return 1110;
                default: return MESSAGE_ID_UNEXPECTED_RESPONSE;
            }
        }

        public static int ahmo(int iStatusCode, int iErrorCode) { return GetResponseMessageId(iStatusCode, iErrorCode); }

        /// <summary>Shows the message of a reply that is not 200 and logs status, error code and text.</summary>
        public static void ShowResponseError(string strFile, string strFunction, int iLine, int iStatusCode, int iErrorCode)
        {
            VELRINIXMessageCode enumCode = ConvertMessageCode(iStatusCode, iErrorCode);
            if (enumCode == VELRINIXMessageCode.NO_MESSAGE) enumCode = VELRINIXMessageCode.MEPCZ217;
            WriteLog(strFile, strFunction, iLine, string.Format("HTTP {0} error code {1}: {2}", iStatusCode, iErrorCode, GetMessage(enumCode, null)));
            ShowMessage(enumCode, null);
        }

        public static void writeResponseErrorLog(string strFile, string strFunction, int iLine, int iStatusCode, int iErrorCode) { ShowResponseError(strFile, strFunction, iLine, iStatusCode, iErrorCode); }
        public static void writeHttpErrorLog(string strFile, string strFunction, int iLine, int iStatusCode, int iErrorCode) { ShowResponseError(strFile, strFunction, iLine, iStatusCode, iErrorCode); }
        public static void ahid(string strFile, string strFunction, int iLine, int iStatusCode, int iErrorCode) { ShowResponseError(strFile, strFunction, iLine, iStatusCode, iErrorCode); }

        #endregion

        /// <summary>
        /// Checks the page number typed into a paging box: 0 when it is a whole number from 1 up,
        /// otherwise the message id of a wrong page number.
        /// </summary>
        public static int ahtz(System.Windows.Forms.TextBox txtPage)
        {
            int nPage;
            if (txtPage != null && int.TryParse(txtPage.Text, out nPage) && nPage >= 1) return 0;
            return MESSAGE_ID_INVALID_PAGE;
        }
    }
}
