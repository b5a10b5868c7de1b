/*
 * Holds one person's record built from either of two server replies. A CMyNumberEmployee reply
 * fills the list-screen fields, including registration status and integer file flags. A
 * CMyNumberEmployeeRoot reply fills the application fields: MyNumber, birthday, remand data,
 * attached file descriptors and family members. Each constructor copies scalar values and turns
 * nested reply containers into CEmployeeFile, CEmployeeRelationFile and CEmployeeFamily objects.
 * The parameterless constructor leaves every field at its default for setters to fill. Collections
 * are created only when the reply has entries, so readers must allow for null lists.
 */
using System.Collections.Generic;

namespace Bratadex.Data
{
    /// <summary>
    /// レスポンスデータのデータクラスです。
    /// 個人番号の一覧画面表示用レスポンスデータと申請テーブル入力用レスポンスデータを統合して管理するためのものです。
    /// </summary>
    public class CEmployee
    {
        /// <summary>
        /// Starts false whatever constructor is used: the second one sets it explicitly and the
        /// others leave the default.
        /// </summary>
        private bool        m_bChecked;
        /// <summary>
        /// ToString shows 0 as 従業員 and any other value as 個人事業主.
        /// </summary>
        private int         m_nControlType;
        private string      m_strControlNumber;
        private string      m_strDepartment;
        private string      m_strLastName;
        private string      m_strFirstName;
        private string      m_strLastNameKana;
        private string      m_strFirstNameKana;
        /// <summary>
        /// Only the CMyNumberEmployeeRoot constructor fills this; it stays null for objects built
        /// from a list reply.
        /// </summary>
        private string      m_strMyNumber;
        /// <summary>
        /// No constructor sets this, so it stays null until NewMyNumber is assigned.
        /// </summary>
        private string      m_strNewMyNumber;
        /// <summary>
        /// Stays false until set through MyNumberDirty; nothing here changes it when NewMyNumber or
        /// MyNumber is assigned.
        /// </summary>
        private bool        m_bMyNumberDirty;
        private string      m_strEmail;
        private string      m_strAddress;
        private string      m_strBirthday;
        /// <summary>
        /// These two are filled only by the list-reply constructor; the application-reply
        /// constructor leaves them null.
        /// </summary>
        private string      m_strEmployeeLastName;
        private string      m_strEmployeeFirstName;
        /// <summary>
        /// Built from the first entry of MyNumberFileList alone, so at most one file object exists
        /// here.
        /// </summary>
        private CEmployeeFile   m_MyNumberFile;
        /// <summary>
        /// Null unless the reply list had at least one entry; null entries are skipped, so a
        /// created list can still be empty.
        /// </summary>
        private List<CEmployeeFile> m_lstIdentityFile;
        private List<CEmployeeRelationFile> m_lstRelationFile;
        private List<CEmployeeFamily> m_lstFamily;
        /// <summary>
        /// Remand date and comment come only from the application reply.
        /// </summary>
        private string      m_strRemandDate;
        private string      m_strRemandComment;
        private string      m_strEmployeeId;
        /// <summary>
        /// Set only by the list-reply constructor; the application reply leaves it null.
        /// </summary>
        private string      m_strFamilyId;
        private int         m_nControlKind;
        /// <summary>
        /// No constructor sets this; it is filled only through ControlEmployeeId.
        /// </summary>
        private string      m_strControlEmployeeId;
        /// <summary>
        /// ToString shows 0 as 未登録 and any other value as 登録済.
        /// </summary>
        private int         m_nMyNumberStatus;
        private string      m_strMyNumberDate;
        /// <summary>
        /// Integer flags read straight from the list reply; ToString treats 0 as 未登録 and any other
        /// value as 登録済.
        /// </summary>
        private int         m_nMyNumberFileRegistered;
        private int         m_nIdentityFileRegistered;

