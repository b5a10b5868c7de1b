using System;
using Bratadex.Http;

namespace Bratadex.VELRINIXThread
{
    /// <summary>
    /// 要求結果からエラーコードを求める（会員登録・質問一覧・端末認証などのスレッド共通）
    /// 0 is success; a failed request gives the code the browse screen's getRequestErrorCode gives
    /// it (1299, 1077 or 9003); a reply with another status gives the X-VELRINIX-Error-Code header
    /// the service sent, and a reply without one the fixed code 1106.
    /// </summary>
    public static class CRequestResultCode
    {
        public static int Of(CRequestResult rr)
        {
            int nCode = 0;

            if (rr == null || rr.RequestStatus != RequestStatus.Success)
            {
                return global::VELRINIX.VELRINIXFolderListInvoke.getRequestErrorCode(rr);
            }
            if (rr.ResponseStatusCode == 200)
            {
                return 0;
            }
            nCode = global::VELRINIX.Module1.GetResponseMessageCode(rr.ResponseHeader);
            if (nCode != 0)
            {
                return nCode;
            }
            return 1106;
        }

        /// <summary>
        /// The code of a failed request: 1299 for the 401 "Trust Failure" of a terminal the service
        /// no longer trusts (as the first commit's handlers tell it), else nOther.
        /// </summary>
        public static int Failed(CRequestResult rr, int nOther)
        {
            return (rr != null && rr.ResponseStatusCode == 401 && rr.ResponseStatusDescription == "Trust Failure") ? 1299 : nOther;
        }
    }
}
