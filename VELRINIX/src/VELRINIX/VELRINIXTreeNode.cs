using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VELRINIX
{
    /// <summary>
    /// 
    /// ツリー項目先。
    /// 
    /// </summary>
    public partial class VELRINIXTreeNode : TreeNode, IDisposable
    {
        /// <summary>ファイル情報</summary>
        unsafe private FileData* m_p_cFileData;

        /// <summary>ファイル情報(オブジェクト返還前情報)</summary>
        unsafe private FileData* m_p_cOldFileData;

        /// <summary>配下一覧</summary>
        unsafe private FileList* m_p_cFileList;

        /// <summary>あずける PRO Pro フォルダかどうかのフラグ</summary>
        private bool m_bVirtualManualbackupfolderFlg = false;

        /// <summary>オートバックアップフォルダかどうかのフラグ</summary>
        private bool m_bVirtualAutobackupfolderFlg = false;

        /// <summary>ダミー子項目かどうかのフラグ</summary>
        private bool m_bChildDummyFlg = false;

        /// <summary>テンポラリーイメージキー</summary>
        private string m_sTmpImageKey = null;

        /// <summary>タイマ</summary>
        private Timer m_tmrTimer = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        unsafe public VELRINIXTreeNode()
        {
            // All native pointers start null; fini frees only the ones that are non-null.
            m_p_cFileData       = null;
            m_p_cOldFileData    = null;
            m_p_cFileList       = null;
        }

        /// <summary>
        /// Frees the native file record, the old record, the child list and the timer, nulling each
        /// so a repeated call does nothing.
        /// </summary>
        unsafe
        private void fini()
        {
            if (m_p_cFileData != null)
            {
                // The second argument 1u is passed the same way for every native free call in this
                // class.
                Module1.FileData_free(m_p_cFileData, 1u);
                m_p_cFileData = null;
            }
            if (m_p_cOldFileData != null)
            {
                Module1.FileData_free(m_p_cOldFileData, 1u);
                m_p_cOldFileData = null;
            }
            if (m_p_cFileList != null)
            {
                Module1.FileList_free(m_p_cFileList, 1u);
                m_p_cFileList = null;
            }

            if (m_sTmpImageKey != null)
            {
                m_sTmpImageKey = null;
            }

            // The node disposes the timer handed to it through setTimer, so the caller must not
            // dispose it separately.
            if (m_tmrTimer != null)
            {
                m_tmrTimer.Dispose();
                m_tmrTimer = null;
            }
        }

        unsafe
        /// <summary>
        /// 
        /// ファイル情報を取得
        /// 
        /// </summary>
        /// <returns>
        /// ファイル情報
        /// </returns>
        public FileData* getFileData()
        {
            FileData* p_cFileData = m_p_cFileData;       // ファイル情報
            return p_cFileData;
        }

        unsafe
        /// <summary>
        /// 
        /// ファイル情報を取得
        /// 
        /// </summary>
        /// <returns>
        /// ファイル情報
        /// </returns>
        public FileData* getOldFileData()
        {
            FileData* p_cFileData = m_p_cOldFileData;       // ファイル情報
            return p_cFileData;
        }

        /// <summary>A copy of the node (TreeNode.Clone copies the children) with its own copy of the file data.</summary>
        public override unsafe object Clone()
        {
            VELRINIXTreeNode cNode = (VELRINIXTreeNode)base.Clone();
            if (null != m_p_cFileData) cNode.setFileData(m_p_cFileData);
            return cNode;
        }

        /// <summary>Keeps a copy of the entry as the current file data (the caller keeps its own).</summary>
        public unsafe void setFileData(FileData* p_cFileData)
        {
            FileData* pa_cFileData = Module1.cloneFileData(p_cFileData);
            Module1.acof(m_p_cFileData, 1u);
            m_p_cFileData = pa_cFileData;
        }

        /// <summary>Keeps a copy of the entry as the file data before a move.</summary>
        public unsafe void setOldFileData(FileData* p_cFileData)
        {
            FileData* pa_cFileData = Module1.cloneFileData(p_cFileData);
            Module1.acof(m_p_cOldFileData, 1u);
            m_p_cOldFileData = pa_cFileData;
        }

        /// <summary>Keeps a copy of the list as the node's file list.</summary>
        public unsafe void setFileList(FileList* p_cFileList)
        {
            FileList* pa_cFileList = Module1.FileList_clone(p_cFileList);
            Module1.FileList_free(m_p_cFileList, 1u);
            m_p_cFileList = pa_cFileList;
        }

        unsafe
        /// <summary>
        /// 
        /// ファイル一覧を取得
        /// 
        /// </summary>
        /// <returns>
        /// ファイル一覧
        /// </returns>
        public FileList* getFileList()
        {
            FileList* p_cFileList = m_p_cFileList;       // ファイル一覧
            return p_cFileList;
        }

        unsafe
        /// <summary>
        /// 
        /// ファイル一覧を破ぎする。
        /// 
        /// </summary>
        public void deleteFileList()
        {
            // Nulling after the free lets addFileList later adopt a new list through setFileList.
            if (m_p_cFileList != null)
            {
                Module1.FileList_free(m_p_cFileList, 1u);
                m_p_cFileList = null;
            }
        }

        unsafe
        /// <summary>
        /// 
        /// ファイル一覧を追加する。
        /// 
        /// </summary>
        /// <param name="p_cFileList">ファイル一覧</param>
        public void addFileList(FileList* p_cFileList)
        {
            // With no existing list the given list is adopted as the node's own; otherwise its
            // entries are inserted one by one into the current list.
            int nIdx;                               // 添字

            nIdx = 0;

            if (m_p_cFileList == null)
            {
                this.setFileList(p_cFileList);
            }
            else
            {
                for (nIdx = 0; nIdx < Module1.FileList_getCount(p_cFileList); nIdx++)
                {
                    // Insertion continues while FileList_insert returns 0; any other result stops
                    // the merge, leaving the remaining entries uninserted.
                    if (Module1.FileList_insert(this.getFileList(), Module1.FileList_getFileData(p_cFileList, nIdx)) == 0) continue;
                    break;
                }
            }
        }

        /// <summary>
        /// 
        /// あずける PRO Pro フォルダかどうかのフラグを設定する。
        /// 
        /// </summary>
        /// <param name="bVirtualManualbackupfolderFlg">あずける PRO Pro フォルダかどうかのフラグ</param>
        public void setVirtualManualbackupfolderFlg([MarshalAs(UnmanagedType.U1)] bool bVirtualManualbackupfolderFlg)
        {
            m_bVirtualManualbackupfolderFlg = bVirtualManualbackupfolderFlg;
        }

        /// <summary>
        /// 
        /// あずける PRO Pro フォルダかどうかのフラグを取得する。
        /// 
        /// </summary>
        /// <returns>あずける PRO Pro フォルダかどうかのフラグ</returns>        
        [return: MarshalAs(UnmanagedType.U1)]
        public bool getVirtualManualbackupfolderFlg()
        {
            bool bVirtualManualbackupfolderFlg = m_bVirtualManualbackupfolderFlg;        // あずける PRO Pro フォルダかどうかのフラグ
            return bVirtualManualbackupfolderFlg;
        }

        /// <summary>
        /// 
        /// オートバックアップフォルダかどうかのフラグを設定する。
        /// 
        /// </summary>
        /// <param name="bVirtualAutobackupfolderFlg">オートバックアップフォルダかどうかのフラグ</param>
        public void setVirtualAutobackupfolderFlg([MarshalAs(UnmanagedType.U1)] bool bVirtualAutobackupfolderFlg)
        {
            m_bVirtualAutobackupfolderFlg = bVirtualAutobackupfolderFlg;
        }

        /// <summary>
        /// 
        /// オートバックアップフォルダかどうかのフラグを取得する。
        /// 
        /// </summary>
        /// <returns>オートバックアップフォルダかどうかのフラグ</returns>        
        [return: MarshalAs(UnmanagedType.U1)]
        public bool getVirtualAutobackupfolderFlg()
        {
            bool bVirtualAutobackupfolderFlg = m_bVirtualAutobackupfolderFlg;        // オートバックアップフォルダかどうかのフラグ
            return bVirtualAutobackupfolderFlg;
        }

        /// <summary>
        /// 
        /// ダミー子項目かどうかのフラグを設定する。
        /// 
        /// </summary>
        /// <param name="bChildDummyFlg">ダミー子項目かどうかのフラグ</param>
        public void setChildDummyFlg([MarshalAs(UnmanagedType.U1)] bool bChildDummyFlg)
        {
            m_bChildDummyFlg = bChildDummyFlg;
        }

        /// <summary>
        /// 
        /// ダミー子項目かどうかのフラグを取得する。
        /// 
        /// </summary>
        /// <returns>ダミー子項目かどうかのフラグ</returns>        
        [return: MarshalAs(UnmanagedType.U1)]
        public bool getChildDummyFlg()
        {
            bool bChildDummyFlg = m_bChildDummyFlg;        // ダミー子項目かどうかのフラグ
            return bChildDummyFlg;
        }

        /// <summary>
        /// 
        /// テンポラリーイメージキーを設定する。
        /// 
        /// </summary>
        /// <param name="sTmpImageKey"></param>
        public void setTmpImageKey(string sTmpImageKey)
        {
            m_sTmpImageKey = sTmpImageKey;
        }

        /// <summary>
        /// 
        /// テンポラリーイメージキーを取得する。
        /// 
        /// </summary>
        /// <returns>テンポラリーイメージキー</returns>
        public string getTmpImageKey()
        {
            string sTmpImageKey = m_sTmpImageKey;        // テンポラリーイメージキー
            return sTmpImageKey;
        }

        /// <summary>
        /// 
        /// タイマを設定する。
        /// 
        /// </summary>
        /// <param name="tmrTimer"></param>
        public void setTimer(Timer tmrTimer)
        {
            m_tmrTimer = tmrTimer;
        }

        /// <summary>
        /// 
        /// タイマを取得する。
        /// 
        /// </summary>
        /// <returns>タイマ</returns>
        public Timer getTimer()
        {
            Timer tmrTimer = m_tmrTimer;        // タイマ
            return tmrTimer;
        }

        /// <summary>
        /// Native memory is released only when disposing is true; there is no finalizer here, so an
        /// undisposed node keeps its native records.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                fini();
            }
        }

        /// <summary>
        /// 
        /// クラスを破棄する。
        /// 
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize follows the standard dispose pattern, so a finalizer added later
            // would not run after an explicit Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
