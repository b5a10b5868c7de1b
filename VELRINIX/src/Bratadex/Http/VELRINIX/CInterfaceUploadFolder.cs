/*
 * Asks for the default folder to upload into, with a GET request whose body is typed as
 * CUploadFolder. OnRequest runs the base setup and rejects a null or empty session id with
 * InvalidArgment. It then adds an optional model_number and a target_folder query chosen from
 * TargetFolder. The session header follows, and under Protocol '1' only, the terminal auth header.
 */
using System.Runtime.InteropServices;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceUploadFolder : CInterface
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private string m_strModelNumber;
        /// <summary>
        /// Starts at My, so target_folder=my is sent unless this is changed.
        /// </summary>
        private FolderType m_enumTargetFolder;

        public CInterfaceUploadFolder()
        {
            CInterface interface1 = new CInterface();
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
            this.m_strModelNumber = null;
            this.m_enumTargetFolder = FolderType.My;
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

        public string ModelNumber
        {
            get
            {
                string modelNumber = this.m_strModelNumber;
                return modelNumber;
            }
            set
            {
                this.m_strModelNumber = value;
            }
        }

        public FolderType TargetFolder
        {
            get
            {
                FolderType targetFolder = this.m_enumTargetFolder;
                return targetFolder;
            }
            set
            {
                this.m_enumTargetFolder = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequest()
        {
            string strValue = null;
            bool flag;

            // The base must run first; it clears the query and headers added below.
            if (!base.OnRequest())
            {
                flag = false;
            }
            else if (string.IsNullOrEmpty(this.m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                flag = false;
            }
            else
            {
                this.m_RequestParam.InterfaceUri = "/service/velrinix/defaultfolder";
                this.m_RequestParam.RequestMethod = RequestMethod.GET;
                this.m_RequestParam.ResponseDataType = typeof(CUploadFolder);

                // The model number is sent as given, and skipped when null or empty.
                if (!string.IsNullOrEmpty(this.m_strModelNumber))
                    this.m_RequestParam.AddQuery("model_number", this.m_strModelNumber);

                strValue = null;

                // My, Group and Backup map to my, group and backup. Any other FolderType value
                // leaves strValue null, so no target_folder is sent.
                switch (this.m_enumTargetFolder)
                {
                    case FolderType.My:
                        strValue = "my";
                        break;

                    case FolderType.Group:
                        strValue = "group";
                        break;

                    case FolderType.Backup:
                        strValue = "backup";
                        break;
                }

                if (!string.IsNullOrEmpty(strValue))
                    this.m_RequestParam.AddQuery("target_folder", strValue);

                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);

                // The terminal auth header needs Protocol '1' and a non-empty id; otherwise only
                // the session header goes out.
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
