/*
 * Worker step of registration. It copies the native session and terminal auth ids and the entered
 * registration values into a CInterfaceRegistration request. It sends the request synchronously on
 * the worker thread.
 */
using System;
using System.ComponentModel;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace Bratadex.VELRINIXThread
{
    public partial class CRegistrationThread
    {
        /// <summary>
        /// 会員登録の送信。Sends the registration of the logged-in provisional account; a refusal
        /// is thrown as its error code, which bwRunWorkerCompleted hands on as RC.
        /// </summary>
        unsafe public void bwDoWork(object sender, DoWorkEventArgs e)
        {
            CInterfaceRegistration cRegistration = new CInterfaceRegistration();
            CRequestResult rr = null;
            int nRC = 0;

            // new string(char*) reads up to the first null character; both pointers must stay
            // valid while the worker runs.
            cRegistration.SessionId = new string(m_pLoginData->SessionId);
            cRegistration.TerminalAuthId = new string(m_pConnectSettings->TerminalAuthId);
            cRegistration.LoginId = m_Registration.NewLoginId;
            cRegistration.Password = m_Registration.NewPassword;
            cRegistration.Email = m_Registration.MailAddress;
            // An unselected question sends a null id.
            cRegistration.QuestionId1 = (m_Registration.Question1 == null) ? null : m_Registration.Question1.Id;
            cRegistration.Answer1 = m_Registration.Answer1;
            cRegistration.QuestionId2 = (m_Registration.Question2 == null) ? null : m_Registration.Question2.Id;
            cRegistration.Answer2 = m_Registration.Answer2;

            rr = cRegistration.SyncRequest();
            // Of gives 0 for success; any other value is a failure code.
            nRC = CRequestResultCode.Of(rr);
            if (nRC != 0)
            {
                throw new Exception(nRC.ToString());
            }
        }
    }
}
