using System;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>The login of the login screens: one request to the service, the reply into LoginData.</summary>
    public static unsafe partial class FIL
    {
        /// <summary>
        /// Logs in with the id and password (CInterfaceImageAuthLogin), with the image's id and the
        /// typed text on the image-auth screen (null elsewhere), and fills the login data in place
        /// from the reply and its session id. Returns 0 on success, the service's error code when it
        /// refuses (1002 wrong id or password, 1004 locked account, 1005 wrong image text ...), the
        /// code of a failed request as the browse screen gives it (1299, 1077 or 9003) when the service
        /// can't be reached and 1106 on any other reply. A locked account's
        /// remaining minutes and release time come back from the reply's headers (0 without).
        /// </summary>
        public static int login(LoginData* pLoginData, string strLoginId, string strPassword, ImageAuthData* pImageAuthData,
            string strImageAuthText, out int iAccountRemainingTime, out int iAccountReleaseTime)
        {
            CInterfaceImageAuthLogin cLogin = new CInterfaceImageAuthLogin();
            cLogin.LoginId = strLoginId;
            cLogin.Password = strPassword;
            cLogin.ImageAuthId = null == pImageAuthData ? null : new string(pImageAuthData->ImageAuthId);
            cLogin.ImageAuthText = strImageAuthText;
            CRequestResult rr = cLogin.SyncRequest();
            iAccountRemainingTime = 0;
            iAccountReleaseTime = 0;
            if (null == rr || RequestStatus.Success != rr.RequestStatus)
            {
                return VELRINIXFolderListInvoke.getRequestErrorCode(rr);
            }
            int.TryParse(rr.ResponseHeader["X-VELRINIX-Account-Remaining-Time"] as string, out iAccountRemainingTime);
            int.TryParse(rr.ResponseHeader["X-VELRINIX-Account-Release-Time"] as string, out iAccountReleaseTime);
            if (200 != rr.ResponseStatusCode)
            {
                int iCode = Module1.GetResponseMessageCode(rr.ResponseHeader);
                return 0 != iCode ? iCode : 1106;
            }
            LoginData* pNew = NativeDataFill.LoginData_fromResponse(rr.XmlData as CImageAuthLogin, cLogin.SessionId);
            if (null == pNew)
            {
                return 1106;
            }
            bool bLoggedIn = pNew->LoggedIn;
            *pLoginData = *pNew;
            NativeMemory.Free(pNew);
            return bLoggedIn ? 0 : 1106;
        }

        /// <summary>Keeps the id and password for the automatic login of the next start (empty = none).</summary>
        public static int saveLoginSettings(LoginSettings* pLoginSettings, string strLoginId, string strPassword)
        {
            if (null == pLoginSettings)
            {
                return 0;
            }
            NativeMemory.Set(pLoginSettings->SavedLoginId, NativeMemory.NAME, strLoginId);
            NativeMemory.Set(pLoginSettings->SavedLoginPass, NativeMemory.NAME, strPassword);
            return NativeSettingsStore.SaveLoginSettings(pLoginSettings);
        }
    }
}
