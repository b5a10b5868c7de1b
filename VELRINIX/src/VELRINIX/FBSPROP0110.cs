/*
 * Shows one collection request's header and its list of collection targets, with a status filter
 * and paging at 100 targets per page. Show1 stores the IDs and calls Show, whose first Load runs
 * Request. The result handler caches the response and updates m_CollectionState. loadResult then
 * builds the filtered list m_lstClcTgt, and dispScreen2 copies one page of it into
 * m_lstClcTgtList, which the grid callbacks index by RealRow. A filter change rebuilds from the
 * cached response without a new request, and a page change only re-slices; row commands and the
 * edit, cancel and back buttons hide this form and open another.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Security.Principal;
using Bratadex;
using Bratadex.Data;
using System.Runtime.Remoting;
using System.Web;

namespace VELRINIX
{
    public partial class FBSPROP0110 : VELRINIXExForm
    {
        /// <summary>
        /// Session and terminal IDs from Show1, sent with the get request and passed to every form
        /// this one opens.
        /// </summary>
        string m_strSessionId = null;
        string m_strTerminalAuthId = null;
        /// <summary>
        /// Form that Back returns to; Show1 replaces it only when given a non-null form.
        /// </summary>
        VELRINIXExForm m_frmBackTo = null;
        /// <summary>
        /// FBSPROP0260 instance kept across row commands, so the password command reuses it until
        /// it is disposed.
        /// </summary>
        FBSPROP0260 m_frm0260 = null;
        /// <summary>
        /// Zero-based: page index n covers m_lstClcTgt entries n*100 to n*100+99.
        /// </summary>
        int lPageOffset = 0;    // 現在ページ番号-1
        int lLastPage = 0;      // 最終ページ番号-1

        /// <summary>
        /// Copies of the targets on the current page only; grid RealRow values index this list, not
        /// m_lstClcTgt.
        /// </summary>
        List<CMNCollectionTarget> m_lstClcTgtList = new List<CMNCollectionTarget>();//収集対象者一覧
        /// <summary>
        /// Selected cmbStatus index: 0 keeps every target, index k keeps only EmployeeStatus k-1.
        /// Starts at 0, the same index the constructor selects.
        /// </summary>
        int m_lFilteringIndex;  // フィルタしているかどうか

        Bratadex.CGridSingle gsCollectSubjectList;

        /// <summary>
        /// Request ID given to Show1, sent with the get request and passed to the edit, cancel and
        /// password forms.
        /// </summary>
        string m_strRequestID;

        /// <summary>
        /// Request header, created in Show1 and updated from each successful response before
        /// loadResult copies its fields to the controls.
        /// </summary>
        Bratadex.Data.CMNCollectionState m_CollectionState;
        /// <summary>
        /// All targets that pass the current filter, rebuilt by loadResult; paging slices this
        /// list.
        /// </summary>
        List<Bratadex.Data.CMNCollectionTarget> m_lstClcTgt;

        // マイナンバー収集依頼内容取得要求
        Bratadex.Http.VELRINIX.CInterfaceMyNumberGetRequest m_MyNumberGetRequest = null;
        /// <summary>
        /// Last successful response, kept so that a filter change can rebuild the list without
        /// sending a new request.
        /// </summary>
        Bratadex.Http.ResponseData.CMyNumberRequestRoot xmlMyNumberRequest = null;


        /// <summary>
        /// Builds the seven-column target grid inside pictureBox1, loads button images from
        /// embedded resources and wires events; if any step throws, the finally block disposes the
        /// half-built form before the exception leaves the constructor.
        /// </summary>
        public FBSPROP0110()
        {
            bool success = false;

            try
            {
                InitializeComponent();

                // This raises SelectedIndexChanged, but the handler returns early because
                // m_lFilteringIndex is already 0, so loadResult does not run before Show1 has
                // created m_CollectionState.
                cmbStatus.SelectedIndex = 0;

                this.gsCollectSubjectList = new CGridSingle();
                this.gsCollectSubjectList.AddCol("ステータス", 100, typeof(Bratadex.CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("社員・管理番号", 100, typeof(Bratadex.CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("部署", 60, typeof(Bratadex.CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("氏名", 140, typeof(Bratadex.CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("メールアドレス", 140, typeof(Bratadex.CGridCellTextBox));
                // Columns 5 and 6 hold command cells, whose Enabled state OnGridRowLayouted sets
                // row by row.
                this.gsCollectSubjectList.AddCol("従業員別詳細\n画面", 96, typeof(Bratadex.CGridCellCommand1));
                this.gsCollectSubjectList.AddCol("収集パスワード", 90, typeof(Bratadex.CGridCellCommand2));

                Color vBackColorDefault = Color.FromArgb(242, 242, 242);
                this.gsCollectSubjectList.Grid.Cols[0].BackColor = vBackColorDefault;
                this.gsCollectSubjectList.Grid.Cols[1].BackColor = vBackColorDefault;
                this.gsCollectSubjectList.Grid.Cols[2].BackColor = vBackColorDefault;
                this.gsCollectSubjectList.Grid.Cols[3].BackColor = vBackColorDefault;
                this.gsCollectSubjectList.Grid.Cols[4].BackColor = vBackColorDefault;
                this.gsCollectSubjectList.Grid.Cols[5].BackColor = vBackColorDefault;
                this.gsCollectSubjectList.Grid.Cols[6].BackColor = vBackColorDefault;

                this.gsCollectSubjectList.Grid.ColHeight = 30;
                this.gsCollectSubjectList.Grid.RowHeight = 35;

                // The grid starts with zero rows; dispScreen2 later composes one row per target on
                // the current page.
                this.gsCollectSubjectList.CreateContainer(this.pictureBox1);
                this.gsCollectSubjectList.SetSizeAndPosition(new Point(60, 140), new Size(719, 235));
                this.gsCollectSubjectList.Grid.OnGridRowLayouted += OnGridRowLayouted;
                this.gsCollectSubjectList.Grid.OnGridRowCommanded += OnGridRowCommanded;
                this.gsCollectSubjectList.ComposeRows(0);
                this.gsCollectSubjectList.Layout();

                btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
                btnMyNumberEditing.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqEdt.png"));
                btnMyNumberEditing.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqEdtOv.png"));
                btnMyNumberCancel.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqCanc.png"));
                btnMyNumberCancel.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqCancOv.png"));
                btnDropList.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOp.png"));
                btnDropList.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOpOv.png"));

                btnBack.Click += new System.EventHandler(btnBack_Click);
                btnMyNumberCancel.Click += new System.EventHandler(this.btnMyNumberCancel_Click);
                btnMyNumberEditing.Click += new System.EventHandler(this.btnMyNumberEditing_Click);
                btnDropList.Click += new System.EventHandler(this.btnDropList_Click);
                txtItemPurpose2.MouseCaptureChanged += new System.EventHandler(this.txtItemPurpose2_MouseCaptureChanged);

                pgPaging.CurrPageGotFocus += new System.EventHandler(pgPaging_OnCurrPageGotFocus);
                pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(pgPaging_OnCurrPageChanged);

                // One request object is reused for every fetch; its result arrives only through
                // MyNumberGetRequest_OnAsyncRequestResultRetrieved.
                m_MyNumberGetRequest = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetRequest();
                m_MyNumberGetRequest.OnAsyncRequestResultRetrieved += MyNumberGetRequest_OnAsyncRequestResultRetrieved;

                success = true; // コンストラクタの実行成功
            }
            finally
            {
                if (success == false)
                {
                    this.Dispose();
                }
            }
        }

        /// <summary>
        /// Stores the caller's IDs and back form, creates an empty header and list, and shows the
        /// form. Returns false without showing when the session ID or the request ID is null or
        /// empty; the terminal ID is not checked.
        /// </summary>
        public unsafe bool Show1(string strSessionId, string strTerminalAuthId, string strRequestID, VELRINIXExForm frmBackTo)
        {
            // 引数チェック
            if (String.IsNullOrEmpty(strSessionId))
            {
                return false;
            }

            // 引数チェック
            if (String.IsNullOrEmpty(strRequestID))
            {
                return false;
            }

            if (frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }

            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;
            this.m_strRequestID = strRequestID;

            // Both must exist before this.Show raises Load, because the result handler updates
            // m_CollectionState in place and loadResult clears and adds to m_lstClcTgt.
            m_CollectionState = new Bratadex.Data.CMNCollectionState();
            m_lstClcTgt = new List<Bratadex.Data.CMNCollectionTarget>();
            
            this.setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
            this.setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
            this.setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

            // 親画面から移動画面の座標位置を調整
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                Location = frmBackTo.Location;
                this.setLocation(Location);
            }

            // The first Show raises Load, and Form_Load sends the request.
            this.Show();
            this.Activate();
            this.ActiveControl = null;

            return true;
        }

        /// <summary>
        /// Shows the processing overlay before sending. dispScreen2 hides it after a page is
        /// displayed, and the result handler hides it on failure.
        /// </summary>
        public void Request()
        {
            this.dispProcessingScreen("取得中", true);
            this.MyNumberGetRequest_Request();
        }

        /// <summary>
        /// Sends an ascending request with Limit and Offset of 0, then blocks in
        /// WaitForAsyncCompleted; the data reaches this form only through the result event. Always
        /// returns 0.
        /// </summary>
        private int MyNumberGetRequest_Request()
        {
            m_MyNumberGetRequest.RequestId = this.m_strRequestID;
            m_MyNumberGetRequest.SessionId = this.m_strSessionId; 
            m_MyNumberGetRequest.TerminalAuthId = this.m_strTerminalAuthId;

            m_MyNumberGetRequest.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
            m_MyNumberGetRequest.Limit = 0;
            m_MyNumberGetRequest.Offset = 0;
            m_MyNumberGetRequest.AsyncRequest();
            m_MyNumberGetRequest.WaitForAsyncCompleted();

            return 0;
        }

        /// <summary>
        /// 結果受信
        /// </summary>
        private int loadResult()
        {
            // Rebuilds m_lstClcTgt from the cached response under the current filter, then copies
            // the header fields to the controls. With no cached response nMax stays 0, so the list
            // is emptied but the header is still copied.
            Bratadex.Http.ResponseData.CMyNumberRequestEmployee e = null;
            Bratadex.Data.CMNCollectionTarget et = null;
            int nMax = 0;
            if (null != this.xmlMyNumberRequest)
            {
                // The loop count comes from Employees.Total, converted from decimal to int.
                nMax = decimal.ToInt32(this.xmlMyNumberRequest.Employees.Total);
            }
            m_lstClcTgt.Clear();
            for (int i = 0; i < nMax; i++)
            {
                e = xmlMyNumberRequest.Employees.Employee[i];
                // Null entries are skipped rather than added as blank rows.
                if (null == e)
                {
                    continue;
                }

                // With cmbStatus on index 3, m_lFilteringIndex - 1 is 2, so only targets with
                // EmployeeStatus 2 are kept; index 0 skips this test and keeps everyone.
                if (0 != m_lFilteringIndex && m_lFilteringIndex - 1 != e.EmployeeStatus)
                {
                    continue;
                }

                et = new CMNCollectionTarget();

                et.EmployeeId = e.EmployeeId;     // 従業員ID
                et.ControlType = e.ControlType;      // 管理対象者別
                et.ControlNumber = e.ControlNumber;   // 管理対象者番号
                et.Department = e.Department;       // 部署
                // Names are joined as last name, a space, then first name; the kana name is built
                // the same way.
                et.Name = e.LastName + " " + e.FirstName;     // 氏名
                et.NameKana = e.LastNameKana + " " + e.FirstNameKana; // 氏名（フリガナ）
                et.Email = e.Email;          // メールアドレス
                et.Status = e.EmployeeStatus;

                m_lstClcTgt.Add(et);
            }
            // txtItemPurpose2 gets the same purpose text as the one-line box, for the larger view
            // that btnDropList opens.
            txtItemTitle.Text = m_CollectionState.Title;
            txtItemPurpose.Text = m_CollectionState.Purpose;
            txtItemPurpose2.Text = m_CollectionState.Purpose;
            lblItemPeriodBefore.Text = m_CollectionState.RequestStart;
            lblItemPeriodAfter.Text = m_CollectionState.RequestEnd;
            lblItemMakeDate.Text = m_CollectionState.CreateDate;
            txtItemComment.Text = m_CollectionState.Comment;
            
            return 0;
        }

        /// <summary>
        /// Sets the pager's last page from the filtered count at 100 per page, then shows page
        /// lPageOffset. For 250 targets, 250 / 100 is 2 and the remainder of 50 adds one, giving 3;
        /// for 200 it stays 2; for 0 targets LastPage becomes 0.
        /// </summary>
        private int dispScreen()
        {
            int nLast;
            int nMax;

            nMax = m_lstClcTgt.Count;
            nLast = nMax / 100;
            if ((nMax % 100) != 0)
            {
                nLast = nLast + 1;
            }
            pgPaging.LastPage = nLast;
            // The pager's CurrPage is one-based; lPageOffset is zero-based.
            pgPaging.CurrPage = lPageOffset + 1;
            dispScreen2(lPageOffset);

            return 0;
        }

        /// <summary>
        /// Copies up to 100 targets of zero-based page lPageNumber into m_lstClcTgtList, sizes and
        /// lays out the grid to that count, then hides action buttons according to the request's
        /// cancel fields.
        /// </summary>
        private int dispScreen2(int lPageNumber)
        {
            Bratadex.Data.CMNCollectionTarget et = null;
            Bratadex.Data.CMNCollectionTarget retTarget = null;

            et = null;
            int nMax = 0;
            if (null != this.m_lstClcTgt)
            {
                nMax = this.m_lstClcTgt.Count;
            }
            m_lstClcTgtList.Clear();
            for (int i = 0; i < 100; i++)
            {
                // With lPageNumber 1 this reads entries 100 to 199 and stops early at the end of
                // the list.
                int lIndex = lPageNumber * 100 + i;

                if ((0 == nMax) || (lIndex >= nMax))
                {
                    break;
                }
                retTarget = m_lstClcTgt[lIndex];

                // Each page entry is a new object with its fields copied, so the grid rows refer
                // to page copies and not to m_lstClcTgt entries.
                et = new CMNCollectionTarget();

                et.EmployeeId = retTarget.EmployeeId;     // 従業員ID
                et.ControlType = retTarget.ControlType;      // 管理対象者別
                et.ControlNumber = retTarget.ControlNumber;   // 管理対象者番号
                et.Department = retTarget.Department;       // 部署
                et.Name = retTarget.Name;     // 氏名
                et.NameKana = retTarget.NameKana; // 氏名（フリガナ）
                et.Email = retTarget.Email;          // メールアドレス
                et.Status = retTarget.Status;

                m_lstClcTgtList.Add(et);
            }

            // The grid gets one row per entry of m_lstClcTgtList, the list that OnGridRowLayouted
            // and the row commands index by RealRow.
            gsCollectSubjectList.ComposeRows(m_lstClcTgtList.Count);//一覧に対象者数分の行を列作成
            gsCollectSubjectList.Layout();//レイアウト

            // A nonzero Cancel hides the edit button; the cancel button is hidden in that case and
            // also when CancelPropriety is 0.
            if (m_CollectionState.Cancel != 0)
            {
                btnMyNumberEditing.Visible = false;
            }
            if (m_CollectionState.Cancel != 0 ||
                m_CollectionState.CancelPropriety == 0)
            {
                btnMyNumberCancel.Visible = false;
            }

            // This holds for any page number of 0 or more, so the processing overlay is hidden
            // after each page display.
            if (1 <= lPageNumber + 1)
            {
                this.hideProcessingScreen();
                this.Refresh();
            }

            return 0;
        }

        /// <summary>
        /// Load runs on the first Show, which Show1 calls after storing the IDs the request needs.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Request();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Show1 keeps the earlier value when passed null; with none at all, Back only closes.
            if (null == m_frmBackTo)
            {
                this.closeSelf();
                return;
            }
            // Puts the back form where this form stands before showing it again.
            this.m_frmBackTo.setLocation(this.Location);
            m_frmBackTo.Location = this.Location;
            m_frmBackTo.Show();
            m_frmBackTo.Activate();

            FBSPROP0100 obj0100 = null;
            
            // The GetType equality matches only an exact FBSPROP0100, and only that form is
            // refreshed through Search.
            if (m_frmBackTo.GetType() == typeof(FBSPROP0100))
            {
                //親画面の再描画
                obj0100 = m_frmBackTo as FBSPROP0100;
                obj0100.Search();
            }

            this.closeSelf();
        }

        /// <summary>
        ///　マイナンバー収集依頼内容概要画面編集画面へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMyNumberEditing_Click(object sender, EventArgs e)
        {
            // Hides this form and opens FBSPROP0130 for the same request with this form as the
            // back target; this form is hidden, not closed, so its fields stay intact.
            FBSPROP0130 frmNew = null;

            this.Hide();

            frmNew = new FBSPROP0130();
            frmNew.Show1(m_strSessionId, m_strTerminalAuthId, m_strRequestID, this);
        }

        /// <summary>
        ///　マイナンバー収集依頼のキャンセル確認画面へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMyNumberCancel_Click(object sender, EventArgs e)
        {
            // Same hand-off as the edit button, but to FBSPROP0140.
            FBSPROP0140 frmCancel = null;

            this.Hide();

            //マイナンバー収集依頼のキャンセル確認画面へ
            frmCancel = new FBSPROP0140();
            frmCancel.Show1(m_strSessionId, m_strTerminalAuthId, m_strRequestID, this);
        }

        /// <summary>
        ///　ドロップダウンのボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDropList_Click(object sender,EventArgs e)
        {
            // Brings the larger multiline purpose box over the one-line box and takes mouse
            // capture, so that a later change of capture can close it.
            this.txtItemPurpose2.BringToFront();
            this.txtItemPurpose2.Visible = true;
            this.txtItemPurpose2.Capture = true;
        }

        /// <summary>
        /// 「開く」ボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(Object sender, Bratadex.CGridRowCommandedEventArgs e)
        {
            // RealRow indexes the current page list, so row 0 on page 2 is the 101st filtered
            // target.
            Bratadex.Data.CMNCollectionTarget target = null;
            FBSPROP0060 frmNew;
            int nRow = 0;

            frmNew = null;
            nRow = e.RowCommanded.RealRow;

            target = m_lstClcTgtList[nRow];
            string employeeId = target.EmployeeId;
            this.Hide();

            frmNew = new FBSPROP0060();
            
            // Passes the target's employee ID and status, the request ID and title from
            // m_CollectionState, and this form as the back target.
            frmNew.Show2(
                m_strSessionId,
                m_strTerminalAuthId,
                employeeId,
                m_CollectionState.RequestID,
                m_CollectionState.Title,
                target.Status,
                this);
        }

        /// <summary>
        /// 「作成」ボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(Object sender, Bratadex.CGridRowCommandedEventArgs e)
        {
        
	        // Reuses the kept FBSPROP0260 unless it was never created or has been disposed, then
	        // shows it for the row's target.
	        FBSPROP0260 frmNew = null;
	        Bratadex.Data.CMNCollectionTarget target = null;
	        int nRow = 0;

            nRow = e.RowCommanded.RealRow;
            target = m_lstClcTgtList[nRow];

            // マイナンバー再発行ボタン押下
            if (m_frm0260 == null || m_frm0260.IsDisposed)
            {
                m_frm0260 = new FBSPROP0260();
            }
            this.Hide();
            
            frmNew = m_frm0260;
            frmNew.Show1(m_strSessionId, m_strTerminalAuthId, m_strRequestID, target, this);
            
        }

        /// <summary>
        /// マウスキャプチャーが変更された時の処理
        /// コンボボックスをフォーカス外で選択したときも処理をする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtItemPurpose2_MouseCaptureChanged(object sender,EventArgs e)
        {
            // Runs only while the box is open. A cursor inside the box takes capture back and
            // keeps it open; a cursor outside hides it.
            if (this.txtItemPurpose2.Visible == true)
            {
                // The screen cursor position is converted to the box's client coordinates before
                // the ClientRectangle test.
                Point pForm = new Point(Cursor.Position.X,Cursor.Position.Y);
                Point pText = this.txtItemPurpose2.PointToClient(pForm);
                if (this.txtItemPurpose2.ClientRectangle.Contains(pText))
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
        /// ステータスの選択変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int lFilteringIndex;     // 表示するかどうか

            // フィルタリング対象
            lFilteringIndex = cmbStatus.SelectedIndex;
            // Selecting the current filter again does nothing, which also makes the constructor's
            // initial selection a no-op.
            if (m_lFilteringIndex == lFilteringIndex)
            {
                return;
            }

            m_lFilteringIndex = cmbStatus.SelectedIndex;
            // A new filter always starts on the first page, because the old offset may lie past
            // the new page count.
            lPageOffset = 0;

            // Rebuilds the list from the cached response; no new request is sent.
            this.loadResult();
            this.dispScreen();
        }

        /// <summary>
        /// Fills one grid row from the page-list entry at its RealRow; rows outside the list are
        /// left untouched.
        /// </summary>
        private void OnGridRowLayouted(Object sender, Bratadex.CGridRowLayoutedEventArgs e)
        {
            Bratadex.CGridRow vRow = null;
            Bratadex.Data.CMNCollectionTarget target = null;
            int nRow = 0;
            Bratadex.CGridCellCommand2 ctlRst = null;
            ctlRst = null;

            vRow = e.RowLayouted;       // 取得を行うべき行
            nRow = vRow.RealRow;

            int nMax = 0;
            if (m_lstClcTgtList != null)
            {
                nMax = m_lstClcTgtList.Count;
            }
            if (0 <= nRow && nRow < nMax)
            {
                target = m_lstClcTgtList[nRow];
                // Status values 0 to 4 map to the same texts as cmbStatus items 1 to 5; any other
                // value shows a single space.
                switch (target.Status)
                {
                    case 0:
                        vRow.Cell[0].Ctrl.Text = "収集依頼済み";
                        break;
                    case 1:
                        vRow.Cell[0].Ctrl.Text = "未確認";
                        break;
                    case 2:
                        vRow.Cell[0].Ctrl.Text = "差し戻し";
                        break;
                    case 3:
                        vRow.Cell[0].Ctrl.Text = "承認済み";
                        break;
                    case 4:
                        vRow.Cell[0].Ctrl.Text = "拒否";
                        break;
                    default:
                        vRow.Cell[0].Ctrl.Text = " ";
                        break;
                }
                Color bgColor = Color.Red;
                vRow.Cell[0].Ctrl.ForeColor = bgColor;
                vRow.Cell[1].Ctrl.Text = target.ControlNumber;
                vRow.Cell[2].Ctrl.Text = target.Department;
                vRow.Cell[3].Ctrl.Text = target.Name;
                vRow.Cell[4].Ctrl.Text = target.Email;

                Bratadex.CGridCellCommand1 ctlOpn = vRow.Cell[5].Ctrl as Bratadex.CGridCellCommand1;
                // Once the request is cancelled, the open command is disabled on every row.
                if (m_CollectionState.Cancel != 0) {
                    ctlOpn.Enabled = false;
                }
                else
                {
                    ctlOpn.Enabled = true;
                }

                ctlRst = vRow.Cell[6].Ctrl as Bratadex.CGridCellCommand2;
                // On a request that is not cancelled, the password command is enabled only for
                // status 0, 2 or an unlisted value; for example, status 3 disables it.
                if (m_CollectionState.Cancel != 0 || target.Status == 1 || target.Status == 3 || target.Status == 4)
                {
                    ctlRst.Enabled = false;
                }
                else
                {
                    ctlRst.Enabled = true;
                }
            }

        }

        /// <summary>
        /// //「開く」and「作成」処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridRowCommanded(Object sender,Bratadex.CGridRowCommandedEventArgs e)
        {
            // Both tests run, so a command value that matches neither Open nor Reset is ignored.
            if(e.Command == Bratadex.GridRowCommand.Open) {
                btnOpen_Click(sender,e);
            }
            if(e.Command == Bratadex.GridRowCommand.Reset) {
                btnReset_Click(sender,e);
            }
        }

        private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
        {
        }

        private void pgPaging_OnCurrPageChanged(object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
        {
            // 現在のページを切り替える

            // 閲覧対象を切り替える
            this.lPageOffset = e.NewCurrPage - 1;

            // 再表示
            this.dispScreen2(this.lPageOffset);
        }

        /// <summary>
        /// 収集依頼取得の結果: the request and its targets are shown.
        /// </summary>
        private void MyNumberGetRequest_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            // On a failed request or a response without Employees, the overlay is hidden and the
            // data already on screen stays.
            Bratadex.Http.ResponseData.CMyNumberRequestRoot xmlRoot = null;

            if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0110.cs", "MyNumberGetRequest_OnAsyncRequestResultRetrieved"))
            {
                xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberRequestRoot;
            }
            if (xmlRoot == null || xmlRoot.Employees == null)
            {
                this.hideProcessingScreen();
                return;
            }
            this.xmlMyNumberRequest = xmlRoot;
            // m_CollectionState is updated in place from the response before loadResult copies its
            // header fields.
            MyNumberRequestResult.SetCollectionState(this.m_CollectionState, this.m_strRequestID, xmlRoot);
            this.loadResult();
            this.dispScreen();
        }
    }
}
