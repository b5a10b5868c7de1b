using System.Collections;

// The other names that a few screens use for the shared reply and validation helpers; each hands on
// to the one implementation in Module1.
namespace Bratadex.VELRINIXNetConnect
{
    public static class VELRINIXNetConnectCB
    {
        /// <summary>The error code of the reply's error-code header.</summary>
        public static int VELRINIXGetResponseHeader(Hashtable htHeader) { return global::VELRINIX.Module1.GetResponseMessageCode(htHeader); }
    }
}

namespace VELRINIX
{
    public static class CFBSCommon
    {
        /// <summary>The message for a status code and the header's error code.</summary>
        public static Bratadex.VELRINIXMessageCode ChangeErrorCode(int iStatusCode, int iErrorCode) { return Module1.ConvertMessageCode(iStatusCode, iErrorCode); }
    }

    public static class VELRINIXUtility
    {
        public static class AxMail
        {
            public static bool IsValidMailAddress(string strMailAddress, bool bAllowEmpty) { return Module1.IsValidMailAddress(strMailAddress, bAllowEmpty); }
        }
    }

    /// <summary>
    /// The format-string helper that the start initialises first. The messages are formatted by
    /// string.Format from the message table, so there is nothing to prepare: init always succeeds.
    /// </summary>
    public static class AfxExtendFormat
    {
        public static int init() { return 0; }
    }
}
