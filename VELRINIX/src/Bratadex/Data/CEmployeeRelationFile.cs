/*
 * Holds one related file or folder entry for a family member: file ID, preview flag, folder flag,
 * display path, file-ID path and login ID. CEmployeeFamily fills every field from an XML entry,
 * turning the integer preview and folder values into booleans. ToString lists all six fields, one
 * per line.
 */
using System;
using Bratadex.Http.ResponseData;
using System.Runtime.InteropServices;

namespace Bratadex.Data
{
    public class CEmployeeRelationFile
    {
        private string m_strFileId;
        private Boolean m_bPreviewSupportFile;
        /// <summary>
        /// True only when the XML folder value was exactly 1; any other value leaves it false.
        /// </summary>
        private Boolean m_bFolder;
        private string m_strFilePath;
        /// <summary>
        /// Separate from FilePath; the constructor in CEmployeeFamily copies the two from distinct
        /// XML fields.
        /// </summary>
        private string m_strFileIdPath;
        private string m_strLoginId;

        ///コンストラクタ
        public CEmployeeRelationFile()
        {
        }

        ///ファイル ID
        public string FileId
        {
            get { return m_strFileId; }		// ファイル ID を取得
            set { m_strFileId = value; }		// ファイル ID を設定
        }

        ///プレビューサポートファイルフラグ
        public Boolean PreviewSupportFile
        {
            // U1 makes the flag a single byte when marshalled to unmanaged code.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bPreviewSupportFile; }	// プレビューサポートファイルフラグを取得
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bPreviewSupportFile = value; }	// プレビューサポートファイルフラグを設定
        }

        ///フォルダフラグ
        public Boolean Folder
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bFolder; }		// フォルダフラグを取得
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bFolder = value; }		// フォルダフラグを設定
        }

        ///ファイルパス
        public string FilePath
        {
            get { return m_strFilePath; }	// ファイルパスを取得
            set { m_strFilePath = value; }		// ファイルパスを設定
        }

        ///ファイル ID パス
        public string FileIdPath
        {
            get { return m_strFileIdPath; }		// ファイル ID パスを取得
            set { m_strFileIdPath = value; }		// ファイル ID パスを設定
        }

        ///ログイン ID
        public string LoginId
        {
            get { return m_strLoginId; }		// ログイン ID を取得
            set { m_strLoginId = value; }		// ログイン ID を設定
        }

        /// <summary>
        /// Starts from null and appends six labelled lines; a null field prints as empty text after
        /// its label.
        /// </summary>
        public override string ToString()
        {
            string strBuf      = null;               // 文字列作成用バッファ

            strBuf = null;
            strBuf += string.Format("ファイル ID: {0}\n", m_strFileId);
            strBuf += string.Format("プレビューサポートファイルフラグ: {0}\n", m_bPreviewSupportFile);
            strBuf += string.Format("フォルダフラグ: {0}\n", m_bFolder);
            strBuf += string.Format("ファイルパス: {0}\n", m_strFilePath);
            strBuf += string.Format("ファイル ID パス: {0}\n", m_strFileIdPath);
            strBuf += string.Format("ログイン ID: {0}\n", m_strLoginId);
            return strBuf;
        }
    }
}