        /// <summary>
        /// 個人番号から取得した情報とマスタから取得した情報が入ったデータを引数に項目を生成します
        /// </summary>
        /// <param name="xmlEmployee">個人番号から取得した任意領域のみのデータ</param>
        public CEmployee(Bratadex.Http.ResponseData.CMyNumberEmployee xmlEmployee)
        {
            // A null reply returns early and leaves every field at its default, the same as the
            // parameterless constructor.
            if (xmlEmployee == null) return;

            // Only scalar values are read from this reply; MyNumber, birthday, remand data, files
            // and families stay null.
            m_strEmployeeId = xmlEmployee.EmployeeId;
            m_strFamilyId = xmlEmployee.FamilyId;
            // ControlType and ControlKind are copied from the reply here, while the other
            // constructor fixes ControlKind to 0.
            m_nControlType = xmlEmployee.ControlType;
            m_nControlKind = xmlEmployee.ControlKind;
            m_strLastName = xmlEmployee.LastName;
            m_strFirstName = xmlEmployee.FirstName;
            m_strLastNameKana = xmlEmployee.LastNameKana;
            m_strFirstNameKana = xmlEmployee.FirstNameKana;

            // The reply's MyNumberFile and IdentityFile values arrive as integers and are stored
            // as registration flags, not as file objects.
            m_nMyNumberStatus = xmlEmployee.MyNumberStatus;
            m_strMyNumberDate = xmlEmployee.MyNumberDate;
            m_nMyNumberFileRegistered = xmlEmployee.MyNumberFile;
            m_nIdentityFileRegistered = xmlEmployee.IdentityFile;
            m_strControlNumber = xmlEmployee.ControlNumber;
            m_strDepartment = xmlEmployee.Department;
            m_strAddress = xmlEmployee.Address;
            m_strEmail = xmlEmployee.Email;
            m_strEmployeeLastName = xmlEmployee.EmployeeLastName;
            m_strEmployeeFirstName = xmlEmployee.EmployeeFirstName;
        }

