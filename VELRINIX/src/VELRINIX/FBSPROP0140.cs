/*
 * Shows a confirmation screen for cancelling one My Number collection request and sends the
 * cancellation when the user confirms. Show1 stores the session ID, terminal auth ID and request
 * ID, then shows the form. Its Load event opens a processing screen and sends one get request.
 * That request's result handler fills the header fields through loadResult and the target grid
 * through dispScreen and dispScreen2. The returned Employee array is paged locally, 100 per page,
 * into m_lstClcTgtList, which OnGridRowLayouted reads row by row. The cancel button sends a delete
 * request whose handler, on success, hides this form and opens FBSPROP0141, while the back button
 * returns to the caller.
 */
using System;
using System.Drawing;
using System.Security;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Bratadex;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.Thread;
using Bratadex.Http.ResponseData;
using Bratadex.Data;
using Bratadex.Delegate;
using Bratadex.EventArgs;
using Bratadex.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// マイナンバー収集依頼・取消確認画面
    /// 
    /// </summary>
    public partial class FBSPROP0140 : VELRINIXExForm
    {
#region メンバ

        /// <summary>
        /// セッションID
        /// </summary>
        private String m_strSessionId;

        /// <summary>
        /// 端末認証ID
        /// </summary>
        private String m_strTerminalAuthId;

        /// <summary>
        /// 呼び出し元のフォーム
        /// </summary>
        private VELRINIXExForm m_frmBackTo;

        /// <summary>
        /// ページオフセット
        /// </summary>
        private int lPageOffset;

        /// <summary>
        /// Set to 0 in the constructor; the last page number the user sees is held on
        /// pgPaging.LastPage, which dispScreen computes from the target total.
        /// </summary>
        private int lLastPage;

        /// <summary>
        /// リクエストID(引き渡し)
        /// </summary>
        private String m_strRequestID;

        /// <summary>
        /// 収集対象者一覧（グリッド）
        /// </summary>
        private CGridSingle gsCollectSubjectList;

        /// <summary>
        /// 収集依頼状況
        /// </summary>
        private CMNCollectionState m_CollectionState;

        /// <summary>
        /// 収集対象者保持用
        /// </summary>
        private List<CMNCollectionTarget> m_lstClcTgtList;    

        /// <summary>
        /// HTTPマイナンバー収集依頼状況情報取得（インターフェース）
        /// </summary>
        private CInterfaceMyNumberGetRequest m_MyNumberGetRequest;

        /// <summary>
        /// マイナンバー収集依頼状況情報（XML）
        /// </summary>
        private CMyNumberRequestRoot xmlMyNumberRequest;

        /// <summary>
        /// マイナンバー収集依頼取消情報（インターフェース）
        /// </summary>
        private CInterfaceMyNumberDeleteRequest m_MyNumberDeleteRequest;

#endregion


#region コントロール

        /// <summary>
        /// These controls are created and placed in InitializeComponent, which the constructor
        /// calls before touching any of them.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXPictureBox picAttention;
        private VELRINIXLabel lblAttention1;
        private VELRINIXLabel lblAttention2;
        /// <summary>
        /// lstRegisterList is a scrolling panel that hosts the request fields, the purpose popup,
        /// the pager and the grid container, so positions given inside it are panel coordinates.
        /// </summary>
        private System.Windows.Forms.Panel lstRegisterList;
        private System.Windows.Forms.Label lblHeadTitle;
        private System.Windows.Forms.Label lblHeadPurpose;
        private System.Windows.Forms.Label lblHeadCollectSubject;
        private System.Windows.Forms.Label lblHeadCollectPeriod;
        private System.Windows.Forms.Label lblHeadComment;
        private System.Windows.Forms.TextBox txtItemTitle;
        private System.Windows.Forms.RichTextBox txtItemPurpose;
        private System.Windows.Forms.Label lblItemSubject;
        private System.Windows.Forms.Label lblItemPeriodBefore;
        private System.Windows.Forms.Label lblSeparator1;
        private System.Windows.Forms.Label lblItemPeriodAfter;
        private System.Windows.Forms.RichTextBox txtItemComment;
        /// <summary>
        /// txtItemPurpose2 is a hidden multiline popup, 480 by 180 at (166, 34), laid over the
        /// one-line purpose box at (166, 38). Its text is set in code, and MaxLength limits only
        /// what a user types, so the value 4 does not shorten it.
        /// </summary>
        private System.Windows.Forms.TextBox txtItemPurpose2;
        private VELRINIXImageLabelButton btnDropList;
        /// <summary>
        /// pgPaging starts with CurrPage 1 and LastPage 1 from the designer until dispScreen sets
        /// LastPage; its CurrPageChanged event moves lPageOffset and redraws the grid.
        /// </summary>
        private FBSPROP0050_Page pgPaging;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnCancel;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components;

#endregion


#region パブリックメソッド

        /// <summary>
        /// 画面表示
        /// 
        /// </summary>
        /// <param name="strSessionId">セッションID</param>
        /// <param name="strTerminalAuthId">端末認証ID</param>
        /// <param name="strRequestID">マイナンバー収集依頼ID</param>
        /// <param name="frmBackTo">呼び出し元画面</param>
        /// <returns></returns>
        public unsafe bool Show1(String strSessionId, String strTerminalAuthId,
                          String strRequestID, VELRINIXExForm frmBackTo)
        {
            // Filled from this.Location only when a live caller is given; otherwise the form keeps
            // its own position.
            Point location;

            // 必須項目チェック
            if ((null == strSessionId) || (String.Empty == strSessionId))
                return false;

            // The terminal auth ID is not checked and may be stored as null or empty.
            if ((null == strRequestID) || (String.Empty == strRequestID))
                return false;

            // 呼び出し元画面があれば保持しておく
            if (null != frmBackTo)
                m_frmBackTo = frmBackTo;

            // 受け取った値を保持しておく
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_strRequestID = strRequestID;

            // A fresh state object is made on each call. The get result handler fills it through
            // SetCollectionState, and the delete request later reads its RequestID.
            m_CollectionState = new CMNCollectionState();

            // Hands the shared connection, client and login settings from CParam to the base form
            // before the Load event can send the first request.
            setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
            setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
            setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

            if (null != frmBackTo)
            {
                if (false == frmBackTo.IsDisposed)
                {
                    // Opens this screen where the caller stood. A disposed caller is skipped
                    // because reading its position is not safe.
                    this.Location = frmBackTo.Location;
                    location = this.Location;
                    this.setLocation(location);
                }
            }

            // The values above must be set before this call: the first Show raises Load, and
            // Form_Load sends the get request using m_strRequestID, m_strSessionId and
            // m_strTerminalAuthId.
            base.Show();

            this.Activate();
            // Clears focus so no field starts highlighted.
            this.ActiveControl = null;

            // true means only that the inputs passed the checks and the form was shown; the
            // outcome of the data fetch is not reflected here.
            return true;
        }

#endregion


#region プライベートメソッド

        /// <summary>
        /// 【HTTP通信】マイナンバー収集依頼状況情報取得
        /// </summary>
        /// <returns>処理結果</returns>
        private int MyNumberGetRequest_Request()
        {
            // ヘッダー情報
            m_MyNumberGetRequest.RequestId = m_strRequestID;

            // セッション情報
            m_MyNumberGetRequest.SessionId = m_strSessionId;
            m_MyNumberGetRequest.TerminalAuthId = m_strTerminalAuthId;

            // リクエスト
            m_MyNumberGetRequest.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
            m_MyNumberGetRequest.Limit = 0;    // indexは先頭から
            // With offset 0 the request starts at the first target. dispScreen2 then pages through
            // the returned Employee array itself, so a page change sends no new request.
            m_MyNumberGetRequest.Offset = 0;

            // API通信
            m_MyNumberGetRequest.AsyncRequest();
            // Blocks until the call ends. The response arrives through the
            // OnAsyncRequestResultRetrieved handler registered in the constructor.
            m_MyNumberGetRequest.WaitForAsyncCompleted();

            // Always returns 0; the result of the call reaches the form only through the handler.
            return 0;
        }

        /// <summary>
        /// 【HTTP通信】マイナンバー収集依頼取消
        /// </summary>
        /// <returns>処理結果</returns>
        private int MyNumberDeleteRequest_Request()
        {
            // ヘッダー情報
            m_MyNumberDeleteRequest.RequestId = m_CollectionState.RequestID;

            // セッション情報
            m_MyNumberDeleteRequest.SessionId = m_strSessionId;
            m_MyNumberDeleteRequest.TerminalAuthId = m_strTerminalAuthId;

            // API通信
            m_MyNumberDeleteRequest.AsyncRequest();
            // Blocks until the call ends. Its result is handled by the delete handler registered
            // in the constructor.
            m_MyNumberDeleteRequest.WaitForAsyncCompleted();
            // Always returns 0; success or failure is decided in
            // MyNumberDeleteRequest_OnAsyncRequestResultRetrieved.
            return 0;
        }

        /// <summary>
        /// 表示内容設定
        /// 
        /// </summary>
        /// <returns>処理結果</returns>
        private int loadResult()
        {
            // Copies the state filled by SetCollectionState into the fields, replacing the
            // designer placeholder texts, so it must run after SetCollectionState in the get
            // handler.
            this.txtItemTitle.Text = m_CollectionState.Title;
            this.txtItemPurpose.Text = m_CollectionState.Purpose;
            // The same purpose text fills the single-line box and the larger popup opened by the
            // drop button.
            this.txtItemPurpose2.Text = m_CollectionState.Purpose;
            // The start and end of the collection period are shown as the strings held in the
            // state, with the designer's separator label between them.
            this.lblItemPeriodBefore.Text = m_CollectionState.RequestStart;
            this.lblItemPeriodAfter.Text = m_CollectionState.RequestEnd;
            this.txtItemComment.Text = m_CollectionState.Comment;

            // Always returns 0; the get handler ignores it.
            return 0;
        }

        /// <summary>
        /// ページ設定と一覧表示
        /// 
        /// </summary>
        /// <returns>処理結果</returns>
        private int dispScreen()
        {
            int lRecCount;
            int lMaxPage = 0;

            // 収集対象者数を取得
            lRecCount = decimal.ToInt32(this.xmlMyNumberRequest.Employees.Total);

            // 最終ページを算出
            lMaxPage = (int)(lRecCount / 100);
            // Rounds the page count up so a partial last page still counts. 250 targets give 2 + 1
            // = 3 pages, 200 give 2, and 0 give 0.
            if (0 != lRecCount % 100)
            {
                lMaxPage += 1;
            }

            // ページを設定
            this.pgPaging.LastPage = lMaxPage;
            // The pager counts pages from 1, while lPageOffset holds the page number minus one.
            // Page 1 therefore matches offset 0.
            this.pgPaging.CurrPage = 1;

            // 表示制御
            return dispScreen2(this.lPageOffset);
        }

        /// <summary>
        /// グリッド情報作成
        /// 
        /// </summary>
        /// <param name="lPageNumber">ページNo.</param>
        /// <returns>処理結果</returns>
        private int dispScreen2(int lPageNumber)
        {
            CMyNumberRequestEmployee cEmployee;
            CMNCollectionTarget cClcTgt;
            int lRecCount;
            int lIndex;

            lRecCount = 0;

            // xmlMyNumberRequest is null until the get handler stores a response. Without one,
            // lRecCount stays 0, the loop adds nothing, the grid gets 0 rows and the cancel button
            // is disabled.
            if (this.xmlMyNumberRequest != null)
            {
                // The loop is bounded by the server total, not by the length of the Employee
                // array. With Total 250 and offset 2, it reads indexes 200 to 249 and stops at
                // 250.
                lRecCount = decimal.ToInt32(this.xmlMyNumberRequest.Employees.Total);
            }

            // The list is emptied before it is refilled, so rows from the page shown before do not
            // remain.
            this.m_lstClcTgtList.Clear();

            // 100件分取得する
            for (int i = 0; i < 100; i++)
            {
                // Maps a zero-based page offset and a row position to an employee index. Offset 2
                // covers indexes 200 to 299.
                lIndex = (lPageNumber * 100) + i;
                // 収集対象者がいない場合には終了
                if (0 == lRecCount)
                {
                    break;
                }

                // インデックスは 0 起算だから >= を使用
                if (lIndex >= lRecCount)
                {
                    break;
                }

                // 収集対象者情報を取得
                cEmployee = this.xmlMyNumberRequest.Employees.Employee[lIndex];

                // 取得できなかったら次
                if (null == cEmployee)
                {
                    // A null entry is skipped without taking its place, so a page can hold fewer
                    // than 100 rows. The grid follows the list count, not 100.
                    continue;
                }

                // Each shown row gets its own target object built from the employee, so the grid
                // reads only m_lstClcTgtList and never the response.
                cClcTgt = new CMNCollectionTarget();
                cClcTgt.ControlNumber = cEmployee.ControlNumber;
                cClcTgt.Department = cEmployee.Department;
                // The name is shown as last name, one space, then first name. If either part is
                // null, only the other part and the space remain.
                cClcTgt.Name = cEmployee.LastName +" "+ cEmployee.FirstName;
                cClcTgt.Email = cEmployee.Email;

                this.m_lstClcTgtList.Add(cClcTgt);
            }

            // The grid row count comes from the list just built. OnGridRowLayouted reads the list
            // by RealRow, so the two must stay in step.
            this.gsCollectSubjectList.ComposeRows(this.m_lstClcTgtList.Count);
            this.gsCollectSubjectList.Layout();

            // 収集対象者がいない場合には、取消ボタンを有効にしない
            if (0 == lRecCount)
            {
                // The check uses the server total, not the rows on this page. A page whose entries
                // were all null still leaves cancel enabled when the total is above 0.
                this.btnCancel.Enabled = false;
            }
            else
            {
                this.btnCancel.Enabled = true;
            }

            // 処理中画面を閉じる
            if ((lPageNumber + 1) >= 1)
            {
                // For any offset of 0 or more the condition holds, so each call closes the
                // processing screen and repaints the form at once.
                this.hideProcessingScreen();
                this.Refresh();
            }

            return 0;
        }

#endregion


#region イベント

        /// <summary>
        /// フォームが最初に表示される前の処理を処理するイベント
        /// 
        /// </summary>
        /// <param name="sender">イベント元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // The processing screen stays open until dispScreen2 closes it.
            this.dispProcessingScreen("取得中", true);
            // The call waits for completion here, inside the Load event. On success the handler's
            // path through dispScreen2 closes the processing screen; on a failed or empty response
            // the handler closes it itself.
            this.MyNumberGetRequest_Request();
        }

        /// <summary>
        /// 戻るボタンクリック
        /// 
        /// </summary>
        /// <param name="sender">イベント元のオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            FBSPROP0100 frmSearch;

            // Without a caller there is nowhere to return to, so the form only closes.
            if (null == this.m_frmBackTo)
            {
                this.closeSelf();
                return;
            }

            // 最初に戻る場合、再検索する。
            this.m_frmBackTo.setLocation(this.Location);
            // The caller is moved to where this form stands, using the same two-step positioning
            // Show1 applies in the other direction. It is then shown and activated, and this form
            // closes last.
            this.m_frmBackTo.Location = this.Location;
            this.m_frmBackTo.Show();
            this.m_frmBackTo.Activate();

            // An exact type match is used, so a subclass of FBSPROP0100 is shown again but not
            // searched again.
            if (this.m_frmBackTo.GetType() == typeof(FBSPROP0100))
            {
                // オブジェクト変換
                frmSearch = this.m_frmBackTo as FBSPROP0100;
                // Search is run again on the FBSPROP0100 caller; callers of any other type are
                // only shown again.
                frmSearch.Search();
            }

            // 閉じる
            this.closeSelf();
        }

        /// <summary>
        /// 取消ボタンクリック
        /// 
        /// </summary>
        /// <param name="sender">イベント元のオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The processing screen opened here is closed at the start of the delete handler,
            // whatever the result.
            this.dispProcessingScreen("処理中", true);
            // Sends the cancel for m_CollectionState.RequestID, the value SetCollectionState wrote
            // in the get handler from m_strRequestID and the response.
            this.MyNumberDeleteRequest_Request();
        }

        /// <summary>
        /// ドロップリストボタンクリック
        /// 
        /// </summary>
        /// <param name="sender">イベント元のオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void btnDropList_Click(object sender, EventArgs e)
        {
            // BringToFront puts the popup above the one-line purpose box and the other panel
            // controls it covers, since it spans y 34 to 34 + 180 = 214, over the target label and
            // the top of the grid.
            this.txtItemPurpose2.BringToFront();
            this.txtItemPurpose2.Visible = true;
            // Captures the mouse so that a click outside the popup ends the capture and raises
            // MouseCaptureChanged.
            this.txtItemPurpose2.Capture = true;
        }

        /// <summary>
        /// マウスキャプチャ状態変更
        /// 
        /// </summary>
        /// <param name="sender">イベント元のオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void txtItemPurpose2_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Losing capture while the cursor is still inside the popup takes capture back and
            // keeps it open. Losing it with the cursor outside hides the popup, so a click outside
            // closes it.
            if (this.txtItemPurpose2.Visible == true)
            {
                // マウスの位置をスクリーン座標からコントロールのクライアント座標に変換
                Point cp = this.txtItemPurpose2.PointToClient(Cursor.Position);

                if (this.txtItemPurpose2.ClientRectangle.Contains(cp))
                {
                    this.txtItemPurpose2.Capture = true;
                }
                else
                {
                    this.txtItemPurpose2.Visible = false;
                }
            }
        }

        /// <summary>
        /// グリッド描画
        /// 
        /// </summary>
        /// <param name="sender">イベント元のオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            CGridRow cRow = null;
            CMNCollectionTarget cClcTgt;

            cRow = e.RowLayouted;

            // 実際の行数
            int lRealRow = cRow.RealRow;
            // RowCount is read from the list on each call, so after a page change each row is
            // checked against the new page's count.
            int RowCount = m_lstClcTgtList.Count;

            // Rows outside the current list keep their old text and are not filled in.
            if (0 <= lRealRow && lRealRow < RowCount)
            {
                cClcTgt = this.m_lstClcTgtList[lRealRow];
                // Cells 0 to 3 follow the order of the columns added in the constructor: number,
                // department, name, email.
                cRow.Cell[0].Ctrl.Text = cClcTgt.ControlNumber;
                cRow.Cell[1].Ctrl.Text = cClcTgt.Department;
                cRow.Cell[2].Ctrl.Text = cClcTgt.Name;
                cRow.Cell[3].Ctrl.Text = cClcTgt.Email;

            }
        }

        /// <summary>
        /// グリッド コマンド行
        /// 
        /// </summary>
        /// <param name="sender">イベント元のオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト</param>
        private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
        }

        // ページング フォーカス取得
        //
        private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
        {
        }

        // ページング 移動
        //
        private void pgPaging_OnCurrPageChanged(object sender, CPageChangedEventArgs e)
        {
  
            // ページ制御用項目設定
            this.lPageOffset = e.NewCurrPage - 1;
            
            // The offset is stored so that later redraws use the page the user chose.
            this.dispScreen2(this.lPageOffset);
        }

