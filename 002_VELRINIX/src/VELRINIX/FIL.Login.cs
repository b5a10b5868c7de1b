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
        /// Logs in with the id and password (CInterfaceImageAuthLogin) and fills the login data in
        /// place from the reply and its session id. Returns 0 on success, the service's error code
        /// when it refuses (1002 wrong id or password, 1004 locked account ...), 1077 when the
        /// service can't be reached and 1106 on any other reply.
        /// </summary>
        public static int login(LoginData* pLoginData, string strLoginId, string strPassword)
        {
            CInterfaceImageAuthLogin cLogin = new CInterfaceImageAuthLogin();
            cLogin.LoginId = strLoginId;
            cLogin.Password = strPassword;
            CRequestResult rr = cLogin.SyncRequest();
            if (null == rr || RequestStatus.Success != rr.RequestStatus)
            {
                return 1077;
            }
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
