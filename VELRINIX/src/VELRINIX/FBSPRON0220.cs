/*
 * Collects a contact's name, name reading, up to three mail addresses and a choice of address-book
 * groups, then sends one of two asynchronous requests: create an address-book entry, or create a
 * new group. ShowDialog1 stores the caller's group list, sizes the grid to it, places the form
 * over the caller and shows it modally. The grid events keep each row's checkbox and the matching
 * Checked flag in that shared list in step. Validation and request building both read those flags
 * rather than the grid. Each button validates its input, shows the processing screen, and then
 * starts its request on a request object created once in the constructor, where the result
 * handlers are also attached.
 */
using Bratadex;
using Bratadex.Data;
using Bratadex.Delegate;
using Bratadex.EventArgs;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// 自動削除事前メール通知画面（通知先作成）クラスです。
    /// </summary>
    public partial class FBSPRON0220 : VELRINIXExForm
    {
        /// <summary>
        /// 戻り先画面を格納します。
        /// </summary>
        private VELRINIXExForm m_frmBackTo;

        /// <summary>
        /// 自動削除事前メール通知画面（通知先作成）の呼び出し時に受け取ったアドレス帳グループ情報を格納します。
        /// </summary>
        private List<CAdrGroup> m_lstAdrGroup;

        /// <summary>
        /// アドレス帳作成情報オブジェクトを取得、又は設定をします。
        /// </summary>
        private CInterfaceAddressBookAdd m_AddressBookAdd;

        /// <summary>
        /// アドレス帳グループ作成情報オブジェクトを取得、又は設定をします。
        /// </summary>
        private CInterfaceAddressBookGroup m_AddressBookGroup;

        /// <summary>
        /// 必要な設計者変数を格納します。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 自動削除事前メール通知画面（通知先作成）を表示する。
        /// </summary>
        /// <param name="lstAdrGroup">アドレス帳グループリスト</param>
        /// <param name="frmBackTo">送信元となった画面</param>
        /// <returns>true:正常 false:異常</returns>
        public bool ShowDialog1(List<CAdrGroup> lstAdrGroup, VELRINIXExForm frmBackTo)
        {
            // With a null list the dialog is never shown and false is returned, because every
            // later step indexes m_lstAdrGroup.
            if (lstAdrGroup == null)
            {
                // Neither field has been assigned yet at this point, so a rejected call leaves the
                // form exactly as it was.
                return false;
            }

            // A null frmBackTo leaves m_frmBackTo as it was, and the position of the dialog is
            // left unchanged.
            if (frmBackTo != null)
            {
                // 戻り先画面を取得
                m_frmBackTo = frmBackTo;
            }

            // 呼び出し時に持ってきたアドレス帳グループ情報を格納
            m_lstAdrGroup = lstAdrGroup;

            // グリッドを再描画する
            this.grdGroup.Layout(m_lstAdrGroup.Count);

            // 送信元となるウィンドウがあるなら、
            if (frmBackTo != null && (frmBackTo.IsDisposed == false))
            {
                // 送信元となるウィンドウと同じ位置に配置する
                this.Location = frmBackTo.Location;
                // Point is a value type, so locationTextBoxOffset is a copy of the location
                // assigned just above, and setLocation receives that copy.
                Point locationTextBoxOffset = this.Location;
                this.setLocation(locationTextBoxOffset);
            }

            // This blocks until the dialog closes. True is returned whenever the dialog was shown,
            // regardless of whether any request succeeded.
            this.ShowDialog();

            return true;
        }

        /// <summary>
        /// チェックが入っているグループの数を渡します。
        /// </summary>
        /// <returns>チェックが入っているグループの数</returns>
        private int GetGroupCheckedCount()
        {
            // Counts the Checked flags in m_lstAdrGroup, so ShowDialog1 must have stored the list
            // first. An empty list gives 0, and flags of true, false, true give 2.
            int count = 0;

            for (int i = 0; i < this.m_lstAdrGroup.Count; i++)
            {
                if (this.m_lstAdrGroup[i].Checked)
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// アドレス帳入力情報の妥当性チェックを行う。
        /// </summary>
        /// <returns>妥当性チェック結果 true:正常 false:異常</returns>
        private bool CheckValidation()
        {
            // Message parameters are built fresh on each call, so a message never carries labels
            // left over from an earlier check.
            List<string> lstPram = new List<string>();
            string chkStr;

            // Only the half-width space is trimmed, and the trimmed text is written back into each
            // box. Every later check, and the request body, sees exactly what is shown on screen.
            txtName.Text = txtName.Text.Trim(' ');
            txtNameKana.Text = txtNameKana.Text.Trim(' ');
            // Writing trimmed text back raises TextChanged whenever the text actually changes, so
            // Controls_OnChanged re-evaluates the Add button during validation.
            txtEmail.Text = txtEmail.Text.Trim(' ');
            txtEmail2.Text = txtEmail2.Text.Trim(' ');
            txtEmail3.Text = txtEmail3.Text.Trim(' ');

            // 名称チェック
            chkStr = this.txtName.Text;

            // Length counts UTF-16 chars. A name of 1024 chars passes and one of 1025 is rejected.
            // lstPram starts empty and each failing branch returns, so the message only ever gets
            // this field's label and limit.
            if (1024 < chkStr.Length)
            {
                // 文字数が1024文字を超えた場合
                lstPram.Add("氏名");
                // MEPCN005 takes two parameters, the field label and its limit written as text, so
                // Convert.ToString(1024) supplies "1024".
                lstPram.Add(Convert.ToString(1024));
                VELRINIXPublic.MsgBox(Bratadex.VELRINIXMessageCode.MEPCN005, lstPram);

                return false;
            }

            // The name reading has the same 1024-character limit as the name, and the same message
            // is shown with its own label.
            chkStr = this.txtNameKana.Text;

            if (1024 < chkStr.Length)
            {
                // 文字数が1024文字を超えた場合
                lstPram.Add("氏名（ふりがな）");
                lstPram.Add(Convert.ToString(1024));
                VELRINIXPublic.MsgBox(Bratadex.VELRINIXMessageCode.MEPCN005, lstPram);

                return false;
            }

            // The first address is required. Its format is checked before its length, so a
            // malformed 300-character address gets the format message MEPCN006, not the length
            // message.
            chkStr = this.txtEmail.Text;

            // E-Mailチェック
            if (VELRINIXPublic.CheckEMailAddr(chkStr, true) == false)
            {
                // フォーマットが異常
                lstPram.Add("メールアドレス");
                VELRINIXPublic.MsgBox(Bratadex.VELRINIXMessageCode.MEPCN006, lstPram);

                return false;
            }

            // E-Mailチェック(長さ)
            if (256 < chkStr.Length)
            {
                // 文字数が256文字を超えた場合
                lstPram.Add("メールアドレス");
                lstPram.Add(Convert.ToString(256));
                VELRINIXPublic.MsgBox(Bratadex.VELRINIXMessageCode.MEPCN005, lstPram);

                return false;
            }

            // The second address is optional. After trimming, an empty box skips both checks and
            // is still sent as an empty string in the address array.
            chkStr = this.txtEmail2.Text;

            // E-Mailチェック(2)
            if (0 < chkStr.Length)
            {
                // Format and length are checked only for non-empty text. A well-formed
                // 257-character address passes the format check here and is then rejected on
                // length.
                if (VELRINIXPublic.CheckEMailAddr(chkStr, true) == false)
                {
                    // フォーマットが異常
                    lstPram.Add("メールアドレス2");
                    VELRINIXPublic.MsgBox(Bratadex.VELRINIXMessageCode.MEPCN006, lstPram);

                    return false;
                }
                else
                {
                    // E-Mailチェック(2)(長さ)
                    if (256 < chkStr.Length)
                    {
                        // 文字数が256文字を超えた場合
                        lstPram.Add("メールアドレス2");
                        lstPram.Add(Convert.ToString(256));
                        VELRINIXPublic.MsgBox(Bratadex.VELRINIXMessageCode.MEPCN005, lstPram);

                        return false;
                    }
                }
            }

            // The third address follows the same optional rule as the second one.
            chkStr = this.txtEmail3.Text;

            // E-Mailチェック(3)
            if (0 < chkStr.Length)
            {
                if (VELRINIXPublic.CheckEMailAddr(chkStr, true) == false)
                {
                    // フォーマットが異常
                    lstPram.Add("メールアドレス3");
                    VELRINIXPublic.MsgBox(Bratadex.VELRINIXMessageCode.MEPCN006, lstPram);

                    return false;
                }
                else
                {
                    // E-Mailチェック(3)(長さ)
                    if (256 < chkStr.Length)
                    {
                        // 文字数が256文字を超えた場合
                        lstPram.Add("メールアドレス3");
                        lstPram.Add(Convert.ToString(256));
                        VELRINIXPublic.MsgBox(Bratadex.VELRINIXMessageCode.MEPCN005, lstPram);

                        return false;
                    }
                }
            }

            // The limit is on checked groups only. Exactly 50 passes and 51 is rejected. The flags
            // come from m_lstAdrGroup as updated by OnGridRowCommanded, not from the grid cells.
            if (50 < this.GetGroupCheckedCount())
            {
                // グループを50個より多くチェックすると、エラー
                VELRINIXPublic.MsgBox(Bratadex.VELRINIXMessageCode.MEPCN007, null);
                // MEPCN007 is shown with a null parameter list because its text needs no label or
                // limit.
                return false;
            }

            // True is reached only after every field and the group count have passed, and every
            // text box now holds its trimmed value.
            return true;
        }

        /// <summary>
        /// グループ追加入力情報の妥当性チェックを行う。
        /// </summary>
        /// <returns>妥当性チェック結果 true:正常 false:異常</returns>
        private bool CheckValidation2()
        {
            List<string> lstPram = new List<string>();
            string chkStr;

            // 名称取得
            this.txtAddGroup.Text = this.txtAddGroup.Text.Trim(' ');
            // The trimmed value is written back, so the group-creation request sends exactly what
            // this check measured. For example, "  営業部 " becomes "営業部", which has length 3 and
            // passes.
            chkStr = this.txtAddGroup.Text;

            // The group name allows at most 16 chars after trimming. 16 passes and 17 is rejected.
            if (16 < chkStr.Length)
            {
                // 文字数が16文字を超えた場合
                lstPram.Add("グループ名");
                lstPram.Add(Convert.ToString(16));
                // This check does not reject an empty name. An all-space name is kept out only
                // because txtAddGroup_OnChanged leaves the Execute button disabled.
                VELRINIXPublic.MsgBox(Bratadex.VELRINIXMessageCode.MEPCN005, lstPram);

                return false;
            }

            return true;
        }

        /// <summary>
        /// 自動削除事前メール通知画面（アドレス帳検索）に、作成したアドレス帳の通知先を反映します。
        /// </summary>
        /// <param name="cNotification">自動削除事前メール通知情報クラス</param>
        /// <returns>true:正常 false:異常</returns>
        private bool AddMember(CAutoDeleteNotification cNotification)
        {
            FBSPRON0200 frm = null;

            // GetExForm is asked for the FBSPRON0200 instance, and that screen's own AddMember
            // decides the result.
            frm = VELRINIXPublic.GetExForm(typeof(FBSPRON0200)) as FBSPRON0200;
            bool result = frm.AddMember(cNotification);

            // The other screen's result is returned unchanged.
            return result;
        }

        /// <summary>
        /// アドレス帳作成要求を行う
        /// </summary>
        /// <returns>異常発生時は0</returns>
        private unsafe int AddressBookAdd_Request()
        {
            List<string> lstGroup;
            string[] strAddress;
            string[] strGroup;

            CAddressBookAddRoot AddressBook = null;
            CAddressBookAddAdr stAddress;

            string cstrName;
            string cstrNameKana;

            // All locals start as null and are assigned fresh below, so nothing carries over
            // between clicks.
            cstrName = cstrNameKana = null;
            strAddress = null;
            lstGroup = null;
            strGroup = null;
            stAddress = null;

            // アドレス帳ルート情報を作成
            AddressBook = new CAddressBookAddRoot();

            // 名称
            cstrName = Convert.ToString(this.txtName.Text);

            // フリガナ
            cstrNameKana = Convert.ToString(this.txtNameKana.Text);

            // メールアドレス
            strAddress = new string[3] { this.txtEmail.Text, this.txtEmail2.Text, this.txtEmail3.Text };

            // グループID
            lstGroup = new List<string>();
            // Group IDs are collected in list order, keeping only checked entries. With nothing
            // checked, strGroup becomes an empty array, not null.
            for (int i = 0; i < this.m_lstAdrGroup.Count; i++)
            {
                if (this.m_lstAdrGroup[i].Checked)
                {
                    lstGroup.Add(this.m_lstAdrGroup[i].GroupId);
                }
            }

            // The list is copied into a fixed-size array because CAddressBookAddAdr takes the
            // group IDs as string[].
            strGroup = new string[lstGroup.Count];
            for (int i = 0; i < lstGroup.Count; i++)
            {
                strGroup[i] = lstGroup[i];
            }

            // The root holds a single address entry built from the trimmed name, reading, three
            // addresses and the checked group IDs.
            stAddress = new CAddressBookAddAdr(cstrName, cstrNameKana, strAddress, strGroup);
            AddressBook.AddressList.Address.Add(stAddress);

            // アドレス帳作成情報クラスのプロパティに、情報をコピーする
            this.m_AddressBookAdd.SessionId = VELRINIXPublic.GetLoginInfo().SessionID;
            // The session ID comes from the current login info and the terminal authentication
            // value from the connection settings; both are read on every request.
            this.m_AddressBookAdd.TerminalAuthId = VELRINIXPublic.GetConnectSettings();
            // A new root object is assigned on every call, so the reused request object never
            // sends an entry from an earlier click.
            this.m_AddressBookAdd.AddressBook = AddressBook;

            // アドレス帳作成要求
            m_AddressBookAdd.AsyncRequest();

            // AsyncRequest starts the request and this method returns at once. The outcome arrives
            // later through the result handler attached in the constructor.
            return 0;
        }

        /// <summary>
        /// アドレス帳グループ作成要求を行う
        /// </summary>
        /// <returns>異常発生時は0</returns>
        private unsafe int AddressBookGroup_Request()
        {
            // アドレス帳グループ作成情報クラスのプロパティにアドレス帳グループ情報をコピーする
            this.m_AddressBookGroup.SessionId = VELRINIXPublic.GetLoginInfo().SessionID;
            this.m_AddressBookGroup.TerminalAuthId = VELRINIXPublic.GetConnectSettings();
            // The text box was already trimmed by CheckValidation2, so the group name sent here is
            // the trimmed value.
            this.m_AddressBookGroup.GroupName = this.txtAddGroup.Text;

            // アドレス帳グループ作成要求
            m_AddressBookGroup.AsyncRequest();

            // As with the entry request, only the request start happens here. The result comes
            // back through the group handler attached in the constructor.
            return 0;
        }

        #region Control Event

        /// <summary>
        /// 各コントロールの表示切替
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Controls_OnChanged(object sender, EventArgs e)
        {
            // 「追加」ボタン [ 氏名、メールアドレスが未入力時は使用不可 / 初期：使用不可 ]
            if (!string.IsNullOrEmpty(this.txtName.Text.Trim(' ')) && !string.IsNullOrEmpty(this.txtEmail.Text.Trim(' ')))
            {
                // Both required fields must be non-empty after trimming. For example, a name of "
                // " leaves the button disabled even if an address is typed.
                this.btnAdd.Enabled = true;
            }
            else
            {
                // Trim is applied only for this test; the text in the boxes is not changed here.
                this.btnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// グループ名追加テキストボックスの入力状況によって、その他コントロールの表示切替
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txtAddGroup_OnChanged(object sender, EventArgs e)
        {
            // 「実行」ボタン [ 追加用グループ名テキストボックスが未入力時は使用不可 / 初期：使用不可 ]
            if (string.IsNullOrEmpty(this.txtAddGroup.Text.Trim(' ')))
            {
                // An all-space group name counts as empty, so the Execute button stays disabled
                // for it.
                this.btnAddGroup.Enabled = false;
            }
            else
            {
                this.btnAddGroup.Enabled = true;
            }
        }

        /// <summary>
        /// 「実行」ボタンをクリックした時のイベントを通知します。
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnAddGroup_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            // CheckValidation2 trims txtAddGroup in place, which can raise TextChanged and
            // re-evaluate this button before the request is sent.
            if (CheckValidation2() == false)
            {
                // On failure the only thing shown is the message box; no processing screen appears
                // and no request is sent.
                return;
            }

            // The processing screen is shown before the request is sent, so the result handler
            // runs while it is up.
            this.dispProcessingScreen("処理中", true);

            // アドレス帳グループ作成要求
            this.AddressBookGroup_Request();
        }

        /// <summary>
        /// 「閉じる」ボタンをクリックした時のイベントを通知します。
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnClose_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            // 自画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 「通知先に追加」ボタンをクリックした時のイベントを通知します。
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnAdd_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            if (CheckValidation() == false)
            {
                return;
            }

            // Validation must pass before the processing screen is shown. A failed check returns
            // with only the message box shown.
            this.dispProcessingScreen("処理中", true);

            // アドレス帳作成要求
            AddressBookAdd_Request();
        }

        #endregion Control Event

        #region Grid Event

        /// <summary>
        /// グリッド行が描画された時のイベント。
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントデータ</param>
        private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            CGridRow row = e.RowLayouted;

            int index = row.RealRow;
            // RealRow is range-checked against the list before indexing, so rows the grid lays out
            // beyond the data are left untouched.
            if ((0 <= index) && (index < this.m_lstAdrGroup.Count))
            {
                CAdrGroup data = this.m_lstAdrGroup[index];

                row.Cell[1].Ctrl.Text = data.GroupName;

                CGridCellCheckBox cell1 = row.Cell[0].Ctrl as CGridCellCheckBox;
                // The checkbox is restored from the stored flag each time the row is laid out, so
                // a redrawn row keeps its earlier selection.
                cell1.CheckBox.Checked = data.Checked;
            }
        }

        /// <summary>
        /// クリックなどのイベント通知。
        /// </summary>
        /// <param name="sender">イベント通知者</param>
        /// <param name="e">イベントデータ</param>
        private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            // b holds the new checkbox state; only CheckOn and CheckOff assign it a meaningful
            // value.
            int index = 0;
            Boolean b = false;
            CAdrGroup data = null;

            CGridRow row = e.RowCommanded;

            index = row.RealRow;
            // The same range check as in OnGridRowLayouted keeps a RealRow with no backing entry
            // from indexing past the list.
            if ((0 <= index) && (index < this.m_lstAdrGroup.Count))
            {
                switch (e.Command)
                {
                    // CheckOn and CheckOff share one branch, and the command decides whether the
                    // flag becomes true or false.
                    case GridRowCommand.CheckOn:
                    case GridRowCommand.CheckOff:
                        data = this.m_lstAdrGroup[index];
                        if (e.Command == GridRowCommand.CheckOn)
                        {
                            b = true;
                        }
                        else
                        {
                            b = false;
                        }

                        // The flag is written into the entry of m_lstAdrGroup. That list is the
                        // same object the caller passed to ShowDialog1, not a copy, so the
                        // caller's list holds the selection after the dialog closes.
                        data.Checked = b;
                        break;
                    // Any other grid command leaves the group flags untouched.
                    default:
                        break;
                }
            }
        }
        #endregion Grid Event

        /// <summary>
        /// FBSPRON0220 クラスのインスタンスを初期化します。
        /// </summary>
        public FBSPRON0220()
        {
            #region InitializeComponentLocked
            // If anything in initialization throws, the finally block disposes the half-built form
            // and the exception still propagates to the caller.
            bool bInitialized = false;
            // bInitialized is set only as the last step of the try block, so the finally block can
            // tell whether construction completed.
            try
            {
                //
                // Windows フォーム デザイナ サポートに必要です。
                //
                this.InitializeComponent();

                // クラスのデータメンバを初期化
                this.m_lstAdrGroup = null;

                // Each request object is created once per form and reused for every click. Its
                // result handler is attached only once, below.
                this.m_AddressBookAdd = new CInterfaceAddressBookAdd();
                // Both request objects exist before their result handlers are attached below;
                // attaching in the other order would dereference null.
                this.m_AddressBookGroup = new CInterfaceAddressBookGroup();


                // コントロールイベントの追加
                // 各コントロール
                txtName.TextChanged += new EventHandler(this.Controls_OnChanged);
                // Only the name and first address drive the Add button. The reading and the other
                // addresses are optional, so they are not hooked.
                txtEmail.TextChanged += new EventHandler(this.Controls_OnChanged);

                // グループ名追加テキストボックスの入力状況によって、その他コントロールの表示切替
                this.txtAddGroup.TextChanged += new EventHandler(this.txtAddGroup_OnChanged);


                // 「実行」ボタン
                this.btnAddGroup.Command += new ButtonCommandHandler(this.btnAddGroup_OnCommand);

                // 「閉じる」ボタン
                this.btnClose.Command += new ButtonCommandHandler(this.btnClose_OnCommand);

                // 「通知先に追加」ボタン
                this.btnAdd.Command += new ButtonCommandHandler(this.btnAdd_OnCommand);



                // グリッドコントロールイベントの追加
                this.grdGroup.GridRowLayouted += new GridRowLayoutedHandler(this.OnGridRowLayouted);
                // The layout handler fills each row from the list and the command handler writes
                // checkbox changes back, so the grid and m_lstAdrGroup stay in step in both
                // directions.
                this.grdGroup.GridRowCommanded += new GridRowCommandedHandler(this.OnGridRowCommanded);


                // アドレス帳作成要求結果受信イベント追加
                this.m_AddressBookAdd.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.AddressBookAdd_OnAsyncRequestResultRetrieved);

                // アドレス帳グループ作成要求結果受信イベント追加
                this.m_AddressBookGroup.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.AddressBookGroup_OnAsyncRequestResultRetrieved);


                // 初期化正常
                bInitialized = true;
            }
            finally
            {
                // コンストラクタで異常が起きたら破棄
                if (bInitialized == false)
                {
                    // インスタンスを破棄する
                    base.Dispose(true);
                }
            }
            #endregion InitializeComponentLocked
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed first. base.Dispose always runs, even if that throws.
            if (disposing)
            {
                // Only the disposing path touches components; the finalizer path goes straight to
                // base.Dispose.
                try
                {
                    // コンポーネント破棄
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPRON0220));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.pnlDisplayList = new System.Windows.Forms.Panel();
            this.imgRequired1 = new VELRINIXPictureBox();
            this.imgRequired2 = new VELRINIXPictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblNameKana = new System.Windows.Forms.Label();
            this.txtNameKana = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmail2 = new System.Windows.Forms.Label();
            this.txtEmail2 = new System.Windows.Forms.TextBox();
            this.lblEmail3 = new System.Windows.Forms.Label();
            this.txtEmail3 = new System.Windows.Forms.TextBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.grdGroup = new FBSPRON0220_Grid();
            this.lblAddGroup = new System.Windows.Forms.Label();
            this.txtAddGroup = new System.Windows.Forms.TextBox();
            this.btnAddGroup = new FBSPROP0050_ImageButton();
            this.lblSupplement1 = new System.Windows.Forms.Label();
            this.lblSupplement2 = new System.Windows.Forms.Label();
            this.lblSupplement3 = new System.Windows.Forms.Label();
            this.lblSupplement4 = new System.Windows.Forms.Label();
            this.btnClose = new FBSPROP0050_ImageButton();
            this.btnAdd = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.pnlDisplayList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).BeginInit();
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
            this.lblTitle.Text = "自動削除事前メール通知　通知先作成";
            // 
            // pnlDisplayList
            // 
            this.pnlDisplayList.AutoScroll = true;
            this.pnlDisplayList.BackColor = System.Drawing.Color.White;
            this.pnlDisplayList.Controls.Add(this.imgRequired1);
            this.pnlDisplayList.Controls.Add(this.imgRequired2);
            this.pnlDisplayList.Controls.Add(this.lblName);
            this.pnlDisplayList.Controls.Add(this.txtName);
            this.pnlDisplayList.Controls.Add(this.lblNameKana);
            this.pnlDisplayList.Controls.Add(this.txtNameKana);
            this.pnlDisplayList.Controls.Add(this.lblEmail);
            this.pnlDisplayList.Controls.Add(this.txtEmail);
            this.pnlDisplayList.Controls.Add(this.lblEmail2);
            this.pnlDisplayList.Controls.Add(this.txtEmail2);
            this.pnlDisplayList.Controls.Add(this.lblEmail3);
            this.pnlDisplayList.Controls.Add(this.txtEmail3);
            this.pnlDisplayList.Controls.Add(this.lblGroup);
            this.pnlDisplayList.Controls.Add(this.grdGroup);
            this.pnlDisplayList.Controls.Add(this.lblAddGroup);
            this.pnlDisplayList.Controls.Add(this.txtAddGroup);
            this.pnlDisplayList.Controls.Add(this.btnAddGroup);
            this.pnlDisplayList.Controls.Add(this.lblSupplement1);
            this.pnlDisplayList.Controls.Add(this.lblSupplement2);
            this.pnlDisplayList.Controls.Add(this.lblSupplement3);
            this.pnlDisplayList.Controls.Add(this.lblSupplement4);
            this.pnlDisplayList.Location = new System.Drawing.Point(80, 67);
            this.pnlDisplayList.Name = "pnlDisplayList";
            this.pnlDisplayList.Size = new System.Drawing.Size(682, 370);
            this.pnlDisplayList.TabIndex = 10;
            // 
            // imgRequired1
            // 
            this.imgRequired1.BackColor = System.Drawing.Color.White;
            this.imgRequired1.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired1.Image")));
            this.imgRequired1.Location = new System.Drawing.Point(50, 11);
            this.imgRequired1.Name = "imgRequired1";
            this.imgRequired1.Size = new System.Drawing.Size(31, 16);
            this.imgRequired1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgRequired1.TabIndex = 41;
            this.imgRequired1.TabStop = false;
            // 
            // imgRequired2
            // 
            this.imgRequired2.BackColor = System.Drawing.Color.White;
            this.imgRequired2.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired2.Image")));
            this.imgRequired2.Location = new System.Drawing.Point(89, 111);
            this.imgRequired2.Name = "imgRequired2";
            this.imgRequired2.Size = new System.Drawing.Size(31, 16);
            this.imgRequired2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgRequired2.TabIndex = 42;
            this.imgRequired2.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(20, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 21);
            this.lblName.TabIndex = 11;
            this.lblName.Text = "氏名";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(166, 9);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(480, 19);
            this.txtName.TabIndex = 12;
            // 
            // lblNameKana
            // 
            this.lblNameKana.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNameKana.Location = new System.Drawing.Point(20, 59);
            this.lblNameKana.Name = "lblNameKana";
            this.lblNameKana.Size = new System.Drawing.Size(100, 21);
            this.lblNameKana.TabIndex = 13;
            this.lblNameKana.Text = "氏名（ふりがな）";
            this.lblNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNameKana
            // 
            this.txtNameKana.Location = new System.Drawing.Point(166, 59);
            this.txtNameKana.Name = "txtNameKana";
            this.txtNameKana.Size = new System.Drawing.Size(480, 19);
            this.txtNameKana.TabIndex = 14;
            // 
            // lblEmail
            // 
            this.lblEmail.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEmail.Location = new System.Drawing.Point(20, 109);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(100, 21);
            this.lblEmail.TabIndex = 15;
            this.lblEmail.Text = "メールアドレス";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(166, 109);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(480, 19);
            this.txtEmail.TabIndex = 16;
            // 
            // lblEmail2
            // 
            this.lblEmail2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEmail2.Location = new System.Drawing.Point(21, 159);
            this.lblEmail2.Name = "lblEmail2";
            this.lblEmail2.Size = new System.Drawing.Size(100, 21);
            this.lblEmail2.TabIndex = 17;
            this.lblEmail2.Text = "メールアドレス2";
            this.lblEmail2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmail2
            // 
            this.txtEmail2.Location = new System.Drawing.Point(166, 159);
            this.txtEmail2.Name = "txtEmail2";
            this.txtEmail2.Size = new System.Drawing.Size(480, 19);
            this.txtEmail2.TabIndex = 18;
            // 
            // lblEmail3
            // 
            this.lblEmail3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEmail3.Location = new System.Drawing.Point(21, 194);
            this.lblEmail3.Name = "lblEmail3";
            this.lblEmail3.Size = new System.Drawing.Size(100, 21);
            this.lblEmail3.TabIndex = 19;
            this.lblEmail3.Text = "メールアドレス3";
            this.lblEmail3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEmail3.Click += new System.EventHandler(this.lblEmail3_Click);
            // 
            // txtEmail3
            // 
            this.txtEmail3.Location = new System.Drawing.Point(166, 194);
            this.txtEmail3.Name = "txtEmail3";
            this.txtEmail3.Size = new System.Drawing.Size(480, 19);
            this.txtEmail3.TabIndex = 20;
            // 
            // lblGroup
            // 
            this.lblGroup.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroup.Location = new System.Drawing.Point(21, 229);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(100, 21);
            this.lblGroup.TabIndex = 21;
            this.lblGroup.Text = "グループ";
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdGroup
            // 
            this.grdGroup.BackColor = System.Drawing.Color.Transparent;
            this.grdGroup.CellClick = false;
            this.grdGroup.Location = new System.Drawing.Point(166, 229);
            this.grdGroup.Name = "grdGroup";
            this.grdGroup.Size = new System.Drawing.Size(480, 175);
            this.grdGroup.TabIndex = 22;
            // 
            // lblAddGroup
            // 
            this.lblAddGroup.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAddGroup.Location = new System.Drawing.Point(166, 416);
            this.lblAddGroup.Name = "lblAddGroup";
            this.lblAddGroup.Size = new System.Drawing.Size(480, 21);
            this.lblAddGroup.TabIndex = 23;
            this.lblAddGroup.Text = "新たにグループ名を追加する場合は入力してください。";
            this.lblAddGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAddGroup
            // 
            this.txtAddGroup.Location = new System.Drawing.Point(166, 440);
            this.txtAddGroup.Name = "txtAddGroup";
            this.txtAddGroup.Size = new System.Drawing.Size(410, 19);
            this.txtAddGroup.TabIndex = 24;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.AutoSize = true;
            this.btnAddGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddGroup.BackColor = System.Drawing.Color.White;
            this.btnAddGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddGroup.Enabled = false;
            this.btnAddGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnAddGroup.Image")));
            this.btnAddGroup.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAddGroup.ImageHover")));
            this.btnAddGroup.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddGroup.ImageNormal")));
            this.btnAddGroup.Location = new System.Drawing.Point(576, 433);
            this.btnAddGroup.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(72, 30);
            this.btnAddGroup.TabIndex = 25;
            // 
            // lblSupplement1
            // 
            this.lblSupplement1.BackColor = System.Drawing.Color.White;
            this.lblSupplement1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupplement1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblSupplement1.Location = new System.Drawing.Point(166, 30);
            this.lblSupplement1.Name = "lblSupplement1";
            this.lblSupplement1.Size = new System.Drawing.Size(200, 14);
            this.lblSupplement1.TabIndex = 31;
            this.lblSupplement1.Text = "1024文字以内";
            this.lblSupplement1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplement2
            // 
            this.lblSupplement2.BackColor = System.Drawing.Color.White;
            this.lblSupplement2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupplement2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblSupplement2.Location = new System.Drawing.Point(166, 80);
            this.lblSupplement2.Name = "lblSupplement2";
            this.lblSupplement2.Size = new System.Drawing.Size(200, 14);
            this.lblSupplement2.TabIndex = 32;
            this.lblSupplement2.Text = "1024文字以内";
            this.lblSupplement2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplement3
            // 
            this.lblSupplement3.BackColor = System.Drawing.Color.White;
            this.lblSupplement3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupplement3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblSupplement3.Location = new System.Drawing.Point(166, 130);
            this.lblSupplement3.Name = "lblSupplement3";
            this.lblSupplement3.Size = new System.Drawing.Size(200, 14);
            this.lblSupplement3.TabIndex = 33;
            this.lblSupplement3.Text = "メールアドレス形式256文字以内";
            this.lblSupplement3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplement4
            // 
            this.lblSupplement4.BackColor = System.Drawing.Color.White;
            this.lblSupplement4.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupplement4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblSupplement4.Location = new System.Drawing.Point(166, 461);
            this.lblSupplement4.Name = "lblSupplement4";
            this.lblSupplement4.Size = new System.Drawing.Size(200, 14);
            this.lblSupplement4.TabIndex = 34;
            this.lblSupplement4.Text = "16文字以内";
            this.lblSupplement4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btnAdd.Location = new System.Drawing.Point(614, 452);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(158, 43);
            this.btnAdd.TabIndex = 93;
            // 
            // FBSPRON0220
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(834, 520);
            this.Controls.Add(this.pnlDisplayList);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPRON0220";
            this.ShowIcon = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.pnlDisplayList.ResumeLayout(false);
            this.pnlDisplayList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The designer attaches this to the third address label's Click event, and its body does
        /// nothing, so clicking that label has no effect.
        /// </summary>
        private void lblEmail3_Click(object sender, EventArgs e)
        {

        }
    }
}
