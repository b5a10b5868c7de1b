/*
 * Lists an employee's family members as a vertical stack of member controls under a heading and a
 * count label, rebuilding the stack from Employee.Families on each SetEdit. Every member is given
 * the stored session settings and file-image mode when it is created. Later changes to those
 * values are pushed to the existing members. After each change in the set or size of members,
 * LayoutControls restacks them, numbers their titles, resizes this control and raises Layout so
 * the container can move things. Member file-link and preview events are re-raised with the member
 * as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VELRINIX {
    public partial class FBSPROP0071_FamilyInfo : UserControl {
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
        /// A change in one member's height shifts every member below it, so the whole stack is laid
        /// out again, which in turn raises this control's Layout.
        /// </summary>
        public void FamilyMemberInfo_OnLayout(object sender, EventArgs e)
        {
            // レイアウト更新
            this.LayoutControls();
        }

        /// <summary>
        /// The member, not this control, stays the sender, so handlers can tell which family entry
        /// was clicked.
        /// </summary>
        public void FamilyMemberInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
        {
            // VELRINIXFileLinkClickedイベント発生
            this.raise_VELRINIXFileLinkClicked(sender, e);
        }

        public void FamilyMemberInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
        {
            // PreviewFileイベント発生
            this.raise_PreviewFile(sender, e);
        }

        #endregion

        #endregion

        #region 変数定義

        /// <summary>家族メンバー情報リスト リスト</summary>
        private List<FBSPROP0071_FamilyMemberInfo> m_lstFamilyMemberInfo;
        /// <summary>セッション ID</summary>
        private String m_strSessionId;
        /// <summary>端末識別情報</summary>
        private String m_strTerminalAuthId;
        /// <summary>ファイル画像モード</summary>
        private FileImageBoxMode m_enumMode;

        #endregion

        #region メソッド

        #region パブリック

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

            // 家族メンバー情報の件数分繰り返し
            if (m_lstFamilyMemberInfo != null) {
                // Only existing members are updated here; members created later pick up the stored
                // values in AddFamilyInfo.
                Int32 intCount = m_lstFamilyMemberInfo.Count;
                FBSPROP0071_FamilyMemberInfo ctrFamilyMemberInfo;
                for (Int32 i = 0; i < intCount; i++) {
                    // 家族メンバー情報のコントロールを取得
                    ctrFamilyMemberInfo = m_lstFamilyMemberInfo[i];
                    // 家族メンバー情報のコネクト設定を行う
                    ctrFamilyMemberInfo.SetConnectSettings(m_strSessionId, m_strTerminalAuthId);
                }
            }

            // The members' own results are not checked, so false comes back only for an empty or
            // null session ID.
            return true;
        }

        /// <summary>
        /// コントロールレイアウト
        /// </summary>
        public void LayoutControls()
        {
            // 家族メンバー情報の件数分繰り返し
            FBSPROP0071_FamilyMemberInfo ctrFamilyMemberInfo;
            // Members are stacked from the bottom of the count label; with the designer layout
            // that is 52 + 12 = 64.
            Int32 intTop = lblFamilyCount.Bottom;

            Int32 intCount = m_lstFamilyMemberInfo.Count;
            // Each member is placed at the running top and the top then moves to that member's
            // bottom. For heights 100 and 120 the members land at 64 and 164, with intTop ending
            // at 284.
            for (Int32 i = 0; i < intCount; i++) {
                // 家族メンバー情報のコントロールを取得
                ctrFamilyMemberInfo = m_lstFamilyMemberInfo[i];
                // 位置の設定
                ctrFamilyMemberInfo.Location = new System.Drawing.Point(0, intTop);
                // タイトルの設定
                ctrFamilyMemberInfo.Title = System.String.Format("家族情報{0}", i + 1);
                // 位置を再設定
                intTop = ctrFamilyMemberInfo.Bottom;
            }

            // Continuing the example, the height becomes 304. With no members it is 84, leaving
            // only the header.
            this.Height = intTop + 20; // 上下10の余白を取る

            // 家族人数の表示更新
            lblFamilyCountValue.Text = System.String.Format("{0}人", intCount);

            // レイアウト更新完了
            raise_Layout(this, new EventArgs());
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
            // 社員情報 paramがNullの場合
            if (Employee == null) return false;

            // Rebuilding starts from nothing, so calling SetEdit twice never duplicates entries.
            Bratadex.Data.CEmployeeFamily Family;
            // A null Families collection, as an employee with no family is read, counts as none.
            Int32 intCount = (Employee.Families == null) ? 0 : Employee.Families.Count;
            // The members shown so far are replaced, also by none, and the count and height follow.
            foreach (FBSPROP0071_FamilyMemberInfo ctrOldMember in m_lstFamilyMemberInfo) {
                // Only the Layout handler is detached, so a member being removed can no longer
                // re-run LayoutControls through this control.
                ctrOldMember.Layout -= new EventHandler(FamilyMemberInfo_OnLayout);
                // The member is taken out of Controls before it is disposed, so it stops being
                // drawn here.
                this.Controls.Remove(ctrOldMember);
                ctrOldMember.Dispose();
            }
            m_lstFamilyMemberInfo = new List<FBSPROP0071_FamilyMemberInfo>();
            // This shows 0 members and shrinks the control right away, so if the loop below adds
            // nothing, or fails on its first entry, the display still matches an empty list.
            this.LayoutControls();

            // AddFamilyInfo lays out again after each member, so Layout is raised once per family
            // entry and the count label rises step by step.
            for (Int32 i = 0; i < intCount; i++) {
                Family = Employee.Families[i];
                // On failure the members added so far stay shown and no more are tried.
                if (AddFamilyInfo(Family) == false) return false;
            }

            return true;
        }
        #endregion

        #region 【 UpdateFileImageBoxMode 】

        /// <summary>
        /// ファイル画像モード更新
        /// </summary>
        public void UpdateFileImageBoxMode()
        {
            // 家族メンバー情報の件数分繰り返し
            FBSPROP0071_FamilyMemberInfo ctrFamilyMemberInfo;

            // The loop reaches only the members now in the list; AddFamilyInfo sets the mode on
            // members created later.
            Int32 intCount = m_lstFamilyMemberInfo.Count;
            for (Int32 i = 0; i < intCount; i++) {
                // 家族メンバー情報のコントロールを取得
                ctrFamilyMemberInfo = m_lstFamilyMemberInfo[i];
                ctrFamilyMemberInfo.Mode = m_enumMode;
            }
        }
        #endregion

        #region 【 AddFamilyInfo 】

        /// <summary>
        /// 最終段落に追加
        /// </summary>
        /// <param name="Family">家族属性</param>
        /// <returns>実行結果</returns>
        public Boolean AddFamilyInfo(Bratadex.Data.CEmployeeFamily Family)
        {
            // Mode and connection settings are given before SetEdit and before the member joins
            // the list, so it holds the current values from the start.
            FBSPROP0071_FamilyMemberInfo newMember = null;

            // 家族メンバー情報のコントロールを生成
            newMember = new FBSPROP0071_FamilyMemberInfo();
            newMember.Mode = m_enumMode;
            // コネクト設定
            newMember.SetConnectSettings(m_strSessionId, m_strTerminalAuthId);

            // 家族属性 param が Nullでない場合
            if (Family != null) {
                // EDIT表示
                if (newMember.SetEdit(Family) == false) return false;
            }

            // 配列に追加
            m_lstFamilyMemberInfo.Add(newMember);

            // コントロール追加
            this.Controls.Add(newMember);

            // イベントの追加
            newMember.Layout += new EventHandler(FamilyMemberInfo_OnLayout);
            // Subscriptions follow the Controls.Add, so the member is already part of this control
            // when its events begin to arrive here.
            newMember.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(FamilyMemberInfo_OnVELRINIXFileLinkClicked);
            newMember.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(FamilyMemberInfo_OnPreviewFile);

            // 再レイアウト
            this.LayoutControls();

            // A null Family still reaches this point and adds an empty member entry, whereas a
            // failed SetEdit returns false earlier and the new member is never added to the list
            // or to Controls.
            return true;
        }
        #endregion


        #endregion

        #region コンストラクタ
        /// <summary>
        /// FBSPROP0071_FamilyInfo クラスの新しいインスタンスを初期化します。
        /// </summary>
        public FBSPROP0071_FamilyInfo() {
            // Same guard as in the container: if any step throws, the partly built control is
            // disposed in the finally block.
            Boolean blnControlWasTouched = false;
            try {
                // 背景色を透過可能にする
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                // ユーザー Paint有効
                this.SetStyle(ControlStyles.UserPaint, true);
                // リサイズ再描画
                this.SetStyle(ControlStyles.ResizeRedraw, true);

                // 家族メンバー情報リスト
                m_lstFamilyMemberInfo = new List<FBSPROP0071_FamilyMemberInfo>();
                // ファイル表示モード > 承認
                m_enumMode = FileImageBoxMode.Confirmation;

                // The list exists before this call, so LayoutControls and UpdateFileImageBoxMode
                // can run at any time after construction without a null list.
                InitializeComponent();

                blnControlWasTouched = true;
            }
            finally {
                if (blnControlWasTouched == false) {
                    // コントロールを破棄
                    base.Dispose(true);
                }
            }
        }
        #endregion


        #region プロパティ

        /// <summary>
        /// ファイル画像モードを取得または設定
        /// </summary>
        public VELRINIX.FileImageBoxMode Mode {
            // Returns Confirmation until the setter has run, because the constructor starts with
            // that mode.
            get {
                // ファイル画像モード
                VELRINIX.FileImageBoxMode ret = m_enumMode;
                return ret;
            }
            // Storing the value first means members added later through AddFamilyInfo receive the
            // same mode as the existing ones updated here.
            set {
                // 値を取得
                m_enumMode = value;
                // ファイル画像モード更新
                UpdateFileImageBoxMode();
            }
        }

        #endregion
    }
}
