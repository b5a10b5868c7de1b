/*
 * A dialog that lists files and folders by auto-delete schedule, split across four tabs, with
 * paging, drill-down into one folder, and CSV export. On Load it builds 200 reusable row panels
 * inside the scrolling list panel. On first show, and after every tab, page, folder or back click,
 * the handler first sets the tab code, the selected folder id and the page number. It then calls
 * asyncGetAutoDeleteList, which shows a processing screen and starts the single list worker. That
 * worker's completion handler turns a failure into an error code, closes the form on error, and
 * always hides the processing screen. The export button asks for a save path, fills the download
 * component with session data, starts its asynchronous request and opens a downloading form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bratadex.Http.VELRINIX;
namespace VELRINIX
{
	/// <summary>
	/// 自動削除設定状況一覧フォーム
	/// </summary>
	public unsafe partial class VELRINIXAutoDeleteListForm : VELRINIXExForm
	{
		/// <summary>
		/// 垂直スクロールバーの幅
		/// </summary>
		private const int SM_CXVSCROLL = 2;

		/// <summary>
		/// Passes straight through to Module1.GetSystemMetrics. With the index SM_CXVSCROLL it
		/// gives the width of a vertical scroll bar in pixels, which Load uses to narrow the last
		/// header column.
		/// </summary>
		private static int GetSystemMetrics(int nIndex) { return Module1.GetSystemMetrics(nIndex); }

		/// <summary>
		/// 自動削除タイプ
		/// </summary>
		private char m_chAutoDeleteType;
		/// <summary>
		/// ページ
		/// </summary>
		private int m_iPage;
		/// <summary>
		/// ファイルリスト
		/// </summary>
		private FileList* m_p_cFileList;
		/// <summary>
		/// 取得済み総件数
		/// </summary>
		private Int64 m_llResultAllCount;
		/// <summary>
		/// ファイルＩＤ
		/// </summary>
		private string m_p_sFileId;
		/// <summary>
		/// サムネイル取得キャンセルフラグ
		/// </summary>
		private bool m_bGetThumbCancellationPending;
		/// <summary>
		/// 行リスト
		/// </summary>
		private ArrayList m_p_cRowList;
		/// <summary>
		/// ファイル名リスト
		/// </summary>
		private ArrayList m_p_cFileNameList;
		/// <summary>
		/// ファイル名アイコンリスト
		/// </summary>
		private ArrayList m_p_cFileNameIconList;
		/// <summary>
		/// ファイル名バッジリスト
		/// </summary>
		private ArrayList m_p_cFileNameBadgeList;
		/// <summary>
		/// 添付ファイルバッジリスト
		/// </summary>
		private ArrayList m_p_cFileAttachBadgeList;
		/// <summary>
		/// ファイル名テキストリスト
		/// </summary>
		private ArrayList m_p_cFileNameTextList;
		/// <summary>
		/// ファイルパスリスト
		/// </summary>
		private ArrayList m_p_cFilePathList;
		/// <summary>
		/// ファイルパステキストリスト
		/// </summary>
		private ArrayList m_p_cFilePathTextList;
		/// <summary>
		/// 保存日時リスト
		/// </summary>
		private ArrayList m_p_cSaveTimeList;
		/// <summary>
		/// 保存日時テキストリスト
		/// </summary>
		private ArrayList m_p_cSaveTimeTextList;
		/// <summary>
		/// カウント開始日リスト
		/// </summary>
		private ArrayList m_p_cCountStartDateList;
		/// <summary>
		/// カウント開始日テキストリスト
		/// </summary>
		private ArrayList m_p_cCountStartDateTextList;
		/// <summary>
		/// 自動削除予定日リスト
		/// </summary>
		private ArrayList m_p_cAutoDeleteDateList;
		/// <summary>
		/// 自動削除予定日テキストリスト
		/// </summary>
		private ArrayList m_p_cAutoDeleteDateTextList;
		/// <summary>
		/// 自動削除予定日テキスト
		/// </summary>
		private ArrayList m_p_cAutoDeleteDateText2List;

		/// <summary>
		/// These are the four tabs, mapped to type codes '0' to '3' in order. The active tab shows
		/// imgTab5A with the default cursor, and the others show imgTab5 with a hand cursor. The
		/// designer starts tab 1 in the active look to match the initial code '0'.
		/// </summary>
		private Button btnAutoDeleteType1;
		private Button btnAutoDeleteType2;
		private Button btnAutoDeleteType3;
		private Button btnAutoDeleteType4;
		/// <summary>
		/// This button has two jobs. Inside a folder it returns to the folder list; otherwise it
		/// closes the form.
		/// </summary>
		private VELRINIXImageButton btnCancel;
		private Label lblHeaderFileName;
		private Label lblHeaderFilePath;
		private Label lblHeaderSaveTime;
		private Label lblHeaderCountStartDate;
		/// <summary>
		/// Holds the 200 row panels that Load creates. AutoScroll lets the rows scroll vertically
		/// under the fixed header labels.
		/// </summary>
		private Panel pnlHistoryList;
		/// <summary>
		/// The designer creates both paging buttons disabled.
		/// </summary>
		private VELRINIXImageButton btnListNext;
		private VELRINIXImageButton btnListPrev;
		private Label lblMessage1;
		private VELRINIXLabel lblMessage2;
		private Label lblHeaderAutoDeleteDate;
		/// <summary>
		/// The only list worker. asyncGetAutoDeleteList will not start it again while it is busy,
		/// so only one list fetch runs at a time.
		/// </summary>
		private BackgroundWorker bwGetAutoDeleteList;
		private VELRINIXLabel lblPage;
		private VELRINIXImageButton btnCsvOutToAzk;
		private VELRINIXImageButton btnCsvOutToPc;

		/// <summary>
		/// 自動削除コンポーネント
		/// </summary>
		private CInterfaceAutoDeleteCsvDownload m_AutoDeleteCsvDownload;

		/// <summary>
		/// Designer container, disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VELRINIXAutoDeleteListForm()
		{
			// Must run first, because the image assignments below use the buttons that it creates.
			InitializeComponent();

			// Code '0' is tab 1, the tab the designer already draws as active. Page numbers start
			// at 1.
			m_chAutoDeleteType = '0';
			m_iPage = 1;
			m_p_cFileList = null;
			m_llResultAllCount = 0;
			m_p_sFileId = null;
			m_bGetThumbCancellationPending = false;
			m_p_cRowList = null;
			m_p_cFileNameList = null;
			m_p_cFileNameIconList = null;
			m_p_cFileNameBadgeList = null;
			m_p_cFileNameTextList = null;
			m_p_cFileAttachBadgeList = null;
			m_p_cFilePathList = null;
			m_p_cFilePathTextList = null;
			m_p_cSaveTimeList = null;
			m_p_cSaveTimeTextList = null;
			m_p_cCountStartDateList = null;
			m_p_cCountStartDateTextList = null;
			m_p_cAutoDeleteDateList = null;
			m_p_cAutoDeleteDateTextList = null;
			m_p_cAutoDeleteDateText2List = null;

			m_iFormGroup = 1;

			//ボタン画像
			btnCancel.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel.png"));
			btnCancel.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancelOver.png"));

			btnListPrev.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListPrev.png"));
			btnListPrev.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListPrevOver.png"));
			btnListPrev.ImageInvalid = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListPrev2.png"));

			btnListNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListNext.png"));
			btnListNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListNextOver.png"));
			btnListNext.ImageInvalid = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListNext2.png"));

			btnCsvOutToAzk.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnCsvOutToAzk.png"));
			btnCsvOutToAzk.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnCsvOutToAzk.png"));
			btnCsvOutToAzk.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnCsvOutToAzkOv.png"));

			btnCsvOutToPc.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnCsvOutToPc.png"));
			btnCsvOutToPc.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnCsvOutToPcOv.png"));

			//自動削除情報CSVダウンロード
			m_AutoDeleteCsvDownload = new CInterfaceAutoDeleteCsvDownload();
			// Subscribed once for the life of the form. Every CSV download started by
			// AutoDeleteCsvDownload_Request reports back through this handler.
			m_AutoDeleteCsvDownload.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(AutoDeleteCsvDownload_OnAsyncRequestResultRetrieved);
		}

		/// <summary>
		/// The row controls built in Load are children of pnlHistoryList, so disposing the form's
		/// controls releases them. The list fields here only drop their extra references.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				//ファイル名リソース
				if (null != m_p_cFileList)
				{
					m_p_cFileList = null;
				}
				if (null != m_p_sFileId)
				{
					m_p_sFileId = null;
				}
				//カスタムコントロールリソース
				m_p_cRowList = null;

				m_p_cFileNameList = null;
				m_p_cFileNameIconList = null;
				m_p_cFileNameBadgeList = null;
				m_p_cFileNameTextList = null;

				m_p_cFileAttachBadgeList = null;

				m_p_cFilePathList = null;
				m_p_cFilePathTextList = null;

				m_p_cSaveTimeList = null;
				m_p_cSaveTimeTextList = null;

				m_p_cCountStartDateList = null;
				m_p_cCountStartDateTextList = null;

				m_p_cAutoDeleteDateList = null;
				m_p_cAutoDeleteDateTextList = null;
				m_p_cAutoDeleteDateText2List = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The header labels sit at y=90 with overlapping 1px borders: name
		/// 12–172, path 171–311, save time 310–400, count start 399–499, auto-delete 498–666. These
		/// line up with the 654px list panel starting at x=12. The list worker supports both
		/// progress reports and cancellation.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXAutoDeleteListForm));
			this.btnListPrev = new VELRINIXImageButton();
			this.btnListNext = new VELRINIXImageButton();
			this.btnCancel = new VELRINIXImageButton();
			this.btnAutoDeleteType4 = new System.Windows.Forms.Button();
			this.btnAutoDeleteType3 = new System.Windows.Forms.Button();
			this.btnAutoDeleteType2 = new System.Windows.Forms.Button();
			this.btnAutoDeleteType1 = new System.Windows.Forms.Button();
			this.lblHeaderCountStartDate = new System.Windows.Forms.Label();
			this.lblHeaderSaveTime = new System.Windows.Forms.Label();
			this.lblHeaderFilePath = new System.Windows.Forms.Label();
			this.lblHeaderFileName = new System.Windows.Forms.Label();
			this.pnlHistoryList = new System.Windows.Forms.Panel();
			this.lblMessage1 = new System.Windows.Forms.Label();
			this.lblMessage2 = new VELRINIXLabel();
			this.lblHeaderAutoDeleteDate = new System.Windows.Forms.Label();
			this.bwGetAutoDeleteList = new System.ComponentModel.BackgroundWorker();
			this.lblPage = new VELRINIXLabel();
			this.btnCsvOutToAzk = new VELRINIXImageButton();
			this.btnCsvOutToPc = new VELRINIXImageButton();
			this.SuspendLayout();
			// 
			// btnListPrev
			// 
			this.btnListPrev.AutoSize = true;
			this.btnListPrev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnListPrev.BackColor = System.Drawing.Color.Transparent;
			this.btnListPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnListPrev.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnListPrev.Enabled = false;
			this.btnListPrev.FlatAppearance.BorderSize = 0;
			this.btnListPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnListPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnListPrev.Image")));
			this.btnListPrev.ImageHover = null;
			this.btnListPrev.ImageInvalid = null;
			this.btnListPrev.ImageNormal = null;
			this.btnListPrev.Location = new System.Drawing.Point(543, 373);
			this.btnListPrev.Margin = new System.Windows.Forms.Padding(0);
			this.btnListPrev.Name = "btnListPrev";
			this.btnListPrev.Size = new System.Drawing.Size(63, 33);
			this.btnListPrev.TabIndex = 49;
			this.btnListPrev.UseVisualStyleBackColor = false;
			this.btnListPrev.Click += new System.EventHandler(this.btnListPrev_Click);
			// 
			// btnListNext
			// 
			this.btnListNext.AutoSize = true;
			this.btnListNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnListNext.BackColor = System.Drawing.Color.Transparent;
			this.btnListNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnListNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnListNext.Enabled = false;
			this.btnListNext.FlatAppearance.BorderSize = 0;
			this.btnListNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnListNext.Image = ((System.Drawing.Image)(resources.GetObject("btnListNext.Image")));
			this.btnListNext.ImageHover = null;
			this.btnListNext.ImageInvalid = null;
			this.btnListNext.ImageNormal = null;
			this.btnListNext.Location = new System.Drawing.Point(606, 373);
			this.btnListNext.Margin = new System.Windows.Forms.Padding(0);
			this.btnListNext.Name = "btnListNext";
			this.btnListNext.Size = new System.Drawing.Size(63, 33);
			this.btnListNext.TabIndex = 50;
			this.btnListNext.UseVisualStyleBackColor = false;
			this.btnListNext.Click += new System.EventHandler(this.btnListNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSize = true;
			this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageHover = null;
			this.btnCancel.ImageInvalid = null;
			this.btnCancel.ImageNormal = null;
			this.btnCancel.Location = new System.Drawing.Point(9, 368);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(138, 43);
			this.btnCancel.TabIndex = 48;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAutoDeleteType4
			// 
			this.btnAutoDeleteType4.BackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutoDeleteType4.BackgroundImage")));
			this.btnAutoDeleteType4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnAutoDeleteType4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAutoDeleteType4.FlatAppearance.BorderSize = 0;
			this.btnAutoDeleteType4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAutoDeleteType4.Font = new System.Drawing.Font("MS UI Gothic", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnAutoDeleteType4.ForeColor = System.Drawing.Color.White;
			this.btnAutoDeleteType4.Location = new System.Drawing.Point(510, 0);
			this.btnAutoDeleteType4.Margin = new System.Windows.Forms.Padding(0);
			this.btnAutoDeleteType4.Name = "btnAutoDeleteType4";
			this.btnAutoDeleteType4.Size = new System.Drawing.Size(170, 39);
			this.btnAutoDeleteType4.TabIndex = 47;
			this.btnAutoDeleteType4.TabStop = false;
			this.btnAutoDeleteType4.Text = "カウント開始日が\r\n保存日以外のファイル";
			this.btnAutoDeleteType4.UseVisualStyleBackColor = false;
			this.btnAutoDeleteType4.Click += new System.EventHandler(this.btnAutoDeleteType4_Click);
			// 
			// btnAutoDeleteType3
			// 
			this.btnAutoDeleteType3.BackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutoDeleteType3.BackgroundImage")));
			this.btnAutoDeleteType3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnAutoDeleteType3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAutoDeleteType3.FlatAppearance.BorderSize = 0;
			this.btnAutoDeleteType3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAutoDeleteType3.Font = new System.Drawing.Font("MS UI Gothic", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnAutoDeleteType3.ForeColor = System.Drawing.Color.White;
			this.btnAutoDeleteType3.Location = new System.Drawing.Point(340, 0);
			this.btnAutoDeleteType3.Margin = new System.Windows.Forms.Padding(0);
			this.btnAutoDeleteType3.Name = "btnAutoDeleteType3";
			this.btnAutoDeleteType3.Size = new System.Drawing.Size(170, 39);
			this.btnAutoDeleteType3.TabIndex = 46;
			this.btnAutoDeleteType3.TabStop = false;
			this.btnAutoDeleteType3.Text = "カウント開始日が\r\n保存日のファイル";
			this.btnAutoDeleteType3.UseVisualStyleBackColor = false;
			this.btnAutoDeleteType3.Click += new System.EventHandler(this.btnAutoDeleteType3_Click);
			// 
			// btnAutoDeleteType2
			// 
			this.btnAutoDeleteType2.BackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutoDeleteType2.BackgroundImage")));
			this.btnAutoDeleteType2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnAutoDeleteType2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAutoDeleteType2.FlatAppearance.BorderSize = 0;
			this.btnAutoDeleteType2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAutoDeleteType2.Font = new System.Drawing.Font("MS UI Gothic", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnAutoDeleteType2.ForeColor = System.Drawing.Color.White;
			this.btnAutoDeleteType2.Location = new System.Drawing.Point(170, 0);
			this.btnAutoDeleteType2.Margin = new System.Windows.Forms.Padding(0);
			this.btnAutoDeleteType2.Name = "btnAutoDeleteType2";
			this.btnAutoDeleteType2.Size = new System.Drawing.Size(170, 39);
			this.btnAutoDeleteType2.TabIndex = 45;
			this.btnAutoDeleteType2.TabStop = false;
			this.btnAutoDeleteType2.Text = "カウント開始日を\r\n一律で設定しているフォルダ";
			this.btnAutoDeleteType2.UseVisualStyleBackColor = false;
			this.btnAutoDeleteType2.Click += new System.EventHandler(this.btnAutoDeleteType2_Click);
			// 
			// btnAutoDeleteType1
			// 
			this.btnAutoDeleteType1.BackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutoDeleteType1.BackgroundImage")));
			this.btnAutoDeleteType1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnAutoDeleteType1.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnAutoDeleteType1.FlatAppearance.BorderSize = 0;
			this.btnAutoDeleteType1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnAutoDeleteType1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAutoDeleteType1.Font = new System.Drawing.Font("MS UI Gothic", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnAutoDeleteType1.ForeColor = System.Drawing.Color.White;
			this.btnAutoDeleteType1.Location = new System.Drawing.Point(0, 0);
			this.btnAutoDeleteType1.Margin = new System.Windows.Forms.Padding(0);
			this.btnAutoDeleteType1.Name = "btnAutoDeleteType1";
			this.btnAutoDeleteType1.Size = new System.Drawing.Size(170, 39);
			this.btnAutoDeleteType1.TabIndex = 44;
			this.btnAutoDeleteType1.TabStop = false;
			this.btnAutoDeleteType1.Text = "カウント開始日が\r\nファイルの保存日のフォルダ";
			this.btnAutoDeleteType1.UseVisualStyleBackColor = false;
			this.btnAutoDeleteType1.Click += new System.EventHandler(this.btnAutoDeleteType1_Click);
			// 
			// lblHeaderCountStartDate
			// 
			this.lblHeaderCountStartDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
			this.lblHeaderCountStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHeaderCountStartDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblHeaderCountStartDate.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblHeaderCountStartDate.Location = new System.Drawing.Point(399, 90);
			this.lblHeaderCountStartDate.Name = "lblHeaderCountStartDate";
			this.lblHeaderCountStartDate.Size = new System.Drawing.Size(100, 20);
			this.lblHeaderCountStartDate.TabIndex = 55;
			this.lblHeaderCountStartDate.Text = "カウント開始日";
			this.lblHeaderCountStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeaderSaveTime
			// 
			this.lblHeaderSaveTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
			this.lblHeaderSaveTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHeaderSaveTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblHeaderSaveTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblHeaderSaveTime.Location = new System.Drawing.Point(310, 90);
			this.lblHeaderSaveTime.Name = "lblHeaderSaveTime";
			this.lblHeaderSaveTime.Size = new System.Drawing.Size(90, 20);
			this.lblHeaderSaveTime.TabIndex = 54;
			this.lblHeaderSaveTime.Text = "最終保存日時";
			this.lblHeaderSaveTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeaderFilePath
			// 
			this.lblHeaderFilePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
			this.lblHeaderFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHeaderFilePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblHeaderFilePath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblHeaderFilePath.Location = new System.Drawing.Point(171, 90);
			this.lblHeaderFilePath.Name = "lblHeaderFilePath";
			this.lblHeaderFilePath.Size = new System.Drawing.Size(140, 20);
			this.lblHeaderFilePath.TabIndex = 53;
			this.lblHeaderFilePath.Text = "場所";
			this.lblHeaderFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeaderFileName
			// 
			this.lblHeaderFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
			this.lblHeaderFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHeaderFileName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblHeaderFileName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblHeaderFileName.Location = new System.Drawing.Point(12, 90);
			this.lblHeaderFileName.Name = "lblHeaderFileName";
			this.lblHeaderFileName.Size = new System.Drawing.Size(160, 20);
			this.lblHeaderFileName.TabIndex = 52;
			this.lblHeaderFileName.Text = "フォルダ名";
			this.lblHeaderFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlHistoryList
			// 
			this.pnlHistoryList.AutoScroll = true;
			this.pnlHistoryList.Location = new System.Drawing.Point(12, 109);
			this.pnlHistoryList.Name = "pnlHistoryList";
			this.pnlHistoryList.Size = new System.Drawing.Size(654, 256);
			this.pnlHistoryList.TabIndex = 51;
			// 
			// lblMessage1
			// 
			this.lblMessage1.AutoSize = true;
			this.lblMessage1.ForeColor = System.Drawing.Color.Red;
			this.lblMessage1.Location = new System.Drawing.Point(20, 50);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Size = new System.Drawing.Size(320, 12);
			this.lblMessage1.TabIndex = 58;
			this.lblMessage1.Text = "※表示は自動削除予定日が一年以内かつ1000件までとなります。";
			// 
			// lblMessage2
			// 
			this.lblMessage2.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage2.ForeColor = System.Drawing.Color.Red;
			this.lblMessage2.Location = new System.Drawing.Point(22, 67);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.ReadOnly = true;
			this.lblMessage2.Size = new System.Drawing.Size(620, 12);
			this.lblMessage2.TabIndex = 59;
			this.lblMessage2.TabStop = false;
			this.lblMessage2.Text = "※フォルダ選択でフォルダ内の自動削除設定状況一覧を開きます。";
			// 
			// lblHeaderAutoDeleteDate
			// 
			this.lblHeaderAutoDeleteDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
			this.lblHeaderAutoDeleteDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHeaderAutoDeleteDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblHeaderAutoDeleteDate.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblHeaderAutoDeleteDate.Location = new System.Drawing.Point(498, 90);
			this.lblHeaderAutoDeleteDate.Name = "lblHeaderAutoDeleteDate";
			this.lblHeaderAutoDeleteDate.Size = new System.Drawing.Size(168, 20);
			this.lblHeaderAutoDeleteDate.TabIndex = 60;
			this.lblHeaderAutoDeleteDate.Text = "自動削除予定日";
			this.lblHeaderAutoDeleteDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bwGetAutoDeleteList
			// 
			this.bwGetAutoDeleteList.WorkerReportsProgress = true;
			this.bwGetAutoDeleteList.WorkerSupportsCancellation = true;
			this.bwGetAutoDeleteList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetAutoDeleteList_DoWork);
			this.bwGetAutoDeleteList.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwGetAutoDeleteList_ProgressChanged);
			this.bwGetAutoDeleteList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetAutoDeleteList_RunWorkerCompleted);
			// 
			// lblPage
			// 
			this.lblPage.BackColor = System.Drawing.Color.Transparent;
			this.lblPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblPage.Location = new System.Drawing.Point(208, 383);
			this.lblPage.Name = "lblPage";
			this.lblPage.ReadOnly = true;
			this.lblPage.Size = new System.Drawing.Size(332, 12);
			this.lblPage.TabIndex = 61;
			this.lblPage.TabStop = false;
			this.lblPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnCsvOutToAzk
			// 
			this.btnCsvOutToAzk.AutoSize = true;
			this.btnCsvOutToAzk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCsvOutToAzk.BackColor = System.Drawing.Color.Transparent;
			this.btnCsvOutToAzk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCsvOutToAzk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCsvOutToAzk.FlatAppearance.BorderSize = 0;
			this.btnCsvOutToAzk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCsvOutToAzk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCsvOutToAzk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCsvOutToAzk.Image = ((System.Drawing.Image)(resources.GetObject("btnCsvOutToAzk.Image")));
			this.btnCsvOutToAzk.ImageHover = null;
			this.btnCsvOutToAzk.ImageInvalid = null;
			this.btnCsvOutToAzk.ImageNormal = null;
			this.btnCsvOutToAzk.Location = new System.Drawing.Point(438, 42);
			this.btnCsvOutToAzk.Margin = new System.Windows.Forms.Padding(0);
			this.btnCsvOutToAzk.Name = "btnCsvOutToAzk";
			this.btnCsvOutToAzk.Size = new System.Drawing.Size(106, 43);
			this.btnCsvOutToAzk.TabIndex = 62;
			this.btnCsvOutToAzk.UseVisualStyleBackColor = false;
			this.btnCsvOutToAzk.Click += new System.EventHandler(this.btnCsvOutToAzk_Click);
			// 
			// btnCsvOutToPc
			// 
			this.btnCsvOutToPc.AutoSize = true;
			this.btnCsvOutToPc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCsvOutToPc.BackColor = System.Drawing.Color.Transparent;
			this.btnCsvOutToPc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCsvOutToPc.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCsvOutToPc.FlatAppearance.BorderSize = 0;
			this.btnCsvOutToPc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCsvOutToPc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCsvOutToPc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCsvOutToPc.Image = ((System.Drawing.Image)(resources.GetObject("btnCsvOutToPc.Image")));
			this.btnCsvOutToPc.ImageHover = null;
			this.btnCsvOutToPc.ImageInvalid = null;
			this.btnCsvOutToPc.ImageNormal = null;
			this.btnCsvOutToPc.Location = new System.Drawing.Point(545, 42);
			this.btnCsvOutToPc.Margin = new System.Windows.Forms.Padding(0);
			this.btnCsvOutToPc.Name = "btnCsvOutToPc";
			this.btnCsvOutToPc.Size = new System.Drawing.Size(106, 43);
			this.btnCsvOutToPc.TabIndex = 63;
			this.btnCsvOutToPc.UseVisualStyleBackColor = false;
			this.btnCsvOutToPc.Click += new System.EventHandler(this.btnCsvOutToPc_Click);
			// 
			// VELRINIXAutoDeleteListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(678, 420);
			this.Controls.Add(this.btnCsvOutToPc);
			this.Controls.Add(this.btnCsvOutToAzk);
			this.Controls.Add(this.lblPage);
			this.Controls.Add(this.lblHeaderAutoDeleteDate);
			this.Controls.Add(this.lblMessage2);
			this.Controls.Add(this.lblMessage1);
			this.Controls.Add(this.lblHeaderCountStartDate);
			this.Controls.Add(this.lblHeaderSaveTime);
			this.Controls.Add(this.lblHeaderFilePath);
			this.Controls.Add(this.lblHeaderFileName);
			this.Controls.Add(this.pnlHistoryList);
			this.Controls.Add(this.btnListPrev);
			this.Controls.Add(this.btnListNext);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAutoDeleteType4);
			this.Controls.Add(this.btnAutoDeleteType3);
			this.Controls.Add(this.btnAutoDeleteType2);
			this.Controls.Add(this.btnAutoDeleteType1);
			this.Name = "VELRINIXAutoDeleteListForm";
			this.ShowIcon = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXAutoDeleteListForm_FormClosed);
			this.Load += new System.EventHandler(this.VELRINIXAutoDeleteListForm_Load);
			this.Shown += new System.EventHandler(this.VELRINIXAutoDeleteListForm_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region 初期化

		#region 画面読込＆表示

		/// <summary>
		/// 画面ロード
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VELRINIXAutoDeleteListForm_Load(object sender, EventArgs e)
		{
			//スクロールフォーム初期化
			Panel pnlRow = null;
			// Locals that are reused on each loop pass to build one row.
			Label lblFileName = null;
			PictureBox pctFileNameBadge = null;
			PictureBox pctFileAttachBadge = null;
			VELRINIXImageButton btnFileNameIcon = null;
			VELRINIXLabel lblFileNameText = null;
			Label lblFilePath = null;
			VELRINIXLabel lblFilePathText = null;
			Label lblSaveTime = null;
			Label lblSaveTimeText = null;
			Label lblCountStartDate = null;
			Label lblCountStartDateText = null;
			Label lblAutoDeleteDate = null;
			Label lblAutoDeleteDateText = null;
			Label lblAutoDeleteDateText2 = null;

			// Fifteen parallel lists. Index i in every list belongs to the same row i, so they
			// must always be read with the same index.
			m_p_cRowList = new ArrayList();
			m_p_cFileNameList = new ArrayList();
			m_p_cFileNameIconList = new ArrayList();
			m_p_cFileNameBadgeList = new ArrayList();
			m_p_cFileAttachBadgeList = new ArrayList();
			m_p_cFileNameTextList = new ArrayList();
			m_p_cFilePathList = new ArrayList();
			m_p_cFilePathTextList = new ArrayList();
			m_p_cSaveTimeList = new ArrayList();
			m_p_cSaveTimeTextList = new ArrayList();
			m_p_cCountStartDateList = new ArrayList();
			m_p_cCountStartDateTextList = new ArrayList();
			m_p_cAutoDeleteDateList = new ArrayList();
			m_p_cAutoDeleteDateTextList = new ArrayList();
			m_p_cAutoDeleteDateText2List = new ArrayList();

			// Rows are created once here, not on each fetch. After the loop each list holds
			// exactly 200 entries.
			for (int i = 0; 200 > i; i = i + 1)
			{
				pnlRow = new Panel();
				m_p_cRowList.Add(pnlRow);

				lblFileName = new Label();
				m_p_cFileNameList.Add(lblFileName);

				btnFileNameIcon = new VELRINIXImageButton();
				m_p_cFileNameIconList.Add(btnFileNameIcon);

				pctFileNameBadge = new PictureBox();
				m_p_cFileNameBadgeList.Add(pctFileNameBadge);

				pctFileAttachBadge = new PictureBox();
				m_p_cFileAttachBadgeList.Add(pctFileAttachBadge);

				lblFileNameText = new VELRINIXLabel();
				m_p_cFileNameTextList.Add(lblFileNameText);

				lblFilePath = new Label();
				m_p_cFilePathList.Add(lblFilePath);

				lblFilePathText = new VELRINIXLabel();
				m_p_cFilePathTextList.Add(lblFilePathText);

				lblSaveTime = new Label();
				m_p_cSaveTimeList.Add(lblSaveTime);

				lblSaveTimeText = new Label();
				m_p_cSaveTimeTextList.Add(lblSaveTimeText);

				lblCountStartDate = new Label();
				m_p_cCountStartDateList.Add(lblCountStartDate);

				lblCountStartDateText = new Label();
				m_p_cCountStartDateTextList.Add(lblCountStartDateText);

				lblAutoDeleteDate = new Label();
				m_p_cAutoDeleteDateList.Add(lblAutoDeleteDate);

				lblAutoDeleteDateText = new Label();
				m_p_cAutoDeleteDateTextList.Add(lblAutoDeleteDateText);

				lblAutoDeleteDateText2 = new Label();
				m_p_cAutoDeleteDateText2List.Add(lblAutoDeleteDateText2);

				// The file name label works as a container cell for the folder icon button, the
				// two badges and the text label.
				lblFileName.Controls.Add(btnFileNameIcon);
				lblFileName.Controls.Add(pctFileNameBadge);
				lblFileName.Controls.Add(pctFileAttachBadge);
				lblFileName.Controls.Add(lblFileNameText);

				// Each remaining cell label holds its own text label. The auto-delete cell holds
				// two.
				lblFilePath.Controls.Add(lblFilePathText);

				lblSaveTime.Controls.Add(lblSaveTimeText);

				lblCountStartDate.Controls.Add(lblCountStartDateText);

				lblAutoDeleteDate.Controls.Add(lblAutoDeleteDateText);
				lblAutoDeleteDate.Controls.Add(lblAutoDeleteDateText2);

				// Every row gets five cells in column order, and each row is then added to the
				// scrolling panel.
				pnlRow.Controls.Add(lblFileName);
				pnlRow.Controls.Add(lblFilePath);
				pnlRow.Controls.Add(lblSaveTime);
				pnlRow.Controls.Add(lblCountStartDate);
				pnlRow.Controls.Add(lblAutoDeleteDate);

				pnlHistoryList.Controls.Add(pnlRow);
			}

			//スクロールバーありで自動削除予定日を隠さない
			lblHeaderAutoDeleteDate.Width = lblHeaderAutoDeleteDate.Width - GetSystemMetrics(SM_CXVSCROLL);
		}

		/// <summary>
		/// 画面表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VELRINIXAutoDeleteListForm_Shown(object sender, EventArgs e)
		{
			// Runs after the form is first displayed, so the processing screen opens over a
			// visible form.
			asyncGetAutoDeleteList();
		}

		/// <summary>
		/// 画面クローズ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VELRINIXAutoDeleteListForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// CancelAsync only raises CancellationPending; the running work has to check it and
			// stop.
			if (null != bwGetAutoDeleteList && bwGetAutoDeleteList.IsBusy)
			{
				bwGetAutoDeleteList.CancelAsync();
			}

			// Thumbnail workers are local to asyncGetThumb and the form keeps no reference to
			// them. This shared flag is the only signal that can reach them.
			m_bGetThumbCancellationPending = true;
		}

		#endregion

		#endregion

		#region イベント処理

		#region ボタン

		private void btnAutoDeleteType1_Click(object sender, EventArgs e)
		{
			// Clicking the tab that is already active does nothing and starts no fetch.
			if ('0' == m_chAutoDeleteType) return;

			// Runs before the field is updated, because it needs the old code to reset that tab's
			// look.
			changeAutoDeleteTypeButton(m_chAutoDeleteType, '0');

			m_chAutoDeleteType = '0';

			// Switching tabs leaves any folder drill-down and goes back to page 1.
			if (null != m_p_sFileId)
			{
				m_p_sFileId = null;
			}

			m_iPage = 1;

			changeMessage();

			// These fields are already changed before this call, even if the fetch is then skipped
			// because the worker is busy.
			asyncGetAutoDeleteList();
		}

		private void btnAutoDeleteType2_Click(object sender, EventArgs e)
		{
			// Tab 2 is code '1'. Apart from that it follows the same steps as tab 1.
			if ('1' == m_chAutoDeleteType) return;

			changeAutoDeleteTypeButton(m_chAutoDeleteType, '1');

			m_chAutoDeleteType = '1';

			if (null != m_p_sFileId)
			{
				m_p_sFileId = null;
			}

			m_iPage = 1;

			changeMessage();

			asyncGetAutoDeleteList();
		}

		private void btnAutoDeleteType3_Click(object sender, EventArgs e)
		{
			// Tab 3 is code '2'. Its message line is cleared in changeMessage.
			if ('2' == m_chAutoDeleteType) return;

			changeAutoDeleteTypeButton(m_chAutoDeleteType, '2');

			m_chAutoDeleteType = '2';

			if (null != m_p_sFileId)
			{
				m_p_sFileId = null;
			}

			m_iPage = 1;

			changeMessage();

			asyncGetAutoDeleteList();
		}

		private void btnAutoDeleteType4_Click(object sender, EventArgs e)
		{
			// Tab 4 is code '3'.
			if ('3' == m_chAutoDeleteType) return;

			changeAutoDeleteTypeButton(m_chAutoDeleteType, '3');

			m_chAutoDeleteType = '3';

			if (null != m_p_sFileId)
			{
				m_p_sFileId = null;
			}

			m_iPage = 1;

			changeMessage();

			asyncGetAutoDeleteList();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Works as a back button. A null folder id means the top-level list, so the form
			// closes. Otherwise the drill-down is cleared and page 1 of the same tab is fetched
			// again.
			if (null == m_p_sFileId)
			{
				closeSelf(false);
			}
			else
			{
				if (null != m_p_sFileId)
				{
					m_p_sFileId = null;
				}

				m_iPage = 1;

				changeMessage();

				asyncGetAutoDeleteList();
			}
		}
		private void btnListPrev_Click(object sender, EventArgs e)
		{
			// Has no lower-bound check of its own; the page number only changes while the button
			// is enabled.
			m_iPage--;

			asyncGetAutoDeleteList();
		}

		private void btnListNext_Click(object sender, EventArgs e)
		{
			m_iPage++;

			asyncGetAutoDeleteList();
		}

		/// <summary>
		/// ファイル名アイコンをクリックし、
		/// フォルダ内の一覧を表示する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnFileNameIcon_Click(object sender, EventArgs e)
		{
			// The icon button carries the folder id in param 1 and the two display strings in
			// params 4 and 5. The tab code stays the same, so the drill-down stays in the current
			// tab.
			m_p_sFileId = (string)((VELRINIXImageButton)sender).getParam1();

			m_iPage = 1;

			// For tabs '0' and '1', params "A" and "B" give the line "設定対象フォルダ：A:B" in black.
			changeMessage((string)((VELRINIXImageButton)sender).getParam4(), (string)((VELRINIXImageButton)sender).getParam5());

			asyncGetAutoDeleteList();
		}

		private void bwGetAutoDeleteList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (this.IsDisposed) return;

			Int32 iErrorNumber;

			if (null != e.Error)
			{
				// Error codes arrive as the exception message text. A message that is not a number
				// would make Convert.ToInt32 throw here.
				iErrorNumber = Convert.ToInt32(e.Error.Message);
			}
			else if (e.Cancelled)
			{
				// Cancellation and success both map to 0, and neither one closes the form.
				iErrorNumber = 0;
			}
			else
			{
				iErrorNumber = 0;
			}

			if (null != e.Error)
			{
				// The error message is skipped only for code 9006 while the force-logout flag is
				// true. Every other error is shown.
				if ((9006 != iErrorNumber)
					|| (true != *m_p_bForceLogout))
				{
					VELRINIXCommon.displayError(iErrorNumber);
				}

				// Codes 9006, 1132 and 1133 call closeSelf(true, 5). Any other error calls
				// closeSelf(false).
				if (9006 == iErrorNumber)
				{
					closeSelf(true, 5);
				}
				else if (0 != iErrorNumber
					&& 1132 == iErrorNumber)
				{
					closeSelf(true, 5);
				}
				else if (0 != iErrorNumber
					&& 1133 == iErrorNumber)
				{
					closeSelf(true, 5);
				}
				else
				{
					closeSelf(false);
				}
			}

			// Runs on every path, including success, cancellation and after closeSelf. It pairs
			// with dispProcessingScreen in asyncGetAutoDeleteList.
			hideProcessingScreen();
		}

		private void bwGetThumb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Thumbnail workers can finish after the form has closed, so a disposed form returns
			// here at once.
			if (this.IsDisposed) return;

			//終了

			Int32 iErrorNumber;

			if (null != e.Error)
			{
				iErrorNumber = Convert.ToInt32(e.Error.Message);
			}
			else if (e.Cancelled)
			{
				iErrorNumber = 0;
			}
			else
			{
				iErrorNumber = 0;
			}
		}

		/// <summary>
		/// Worker起動：自動削除設定予定リスト取得
		/// </summary>
		private void asyncGetAutoDeleteList()
		{
			// A request made while the worker is busy is dropped, not queued.
			if (bwGetAutoDeleteList.IsBusy) return;

			// The processing screen goes up before the worker starts. It comes down only in
			// bwGetAutoDeleteList_RunWorkerCompleted.
			dispProcessingScreen("処理中", true);

			bwGetAutoDeleteList.RunWorkerAsync();
		}

		/// <summary>
		/// Worker起動：サムネイル画像取得
		/// </summary>
		private void asyncGetThumb([MarshalAs(UnmanagedType.U2)]char chCheckAutoDeleteType, string p_sCheckFileId, int iCheckPage, VELRINIXImageButton btnFileNameIcon)
		{
			BackgroundWorker bwGetThumb = null;

			object[] p_oInput;

			// Packed in a fixed order: type code, folder id, page, target icon button. The
			// receiving work must unpack by these same indexes.
			p_oInput =
				new object[4]
				{
					chCheckAutoDeleteType,
					p_sCheckFileId,
					iCheckPage,
					btnFileNameIcon
				};

			// A new worker is created for each call, so several thumbnail fetches can run at once.
			bwGetThumb = new BackgroundWorker();
			bwGetThumb.WorkerReportsProgress = true;
			bwGetThumb.WorkerSupportsCancellation = true;
			bwGetThumb.DoWork += new DoWorkEventHandler(bwGetThumb_DoWork);
			bwGetThumb.ProgressChanged += new ProgressChangedEventHandler(bwGetThumb_ProgressChanged);
			bwGetThumb.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetThumb_RunWorkerCompleted);
			bwGetThumb.RunWorkerAsync(p_oInput);
		}

		/// <summary>
		/// 自動削除タイプのボタンをフォーカス状態を変更する
		/// </summary>
		/// <param name="chOldAutoDeleteType">前回の自動削除タイプ</param>
		/// <param name="chNewAutoDeleteType">今回の自動削除タイプ</param>
		private void changeAutoDeleteTypeButton([MarshalAs(UnmanagedType.U2)]char chOldAutoDeleteType, [MarshalAs(UnmanagedType.U2)]char chNewAutoDeleteType) 
		{
			//フォーカス状態画像の切替
			if ('0' == chOldAutoDeleteType)
			{
				// First resets the previous tab to the inactive image with a hand cursor. Then it
				// marks the new tab active with the default cursor. Each call loads a new Bitmap
				// from the resources.
				btnAutoDeleteType1.BackgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5.png"));
				btnAutoDeleteType1.Cursor = Cursors.Hand;
			}
			else if ('1' == chOldAutoDeleteType)
			{
				btnAutoDeleteType2.BackgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5.png"));
				btnAutoDeleteType2.Cursor = Cursors.Hand;
			}
			else if ('2' == chOldAutoDeleteType)
			{
				btnAutoDeleteType3.BackgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5.png"));
				btnAutoDeleteType3.Cursor = Cursors.Hand;
			}
			else if ('3' == chOldAutoDeleteType)
			{
				btnAutoDeleteType4.BackgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5.png"));
				btnAutoDeleteType4.Cursor = Cursors.Hand;
			}

			// If old and new codes were the same, this second block runs last and leaves the tab
			// looking active.
			if ('0' == chNewAutoDeleteType)
			{
				btnAutoDeleteType1.BackgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5A.png"));
				btnAutoDeleteType1.Cursor = Cursors.Default;
			}
			else if ('1' == chNewAutoDeleteType)
			{
				btnAutoDeleteType2.BackgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5A.png"));
				btnAutoDeleteType2.Cursor = Cursors.Default;
			}
			else if ('2' == chNewAutoDeleteType)
			{
				btnAutoDeleteType3.BackgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5A.png"));
				btnAutoDeleteType3.Cursor = Cursors.Default;
			}
			else if ('3' == chNewAutoDeleteType)
			{
				btnAutoDeleteType4.BackgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5A.png"));
				btnAutoDeleteType4.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 上部のMessageラベルを変更する
		/// </summary>
		/// <param name="p_sAddText1">挿入対象１</param>
		/// <param name="p_sAddText2">挿入対象２</param>
		private void changeMessage(string p_sAddText1, string p_sAddText2)
		{
			// Tabs '0' and '1' show a red hint at the top level and a black folder caption inside
			// a folder. Tabs '2' and '3' clear the line. Any other code leaves the label
			// unchanged.
			if ('0' == m_chAutoDeleteType)
			{
				if (null == m_p_sFileId)
				{
					lblMessage2.ForeColor = Color.Red;
					lblMessage2.Text = "※フォルダ選択でフォルダ内の自動削除設定状況一覧を開きます。";
				}
				else
				{
					lblMessage2.ForeColor = Color.Black;
					lblMessage2.Text = "設定対象フォルダ：" + p_sAddText1 + ":" + p_sAddText2;
				}
			}
			else if ('1' == m_chAutoDeleteType)
			{
				if (null == m_p_sFileId)
				{
					lblMessage2.ForeColor = Color.Red;
					lblMessage2.Text = "※フォルダ選択でフォルダ内の自動削除設定状況一覧を開きます。";
				}
				else
				{
					lblMessage2.ForeColor = Color.Black;
					lblMessage2.Text = "設定対象フォルダ：" + p_sAddText1 + ":" + p_sAddText2;
				}
			}
			else if ('2' == m_chAutoDeleteType)
			{
				lblMessage2.ForeColor = Color.Black;
				lblMessage2.Text = "";
			}
			else if ('3' == m_chAutoDeleteType)
			{
				lblMessage2.ForeColor = Color.Black;
				lblMessage2.Text = "";
			}
		}

		/// <summary>
		/// 上部のMessageラベルを変更する
		/// </summary>
		private void changeMessage()
		{
			// Passes nulls. Every caller in this file has already set the folder id to null, so
			// the folder caption branch, which would use these texts, is not reached through this
			// overload.
			this.changeMessage(null, null);
		}
		
		/// <summary>
		/// AZKへのCSV出力ボタン 出力画面を開く.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCsvOutToAzk_Click(object sender, EventArgs e)
		{
			FBSPRON0140 orderForm = null;

			// A new instance is created on each click and shown with this form passed to
			// ShowDialog1.
			orderForm = new FBSPRON0140();

			orderForm.ShowDialog1(this);
		}

		/// <summary>
		/// 端末CSV出力 端末へ出力.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCsvOutToPc_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = null;
			DateTime p_cNow;
			string fileName;

			dlg = new SaveFileDialog();

			p_cNow = DateTime.Now;
			// The default name is "autodelinfo_" plus twelve digits of local time from year to
			// minute, then ".zip". Two exports in the same minute suggest the same name.
			fileName = "autodelinfo_" + p_cNow.ToString("yyyyMMddHHmm") + ".zip";

			dlg.FileName = fileName;
			dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			dlg.Filter = "圧縮 ファイル(*.zip)|*.zip";
			dlg.FilterIndex = 0;
			dlg.Title = "ファイル名を指定してください";

			// Only Cancel aborts. Any other dialog result goes on to the download with the chosen
			// path.
			if (DialogResult.Cancel == dlg.ShowDialog())
			{
				return;
			}

			// The request starts before the downloading form opens. The result comes through the
			// handler subscribed in the constructor.
			this.AutoDeleteCsvDownload_Request(dlg.FileName);
			this.openDownloadingForm();
		}

		/// <summary>
		/// 自動削除情報CSVファイル出力・ダウンロード要求
		/// </summary>
		/// <param name="strFilePath">保存先ファイルパス</param>
		/// <returns>戻り値</returns>
		private unsafe int AutoDeleteCsvDownload_Request(string strFilePath)
		{
			// new string(char*) reads each native buffer up to its terminating null character.
			// Both values come from static CParam data filled in elsewhere.
			m_AutoDeleteCsvDownload.SessionId = new string(Bratadex.VELRINIX.CParam.m_p_cLoginData->m_p_chSessionID);
			m_AutoDeleteCsvDownload.TerminalAuthId = new string(Bratadex.VELRINIX.CParam.m_p_cConnectSettings->m_p_chTerminalAuthId);
			m_AutoDeleteCsvDownload.FilePath = strFilePath;

			// The request is asynchronous, and this method returns 0 straight after it is sent.
			// The click handler does not read that value.
			m_AutoDeleteCsvDownload.AsyncRequest();

			return 0;
		}
		
		#endregion

		#endregion

	}
}
