/*
 * Shows a read-only confirmation of a new collection request and sends it to the server. Show1
 * stores the session, the request state and the full target list, then shows the form. Its Load
 * handler copies the state into the fields and builds a grid paged at 100 rows. Paging calls
 * dispScreen2 again, which refills the per-page list that the row-layout handler reads from. The
 * send button shows a processing screen and posts every target's employee ID through one reused
 * request object. The result handler hides that screen and, on success, hides this form and opens
 * the done screen with this form as its back target.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;



namespace VELRINIX
{
    public partial class FBSPROP0121 : VELRINIXExForm
    {
        #region メンバ変数

        /// <summary>
        /// セッションID
        /// </summary>
        private string m_strSessionId;

        /// <summary>
        /// 端末認証ID
        /// </summary>
        private string m_strTerminalAuthId;

        /// <summary>
        /// 戻り先フォーム
        /// </summary>
        private VELRINIXExForm m_frmBackTo;

        /// <summary>
        /// グリッドオフセット
        /// </summary>
        private int lPageOffset;

        /// <summary>
        /// The form initializes this to 0. Paging uses pgPaging.LastPage instead.
        /// </summary>
        private int lLastPage;

        /// <summary>
        /// 収集対象者マイナンバー一覧グリッド
        /// </summary>
        private Bratadex.CGridSingle gsCollectSubjectList;

        /// <summary>
        /// Holds the title, purpose, period and comment entered on the previous screen. loadResult
        /// displays these values, and the request builder sends them.
        /// </summary>
        private Bratadex.Data.CMNCollectionState m_CollectionState;
        /// <summary>
        /// The caller's full target list, stored by reference in Show1. Page slices and the sent
        /// employee IDs are both read from it.
        /// </summary>
        private List<Bratadex.Data.CMNCollectionTarget> m_lstClcTgt;
        /// <summary>
        /// Copies of the current page's targets only, indexed the same way as the grid's RealRow.
        /// </summary>
        private List<Bratadex.Data.CMNCollectionTarget> m_lstClcTgtList;
        /// <summary>
        /// Its fields are overwritten on each send, so a second send reuses the same object with
        /// fresh values.
        /// </summary>
        private Bratadex.Http.VELRINIX.CInterfaceMyNumberCreateRequest m_MyNumberCreateRequest;        

        #region コントロール
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXPictureBox picAttention;
        private VELRINIXLabel lblAttention1;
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
        private System.Windows.Forms.TextBox txtItemPurpose2;
        private VELRINIXImageLabelButton btnDropList;
        private FBSPROP0050_Page pgPaging;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnMyNamberSend;

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #endregion

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0121()
        {
            // Creates every designer control, so it must run before the grid, images and handlers
            // below touch pgPaging, the buttons or lstRegisterList.
            InitializeComponent();

            #region メンバ変数の初期化
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            lPageOffset = 0;
            lLastPage = 0;
            // The per-page display list is created once here and cleared and refilled on every
            // page change.
            m_lstClcTgtList = new List<Bratadex.Data.CMNCollectionTarget>();
            // A single request object is reused for the life of the form, and its result handler
            // is attached once below.
            m_MyNumberCreateRequest = new Bratadex.Http.VELRINIX.CInterfaceMyNumberCreateRequest();
            #endregion

            #region 収集対象者一覧グリッドの作成
            // Four text columns whose order fixes the cell indexes 0 to 3 used in
            // OnGridRowLayouted.
            gsCollectSubjectList = new Bratadex.CGridSingle();
            gsCollectSubjectList.AddCol("社員・管理番号", 100, typeof(Bratadex.CGridCellTextBox));
            gsCollectSubjectList.AddCol("部署", 80, typeof(Bratadex.CGridCellTextBox));
            gsCollectSubjectList.AddCol("氏名", 145, typeof(Bratadex.CGridCellTextBox));
            gsCollectSubjectList.AddCol("メールアドレス", 150, typeof(Bratadex.CGridCellTextBox));

            Color colBack = Color.FromArgb(242, 242, 242);
            gsCollectSubjectList.Grid.Cols[0].BackColor = colBack;
            gsCollectSubjectList.Grid.Cols[1].BackColor = colBack;
            gsCollectSubjectList.Grid.Cols[2].BackColor = colBack;
            gsCollectSubjectList.Grid.Cols[3].BackColor = colBack;
            gsCollectSubjectList.Grid.ColHeight = 30;
            gsCollectSubjectList.Grid.RowHeight = 30;

            // The grid is hosted inside the scrolling lstRegisterList panel, so its position below
            // is relative to that panel.
            gsCollectSubjectList.CreateContainer(lstRegisterList);
            // The row-layout handler fills the cells from m_lstClcTgtList each time a row is laid
            // out.
            gsCollectSubjectList.Grid.OnGridRowLayouted += new Bratadex.GridRowLayoutedHandler(OnGridRowLayouted);
            // The command handler is empty, so row commands have no effect on this screen.
            gsCollectSubjectList.Grid.OnGridRowCommanded += new Bratadex.GridRowCommandedHandler(OnGridRowCommanded);
            // Left edge 166 lines the grid up with the other item values in the panel. Height 205
            // ends above the pager at y 292.
            gsCollectSubjectList.SetSizeAndPosition(new Point(166, 87), new Size(472, 205));
            // The grid starts with no rows. Rows are composed once the target list is known in
            // dispScreen2.
            gsCollectSubjectList.ComposeRows(0);
            gsCollectSubjectList.Layout();
            #endregion

            #region ボタン画像の設定
            // The designer sets ImageNormal and ImageHover to null for these buttons. These are
            // the only places in this form that assign them.
            btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
            btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
            btnMyNamberSend.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClcReqMyNoXmsn.png"));
            btnMyNamberSend.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClcReqMyNoXmsnOv.png"));
            btnDropList.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOp.png"));
            btnDropList.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOpOv.png"));
            #endregion

            #region イベントハンドラの登録
            btnBack.Click += new EventHandler(btnBack_Click);
            btnMyNamberSend.Click += new EventHandler(btnMyNamberSend_Click);
            btnDropList.Click += new EventHandler(btnDropList_Click);
            txtItemPurpose2.MouseCaptureChanged += new EventHandler(txtItemPurpose2_MouseCaptureChanged);
            pgPaging.CurrPageGotFocus += new EventHandler(pgPaging_OnCurrPageGotFocus);
            pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(pgPaging_OnCurrPageChanged);
            // Result delivery depends on this one registration. Adding the handler a second time
            // would run the done-screen logic twice per result.
            m_MyNumberCreateRequest.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberCreateRequest_OnAsyncRequestResultRetrieved);
            #endregion
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so in practice only base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0121));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.picAttention = new VELRINIXPictureBox();
            this.lblAttention1 = new VELRINIXLabel();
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
            this.btnDropList = new VELRINIXImageLabelButton();
            this.pgPaging = new FBSPROP0050_Page();
            this.btnBack = new VELRINIXImageButton();
            this.btnMyNamberSend = new VELRINIXImageButton();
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
            this.lblTitle.Text = "マイナンバー収集依頼　新規作成　確認";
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
            this.lblMessage1.Text = "以下の内容でマイナンバー収集依頼を新規作成します。";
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
            // btnMyNamberSend
            // 
            this.btnMyNamberSend.AutoSize = true;
            this.btnMyNamberSend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMyNamberSend.BackColor = System.Drawing.Color.Transparent;
            this.btnMyNamberSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMyNamberSend.FlatAppearance.BorderSize = 0;
            this.btnMyNamberSend.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMyNamberSend.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMyNamberSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMyNamberSend.Image = ((System.Drawing.Image)(resources.GetObject("btnMyNamberSend.Image")));
            this.btnMyNamberSend.ImageHover = null;
            this.btnMyNamberSend.ImageInvalid = null;
            this.btnMyNamberSend.ImageNormal = null;
            this.btnMyNamberSend.Location = new System.Drawing.Point(724, 532);
            this.btnMyNamberSend.Margin = new System.Windows.Forms.Padding(0);
            this.btnMyNamberSend.Name = "btnMyNamberSend";
            this.btnMyNamberSend.Size = new System.Drawing.Size(158, 43);
            this.btnMyNamberSend.TabIndex = 92;
            this.btnMyNamberSend.UseVisualStyleBackColor = false;
            // 
            // FBSPROP0121
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnMyNamberSend);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lstRegisterList);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0121";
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

        #region 公開関数

        /// <summary>
        /// 画面表示処理
        /// </summary>
        /// <param name="strSessionId">セッションID</param>
        /// <param name="strTerminalAuthId">端末認証ID</param>
        /// <param name="frmBackTo">戻り先フォーム</param>
        /// <returns>処理結果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Show1(string strSessionId, string strTerminalAuthId,
                          Bratadex.Data.CMNCollectionState CollectionState, 
                          List<Bratadex.Data.CMNCollectionTarget> CollectionTarget,
                          VELRINIXExForm frmBackTo)
        {
            // Stays false on every early return. It is set to true only after the form has been
            // shown.
            bool blnRtn = false;

            #region パラメータチェック
            // If any required input is missing, the method returns false before storing anything
            // or showing the form.
            if (string.IsNullOrEmpty(strSessionId))
            {
                // An empty session ID is rejected as well as a null one.
                return (false);
            }
            if (CollectionState == null)
            {
                return (false);
            }
            if (CollectionTarget == null)
            {
                return (false);
            }
            // A null back form leaves any earlier m_frmBackTo in place, and the back button relies
            // on that field.
            if (frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }
            #endregion

            #region 画面情報を保持
            m_strSessionId = strSessionId;
            // The terminal auth ID is not checked and is passed to the request as given, even when
            // null or empty.
            m_strTerminalAuthId = strTerminalAuthId;


            m_CollectionState = CollectionState;
            // Stores the caller's list itself, not a copy. Later changes the caller makes to it
            // show up on paging and in the send.
            m_lstClcTgt = CollectionTarget;
            #endregion

            #region アプリ設定情報
            // Connection, client and login settings are read from the CParam fields each time
            // Show1 runs, not once per form.
            setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
            #endregion

            #region 端末設定情報
            setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
            #endregion

            #region ログイン情報
            setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);
            #endregion

            #region 開始位置の設定
            // The form opens at the caller's position, so switching screens does not move the
            // window.
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                this.Location = frmBackTo.Location;
                // Sets both the Location property and setLocation. btnBack_Click does the same
                // pair in the opposite order for the back form.
                setLocation(Location);
            }
            #endregion

            #region メインフォーム表示処理
            // Form_Load runs during this first Show, so the session, state and target list must
            // already be stored above, or the screen loads without data.
            this.Show();
            this.Activate();
            // Clearing ActiveControl means no field starts with focus or a caret.
            this.ActiveControl = null;
            #endregion

            #region 戻り値の設定
            blnRtn = true;
            #endregion

            return (blnRtn);
        }
        #endregion

        #region 内部関数

        /// <summary>
        /// マイナンバー収集依頼要求
        /// </summary>
        /// <returns></returns>
        private int MyNumberCreateRequest_Request()
        {

            m_MyNumberCreateRequest.SessionId = m_strSessionId;
            m_MyNumberCreateRequest.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberCreateRequest.Title = this.m_CollectionState.Title;
            m_MyNumberCreateRequest.Purpose = this.m_CollectionState.Purpose;
            // Every target in the full list is sent, not just the page on screen.
            m_MyNumberCreateRequest.EmployeeId.Clear();
            for (int i = 0; i < m_lstClcTgt.Count; i++)
            {
                m_MyNumberCreateRequest.EmployeeId.Add(m_lstClcTgt[i].EmployeeId);
            }

            m_MyNumberCreateRequest.RequestStart = this.m_CollectionState.RequestStart;
            m_MyNumberCreateRequest.RequestEnd = this.m_CollectionState.RequestEnd;
            m_MyNumberCreateRequest.Comment = this.m_CollectionState.Comment;

            // The call blocks until the async request finishes. Its result is delivered to the
            // handler registered in the constructor.
            m_MyNumberCreateRequest.AsyncRequest();
            m_MyNumberCreateRequest.WaitForAsyncCompleted();


            // The return value is always 0, whatever the server answered.
            int lrtn_cd = 0;

            return lrtn_cd;

        }

        #region 入力した内容をそのまま表示
        /// <summary>
        /// 登録・確認表示処理
        /// </summary>
        private int loadResult()
        {
            // The values entered on the previous screen are shown unchanged. The purpose text goes
            // to both the one-line box and the popup box.
            txtItemTitle.Text = this.m_CollectionState.Title;
            txtItemPurpose.Text = this.m_CollectionState.Purpose;
            txtItemPurpose2.Text = this.m_CollectionState.Purpose;
            lblItemPeriodBefore.Text = this.m_CollectionState.RequestStart;
            lblItemPeriodAfter.Text = this.m_CollectionState.RequestEnd;
            txtItemComment.Text = this.m_CollectionState.Comment;

            return 0;
        }
        #endregion

        /// <summary>
        /// 画面表示処理
        /// </summary>
        /// <returns>処理結果</returns>
        private int dispScreen()
        {
            #region 変数定義
            int lPageCount = 0;
            #endregion

            #region ページ数計算
            // m_lstClcTgt is non-null here, because Form_Load calls this only after that check.
            int lTmpCnt = m_lstClcTgt.Count;
            // Page count is the ceiling of Count / 100. For example, 250 targets give 2 full pages
            // plus 1 partial page, so 3 pages. 100 targets give 1 page, and 0 targets give 0
            // pages.
            if (0 != lTmpCnt / 100)
            {
                lPageCount = lTmpCnt / 100;
            }
            if (0 != (lTmpCnt % 100))
            {
                lPageCount += 1;
            }
            #endregion

            #region カレントページ作成
            // With 0 targets LastPage becomes 0 even though the designer default is 1.
            pgPaging.LastPage = lPageCount;
            // Each load starts on page 1, matching the offset 0 passed to dispScreen2 just below.
            pgPaging.CurrPage = 1;

            #endregion

            #region 画面の差し替え
            // lPageOffset is zero-based and is 0 on first load, so the first 100 targets are
            // shown.
            int lrtn_cd = dispScreen2(lPageOffset);
            #endregion

            // Passes on dispScreen2's result, which is always 0.
            return (lrtn_cd);
        }

        /// <summary>
        /// 画面表示_2処理(画面のみ書き換え-電文発行しない)
        /// </summary>
        /// <returns>処理結果</returns>
        private int dispScreen2(int lPageNumber)
        {

            int count;
            Bratadex.Data.CMNCollectionTarget CMNCltgt_bak = null;
            Bratadex.Data.CMNCollectionTarget CMNCltgt = null;

            
            int resRecCount = 0;
        

            // Guards a null list, in which case the count stays 0 and the page comes out empty.
            if (null != m_lstClcTgt)
            {
                resRecCount = m_lstClcTgt.Count;
            }

            //グリッド準備
            m_lstClcTgtList.Clear();

            // Each page holds at most 100 rows. Page offset n covers indexes n*100 to n*100+99 of
            // m_lstClcTgt. For example, offset 1 covers 100 to 199, and the loop stops early at
            // the end of the list.
            for (count = 0; count < 100; count++)
            {
                int page;
                page = lPageNumber * 100 + count;
                // Checked on every pass but only true when the list is empty, so the first pass
                // breaks.
                if (0 == resRecCount)
                {
                    //０件になときは、処理しない
                    break;
                }

                // Stops at the end of the list. For example, offset 2 over 250 targets takes
                // indexes 200 to 249 and yields 50 rows.
                if (page >= resRecCount)
                {
                    break;
                }
                // An offset past the last page makes page at least resRecCount on the first pass,
                // so the grid is emptied instead of throwing.
                CMNCltgt_bak = m_lstClcTgt[page];
                // The grid list holds copies of only the display fields (number, department, name,
                // email). The full list in m_lstClcTgt stays the source for the employee IDs that
                // are sent.
                CMNCltgt = new Bratadex.Data.CMNCollectionTarget();
                CMNCltgt.ControlNumber = CMNCltgt_bak.ControlNumber;              
                CMNCltgt.Department = CMNCltgt_bak.Department;              
                CMNCltgt.Name = CMNCltgt_bak.Name;              
                CMNCltgt.Email = CMNCltgt_bak.Email;
                m_lstClcTgtList.Add(CMNCltgt);
            }

            //グリッドの書き換えと再描画
            this.gsCollectSubjectList.ComposeRows(m_lstClcTgtList.Count);
            // Relayout after ComposeRows so the grid row count equals this page's list count,
            // which keeps every RealRow inside OnGridRowLayouted's bounds check.
            this.gsCollectSubjectList.Layout();
            
            // With no targets there is nothing to request, so sending is disabled.
            if (0 == resRecCount)
            {
                // The button's state depends on the full list, not the page. A page with no rows
                // on a non-empty list keeps sending enabled.
                btnMyNamberSend.Enabled = false;
            }
            else
            {
                btnMyNamberSend.Enabled = true;             
            }

            #region 処理中画面を非表示
            // True for any offset of 0 or more, which is all that dispScreen and the pager handler
            // pass.
            if ((lPageNumber + 1) >= 1)
            {
                // This clears the processing screen and repaints after the grid has been rebuilt
                // for the new page.
                hideProcessingScreen();
                // Repaints at once, so the new page appears without waiting for the message loop.
                this.Refresh();
            }
            #endregion

            // Always 0. No caller branches on it.
            return (0);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs on the first Show inside Show1.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // Show1 sets the target list. Without it, the screen keeps its designer placeholder
            // text and an empty grid.
            if (null != m_lstClcTgt)
            {
                // Fills the static fields first. dispScreen then builds the grid and hides the
                // processing screen.
                loadResult();
                dispScreen();
            }
        }

        /// <summary>
        /// 戻るボタンがクリックされた時に発生するイベント
        /// 前のフォームへ戻る
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            #region 戻り先画面の処理
            // Without a back form the button only closes this screen.
            if (m_frmBackTo == null)
            {
                closeSelf();
                return;
            }
            // The previous form is moved to this form's position before it is shown again, so the
            // user sees no jump.
            m_frmBackTo.setLocation(Location);
            // The back form is placed before Show, so it appears where this form stands.
            m_frmBackTo.Location = Location;
            m_frmBackTo.Show();
            m_frmBackTo.Activate();
            #endregion

            #region 自画面を閉じる
            // Runs only after the back form is shown and active, so there is always a visible
            // screen.
            closeSelf();
            #endregion
        }

        /// <summary>
        /// マイナンバー収集依頼ボタンがクリックされた時に発生するイベント
        /// マイナンバー収集依頼を行う
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void btnMyNamberSend_Click(object sender, EventArgs e)
        {
            #region 処理中画面を表示
            // The processing screen is shown before the blocking request. It stays up until
            // something hides it.
            dispProcessingScreen("処理中", true);
            #endregion

            #region マイナンバー取得要求
            // Its return value is ignored. The processing screen shown above is cleared by the
            // result handler, not here.
            MyNumberCreateRequest_Request();
            #endregion
        }

        /// <summary>
        /// Opens the multi-line purpose popup over the one-line purpose box, for text that does not
        /// fit in one line.
        /// </summary>
        private void btnDropList_Click(object sender, EventArgs e)
        {
            // The popup shares the purpose box's position and at 180 pixels high reaches down over
            // the grid, so it must be brought in front of both.
            txtItemPurpose2.BringToFront();
            // Shown before capture is taken. The capture handler acts only while the popup is
            // visible.
            txtItemPurpose2.Visible = true;
            // Capturing the mouse lets the purpose popup notice a click outside its bounds through
            // MouseCaptureChanged.
            txtItemPurpose2.Capture = true;
        }

        /// <summary>
        /// Capture is lost on the next click. A click inside the popup takes capture again and
        /// keeps the popup open, and a click outside closes it.
        /// </summary>
        private void txtItemPurpose2_MouseCaptureChanged(object sender, EventArgs e)
        {
            // The visibility check makes the handler do nothing once the popup has been hidden.
            if (this.txtItemPurpose2.Visible == true)
            {
                // Cursor.Position is in screen coordinates. PointToClient makes it comparable with
                // ClientRectangle, whose origin is the popup's top-left corner.
                Point cursorPostion = this.txtItemPurpose2.PointToClient(Cursor.Position);//ドロップダウンリスト内のカーソル位置（ドロップダウンリスト内の相対的な位置）
                Rectangle txtitpu2Client = this.txtItemPurpose2.ClientRectangle;//ドロップダウンリストの大きさ

                // The cursor is converted to the popup's client coordinates, so the comparison
                // uses the popup's own rectangle.
                if (txtitpu2Client.Contains(cursorPostion))//ドロップダウンリスト内にカーソルがある場合（ちなみに座標は画面の左上が(0,0)）
                {
                    // Taking capture again keeps the outside-click detection going for the next
                    // click.
                    txtItemPurpose2.Capture = true;
                }
                else//ドロップダウンリスト外にカーソルがある場合
                {
                    // Hiding releases the popup. Nothing retakes capture until the drop button is
                    // clicked again.
                    txtItemPurpose2.Visible = false;    
                }
            }
        }

        #region グリッドイベント
        /// <summary>
        /// 行表示後イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnGridRowLayouted(object sender, Bratadex.CGridRowLayoutedEventArgs e)
        {
            #region 変数宣言
            // Starts as null and is replaced by the row passed in the event arguments.
            Bratadex.CGridRow gr = null;                 // 行移動変数（汎用）
            Bratadex.Data.CMNCollectionTarget clctgt = null;
            #endregion

            #region 値のセット
            gr = e.RowLayouted;

            #region コントロールが載っている位置なら行ごとのコントロールに値をセットする
            // RealRow is the row's index within the current page. For example, on page 2 row 0
            // maps to target 100 of the full list.
            int pos = gr.RealRow;
            int count = this.m_lstClcTgtList.Count;
            // Rows with an index outside the page list keep whatever text they had.
            if (0 <= pos && pos < count)
            {
                // RealRow indexes the current page's list, not the full target list. Rows outside
                // the page's count are left as they are.
                clctgt = this.m_lstClcTgtList[pos];
                // Cell indexes follow the AddCol order: number, department, name, email.
                gr.Cell[0].Ctrl.Text = clctgt.ControlNumber;          // 管理番号
                gr.Cell[1].Ctrl.Text = clctgt.Department;            // 部署
                gr.Cell[2].Ctrl.Text = clctgt.Name;                // 氏名
                gr.Cell[3].Ctrl.Text = clctgt.Email;                  // メールアドレス
            }
            #endregion
            #endregion
        }
        /// <summary>
        /// 行イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnGridRowCommanded(object sender, Bratadex.CGridRowCommandedEventArgs e)
        {
        }
        #endregion

        #region ページングイベント
        /// <summary>
        /// Empty handler. Focus on the pager's page field has no effect here.
        /// </summary>
        private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs when the pager moves to another page. It only redraws the grid and sends no
        /// request.
        /// </summary>
        private void pgPaging_OnCurrPageChanged(object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
        {
            // The pager reports 1-based page numbers, while dispScreen2 takes a 0-based offset.
            // For example, page 3 becomes offset 2, which covers rows 200 to 299.
            lPageOffset = e.NewCurrPage - 1;
            // The new offset is stored in lPageOffset first, so the current page is kept in that
            // field.
            dispScreen2(lPageOffset);
        }

        #endregion

        #endregion

       

        /// <summary>
        /// 収集依頼作成の結果: on success the done screen (FBSPROP0122) opens in this screen's place.
        /// </summary>
        private void MyNumberCreateRequest_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            // Hidden before the success check, so the processing screen also clears on failure.
            this.hideProcessingScreen();
            // On failure this form stays open with the same data, so the user can send again or go
            // back.
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0121.cs", "MyNumberCreateRequest_OnAsyncRequestResultRetrieved"))
            {
                return;
            }
            // Hidden rather than closed, because this form is passed on as the done screen's back
            // form.
            this.Hide();
            // A new done screen is created for each successful result.
            FBSPROP0122 frmDone = new FBSPROP0122();
            frmDone.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }
    }
}
