/*
 * Fetches the account information for one session with a GET request whose response body is typed
 * as CUserInfo. OnRequest runs the shared base setup and rejects a null or empty session id with
 * InvalidArgment, so nothing is sent. It then sets the fixed URI and the session header, adding
 * the terminal auth header only under Protocol '1'. Sending and retries come from the inherited
 * SyncRequest or AsyncRequest.
 */
using System.Runtime.InteropServices;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceGetUserInfo : CInterface
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        public CInterfaceGetUserInfo()
        {
            CInterface interface1 = new CInterface();
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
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

        public string TerminalAuthId
        {
            get
            {
                string terminalAuthId = this.m_strTerminalAuthId;
                return terminalAuthId;
            }
            set
            {
                this.m_strTerminalAuthId = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequest()
        {
            bool flag;

            // The base goes first because it resets the headers this method adds.
            if (!base.OnRequest())
            {
                flag = false;
            }
            else if (string.IsNullOrEmpty(this.m_strSessionId))
            {
                // SyncRequest sees false and returns this InvalidArgment result without sending or
                // retrying.
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                flag = false;
            }
            else
            {
                this.m_RequestParam.InterfaceUri = "/service/velrinix";
                this.m_RequestParam.RequestMethod = RequestMethod.GET;
                this.m_RequestParam.ResponseDataType = typeof(CUserInfo);

                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);

                // Under Protocol '2', or with an empty id, only the session header is sent.
                if (CInterface.Protocol == '1' && !string.IsNullOrEmpty(this.m_strTerminalAuthId))
                    this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);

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
            else
            {
                flag = true;
            }

            return flag;
        }
    }
}