        /// <summary>
        /// 申請情報から取得した情報とマスタから取得した情報が入ったデータを引数に項目を生成します
        /// </summary>
        /// <param name="xmlResponse">申請情報から取得した任意領域のみのデータ</param>
        public CEmployee(Bratadex.Http.ResponseData.CMyNumberEmployeeRoot xmlResponse)
        {
            // A null root returns early with every field left at its default.
            if (xmlResponse == null) return;

            // Every value below is read from the nested Employee element.
            Bratadex.Http.ResponseData.CMyNumberEmployeeEmployee xmlEmployee = xmlResponse.Employee;

            m_bChecked = false;
            m_nControlType = xmlEmployee.ControlType;
            m_strControlNumber = xmlEmployee.ControlNumber;
            m_strDepartment = xmlEmployee.Department;
            m_strLastName = xmlEmployee.LastName;
            m_strFirstName = xmlEmployee.FirstName;
            m_strLastNameKana = xmlEmployee.LastNameKana;
            m_strFirstNameKana = xmlEmployee.FirstNameKana;
            m_strMyNumber = xmlEmployee.MyNumber;
            m_strEmail = xmlEmployee.Email;
            m_strAddress = xmlEmployee.Address;
            m_strBirthday = xmlEmployee.Birthday;
            m_strRemandDate = xmlEmployee.RemandDate;
            m_strRemandComment = xmlEmployee.RemandComment;
            m_strEmployeeId = xmlEmployee.EmployeeId;
            // ControlKind is always 0 (the person themselves) for records built from this reply;
            // ToString shows any non-zero kind as a family member.
            m_nControlKind = 0;

            // Each container and its list are checked for null in turn, so a reply missing any
            // level leaves the matching field null.
            if (xmlEmployee.MyNumbersFiles != null)
            {
                Bratadex.Http.ResponseData.CMyNumberEmployeeMyNumbersFiles  xmlMyNumbersFiles = xmlEmployee.MyNumbersFiles;
                if (xmlMyNumbersFiles.MyNumberFileList != null && xmlMyNumbersFiles.MyNumberFileList.Count > 0)
                {
                    // Only index 0 is taken; a list of three files yields one CEmployeeFile built
                    // from the first.
                    Bratadex.Http.ResponseData.CMyNumberEmployeeMyNumberFile xmlMyNumberFile = xmlMyNumbersFiles.MyNumberFileList[0];
                    if (xmlMyNumberFile != null)
                    {
                        m_MyNumberFile = new CEmployeeFile();
                        m_MyNumberFile.FileId = xmlMyNumberFile.FileId;
                        // The integer flag becomes a bool: 0 gives false and any other value, such
                        // as 1 or 2, gives true.
                        m_MyNumberFile.PreviewSupportFile = (xmlMyNumberFile.PreviewSupportFile == 0 ? false : true);
                        // No path is copied for this file; it is identified by FileId together
                        // with SourceLocation.MyNumber.
                        m_MyNumberFile.FilePath = null;
                        m_MyNumberFile.SourceLocation = global::VELRINIX.SourceLocation.MyNumber;
                    }
                }
            }

            if (xmlEmployee.IdentitysFiles != null)
            {
                Bratadex.Http.ResponseData.CMyNumberEmployeeIdentitysFiles xmlIdentitysFiles = xmlEmployee.IdentitysFiles;
                if (xmlIdentitysFiles.IdentityFileList != null)
                {
                    int nCount = xmlIdentitysFiles.IdentityFileList.Count;
                    // The list is created only for a positive count, so a zero-length reply list
                    // leaves the field null.
                    if (nCount > 0) m_lstIdentityFile = new List<CEmployeeFile>();
                    for (int i = 0; i < nCount; i++)
                    {
                        Bratadex.Http.ResponseData.CMyNumberEmployeeIdentityFile xmlIdentityFile = xmlIdentitysFiles.IdentityFileList[i];
                        if (xmlIdentityFile != null)
                        {
                            CEmployeeFile identityFile = new CEmployeeFile();
                            identityFile.FileId = xmlIdentityFile.FileId;
                            identityFile.PreviewSupportFile = (xmlIdentityFile.PreviewSupportFile == 0 ? false : true);
                            identityFile.FilePath = null;
                            // Identity files get the same SourceLocation.MyNumber tag as the
                            // MyNumber file.
                            identityFile.SourceLocation = global::VELRINIX.SourceLocation.MyNumber;
                            m_lstIdentityFile.Add(identityFile);
                        }
                    }
                }
            }

            if (xmlEmployee.RelationsFiles != null)
            {
                Bratadex.Http.ResponseData.CMyNumberEmployeeRelationsFiles xmlRelationsFiles = xmlEmployee.RelationsFiles;
                if (xmlRelationsFiles.RelationFileList != null)
                {
                    int nCount = xmlRelationsFiles.RelationFileList.Count;
                    // Same rule as the identity list: the list is created only when the count is
                    // above zero.
                    if (nCount > 0) m_lstRelationFile = new List<CEmployeeRelationFile>();
                    for (int i = 0; i < nCount; i++)
                    {
                        Bratadex.Http.ResponseData.CMyNumberEmployeeRelationFile xmlFolderFile = xmlRelationsFiles.RelationFileList[i];
                        if (xmlFolderFile != null)
                        {
                            CEmployeeRelationFile fileFolder = new CEmployeeRelationFile();
                            fileFolder.FileId = xmlFolderFile.FileId;
                            fileFolder.PreviewSupportFile = (xmlFolderFile.PreviewSupportFile == 0 ? false :  true);
                            // Folder is true only when FolderFlg equals 1, so 2 gives false,
                            // whereas PreviewSupportFile treats any non-zero value as true.
                            fileFolder.Folder = (xmlFolderFile.FolderFlg == 1 ? true : false);
                            // Relation entries keep the path, id path and login id from the reply,
                            // and no SourceLocation is set on them.
                            fileFolder.FilePath = xmlFolderFile.FilePath;
                            fileFolder.FileIdPath = xmlFolderFile.FileIdPath;
                            fileFolder.LoginId = xmlFolderFile.LoginId;
                            m_lstRelationFile.Add(fileFolder);
                        }
                    }
                }
            }

            if (xmlEmployee.Families != null)
            {
                Bratadex.Http.ResponseData.CMyNumberEmployeeFamilies xmlFamilies = xmlEmployee.Families;
                if (xmlFamilies.FamilyList != null)
                {
                    int nCount = xmlFamilies.FamilyList.Count;
                    if (nCount > 0) m_lstFamily = new List<CEmployeeFamily>();
                    for (int i = 0; i < nCount; i++)
                    {
                        Bratadex.Http.ResponseData.CMyNumberEmployeeFamily xmlFamily = xmlFamilies.FamilyList[i];
                        if (xmlFamily != null)
                        {
                            // Each family element is converted by CEmployeeFamily's own
                            // constructor; HasRelationFile later asks each of these objects in
                            // turn.
                            CEmployeeFamily family = new CEmployeeFamily(xmlFamily);
                            m_lstFamily.Add(family);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 空の項目を生成します
        /// </summary>
        public CEmployee()
        {
        }

        /// <summary>
        /// 従業員情報レスポンスXMLのRelationFileを持つ要素を検索し、1つでも見つかればtrueを返します
        /// </summary>
        public bool HasRelationFile()
        {
            // Own relation files are checked first, so a match returns without walking the family
            // list.
            if (m_lstRelationFile != null && m_lstRelationFile.Count > 0)
            {
                return true;
            }

            if (m_lstFamily != null)
            {
                int nCount = m_lstFamily.Count;

                // Stops at the first member that reports a relation file; with three members where
                // only the second has one, the third is not asked.
                for (int j = 0; j < nCount; j++)
                {
                    CEmployeeFamily family = m_lstFamily[j];
                    // Each entry is dereferenced, so a list assigned through Families must hold no
                    // null items; the constructor adds only non-null members.
                    if (family.HasRelationFile()) return true;
                }
            }
            // Also the result when both lists are null or empty.
            return false;
        }

        /// <summary>
        /// デバッグ用
        /// </summary>
        public override string ToString()
        {
            // Starting from null works because string concatenation treats null as empty, so the
            // first += yields just the first line.
            string strMessage = null;

            // チェック状態
            strMessage += string.Format("チェック状態: {0}\n", m_bChecked);

            // 区分
            string strControlType;
            if (m_nControlType == 0)
            {
                strControlType = "従業員";
            }
            else
            {
                strControlType = "個人事業主";
            }
            strMessage += string.Format("区分: {0}\n", strControlType);

            // 社員・管理番号
            strMessage += string.Format("社員・管理番号: {0}\n", m_strControlNumber);

            // 部署
            strMessage += string.Format("部署: {0}\n", m_strDepartment);

            // 氏名（姓）
            strMessage += string.Format("氏名(姓): {0}\n", m_strLastName);

            // 氏名（名）
            strMessage += string.Format("氏名(名): {0}\n", m_strFirstName);

            // 氏名（セイ）
            strMessage += string.Format("氏名(セイ): {0}\n", m_strLastNameKana);

            // 氏名（メイ）
            strMessage += string.Format("氏名(メイ): {0}\n", m_strFirstNameKana);

            // 個人番号(編集前データ)
            strMessage += string.Format("個人番号(編集前データ): {0}\n", m_strMyNumber);

            // 個人番号(編集後データ)
            strMessage += string.Format("個人番号(編集後データ): {0}\n", m_strNewMyNumber);

            // 個人番号編集済みフラグ
            strMessage += string.Format("個人番号編集済みフラグ: {0}\n", m_bMyNumberDirty);

            // 個人番号確認用ファイル
            if (m_MyNumberFile != null)
            {
                // The nested ToString text is appended as returned, and no newline is added after
                // it.
                strMessage += string.Format("個人番号確認用ファイル:\n{0}", m_MyNumberFile.ToString());
            }

            // 身元確認用ファイル
            if (m_lstIdentityFile != null)
            {
                int nCount = m_lstIdentityFile.Count;

                // ▽ and △ lines bracket each collection; a list that exists but is empty still
                // prints Count = 0, and a null list prints nothing.
                strMessage += string.Format("▽身元確認用ファイル: Count = {0}\n", nCount);

                for (int i = 0; i < nCount; i++)
                {
                    CEmployeeFile idenFile = m_lstIdentityFile[i];
                    // Items are numbered from 1, so the first file is labelled 身元確認用ファイル1.
                    strMessage += string.Format("身元確認用ファイル{0}:\n{1}", i + 1, idenFile.ToString());
                }

                strMessage += "△身元確認用ファイル\n";
            }

            // 関連ファイル/フォルダ
            if (m_lstRelationFile != null)
            {
                int nCount = m_lstRelationFile.Count;

                strMessage += string.Format("▽関連ファイル/フォルダ: Count = {0}\n", nCount);

                for (int i = 0; i < nCount; i++)
                {
                    CEmployeeRelationFile relationFile = m_lstRelationFile[i];
                    strMessage += string.Format("関連ファイル/フォルダ{0}:\n{1}", i + 1, relationFile.ToString());
                }

                strMessage += "△関連ファイル/フォルダ\n";
            }

            // メールアドレス
            strMessage += string.Format("メールアドレス: {0}\n", m_strEmail);

            // 住所
            strMessage += string.Format("住所: {0}\n", m_strAddress);

            // 生年月日
            strMessage += string.Format("生年月日: {0}\n", m_strBirthday);

            // 家族情報
            if (m_lstFamily != null)
            {
                int nCount = m_lstFamily.Count;

                strMessage += string.Format("▽家族情報: Count = {0}\n", nCount);

                for (int i = 0; i < nCount; i++)
                {
                    CEmployeeFamily family = m_lstFamily[i];

                    strMessage += string.Format("家族{0}\n", i + 1);
                    // The family text is appended after its 家族N heading, with no separator added.
                    strMessage += family.ToString();
                }

                strMessage += "△家族情報\n";
            }

            // 従業員 ID
            strMessage += string.Format("従業員 ID: {0}\n", m_strEmployeeId);

            // 管理種別
            string strControlKind;
            // Only 0 is shown as 本人; any other kind, such as 1 or 2, is shown as 家族.
            if (m_nControlKind == 0)
            {
                strControlKind = "本人";
            }
            else
            {
                strControlKind = "家族";
            }
            strMessage += string.Format("管理種別: {0}\n", strControlKind);

            // 家族に紐づく本人の従業員 ID
            strMessage += string.Format("家族に紐づく本人の従業員 ID: {0}\n", m_strControlEmployeeId);

            // 個人番号登録状況
            string strMyNumberStatus;
            if (m_nMyNumberStatus == 0)
            {
                strMyNumberStatus = "未登録";
            }
            else
            {
                strMyNumberStatus = "登録済";
            }
            strMessage += string.Format("個人番号登録状況: {0}\n", strMyNumberStatus);

            // 個人番号登録日
            strMessage += string.Format("個人番号登録日: {0}\n", m_strMyNumberDate);

            // 個人番号確認ファイル
            string strMyNumberFileRegistered;
            if (m_nMyNumberFileRegistered == 0)
            {
                strMyNumberFileRegistered = "未登録";
            }
            else
            {
                strMyNumberFileRegistered = "登録済";
            }
            strMessage += string.Format("個人番号確認ファイル: {0}\n", strMyNumberFileRegistered);

            // 身元確認ファイル
            string strIdentityFileRegistered;
            if (m_nIdentityFileRegistered == 0)
            {
                strIdentityFileRegistered = "未登録";
            }
            else
            {
                strIdentityFileRegistered = "登録済";
            }
            strMessage += string.Format("身元確認ファイル: {0}\n", strIdentityFileRegistered);

            // 差し戻し更新日時
            strMessage += string.Format("差し戻し更新日時: {0}\n", m_strRemandDate);

            // 差し戻しコメント
            strMessage += string.Format("差し戻しコメント: {0}\n", m_strRemandComment);

            // Holds every field, so the whole record, MyNumber included, is in the returned text.
            return strMessage;
        }

        /// <summary>
        /// チェック状態
        /// </summary>
        public bool Checked
        {
            get { return m_bChecked; }
            set { m_bChecked = value; }
        }

        /// <summary>
        /// 区分
        /// </summary>
        public int ControlType
        {
            get { return m_nControlType; }
            set { m_nControlType = value; }
        }

        /// <summary>
        /// 社員・管理番号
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
        /// 氏名（姓）
        /// </summary>
        public string LastName
        {
            get { return m_strLastName; }
            set { m_strLastName = value; }
        }

        /// <summary>
        /// 氏名（名）
        /// </summary>
        public string FirstName
        {
            get { return m_strFirstName; }
            set { m_strFirstName = value; }
        }

        /// <summary>
        /// 氏名（セイ）
        /// </summary>
        public string LastNameKana
        {
            get { return m_strLastNameKana; }
            set { m_strLastNameKana = value; }
        }

        /// <summary>
        /// 氏名（メイ）
        /// </summary>
        public string FirstNameKana
        {
            get { return m_strFirstNameKana; }
            set { m_strFirstNameKana = value; }
        }

        /// <summary>
        /// 個人番号(編集前データ)
        /// </summary>
        public string MyNumber
        {
            get { return m_strMyNumber; }
            // Setting this does not touch NewMyNumber or MyNumberDirty.
            set { m_strMyNumber = value; }
        }

        /// <summary>
        /// 個人番号(編集後データ)
        /// </summary>
        public string NewMyNumber
        {
            get { return m_strNewMyNumber; }
            // Setting this leaves MyNumberDirty unchanged; the flag is only changed through its
            // own setter.
            set { m_strNewMyNumber = value; }
        }

        /// <summary>
        /// 個人番号編集済みフラグ
        /// </summary>
        public bool MyNumberDirty
        {
            get { return m_bMyNumberDirty; }
            set { m_bMyNumberDirty = value; }
        }

        /// <summary>
        /// メールアドレス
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
        /// 従業員・氏名（姓）
        /// </summary>
        public string EmployeeLastName
        {
            get { return m_strEmployeeLastName; }
            set { m_strEmployeeLastName = value; }
        }

        /// <summary>
        /// 従業員・氏名（名）
        /// </summary>
        public string EmployeeFirstName
        {
            get { return m_strEmployeeFirstName; }
            set { m_strEmployeeFirstName = value; }
        }

        /// <summary>
        /// 差し戻し更新日時
        /// </summary>
        public string RemandDate
        {
            get { return m_strRemandDate; }
            set { m_strRemandDate = value; }
        }

        /// <summary>
        /// 差し戻しコメント
        /// </summary>
        public string RemandComment
        {
            get { return m_strRemandComment; }
            set { m_strRemandComment = value; }
        }

        /// <summary>
        /// 個人番号確認用ファイル
        /// </summary>
        public CEmployeeFile MyNumberFile
        {
            get { return m_MyNumberFile; }
            set { m_MyNumberFile = value; }
        }

        /// <summary>
        /// 身元確認用ファイルのコレクションです
        /// </summary>
        public List<CEmployeeFile> IdentityFileList
        {
            // The stored list itself is returned, so items a caller adds or removes are seen by
            // HasRelationFile and ToString.
            get { return m_lstIdentityFile; }
            set { m_lstIdentityFile = value; }
        }

        /// <summary>
        /// 関連ファイルのコレクションです
        /// </summary>
        public List<CEmployeeRelationFile> RelationFileList
        {
            get { return m_lstRelationFile; }
            set { m_lstRelationFile = value; }
        }

        /// <summary>
        /// 家族のコレクションです
        /// </summary>
        public List<CEmployeeFamily> Families
        {
            // HasRelationFile reads whatever list is assigned here, so every item must be
            // non-null.
            get { return m_lstFamily; }
            set { m_lstFamily = value; }
        }

        /// <summary>
        /// 社員 ID
        /// </summary>
        public string EmployeeId
        {
            get { return m_strEmployeeId; }
            set { m_strEmployeeId = value; }
        }

        /// <summary>
        /// 家族 ID
        /// </summary>
        public string FamilyId
        {
            get { return m_strFamilyId; }
            set { m_strFamilyId = value; }
        }

        /// <summary>
        /// 管理種別
        /// </summary>
        public int ControlKind
        {
            // Values set here follow the ToString rule: 0 is shown as 本人 and anything else as 家族.
            get { return m_nControlKind; }
            set { m_nControlKind = value; }
        }

        /// <summary>
        /// 家族に紐づく本人の社員 ID
        /// </summary>
        public string ControlEmployeeId
        {
            get { return m_strControlEmployeeId; }
            set { m_strControlEmployeeId = value; }
        }

        /// <summary>
        /// 個人番号登録状態
        /// </summary>
        public int MyNumberStatus
        {
            // Set from the list reply; the application-reply constructor leaves it at 0.
            get { return m_nMyNumberStatus; }
            set { m_nMyNumberStatus = value; }
        }

        /// <summary>
        /// 個人番号登録日
        /// </summary>
        public string MyNumberDate
        {
            get { return m_strMyNumberDate; }
            set { m_strMyNumberDate = value; }
        }

        /// <summary>
        /// 個人番号ファイルの登録状態
        /// </summary>
        public int MyNumberFileRegistered
        {
            get { return m_nMyNumberFileRegistered; }
            set { m_nMyNumberFileRegistered = value; }
        }

        /// <summary>
        /// 身元確認ファイルの登録状態
        /// </summary>
        public int IdentityFileRegistered
        {
            get { return m_nIdentityFileRegistered; }
            set { m_nIdentityFileRegistered = value; }
        }
    }
}
