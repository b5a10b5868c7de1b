/*
 * Logs in with an id and password through a form-encoded POST, optionally with an image-auth id
 * and the text read from that image, and keeps the session id the server returns. OnRequest
 * validates both credentials, builds the body and asks for the session and account timing headers.
 * OnRequestResultRetrieved copies the session header into SessionId on a 200 response. Sending and
 * retries come from the inherited SyncRequest or AsyncRequest, with eleven attempts instead of
 * three.
 */
using System.Runtime.InteropServices;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceImageAuthLogin : CInterface
    {
        private string m_strLoginId;
        private string m_strPassword;
        private string m_strSessionId;
        private string m_strImageAuthId;
        private string m_strImageAuthText;

        public CInterfaceImageAuthLogin()
        {
            CInterface interface1 = new CInterface();
            // Eleven attempts with the inherited 5000 ms wait: a run of transport failures sleeps
            // 11 × 5 s = 55 s before returning.
            this.m_nRetryRequest = 11;
            this.m_strLoginId = null;
            this.m_strPassword = null;
            this.m_strSessionId = null;
            this.m_strImageAuthId = null;
            this.m_strImageAuthText = null;
        }

        /// <summary>
        /// 画像認証ID（画像認証ログイン画面で取得した画像のID）
        /// </summary>
        public string ImageAuthId
        {
            set { m_strImageAuthId = value; }
            get { return m_strImageAuthId; }
        }

        /// <summary>
        /// 画像認証文字（画像を見て入力された文字）
        /// </summary>
        public string ImageAuthText
        {
            set { m_strImageAuthText = value; }
            get { return m_strImageAuthText; }
        }

        public string LoginId
        {
            get
            {
                string loginId = this.m_strLoginId;
                return loginId;
            }
            set
            {
                this.m_strLoginId = value;
            }
        }

        public string Password
        {
            get
            {
                string password = this.m_strPassword;
                return password;
            }
            set
            {
                this.m_strPassword = value;
            }
        }

        public string SessionId
        {
            get
            {
                string sessionId = this.m_strSessionId;
                return sessionId;
            }
            set
            {
                this.m_strSessionId = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequest()
        {
            bool flag;

            // The login id is checked before the password. Either one null or empty gives
            // InvalidArgment, and nothing is sent.
            if (!base.OnRequest())
            {
                flag = false;
            }
            else if (string.IsNullOrEmpty(this.m_strLoginId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                flag = false;
            }
            else if (string.IsNullOrEmpty(this.m_strPassword))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                flag = false;
            }
            else
            {
                this.m_RequestParam.InterfaceUri = "/service/velrinix/image_auth/login";
                this.m_RequestParam.RequestMethod = RequestMethod.POST;
                this.m_RequestParam.ResponseDataType = typeof(CImageAuthLogin);
                // The body fields below are sent as form data to match this content type.
                this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
                this.m_RequestParam.AddRequestBody("login_id", null, this.m_strLoginId, true);
                this.m_RequestParam.AddRequestBody("password", null, this.m_strPassword, true);
                // The image's id and the typed text go with the login of the image-auth screen.
                if (!string.IsNullOrEmpty(this.m_strImageAuthId))
                {
                    this.m_RequestParam.AddRequestBody("image_auth_id", null, this.m_strImageAuthId, true);
                    // A null text is sent as an empty string, so whenever an image id is set both
                    // fields are present.
                    this.m_RequestParam.AddRequestBody("image_auth_text", null, this.m_strImageAuthText ?? string.Empty, true);
                }

                // The session id is read back from these headers in OnRequestResultRetrieved. The
                // two time headers stay in the result for the caller.
                this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Session-id");
                this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Account-Release-Time");
                this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Account-Remaining-Time");

                flag = true;
            }

            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            bool flag;

            if (!base.OnRequestResultRetrieved(rr))
            {
                flag = false;
            }
            else if (rr.RequestStatus != RequestStatus.Success)
            {
                flag = false;
            }
            else
            {
                // Only a 200 replaces SessionId. The "as" cast gives null when the stored value is
                // not a string, and that null is stored.
                if (rr.ResponseStatusCode == 200)
                {
                    this.m_strSessionId = rr.ResponseHeader["X-VELRINIX-Session-id"] as string;
                }

                flag = true;
            }

            return flag;
        }
    }
}
