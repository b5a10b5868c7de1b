using System;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    public partial class FBSPROA0180
    {
        /// <summary>
        /// The session and the terminal authentication of the login are taken when the screen
        /// shows, for the consent request.
        /// </summary>
        protected unsafe void FBSPROA0180_Shown(object sender, EventArgs e)
        {
            if (null != this.m_p_cLoginData)
            {
                this.m_strSessionId = new string(Module1.getSessionId(this.m_p_cLoginData));
            }
            if (null != this.m_p_cConnectSettings)
            {
                this.m_strTerminalAuthId = NativeMemory.OrNullString(Module1.getTerminalAuthId(this.m_p_cConnectSettings));
            }
        }

        /// <summary>Sends the consent (POST /agreement) in the background; 0 when it started.</summary>
        private int PutAgreement()
        {
            this.m_PutAgreement.SessionId = this.m_strSessionId;
            this.m_PutAgreement.TerminalAuthId = this.m_strTerminalAuthId;
            return this.m_PutAgreement.AsyncRequest() ? 0 : 9003;
        }

        /// <summary>
        /// The consent's reply: on success the login data records the registration and the
        /// screen closes as done; an ended session (9006, 1132, 1133) closes it for a relogin.
        /// </summary>
        private unsafe void PutAgreement_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            int iRet = replyErrorCode(e.RequestResult);
            if (0 == iRet)
            {
                CPutAgreement cReply = e.RequestResult.XmlData as CPutAgreement;
                if (null != this.m_p_cLoginData && null != cReply)
                {
                    this.m_p_cLoginData->Registration = cReply.Registration;
                    this.m_p_cLoginData->ServiceStatus = (1 == cReply.Registration) ? '1' : '0';
                }
                this.m_bSuccess = true;
                this.m_bScreenClose = true;
                closeSelf(true);
                return;
            }

            hideProcessingScreen();
            VELRINIXCommon.displayError(iRet);
            if (9006 == iRet || 1132 == iRet || 1133 == iRet)
            {
                this.m_bScreenClose = true;
                closeSelf(true, 5);
            }
        }

        /// <summary>0 for a 200 reply; else 9003 (no reply), 9006 (session ended) or the service's error code.</summary>
        internal static int replyErrorCode(CRequestResult rr)
        {
            if (null == rr || RequestStatus.Success != rr.RequestStatus)
            {
                return 9003;
            }
            if (200 == rr.ResponseStatusCode)
            {
                return 0;
            }
            if (401 == rr.ResponseStatusCode)
            {
                return 9006;
            }
            int iCode = Module1.GetResponseMessageCode(rr.ResponseHeader);
            return 0 != iCode ? iCode : 1106;
        }
    }
}
