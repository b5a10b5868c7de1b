/*
 * Runs a modal picker that lists address-book entries in a checkbox grid and passes the checked
 * people to the calling screen as auto-delete notification recipients. When the form is shown it
 * displays a processing message and sends an asynchronous group request. Tab clicks and group
 * changes send an asynchronous address-book request with the current filter and group ID. The
 * handlers wired in the constructor receive the results of both requests. Grid events copy each
 * row from m_lstAdrMember and keep m_lstAdrMemberChecked in step with the checkboxes. The add
 * button turns that checked list into CAutoDeleteNotification objects and hands them to the
 * FBSPRON0200 back-to form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.Delegate;
using VELRINIX.AutoDel;

namespace VELRINIX
{
	public partial class FBSPRON0210 : VELRINIXExForm
	{

		// フィールド
        VELRINIXExForm m_frmBackTo = null;                                           // 親フォーム（戻り先フォーム）
        /// <summary>
        /// Rows shown in grdAddress; the grid's RealRow is used directly as an index into this
        /// list, so rows outside its range are skipped.
        /// </summary>
        List<CAdrMember> m_lstAdrMember = null;									// アドレスデータ
        List<CAdrGroup> m_lstAdrGroup = null;									// グループデータ
        /// <summary>
        /// People the user has checked, with no duplicates; an entry is identified by the pair
        /// AdrId and ItemIndex, not by object identity.
        /// </summary>
        List<CAdrMember> m_lstAdrMemberChecked = null;							// 項目選択されたアドレスデータ
        /// <summary>
        /// The filter is set from the tab and the group ID from the combo box; both are sent
        /// together on each address-book request, and an empty group ID stands for the first ("全て")
        /// combo item.
        /// </summary>
        Bratadex.Http.VELRINIX.AddressBookFilter m_eFilter = Bratadex.Http.VELRINIX.AddressBookFilter.Default;  // 表示フィルタ
        string m_strGroup = "";                                                 // 表示グループID
        /// <summary>
        /// One request object per kind is reused for every request; results come back through the
        /// OnAsyncRequestResultRetrieved handlers attached in the constructor.
        /// </summary>
        Bratadex.Http.VELRINIX.CInterfaceAddressBook m_AddressBook = null;                // I/FアドレスレスBook
        Bratadex.Http.VELRINIX.CInterfaceAddressGroup m_AddressGroup = null;              // I/Fグループ情報
        #region UI定義
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private FBSPROP0050_ImageButton btnCreate;
        private VELRINIXLabel lblMessage1;
        private FBSPRON0210_Tab tbNotificationList;
        private System.Windows.Forms.Panel pnlNotificationList;
        private System.Windows.Forms.Panel pnlGroup;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.ComboBox cmbGroup;
        private FBSPRON0200_Grid grdAddress;
        private FBSPROP0050_ImageButton btnClose;
        private FBSPROP0050_ImageButton btnAdd;
        #endregion

        /// <summary>
        /// 戻り先フォームを指定して画面を表示
        /// </summary>
        /// <param name="frmBackTo">戻り先フォーム</param>
        public bool ShowDialog1(VELRINIXExForm frmBackTo)
        {
            // 親の保持
            if (frmBackTo != null)
            {
                // Only a non-null argument replaces the stored parent, so passing null keeps any
                // parent set earlier.
                m_frmBackTo = frmBackTo;

            }
            // ロケーションを変更
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                this.Location = frmBackTo.Location;
                // Starts at the parent's position and then lets setLocation move the form so the
                // two windows do not sit exactly on top of each other.
                setLocation(this.Location);   // 親フォームとの重なりをさける
            }
            // 表示
            this.ShowDialog();
            // Returns true whatever way the dialog was closed; the caller cannot tell add from
            // close by this value.
            return true;
        }

        /// <summary>
        /// 「グループ」COMBOBOXへのアイテム設定処理
        /// </summary>
        /// <param name="lstMemberGroup">チェック済みのアドレスアドレス・グループID情報</param>
        private void SetGroupComboBoxItem(List<CAdrMemberGroup> lstMemberGroup)
        {
            string strGroupItem = null;
            // 初回表示の場合
            if (cmbGroup.Items.Count <= 0)
            {
                // Items are built only while the combo box is empty, so later calls leave the list
                // and counts as they are.
                int iMaxWidth = 0;
                Label lblTemp = new Label();
                // The first item counts every entry in lstMemberGroup, e.g. two members give
                // "全て(2)".
                strGroupItem = string.Format("全て({0})", lstMemberGroup.Count);
                cmbGroup.Items.Add(strGroupItem);
                // This fires cmbGroup_OnSelectedIndexChanged, but index 0 maps to an empty group
                // ID, which equals the initial m_strGroup, so no request is sent.
                cmbGroup.SelectedIndex = 0;
                lblTemp.Text = strGroupItem;
                iMaxWidth = lblTemp.PreferredWidth;
                for (int i = 0; i < m_lstAdrGroup.Count; i++)
                {
                    int iCntAdrMember = 0;
                    for (int j = 0; j < lstMemberGroup.Count; j++)
                    {
                        // Counts how many member group ID entries equal this group. Example: m1 in
                        // groups A and B and m2 in A give "A(2)" and "B(1)". Items are added in
                        // m_lstAdrGroup order, which the selection handler relies on.
                        for (int k = 0; k < lstMemberGroup[j].GroupIdList.Count; k++)
                        {
                            // グループ情報の表示
                            if (m_lstAdrGroup[i].GroupId == lstMemberGroup[j].GroupIdList[k])
                            {
                                iCntAdrMember++;
                            }
                        }
                    }
                    strGroupItem = string.Format("{0}({1})", m_lstAdrGroup[i].GroupName, iCntAdrMember);
                    cmbGroup.Items.Add(strGroupItem);
                    lblTemp.Text = strGroupItem;
                    iMaxWidth = Math.Max(iMaxWidth, lblTemp.PreferredWidth);
                }
                // The width fits the widest item text, measured through the temporary label's
                // PreferredWidth, plus room for the drop-down scroll bar and a 2-pixel margin.
                cmbGroup.Width = iMaxWidth + (new VScrollBar()).Width + 2;
                // Right-aligns the combo box 17 pixels from the panel's right edge and places the
                // caption label 1 pixel to its left.
                cmbGroup.Left = this.pnlGroup.Width - cmbGroup.Width - 17;
                this.lblGroup.Left = cmbGroup.Left - this.lblGroup.Width - 1;
            }
        }

        /// <summary>
        /// 「チェックしたアドレス」へ指定のユーザを追加
        /// </summary>
        /// <param name="cMember">追加するアドレス情報</param>
        private void AddAdrMemberChecked(CAdrMember cMember)
        {
            // 引数の存在確認
            if (!ContainsAdrMemberChecked(cMember))
            {
                // 追加
                m_lstAdrMemberChecked.Add(cMember);
            }
        }

        /// <summary>
        /// 「チェックしたアドレス」内の指定のユーザを削除
        /// </summary>
        /// <param name="cMember">削除するアドレス情報</param>
        private void RemoveAdrMemberChecked(CAdrMember cMember)
        {
            // 引数の存在確認
            if (ContainsAdrMemberChecked(cMember))
            {
                // Removes by the matched AdrId/ItemIndex position, so a different object with the
                // same key also removes the stored entry.
                m_lstAdrMemberChecked.RemoveAt(IndexOfAdrMemberChecked(cMember));
            }
        }

        /// <summary>
        /// 「チェックしたアドレス」に特定のユーザ情報がいるかどうかを判定
        /// </summary>
        /// <param name="cMember">アドレス情報</param>
        /// <returns>特定のユーザ情報のインデックス値（見つからなかった場合は-1）</returns>
        private int IndexOfAdrMemberChecked(CAdrMember cMember)
        {
            int iRtn = -1;
            // Linear search that stops at the first entry with both the same AdrId and the same
            // ItemIndex. One AdrId can appear several times with different ItemIndex values.
            for (int i = 0; i < m_lstAdrMemberChecked.Count; i++)
            {
                // アドレスID、位置インデックスの項目が一致しているかどうか
                if (m_lstAdrMemberChecked[i].AdrId == cMember.AdrId && m_lstAdrMemberChecked[i].ItemIndex == cMember.ItemIndex)
                {
                    // 戻り値を変更
                    iRtn = i;
                    break;
                }
            }
            return iRtn;
        }

        /// <summary>
        /// 「チェックしたアドレス」に特定のユーザ情報がいるかどうかを判定
        /// </summary>
        /// <param name="cMember">アドレス情報</param>
        /// <returns>含まれている場合：True</returns>
        private bool ContainsAdrMemberChecked(CAdrMember cMember)
        {
            bool bRtn;
            int iIndex = IndexOfAdrMemberChecked(cMember);
            // The -1 "not found" result from IndexOfAdrMemberChecked falls outside this range and
            // yields false.
            if (0 <= iIndex && iIndex < m_lstAdrMemberChecked.Count)
            {
                bRtn = true;
            }
            else
            {
                bRtn = false;
            }
            return bRtn;
        }

        /// <summary>
        /// 選択したアドレスを選択者に追加
        /// </summary>
        /// <param name="lstNotification">通知先追加するユーザ一覧</param>
        /// <returns>実施状況(成功時：True)</returns>
        private bool AddMember(List<CAutoDeleteNotification> lstNotification)
        {
            FBSPRON0200 frmScreen = null;
            // The `as` cast yields null unless the back-to form stored by ShowDialog1 is an
            // FBSPRON0200. Its AddMember result decides whether this form closes.
            frmScreen = m_frmBackTo as FBSPRON0200;
            // 追加
            return frmScreen.AddMember(lstNotification);
        }

        /// <summary>
        /// アドレスブック取得要求
        /// </summary>
        private unsafe int AddressBook_Request(Bratadex.Http.VELRINIX.AddressBookFilter eFilter, string strGroupId)
        {
            // リクエスト設定
            m_AddressBook.SessionId = new String(Module1.GetSessionId(Bratadex.VELRINIX.CParam.m_p_cLoginData));
            // The session and terminal IDs are read again for every request, so each request
            // carries the current login and connection settings.
            m_AddressBook.TerminalAuthId = new String(Module1.GetTerminalAuthId(Bratadex.VELRINIX.CParam.m_p_cConnectSettings));
            m_AddressBook.Limit = 0;
            m_AddressBook.Filter = eFilter;
            m_AddressBook.GroupId = strGroupId;
            // リクエスト送信
            m_AddressBook.AsyncRequest();
            // Always returns 0; the address list itself arrives later through the result event.
            return 0;
        }

        /// <summary>
        /// アドレスグループ情報取得要求
        /// </summary>
        private unsafe int AddressGroup_Request()
        {
            // リクエスト設定
            m_AddressGroup.SessionId = new String(Module1.GetSessionId(Bratadex.VELRINIX.CParam.m_p_cLoginData));
            // Same ID setup as AddressBook_Request, without a filter or group ID.
            m_AddressGroup.TerminalAuthId = new String(Module1.GetTerminalAuthId(Bratadex.VELRINIX.CParam.m_p_cConnectSettings));
            m_AddressGroup.Limit = 0;
            // リクエスト送信
            m_AddressGroup.AsyncRequest();
            return 0;
        }

        // 画面表示処理
        private void Form_Shown(Object sender, EventArgs e)
        {
            // メッセージ表示(処理中)
            dispProcessingScreen("取得中", true);

            // グループ情報取得
            AddressGroup_Request();
        }

        // 「アドレスの新規登録」ボタンのOnClickイベント
        private void btnCreate_OnCommand(Object sender, CButtonCommandEventArgs e)
        {
            // Opens the new-address form modally with this form's group list and this form as its
            // parent.
            FBSPRON0220 frmScreen = null;
            // フォーム構築
            frmScreen = new FBSPRON0220();
            // 自動削除事前メール通知設定-アドレス新規登録フォーム表示
            frmScreen.ShowDialog1(this.m_lstAdrGroup,this);
        }

        // 「すべて」「教員のし～」のラベルボタンクリック
        private void tbNotificationList_OnClick(Object sender, CTabButtonClickEventArgs e)
        {
            // 表示フィルタ情報取得
            m_eFilter = e.Filter;
            // メッセージ表示(処理中)
            dispProcessingScreen("取得中", true);

            // 検索項目からアドレスブック取得
            AddressBook_Request(m_eFilter, m_strGroup);
        }

        // 「グループ」COMBOBOX
        private void cmbGroup_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 is "全て", so subtracting 1 maps item k to m_lstAdrGroup[k-1]. Index 0, or no
            // selection (-1), falls outside the range and gives an empty group ID.
            string strGroupId = null;
            // グループが「すべて」場合
            int iIndex = (cmbGroup.SelectedIndex - 1);
            if (0 <= iIndex && iIndex < m_lstAdrGroup.Count)
            {
                strGroupId = m_lstAdrGroup[iIndex].GroupId;
            }
            else
            {
                strGroupId = "";
            }
            // 選択アイテムの変更
            if (m_strGroup != strGroupId)
            {
                // A request is sent only when the group actually changes, so selecting the same
                // item again does not refetch.
                m_strGroup = strGroupId;
                // メッセージ表示(処理中)
                dispProcessingScreen("取得中", true);

                // 検索項目からアドレスブック取得
                AddressBook_Request(m_eFilter, m_strGroup);
            }
        }

        // 「閉じる」ボタンクリック
        private void btnClose_OnCommand(Object sender, CButtonCommandEventArgs e)
        {
            // 画面を閉じる
            this.Close();
        }

        // 「チェックした人を通知先メールアドレスに追加する」ボタンクリック
        private void btnAdd_OnCommand(Object sender, CButtonCommandEventArgs e)
        {
            // Builds one notification per checked entry, copying only UserName and Email.
            List<CAutoDeleteNotification> lstNotification = null;
            CAutoDeleteNotification cNotification = null;
            // 自動削除事前メール通知オブジェクトのインスタンス化
            lstNotification = new List<CAutoDeleteNotification>();
            // 通知先追加するユーザ一覧を自動削除事前メール通知設定情報に変換し格納
            for (int i = 0; i < m_lstAdrMemberChecked.Count; i++)
            {
                // The form closes only when the parent accepts the list; on false it stays open
                // with the checks kept.
                cNotification = new CAutoDeleteNotification();
                cNotification.UserName = m_lstAdrMemberChecked[i].UserName;
                cNotification.Email = m_lstAdrMemberChecked[i].Email;
                lstNotification.Add(cNotification);
        }

            // 自動削除事前メール通知設定画面に対して通知先メールアドレス通知設定情報を選択者に追加の要求
            if (AddMember(lstNotification) == true)
            {
                // 画面を閉じる
                this.closeSelf();
            }

        }

        // 事前メール通知画面の「グループ」グリッド内のセルの描画タイミング
        private void OnGridRowLayouted(Object sender, CGridRowLayoutedEventArgs e)
        {
            CAdrMember cMember = null;
            CGridRow row = null;
            int iRow = -1;

            // 通知先管理画面のグリッド内の行
            row = e.RowLayouted;
            // RealRow is the row's position in m_lstAdrMember, not its position on the visible
            // page.
            iRow = row.RealRow;

            // 行数を超えるかをチェック
            if (0 <= iRow && iRow < this.m_lstAdrMember.Count)
            {
                // グリッドの各ページの情報を格納
                cMember = this.m_lstAdrMember[iRow];
                // Cell 0 shows the name, cell 1 the email and cell 2 the checkbox; the checkbox
                // mirrors the member's stored Checked flag, so checks survive redrawing.
                row.Cell[0].Ctrl.Text = cMember.UserName;
                row.Cell[1].Ctrl.Text = cMember.Email;

                // Checkボックスのグリッド
                CGridCellCheckBox cell = row.Cell[2].Ctrl as CGridCellCheckBox;
                // Binds the row's AdrIdIndex, ItemIndex and ItemCount into the grid for the row at
                // iRow.
                cell.CheckBox.Checked = cMember.Checked;

                // 選択行のバインディングデータを設定
                this.grdAddress.SetCellBindingRowData(iRow, cMember.AdrIdIndex, cMember.ItemIndex, cMember.ItemCount);

            }

        }

        private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            int iRow, iCnt;
            bool bChecked;
            CGridRow row = null;
            byte nCheck;
            // 事前メール通知管理画面グリッド内の行を取得
            row = e.RowCommanded;
            // Only CheckOn and CheckOff commands on rows inside m_lstAdrMember change any state;
            // other commands are ignored.
            iRow = row.RealRow;

            // 行数を超えるかをチェック
            if (0 <= iRow && iRow < this.m_lstAdrMember.Count)
            {
                // Checkボックスがクリックされた場合
                if (e.Command == GridRowCommand.CheckOff || e.Command == GridRowCommand.CheckOn)
                {
                    // チェックON、チェックオフの設定 
                    if (e.Command == GridRowCommand.CheckOn)
                    {
                        // The member's Checked flag is set before the add, so the object stored in
                        // the checked list already reads true in the scan below.
                        nCheck = 1;
                    }
                    else
                    {
                        nCheck = 0;
                    }

                    // 格納
                    this.m_lstAdrMember[iRow].Checked = nCheck == 1 ? true : false;

                    // アドレス情報格納
                    // チェックがオフの場合
                    if (e.Command == GridRowCommand.CheckOff)
                    {
                        // 一覧から削除
                        RemoveAdrMemberChecked(this.m_lstAdrMember[iRow]);
                    }
                    // チェックがオンの場合
                    else if (e.Command == GridRowCommand.CheckOn)
                    {
                        // 一覧に追加
                        AddAdrMemberChecked(this.m_lstAdrMember[iRow]);
                    }

                    // 「チェックした人を通知先メールアドレスに追加する」ボタンの状態設定
                    // チェックがあるか確認
                    bChecked = false;
                    // The add button is enabled while at least one checked entry still has Checked
                    // set to true, e.g. after unchecking the last row it becomes disabled again.
                    for (iCnt = 0; iCnt < m_lstAdrMemberChecked.Count; iCnt++)
                    {
                        if (m_lstAdrMemberChecked[iCnt].Checked == true)
                        {
                            bChecked = true;
                            break;
                        }
                    }
                    this.btnAdd.Enabled = bChecked;
                }

            }
        }

        #region 定型
        /// <summary>
        /// フォームを構築する
        /// </summary>
        public FBSPRON0210()
        {
            // If anything below throws, this stays false and the finally block disposes the
            // half-built form before the exception leaves the constructor.
            bool bCreatedForm = false;

            try
            {
                // Controls must exist before the handlers below are attached to them.
                InitializeComponent();
                grdAddress.GridMode = GridMode.Selection;
                // メンバ初期化
                m_lstAdrMember = new List<CAdrMember>();
                m_lstAdrGroup = new List<CAdrGroup>();
                m_lstAdrMemberChecked = new List<CAdrMember>();
                m_eFilter = Bratadex.Http.VELRINIX.AddressBookFilter.Default;
                m_strGroup = "";
                m_AddressBook = new Bratadex.Http.VELRINIX.CInterfaceAddressBook();
                m_AddressGroup = new Bratadex.Http.VELRINIX.CInterfaceAddressGroup();

                // イベント
                btnCreate.Command += btnCreate_OnCommand;                       // アドレスの新規登録
                // The tab and combo handlers both call AddressBook_Request with the shared filter
                // and group fields.
                tbNotificationList.Click += tbNotificationList_OnClick;         // 絞り込みタブ
                cmbGroup.SelectedIndexChanged += cmbGroup_OnSelectedIndexChanged;   // グループ名
                btnClose.Command += btnClose_OnCommand;                         // 閉じる
                btnAdd.Command += btnAdd_OnCommand;                             // チェックした人を通知先メールアドレスに追加

                // グリッド
                grdAddress.GridRowLayouted += OnGridRowLayouted;                // 通知先管理画面グリッド内のセルの描画タイミング
                // Keeps m_lstAdrMemberChecked and the add button state in step with the
                // checkboxes.
                grdAddress.GridRowCommanded += OnGridRowCommanded;              // Checkボックスにイベントを付与
                // 非同期通信
                m_AddressBook.OnAsyncRequestResultRetrieved += AddressBook_OnAsyncRequestResultRetrieved;   // イベントを付与
                // Results of the requests sent in Form_Shown and the filter handlers arrive
                // through these events.
                m_AddressGroup.OnAsyncRequestResultRetrieved += AddressGroup_OnAsyncRequestResultRetrieved; // イベントを付与

                // Reached only after every handler is attached.
                bCreatedForm = true;
            }
            finally
            {
                // フォーム作成に失敗した場合
                if (bCreatedForm == false)
                {
                    // Formのリソースを解放
                    base.Dispose(true);
                }
            }
        }
        #endregion

        #region プロテクトメンバ
        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="bDispose"></param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDispose)
        {
            // On explicit disposal the designer components are released first; the finally still
            // disposes the base form if that throws.
            if (bDispose)
            {
                try
                {
                    // 参照しているコントロールを切断する
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path skips the managed components and passes only false to the
                // base.
                base.Dispose(false);
            }
        }
        #endregion

        /// <summary>
        /// Holds designer-created components; it stays null unless assigned, in which case
        /// DisposeComponents does nothing.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Called only from Dispose(true), before the base form is disposed.
        /// </summary>
        void DisposeComponents()
        {
            // 参照しているコントロールを切断する
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPRON0210));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.btnCreate = new VELRINIX.FBSPROP0050_ImageButton();
            this.lblMessage1 = new VELRINIX.VELRINIXLabel();
            this.tbNotificationList = new VELRINIX.FBSPRON0210_Tab();
            this.pnlNotificationList = new System.Windows.Forms.Panel();
            this.pnlGroup = new System.Windows.Forms.Panel();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.grdAddress = new VELRINIX.FBSPRON0200_Grid();
            this.btnClose = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnAdd = new VELRINIX.FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.pnlNotificationList.SuspendLayout();
            this.pnlGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Location = new System.Drawing.Point(64, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(706, 420);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(682, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "自動削除事前メール通知　通知先追加";
            // 
            // btnCreate
            // 
            this.btnCreate.AutoSize = true;
            this.btnCreate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCreate.BackColor = System.Drawing.Color.White;
            this.btnCreate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnCreate.Image")));
            this.btnCreate.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnCreate.ImageHover")));
            this.btnCreate.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnCreate.ImageNormal")));
            this.btnCreate.Location = new System.Drawing.Point(84, 61);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(138, 43);
            this.btnCreate.TabIndex = 11;
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(87, 107);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(670, 12);
            this.lblMessage1.TabIndex = 12;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "※自動削除事前メール通知の通知先を選択し、「チェックした人を通知先に追加する」" +
    "をクリックしてください。";
            // 
            // tbNotificationList
            // 
            this.tbNotificationList.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Default;
            this.tbNotificationList.Location = new System.Drawing.Point(87, 140);
            this.tbNotificationList.Name = "tbNotificationList";
            this.tbNotificationList.Size = new System.Drawing.Size(659, 30);
            this.tbNotificationList.TabIndex = 21;
            // 
            // pnlNotificationList
            // 
            this.pnlNotificationList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNotificationList.Controls.Add(this.pnlGroup);
            this.pnlNotificationList.Controls.Add(this.grdAddress);
            this.pnlNotificationList.Location = new System.Drawing.Point(87, 170);
            this.pnlNotificationList.Name = "pnlNotificationList";
            this.pnlNotificationList.Size = new System.Drawing.Size(660, 265);
            this.pnlNotificationList.TabIndex = 22;
            // 
            // pnlGroup
            // 
            this.pnlGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.pnlGroup.Controls.Add(this.lblGroup);
            this.pnlGroup.Controls.Add(this.cmbGroup);
            this.pnlGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(660, 30);
            this.pnlGroup.TabIndex = 30;
            // 
            // lblGroup
            // 
            this.lblGroup.BackColor = System.Drawing.Color.Transparent;
            this.lblGroup.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup.Location = new System.Drawing.Point(484, 5);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(50, 21);
            this.lblGroup.TabIndex = 31;
            this.lblGroup.Text = "グループ";
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(535, 5);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(108, 20);
            this.cmbGroup.TabIndex = 32;
            // 
            // grdAddress
            // 
            this.grdAddress.BackColor = System.Drawing.Color.Transparent;
            this.grdAddress.CellClick = false;
            this.grdAddress.GridMode = VELRINIX.AutoDel.GridMode.Selection;
            this.grdAddress.Location = new System.Drawing.Point(17, 50);
            this.grdAddress.Name = "grdAddress";
            this.grdAddress.Size = new System.Drawing.Size(626, 195);
            this.grdAddress.TabIndex = 41;
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHover")));
            this.btnClose.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageNormal")));
            this.btnClose.Location = new System.Drawing.Point(60, 452);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 91;
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Enabled = false;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageHover")));
            this.btnAdd.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageNormal")));
            this.btnAdd.Location = new System.Drawing.Point(634, 452);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(138, 43);
            this.btnAdd.TabIndex = 93;
            // 
            // FBSPRON0210
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(834, 520);
            this.Controls.Add(this.tbNotificationList);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.pnlNotificationList);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPRON0210";
            this.ShowIcon = true;
            this.Shown += new System.EventHandler(this.Form_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.pnlNotificationList.ResumeLayout(false);
            this.pnlGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
