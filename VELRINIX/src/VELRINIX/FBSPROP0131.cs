/*
 * Shows a confirmation screen for editing a collection request and sends the edit when the user
 * confirms. Show1 stores the session ids, the collection state, the target list and the back form,
 * then calls Show, which raises Load. Form_Load fills the header fields through loadResult and the
 * paged grid through dispScreen and dispScreen2. dispScreen2 copies one page of up to 100 targets
 * into m_lstClcTgtList, which OnGridRowLayouted reads to fill the cells. The edit button sends the
 * request for all targets. On success the result handler hides this form and opens FBSPROP0132
 * with this form as its back form, while the back button re-shows the previous form at this form's
 * position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Data;

namespace VELRINIX
{
    public partial class FBSPROP0131 : VELRINIXExForm
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Panel that holds the detail controls and the pager, and in which the constructor hosts
        /// the grid through CreateContainer, so the grid scrolls with them.
        /// </summary>
        private System.Windows.Forms.Panel lstRegisterList;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, so the designer does not
        /// know about it.
        /// </summary>
        private Bratadex.CGridSingle gsCollectSubjectList;
        private System.Windows.Forms.Label lblItemPeriodBefore;
        private System.Windows.Forms.Label lblSeparator1;
        private System.Windows.Forms.Label lblItemPeriodAfter;
        private System.Windows.Forms.Label lblHeadTitle;
        private System.Windows.Forms.TextBox txtItemTitle;
        private System.Windows.Forms.Label lblHeadPurpose;
        /// <summary>
        /// Single-line view of the purpose. The full text is shown in txtItemPurpose2 when
        /// btnDropList is clicked.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtItemPurpose;
        private System.Windows.Forms.Label lblHeadCollectSubject;
        private System.Windows.Forms.Label lblHeadCollectPeriod;
        private System.Windows.Forms.Label lblHeadComment;
        private System.Windows.Forms.RichTextBox txtItemComment;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXPictureBox picAttention;
        private VELRINIXLabel lblAttention1;
        private VELRINIXImageButton btnMyNamberEdit;
        private VELRINIXImageLabelButton btnDropList;
        private FBSPROP0050_Page pgPaging;
        private Label lblItemSubject;
        /// <summary>
        /// Multi-line overlay for the purpose. It is hidden at design time and laid over
        /// txtItemPurpose. Its MaxLength limits only typing, and the box is read-only, so the Text
        /// set in loadResult is not cut to that length.
        /// </summary>
        private TextBox txtItemPurpose2;
        private VELRINIXImageButton btnBack;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set by Show1 and passed both to the edit request and to FBSPROP0132 on success.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Form re-shown by btnBack_Click. When it is null, the back button only closes this form.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;

        /// <summary>
        /// Zero-based index of the page now shown. pgPaging_OnCurrPageChanged sets it from the
        /// pager's one-based page number.
        /// </summary>
        private int lPageOffset;
        private int lLastPage;
        /// <summary>
        /// Supplies the request id, the dates, the title, the purpose and the comment for both the
        /// screen and the request.
        /// </summary>
        private CMNCollectionState m_CollectionState = null;
        /// <summary>
        /// The caller's full target list. Show1 stores the reference, so the list is not copied
        /// here, and every page and the request read from it.
        /// </summary>
        private List<CMNCollectionTarget> m_lstClcTgt = null;
        /// <summary>
        /// Display copies of the current page only, rebuilt on each dispScreen2 call. Grid row
        /// indices point into this list, not into m_lstClcTgt.
        /// </summary>
        private List<CMNCollectionTarget> m_lstClcTgtList;
        /// <summary>
        /// Created once in the constructor, where its result handler is also attached, and then
        /// reused by every MyNumberEditRequest_Request call.
        /// </summary>
        private Bratadex.Http.VELRINIX.CInterfaceMyNumberEditRequest m_MyNumberEditRequest;
        
        /// <summary>
        /// Stores the screen's inputs and shows the form. It returns false and shows nothing when
        /// the session id is empty or the state or target list is null. These fields must be set
        /// before Show, because Show raises Load and Form_Load reads them.
        /// </summary>
        public unsafe Boolean Show1(string strSessionId,
                             string strTerminalAuthId,
                             CMNCollectionState CollectionState,
                            List<CMNCollectionTarget> CollectionTarget,
                             VELRINIXExForm frmBackTo)
        {
            
            // The three checks run before any field is written, so a rejected call leaves the
            // form's earlier state as it was.
            if (string.IsNullOrEmpty(strSessionId))
            {
                return false;
            }

            if (null == CollectionState)
            {
                return false;
            }

            if (null == CollectionTarget)
            {
                return false;
            }
        

            // A null frmBackTo keeps whatever back form was held before.
            if (null != frmBackTo)
            {
                m_frmBackTo = frmBackTo;
            }

            this.m_strSessionId= strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;
            this.m_CollectionState = CollectionState;
            this.m_lstClcTgt = CollectionTarget;

            // Passes the shared CParam values to the base form's setters before Show, so they are
            // in place by the time Load runs.
            setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
            setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
            setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

            if (null != frmBackTo)
            {
                // The form opens where the previous screen was, but only if that screen has not
                // been disposed.
                if (false == frmBackTo.IsDisposed)
                {
                    // The same point is applied both as Location and through the base setLocation.
                    Location = frmBackTo.Location;

                    Point point = this.Location;
                    this.setLocation(point);
                }
            }
            // The first Show raises Load, so Form_Load reads the fields assigned above during this
            // call.
            this.Show();

            this.Activate();
            // Clears focus so that no control starts out selected.
            this.ActiveControl = null;
            
            // True means the form was shown. False comes only from the three input checks above.
            return true;
            
        }

        /// <summary>
        /// Sends the edit request built from the held collection state and every target employee,
        /// not just the page on screen. It blocks in WaitForAsyncCompleted until the call finishes.
        /// The result is handled in MyNumberEditRequest_OnAsyncRequestResultRetrieved, which the
        /// constructor wires up. This method always returns 0.
        /// </summary>
        private int MyNumberEditRequest_Request()
        {
            // The request id and dates come from the held state, so Show1 must have run before
            // this method.
            m_MyNumberEditRequest.RequestId = this.m_CollectionState.RequestID;
            m_MyNumberEditRequest.SessionId = this.m_strSessionId;
            m_MyNumberEditRequest.TerminalAuthId = this.m_strTerminalAuthId;
            // EmployeeId values are appended to the request's list in the same order as
            // m_lstClcTgt.
            for (int i = 0; i < m_lstClcTgt.Count; i++)
            {
                m_MyNumberEditRequest.EmployeeId.Add(m_lstClcTgt[i].EmployeeId);
            }
            m_MyNumberEditRequest.RequestStart = this.m_CollectionState.RequestStart;
            m_MyNumberEditRequest.RequestEnd = this.m_CollectionState.RequestEnd;
            m_MyNumberEditRequest.Comment = this.m_CollectionState.Comment;
            // AsyncRequest starts the call and WaitForAsyncCompleted makes this method wait for
            // it, so the UI thread stays busy until it ends.
            m_MyNumberEditRequest.AsyncRequest();
            m_MyNumberEditRequest.WaitForAsyncCompleted();
            return 0;
        }

        /// <summary>
        /// 結果表示の制御
        /// </summary>
        /// <remarks></remarks>
        private Int32 loadResult()
        {

            // Fills the header fields straight from the state strings without reformatting, so the
            // dates show exactly as the state holds them.
            txtItemTitle.Text = this.m_CollectionState.Title;
            txtItemPurpose.Text = m_CollectionState.Purpose;
            // Both purpose boxes get the same text: the single-line box shows only the start,
            // while the overlay shows all of it.
            txtItemPurpose2.Text = m_CollectionState.Purpose;
            lblItemPeriodBefore.Text = m_CollectionState.RequestStart;
            lblItemPeriodAfter.Text = m_CollectionState.RequestEnd;
            txtItemComment.Text = m_CollectionState.Comment;

            // Always returns 0. Form_Load does not check the value.
            return 0;
        }


        /// <summary>
        /// 画面表示の制御
        /// </summary>
        /// <remarks></remarks>
        private Int32 dispScreen()
        {
            Int32 MaxPages = 0;
            // The page count is based on the full list, not on the current page list.
            Int32 MaxRecord = m_lstClcTgt.Count;

            // Ceiling division by the page size of 100. For example, 250 targets give 3 pages and
            // 0 targets give 0 pages. This must stay in step with MaxDispLines in dispScreen2.
            MaxPages = MaxRecord / 100;
            if (MaxRecord % 100 != 0)
            {
                MaxPages = MaxPages + 1;
            }

            // With no targets the pager gets LastPage 0 but CurrPage 1.
            pgPaging.LastPage = MaxPages;
            pgPaging.CurrPage = 1;
            // lPageOffset is 0 from the constructor, so the first load shows page index 0, which
            // matches CurrPage = 1.
            Int32 lRet = dispScreen2(this.lPageOffset);
            // dispScreen2 returns only 0, so this early return is not taken in practice.
            if (lRet < 0) { return lRet; }

            return 0;
        }

        /// <summary>
        /// 画面表示の制御
        /// </summary>
        /// <remarks></remarks>
        private Int32 dispScreen2(Int32 lPageNumber)
        {
            CMNCollectionTarget member = null;
            CMNCollectionTarget temp = null;
            member = null;

            Int32 i;
            Int32 MaxDispLines = 100;
            Int32 MaxRecord = 0;


            // When the list is null, MaxRecord stays 0 and the loop below ends on its first pass,
            // leaving an empty page.
            if (null != m_lstClcTgt)
            {
                MaxRecord = m_lstClcTgt.Count;
            }

            // Clearing first keeps rows from an earlier page from staying after a shorter page
            // loads. For example, with 250 targets, moving from page index 1 (100 rows) to page
            // index 2 leaves 50 rows.
            m_lstClcTgtList.Clear();
            for (i = 0; i < MaxDispLines; i++)
            {
                // lPageNumber is a zero-based page index, so page index 2 covers records 200 to
                // 299. The loop stops early on the last, partial page.
                Int32 workCount = lPageNumber * MaxDispLines + i;
                if ((0 == MaxRecord) || (workCount >= MaxRecord))
                {
                    break;
                }

                // Only the display fields are copied into the page list. The grid reads rows from
                // m_lstClcTgtList by RealRow, so that list must be rebuilt before ComposeRows is
                // called.
                temp = m_lstClcTgt[workCount];

                // New objects are made, so changes to the page list do not reach m_lstClcTgt.
                // EmployeeId is not copied because the grid does not show it.
                member = new CMNCollectionTarget();
                member.Status = temp.Status;
                member.ControlNumber = temp.ControlNumber;
                member.Department = temp.Department;
                member.Name = temp.Name;
                member.Email = temp.Email;
                
                m_lstClcTgtList.Add(member);
            }
         

            // The grid gets exactly as many rows as the page list holds. The layout pass raises
            // the row-layout event that OnGridRowLayouted handles to fill each row.
            gsCollectSubjectList.ComposeRows(m_lstClcTgtList.Count);
            gsCollectSubjectList.Layout();

            // With no targets there is nothing to send, so the edit button stays disabled.
            if (0 == MaxRecord)
            {
                // This is set on every page change, but it depends only on the full list's count,
                // not on the page.
                this.btnMyNamberEdit.Enabled = false;
            }
            else
            {
                this.btnMyNamberEdit.Enabled = true;
            }

            // This holds for any offset of zero or more, so every call hides the processing
            // overlay and repaints.
            if ((lPageNumber + 1) >= 1)
            {
                this.hideProcessingScreen();
                this.Refresh();
            }

            return 0;
        }

        /// <summary>
        /// Form_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            // If Load is raised without Show1 having run, the list is still null and the screen
            // keeps its designer text.
            if (null != this.m_lstClcTgt)
            {
                // The header fields are filled before the grid, and both use the state and the
                // list that Show1 stored.
                this.loadResult();

                dispScreen();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Without a back form there is nowhere to return to, so the form just closes.
            if (null == this.m_frmBackTo)
            {
                this.closeSelf();
                return;
            }

            //前画面へ移動
            Point lRetPoint = this.Location;
           
            // Places the previous screen where this one is now, then shows it before this form
            // closes.
            this.m_frmBackTo.setLocation(lRetPoint);

            // Location is set directly after setLocation, so both routes carry the same point.
            Point point = this.Location;
            this.m_frmBackTo.Location = point;

            // The previous form is shown and activated before closeSelf, so a visible form stays
            // on screen throughout.
            this.m_frmBackTo.Show();
            this.m_frmBackTo.Activate();

            this.closeSelf();
        }

        /// <summary>
        /// btbMyNamberEditクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMyNamberEdit_Click(object sender, EventArgs e)
        {
            // The processing overlay is shown before the blocking request. dispScreen2 is what
            // hides it on the paging path.
            this.dispProcessingScreen("処理中", true);

            // The return value is ignored. Success or failure is handled in the result event,
            // which also hides the processing overlay.
            this.MyNumberEditRequest_Request();
        }

        /// <summary>
        /// btnDropListクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDropList_Click(object sender, EventArgs e)
        {
            // Shows the multi-line purpose overlay on top of the one-line box and takes mouse
            // capture. That way, the next click anywhere lets MouseCaptureChanged decide whether
            // to close it.
            txtItemPurpose2.BringToFront();
            // Capture makes the overlay receive the next mouse action even outside its bounds,
            // which is how a click elsewhere reaches MouseCaptureChanged.
            txtItemPurpose2.Visible = true;
            txtItemPurpose2.Capture = true;
        }
        /// <summary>
        /// When capture is lost while the overlay is visible, a cursor still inside keeps the
        /// overlay open by retaking capture. A cursor outside hides the overlay.
        /// </summary>
        private void txtItemPurpose2_MouseCaptureChanged(Object sender, System.EventArgs e)
        {
            if (true == txtItemPurpose2.Visible)
            {
                // Cursor.Position is in screen coordinates, so it is converted to the overlay's
                // client coordinates before the bounds test.
                Point Position = Cursor.Position;
                Point PointTextBox = txtItemPurpose2.PointToClient(Position);
                if (true == txtItemPurpose2.ClientRectangle.Contains(PointTextBox))
                {
                    // Retaking capture keeps the cycle going, so every click inside the overlay is
                    // checked again on the next capture change.
                    txtItemPurpose2.Capture = true;
                    return;
                }
                else
                {
                    // Hiding the overlay ends the cycle, because capture is not retaken and the
                    // single-line box shows again.
                    txtItemPurpose2.Visible = false;
                }
            }
            return;
        }


        /// <summary>
        /// グリッドの行がレイアウトされた時に呼ばれる
        /// </summary>
        /// <param name="sender">イベント オブジェクト</param>
        /// <param name="e">引数（行）</param>
        /// <remarks>イベントハンドラ</remarks>
        private void OnGridRowLayouted(Object sender, CGridRowLayoutedEventArgs e)
        {
            CGridRow row = null;
            CMNCollectionTarget lObject = null;
            
            var _with1 = e;
            row = _with1.RowLayouted;
            // RealRow indexes m_lstClcTgtList, the current page, so row 0 on page index 2 is
            // full-list record 200.
            int lRow = row.RealRow;
            
            int lRangeMax = this.m_lstClcTgtList.Count;
            // Rows outside the page list keep whatever text they had, and no cell is written for
            // them.
            if ((0 <= lRow) && (lRow < lRangeMax))
            {
                lObject = m_lstClcTgtList[lRow];
                
                // Status codes 0 to 4 map to fixed labels, and any other value shows "-".
                switch (lObject.Status)
                {
                    case 0:
                        row.Cell[0].Ctrl.Text = "収集依頼済み";
                        break;
                    case 1:
                        row.Cell[0].Ctrl.Text = "未確認";
                        break;
                    case 2:
                        row.Cell[0].Ctrl.Text = "差し戻し";
                        break;
                    case 3:
                        row.Cell[0].Ctrl.Text = "承認済み";
                        break;
                    case 4:
                        row.Cell[0].Ctrl.Text = "拒否";
                        break;
                    default:
                        row.Cell[0].Ctrl.Text = "-";
                        break;
                }

                // The status cell is always red, whatever the status.
                Color lColor = System.Drawing.Color.Red;
                row.Cell[0].Ctrl.ForeColor = lColor;

                // Cell indices 1 to 4 must match the column order added in the constructor.
                row.Cell[1].Ctrl.Text = lObject.ControlNumber;
                row.Cell[2].Ctrl.Text = lObject.Department;
                row.Cell[3].Ctrl.Text = lObject.Name;
                row.Cell[4].Ctrl.Text = lObject.Email;
            }
        }

        /// <summary>
        /// グリッドの行で操作があった時に呼ばれる
        /// </summary>
        /// <param name="sender">イベント オブジェクト</param>
        /// <param name="e">行番号と対象コントローラを渡す</param>
        /// <remarks>イベントハンドラ</remarks>
        private void OnGridRowCommanded(Object sender, CGridRowCommandedEventArgs e)
        {
        }

        private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// ページ変更時に呼び出されます
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">[NewLastPage, NewCurrPage]</param>
        /// <remarks></remarks>
        private void pgPaging_OnCurrPageChanged(System.Object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
        {
            // NewCurrPage is one-based, while dispScreen2 takes a zero-based index.
            this.lPageOffset = e.NewCurrPage - 1;
            // Only the rows are rebuilt. The pager's LastPage is left as dispScreen set it when
            // the form loaded.
            dispScreen2(this.lPageOffset);
        }

        /// <summary>
        /// The grid is built in code, not in the designer. It is hosted inside lstRegisterList and
        /// starts with no rows until Form_Load fills it.
        /// </summary>
        public FBSPROP0131()
        {
            // This must run first, because the grid setup and the image and handler wiring below
            // use the designer's controls.
            InitializeComponent();

            m_strSessionId = null;
            m_strTerminalAuthId = null;

            lPageOffset = 0;
            lLastPage = 0;

            // Created here so that dispScreen2 can clear it on the first load without a null
            // check.
            m_lstClcTgtList = new List<CMNCollectionTarget>();
            m_MyNumberEditRequest = new Bratadex.Http.VELRINIX.CInterfaceMyNumberEditRequest();

            gsCollectSubjectList = new Bratadex.CGridSingle();
            // Column order fixes the Cell indices used in OnGridRowLayouted. Inserting or
            // reordering a column shifts them.
            gsCollectSubjectList.AddCol("ステータス", 90, typeof(Bratadex.CGridCellTextBox));
            gsCollectSubjectList.AddCol("社員・管理番号", 100, typeof(Bratadex.CGridCellTextBox));
            gsCollectSubjectList.AddCol("部署", 80, typeof(Bratadex.CGridCellTextBox));
            gsCollectSubjectList.AddCol("氏名", 145, typeof(Bratadex.CGridCellTextBox));
            gsCollectSubjectList.AddCol("メールアドレス", 150, typeof(Bratadex.CGridCellTextBox));

            // One light grey background is applied to each of the five columns. The indices 0 to 4
            // must match the AddCol calls above.
            Color color = System.Drawing.Color.FromArgb(242, 242, 242);
            gsCollectSubjectList.Grid.Cols[0].BackColor = color;
            gsCollectSubjectList.Grid.Cols[1].BackColor = color;
            gsCollectSubjectList.Grid.Cols[2].BackColor = color;
            gsCollectSubjectList.Grid.Cols[3].BackColor = color;
            gsCollectSubjectList.Grid.Cols[4].BackColor = color;

            gsCollectSubjectList.Grid.ColHeight = 30;
            gsCollectSubjectList.Grid.RowHeight = 30;

            // The grid is placed in the panel before SetSizeAndPosition, so the position given
            // later is relative to that panel.
            gsCollectSubjectList.CreateContainer(lstRegisterList);

            //イベント定義

            //行がレイアウトされた時に発生する
            gsCollectSubjectList.Grid.OnGridRowLayouted += OnGridRowLayouted;
            //行で操作があった時に発生する
            gsCollectSubjectList.Grid.OnGridRowCommanded += OnGridRowCommanded;

            // The position is relative to lstRegisterList and sits between the subject label and
            // the pager.
            gsCollectSubjectList.SetSizeAndPosition(new Point(166, 87), new Size(561, 205));

            // The grid starts empty, so no row events fire before Form_Load fills the page list.
            gsCollectSubjectList.ComposeRows(0);
            gsCollectSubjectList.Layout();

            // The button images are read from embedded resources by manifest name, so renaming a
            // resource breaks these lookups.
            this.btnBack.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
            this.btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
            this.btnMyNamberEdit.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqEdt.png"));
            this.btnMyNamberEdit.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqEdtOv.png"));
            this.btnDropList.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOp.png"));
            this.btnDropList.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOpOv.png"));

            // The click, capture and paging handlers are attached here in code, while Load is
            // attached in InitializeComponent.
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnMyNamberEdit.Click += new EventHandler(this.btnMyNamberEdit_Click);
            this.btnDropList.Click += new EventHandler(this.btnDropList_Click);
            this.txtItemPurpose2.MouseCaptureChanged += new EventHandler(this.txtItemPurpose2_MouseCaptureChanged);
            this.pgPaging.CurrPageGotFocus += new EventHandler(pgPaging_OnCurrPageGotFocus);
            this.pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(pgPaging_OnCurrPageChanged);

            // This handler receives the server result of the request sent in
            // MyNumberEditRequest_Request.
            this.m_MyNumberEditRequest.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberEditRequest_OnAsyncRequestResultRetrieved); 
        }

        /// <summary>
        /// Disposes the designer container when there is one, then passes to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The placeholder texts in the detail fields are replaced by loadResult
        /// whenever Show1 has supplied a state.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0131));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.lblMessage1 = new VELRINIX.VELRINIXLabel();
            this.picAttention = new VELRINIX.VELRINIXPictureBox();
            this.lblAttention1 = new VELRINIX.VELRINIXLabel();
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
            this.btnMyNamberEdit = new VELRINIX.VELRINIXImageButton();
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
            this.lblTitle.Text = "マイナンバー収集依頼　編集　確認";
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
            this.lblMessage1.Text = "以下の内容でマイナンバー収集依頼を編集します。";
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
            this.lblAttention1.Location = new System.Drawing.Point(61, 71);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.ReadOnly = true;
            this.lblAttention1.Size = new System.Drawing.Size(600, 12);
            this.lblAttention1.TabIndex = 6;
            this.lblAttention1.TabStop = false;
            this.lblAttention1.Text = "処理を実行してよろしいですか？";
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
            this.pgPaging.Location = new System.Drawing.Point(344, 292);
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
            // btnMyNamberEdit
            // 
            this.btnMyNamberEdit.AutoSize = true;
            this.btnMyNamberEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMyNamberEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnMyNamberEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMyNamberEdit.FlatAppearance.BorderSize = 0;
            this.btnMyNamberEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMyNamberEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMyNamberEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMyNamberEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnMyNamberEdit.Image")));
            this.btnMyNamberEdit.ImageHover = null;
            this.btnMyNamberEdit.ImageInvalid = null;
            this.btnMyNamberEdit.ImageNormal = null;
            this.btnMyNamberEdit.Location = new System.Drawing.Point(724, 532);
            this.btnMyNamberEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btnMyNamberEdit.Name = "btnMyNamberEdit";
            this.btnMyNamberEdit.Size = new System.Drawing.Size(158, 43);
            this.btnMyNamberEdit.TabIndex = 92;
            this.btnMyNamberEdit.UseVisualStyleBackColor = false;
            // 
            // FBSPROP0131
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnMyNamberEdit);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lstRegisterList);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0131";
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

        /// <summary>
        /// 収集依頼編集の結果: on success the done screen (FBSPROP0132) opens in this screen's place.
        /// </summary>
        private void MyNumberEditRequest_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            // The overlay is hidden before the result is checked, so it goes away on failure as
            // well as on success.
            this.hideProcessingScreen();
            // On failure this form stays visible and unchanged, so the user can go back or try the
            // edit again.
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0131.cs", "MyNumberEditRequest_OnAsyncRequestResultRetrieved"))
            {
                return;
            }
            // This form is hidden rather than closed, because FBSPROP0132 receives it as its back
            // form below.
            this.Hide();
            FBSPROP0132 frmDone = new FBSPROP0132();
            frmDone.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }
    }
}
