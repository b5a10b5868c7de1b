using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// The service's MS Office Online requests, which the native layer made for the Office
    /// screens: a new empty file, the edit address with its context token, the list of edited
    /// files and their saving or deleting. Every reply but the list is a COfficeRoot.
    /// </summary>
    public class CInterfaceOffice : CInterface
    {
        /// <summary>What the request does; each names one path under /service/velrinix/office.</summary>
        public enum Kind { New, Edit, ContextToken, UpdateList, Update }

        private readonly Kind m_eKind;
        private readonly Dictionary<string, string> m_dicBody = new Dictionary<string, string>();
        private readonly List<string> m_lstUpdate = new List<string>();

        private string m_strSessionId;
        private string m_strTerminalAuthId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceOffice(Kind eKind)
            : base()
        {
            m_eKind = eKind;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
        }

        /// <summary>
        /// セッションID
        /// </summary>
        public string SessionId
        {
            set { m_strSessionId = value; }
            get { return m_strSessionId; }
        }

        /// <summary>
        /// 端末認証ID
        /// </summary>
        public string TerminalAuthId
        {
            set { m_strTerminalAuthId = value; }
            get { return m_strTerminalAuthId; }
        }

        /// <summary>A form field of the request (parent_file_id, file_name, extension, file_id, edit_type).</summary>
        public void SetValue(string strKey, string strValue)
        {
            m_dicBody[strKey] = strValue;
        }

        /// <summary>One file of an update: save_type 0 saves (into the folder when one is given), 1 deletes.</summary>
        public void AddUpdate(string strUniqueId, string strSaveType, string strSaveDestFileId)
        {
            m_lstUpdate.Add(strUniqueId + "," + strSaveType + "," + (strSaveDestFileId ?? ""));
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            if (!base.OnRequest())
            {
                return false;
            }
            else if (string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            switch (m_eKind)
            {
                case Kind.New: m_RequestParam.InterfaceUri = "/service/velrinix/office/new"; break;
                case Kind.Edit: m_RequestParam.InterfaceUri = "/service/velrinix/office/edit"; break;
                case Kind.ContextToken: m_RequestParam.InterfaceUri = "/service/velrinix/office/contexttoken"; break;
                case Kind.UpdateList: m_RequestParam.InterfaceUri = "/service/velrinix/office/update/list"; break;
                default: m_RequestParam.InterfaceUri = "/service/velrinix/office/update"; break;
            }
            bool bPost = (Kind.New == m_eKind || Kind.Edit == m_eKind || Kind.Update == m_eKind);
            m_RequestParam.RequestMethod = bPost ? RequestMethod.POST : RequestMethod.GET;
            // The list is read by Bratadex.Xml.Parser from the reply text.
            m_RequestParam.ResponseDataType = (Kind.UpdateList == m_eKind) ? null : typeof(COfficeRoot);
            if (bPost)
            {
                m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            }
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }
            foreach (KeyValuePair<string, string> kv in m_dicBody)
            {
                m_RequestParam.AddRequestBody(kv.Key, null, kv.Value ?? "", true);
            }
            foreach (string strUpdate in m_lstUpdate)
            {
                m_RequestParam.AddRequestBody("file[]", null, strUpdate, true);
            }
            return true;
        }
    }

    /// <summary>
    /// Reply of the Office requests. status of an edit: 0 editable, 1 another user edits it
    /// (nickname), 2 this user edits it already, 3 not a file MS Office Online can edit.
    /// </summary>
    [XmlRoot("response")]
    public class COfficeRoot
    {
        private string m_strStatus;
        private string m_strFileId;
        private string m_strFileName;
        private string m_strNickname;
        private string m_strAccessUrl;
        private string m_strContextToken;

        /// <summary>
        /// ステータス
        /// </summary>
        [XmlElement("status")]
        public string Status
        {
            get { return m_strStatus; }
            set { m_strStatus = value; }
        }

        /// <summary>
        /// ファイルID
        /// </summary>
        [XmlElement("file_id")]
        public string FileId
        {
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        [XmlElement("file_name")]
        public string FileName
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }

        /// <summary>
        /// ニックネーム
        /// </summary>
        [XmlElement("nickname")]
        public string Nickname
        {
            get { return m_strNickname; }
            set { m_strNickname = value; }
        }

        /// <summary>
        /// アクセスURL
        /// </summary>
        [XmlElement("access_url")]
        public string AccessUrl
        {
            get { return m_strAccessUrl; }
            set { m_strAccessUrl = value; }
        }

        /// <summary>
        /// コンテキストトークン
        /// </summary>
        [XmlElement("context_token")]
        public string ContextToken
        {
            get { return m_strContextToken; }
            set { m_strContextToken = value; }
        }
    }
}
