/*
 * Creates a folder with a POST to /service/velrinix/folder/{file_id}, where the file id comes from
 * FileId, and reads the reply as CCreateFolder. The folder name, tags, times and hidden flag are
 * sent as form-urlencoded body fields. OnRequest requires both a file id and a session id.
 * Optional string fields are sent only when non-empty, but exists_flg is always sent.
 */
using System;
using System.Collections.Generic;

using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;



namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      フォルダ作成(POST)
        /service/velrinix/folder/{file_id}

    ******************************************************/

    public class CInterfaceCreateFolder : CInterface
    {
	    private	string          m_strFileId;
	    private	string          m_strSessionId;
	    private	string          m_strTerminalAuthId;

        private string m_strFolderName;
        /// <summary>
        /// Held as an int and always sent, so its default 0 goes out as "0" when the caller never
        /// sets it.
        /// </summary>
        private int m_nExistsFlg;
        /// <summary>
        /// Each non-empty entry becomes its own body field. A null list sends no tags.
        /// </summary>
        private List<string> m_lstTag;
        private string m_strATime;
        private string m_strMTime;
        private string m_strHiddenFlg;


	    /// <summary>
	    /// Every optional field starts null, so by default only exists_flg is placed in the body.
	    /// </summary>
	    public	CInterfaceCreateFolder()
        {
		    m_strFileId			= null;
            m_strFolderName = null;
            m_nExistsFlg = 0;
            m_lstTag = null;
            m_strATime = null;
            m_strMTime = null;
            m_strHiddenFlg = null;
		    m_strSessionId		= null;
		    m_strTerminalAuthId	= null;
	    }



        public	string          FileId
        {
            get{return this.m_strFileId;}
            set{this.m_strFileId = value;}
        }

        public	string          SessionId
        {
            get{return this.m_strSessionId;}
            set{this.m_strSessionId = value;}
        }
        public	string          TerminalAuthId
        {
            get { return this.m_strTerminalAuthId; }
            set { this.m_strTerminalAuthId = value; }
        }
        
        public string FolderName
        {
            get { return this.m_strFolderName; }
            set { this.m_strFolderName = value; }
        }

        public int ExistsFlg
        {
            get { return this.m_nExistsFlg; }
            set { this.m_nExistsFlg = value; }
        }

        public List<string> TagList
        {
            get { return this.m_lstTag; }
            set { this.m_lstTag = value; }
        }

        public string ATime
        {
            get { return this.m_strATime; }
            set { this.m_strATime = value; }
        }

        public string MTime
        {
            get { return this.m_strMTime; }
            set { this.m_strMTime = value; }
        }

        public string HiddenFlg
        {
            get { return this.m_strHiddenFlg; }
            set { this.m_strHiddenFlg = value; }
        }



	    protected override bool OnRequest()
        {
    	    if(!base.OnRequest()) return false;

            // The file id is checked first because it becomes part of the request path.
            if(string.IsNullOrEmpty(this.m_strFileId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            if (string.IsNullOrEmpty(this.m_strSessionId)){
		        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
		        return false;
	        }

            // The id is inserted unchanged. For example, FileId "abc" gives
            // "/service/velrinix/folder/abc".
            this.m_RequestParam.InterfaceUri		= string.Format("/service/velrinix/folder/{0}", this.m_strFileId);
	        this.m_RequestParam.RequestMethod		= RequestMethod.POST;
	        this.m_RequestParam.ResponseDataType	= typeof(CCreateFolder);

            // The content type matches the name/value pairs added through AddRequestBody below.
            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
	        if(CInterface.Protocol == (char)0x31 && !string.IsNullOrEmpty(this.m_strTerminalAuthId)){this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id",this.m_strTerminalAuthId);}

            // The folder name is omitted when null or empty, leaving the body without a
            // folder_name field.
            if (!string.IsNullOrEmpty(this.m_strFolderName)) this.m_RequestParam.AddRequestBody("folder_name", null, this.m_strFolderName);
            // Converted with Convert.ToString, so for example ExistsFlg 1 is sent as "1".
            var strExistsFlg = Convert.ToString(this.m_nExistsFlg);
            this.m_RequestParam.AddRequestBody("exists_flg", null, strExistsFlg);
            // Tags are sent in list order under the repeated key "tag[]", skipping null or empty
            // items. For example, ["a", "", "b"] yields two fields, "a" and "b".
            if (this.m_lstTag != null)
            {
                int nCount = this.m_lstTag.Count;
                for (int i = 0; i < nCount; i++)
                {
                    string strTag = this.m_lstTag[i];
                    if (!string.IsNullOrEmpty(strTag)) this.m_RequestParam.AddRequestBody("tag[]", null, strTag);
                }
            }
            // atime, mtime and hidden_flg are passed through as given, with no format check, and
            // only when non-empty.
            if (!string.IsNullOrEmpty(this.m_strATime)) this.m_RequestParam.AddRequestBody("atime", null, this.m_strATime);
            if (!string.IsNullOrEmpty(this.m_strMTime)) this.m_RequestParam.AddRequestBody("mtime", null, this.m_strMTime);
            if (!string.IsNullOrEmpty(this.m_strHiddenFlg)) this.m_RequestParam.AddRequestBody("hidden_flg", null, this.m_strHiddenFlg);
            return true;
        }

	    protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
	        if(!base.OnRequestResultRetrieved(rr)) return false;

            return true;
        }
    }
}
