/*
 * Maps the XML reply for one employee into objects. The <response> root holds a single <employee>,
 * which carries personal fields, three file containers, a families block and status fields.
 * CMyNumberEmployeeRoot owns one CMyNumberEmployeeEmployee, and that object owns one container
 * each for my-number files, identity files and relation files. Each container is a count attribute
 * plus a list built from repeated child elements. XmlSerializer fills everything through the
 * public setters; these classes validate nothing and keep dates and statuses as strings. ToString
 * on the root walks the same tree top-down, each level appending the ToString of the level below.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Uses the same root name, response, as the other reply classes in this namespace, so the
    /// element name alone does not show which class a document fits. Here the serializer reads only
    /// the employee child.
    /// </summary>
    [XmlRoot("response")]
    public class CMyNumberEmployeeRoot
    {
        private CMyNumberEmployeeEmployee m_Employee;


        /// <summary>
        /// Filled from the single &lt;employee&gt; child of &lt;response&gt;; if that element is
        /// absent the field stays null.
        /// </summary>
        [XmlElement("employee")]
        public CMyNumberEmployeeEmployee Employee
        {
            get
            {
                CMyNumberEmployeeEmployee value = m_Employee;
                return value;
            }
            set
            {
                m_Employee = value;
            }
        }

        /// <summary>
        /// Writes response:, then employee: followed by a newline and one space, then the
        /// employee's fields. The space indents only the first field line, because
        /// CMyNumberEmployeeEmployee.ToString adds no heading or indentation of its own. The output
        /// therefore begins response:, employee:, then a line of a space followed by employee_id:.
        /// m_Employee must be set first, since its ToString is called directly.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;

            strRtn = null;
            strRtn = strRtn + "response:\n";
            strRtn = strRtn + string.Format("employee:\n {0}", m_Employee.ToString());

            return strRtn;
        }
    }

    /// <summary>
    /// XmlRoot("employee") applies only when this type is serialized on its own. Nested under
    /// CMyNumberEmployeeRoot, the element name comes from the XmlElement on the parent's property.
    /// Unlike the flat CMyNumberEmployee of the list reply, this type nests file containers and
    /// families.
    /// </summary>
    [XmlRoot("employee")]
    public class CMyNumberEmployeeEmployee
    {
        /// <summary>
        /// <従業員ＩＤ></従業員ＩＤ>
        /// </summary>
        private string m_strEmployeeId;
        /// <summary>
        /// <制御タイプ></制御タイプ>
        /// </summary>
        private int m_nControlType;
        /// <summary>
        /// <管理番号></管理番号>
        /// </summary>
        private string m_strControlNumber;
        /// <summary>
        /// <所属></所属>
        /// </summary>
        private string m_strDepartment;
        /// <summary>
        /// <姓></姓>
        /// </summary>
        private string m_strLastName;
        /// <summary>
        /// <名></名>
        /// </summary>
        private string m_strFirstName;
        /// <summary>
        /// <姓かな></姓かな>
        /// </summary>
        private string m_strLastNameKana;
        /// <summary>
        /// <名かな></名かな>
        /// </summary>
        private string m_strFirstNameKana;
        /// <summary>
        /// <マイナンバー></マイナンバー>
        /// </summary>
        private string m_strMyNumber;
        /// <summary>
        /// <メール></メール>
        /// </summary>
        private string m_strEmail;
        /// <summary>
        /// <住所></住所>
        /// </summary>
        private string m_strAddress;
        /// <summary>
        /// <生年月日></生年月日>
        /// </summary>
        private string m_strBirthday;
        /// <summary>
        /// <マイナンバーファイル></マイナンバーファイル>
        /// </summary>
        private CMyNumberEmployeeMyNumbersFiles m_MyNumbersFiles;
        /// <summary>
        /// <本人確認書類ファイル></本人確認書類ファイル>
        /// </summary>
        private CMyNumberEmployeeIdentitysFiles m_IdentitysFiles;
        /// <summary>
        /// <本人との関係がわかるファイル></本人との関係がわかるファイル>
        /// </summary>
        private CMyNumberEmployeeRelationsFiles m_RelationsFiles;
        /// <summary>
        /// <家族></家族>
        /// </summary>
        private CMyNumberEmployeeFamilies m_Families;
        /// <summary>
        /// <従業員ステータス></従業員ステータス>
        /// </summary>
        private string m_strEmployeeStatus;
        /// <summary>
        /// <差し戻し日></差し戻し日>
        /// </summary>
        private string m_strRemandDate;
        /// <summary>
        /// <差し戻しコメント></差し戻しコメント>
        /// </summary>
        private string m_strRemandComment;

        [XmlElement("employee_id")]
        public string EmployeeId
        {
            get
            {
                string value = m_strEmployeeId;
                return value;
            }
            set
            {
                m_strEmployeeId = value;
            }
        }

        /// <summary>
        /// Parsed as an int. An empty or non-numeric control_type element makes the whole document
        /// fail to deserialize, while a missing one leaves 0.
        /// </summary>
        [XmlElement("control_type")]
        public int ControlType
        {
            get
            {
                int value = m_nControlType;
                return value;
            }
            set
            {
                m_nControlType = value;
            }
        }

        [XmlElement("control_number")]
        public string ControlNumber
        {
            get
            {
                string value = m_strControlNumber;
                return value;
            }
            set
            {
                m_strControlNumber = value;
            }
        }

        [XmlElement("department")]
        public string Department
        {
            get
            {
                string value = m_strDepartment;
                return value;
            }
            set
            {
                m_strDepartment = value;
            }
        }

        [XmlElement("last_name")]
        public string LastName
        {
            get
            {
                string value = m_strLastName;
                return value;
            }
            set
            {
                m_strLastName = value;
            }
        }

        [XmlElement("first_name")]
        public string FirstName
        {
            get
            {
                string value = m_strFirstName;
                return value;
            }
            set
            {
                m_strFirstName = value;
            }
        }

        [XmlElement("last_name_kana")]
        public string LastNameKana
        {
            get
            {
                string value = m_strLastNameKana;
                return value;
            }
            set
            {
                m_strLastNameKana = value;
            }
        }

        [XmlElement("first_name_kana")]
        public string FirstNameKana
        {
            get
            {
                string value = m_strFirstNameKana;
                return value;
            }
            set
            {
                m_strFirstNameKana = value;
            }
        }

        [XmlElement("mynumber")]
        public string MyNumber
        {
            get
            {
                string value = m_strMyNumber;
                return value;
            }
            set
            {
                m_strMyNumber = value;
            }
        }

        [XmlElement("email")]
        public string Email
        {
            get
            {
                string value = m_strEmail;
                return value;
            }
            set
            {
                m_strEmail = value;
            }
        }

        [XmlElement("address")]
        public string Address
        {
            get
            {
                string value = m_strAddress;
                return value;
            }
            set
            {
                m_strAddress = value;
            }
        }

        /// <summary>
        /// Text, not a DateTime. The format is whatever arrives, and nothing checks it.
        /// </summary>
        [XmlElement("birthday")]
        public string Birthday
        {
            get
            {
                string value = m_strBirthday;
                return value;
            }
            set
            {
                m_strBirthday = value;
            }
        }

        /// <summary>
        /// Maps the &lt;mynumbers_files&gt; wrapper element to a container object; the actual files
        /// are the repeated mynumber_file elements inside it. A missing wrapper leaves this null.
        /// </summary>
        [XmlElement("mynumbers_files")]
        public CMyNumberEmployeeMyNumbersFiles MyNumbersFiles
        {
            get
            {
                CMyNumberEmployeeMyNumbersFiles value = m_MyNumbersFiles;
                return value;
            }
            set
            {
                m_MyNumbersFiles = value;
            }
        }

        /// <summary>
        /// The element name must match identitys_files exactly. XmlSerializer compares names
        /// case-sensitively and silently skips an element it cannot match, which would leave this
        /// property null.
        /// </summary>
        [XmlElement("identitys_files")]
        public CMyNumberEmployeeIdentitysFiles IdentitysFiles
        {
            get
            {
                CMyNumberEmployeeIdentitysFiles value = m_IdentitysFiles;
                return value;
            }
            set
            {
                m_IdentitysFiles = value;
            }
        }

        /// <summary>
        /// Same wrapper pattern as mynumbers_files, but its entries are
        /// CMyNumberEmployeeRelationFile, which carry more fields than the other file types.
        /// </summary>
        [XmlElement("relations_files")]
        public CMyNumberEmployeeRelationsFiles RelationsFiles
        {
            get
            {
                CMyNumberEmployeeRelationsFiles value = m_RelationsFiles;
                return value;
            }
            set
            {
                m_RelationsFiles = value;
            }
        }

        /// <summary>
        /// The families element is handed whole to the families type's own mapping; this class only
        /// holds the result.
        /// </summary>
        [XmlElement("families")]
        public CMyNumberEmployeeFamilies Families
        {
            get
            {
                CMyNumberEmployeeFamilies value = m_Families;
                return value;
            }
            set
            {
                m_Families = value;
            }
        }

        /// <summary>
        /// Kept as a string, unlike the int mynumber_status of the list reply, so any status text
        /// passes through unparsed.
        /// </summary>
        [XmlElement("employee_status")]
        public string EmployeeStatus
        {
            get
            {
                string value = m_strEmployeeStatus;
                return value;
            }
            set
            {
                m_strEmployeeStatus = value;
            }
        }

        /// <summary>
        /// A date kept as plain text, unparsed, like birthday.
        /// </summary>
        [XmlElement("remand_date")]
        public string RemandDate
        {
            get
            {
                string value = m_strRemandDate;
                return value;
            }
            set
            {
                m_strRemandDate = value;
            }
        }

        [XmlElement("remand_comment")]
        public string RemandComment
        {
            get
            {
                string value = m_strRemandComment;
                return value;
            }
            set
            {
                m_strRemandComment = value;
            }
        }
        /// <summary>
        /// Writes every field one per line with no heading, since CMyNumberEmployeeRoot.ToString
        /// supplies the employee: label. For each of the four nested blocks it writes a label line
        /// and then the nested ToString. All four nested objects must be non-null, because their
        /// ToString is called directly.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;

            strRtn = null;
            strRtn = strRtn + string.Format("employee_id: {0}\n", m_strEmployeeId);
            strRtn = strRtn + string.Format("control_type: {0}\n", m_nControlType);
            strRtn = strRtn + string.Format("control_number: {0}\n", m_strControlNumber);
            strRtn = strRtn + string.Format("department: {0}\n", m_strDepartment);
            strRtn = strRtn + string.Format("last_name: {0}\n", m_strLastName);
            strRtn = strRtn + string.Format("first_name: {0}\n", m_strFirstName);
            strRtn = strRtn + string.Format("last_name_kana: {0}\n", m_strLastNameKana);
            strRtn = strRtn + string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
            strRtn = strRtn + string.Format("mynumber: {0}\n", m_strMyNumber);
            strRtn = strRtn + string.Format("email: {0}\n", m_strEmail);
            strRtn = strRtn + string.Format("address: {0}\n", m_strAddress);
            strRtn = strRtn + string.Format("birthday: {0}\n", m_strBirthday);
            // The next label starts on its own line only if the nested text ends in a newline. The
            // ToString of each of the three file containers does, because every line it writes
            // ends in one.
            strRtn = strRtn + string.Format("mynumbers_files:\n{0}", m_MyNumbersFiles.ToString());
            strRtn = strRtn + string.Format("identitys_files:\n{0}", m_IdentitysFiles.ToString());
            strRtn = strRtn + string.Format("relations_files:\n{0}", m_RelationsFiles.ToString());
            strRtn = strRtn + string.Format("families:\n{0}", m_Families.ToString());
            // These status lines come after the nested blocks, matching the order in which the
            // fields are declared.
            strRtn = strRtn + string.Format("employee_status: {0}\n", m_strEmployeeStatus);
            strRtn = strRtn + string.Format("remand_date: {0}\n", m_strRemandDate);
            strRtn = strRtn + string.Format("remand_comment: {0}\n", m_strRemandComment);

            return strRtn;
        }

    }

    /// <summary>
    /// Wrapper for the &lt;mynumbers_files&gt; element. The count attribute and the list of
    /// mynumber_file children are read independently, so Count is whatever the document states and
    /// need not equal the list length.
    /// </summary>
    public class CMyNumberEmployeeMyNumbersFiles
    {
        /// <summary>
        /// <件数></件数>
        /// </summary>
        private decimal m_nCount;
        /// <summary>
        /// <マイナンバーファイル></マイナンバーファイル>
        /// </summary>
        private List<CMyNumberEmployeeMyNumberFile> m_lstMyNumberFile;
        /// <summary>
        /// From the count attribute of the wrapper element. A missing attribute leaves 0, and a
        /// non-decimal value makes deserialization throw.
        /// </summary>
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                decimal value = m_nCount;
                return value;
            }
            set
            {
                m_nCount = value;
            }
        }

        /// <summary>
        /// Each &lt;mynumber_file&gt; directly inside &lt;mynumbers_files&gt; becomes one list
        /// entry, in document order.
        /// </summary>
        [XmlElement("mynumber_file")]
        public List<CMyNumberEmployeeMyNumberFile> MyNumberFileList
        {
            get
            {
                List<CMyNumberEmployeeMyNumberFile> value = m_lstMyNumberFile;
                return value;
            }
            set
            {
                m_lstMyNumberFile = value;
            }
        }

        /// <summary>
        /// Prints count: and then each file block, with no heading of its own, because the
        /// employee's ToString writes mynumbers_files: first. For example, count 1 and one file
        /// with flag 1 give count: 1, mynumber_file:, file_id: and the id, then
        /// preview_support_file: 1. The list must be non-null, since its Count is read before the
        /// loop.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;
            int nCounter;
            CMyNumberEmployeeMyNumberFile cMyNumberFile = null;

            strRtn = null;
            strRtn = strRtn + string.Format("count: {0}\n", m_nCount);
            for(nCounter = 0;nCounter < m_lstMyNumberFile.Count;nCounter = nCounter + 1)
            {
                cMyNumberFile = m_lstMyNumberFile[nCounter];
                strRtn = strRtn + cMyNumberFile.ToString();
            }

            return strRtn;
        }
    }

    /// <summary>
    /// One file reference: a file id string and an int flag. It has the same fields as
    /// CMyNumberEmployeeIdentityFile; the two differ only in the heading their ToString writes.
    /// </summary>
    public class CMyNumberEmployeeMyNumberFile
    {
        /// <summary>
        /// <ファイルＩＤ></ファイルＩＤ>
        /// </summary>
        private string m_strFileId;
        /// <summary>
        /// <プレビュー対応ファイル></プレビュー対応ファイル>
        /// </summary>
        private int m_nPreviewSupportFile;

        [XmlElement("file_id")]
        public string FileId
        {
            get
            {
                string value = m_strFileId;
                return value;
            }
            set
            {
                m_strFileId = value;
            }
        }
        /// <summary>
        /// An int parsed by the serializer. A missing element gives 0, and empty or non-numeric
        /// text makes deserialization throw. The code gives no meaning to particular values.
        /// </summary>
        [XmlElement("preview_support_file")]
        public int PreviewSupportFile
        {
            get
            {
                int value = m_nPreviewSupportFile;
                return value;
            }
            set
            {
                m_nPreviewSupportFile = value;
            }
        }
        public override string ToString()
        {
            string strRtn = null;

            strRtn = null;
            strRtn = strRtn + "mynumber_file:\n";
            strRtn = strRtn + string.Format("file_id: {0}\n", m_strFileId);
            strRtn = strRtn + string.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);

            return strRtn;
        }
    }

    /// <summary>
    /// Wrapper for &lt;identitys_files&gt;, built the same way as the my-number container. Count is
    /// read from the attribute and is not checked against the list.
    /// </summary>
    public class CMyNumberEmployeeIdentitysFiles
    {
        /// <summary>
        /// <件数></件数>
        /// </summary>
        private decimal m_nCount;
        /// <summary>
        /// <本人確認書類ファイル></本人確認書類ファイル>
        /// </summary>
        private List<CMyNumberEmployeeIdentityFile> m_lstIdentityFile;
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                decimal value = m_nCount;
                return value;
            }
            set
            {
                m_nCount = value;
            }
        }

        /// <summary>
        /// Collects every &lt;identity_file&gt; directly under &lt;identitys_files&gt;, one entry
        /// per element, in document order.
        /// </summary>
        [XmlElement("identity_file")]
        public List<CMyNumberEmployeeIdentityFile> IdentityFileList
        {
            get
            {
                List<CMyNumberEmployeeIdentityFile> value = m_lstIdentityFile;
                return value;
            }
            set
            {
                m_lstIdentityFile = value;
            }
        }

        /// <summary>
        /// Prints count: and then each identity file block. The employee's ToString supplies the
        /// identitys_files: label, and the list must be non-null before the loop reads its Count.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;
            int nCounter;
            CMyNumberEmployeeIdentityFile cIdentityFile = null;

            strRtn = null;
            strRtn = strRtn + string.Format("count: {0}\n", m_nCount);
            for(nCounter = 0;nCounter < m_lstIdentityFile.Count;nCounter = nCounter + 1)
            {
                cIdentityFile = m_lstIdentityFile[nCounter];
                strRtn = strRtn + cIdentityFile.ToString();
            }

            return strRtn;
        }
    }

    /// <summary>
    /// Same fields as the my-number file entry; its ToString heads the block with identity_file:.
    /// </summary>
    public class CMyNumberEmployeeIdentityFile
    {
        /// <summary>
        /// <ファイルＩＤ></ファイルＩＤ>
        /// </summary>
        private string m_strFileId;
        /// <summary>
        /// <プレビュー対応ファイル></プレビュー対応ファイル>
        /// </summary>
        private int m_nPreviewSupportFile;

        [XmlElement("file_id")]
        public string FileId
        {
            get
            {
                string value = m_strFileId;
                return value;
            }
            set
            {
                m_strFileId = value;
            }
        }
        [XmlElement("preview_support_file")]
        public int PreviewSupportFile
        {
            get
            {
                int value = m_nPreviewSupportFile;
                return value;
            }
            set
            {
                m_nPreviewSupportFile = value;
            }
        }
        /// <summary>
        /// Three lines per file: the identity_file: heading, the id and the flag. Null ids print as
        /// empty values.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;

            strRtn = null;
            strRtn = strRtn + "identity_file:\n";
            strRtn = strRtn + string.Format("file_id: {0}\n", m_strFileId);
            strRtn = strRtn + string.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);

            return strRtn;
        }
    }

    /// <summary>
    /// Wrapper for &lt;relations_files&gt;. Its count attribute and its list of relation_file
    /// entries are independent, as in the other two containers.
    /// </summary>
    public class CMyNumberEmployeeRelationsFiles
    {
        /// <summary>
        /// <件数></件数>
        /// </summary>
        private decimal m_nCount;
        /// <summary>
        /// <本人との関係がわかるファイル></本人との関係がわかるファイル>
        /// </summary>
        private List<CMyNumberEmployeeRelationFile> m_lstRelationFile;
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                decimal value = m_nCount;
                return value;
            }
            set
            {
                m_nCount = value;
            }
        }

        /// <summary>
        /// Collects every &lt;relation_file&gt; directly under &lt;relations_files&gt;, in document
        /// order.
        /// </summary>
        [XmlElement("relation_file")]
        public List<CMyNumberEmployeeRelationFile> RelationFileList
        {
            get
            {
                List<CMyNumberEmployeeRelationFile> value = m_lstRelationFile;
                return value;
            }
            set
            {
                m_lstRelationFile = value;
            }
        }

        /// <summary>
        /// Prints count: and then each relation file block; the list must be non-null because its
        /// Count is read first.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;
            int nCounter;
            CMyNumberEmployeeRelationFile cRelationFile = null;

            strRtn = null;
            strRtn = strRtn + string.Format("count: {0}\n", m_nCount);
            for(nCounter = 0;nCounter < m_lstRelationFile.Count;nCounter = nCounter + 1)
            {
                cRelationFile = m_lstRelationFile[nCounter];
                strRtn = strRtn + cRelationFile.ToString();
            }

            return strRtn;
        }
    }

    /// <summary>
    /// The richest file entry. Besides the file id and preview flag it holds a folder flag, a path,
    /// an id path and account and login ids, all stored exactly as sent.
    /// </summary>
    public class CMyNumberEmployeeRelationFile
    {
        /// <summary>
        /// <ファイルＩＤ></ファイルＩＤ>
        /// </summary>
        private string m_strFileId;
        /// <summary>
        /// <プレビュー対応ファイル></プレビュー対応ファイル>
        /// </summary>
        private int m_nPreviewSupportFile;
        /// <summary>
        /// <フォルダ></フォルダ>
        /// </summary>
        private int m_nFolderFlg;
        /// <summary>
        /// <ファイルパス></ファイルパス>
        /// </summary>
        private string m_strFilePath;
        /// <summary>
        /// <ファイルＩＤパス></ファイルＩＤパス>
        /// </summary>
        private string m_strFileIdPath;
        /// <summary>
        /// <アカウントＩＤ></アカウントＩＤ>
        /// </summary>
        private string m_strAccountId;
        /// <summary>
        /// <ログインＩＤ></ログインＩＤ>
        /// </summary>
        private string m_strLoginId;

        [XmlElement("file_id")]
        public string FileId
        {
            get
            {
                string value = m_strFileId;
                return value;
            }
            set
            {
                m_strFileId = value;
            }
        }

        [XmlElement("preview_support_file")]
        public int PreviewSupportFile
        {
            get
            {
                int value = m_nPreviewSupportFile;
                return value;
            }
            set
            {
                m_nPreviewSupportFile = value;
            }
        }

        /// <summary>
        /// An int flag parsed by the serializer; an empty or non-numeric folder_flg makes
        /// deserialization throw.
        /// </summary>
        [XmlElement("folder_flg")]
        public int FolderFlg
        {
            get
            {
                int value = m_nFolderFlg;
                return value;
            }
            set
            {
                m_nFolderFlg = value;
            }
        }

        /// <summary>
        /// Path text kept as a string; nothing here splits it or checks it against file_id_path.
        /// </summary>
        [XmlElement("file_path")]
        public string FilePath
        {
            get
            {
                string value = m_strFilePath;
                return value;
            }
            set
            {
                m_strFilePath = value;
            }
        }

        [XmlElement("file_id_path")]
        public string FileIdPath
        {
            get
            {
                string value = m_strFileIdPath;
                return value;
            }
            set
            {
                m_strFileIdPath = value;
            }
        }

        [XmlElement("account_id")]
        public string AccountId
        {
            get
            {
                string value = m_strAccountId;
                return value;
            }
            set
            {
                m_strAccountId = value;
            }
        }

        [XmlElement("login_id")]
        public string LoginId
        {
            get
            {
                string value = m_strLoginId;
                return value;
            }
            set
            {
                m_strLoginId = value;
            }
        }
        /// <summary>
        /// Writes relation_file: and the seven fields in declaration order, one per line.
        /// </summary>
        public override string ToString()
        {
            string strRtn = null;

            strRtn = null;
            strRtn = strRtn + "relation_file:\n";
            strRtn = strRtn + string.Format("file_id: {0}\n", m_strFileId);
            strRtn = strRtn + string.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);
            strRtn = strRtn + string.Format("folder_flg: {0}\n", m_nFolderFlg);
            strRtn = strRtn + string.Format("file_path: {0}\n", m_strFilePath);
            strRtn = strRtn + string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strRtn = strRtn + string.Format("account_id: {0}\n", m_strAccountId);
            strRtn = strRtn + string.Format("login_id: {0}\n", m_strLoginId);

            return strRtn;
        }
    }
}