#endregion


#region コンストラクタ(FBSPROP0140)

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0140()
        {
            // Any exception during setup lands in the catch below. This includes a missing image
            // resource, because GetManifestResourceStream returns null for an unknown name and the
            // Bitmap constructor then throws.
            try
            {
                // Must run first: the grid container is created inside lstRegisterList, and the
                // buttons and pager receive images and handlers, all of which exist only after
                // this call.
                InitializeComponent();

                // メンバ初期化
                this.m_strSessionId = null;
                this.m_strTerminalAuthId = null;
                // Offset 0 makes the first rendering show page 1.
                this.lPageOffset = 0;
                this.lLastPage = 0;
                // Created before the grid's first ComposeRows and Layout below, because
                // OnGridRowLayouted reads this list.
                this.m_lstClcTgtList = new List<CMNCollectionTarget>();

                this.xmlMyNumberRequest = null;

                // APIのインスタンス化
                this.m_MyNumberGetRequest = new CInterfaceMyNumberGetRequest();
                // Each interface object is made once per form and reused. Show1 creates no new
                // ones, so the result handlers wired below stay attached across calls.
                this.m_MyNumberDeleteRequest = new CInterfaceMyNumberDeleteRequest();

                // 収集対象者一覧グリッド作成
                this.gsCollectSubjectList = new CGridSingle();

                // 列追加
                this.gsCollectSubjectList.AddCol("社員・管理番号", 100, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("部署", 80, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("氏名", 145, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("メールアドレス", 150, typeof(CGridCellTextBox));

                // カラーを変更
                Color targetColor = Color.FromArgb(242, 242, 242);
                // The same light grey, RGB 242, 242, 242, is set on all four columns.
                this.gsCollectSubjectList.Grid.Cols[0].BackColor = targetColor;
                this.gsCollectSubjectList.Grid.Cols[1].BackColor = targetColor;
                this.gsCollectSubjectList.Grid.Cols[2].BackColor = targetColor;
                this.gsCollectSubjectList.Grid.Cols[3].BackColor = targetColor;

                // 列の高さ
                this.gsCollectSubjectList.Grid.ColHeight = 30;

                // 行の高さ
                this.gsCollectSubjectList.Grid.RowHeight = 30;

                // The grid is built inside lstRegisterList, so its position (166, 87) and size 472
                // by 205 are in panel coordinates. Its bottom at 87 + 205 = 292 meets the pager's
                // top at y 292, and its top sits 8 pixels below the target label, which ends at 58
                // + 21 = 79.
                this.gsCollectSubjectList.CreateContainer(this.lstRegisterList);
                // Both grid handlers are attached before any rows exist; OnGridRowLayouted maps
                // each row's RealRow into m_lstClcTgtList.
                this.gsCollectSubjectList.Grid.OnGridRowLayouted += new GridRowLayoutedHandler(this.OnGridRowLayouted);
                this.gsCollectSubjectList.Grid.OnGridRowCommanded += new GridRowCommandedHandler(this.OnGridRowCommanded);

                // Places the grid inside lstRegisterList below the target label, above the pager.
                this.gsCollectSubjectList.SetSizeAndPosition(new Point(166, 87), new Size(472, 205));

                // まだ情報が無いので行数 0
                this.gsCollectSubjectList.ComposeRows(0);
                // The grid stays at zero rows until the get handler reaches dispScreen2 with a
                // response.
                this.gsCollectSubjectList.Layout();

                // ボタン画像設定
                btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
                btnCancel.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqCanc.png"));
                btnCancel.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqCancOv.png"));
                btnDropList.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOp.png"));
                btnDropList.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOpOv.png"));

                // イベント関連付け
                btnBack.Click += new EventHandler(btnBack_Click);
                btnCancel.Click += new EventHandler(btnCancel_Click);
                btnDropList.Click += new EventHandler(btnDropList_Click);
                txtItemPurpose2.MouseCaptureChanged += new EventHandler(txtItemPurpose2_MouseCaptureChanged);
                pgPaging.CurrPageGotFocus += new System.EventHandler(this.pgPaging_OnCurrPageGotFocus);
                pgPaging.CurrPageChanged += new CurrPageChangedHandler(this.pgPaging_OnCurrPageChanged);

                // 非同期リクエスト送信終了処理イベントハンドラ追加
                this.m_MyNumberGetRequest.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberGetRequest_OnAsyncRequestResultRetrieved);
                this.m_MyNumberDeleteRequest.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberDeleteRequest_OnAsyncRequestResultRetrieved);
            }
            catch
            {
                // On a failure part way through, the partly built form is released, then the
                // exception is passed on.
                base.Dispose(true);
                // throw; rethrows the same exception, with its original stack trace, to the code
                // that is creating the form.
                throw;
            }
        }

#endregion


#region 継承API

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call, and only then are the managed
            // components released.
            if (disposing)
            {
                try
                {
                    // フォーム部品のメモリを解放する
                    #region コンポーネント定義

                    // コンポーネントのメモリを解放する
                    if (components != null) components.Dispose();

                    #endregion コンポーネント定義
                }
                finally
                {
                    // Runs base disposal even if releasing the components throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                // On the finalizer path only the base class runs, and components is not touched.
                base.Dispose(false);
            }
        }

#endregion

#region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を、
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0140));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.lblMessage1 = new VELRINIX.VELRINIXLabel();
            this.picAttention = new VELRINIX.VELRINIXPictureBox();
            this.lblAttention1 = new VELRINIX.VELRINIXLabel();
            this.lblAttention2 = new VELRINIX.VELRINIXLabel();
            this.lstRegisterList = new System.Windows.Forms.Panel();
            this.lblHeadTitle = new System.Windows.Forms.Label();
            this.txtItemTitle = new System.Windows.Forms.TextBox();
            this.lblHeadPurpose = new System.Windows.Forms.Label();
            this.txtItemPurpose = new System.Windows.Forms.RichTextBox();
            this.lblHeadCollectSubject = new System.Windows.Forms.Label();
            this.lblItemSubject = new System.Windows.Forms.Label();
            this.lblHeadCollectPeriod = new System.Windows.Forms.Label();
            this.lblItemPeriodBefore = new System.Windows.Forms.Label();
            this.lblSeparator1 = new System.Windows.Forms.Label();
            this.lblItemPeriodAfter = new System.Windows.Forms.Label();
            this.lblHeadComment = new System.Windows.Forms.Label();
            this.txtItemComment = new System.Windows.Forms.RichTextBox();
            this.txtItemPurpose2 = new System.Windows.Forms.TextBox();
            this.btnDropList = new VELRINIX.VELRINIXImageLabelButton();
            this.pgPaging = new VELRINIX.FBSPROP0050_Page();
            this.btnBack = new VELRINIX.VELRINIXImageButton();
            this.btnCancel = new VELRINIX.VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.lstRegisterList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
            this.pictureBox1.Controls.Add(this.picAttention);
            this.pictureBox1.Controls.Add(this.lblAttention1);
            this.pictureBox1.Controls.Add(this.lblAttention2);
            this.pictureBox1.Location = new System.Drawing.Point(64, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 500);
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
            this.lblTitle.Text = "マイナンバー収集依頼　取り消し　確認";
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(670, 12);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "以下のマイナンバー収集依頼を取り消します。";
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(21, 61);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 5;
            this.picAttention.TabStop = false;
            // 
            // lblAttention1
            // 
            this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(61, 62);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.ReadOnly = true;
            this.lblAttention1.Size = new System.Drawing.Size(600, 12);
            this.lblAttention1.TabIndex = 6;
            this.lblAttention1.TabStop = false;
            this.lblAttention1.Text = "※処理を実行してよろしいですか？";
            // 
            // lblAttention2
            // 
            this.lblAttention2.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention2.Location = new System.Drawing.Point(61, 80);
            this.lblAttention2.Name = "lblAttention2";
            this.lblAttention2.ReadOnly = true;
            this.lblAttention2.Size = new System.Drawing.Size(600, 12);
            this.lblAttention2.TabIndex = 7;
            this.lblAttention2.TabStop = false;
            this.lblAttention2.Text = "※収集依頼を取り消した場合、収集対象者にメール通知されます。";
            // 
            // lstRegisterList
            // 
            this.lstRegisterList.AutoScroll = true;
            this.lstRegisterList.AutoScrollMinSize = new System.Drawing.Size(0, 378);
            this.lstRegisterList.BackColor = System.Drawing.Color.White;
            this.lstRegisterList.Controls.Add(this.lblHeadTitle);
            this.lstRegisterList.Controls.Add(this.txtItemTitle);
            this.lstRegisterList.Controls.Add(this.lblHeadPurpose);
            this.lstRegisterList.Controls.Add(this.txtItemPurpose);
            this.lstRegisterList.Controls.Add(this.lblHeadCollectSubject);
            this.lstRegisterList.Controls.Add(this.lblItemSubject);
            this.lstRegisterList.Controls.Add(this.lblHeadCollectPeriod);
            this.lstRegisterList.Controls.Add(this.lblItemPeriodBefore);
            this.lstRegisterList.Controls.Add(this.lblSeparator1);
            this.lstRegisterList.Controls.Add(this.lblItemPeriodAfter);
            this.lstRegisterList.Controls.Add(this.lblHeadComment);
            this.lstRegisterList.Controls.Add(this.txtItemComment);
            this.lstRegisterList.Controls.Add(this.txtItemPurpose2);
            this.lstRegisterList.Controls.Add(this.btnDropList);
            this.lstRegisterList.Controls.Add(this.pgPaging);
            this.lstRegisterList.Location = new System.Drawing.Point(80, 136);
            this.lstRegisterList.Name = "lstRegisterList";
            this.lstRegisterList.Size = new System.Drawing.Size(792, 382);
            this.lstRegisterList.TabIndex = 10;
            // 
            // lblHeadTitle
            // 
            this.lblHeadTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadTitle.Location = new System.Drawing.Point(20, 9);
            this.lblHeadTitle.Name = "lblHeadTitle";
            this.lblHeadTitle.Size = new System.Drawing.Size(100, 21);
            this.lblHeadTitle.TabIndex = 11;
            this.lblHeadTitle.Text = "タイトル";
            this.lblHeadTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtItemTitle
            // 
            this.txtItemTitle.BackColor = System.Drawing.Color.White;
            this.txtItemTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtItemTitle.Location = new System.Drawing.Point(166, 13);
            this.txtItemTitle.Name = "txtItemTitle";
            this.txtItemTitle.ReadOnly = true;
            this.txtItemTitle.Size = new System.Drawing.Size(608, 12);
            this.txtItemTitle.TabIndex = 12;
            this.txtItemTitle.TabStop = false;
            this.txtItemTitle.Text = "タイトルです";
            this.txtItemTitle.WordWrap = false;
            // 
            // lblHeadPurpose
            // 
            this.lblHeadPurpose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadPurpose.Location = new System.Drawing.Point(20, 34);
            this.lblHeadPurpose.Name = "lblHeadPurpose";
            this.lblHeadPurpose.Size = new System.Drawing.Size(100, 21);
            this.lblHeadPurpose.TabIndex = 13;
            this.lblHeadPurpose.Text = "利用の目的";
            this.lblHeadPurpose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtItemPurpose
            // 
            this.txtItemPurpose.BackColor = System.Drawing.Color.White;
            this.txtItemPurpose.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemPurpose.ForeColor = System.Drawing.Color.Red;
            this.txtItemPurpose.Location = new System.Drawing.Point(166, 38);
            this.txtItemPurpose.Multiline = false;
            this.txtItemPurpose.Name = "txtItemPurpose";
            this.txtItemPurpose.ReadOnly = true;
            this.txtItemPurpose.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtItemPurpose.Size = new System.Drawing.Size(480, 12);
            this.txtItemPurpose.TabIndex = 14;
            this.txtItemPurpose.TabStop = false;
            this.txtItemPurpose.Text = "利用の目的です。";
            this.txtItemPurpose.WordWrap = false;
            // 
            // lblHeadCollectSubject
            // 
            this.lblHeadCollectSubject.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadCollectSubject.Location = new System.Drawing.Point(20, 58);
            this.lblHeadCollectSubject.Name = "lblHeadCollectSubject";
            this.lblHeadCollectSubject.Size = new System.Drawing.Size(100, 21);
            this.lblHeadCollectSubject.TabIndex = 18;
            this.lblHeadCollectSubject.Text = "収集対象者";
            this.lblHeadCollectSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemSubject
            // 
            this.lblItemSubject.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemSubject.Location = new System.Drawing.Point(166, 58);
            this.lblItemSubject.Name = "lblItemSubject";
            this.lblItemSubject.Size = new System.Drawing.Size(120, 21);
            this.lblItemSubject.TabIndex = 20;
            this.lblItemSubject.Text = "収集対象者一覧";
            this.lblItemSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeadCollectPeriod
            // 
            this.lblHeadCollectPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadCollectPeriod.Location = new System.Drawing.Point(20, 322);
            this.lblHeadCollectPeriod.Name = "lblHeadCollectPeriod";
            this.lblHeadCollectPeriod.Size = new System.Drawing.Size(100, 21);
            this.lblHeadCollectPeriod.TabIndex = 21;
            this.lblHeadCollectPeriod.Text = "収集期間";
            this.lblHeadCollectPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemPeriodBefore
            // 
            this.lblItemPeriodBefore.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemPeriodBefore.Location = new System.Drawing.Point(166, 322);
            this.lblItemPeriodBefore.Name = "lblItemPeriodBefore";
            this.lblItemPeriodBefore.Size = new System.Drawing.Size(65, 21);
            this.lblItemPeriodBefore.TabIndex = 22;
            this.lblItemPeriodBefore.Text = "YYYY/MM/DD";
            this.lblItemPeriodBefore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeparator1.Location = new System.Drawing.Point(229, 322);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size(20, 21);
            this.lblSeparator1.TabIndex = 23;
            this.lblSeparator1.Text = "〜";
            this.lblSeparator1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemPeriodAfter
            // 
            this.lblItemPeriodAfter.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemPeriodAfter.Location = new System.Drawing.Point(246, 322);
            this.lblItemPeriodAfter.Name = "lblItemPeriodAfter";
            this.lblItemPeriodAfter.Size = new System.Drawing.Size(65, 21);
            this.lblItemPeriodAfter.TabIndex = 24;
            this.lblItemPeriodAfter.Text = "YYYY/MM/DD";
            this.lblItemPeriodAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeadComment
            // 
            this.lblHeadComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadComment.Location = new System.Drawing.Point(20, 345);
            this.lblHeadComment.Name = "lblHeadComment";
            this.lblHeadComment.Size = new System.Drawing.Size(100, 21);
            this.lblHeadComment.TabIndex = 27;
            this.lblHeadComment.Text = "コメント";
            this.lblHeadComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtItemComment
            // 
            this.txtItemComment.BackColor = System.Drawing.Color.White;
            this.txtItemComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtItemComment.Location = new System.Drawing.Point(166, 345);
            this.txtItemComment.Name = "txtItemComment";
            this.txtItemComment.ReadOnly = true;
            this.txtItemComment.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtItemComment.Size = new System.Drawing.Size(500, 33);
            this.txtItemComment.TabIndex = 28;
            this.txtItemComment.TabStop = false;
            this.txtItemComment.Text = "コメント表示欄です";
            // 
            // txtItemPurpose2
            // 
            this.txtItemPurpose2.BackColor = System.Drawing.Color.White;
            this.txtItemPurpose2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtItemPurpose2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtItemPurpose2.ForeColor = System.Drawing.Color.Red;
            this.txtItemPurpose2.Location = new System.Drawing.Point(166, 34);
            this.txtItemPurpose2.MaxLength = 4;
            this.txtItemPurpose2.Multiline = true;
            this.txtItemPurpose2.Name = "txtItemPurpose2";
            this.txtItemPurpose2.ReadOnly = true;
            this.txtItemPurpose2.Size = new System.Drawing.Size(480, 180);
            this.txtItemPurpose2.TabIndex = 29;
            this.txtItemPurpose2.TabStop = false;
            this.txtItemPurpose2.Visible = false;
            // 
            // btnDropList
            // 
            this.btnDropList.BackColor = System.Drawing.Color.Transparent;
            this.btnDropList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDropList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDropList.Image = ((System.Drawing.Image)(resources.GetObject("btnDropList.Image")));
            this.btnDropList.ImageHover = null;
            this.btnDropList.ImageInvalid = null;
            this.btnDropList.ImageNormal = null;
            this.btnDropList.Location = new System.Drawing.Point(649, 34);
            this.btnDropList.Margin = new System.Windows.Forms.Padding(0);
            this.btnDropList.Name = "btnDropList";
            this.btnDropList.Size = new System.Drawing.Size(25, 25);
            this.btnDropList.TabIndex = 30;
            // 
            // pgPaging
            // 
            this.pgPaging.BackColor = System.Drawing.Color.White;
            this.pgPaging.CurrPage = 1;
            this.pgPaging.LastPage = 1;
            this.pgPaging.Location = new System.Drawing.Point(255, 292);
            this.pgPaging.Name = "pgPaging";
            this.pgPaging.Size = new System.Drawing.Size(383, 31);
            this.pgPaging.TabIndex = 31;
            this.pgPaging.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = null;
            this.btnBack.ImageInvalid = null;
            this.btnBack.ImageNormal = null;
            this.btnBack.Location = new System.Drawing.Point(60, 532);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 91;
            this.btnBack.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageHover = null;
            this.btnCancel.ImageInvalid = null;
            this.btnCancel.ImageNormal = null;
            this.btnCancel.Location = new System.Drawing.Point(724, 532);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(158, 43);
            this.btnCancel.TabIndex = 92;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // FBSPROP0140
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lstRegisterList);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0140";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.lstRegisterList.ResumeLayout(false);
            this.lstRegisterList.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion

        /// <summary>
        /// 収集依頼取得の結果: the request and its targets are shown.
        /// </summary>
        private void MyNumberGetRequest_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            Bratadex.Http.ResponseData.CMyNumberRequestRoot xmlRoot = null;

            // IsSuccess receives the result together with this file name and method name; XmlData
            // is read only when it reports success.
            if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0140.cs", "MyNumberGetRequest_OnAsyncRequestResultRetrieved"))
            {
                // as yields null if XmlData is not a CMyNumberRequestRoot, and the check below
                // then treats that like a failure.
                xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberRequestRoot;
            }
            if (xmlRoot == null || xmlRoot.Employees == null)
            {
                // On failure, on a wrong type or on a response without Employees, only the
                // processing screen closes. The fields keep their designer placeholder texts and
                // xmlMyNumberRequest stays null.
                this.hideProcessingScreen();
                return;
            }
            // Must be stored before dispScreen, which reads Employees.Total from this field, and
            // before any page change, which indexes its Employee array.
            this.xmlMyNumberRequest = xmlRoot;
            // Fills m_CollectionState from the request ID and the response; loadResult reads it
            // next, and the delete request later takes its RequestID.
            MyNumberRequestResult.SetCollectionState(this.m_CollectionState, this.m_strRequestID, xmlRoot);
            this.loadResult();
            // dispScreen sets the pager and renders the current page, and its call to dispScreen2
            // closes the processing screen.
            this.dispScreen();
        }

        /// <summary>
        /// 収集依頼取消の結果: on success the done screen (FBSPROP0141) opens in this screen's place.
        /// </summary>
        private void MyNumberDeleteRequest_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            // Closed first, so it goes away on success and failure alike.
            this.hideProcessingScreen();
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0140.cs", "MyNumberDeleteRequest_OnAsyncRequestResultRetrieved"))
            {
                // On failure the form stays shown with its current data.
                return;
            }
            // The form is hidden rather than closed, so it stays alive and is passed to
            // FBSPROP0141 as its caller through the third argument of Show1.
            this.Hide();
            FBSPROP0141 frmDone = new FBSPROP0141();
            frmDone.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }
    }
}
