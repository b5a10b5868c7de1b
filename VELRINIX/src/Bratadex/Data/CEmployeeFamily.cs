/*
 * Builds an in-memory record of one employee family member from a parsed XML response object and
 * exposes it through properties. The constructor copies the name, kana, number and birthday
 * strings. It then turns the XML file entries into CEmployeeFile and CEmployeeRelationFile
 * objects, mapping integer flags to booleans. The constructor never touches the edited number or
 * its dirty flag; they change only through their setters. HasRelationFile and ToString read back
 * the lists the constructor fills and skip any that were never created.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Bratadex.Http.ResponseData;

namespace Bratadex.Data
{
    /// <summary>
    /// Every field stays null or false until the XML constructor or a setter fills it; the
    /// parameterless constructor leaves all of them unset.
    /// </summary>
    public class CEmployeeFamily
    {
        private string m_strFamilyId;
        private string m_strLastName;
        private string m_strFirstName;
        private string m_strLastNameKana;
        private string m_strFirstNameKana;
        private string m_strMyNumber;
        /// <summary>
        /// Edited number, held apart from m_strMyNumber; the constructor never sets it, so it is
        /// null until NewMyNumber is assigned.
        /// </summary>
        private string m_strNewMyNumber;
        /// <summary>
        /// False by default; nothing in this class sets it except the MyNumberDirty setter.
        /// </summary>
        private Boolean m_bMyNumberDirty;
        private string m_strBirthday;
        /// <summary>
        /// Holds at most one file, because only the first entry of the XML number-file list is
        /// copied.
        /// </summary>
        private CEmployeeFile m_MyNumberFile;
        /// <summary>
        /// Null rather than empty when the XML has no identity files, since the list is created
        /// only for a count above zero.
        /// </summary>
        private List<CEmployeeFile> m_lstIdentityFile;
        /// <summary>
        /// Same rule as the identity list: null when the XML gives no relation entries.
        /// </summary>
        private List<CEmployeeRelationFile> m_lstRelationFile;

        ///コンストラクタ
        ///<param name="xmlFamily">XML データから生成</param>
        public CEmployeeFamily(CMyNumberEmployeeFamily xmlFamily)
        {
            int nFileIdx;           // ファイル添字
            CEmployeeRelationFile cRelation = null;
            CMyNumberEmployeeRelationFile xmlRelationFile = null;
            CEmployeeFile cFile = null;
            CMyNumberEmployeeIdentityFile xmlIdentityFile = null;
            CMyNumberEmployeeMyNumberFile xmlMyNumberFile = null;

            // A null source leaves every field at its default, giving the same empty object as the
            // parameterless constructor.
            if (xmlFamily == null)
            {
                
            }
            else
            {
                // Strings are copied as given, null included; none is trimmed or checked.
                m_strFamilyId = xmlFamily.FamilyId;
                m_strLastName = xmlFamily.LastName;
                m_strFirstName = xmlFamily.FirstName;
                m_strLastNameKana = xmlFamily.LastNameKana;
                m_strFirstNameKana = xmlFamily.FirstNameKana;
                m_strMyNumber = xmlFamily.MyNumber;
                m_strBirthday = xmlFamily.Birthday;
                // If either the wrapper or its list is null, the number file is skipped and
                // m_MyNumberFile stays null.
                if (xmlFamily.MyNumbersFiles != null && xmlFamily.MyNumbersFiles.MyNumberFileList != null)
                {
                    Int32 lMyNumbers;
                    lMyNumbers = xmlFamily.MyNumbersFiles.MyNumberFileList.Count;
                    if (lMyNumbers > 0)
                    {
                        // Only index 0 is read; a list of three entries still yields one file.
                        xmlMyNumberFile = xmlFamily.MyNumbersFiles.MyNumberFileList[0];
                        m_MyNumberFile = new CEmployeeFile();
                        m_MyNumberFile.FileId = xmlMyNumberFile.FileId;
                        // Any nonzero value counts as true: 0 gives false, and 1 or 2 give true.
                        if (xmlMyNumberFile.PreviewSupportFile == 0)
                        {
                            m_MyNumberFile.PreviewSupportFile = false;
                        }
                        else
                        {
                            m_MyNumberFile.PreviewSupportFile = true;
                        }
                        // Only the ID and preview flag come from the XML; the local path and image
                        // bytes stay empty here.
                        m_MyNumberFile.FilePath = null;
                        // The identity files below get the same source value, so SourceLocation
                        // alone does not tell the two kinds apart.
                        m_MyNumberFile.SourceLocation = global::VELRINIX.SourceLocation.MyNumber;
                    }
                }
                if (xmlFamily.IdentitysFiles != null && xmlFamily.IdentitysFiles.IdentityFileList != null)
                {
                    Int32 lIdentitys;
                    lIdentitys = xmlFamily.IdentitysFiles.IdentityFileList.Count;
                    // With a count of zero no list is made and the loop below runs no times, so
                    // Add is reached only after creation.
                    if (lIdentitys > 0)
                    {
                        m_lstIdentityFile = new List<CEmployeeFile>();
                    }
                    // nFileIdx is shared with the relation loop, and each loop starts it from 0.
                    for (nFileIdx = 0; nFileIdx < lIdentitys; nFileIdx++)
                    {
                        xmlIdentityFile = xmlFamily.IdentitysFiles.IdentityFileList[nFileIdx];
                        cFile = new CEmployeeFile();
                        cFile.FileId = xmlIdentityFile.FileId;
                        if (xmlIdentityFile.PreviewSupportFile == 0)
                        {
                            cFile.PreviewSupportFile = false;
                        }
                        else
                        {
                            cFile.PreviewSupportFile = true;
                        }
                        cFile.FilePath = null;
                        cFile.SourceLocation = global::VELRINIX.SourceLocation.MyNumber;
                        m_lstIdentityFile.Add(cFile);
                    }
                }
                if (xmlFamily.RelationsFiles != null && xmlFamily.RelationsFiles.RelationFileList != null)
                {
                    Int32 lRelations;
                    lRelations = xmlFamily.RelationsFiles.RelationFileList.Count;
                    if (lRelations > 0)
                    {
                        m_lstRelationFile = new List<CEmployeeRelationFile>();
                    }
                    for (nFileIdx = 0; nFileIdx < lRelations; nFileIdx++)
                    {
                        xmlRelationFile = xmlFamily.RelationsFiles.RelationFileList[nFileIdx];
                        cRelation = new CEmployeeRelationFile();
                        cRelation.FileId = xmlRelationFile.FileId;
                        if (xmlRelationFile.PreviewSupportFile == 0)
                        {
                            cRelation.PreviewSupportFile = false;
                        }
                        else
                        {
                            cRelation.PreviewSupportFile = true;
                        }
                        // Unlike the preview flag, only exactly 1 marks a folder; 0, 2 or any
                        // other value gives false.
                        if (xmlRelationFile.FolderFlg == 1)
                        {
                            cRelation.Folder = true;
                        }
                        else
                        {
                            cRelation.Folder = false;
                        }
                        // Path, file-ID path and login ID are kept as the XML gives them, unlike
                        // identity files, whose path is left null.
                        cRelation.FilePath = xmlRelationFile.FilePath;
                        cRelation.FileIdPath = xmlRelationFile.FileIdPath;
                        cRelation.LoginId = xmlRelationFile.LoginId;
                        m_lstRelationFile.Add(cRelation);
                    }

                }
            }
        }

        /// <summary>
        /// For callers that fill the object through setters; no list is created.
        /// </summary>
        public CEmployeeFamily()
        {
        }

        ///<summary>
        ///関連ファイル/フォルダがあるかどうかを判定する。
        ///</summary>
        ///<returns>
        ///IsTrue=関連ファイル/フォルダあり
        ///IsFalse=関連ファイル/フォルダなし
        ///</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool HasRelationFile()
        {
            bool bResult;

            // An empty but non-null list, for example one assigned through RelationFileList, also
            // gives false.
            if (m_lstRelationFile != null && m_lstRelationFile.Count > 0)
            {
                bResult = true;
            }
            else
            {
                bResult = false;
            }
            return bResult;
        }

        public override string ToString()
        {
            string strBuf = null;              // 文字列作成用バッファ
            Int32 lIdentitys;                  // 本人認証数
            Int32 lRelations;                  // 関連ファイル数
            Int32 nIdentityIdx;                // 本人認証数カウンタ
            Int32 nRelationIdx;                // 関連ファイル数カウンタ
            CEmployeeRelationFile cRelation = null;
            CEmployeeFile cFile = null;

            // Starting from null works because += on strings treats null as empty text.
            strBuf = null;
            strBuf += string.Format("家族 ID: {0}\n", m_strFamilyId);
            strBuf += string.Format("氏名(姓): {0}\n", m_strLastName);
            strBuf += string.Format("氏名(名): {0}\n", m_strFirstName);
            strBuf += string.Format("氏名(セイ): {0}\n", m_strLastNameKana);
            strBuf += string.Format("氏名(メイ): {0}\n", m_strFirstNameKana);
            strBuf += string.Format("個人番号(編集前データ): {0}\n", m_strMyNumber);
            strBuf += string.Format("個人番号(編集後データ): {0}\n", m_strNewMyNumber);
            strBuf += string.Format("個人番号編集済みフラグ: {0}\n", m_bMyNumberDirty);
            strBuf += string.Format("生年月日: {0}\n", m_strBirthday);
            // The nested ToString ends each of its lines with \n, so its block follows the heading
            // directly.
            if (m_MyNumberFile != null)
            {
                strBuf += string.Format("個人番号確認用ファイル:\n{0}", m_MyNumberFile.ToString());
            }
            // A null list omits the whole section, while an empty list still prints the ▽ heading
            // with Count = 0 and the △ closing line.
            if (m_lstIdentityFile != null)
            {
                lIdentitys = m_lstIdentityFile.Count;
                strBuf += string.Format("▽身元確認用ファイル: Count = {0}\n", lIdentitys);
                for (nIdentityIdx = 0; nIdentityIdx < lIdentitys; nIdentityIdx++)
                {
                    cFile = m_lstIdentityFile[nIdentityIdx];
                    // Numbering starts at 1, so the first entry is labelled 身元確認用ファイル1.
                    strBuf += string.Format("身元確認用ファイル{0}:\n{1}", nIdentityIdx + 1, cFile.ToString());
                }
                strBuf += "△身元確認用ファイル\n";
            }
            if (m_lstRelationFile != null)
            {
                lRelations = m_lstRelationFile.Count;
                strBuf += string.Format("▽関連ファイル/フォルダ: Count = {0}\n", lRelations);
                for (nRelationIdx = 0; nRelationIdx < lRelations; nRelationIdx++)
                {
                    cRelation = m_lstRelationFile[nRelationIdx];
                    strBuf += string.Format("関連ファイル/フォルダ{0}:\n{1}", nRelationIdx + 1, cRelation.ToString());
                }
                strBuf += "△関連ファイル/フォルダ\n";
            }
            // Never null: the nine labelled lines above are always appended, even when every field
            // is null.
            return strBuf;
        }

        public string FamilyId
        {
            get { return m_strFamilyId; }		// 家族 ID を取得
            set { m_strFamilyId = value; }		// 家族 ID を設定
        }

        public string LastName
        {
            get { return m_strLastName; }		// 姓を取得
            set { m_strLastName = value; }		// 姓を設定
        }

        public string FirstName
        {
            get { return m_strFirstName; }		// 名を取得
            set { m_strFirstName = value; }		// 名を設定
        }

        public string LastNameKana
        {
            get { return m_strLastNameKana; }		// セイを取得
            set { m_strLastNameKana = value; }		// セイを設定
        }

        public string FirstNameKana
        {
            get { return m_strFirstNameKana; }		// メイを取得
            set { m_strFirstNameKana = value; }		// メイを設定
        }

        public string MyNumber
        {
            get { return m_strMyNumber; }		// 個人番号を取得
            set { m_strMyNumber = value; }		// 個人番号を設定
        }

        public string NewMyNumber
        {
            get { return m_strNewMyNumber; }		// 新個人番号を取得
            set { m_strNewMyNumber = value; }		// 新個人番号を設定
        }

        public Boolean MyNumberDirty
        {
            // U1 marshals the flag as a single byte when it crosses to unmanaged code.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bMyNumberDirty; }		// 個人番号編集済みフラグを取得
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bMyNumberDirty = value; }		// 個人番号編集済みフラグを設定
        }

        public string Birthday
        {
            get { return m_strBirthday; }		// 生年月日を取得
            set { m_strBirthday = value; }		// 生年月日を設定
        }

        public CEmployeeFile MyNumberFile
        {
            get { return m_MyNumberFile; }		// 個人番号確認用ファイルを取得
            set { m_MyNumberFile = value; }		// 個人番号確認用ファイルを設定
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so changes made by a caller show up in
        /// ToString.
        /// </summary>
        public List<CEmployeeFile> IdentityFileList
        {
            get { return m_lstIdentityFile; }		// 身元確認用ファイルを取得
            set { m_lstIdentityFile = value; }		// 身元確認用ファイルを設定
        }

        /// <summary>
        /// A list assigned here, even an empty one, is what HasRelationFile tests.
        /// </summary>
        public List<CEmployeeRelationFile> RelationFileList
        {
            get { return m_lstRelationFile; } 		// 関連ファイル/フォルダを取得
            set { m_lstRelationFile = value; } 		// 関連ファイル/フォルダを設定
        }
    }
}
