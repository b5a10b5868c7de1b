namespace Bratadex.Http.ResponseData {
    using System.Xml.Serialization;


    /// <summary>
    /// The CAutoDeleteCsvUpdateRequest class.
    /// </summary>
    public class CAutoDeleteCsvUpdateRequest {

        /// <summary>
        /// Name that holds the request ID.
        /// </summary>
        private string m_strRequestId = null;

        /// <summary>
        /// Name that holds the save file id.
        /// </summary>
        private string m_strSaveFileId = null;

        /// <summary>
        /// Name that holds the save file path.
        /// </summary>
        private string m_strSaveFilePath = null;

        /// <summary>
        /// Name that holds the save file id path.
        /// </summary>
        private string m_strSaveFileIdPath = null;

        /// <summary>
        /// Name that holds the file id.
        /// </summary>
        private string m_strFileId = null;

        /// <summary>
        /// Name that holds the file name.
        /// </summary>
        private string m_strFileName = null;

        /// <summary>
        /// Name that holds the create date.
        /// </summary>
        private string m_strCreateDate = null;

        /// <summary>
        /// Name that holds the status.
        /// </summary>
        private string m_strStatus = null;

        /// <summary>
        /// Name that holds the error status.
        /// </summary>
        private string m_strErrorStatus = null;

        /// <summary>
        /// Gets or sets the request ID.
        /// </summary>
        [XmlElement("request_id")]
        public string RequestId {
            get {
                return m_strRequestId;
            }
            set {
                m_strRequestId = value;
            }
        }


        /// <summary>
        /// Gets or sets the save file id.
        /// </summary>
        [XmlElement("save_file_id")]
        public string SaveFileId {
            get {
                return m_strSaveFileId;
            }
            set {
                m_strSaveFileId = value;
            }
        }


        /// <summary>
        /// Gets or sets the save file path.
        /// </summary>
        [XmlElement("save_file_path")]
        public string SaveFilePath {
            get {
                return m_strSaveFilePath;
            }
            set {
                m_strSaveFilePath = value;
            }
        }


        /// <summary>
        /// Gets or sets the save file id path.
        /// </summary>
        [XmlElement("save_file_id_path")]
        public string SaveFileIdPath {
            get {
                return m_strSaveFileIdPath;
            }
            set {
                m_strSaveFileIdPath = value;
            }
        }


        /// <summary>
        /// Gets or sets the file id.
        /// </summary>
        [XmlElement("file_id")]
        public string FileId {
            get {
                return m_strFileId;
            }
            set {
                m_strFileId = value;
            }
        }


        /// <summary>
        /// Gets or sets the file name.
        /// </summary>
        [XmlElement("file_name")]
        public string FileName {
            get {
                return m_strFileName;
            }
            set {
                m_strFileName = value;
            }
        }


        /// <summary>
        /// Gets or sets the create date.
        /// </summary>
        [XmlElement("create_date")]
        public string CreateDate {
            get {
                return m_strCreateDate;
            }
            set {
                m_strCreateDate = value;
            }
        }


        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        [XmlElement("status")]
        public string Status {
            get {
                return m_strStatus;
            }
            set {
                m_strStatus = value;
            }
        }


        /// <summary>
        /// Gets or sets the error status.
        /// </summary>
        [XmlElement("error_status")]
        public string ErrorStatus {
            get {
                return m_strErrorStatus;
            }
            set {
                m_strErrorStatus = value;
            }
        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            string strRet = null;

            strRet = null;
            // Values go between tags as they are, without XML escaping.
            strRet += "<request>\n";
            strRet += string.Format("<request_id>{0}</request_id>\n", m_strRequestId);
            strRet += string.Format("<save_file_id>{0}</save_file_id>\n", m_strSaveFileId);
            strRet += string.Format("<save_file_path>{0}</save_file_path>\n", m_strSaveFilePath);
            strRet += string.Format("<save_file_id_path>{0}</save_file_id_path>\n", m_strSaveFileIdPath);
            strRet += string.Format("<file_id>{0}</file_id>\n", m_strFileId);
            strRet += string.Format("<file_name>{0}</file_name>\n", m_strFileName);
            strRet += string.Format("<create_date>{0}</create_date>\n", m_strCreateDate);
            // Status and error status are kept as raw strings, and their meaning is not checked
            // here.
            strRet += string.Format("<status>{0}</status>\n", m_strStatus);
            strRet += string.Format("<error_status>{0}</error_status>\n", m_strErrorStatus);
            strRet += "</request>\n";

            return strRet;
        }
    }
}
