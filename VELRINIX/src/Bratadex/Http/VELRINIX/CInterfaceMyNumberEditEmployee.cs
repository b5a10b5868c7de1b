/*
 * Builds the multipart POST request that updates an existing employee, addressed by the employee
 * ID in the URL path, including uploaded files and family members. OnRequest runs the base class
 * check and then requires eight values: session ID, employee ID, control number, last and first
 * name, both kana names, and email. After that it sets the URI, method, upload body mode and
 * headers, and appends string parts and file parts to m_RequestParam. Each file slot sends either
 * the ID of a file already stored, together with its save space, or a new file's name and bytes,
 * and the ID wins when both are set. Family members and their files get positional numbers in
 * their field names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics; //for Debug
using System.Runtime.InteropServices; //for ref object used

using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// サーバサービスインターフェース-Fax基幹システム-マイナンバー対応-社員情報変更
    /// </summary>
    public class CInterfaceMyNumberEditEmployee : CInterface
    {
        #region メンバ変数

        // [o]Fax基幹システム用セッションID
        private string m_strSessionId;

        // [o]端末認証ID
        private string m_strTerminalAuthId;

        // [m]社員ID
        private string m_strEmployeeId;

        // [o]管理番号
        private string m_strControlNumber;

        // [o]部署
        private string m_strDepartment;

        // [o]以下、担当者情報
        // 姓
        private string m_strLastName;
        // 名
        private string m_strFirstName;
        // 姓ﾌﾘｶﾞﾅ
        private string m_strLastNameKana;
        // 名ﾌﾘｶﾞﾅ
        private string m_strFirstNameKana;
        //マイナンバー
        private string m_strMyNumber;
        // eメール
        private string m_strEmail;
        // 住所
        private string m_strAddress;
        // 生年月日
        private string m_strBirthday;
        // マイナンバーのファイル
        private CInterfaceDataMyNumberEmployeeFile m_MyNumberFile;
        // 身分証ファイルリスト
        private List<CInterfaceDataMyNumberEmployeeFile> m_lstIdentityFile;
        // 添付書類ファイルリスト
        private List<CInterfaceDataMyNumberEmployeeFile> m_lstRelationFile;

        // [o]世帯主の家族
        private List<CInterfaceDataMyNumberEmployeeFamily> m_lstFamily;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceMyNumberEditEmployee()
        {
            // Fields not assigned here, such as the employee ID and the attachment list, still
            // start as null by default, so every value begins unset.
            m_strControlNumber = null;
            m_strDepartment = null;
            m_strLastName = null;
            m_strFirstName = null;
            m_strLastNameKana = null;
            m_strFirstNameKana = null;
            m_strEmail = null;
            m_strMyNumber = null;
            m_strAddress = null;
            m_strBirthday = null;
            m_MyNumberFile = null;
            m_lstIdentityFile = null;
            m_lstFamily = null;

            m_strSessionId = null;;
            m_strTerminalAuthId = null; ;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Fax基幹システム用セッションID
        /// </summary>
        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        /// <summary>
        /// 端末認証ID
        /// </summary>
        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }

        /// <summary>
        /// 社員ID
        /// </summary>
        public string EmployeeId
        {
            get { return m_strEmployeeId; }
            set { m_strEmployeeId = value; }
        }

        /// <summary>
        /// 管理番号
        /// </summary>
        public string ControlNumber
        {
            get { return m_strControlNumber; }
            set { m_strControlNumber = value; }
        }

        /// <summary>
        /// 部署
        /// </summary>
        public string Department
        {
            get { return m_strDepartment; }
            set { m_strDepartment = value; }
        }

        /// <summary>
        /// 姓
        /// </summary>
        public string LastName
        {
            get { return m_strLastName; }
            set { m_strLastName = value; }
        }

        /// <summary>
        /// 名
        /// </summary>
        public string FirstName
        {
            get { return m_strFirstName; }
            set { m_strFirstName = value; }
        }

        /// <summary>
        /// 姓ﾌﾘｶﾞﾅ
        /// </summary>
        public string LastNameKana
        {
            get { return m_strLastNameKana; }
            set { m_strLastNameKana = value; }
        }

        /// <summary>
        /// 名ﾌﾘｶﾞﾅ
        /// </summary>
        public string FirstNameKana
        {
            get { return m_strFirstNameKana; }
            set { m_strFirstNameKana = value; }
        }

        /// <summary>
        /// マイナンバー
        /// </summary>
        public string MyNumber
        {
            get { return m_strMyNumber; }
            set { m_strMyNumber = value; }
        }

        /// <summary>
        /// eメール
        /// </summary>
        public string Email
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }

        /// <summary>
        /// 住所
        /// </summary>
        public string Address
        {
            get { return m_strAddress; }
            set { m_strAddress = value; }
        }

        /// <summary>
        /// 生年月日
        /// </summary>
        public string Birthday
        {
            get { return m_strBirthday; }
            set { m_strBirthday = value; }
        }

        /// <summary>
        /// マイナンバーのファイル情報
        /// </summary>
        public CInterfaceDataMyNumberEmployeeFile MyNumberFile
        {
            // OnRequest sends this file by FileId when one is set, and by uploading FileName and
            // FileData otherwise.
            get { return m_MyNumberFile; }
            set { m_MyNumberFile = value; }
        }

        /// <summary>
        /// 身分証明書ファイル情報リスト
        /// </summary>
        public List<CInterfaceDataMyNumberEmployeeFile> IdentityFileList
        {
            // Identity files are numbered by their position in this list; a null entry sends
            // nothing but still takes up its number.
            get { return m_lstIdentityFile; }
            set { m_lstIdentityFile = value; }
        }

        /// <summary>
        /// 添付書類ファイル情報リスト
        /// </summary>
        public List<CInterfaceDataMyNumberEmployeeFile> RelationFileList
        {
            // Attachments are sent only by FileId; an entry that carries just a file name and data
            // is not uploaded.
            get { return m_lstRelationFile; }
            set { m_lstRelationFile = value; }
        }

        /// <summary>
        /// 世帯主の家族リスト
        /// </summary>
        public List<CInterfaceDataMyNumberEmployeeFamily> FamilyList
        {
            get { return m_lstFamily; }
            set { m_lstFamily = value; }
        }

        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// サーバにリクエストを送信する
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        override protected bool OnRequest()
        {
            // If the base class reports failure, nothing is validated or written here.
            if (false == base.OnRequest())
            {
                return (false);
            }

            // The required values are checked in this order and checking stops at the first empty
            // one; each sets InvalidArgment and returns false before any URI, header or body part
            // is written here.
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            if (string.IsNullOrEmpty(m_strEmployeeId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            // The control number is required for an edit, although the create request treats it as
            // optional.
            if (string.IsNullOrEmpty(m_strControlNumber))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            if (string.IsNullOrEmpty(m_strLastName))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            if (string.IsNullOrEmpty(m_strFirstName))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            if (string.IsNullOrEmpty(m_strLastNameKana))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            if (string.IsNullOrEmpty(m_strFirstNameKana))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            // Email is the last required value; department, my number, address, birthday, the
            // files and the family list stay optional.
            if (string.IsNullOrEmpty(m_strEmail))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return (false);
            }

            // ヘッダ
            m_RequestParam.InterfaceUri
                = string.Format("/service/velrinix/mynumber/employee/{0}", m_strEmployeeId);
            // The update is a POST to the same per-employee path that the delete request sends
            // DELETE_ to.
            m_RequestParam.RequestMethod = RequestMethod.POST;
            // UploadData mode goes with the multipart part objects added below, whereas the create
            // request adds plain name and value pairs.
            m_RequestParam.RequestBodyMode = RequestBodyMode.UploadData;
            // No typed response data is requested, so the result depends only on the base class
            // handling.
            m_RequestParam.ResponseDataType = null;

            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if ((CInterface.Protocol == '1') && (!string.IsNullOrEmpty(m_strTerminalAuthId)))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            // The boundary is a constant, so every request of this kind carries the same text in
            // its content-type header.
            string boundary = "----------ThIs_Is_tHe_bouNdaRY";
            m_RequestParam.AddRequestHeader("content-type", string.Format("multipart/form-data; boundary={0}", boundary));

            //管理番号
            if (!string.IsNullOrEmpty(m_strControlNumber))
            {
                // The required values were already checked above, so these conditions always hold
                // for them; only department, my number, address and birthday can actually be
                // skipped.
                string controlNumber = m_strControlNumber;
                CMultipartFormDataString dataControlNumber = new CMultipartFormDataString();
                dataControlNumber.Name = "control_number";
                dataControlNumber.Value = controlNumber;
                m_RequestParam.AddRequestBody(dataControlNumber);
            }

            // 部署名
            if (!string.IsNullOrEmpty(m_strDepartment))
            {
                string department = m_strDepartment;
                CMultipartFormDataString dataDepartment = new CMultipartFormDataString();
                dataDepartment.Name = "department";
                dataDepartment.Value = department;
                m_RequestParam.AddRequestBody(dataDepartment);
            }

            // 姓
            if (!string.IsNullOrEmpty(m_strLastName))
            {
                string lastName = m_strLastName;
                CMultipartFormDataString dataLastName = new CMultipartFormDataString();
                dataLastName.Name = "last_name";
                dataLastName.Value = lastName;
                m_RequestParam.AddRequestBody(dataLastName);
            }

            // 名
            if (!string.IsNullOrEmpty(m_strFirstName))
            {
                string firstName = m_strFirstName;
                CMultipartFormDataString dataFirstName = new CMultipartFormDataString();
                dataFirstName.Name = "first_name";
                dataFirstName.Value = firstName;
                m_RequestParam.AddRequestBody(dataFirstName);
            }

            // 姓ﾌﾘｶﾞﾅ
            if (!string.IsNullOrEmpty(m_strLastNameKana))
            {
                string lastNameKana = m_strLastNameKana;
                CMultipartFormDataString dataLastNameKana = new CMultipartFormDataString();
                dataLastNameKana.Name = "last_name_kana";
                dataLastNameKana.Value = lastNameKana;
                m_RequestParam.AddRequestBody(dataLastNameKana);
            }

            // 名ﾌﾘｶﾞﾅ
            if (!string.IsNullOrEmpty(m_strFirstNameKana))
            {
                string firstNameKana = m_strFirstNameKana;
                CMultipartFormDataString dataFirstNameKana = new CMultipartFormDataString();
                dataFirstNameKana.Name = "first_name_kana";
                dataFirstNameKana.Value = firstNameKana;
                m_RequestParam.AddRequestBody(dataFirstNameKana);
            }

            // マイナンバー
            if (!string.IsNullOrEmpty(m_strMyNumber))
            {
                // The my number is sent exactly as set; no format check is made here.
                string myNumber = m_strMyNumber;
                CMultipartFormDataString dataMyNumber = new CMultipartFormDataString();
                dataMyNumber.Name = "mynumber";
                dataMyNumber.Value = myNumber;
                m_RequestParam.AddRequestBody(dataMyNumber);
            }

            // eメール
            if (!string.IsNullOrEmpty(m_strEmail))
            {
                string email = m_strEmail;
                CMultipartFormDataString dataEmail = new CMultipartFormDataString();
                dataEmail.Name = "email";
                dataEmail.Value = email;
                m_RequestParam.AddRequestBody(dataEmail);
            }

            // 住所
            if (!string.IsNullOrEmpty(m_strAddress))
            {
                string address = m_strAddress;
                CMultipartFormDataString dataAddress = new CMultipartFormDataString();
                dataAddress.Name = "address";
                dataAddress.Value = address;
                m_RequestParam.AddRequestBody(dataAddress);
            }

            // 生年月日
            if (!string.IsNullOrEmpty(m_strBirthday))
            {
                string birthday = m_strBirthday;
                CMultipartFormDataString dataBirthday = new CMultipartFormDataString();
                dataBirthday.Name = "birthday";
                dataBirthday.Value = birthday;
                m_RequestParam.AddRequestBody(dataBirthday);
            }

            // マイナンバーのファイル
            if (null != m_MyNumberFile)
            {
                // FileId takes precedence. When both FileId and FileName are set, only the ID is
                // sent; when neither is set, the slot is left out. The value joins ID and save
                // space, so FileId "F9" with SaveSpace 2 gives "F9,2".
                if (!string.IsNullOrEmpty(m_MyNumberFile.FileId))
                {
                    string id = m_MyNumberFile.FileId;
                    string space = Convert.ToString(m_MyNumberFile.SaveSpace);
                    CMultipartFormDataString dataId = new CMultipartFormDataString();
                    dataId.Name = "mynumber_file_id";
                    dataId.Value = string.Format("{0},{1}", id, space);
                    m_RequestParam.AddRequestBody(dataId);
                }
                else if (!string.IsNullOrEmpty(m_MyNumberFile.FileName))
                {
                    // A file with no ID is uploaded as a file part named mynumber_file, carrying
                    // its file name and its FileData byte list.
                    CMultipartFormDataFile dataFile = new CMultipartFormDataFile();
                    string fileName = m_MyNumberFile.FileName;
                    List<Byte> data = m_MyNumberFile.FileData;
                    dataFile.Name = "mynumber_file";
                    dataFile.FileName = fileName;
                    dataFile.ByteList = data;
                    m_RequestParam.AddRequestBody(dataFile);
                }
            }

            // 身分証ファイル
            if (null != m_lstIdentityFile)
            {
                // The index i also counts null entries, so numbering follows list position:
                // entries [A, null, B] produce suffixes 01 and 03.
                for (int i = 0; i < m_lstIdentityFile.Count; ++i)
                {
                    CInterfaceDataMyNumberEmployeeFile data = null;
                    data = m_lstIdentityFile[i];
                    if (null != data)
                    {
                        if (!string.IsNullOrEmpty(data.FileId))
                        {
                            string id = data.FileId;
                            string space = Convert.ToString(data.SaveSpace);
                            CMultipartFormDataString dataId = new CMultipartFormDataString();
                            // D2 pads the 1-based index to two digits, so i = 0 gives
                            // identity_file_id_01 and i = 9 gives identity_file_id_10; above 99
                            // the number simply grows to three digits.
                            dataId.Name = string.Format("identity_file_id_{0:D2}", (i + 1));
                            dataId.Value = string.Format("{0},{1}", id, space);
                            m_RequestParam.AddRequestBody(dataId);
                        }
                        else if (!string.IsNullOrEmpty(data.FileName))
                        {
                            CMultipartFormDataFile dataFile = new CMultipartFormDataFile();
                            string fileName = data.FileName;
                            List<Byte> fileData = data.FileData;
                            dataFile.Name = string.Format("identity_file_{0:D2}", (i + 1));
                            dataFile.FileName = fileName;
                            dataFile.ByteList = fileData;
                            m_RequestParam.AddRequestBody(dataFile);
                        }
                    }
                }
            }

            // 添付書類ファイル
            if (null != m_lstRelationFile)
            {
                // Attachments are referenced by ID only, with no save space. Every one shares the
                // name relations_file_id[], so several entries repeat that one field name.
                for (int i = 0; i < m_lstRelationFile.Count; ++i)
                {
                    CInterfaceDataMyNumberEmployeeFile data = m_lstRelationFile[i];
                    if (null != data)
                    {
                        if (!string.IsNullOrEmpty(data.FileId))
                        {
                            CMultipartFormDataString dataId = new CMultipartFormDataString();
                            dataId.Name = "relations_file_id[]";
                            dataId.Value = data.FileId;
                            m_RequestParam.AddRequestBody(dataId);
                        }
                    }
                }
            }

            // 家族
            if (null != m_lstFamily)
            {
                // This request sets no upper limit on family members, unlike the create request's
                // ten. Each entry's properties are read directly, so entries must be non-null.
                for (int i = 0; i < m_lstFamily.Count; ++i)
                {
                    CInterfaceDataMyNumberEmployeeFamily data = m_lstFamily[i];
                    // 家族ID
                    if (null != data.FamilyId)
                    {
                        // FamilyId is tested only for null, so an empty ID is still sent as
                        // family_id_N, while the name, kana, my number and birthday below are
                        // skipped when empty.
                        CMultipartFormDataString dataFamilyId = new CMultipartFormDataString();
                        // Member suffixes are 1-based and not padded: the second member's values
                        // go out as family_id_2, last_name_2, birthday_2 and so on.
                        dataFamilyId.Name = string.Format("family_id_{0}", (i + 1));
                        dataFamilyId.Value = data.FamilyId;
                        m_RequestParam.AddRequestBody(dataFamilyId);
                    }

                    // 姓
                    if (!string.IsNullOrEmpty(data.LastName))
                    {
                        CMultipartFormDataString dataLastName = new CMultipartFormDataString();
                        dataLastName.Name = string.Format("last_name_{0}", (i + 1));
                        dataLastName.Value = data.LastName;
                        m_RequestParam.AddRequestBody(dataLastName);
                    }

                    // 名
                    if (!string.IsNullOrEmpty(data.FirstName))
                    {
                        CMultipartFormDataString dataFirstName = new CMultipartFormDataString();
                        dataFirstName.Name = string.Format("first_name_{0}", (i + 1));
                        dataFirstName.Value = data.FirstName;
                        m_RequestParam.AddRequestBody(dataFirstName);
                    }

                    // 姓ﾌﾘｶﾞﾅ
                    if (!string.IsNullOrEmpty(data.LastNameKana))
                    {
                        CMultipartFormDataString dataLastNameKana = new CMultipartFormDataString();
                        dataLastNameKana.Name = string.Format("last_name_kana_{0}", (i + 1));
                        dataLastNameKana.Value = data.LastNameKana;
                        m_RequestParam.AddRequestBody(dataLastNameKana);
                    }

                    // 名ﾌﾘｶﾞﾅ
                    if (!string.IsNullOrEmpty(data.FirstNameKana))
                    {
                        CMultipartFormDataString dataFirstNameKana = new CMultipartFormDataString();
                        dataFirstNameKana.Name = string.Format("first_name_kana_{0}", (i + 1));
                        dataFirstNameKana.Value = data.FirstNameKana;
                        m_RequestParam.AddRequestBody(dataFirstNameKana);
                    }

                    // マイナンバー
                    if (!string.IsNullOrEmpty(data.MyNumber))
                    {
                        string myNumber = data.MyNumber;
                        CMultipartFormDataString dataMyNumber = new CMultipartFormDataString();
                        dataMyNumber.Name = string.Format("mynumber_{0}", (i + 1));
                        dataMyNumber.Value = myNumber;
                        m_RequestParam.AddRequestBody(dataMyNumber);
                    }

                    // 生年月日
                    if (!string.IsNullOrEmpty(data.Birthday))
                    {
                        string birthday = data.Birthday;
                        CMultipartFormDataString dataBirthday = new CMultipartFormDataString();
                        dataBirthday.Name = string.Format("birthday_{0}", (i + 1));
                        dataBirthday.Value = birthday;
                        m_RequestParam.AddRequestBody(dataBirthday);
                    }

                    // マイナンバーのファイル
                    if (null != data.MyNumberFile)
                    {
                        // The same ID-over-upload rule as for the employee's own my-number file
                        // applies here, with the member suffix added; for example, the second
                        // member gives mynumber_file_id_2 or mynumber_file_2.
                        if (!string.IsNullOrEmpty(data.MyNumberFile.FileId))
                        {
                            string id = data.MyNumberFile.FileId;
                            string space = Convert.ToString(data.MyNumberFile.SaveSpace);
                            CMultipartFormDataString dataId = new CMultipartFormDataString();
                            dataId.Name = string.Format("mynumber_file_id_{0}", (i + 1));
                            dataId.Value = string.Format("{0},{1}", id, space);
                            m_RequestParam.AddRequestBody(dataId);
                        }
                        else if (!string.IsNullOrEmpty(data.MyNumberFile.FileName))
                        {
                            CMultipartFormDataFile dataFile = new CMultipartFormDataFile();
                            string fileName = data.MyNumberFile.FileName;
                            List<Byte> d = data.MyNumberFile.FileData;
                            dataFile.Name = string.Format("mynumber_file_{0}", (i + 1));
                            dataFile.FileName = fileName;
                            dataFile.ByteList = d;
                            m_RequestParam.AddRequestBody(dataFile);
                        }
                    }

                    // 身分証ファイル
                    if (null != data.IdentityFileList)
                    {
                        // Two-level numbering: the member index is unpadded and the file index is
                        // padded to two digits, so the second member's first identity file is
                        // named identity_file_id_2_01 or identity_file_2_01.
                        for (int j = 0; j < data.IdentityFileList.Count; ++j)
                        {
                            CInterfaceDataMyNumberEmployeeFile identityFileData
                                = data.IdentityFileList[j];
                            if (null != identityFileData)
                            {
                                if (!string.IsNullOrEmpty(identityFileData.FileId))
                                {
                                    string id = identityFileData.FileId;
                                    string space = Convert.ToString(identityFileData.SaveSpace);
                                    CMultipartFormDataString dataId = new CMultipartFormDataString();
                                    dataId.Name = string.Format("identity_file_id_{0}_{1:D2}", (i + 1), (j + 1));
                                    dataId.Value = string.Format("{0},{1}", id, space);
                                    m_RequestParam.AddRequestBody(dataId);
                                }
                                else if (!string.IsNullOrEmpty(identityFileData.FileName))
                                {
                                    CMultipartFormDataFile dataFile = new CMultipartFormDataFile();
                                    string fileName = identityFileData.FileName;
                                    List<Byte> fileData = identityFileData.FileData;
                                    dataFile.Name = string.Format("identity_file_{0}_{1:D2}", (i + 1), (j + 1));
                                    dataFile.FileName = fileName;
                                    dataFile.ByteList = fileData;
                                    m_RequestParam.AddRequestBody(dataFile);
                                }
                            }
                        }
                    }

                    // 添付書類ファイル
                    if (null != data.RelationFileList)
                    {
                        // A member's attachments all share relations_file_id_N[]. Null entries and
                        // entries without a FileId are skipped, and no upload path exists for
                        // them.
                        for (int j = 0; j < data.RelationFileList.Count; ++j)
                        {
                            CInterfaceDataMyNumberEmployeeFile relationFileData
                                = data.RelationFileList[j];
                            if ((null != relationFileData)
                                && (!string.IsNullOrEmpty(relationFileData.FileId)))
                            {
                                CMultipartFormDataString dataId = new CMultipartFormDataString();
                                dataId.Name = string.Format("relations_file_id_{0}[]", (i + 1));
                                dataId.Value = relationFileData.FileId;
                                m_RequestParam.AddRequestBody(dataId);
                            }
                        }
                    }
                }
            }

            // Parts are appended in a fixed order: employee values, the employee's files, the
            // employee's attachments, then each family member in turn with that member's own
            // files.
            return (true);
        }

        /// <summary>
        /// リクエスト結果をオブジェクトに登録する
        /// </summary>
        /// <param name="rr">リクエストの結果</param>
        [return: MarshalAs(UnmanagedType.U1)]
        override protected bool OnRequestResultRetrieved(CRequestResult rr)
        {
            // No response data is read beyond the base class handling, so its result decides the
            // outcome.
            if (false == base.OnRequestResultRetrieved(rr))
            {
                return (false);
            }

            return (true);
        }

        #endregion
    }
}
