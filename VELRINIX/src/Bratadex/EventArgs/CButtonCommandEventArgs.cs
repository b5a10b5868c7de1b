/*
 * Defines event-argument classes for a payload-free button command, a menu command target, a page
 * change, a file link click, a file preview request and a thumbnail selection. Each constructor
 * only stores its parameters, and every stored value can also be replaced through a public setter.
 * All of them except CPreviewFileEventArgs implement IDisposable by calling Dispose(true) and then
 * GC.SuppressFinalize. Only CThumbnailSelectedEventArgs does any work in its Dispose(bool).
 */
using System;

namespace Bratadex.EventArgs
{
    /// <summary>
    /// ボタンコマンド通知発生時イベントデリゲートイベント引数クラスです。
    /// 現在、このイベントには引数が用意されていないため、空のクラスを作っていますが、
    /// 将来拡張で背景色などを増設することを考えてこういう方針としております。
    /// </summary>
    public class CButtonCommandEventArgs : global::System.EventArgs, IDisposable
    {
        /// <summary>
        /// ボタンコマンド通知発生時イベントデリゲートイベント引数クラスのコンストラクタです。
        /// </summary>
        public CButtonCommandEventArgs()
        {
        }

        /// <summary>
        /// Empty hook for derived classes; no finalizer is declared, so within this class it is
        /// only reached with disposing set to true.
        /// </summary>
        protected virtual void Dispose( bool disposing)
        {
        }

