/*
 * Stacks a self-information section above a family-information section in one scrolling control.
 * It hands both sections the same session and terminal settings, employee data and file-image
 * mode, and passes their layout, file-link and preview events on to its own subscribers. The
 * family section is kept directly under the self section: whenever the self section reports a
 * layout change, the family section's top is moved to the self section's bottom. The family
 * section is shown and filled only for employees whose ControlType is 0.
 */
using System;
using System.Windows.Forms;

namespace VELRINIX {
    public partial class FBSPROP0071_EmployeeInfo : UserControl {

        #region 変数定義

        /// <summary>セッション ID</summary>
        private String m_strSessionId;
        /// <summary>端末識別情報</summary>
        private String m_strTerminalAuthId;
        /// <summary>ファイル画像モード</summary>
        private FileImageBoxMode m_enumMode;

        #endregion

        #region イベント

        #region Layout イベント

        /// <summary>
        /// Layout イベント
        /// </summary>
        public event EventHandler Layout;
        /// <summary>
        /// Layout イベント発生
        /// </summary>
        /// <param name="e">イベント</param>
        protected void raise_Layout(Object sender, EventArgs e)
        {
            // イベント発生
            if (this.Layout != null) this.Layout(sender, e);
        }

        #endregion

        #region VELRINIXFileLinkClicked イベント

