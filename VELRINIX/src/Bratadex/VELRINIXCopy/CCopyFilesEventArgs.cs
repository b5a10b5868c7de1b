using System;
using System.Collections.Generic;

namespace Bratadex.VELRINIXCopy
{
    /// <summary>
    /// ファイルコピー結果情報クラス
    /// </summary>
    public unsafe class CCopyFilesEventArgs : System.EventArgs
    {
        #region フィールド

        /// <summary>
        /// The comment ties this field to source types FIL and BATCH; for other copies it can stay
        /// default(FileData).
        /// </summary>
        private unsafe FileData* m_pToFolder;                               // [構造体] FileData (コピー先フォルダ情報 / For SRC_TYPE_FIL and SRC_TYPE_BATCH)
        private int m_nRC;                                          // int (戻り値)
        private int m_nItemCount;                                   // int (件数カウント)
        private int m_nSuccessCount;                                // int (コピー成功件数カウント)
        private int m_nOverWriteOrRenameSuccessCount;               // int (上書きまたはリネームによるコピー成功件数カウント)

        private List<int> m_lstVELRINIXError;                            // List<int> (ファイルコピーエラー情報リスト)

        #endregion

        #region コンストラクタ

        /// <summary>
        /// CCopyFilesEventArgsクラスの新しいインスタンスを初期化します。
        /// </summary>
        public CCopyFilesEventArgs()
        {
            m_pToFolder = null;
            m_nRC = 0;
            m_nItemCount = 0;
            m_nSuccessCount = 0;
            m_nOverWriteOrRenameSuccessCount = 0;
            // The error list starts null, not empty, so readers must check VELRINIXErrorList for null
            // before counting or iterating it.
            m_lstVELRINIXError = null;
        }

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// [取得/設定] [構造体] FileData (コピー先フォルダ情報)
        /// </summary>
        public unsafe FileData* ToFolder
        {
            get
            {
                return m_pToFolder;
            }
            set
            {
                m_pToFolder = value;
            }
        }

        /// <summary>
        /// [取得/設定] int (戻り値)
        /// </summary>
        public int RC
        {
            get
            {
                return m_nRC;
            }
            set
            {
                m_nRC = value;
            }
        }

        /// <summary>
        /// [取得/設定] int (件数カウント)
        /// </summary>
        public int ItemCount
        {
            get
            {
                return m_nItemCount;
            }
            set
            {
                m_nItemCount = value;
            }
        }

        /// <summary>
        /// [取得/設定] int (コピー成功件数カウント)
        /// </summary>
        public int SuccessCount
        {
            get
            {
                return m_nSuccessCount;
            }
            set
            {
                m_nSuccessCount = value;
            }
        }

        /// <summary>
        /// [取得/設定] int (上書きまたはリネームによるコピー成功件数カウント)
        /// </summary>
        public int OverWriteOrRenameSuccessCount
        {
            get
            {
                return m_nOverWriteOrRenameSuccessCount;
            }
            set
            {
                m_nOverWriteOrRenameSuccessCount = value;
            }
        }

        /// <summary>
        /// [取得/設定] List&lt;int&gt; (ファイルコピーエラー情報リスト)
        /// </summary>
        public List<int> VELRINIXErrorList
        {
            get
            {
                return m_lstVELRINIXError;
            }
            set
            {
                m_lstVELRINIXError = value;
            }
        }

        #endregion
    }
}
