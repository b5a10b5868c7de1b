/*
 * Request object for setting a file's tags. The caller fills FileId, SessionId, the optional
 * TerminalAuthId and TagList through the properties. When OnRequest runs, it validates them and
 * fills m_RequestParam with the URI, the PUT method, the headers and one form-encoded tag[] body
 * field per tag. No response data type is set.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http;

namespace Bratadex.Http.VELRINIX
{
    /******************************************************
      タグ設定(PUT)
        /service/velrinix/file/{file_id}/tag
      The file's tags become the tag[] list (an empty list clears them).
    ******************************************************/
    public class CInterfaceSetFileTag : CInterface
    {
        /// <summary>
        /// Required, and inserted into the URI path.
        /// </summary>
        private string m_strFileId;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Null sends no tag[] field at all, the same as a list holding only null or empty entries.
        /// </summary>
        private List<string> m_lstTag;

        public CInterfaceSetFileTag()
        {
            m_strFileId = null;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_lstTag = null;
        }

        public string FileId
        {
            get { return this.m_strFileId; }
            set { this.m_strFileId = value; }
        }

        public string SessionId
        {
            get { return this.m_strSessionId; }
            set { this.m_strSessionId = value; }
        }

        public string TerminalAuthId
        {
            get { return this.m_strTerminalAuthId; }
            set { this.m_strTerminalAuthId = value; }
        }

        public List<string> TagList
        {
            get { return this.m_lstTag; }
            set { this.m_lstTag = value; }
        }

        protected override bool OnRequest()
        {
            // The base check runs first; if it fails, that failure is returned before this class's
            // own validation.
            if (!base.OnRequest()) return false;
            // Only FileId and SessionId are required, and an empty string counts as missing; on
            // failure no request parameters are filled.
            if (string.IsNullOrEmpty(this.m_strFileId) || string.IsNullOrEmpty(this.m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            // For example, FileId "abc" gives "/service/velrinix/file/abc/tag"; the id is inserted
            // as it is, without escaping.
            this.m_RequestParam.InterfaceUri = string.Format("/service/velrinix/file/{0}/tag", this.m_strFileId);
            this.m_RequestParam.RequestMethod = RequestMethod.PUT;
            this.m_RequestParam.ResponseDataType = null;
            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
            // The terminal header is sent only when CInterface.Protocol is the character '1' and
            // an id is set.
            if (CInterface.Protocol == (char)0x31 && !string.IsNullOrEmpty(this.m_strTerminalAuthId)) { this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId); }
            if (this.m_lstTag != null)
            {
                foreach (string strTag in this.m_lstTag)
                {
                    // Null and empty tags are skipped; for example, ["a", "", null, "b"] sends
                    // tag[]=a and tag[]=b, and duplicates are sent as they are.
                    if (!string.IsNullOrEmpty(strTag)) this.m_RequestParam.AddRequestBody("tag[]", null, strTag);
                }
            }
            return true;
        }
    }
}
