/*
 * Registers a mail address for the login through a background POST and handles the reply by
 * writing the address into the native login data and closing the screen. PutEmail reads the
 * session and terminal ids again before each send, and the reply is mapped through
 * FBSPROA0180.replyErrorCode, so both screens share one error scheme.
 */
using System;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public partial class FBSPROA0190
    {
        private unsafe string attestGlobalMessage(int iMessageId)
        {
            return new string(Module1.getMessage(iMessageId));
        }

        /// <summary>Registers the typed mail address (POST /email) in the background; 0 when it started.</summary>
        private unsafe int PutEmail()
        {
            // Reading the ids here on every send means the request carries the login data's
            // current session, not one taken earlier.
            if (null != m_p_cLoginData)
            {
                m_strSessionId = new string(Module1.getSessionId(m_p_cLoginData));
            }
            if (null != m_p_cConnectSettings)
            {
                m_strTerminalAuthId = NativeMemory.OrNullString(Module1.getTerminalAuthId(m_p_cConnectSettings));
            }
            m_PutEmail.SessionId = m_strSessionId;
            m_PutEmail.TerminalAuthId = m_strTerminalAuthId;
            m_PutEmail.Email = m_strEmail;
            return m_PutEmail.AsyncRequest() ? 0 : 9003;
        }

        /// <summary>
        /// The registration's reply: on success the login data takes the address and the screen
        /// closes as done; an ended session (9006, 1132, 1133) closes it for a relogin.
        /// </summary>
        private unsafe void PutEmail_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // The reply can arrive after the form has been disposed; in that case nothing is
            // touched.
            if (this.IsDisposed)
            {
                return;
            }
            int nRC = FBSPROA0180.replyErrorCode(e.RequestResult);
            if (0 == nRC)
            {
                CPutEmail cReply = e.RequestResult.XmlData as CPutEmail;
                if (null != m_p_cLoginData)
                {
                    // The address the reply returns wins; when the reply or its address is null,
                    // the typed address is stored instead.
                    NativeMemory.Set(m_p_cLoginData->Email, NativeMemory.NAME, (null != cReply && null != cReply.Email) ? cReply.Email : m_strEmail);
                }
                m_bSuccess = true;
                m_bScreenClose = true;
                closeSelf(true);
                return;
            }

            hideProcessingScreen();
            VELRINIXCommon.displayError(nRC);
            // Other errors leave the screen open so the address can be sent again.
            if (9006 == nRC || 1132 == nRC || 1133 == nRC)
            {
                m_bScreenClose = true;
                closeSelf(true, 5);
            }
        }
    }
}
