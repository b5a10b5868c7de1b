/*
 * Holds one employee document file: its file ID, where it was obtained, whether it supports
 * preview, a local path, local image bytes and an edited flag. CEmployeeFamily creates these from
 * XML with only the ID, preview flag and source filled; the path, bytes and edited flag come
 * through setters. ToString prints every field except the byte data.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http.ResponseData;
using System.Runtime.InteropServices;

namespace Bratadex.Data
{
    public class CEmployeeFile
    {
        private global::VELRINIX.SourceLocation m_enumSourceLocation;
        private string m_strFileId;
        private Boolean m_bPreviewSupportFile;
        private string m_strFilePath;
        /// <summary>
        /// Raw bytes that ToString leaves out; null until assigned.
        /// </summary>
        private List<byte> m_lstLocalFileData;
        /// <summary>
        /// False by default; nothing here sets it except the Dirty setter.
        /// </summary>
        private bool m_bDirty;

        ///コンストラクタ
        public CEmployeeFile()
        {
        }

        public global::VELRINIX.SourceLocation SourceLocation
        {
            get { return m_enumSourceLocation; }
            set { m_enumSourceLocation = value; }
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

        ///ファイルパス
        public string FilePath
        {
            get { return m_strFilePath; }	// ファイルパスを取得
            set { m_strFilePath = value; }		// ファイルパスを設定
        }

        ///ローカルファイルデータ(pngファイル)
        public List<byte> LocalFileData
        {
            get { return m_lstLocalFileData; }		// ローカルファイルデータ(pngファイル)を取得
            set { m_lstLocalFileData = value; }		// ローカルファイルデータ(pngファイル)を設定
        }

        ///編集済みフラグ
        public Boolean Dirty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bDirty; }		// 編集済みフラグを取得
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bDirty = value; }		// 編集済みフラグを設定
        }

        public override string ToString()
        {
            string strBuf      = null;               // 文字列作成用バッファ

            strBuf = null;
            // The enum is printed by its member name through string.Format.
            strBuf += string.Format("データ取得先: {0}\n", m_enumSourceLocation);
            strBuf += string.Format("ファイル ID: {0}\n", m_strFileId);
            strBuf += string.Format("プレビューサポートファイルフラグ: {0}\n", m_bPreviewSupportFile);
            // A null path prints as empty text after the label.
            strBuf += string.Format("ファイルパス: {0}\n", m_strFilePath);
            strBuf += string.Format("編集済みフラグ: {0}\n", m_bDirty);
            return strBuf;
        }
    }
}