        /// <summary>
        /// VELRINIXFileLinkClicked イベント
        /// </summary>
        public event Bratadex.Delegate.VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;
        /// <summary>
        /// VELRINIXFileLinkClicked イベント発生
        /// </summary>
        /// <param name="e">イベント</param>
        protected void raise_VELRINIXFileLinkClicked(Object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
        {
            // イベント発生
            if (this.VELRINIXFileLinkClicked != null) this.VELRINIXFileLinkClicked(sender, e);
        }

        #endregion

        #region PreviewFile イベント

        /// <summary>
        /// PreviewFile イベント
        /// </summary>
        public event Bratadex.Delegate.PreviewFileHandler PreviewFile;
        /// <summary>
        /// PreviewFile イベント発生
        /// </summary>
        /// <param name="e">イベント</param>
        protected void raise_PreviewFile(Object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
        {
            // イベント発生
            if (this.PreviewFile != null) this.PreviewFile(sender, e);
        }

        #endregion

        #region イベント発生ハンドラ

        /// <summary>
        /// Keeps the family section stacked under the self section when the self section's height
        /// changes. For example, with the self section at top 0 growing from the designer height
        /// 394 to 500, fi.Top moves from 394 to 500.
        /// </summary>
        public void SelfInfo_OnLayout(object sender, EventArgs e)
        {
            fi.Top = si.Bottom;

            // 再レイアウト完了
            raise_Layout(this, new EventArgs());
        }

        /// <summary>
        /// Nothing sits below the family section, so a change in its height moves nothing here; it
        /// is only reported upward.
        /// </summary>
        public void FamilyInfo_OnLayout(object sender, EventArgs e)
        {
            // 再レイアウト完了
            raise_Layout(this, new EventArgs());
        }

        /// <summary>
        /// The child's sender is passed through unchanged, so handlers see the control that raised
        /// the click rather than this container.
        /// </summary>
        public void SelfInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
        {
            // VELRINIXFileLinkClickedイベント発生
            this.raise_VELRINIXFileLinkClicked(sender, e);
        }

        public void FamilyInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
        {
            // VELRINIXFileLinkClickedイベント発生
            this.raise_VELRINIXFileLinkClicked(sender, e);
        }

        /// <summary>
        /// As with the click relay, the original sender and arguments are forwarded as they are.
        /// </summary>
        public void SelfInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
        {
            // PreviewFileイベント発生
            this.raise_PreviewFile(sender, e);
        }

        public void FamilyInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
        {
            // PreviewFileイベント発生
            this.raise_PreviewFile(sender, e);
        }

        #endregion

        #endregion

        #region メソッド

        #region 【 SetConnectSettings 】
        /// <summary>
        /// コネクト設定
        /// </summary>
        /// <param name="strSessionId">セッション ID</param>
        /// <param name="strTerminalAuthId">端末識別情報</param>
        /// <returns>実行結果</returns>
        public Boolean SetConnectSettings(String strSessionId, String strTerminalAuthId)
        {
            // セッション ID が空または未設定の場合
            if (String.IsNullOrEmpty(strSessionId) == true) return false;

            // セッション ID を取得
            m_strSessionId = strSessionId;
            // 端末識別情報を取得
            m_strTerminalAuthId = strTerminalAuthId;

            // 本人情報のコネクト設定
            if (si.SetConnectSettings(m_strSessionId, m_strTerminalAuthId) == false) return false;
            // 家族情報のコネクト設定
            if (fi.SetConnectSettings(m_strSessionId, m_strTerminalAuthId) == false) return false;

            // The fields are stored before the children are called, so if the self section fails,
            // the new values are still kept here and the family section is left with its previous
            // settings.
            return true;
        }
        #endregion

        #region 【 SetEdit 】
        /// <summary>
        /// 編集表示設定
        /// </summary>
        /// <param name="Employee">社員情報</param>
        /// <returns>実行結果</returns>
        public Boolean SetEdit(Bratadex.Data.CEmployee Employee)
        {

            // 社員情報（param）の値をチェック
            if (Employee == null) return false;

            // 本人情報を表示
            if (si.SetEdit(Employee) == false) return false;

            // 管理区分が 0 の場合は家族情報以下を表示
            if (Employee.ControlType == 0) {

                // 家族情報以下を表示
                fi.Visible = true;

                // 家族情報を設定
                if (fi.SetEdit(Employee) == false) return false;
            } else {
                // それ以外は家族情報以下を非表示
                fi.Visible = false;
            }

            // For a non-zero ControlType the family section is only hidden, not refreshed, so it
            // keeps whatever members it last showed.
            return true;
        }
        #endregion

        #region 【 UpdateFileImageBoxMode 】
        /// <summary>
        /// ファイル画像モード更新
        /// </summary>
        public void UpdateFileImageBoxMode()
        {
            // 個人情報画像 出力モード
            si.Mode = m_enumMode;
            // 家族情報画像 出力モード
            fi.Mode = m_enumMode;
        }
        #endregion

        #endregion

        #region プロパティ

        /// <summary>ファイル画像モードを取得または設定</summary>
        public VELRINIX.FileImageBoxMode Mode {
            // Until the setter runs, this returns the enum's default value; the constructor
            // assigns no mode here, and the children keep their own defaults.
            get {
                // ファイル画像モード
                VELRINIX.FileImageBoxMode ret = m_enumMode;
                return ret;
            }
            // Every assignment is pushed to both sections, even when the value is unchanged.
            set {
                // 値を取得
                m_enumMode = value;
                // ファイル画像モード更新
                UpdateFileImageBoxMode();
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// FBSPROP0071_EmployeeInfo クラスの新しいインスタンスを初期化します。
        /// </summary>
        public FBSPROP0071_EmployeeInfo() {
            // Becomes true only after every step below has finished, so any exception during
            // construction disposes the partly built control in the finally block before it
            // propagates.
            Boolean blnControlWasTouched = false;
            try {
                // 背景色を透過可能にする   
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                // ユーザー Paint有効
                this.SetStyle(ControlStyles.UserPaint, true);
                // リサイズ再描画
                this.SetStyle(ControlStyles.ResizeRedraw, true);

                // si and fi do not exist before this call, so every subscription below must come
                // after it.
                InitializeComponent();

                // レイアウト更新、再作成イベント
                si.Layout += new EventHandler(SelfInfo_OnLayout);
                // The handlers are attached before the Expand and LayoutControls calls so that the
                // Layout events those calls raise already reach this control.
                fi.Layout += new EventHandler(FamilyInfo_OnLayout);

                // VELRINIXFileLinkClicked、イベント
                si.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(SelfInfo_OnVELRINIXFileLinkClicked);
                fi.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(FamilyInfo_OnVELRINIXFileLinkClicked);

                // PreviewFileイベント
                si.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(SelfInfo_OnPreviewFile);
                fi.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(FamilyInfo_OnPreviewFile);

                // Expand runs after the subscriptions, so any Layout event it raises reaches
                // SelfInfo_OnLayout and repositions the family section.
                si.Expand();
                // With no members yet, this sizes the family section to its header plus 20 and
                // raises Layout, which reaches FamilyInfo_OnLayout and is forwarded to
                // subscribers.
                fi.LayoutControls();

                blnControlWasTouched = true;
            }
            finally {
                // The constructor still throws after this disposal; the flag only decides whether
                // cleanup is needed.
                if (blnControlWasTouched == false) {
                    // コントロールを破棄
                    base.Dispose(true);
                }
            }
        }
        #endregion

    }
}
