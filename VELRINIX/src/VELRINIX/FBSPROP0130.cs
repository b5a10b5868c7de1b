/*
 * Edit screen for an existing My Number collection request. It loads the request and its targets
 * from the server and lets the user remove targets or add them through the FBSPROP0250 selection
 * screen. The user can also change the collection period and comment, then pass everything to the
 * FBSPROP0131 confirmation screen. Show1 stores the session, terminal and request IDs and creates
 * empty state objects; showing the form raises Load, which starts the request whose result handler
 * fills m_CollectionState, the input fields and the target list. m_lstClcTgt holds every target,
 * m_dicClcTgt indexes the same targets by EmployeeId to keep them unique, and m_lstClcTgtList
 * holds copies of the current page's targets (up to 100) for the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bratadex;
using Bratadex.VELRINIX;
using Bratadex.Data;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// マイナンバー収集依頼編集画面
	/// </summary>
	public partial class FBSPROP0130 : VELRINIXExForm
	{
		/// <summary>
		/// セッションID
		/// </summary>
		private string m_strSessionId = null;

		/// <summary>
		/// 端末認証ID
		/// </summary>
		private string m_strTerminalAuthId = null;

		/// <summary>
		/// 対象者選択画面
		/// </summary>
		private VELRINIXExForm m_frm0250 = null;

		/// <summary>
		///  戻り先フォーム。
		/// </summary>
		private VELRINIXExForm m_frmBackTo = null;

		/// <summary>
		/// マイナンバー収集依頼一覧ページ
		/// </summary>
		private int lPageOffset = 0;

		/// <summary>
		/// マイナンバー収集依頼一覧ページ
		/// </summary>
		private int lLastPage = 0;

		/// <summary>
		/// マイナンバー収集依頼ID
		/// </summary>
		private string m_strRequestID;

		/// <summary>
		/// 収集対象者コントロール
		/// </summary>
		private CGridSingle gsCollectSubjectList = null;

		/// <summary>
		/// 収集依頼
		/// </summary>
		private CMNCollectionState m_CollectionState = null;

		/// <summary>
		/// 収集対象者データリスト
		/// </summary>
		private List<CMNCollectionTarget> m_lstClcTgt = null;

		/// <summary>
		/// 収集対象者一覧
		/// </summary>
		private List<CMNCollectionTarget> m_lstClcTgtList = null;

		/// <summary>
		/// 確認画面に表示している情報のEmployeeIdのkey
		/// </summary>
		private readonly Dictionary<string, object> m_dicClcTgt = null;

		/// <summary>
		/// マイナンバー収集依頼対象者取得リクエスト
		/// </summary>
		private CInterfaceMyNumberGetRequest m_MyNumberGetRequest = null;

		/// <summary>
		/// マイナンバー収集依頼対象者取得XML
		/// </summary>
		private Bratadex.Http.ResponseData.CMyNumberRequestRoot xmlMyNumberRequest = null;

		private System.Windows.Forms.PictureBox pictureBox1;
		private VELRINIXLabel lblTitle;
		private VELRINIXPictureBox picAttention;
		private VELRINIXLabel lblAttention1;
		private VELRINIXLabel lblAttention2;
		private VELRINIXLabel lblAttention3;
		private System.Windows.Forms.Panel lstRegisterList;
		private System.Windows.Forms.Label lblHeadTitle;
		private System.Windows.Forms.Label lblHeadPurpose;
		private System.Windows.Forms.Label lblHeadCollectSubject;
		private System.Windows.Forms.Label lblHeadCollectPeriod;
		private System.Windows.Forms.Label lblHeadComment;
		private System.Windows.Forms.TextBox txtItemTitle;
		private System.Windows.Forms.RichTextBox txtItemPurpose;
		private System.Windows.Forms.Label lblItemSubject;
		private System.Windows.Forms.Panel pnlItemPeriodBefore;
		private System.Windows.Forms.ComboBox cmbYearBefore;
		private System.Windows.Forms.Label lblYearBefore;
		private System.Windows.Forms.ComboBox cmbMonthBefore;
		private System.Windows.Forms.Label lblMonthBefore;
		private System.Windows.Forms.ComboBox cmbDayBefore;
		private System.Windows.Forms.Label lblDayBefore;
		private System.Windows.Forms.Label lblSeparator1;
		private System.Windows.Forms.Panel pnlItemPeriodAfter;
		private System.Windows.Forms.ComboBox cmbYearAfter;
		private System.Windows.Forms.Label lblYearAfter;
		private System.Windows.Forms.ComboBox cmbMonthAfter;
		private System.Windows.Forms.Label lblMonthAfter;
		private System.Windows.Forms.ComboBox cmbDayAfter;
		private System.Windows.Forms.Label lblDayAfter;
		private System.Windows.Forms.RichTextBox txtItemComment;
		private System.Windows.Forms.TextBox txtItemPurpose2;
		private VELRINIXImageLabelButton btnDropList;
		private VELRINIXPictureBox imgRequired1;
		private VELRINIXPictureBox imgRequired2;
		private System.Windows.Forms.Label lblSupplement1;
		private VELRINIXImageButton btnSubjectSelect;
		private System.Windows.Forms.Panel pnlCollectSubjectList;
		/// <summary>
		/// Pager control whose pages count from 1, while lPageOffset holds the zero-based page.
		/// </summary>
		private FBSPROP0050_Page pgPaging;
		private VELRINIXImageButton btnBack;
		private VELRINIXImageButton btnNext;
		private System.ComponentModel.Container components = null;

		public FBSPROP0130()
		{
			m_dicClcTgt = new Dictionary<string, object>();

			// bCreated is set only as the last step of the try block, so the finally block can
			// tell whether construction ran to its end.
			bool bCreated = false;
			try
			{
				InitializeComponent();

				m_strSessionId = null;
				m_strTerminalAuthId = null;

				lPageOffset = 0;
				lLastPage = 0;

				m_lstClcTgtList = new List<CMNCollectionTarget>();

				xmlMyNumberRequest = null;
				m_MyNumberGetRequest = new CInterfaceMyNumberGetRequest();

				// Six columns: a command cell whose X button deletes a target, then status,
				// control number, department, name and email; OnGridRowLayouted fills cells by
				// these indexes 0 to 5, so adding or reordering columns must change it as well.
				gsCollectSubjectList = new CGridSingle();
				gsCollectSubjectList.AddCol(" ", 25, typeof(CGridCellCommand3));
				gsCollectSubjectList.AddCol("ステータス", 90, typeof(CGridCellTextBox));
				gsCollectSubjectList.AddCol("社員・管理番号", 90, typeof(CGridCellTextBox));
				gsCollectSubjectList.AddCol("部署", 70, typeof(CGridCellTextBox));
				gsCollectSubjectList.AddCol("氏名", 150, typeof(CGridCellTextBox));
				gsCollectSubjectList.AddCol("メールアドレス", 142, typeof(CGridCellTextBox));
				Color clrCol = Color.FromArgb(242, 242, 242);
				gsCollectSubjectList.Grid.Cols[0].BackColor = clrCol;
				gsCollectSubjectList.Grid.Cols[1].BackColor = clrCol;
				gsCollectSubjectList.Grid.Cols[2].BackColor = clrCol;
				gsCollectSubjectList.Grid.Cols[3].BackColor = clrCol;
				gsCollectSubjectList.Grid.Cols[4].BackColor = clrCol;
				gsCollectSubjectList.Grid.Cols[5].BackColor = clrCol;
				gsCollectSubjectList.Grid.ColHeight = 30;
				gsCollectSubjectList.Grid.RowHeight = 30;
				gsCollectSubjectList.CreateContainer(pnlCollectSubjectList);
				
				// OnGridRowLayouted fills each row from m_lstClcTgtList, and OnGridRowCommanded
				// removes a target when its X button is used.
				gsCollectSubjectList.Grid.OnGridRowLayouted += this.OnGridRowLayouted;
				gsCollectSubjectList.Grid.OnGridRowCommanded += this.OnGridRowCommanded;
				
				gsCollectSubjectList.SetSizeAndPosition(new Point(0, 0), new Size(562, 205));
				// The grid starts with no rows; dispScreen2 later composes one row per target on
				// the current page.
				gsCollectSubjectList.ComposeRows(0);
				gsCollectSubjectList.Layout();


				// 戻る
				btnBack.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				btnBack.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));

				// 次へ
				btnNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
				btnNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));

				// 収集対象者選択
				btnSubjectSelect.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelTgtUsr.png"));
				btnSubjectSelect.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelTgtUsrOv.png"));

				// ドロップリスト
				btnDropList.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOp.png"));
				btnDropList.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchBxOpOv.png"));

				//------------------------------------
				// 戻るボタンクリック
				//------------------------------------
				btnBack.Click += btnBack_Click;

				//------------------------------------
				// 次へボタンクリック
				//------------------------------------
				btnNext.Click += btnNext_Click;

				//------------------------------------
				// 収集対象者選択ボタンクリック
				//------------------------------------
				btnSubjectSelect.Click += btnSubjectSelect_Click;
				
				//------------------------------------
				// ドロップリストを開くボタンクリック
				//------------------------------------
				btnDropList.Click += btnDropList_Click;

				//------------------------------------
				// 利用目的（プルダウン部）のマウスキャプチャ変更
				//------------------------------------
				txtItemPurpose2.MouseCaptureChanged += txtItemPurpose2_MouseCaptureChanged;

				//------------------------------------
				// ページ指定
				//------------------------------------
				pgPaging.CurrPageGotFocus += pgPaging_OnCurrPageGotFocus;
				// A page change moves lPageOffset and redraws that page; the focus handler does
				// nothing.
				pgPaging.CurrPageChanged += pgPaging_OnCurrPageChanged;

				//------------------------------------
				// 処理終了通知
				//------------------------------------
				m_MyNumberGetRequest.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberGetRequest_OnAsyncRequestResultRetrieved);

				bCreated = true;
			}
			finally
			{
				if (false == bCreated)
				{
					// 呼出し元の例外不可を保持するために、catchはせずにDisposeをコールする。
					// ※Dispose内で発生した例外は無視する。
					base.Dispose(true);
				}
			}
		}
		
		/// <summary>
		/// フォームを表示する。
		/// </summary>
		public unsafe bool Show1(string strSessionId, string strTerminalAuthId, string strRequestID, VELRINIXExForm frmBackTo)
		{
			// Both the session ID and the request ID are required; if either is empty the form is
			// not shown and false is returned, while an empty terminal auth ID is accepted.
			if (string.IsNullOrEmpty(strSessionId))
			{
				return false;
			}
			else if (string.IsNullOrEmpty(strRequestID))
			{
				return false;
			}
		
			// A null frmBackTo leaves any earlier return form in place.
			if (null != frmBackTo)
			{
				m_frmBackTo = frmBackTo;
			}
			
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_strRequestID = strRequestID;

			// These objects are created before this.Show() below raises Load, because the request
			// started from Form_Load reports its result into them.
			m_CollectionState = new CMNCollectionState();
			m_lstClcTgt = new List<CMNCollectionTarget>();
			
			// 接続情報を更新する
			this.setConnectSettings(CParam.m_p_cConnectSettings);
			// クライアント情報を更新する
			this.setClientData(CParam.m_p_cClientData);
			// ログイン情報を更新する
			this.setLoginData(CParam.m_p_cLoginData);
			
			//------------------------------------------------------------
			// 戻り先フォームが有効な場合、戻り先フォームを基準に位置決めする。
			//------------------------------------------------------------
			if (null != frmBackTo && !frmBackTo.IsDisposed)
			{
				// The form opens at the return form's position so the window appears to stay in
				// place.
				this.Location = frmBackTo.Location;

				// 位置を記憶する
				this.setLocation(this.Location);
			}
			
			this.Show();
			this.Activate();
			
			// テキストボックスにフォーカスが当たらないように修正
			this.ActiveControl = null;
			
			return true;
		}

		/// <summary>
		/// マイナンバー収集依頼対象者リクエスト
		/// </summary>
		private int MyNumberGetRequest_Request()
		{
			// Asks for the targets of m_strRequestID in ascending order with Limit and Offset both
			// zero; this screen then pages the result itself, 100 rows at a time.
			m_MyNumberGetRequest.RequestId = m_strRequestID;
			m_MyNumberGetRequest.SessionId = m_strSessionId;
			m_MyNumberGetRequest.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberGetRequest.OrderBy = OrderBy.Asc;
			m_MyNumberGetRequest.Limit = 0;
			m_MyNumberGetRequest.Offset = 0;

			// 非同期リクエスト実行
			m_MyNumberGetRequest.AsyncRequest();
			// The response is not read here: it reaches the screen only through
			// MyNumberGetRequest_OnAsyncRequestResultRetrieved, hooked in the constructor, and
			// this method always returns 0.
			m_MyNumberGetRequest.WaitForAsyncCompleted();

			return 0;
		}

		/// <summary>
		/// マイナンバー収集依頼対象者XML取得処理
		/// </summary>
		/// <returns></returns>
		private int loadResult()
		{
			CMNCollectionTarget clcTgt = null;

			// The loop count comes from Employees.Total; with no stored response it stays zero and
			// only the input fields are refreshed from m_CollectionState.
			int iTotalCount = 0;
			if (null != xmlMyNumberRequest)
			{
				iTotalCount = decimal.ToInt32(xmlMyNumberRequest.Employees.Total);
			}

			m_lstClcTgt.Clear();
			for (int i1 = 0; i1 < iTotalCount; ++i1)
			{
				Bratadex.Http.ResponseData.CMyNumberRequestEmployee xml = xmlMyNumberRequest.Employees.Employee[i1];
				// Empty entries in the response are skipped.
				if (null == xml)
				{
					continue;
				}

				clcTgt = new CMNCollectionTarget();
				clcTgt.EmployeeId = xml.EmployeeId;
				clcTgt.ControlType = xml.ControlType;
				clcTgt.ControlNumber = xml.ControlNumber;
				clcTgt.Department = xml.Department;
				// The name column shows last name and first name joined by one space.
				clcTgt.Name = xml.LastName + " " + xml.FirstName;
				clcTgt.Email = xml.Email;
				clcTgt.Status = xml.EmployeeStatus;

				// m_dicClcTgt holds each EmployeeId at most once, so an employee already known is
				// not added to the list again; the selection screen merge uses the same check.
				if (false == m_dicClcTgt.ContainsKey(clcTgt.EmployeeId))
				{
					m_lstClcTgt.Add(clcTgt);
					m_dicClcTgt.Add(clcTgt.EmployeeId, clcTgt);
				}
			}

			// The fields show the values SetCollectionState put into m_CollectionState; the
			// purpose goes into both the single-line box and its drop-down overlay.
			txtItemTitle.Text = m_CollectionState.Title;
			txtItemPurpose.Text = m_CollectionState.Purpose;
			txtItemPurpose2.Text = m_CollectionState.Purpose;

			// These also fill the date combos and may lock the start date.
			setPeriodBefore(m_CollectionState.RequestStart);
			setPeriodAfter(m_CollectionState.RequestEnd);

			txtItemComment.Text = m_CollectionState.Comment;

			return 0;
		}

		/// <summary>
		/// 一覧表示処理
		/// </summary>
		private int dispScreen()
		{
			// 最終ページ特定
			int iLastPage = m_lstClcTgt.Count / 100;
			// The page count rounds up: 250 targets give 2 + 1 = 3 pages, 200 give exactly 2, and
			// none give 0.
			if ((m_lstClcTgt.Count % 100) != 0)
			{
				++iLastPage;
			}

			// 表示位置調整
			if ((0 < iLastPage) && ((1 <= iLastPage) && (iLastPage <= lPageOffset)))
			{
				// lPageOffset is zero-based, so an offset equal to the page count means the
				// current page no longer exists; e.g. going from 201 to 200 targets on page 3
				// (offset 2) leaves 2 pages and moves to offset 1. With 0 pages the offset is left
				// alone.
				--lPageOffset;
			}

			// ページング情報
			pgPaging.LastPage = iLastPage;
			// The pager counts from 1, so it gets the offset plus one.
			pgPaging.CurrPage = lPageOffset + 1;

			// 画面表示
			int iRet; iRet = dispScreen2(lPageOffset);

			return iRet;
		}

		/// <summary>
		/// 表示マイナンバー収集対象者一覧作成処理
		/// </summary>
		/// <param name="lPageNumber">表示したいページ</param>
		private int dispScreen2(int lPageNumber)
		{
			CMNCollectionTarget tgt;

			CMNCollectionTarget clcTgt = null;



			int iTotalCount = 0;
			if (null != m_lstClcTgt)
			{
				// Only this page is copied into m_lstClcTgtList, which the row layout handler
				// reads by row index.
				iTotalCount = m_lstClcTgt.Count;
			}


			//------------------------------------------------------------
			// 収集対象者リストコレクションの準備
			//------------------------------------------------------------
			m_lstClcTgtList.Clear();

			//------------------------------------------------------------
			// 表示ページ分のリストコレクションを作成する。
			//------------------------------------------------------------
			for (int i1 = 0; i1 < 100; ++i1)
			{
				// Page 2 (zero-based) starts at index 200; the loop stops at 100 rows or at the
				// end of the list, so the last page may be shorter.
				int iListNum = (lPageNumber * 100) + i1;
				if ((0 == iTotalCount) || (iListNum >= iTotalCount))
				{
					break;
				}
				
				clcTgt = m_lstClcTgt[iListNum];

				// Each row gets a new copy of the target's fields, so the page list and
				// m_lstClcTgt do not share objects.
				tgt = new CMNCollectionTarget();

				tgt.EmployeeId = clcTgt.EmployeeId;
				tgt.ControlType = clcTgt.ControlType;
				tgt.ControlNumber = clcTgt.ControlNumber;
				tgt.Department = clcTgt.Department;
				tgt.Name = clcTgt.Name;
				tgt.Email = clcTgt.Email;
				tgt.Status = clcTgt.Status;

				m_lstClcTgtList.Add(tgt);
			}

			//------------------------------------------------------------
			// マイナンバー収集対象者一覧の行を確保して、グリッド生成する。
			//------------------------------------------------------------
			this.gsCollectSubjectList.ComposeRows(this.m_lstClcTgtList.Count);
			// ComposeRows sizes the grid to this page before Layout redraws it; cell contents come
			// from OnGridRowLayouted.
			this.gsCollectSubjectList.Layout();

			// 次へが押下可能か
			if (0 == iTotalCount)
			{
				// Next is enabled whenever any target exists on any page, because iTotalCount
				// counts the whole list.
				btnNext.Enabled = false;
			}
			else
			{
				btnNext.Enabled = true;
			}
			
			// The test holds for any page number from 0 up, so the processing indicator shown in
			// Form_Load is hidden once a page is drawn.
			if (1 <= lPageNumber + 1)
			{
				//------------------------------------------------------------
				// 処理中消去
				//------------------------------------------------------------
				hideProcessingScreen();
				this.Refresh();
			}
			
			//------------------------------------------------------------
			// 終了
			//------------------------------------------------------------
			return 0;
		}

		/// <summary>
		/// 入力内容チェック処理
		/// </summary>
		private bool CheckValidation()
		{
			// Runs the period and comment checks in order and stops at the first failure, showing
			// one message through Module1.ahel with the names collected in alstErrorParams; true
			// means every check passed.
			List<string> alstErrorParams = null;

			alstErrorParams = new List<string>();

			// DateTime型に変換できるかを調べる
			string strDateBefore = this.getPeriodBefore();
			// Six months is the limit for how far ahead of today the start may lie; the variable
			// is reused later for the end date limit.
			int iRequestPeriod = 6;
			DateTime dtDateBefore = default(DateTime);
			// The combo texts are joined as year/month/day, so an impossible day such as February
			// 31, which the 31-entry day list allows, fails here.
			if (DateTime.TryParse(strDateBefore, out dtDateBefore) == false)
			{
				alstErrorParams.Add("開始日");
				
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP109, alstErrorParams);
				
				return false;
			}

			// 本日以降もしくは収集期間内であるかチェックする
			if (cmbYearBefore.Enabled)
			{
				// The start date is range-checked only while its combos are enabled, that is when
				// the stored start lies after today; a start that has already begun is locked by
				// setPeriodBefore and skips these checks.
				if (dtDateBefore.CompareTo(DateTime.Today) < 0)
				{
					alstErrorParams.Add("開始日");
					alstErrorParams.Add("本日");

					Module1.ahel(VELRINIXMessageCode.MEPCP110, alstErrorParams);

					return false;
				}

				// 収集期間内であるかチェックする
				DateTime dtMaxDate = DateTime.Today.AddMonths(iRequestPeriod);
				// With the start combos enabled, a start exactly six months after today passes and
				// one day later fails.
				if (dtDateBefore.CompareTo(dtMaxDate) > 0)
				{
					alstErrorParams.Add("開始日");
					alstErrorParams.Add("現在日");
					alstErrorParams.Add(string.Format("{0}ヶ月", iRequestPeriod));

					Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP111, alstErrorParams);

					return false;
				}
			}

			// DateTime型に変換できるかを調べる
			string strDateAfter = getPeriodAfter();
			iRequestPeriod = 1;
			DateTime dtDateAfter = default(DateTime);

			if (DateTime.TryParse(strDateAfter, out dtDateAfter) == false)
			{
				alstErrorParams.Add("終了日");
				
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP109, alstErrorParams);
				
				return false;
			}

			// 開始日以降であるかチェックする
			DateTime dtStartDate = dtDateBefore.CompareTo(DateTime.Today) <= 0 ? DateTime.Today : dtDateBefore;
			// The end date must not precede the later of today and the start date; when the start
			// is today or earlier, today is the base and the message names today instead of the
			// start date.
			string strConvMsg = dtDateBefore.CompareTo(DateTime.Today) <= 0 ? "本日" : "開始日";
		
			if (dtDateAfter.CompareTo(dtStartDate) < 0)
			{
				alstErrorParams.Add("終了日");
				alstErrorParams.Add(strConvMsg);
				
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP110, alstErrorParams);
				
				return false;
			}

			// 収集期間内であるかチェックする
			bool bCollectionPeriodFlg;
			// The latest allowed end depends on the request. CheckRequestPeriod() returning 2
			// gives today plus 1 month. Otherwise, RequestStep 0 gives start plus 6 months.
			// Otherwise, a nonzero CheckRequestPeriod() gives today plus 1 month and zero gives
			// start plus 1 month.
			if (this.m_CollectionState.CheckRequestPeriod() == 2)
			{
				bCollectionPeriodFlg = true;
				iRequestPeriod = 1;
			}
			else
			{
				if (this.m_CollectionState.RequestStep == 0)
				{
					bCollectionPeriodFlg = false;
					iRequestPeriod = 6;
				}
				else
				{
					bCollectionPeriodFlg = this.m_CollectionState.CheckRequestPeriod() != 0 ? true : false;
					iRequestPeriod = 1;
				}
			}
			DateTime baseDt = bCollectionPeriodFlg ? DateTime.Today : dtDateBefore;
			string convMsg = bCollectionPeriodFlg ? "現在日" : "開始日";

			// Example: with RequestStep 0, CheckRequestPeriod() not 2 and the start 10 days from
			// today, the end may fall up to six months after that start, and a later end is
			// reported against the start date with 6 months.
			DateTime dtMaxDate2 = baseDt.AddMonths(iRequestPeriod);
			if (dtDateAfter.CompareTo(dtMaxDate2) > 0)
			{
				alstErrorParams.Add("終了日");
				alstErrorParams.Add(convMsg);
				alstErrorParams.Add(string.Format("{0}ヶ月", iRequestPeriod));
				
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP111, alstErrorParams);
				
				return false;
			}


			// The trimmed comment is written back into the box, so the 200-character limit ignores
			// surrounding white space (200 passes, 201 fails) and btnNext_Click later stores the
			// trimmed text.
			this.txtItemComment.Text = this.txtItemComment.Text.Trim();

			// コメントの最大文字数チェック
			if (this.txtItemComment.TextLength > 200)
			{
				alstErrorParams.Add("コメント");
				alstErrorParams.Add("200");
				Module1.ahel(VELRINIXMessageCode.MEPCP102, alstErrorParams);

				return false;
			}

			return true;
		}

		/// <summary>
		/// 現在選択されているDateの値（開始日）を取得する
		/// </summary>
		/// <returns></returns>
		private string getPeriodBefore()
		{
			// The combo texts are strings, so the D4 and D2 specifiers leave them unchanged;
			// padding comes from the combo items, which setPeriodBefore fills as 4-digit years and
			// 2-digit months and days.
			return string.Format("{0:D4}/{1:D2}/{2:D2}",
				this.cmbYearBefore.Text,
				this.cmbMonthBefore.Text,
				this.cmbDayBefore.Text);

		}

		/// <summary>
		/// 現在選択されているDateの値（終了日）を取得する
		/// </summary>
		/// <returns></returns>
		private string getPeriodAfter()
		{
			// Same as getPeriodBefore, for the end date combos.
			return string.Format("{0:D4}/{1:D2}/{2:D2}",
				this.cmbYearAfter.Text,
				this.cmbMonthAfter.Text,
				this.cmbDayAfter.Text);

		}

		/// <summary>
		/// 現在選択されているDateの値（開始日）を設定する
		/// </summary>
		/// <returns></returns>
		private void setPeriodBefore(string strDate)
		{
			DateTime tmpCollectionDate = default(DateTime);

			// When strDate does not parse, the combos get no items and stay empty, so the TryParse
			// in CheckValidation then fails for this date.
			if (DateTime.TryParse(strDate, out tmpCollectionDate))
			{
				DateTime nowDt = System.DateTime.Now;
				// Years run from 2016 to the year after the current one, and months 01 to 12 and
				// days 01 to 31 are offered for every month.
				for (int i1 = 2016; i1 <= nowDt.Year + 1; i1++)
				{
					this.cmbYearBefore.Items.Add(String.Format("{0:D4}", i1));
				}
				for (int i1 = 0; i1 < 12; i1++)
				{
					this.cmbMonthBefore.Items.Add(String.Format("{0:D2}", i1 + 1));

				}
				for (int i1 = 0; i1 < 31; i1++)
				{
					this.cmbDayBefore.Items.Add(String.Format("{0:D2}", i1 + 1));
				}
				this.cmbYearBefore.Text = String.Format("{0:D4}", tmpCollectionDate.Year);
				this.cmbMonthBefore.Text = String.Format("{0:D2}", tmpCollectionDate.Month);
				this.cmbDayBefore.Text = String.Format("{0:D2}", tmpCollectionDate.Day);

				// 本日以前
				DateTime nowDT = DateTime.Today;
				// A start of today or earlier locks the start combos, which also switches off the
				// start range checks in CheckValidation.
				if (tmpCollectionDate.CompareTo(nowDT) <= 0)
				{
					this.cmbYearBefore.Enabled = false;
					this.cmbMonthBefore.Enabled = false;
					this.cmbDayBefore.Enabled = false;
				}
			}
		}
		
		/// <summary>
		/// 現在選択されているDateの値（終了日）を設定する
		/// </summary>
		/// <returns></returns>
		private void setPeriodAfter(string strDate)
		{
			DateTime tmpCollectionDate = default(DateTime);
			
			// Unlike the start date, the end date combos stay editable whatever the stored value.
			if (DateTime.TryParse(strDate, out tmpCollectionDate))
			{
				DateTime nowDt = System.DateTime.Now;

				for (int i1 = 2016; i1 <= nowDt.Year + 1; i1++)
				{
					this.cmbYearAfter.Items.Add(String.Format("{0:D4}", i1));
				}
				for (int i1 = 0; i1 < 12; i1++)
				{
					this.cmbMonthAfter.Items.Add(String.Format("{0:D2}", i1 + 1));
				}
				for (int i1 = 0; i1 < 31; i1++)
				{
					this.cmbDayAfter.Items.Add(String.Format("{0:D2}", i1 + 1));
				}
				this.cmbYearAfter.Text = String.Format("{0:D4}", tmpCollectionDate.Year);
				this.cmbMonthAfter.Text = String.Format("{0:D2}", tmpCollectionDate.Month);
				this.cmbDayAfter.Text = String.Format("{0:D2}", tmpCollectionDate.Day);
			}
		}

		/// <summary>
		/// 画面表示時処理
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">空のイベントデータ</param>
		private void Form_Load(object sender, EventArgs e)
		{
			// 処理中を表示
			this.dispProcessingScreen("取得中", true);

			// マイナンバー収集依頼対象者リクエスト
			this.MyNumberGetRequest_Request();
		}

		/// <summary>
		/// 戻るボタンクリック
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">空のイベントデータ</param>
		private void btnBack_Click(object sender, EventArgs e)
		{
			// 「戻りますか？」
			if (false == Module1.ahem(Bratadex.VELRINIXMessageCode.MWPCP119, null))
			{
				return;
			}

			// 画面表示
			Point frmLocation = Location;
			// The return form takes this form's position before it is shown, so the window appears
			// not to move.
			if (null != this.m_frmBackTo)
			{
				this.m_frmBackTo.setLocation(frmLocation);
				this.m_frmBackTo.Location = frmLocation;
				this.m_frmBackTo.Show();
				this.m_frmBackTo.Activate();
			}

			if (null != this.m_frmBackTo)
			{
				// 引数の型とインスタンスの型を比較する
				if (this.m_frmBackTo.GetType() == typeof(FBSPROP0100))
				{
					// Only when the return form is exactly an FBSPROP0100, not a subclass, is its
					// Search also called before this form closes.
					FBSPROP0100 frm0100 = this.m_frmBackTo as FBSPROP0100;
					frm0100.Search();
				}
			}

			// 画面を閉じる
			this.closeSelf();
		}
		
		/// <summary>
		/// 次へボタンクリック
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">空のイベントデータ</param>
		private void btnNext_Click(object sender, EventArgs e)
		{
			// 入力値チェック
			if (false == CheckValidation())
			{
				return;
			}

			// 確認画面へ、遷移する
			this.m_CollectionState.RequestStart = this.getPeriodBefore();
			this.m_CollectionState.RequestEnd = this.getPeriodAfter();
			this.m_CollectionState.Comment = this.txtItemComment.Text;
			// This form is only hidden, not closed, and passes itself as the return form together
			// with m_CollectionState and the full m_lstClcTgt rather than the page copy.
			this.Hide();
			FBSPROP0131 frm = new FBSPROP0131();
			frm.Show1(m_strSessionId, m_strTerminalAuthId, this.m_CollectionState, m_lstClcTgt, this);
		}

		/// <summary>
		/// 収集対象者選択ボタンクリック
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">空のイベントデータ</param>
		private void btnSubjectSelect_Click(object sender, EventArgs e)
		{
			//------------------------------------------------------------
			// 対象者選択の準備
			//------------------------------------------------------------
			if (null == m_frm0250 || m_frm0250.IsDisposed)
			{
				// The selection form is created again whenever the previous one was disposed,
				// which closedVELRINIXProp0250Screen always does.
				m_frm0250 = new FBSPROP0250();
			}

			// 自分は、隠れる
			this.Hide();

			// 対象者選択画面表示
			FBSPROP0250 frm0250 = this.m_frm0250 as FBSPROP0250;
			// The close handler merges the chosen targets into this screen and then disposes the
			// selection form.
			frm0250.FormClosed += new FormClosedEventHandler(this.closedVELRINIXProp0250Screen);
			frm0250.Show1(this.m_strSessionId, this.m_strTerminalAuthId, this);
		}

		/// <summary>
		/// ドロップリストを開くボタンクリック
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">空のイベントデータ</param>
		private void btnDropList_Click(object sender, EventArgs e)
		{
			// ここがポイント①
			txtItemPurpose2.BringToFront();
			// txtItemPurpose2 is a tall read-only box over the single-line purpose field; bringing
			// it to the front and capturing the mouse makes it behave as a drop-down showing the
			// whole purpose text.
			txtItemPurpose2.Visible = true;
			txtItemPurpose2.Capture = true;
		}

		/// <summary>
		/// 利用目的（プルダウン部）のマウスキャプチャ変更
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">空のイベントデータ</param>
		private void txtItemPurpose2_MouseCaptureChanged(object sender, EventArgs e)
		{
			// When capture changes while the overlay is visible, a pointer inside it takes capture
			// back and a pointer anywhere else hides the overlay, so a click outside closes it.
			if (txtItemPurpose2.Visible == true)
			{
				// mouseUP時のマウスポインタのある場所
				Point clickPoint = txtItemPurpose2.PointToClient(Cursor.Position);

				// 利用目的（プルダウン部）の座標を読む
				Rectangle rect = txtItemPurpose2.ClientRectangle;

				// マウスのいた座標が利用目的（プルダウン部）内だったらキャプチャし続ける
				if (rect.Contains(clickPoint))
				{
					txtItemPurpose2.Capture = true;
				}
				else
				{
					// おさらばね
					txtItemPurpose2.Visible = false;
				}
			}
		}
		
		/// <summary>
		/// Grid描画時イベント
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">イベント引数ハンドル</param>
		private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
		{
			CGridRow row = null;
			CMNCollectionTarget clcTgt = null;
			int iRow;
			
			row = e.RowLayouted;
			iRow = row.RealRow;
			
			// RealRow indexes m_lstClcTgtList, which holds the current page only; rows outside it
			// are left unchanged.
			if (0 <= iRow && iRow < m_lstClcTgtList.Count)
			{
				clcTgt = m_lstClcTgtList[iRow];
				
				
				string strStatus = "";
				
				// Status codes 0 to 4 map to the shown labels; any other code, including -1, shows
				// a dash.
				switch (clcTgt.Status)
				{
					case 0:
						strStatus = "収集依頼済み";
						break;
					case 1:
						strStatus = "未確認";
						break;
					case 2:
						strStatus = "差し戻し";
						break;
					case 3:
						strStatus = "承認済み";
						break;
					case 4:
						strStatus = "拒否";
						break;
					default:
						strStatus = "-";
						break;
				}

				
				// Status text is drawn red for every status value.
				Color fron = System.Drawing.Color.Red;
				
				
				row.Cell[1].Ctrl.Text = strStatus;
				row.Cell[1].Ctrl.ForeColor = fron;
				row.Cell[2].Ctrl.Text = clcTgt.ControlNumber;
				row.Cell[3].Ctrl.Text = clcTgt.Department;
				row.Cell[4].Ctrl.Text = clcTgt.Name;
				row.Cell[5].Ctrl.Text = clcTgt.Email;

				CGridCellCommand3 gridCommand = row.Cell[0].Ctrl as CGridCellCommand3;

				// Only targets with status -1 or 0 get a visible X button, so only they can be
				// removed here.
				if (clcTgt.Status == -1 || clcTgt.Status == 0)
				{
					gridCommand.XButton.Visible = true;
				}
				else
				{
					gridCommand.XButton.Visible = false;
				}
			}
		}

		/// <summary>
		/// Grid押下時イベント
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">イベント引数ハンドル</param>
		private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
		{
			int iListNum;
			string empId = null;
			if (e.Command == GridRowCommand.X)
			{
				// RealRow is relative to the current page, so the list index adds 100 per page:
				// row 5 on the second page (offset 1) is index 105.
				iListNum = lPageOffset * 100;
				iListNum += e.RowCommanded.RealRow;
				empId = m_lstClcTgt[iListNum].EmployeeId;
				// The target leaves both m_lstClcTgt and m_dicClcTgt, so it can be chosen again in
				// the selection screen; dispScreen then recomputes the pages and may step back
				// one.
				m_lstClcTgt.RemoveAt(iListNum);
				m_dicClcTgt.Remove(empId);
				
				// 削除処理に対応
				this.dispScreen();
			}
		}
		
		/// <summary>
		/// ページ押下時イベント
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">イベント引数ハンドル</param>
		private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// ページ変更通知
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">イベント引数ハンドル</param>
		private void pgPaging_OnCurrPageChanged(object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
		{
			// The pager reports 1-based pages; dispScreen2 redraws the new page without
			// recomputing the page count.
			lPageOffset = e.NewCurrPage - 1;
			
			// 画面表示
			dispScreen2(lPageOffset);
		}
		
		/// <summary>
		/// 対象者選択画面の終了通知ハンドラ
		/// </summary>
		/// <param name="sender">イベントを発生させたインスタンス</param>
		/// <param name="e">イベント引数ハンドル</param>
		private void closedVELRINIXProp0250Screen(object sender, FormClosedEventArgs e)
		{


			//------------------------------------------------------------
			// 終了処理が実行中ならば、即終了
			// （特にエラー処理においてDispose直後に状態変更しようとして捕捉している。）
			//------------------------------------------------------------
			if (true == this.IsDisposed)
			{
				return;
			}

			//------------------------------------------------------------
			// 対象者選択側から、自分へ受け渡された情報の格納
			//------------------------------------------------------------
			CMNCollectionTarget clcTgt = null;

			// 位置情報を記憶する
			m_pointLocation = m_frm0250.getLocation();

			// 自親フォームを閉じる
			bool bParentClose = m_frm0250.getParentClose();
			// The selection form reports its last position, whether this screen should take its
			// result and which screen opened it; targets are merged only when the parent-close
			// flag is set and the opener is BackFlg.BeforeCollectionRequestScreen.
			int iOpenFormId = m_frm0250.getOpenFormId();

			//------------------------------------------------------------
			// 対象者側で、自分が戻ることを決めていたら、自分へ受け渡された情報を格納する。
			//------------------------------------------------------------
			if (true == bParentClose
				&& (int)BackFlg.BeforeCollectionRequestScreen == iOpenFormId)
			{
				// 対象者選択画面を取得
				FBSPROP0250 frm0250 = this.m_frm0250 as FBSPROP0250;

				// 収集依頼対象者の一覧の件数の取得
				int iTgtCount = frm0250.CollectionTarget.Count;

				// 取得した件数分要素番号に対応したデータを取得して
				// 収集依頼対象者情報に単一のデータを格納
				for (int i1 = 0; i1 < iTgtCount; ++i1)
				{
					clcTgt = frm0250.CollectionTarget[i1];

					// A target is added only when it is checked in the selection form and its
					// EmployeeId is not listed yet; choosing three employees of whom one is
					// already listed adds two.
					if (false == m_dicClcTgt.ContainsKey(clcTgt.EmployeeId)
						&& true == frm0250.CollectionTargetChecked(clcTgt.EmployeeId))
					{
						this.m_lstClcTgt.Add(clcTgt);
						this.m_dicClcTgt.Add(clcTgt.EmployeeId, clcTgt);
					}
				}

				// 収集対象者一覧画面表示
				this.dispScreen();
			}

			//------------------------------------------------------------
			// 対象者選択画面の解放
			//------------------------------------------------------------
			if (null != this.m_frm0250)
			{
				// The selection form is disposed and cleared on every close, whether or not its
				// result was taken, so the next selection click creates a new one.
				this.m_frm0250.Dispose();
				this.m_frm0250 = null;
			}
		}

		/// <summary>
		/// 使用中のコンポーネントを解放する。
		/// </summary>
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップする。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					// base.Dispose(true) sits in finally so the base form is released even when
					// disposing the components throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Builds the layout: the purpose overlay txtItemPurpose2 starts hidden, the period combos
		/// use DropDownList so only listed values can be picked, and Load is wired to Form_Load
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0130));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIXLabel();
			this.picAttention = new VELRINIXPictureBox();
			this.lblAttention1 = new VELRINIXLabel();
			this.lblAttention2 = new VELRINIXLabel();
			this.lblAttention3 = new VELRINIXLabel();
			this.lstRegisterList = new System.Windows.Forms.Panel();
			this.btnSubjectSelect = new VELRINIXImageButton();
			this.imgRequired1 = new VELRINIXPictureBox();
			this.imgRequired2 = new VELRINIXPictureBox();
			this.lblHeadTitle = new System.Windows.Forms.Label();
			this.txtItemTitle = new System.Windows.Forms.TextBox();
			this.lblHeadPurpose = new System.Windows.Forms.Label();
			this.txtItemPurpose = new System.Windows.Forms.RichTextBox();
			this.lblHeadCollectSubject = new System.Windows.Forms.Label();
			this.lblItemSubject = new System.Windows.Forms.Label();
			this.lblHeadCollectPeriod = new System.Windows.Forms.Label();
			this.pnlItemPeriodBefore = new System.Windows.Forms.Panel();
			this.cmbYearBefore = new System.Windows.Forms.ComboBox();
			this.lblYearBefore = new System.Windows.Forms.Label();
			this.cmbMonthBefore = new System.Windows.Forms.ComboBox();
			this.lblMonthBefore = new System.Windows.Forms.Label();
			this.cmbDayBefore = new System.Windows.Forms.ComboBox();
			this.lblDayBefore = new System.Windows.Forms.Label();
			this.lblSeparator1 = new System.Windows.Forms.Label();
			this.pnlItemPeriodAfter = new System.Windows.Forms.Panel();
			this.cmbYearAfter = new System.Windows.Forms.ComboBox();
			this.lblYearAfter = new System.Windows.Forms.Label();
			this.cmbMonthAfter = new System.Windows.Forms.ComboBox();
			this.lblMonthAfter = new System.Windows.Forms.Label();
			this.cmbDayAfter = new System.Windows.Forms.ComboBox();
			this.lblDayAfter = new System.Windows.Forms.Label();
			this.lblHeadComment = new System.Windows.Forms.Label();
			this.txtItemComment = new System.Windows.Forms.RichTextBox();
			this.lblSupplement1 = new System.Windows.Forms.Label();
			this.txtItemPurpose2 = new System.Windows.Forms.TextBox();
			this.btnDropList = new VELRINIXImageLabelButton();
			this.pnlCollectSubjectList = new System.Windows.Forms.Panel();
			this.pgPaging = new FBSPROP0050_Page();
			this.btnBack = new VELRINIXImageButton();
			this.btnNext = new VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pictureBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
			this.lstRegisterList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).BeginInit();
			this.pnlItemPeriodBefore.SuspendLayout();
			this.pnlItemPeriodAfter.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Controls.Add(this.lblTitle);
			this.pictureBox1.Controls.Add(this.picAttention);
			this.pictureBox1.Controls.Add(this.lblAttention1);
			this.pictureBox1.Controls.Add(this.lblAttention2);
			this.pictureBox1.Controls.Add(this.lblAttention3);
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
			this.lblTitle.Text = "マイナンバー収集依頼\u3000編集";
			// 
			// picAttention
			// 
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			this.picAttention.Location = new System.Drawing.Point(21, 48);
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
			this.lblAttention1.Location = new System.Drawing.Point(61, 40);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.ReadOnly = true;
			this.lblAttention1.Size = new System.Drawing.Size(600, 12);
			this.lblAttention1.TabIndex = 6;
			this.lblAttention1.TabStop = false;
			this.lblAttention1.Text = "※収集対象者を追加した場合、追加した収集対象者に対してマイナンバー登録画面のURLとパスワードがメール通知されます。";
			// 
			// lblAttention2
			// 
			this.lblAttention2.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point(61, 58);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.ReadOnly = true;
			this.lblAttention2.Size = new System.Drawing.Size(600, 12);
			this.lblAttention2.TabIndex = 7;
			this.lblAttention2.TabStop = false;
			this.lblAttention2.Text = "※収集対象者を削除した場合、削除した収集対象者がマイナンバー登録画面を開けなくなります。";
			// 
			// lblAttention3
			// 
			this.lblAttention3.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention3.ForeColor = System.Drawing.Color.Red;
			this.lblAttention3.Location = new System.Drawing.Point(61, 76);
			this.lblAttention3.Name = "lblAttention3";
			this.lblAttention3.ReadOnly = true;
			this.lblAttention3.Size = new System.Drawing.Size(600, 12);
			this.lblAttention3.TabIndex = 8;
			this.lblAttention3.TabStop = false;
			this.lblAttention3.Text = "※収集期間を変更した場合、収集対象者に対してメール通知されます。";
			// 
			// lstRegisterList
			// 
			this.lstRegisterList.AutoScroll = true;
			this.lstRegisterList.AutoScrollMinSize = new System.Drawing.Size(0, 500);
			this.lstRegisterList.BackColor = System.Drawing.Color.White;
			this.lstRegisterList.Controls.Add(this.btnSubjectSelect);
			this.lstRegisterList.Controls.Add(this.imgRequired1);
			this.lstRegisterList.Controls.Add(this.imgRequired2);
			this.lstRegisterList.Controls.Add(this.lblHeadTitle);
			this.lstRegisterList.Controls.Add(this.txtItemTitle);
			this.lstRegisterList.Controls.Add(this.lblHeadPurpose);
			this.lstRegisterList.Controls.Add(this.txtItemPurpose);
			this.lstRegisterList.Controls.Add(this.lblHeadCollectSubject);
			this.lstRegisterList.Controls.Add(this.lblItemSubject);
			this.lstRegisterList.Controls.Add(this.lblHeadCollectPeriod);
			this.lstRegisterList.Controls.Add(this.pnlItemPeriodBefore);
			this.lstRegisterList.Controls.Add(this.lblSeparator1);
			this.lstRegisterList.Controls.Add(this.pnlItemPeriodAfter);
			this.lstRegisterList.Controls.Add(this.lblHeadComment);
			this.lstRegisterList.Controls.Add(this.txtItemComment);
			this.lstRegisterList.Controls.Add(this.lblSupplement1);
			this.lstRegisterList.Controls.Add(this.txtItemPurpose2);
			this.lstRegisterList.Controls.Add(this.btnDropList);
			this.lstRegisterList.Controls.Add(this.pnlCollectSubjectList);
			this.lstRegisterList.Controls.Add(this.pgPaging);
			this.lstRegisterList.Location = new System.Drawing.Point(80, 136);
			this.lstRegisterList.Name = "lstRegisterList";
			this.lstRegisterList.Size = new System.Drawing.Size(792, 382);
			this.lstRegisterList.TabIndex = 10;
			// 
			// btnSubjectSelect
			// 
			this.btnSubjectSelect.AutoSize = true;
			this.btnSubjectSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSubjectSelect.BackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSubjectSelect.FlatAppearance.BorderSize = 0;
			this.btnSubjectSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSubjectSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSubjectSelect.Image")));
			this.btnSubjectSelect.ImageHover = null;
			this.btnSubjectSelect.ImageInvalid = null;
			this.btnSubjectSelect.ImageNormal = null;
			this.btnSubjectSelect.Location = new System.Drawing.Point(281, 53);
			this.btnSubjectSelect.Margin = new System.Windows.Forms.Padding(0);
			this.btnSubjectSelect.Name = "btnSubjectSelect";
			this.btnSubjectSelect.Size = new System.Drawing.Size(108, 30);
			this.btnSubjectSelect.TabIndex = 29;
			this.btnSubjectSelect.UseVisualStyleBackColor = false;
			// 
			// imgRequired1
			// 
			this.imgRequired1.BackColor = System.Drawing.Color.White;
			this.imgRequired1.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired1.Image")));
			this.imgRequired1.Location = new System.Drawing.Point(89, 60);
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
			this.imgRequired2.Location = new System.Drawing.Point(79, 354);
			this.imgRequired2.Name = "imgRequired2";
			this.imgRequired2.Size = new System.Drawing.Size(31, 16);
			this.imgRequired2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired2.TabIndex = 42;
			this.imgRequired2.TabStop = false;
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
			this.lblItemSubject.Size = new System.Drawing.Size(100, 21);
			this.lblItemSubject.TabIndex = 20;
			this.lblItemSubject.Text = "収集対象者一覧";
			this.lblItemSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHeadCollectPeriod
			// 
			this.lblHeadCollectPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblHeadCollectPeriod.Location = new System.Drawing.Point(20, 352);
			this.lblHeadCollectPeriod.Name = "lblHeadCollectPeriod";
			this.lblHeadCollectPeriod.Size = new System.Drawing.Size(100, 21);
			this.lblHeadCollectPeriod.TabIndex = 21;
			this.lblHeadCollectPeriod.Text = "収集期間";
			this.lblHeadCollectPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlItemPeriodBefore
			// 
			this.pnlItemPeriodBefore.Controls.Add(this.cmbYearBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.lblYearBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.cmbMonthBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.lblMonthBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.cmbDayBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.lblDayBefore);
			this.pnlItemPeriodBefore.Location = new System.Drawing.Point(166, 353);
			this.pnlItemPeriodBefore.Name = "pnlItemPeriodBefore";
			this.pnlItemPeriodBefore.Size = new System.Drawing.Size(231, 20);
			this.pnlItemPeriodBefore.TabIndex = 22;
			// 
			// cmbYearBefore
			// 
			this.cmbYearBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYearBefore.FormattingEnabled = true;
			this.cmbYearBefore.Location = new System.Drawing.Point(0, 0);
			this.cmbYearBefore.Name = "cmbYearBefore";
			this.cmbYearBefore.Size = new System.Drawing.Size(64, 20);
			this.cmbYearBefore.TabIndex = 51;
			// 
			// lblYearBefore
			// 
			this.lblYearBefore.AutoSize = true;
			this.lblYearBefore.BackColor = System.Drawing.Color.White;
			this.lblYearBefore.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblYearBefore.Location = new System.Drawing.Point(70, 4);
			this.lblYearBefore.Name = "lblYearBefore";
			this.lblYearBefore.Size = new System.Drawing.Size(17, 12);
			this.lblYearBefore.TabIndex = 52;
			this.lblYearBefore.Text = "年";
			this.lblYearBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbMonthBefore
			// 
			this.cmbMonthBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonthBefore.FormattingEnabled = true;
			this.cmbMonthBefore.Location = new System.Drawing.Point(93, 0);
			this.cmbMonthBefore.Name = "cmbMonthBefore";
			this.cmbMonthBefore.Size = new System.Drawing.Size(43, 20);
			this.cmbMonthBefore.TabIndex = 53;
			// 
			// lblMonthBefore
			// 
			this.lblMonthBefore.AutoSize = true;
			this.lblMonthBefore.BackColor = System.Drawing.Color.White;
			this.lblMonthBefore.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMonthBefore.Location = new System.Drawing.Point(142, 4);
			this.lblMonthBefore.Name = "lblMonthBefore";
			this.lblMonthBefore.Size = new System.Drawing.Size(17, 12);
			this.lblMonthBefore.TabIndex = 54;
			this.lblMonthBefore.Text = "月";
			this.lblMonthBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbDayBefore
			// 
			this.cmbDayBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDayBefore.FormattingEnabled = true;
			this.cmbDayBefore.Location = new System.Drawing.Point(165, 0);
			this.cmbDayBefore.Name = "cmbDayBefore";
			this.cmbDayBefore.Size = new System.Drawing.Size(43, 20);
			this.cmbDayBefore.TabIndex = 55;
			// 
			// lblDayBefore
			// 
			this.lblDayBefore.AutoSize = true;
			this.lblDayBefore.BackColor = System.Drawing.Color.White;
			this.lblDayBefore.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDayBefore.Location = new System.Drawing.Point(214, 4);
			this.lblDayBefore.Name = "lblDayBefore";
			this.lblDayBefore.Size = new System.Drawing.Size(17, 12);
			this.lblDayBefore.TabIndex = 56;
			this.lblDayBefore.Text = "日";
			this.lblDayBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSeparator1
			// 
			this.lblSeparator1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSeparator1.Location = new System.Drawing.Point(403, 353);
			this.lblSeparator1.Name = "lblSeparator1";
			this.lblSeparator1.Size = new System.Drawing.Size(20, 19);
			this.lblSeparator1.TabIndex = 23;
			this.lblSeparator1.Text = "〜";
			this.lblSeparator1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlItemPeriodAfter
			// 
			this.pnlItemPeriodAfter.Controls.Add(this.cmbYearAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.lblYearAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.cmbMonthAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.lblMonthAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.cmbDayAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.lblDayAfter);
			this.pnlItemPeriodAfter.Location = new System.Drawing.Point(426, 353);
			this.pnlItemPeriodAfter.Name = "pnlItemPeriodAfter";
			this.pnlItemPeriodAfter.Size = new System.Drawing.Size(231, 20);
			this.pnlItemPeriodAfter.TabIndex = 24;
			// 
			// cmbYearAfter
			// 
			this.cmbYearAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYearAfter.FormattingEnabled = true;
			this.cmbYearAfter.Location = new System.Drawing.Point(0, 0);
			this.cmbYearAfter.Name = "cmbYearAfter";
			this.cmbYearAfter.Size = new System.Drawing.Size(64, 20);
			this.cmbYearAfter.TabIndex = 61;
			// 
			// lblYearAfter
			// 
			this.lblYearAfter.AutoSize = true;
			this.lblYearAfter.BackColor = System.Drawing.Color.White;
			this.lblYearAfter.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblYearAfter.Location = new System.Drawing.Point(70, 4);
			this.lblYearAfter.Name = "lblYearAfter";
			this.lblYearAfter.Size = new System.Drawing.Size(17, 12);
			this.lblYearAfter.TabIndex = 62;
			this.lblYearAfter.Text = "年";
			this.lblYearAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbMonthAfter
			// 
			this.cmbMonthAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonthAfter.FormattingEnabled = true;
			this.cmbMonthAfter.Location = new System.Drawing.Point(93, 0);
			this.cmbMonthAfter.Name = "cmbMonthAfter";
			this.cmbMonthAfter.Size = new System.Drawing.Size(43, 20);
			this.cmbMonthAfter.TabIndex = 63;
			// 
			// lblMonthAfter
			// 
			this.lblMonthAfter.AutoSize = true;
			this.lblMonthAfter.BackColor = System.Drawing.Color.White;
			this.lblMonthAfter.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMonthAfter.Location = new System.Drawing.Point(142, 4);
			this.lblMonthAfter.Name = "lblMonthAfter";
			this.lblMonthAfter.Size = new System.Drawing.Size(17, 12);
			this.lblMonthAfter.TabIndex = 64;
			this.lblMonthAfter.Text = "月";
			this.lblMonthAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbDayAfter
			// 
			this.cmbDayAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDayAfter.FormattingEnabled = true;
			this.cmbDayAfter.Location = new System.Drawing.Point(165, 0);
			this.cmbDayAfter.Name = "cmbDayAfter";
			this.cmbDayAfter.Size = new System.Drawing.Size(43, 20);
			this.cmbDayAfter.TabIndex = 65;
			// 
			// lblDayAfter
			// 
			this.lblDayAfter.AutoSize = true;
			this.lblDayAfter.BackColor = System.Drawing.Color.White;
			this.lblDayAfter.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDayAfter.Location = new System.Drawing.Point(214, 4);
			this.lblDayAfter.Name = "lblDayAfter";
			this.lblDayAfter.Size = new System.Drawing.Size(17, 12);
			this.lblDayAfter.TabIndex = 66;
			this.lblDayAfter.Text = "日";
			this.lblDayAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeadComment
			// 
			this.lblHeadComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblHeadComment.Location = new System.Drawing.Point(20, 376);
			this.lblHeadComment.Name = "lblHeadComment";
			this.lblHeadComment.Size = new System.Drawing.Size(100, 21);
			this.lblHeadComment.TabIndex = 27;
			this.lblHeadComment.Text = "コメント";
			this.lblHeadComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtItemComment
			// 
			this.txtItemComment.Location = new System.Drawing.Point(166, 376);
			this.txtItemComment.Name = "txtItemComment";
			this.txtItemComment.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.txtItemComment.Size = new System.Drawing.Size(500, 100);
			this.txtItemComment.TabIndex = 28;
			this.txtItemComment.Text = "";
			// 
			// lblSupplement1
			// 
			this.lblSupplement1.BackColor = System.Drawing.Color.White;
			this.lblSupplement1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSupplement1.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblSupplement1.Location = new System.Drawing.Point(166, 480);
			this.lblSupplement1.Name = "lblSupplement1";
			this.lblSupplement1.Size = new System.Drawing.Size(70, 14);
			this.lblSupplement1.TabIndex = 45;
			this.lblSupplement1.Text = "200文字以内";
			this.lblSupplement1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			// pnlCollectSubjectList
			// 
			this.pnlCollectSubjectList.Location = new System.Drawing.Point(166, 87);
			this.pnlCollectSubjectList.Name = "pnlCollectSubjectList";
			this.pnlCollectSubjectList.Size = new System.Drawing.Size(580, 205);
			this.pnlCollectSubjectList.TabIndex = 29;
			// 
			// pgPaging
			// 
			this.pgPaging.BackColor = System.Drawing.Color.White;
			this.pgPaging.CurrPage = 1;
			this.pgPaging.LastPage = 1;
			this.pgPaging.Location = new System.Drawing.Point(345, 292);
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
			// btnNext
			// 
			this.btnNext.AutoSize = true;
			this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnNext.BackColor = System.Drawing.Color.Transparent;
			this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNext.FlatAppearance.BorderSize = 0;
			this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
			this.btnNext.ImageHover = null;
			this.btnNext.ImageInvalid = null;
			this.btnNext.ImageNormal = null;
			this.btnNext.Location = new System.Drawing.Point(744, 532);
			this.btnNext.Margin = new System.Windows.Forms.Padding(0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(138, 43);
			this.btnNext.TabIndex = 92;
			this.btnNext.UseVisualStyleBackColor = false;
			// 
			// FBSPROP0130
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lstRegisterList);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FBSPROP0130";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.lstRegisterList.ResumeLayout(false);
			this.lstRegisterList.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).EndInit();
			this.pnlItemPeriodBefore.ResumeLayout(false);
			this.pnlItemPeriodBefore.PerformLayout();
			this.pnlItemPeriodAfter.ResumeLayout(false);
			this.pnlItemPeriodAfter.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        /// <summary>
        /// 収集依頼取得の結果: the request and its targets are shown.
        /// </summary>
        private void MyNumberGetRequest_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            Bratadex.Http.ResponseData.CMyNumberRequestRoot xmlRoot = null;

            // A failed result or a response without an Employees element only hides the processing
            // indicator, leaving the fields and target list as they were.
            if (MyNumberRequestResult.IsSuccess(e.RequestResult, "Program.cs", "MyNumberGetRequest_OnAsyncRequestResultRetrieved"))
            {
                xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberRequestRoot;
            }
            if (xmlRoot == null || xmlRoot.Employees == null)
            {
                this.hideProcessingScreen();
                return;
            }
            this.xmlMyNumberRequest = xmlRoot;
            // SetCollectionState must fill m_CollectionState before loadResult copies it into the
            // fields and the targets into m_lstClcTgt; dispScreen then pages the loaded targets.
            MyNumberRequestResult.SetCollectionState(this.m_CollectionState, this.m_strRequestID, xmlRoot);
            this.loadResult();
            this.dispScreen();
        }
	}
}