        public void Dispose()
        {
            // SuppressFinalize follows so that a derived class adding a finalizer does not run
            // cleanup again after an explicit Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// メニューコマンド発生時引数クラスです。
    /// </summary>
    public class CMenuButtonCommandEventArgs : global::System.EventArgs, IDisposable
    {
        /// <summary>
        /// Set by the constructor and changeable through the CommandTarget property.
        /// </summary>
        private CommandTarget m_enumCommandTarget;

        /// <summary>
        /// ボタンコマンド通知発生時イベントデリゲートイベント引数クラスのコンストラクタです。
        /// </summary>
        public CMenuButtonCommandEventArgs(CommandTarget enumCommandTarget)
        {
            m_enumCommandTarget = enumCommandTarget;
        }

        /// <summary>
        /// メニューの選択されたＩＤを返却・設定します。
        /// </summary>
        public CommandTarget CommandTarget
        {
            get { return m_enumCommandTarget; }
            set { m_enumCommandTarget = value; }
        }

        /// <summary>
        /// Empty hook, reached from Dispose() with disposing set to true.
        /// </summary>
        protected virtual void Dispose( bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// １ページから２ページを表示状態、2ページから１ページを表示状態になる時に発生するイベントの引数クラスです。
    /// </summary>
    public class CPageChangedEventArgs : global::System.EventArgs, IDisposable
    {
        private int m_nNewCurrPage;				// 新しい、表示状態ページ番号
        private int m_nNewLastPage;				// 新しい、表示状態最終ページ番号
        private int m_nOldCurrPage;				// 変更前の、表示状態ページ番号
        private int m_nOldLastPage;				// 変更前の、表示状態最終ページ番号

        /// <summary>
        /// ページ切り替えイベント引数クラスのコンストラクタです。
        /// このクラスには、インスタンス変数をセットするだけしか行われません。
        /// </summary>
        /// <param name="nNewCurrPage">新しい表示状態ページ番号</param>
        /// <param name="nOldCurrPage">変更前の表示状態ページ番号</param>
        /// <param name="nNewLastPage">新しい表示状態最終ページ番号</param>
        /// <param name="nOldLastPage">変更前の表示状態最終ページ番号</param>
        public CPageChangedEventArgs(int nNewCurrPage, int nOldCurrPage, int nNewLastPage, int nOldLastPage)
        {
            // Arguments arrive as new current, old current, new last, old last, which differs from
            // the field order; (2, 1, 5, 5) means moving from page 1 to page 2 with 5 pages before
            // and after.
            m_nNewCurrPage = nNewCurrPage;
            m_nOldCurrPage = nOldCurrPage;
            m_nNewLastPage = nNewLastPage;
            m_nOldLastPage = nOldLastPage;
        }

        /// <summary>
        /// 変更前の表示状態ページ番号を返却・設定します。
        ///</summary>
        public int OldCurrPage
        {
            get { return m_nOldCurrPage; }
            set { m_nOldCurrPage = value; }
        }

        /// <summary>
        /// 変更前の表示状態最終ページ番号を返却・設定します。
        /// </summary>
        public int OldLastPage
        {
            get { return m_nOldLastPage; }
            set { m_nOldLastPage = value; }
        }

        /// <summary>
        ///  新しい表示状態ページ番号を返却・設定します。
        /// </summary>
        public int NewCurrPage
        {
            get { return m_nNewCurrPage; }
            set { m_nNewCurrPage = value; }
        }

        /// <summary>
        /// 新しい表示状態最終ページ番号を返却・設定します。
        /// </summary>
        public int NewLastPage
        {
            get { return m_nNewLastPage; }
            set { m_nNewLastPage = value;	 }
        }

        /// <summary>
        /// Empty hook; there is nothing to release because the class holds only integers.
        /// </summary>
        protected virtual void Dispose( bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// リンククリックイベント引数クラスです。
    /// </summary>
    public class CFBSFileLinkClickedEventArgs : global::System.EventArgs, IDisposable
    {
        /// <summary>
        /// All four values are kept exactly as passed, null strings included; the constructor
        /// performs no checks.
        /// </summary>
        private string m_strFilePath;
        private string m_strFileId;
        private bool m_bFolder;
        private bool m_bPreviewSupport;

        /// <summary>
        /// リンククリックイベント引数クラスのコンストラクタです。
        /// このクラスには、インスタンス変数をセットするだけしか行われません。
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="strFileId"></param>
        /// <param name="bFolder"></param>
        /// <param name="bPreviewSupport"></param>
        public CFBSFileLinkClickedEventArgs(string strFilePath, string strFileId, bool bFolder, bool bPreviewSupport)
        {
            m_strFilePath = strFilePath;
            m_strFileId = strFileId;
            // Folder and PreviewSupport are plain bools here; any conversion from reply flags
            // happens before construction.
            m_bFolder = bFolder;
            m_bPreviewSupport = bPreviewSupport;
        }

        /// <summary>
        /// ファイルパスを返します。
        /// </summary>
        public string FilePath
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }

        }

        /// <summary>
        /// ファイルＩＤを返します。
        /// </summary>
        public string FileId
        {
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }

        /// <summary>
        /// フォルダ判定を返します。
        /// </summary>
        public bool Folder
        {
            get { return m_bFolder; }
            set { m_bFolder = value; }
        }

        /// <summary>
        /// プレビュー判定判定を返します。
        /// </summary>
        public bool PreviewSupport
        {
            get { return m_bPreviewSupport; }
            set { m_bPreviewSupport = value; }
        }

        /// <summary>
        /// Empty hook, called from Dispose() with disposing set to true.
        /// </summary>
        protected virtual void Dispose( bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// プレビュー発生時引数クラスです。
    /// </summary>
    public class CPreviewFileEventArgs : global::System.EventArgs
    {
        /// <summary>
        /// Carries a SourceLocation instead of the link-click folder flag, so a handler can tell
        /// where the file lives.
        /// </summary>
        private string m_strFilePath;
        private string m_strFileId;
        private global::VELRINIX.SourceLocation m_enumSourceLocation;			//ファイルの場所
        private bool m_bIsPreviewFile;									//プレビューファイルかどうか

        /// <summary>
        /// プレビュー発生時イベントデリゲートイベント引数クラスのコンストラクタです。
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="strFileId"></param>
        /// <param name="enumSourceLocation"></param>
        /// <param name="bIsPreviewFile"></param>
        public CPreviewFileEventArgs(string strFilePath, string strFileId, global::VELRINIX.SourceLocation enumSourceLocation, bool bIsPreviewFile)
        {
            // Values are stored as given; there is no Dispose here, unlike the other classes in
            // this namespace.
            m_strFilePath = strFilePath;
            m_strFileId = strFileId;
            m_enumSourceLocation = enumSourceLocation;
            m_bIsPreviewFile = bIsPreviewFile;
        }

        /// <summary>
        /// ファイルパスを返却・設定します。
        /// </summary>
        public string FilePath
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }

        /// <summary>
        /// ファイルＩＤを返却・設定します。
        /// </summary>
        public string FileId
        {
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }

        /// <summary>
        /// ファイルの場所を返却・設定します。
        /// </summary>
        public global::VELRINIX.SourceLocation SourceLocation
        {
            get { return m_enumSourceLocation; }
            set { m_enumSourceLocation = value; }
        }

        /// <summary>
        /// プレビューファイルかどうかを返却・設定します。
        /// </summary>
        public bool IsPreviewFile
        {
            get { return m_bIsPreviewFile; }
            set { m_bIsPreviewFile = value; }
        }
    }

    //選択発生時初期化イベント
    /// <summary>
    /// 選択発生時初期化イベントデリゲートイベント引数クラスです。
    /// </summary>
    public class CThumbnailSelectedEventArgs : global::System.EventArgs, IDisposable
    {
        /// <summary>
        /// Index of the chosen image; Dispose resets it to -1.
        /// </summary>
        private int m_nSelectedImage;

        /// <summary>
        /// CThumbnailSelectedEventArgsクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="nSelectedImage"></param>
        public CThumbnailSelectedEventArgs(int nSelectedImage)
        {
            m_nSelectedImage = nSelectedImage;
        }

        /// <summary>
        /// サムネイルで選択された写真を返します。
        /// </summary>
        /// <returns>選択された写真</returns>
        public int GetSelectedImage()
        {
            // Returns -1 after Dispose() has run, because Dispose resets the field.
            return m_nSelectedImage;
        }

        /// <summary>
        /// サムネイルで選択された写真を設定します。
        /// </summary>
        /// <param name="nImage">選択された写真</param>
        public void SetSelectedImage(int nImage)
        {
            // No range check is made, so any int, including -1, is stored.
            m_nSelectedImage = nImage;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path resets the value, so an index of 3 reads back as -1
            // afterwards.
            if (disposing)
            {
                m_nSelectedImage = -1;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
