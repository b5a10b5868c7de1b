/*
 * Lists a server's collection requests one page at a time in a grid and lets the user open detail,
 * edit, cancel, create or back screens for them. Show1 stores the session and terminal IDs and
 * shows the form, and Form_Load asks the server for the first page with an empty title. A search,
 * a page change or Search sends the same request with a title and a page offset. When the result
 * arrives, the handler stores the response, and dispScreen and dispScreen2 set the pager and
 * refill m_lstCollectionState, which the grid reads row by row. Each row button looks up its
 * request ID in that list by row index, hides or closes this form, and hands the IDs and this form
 * to the next screen.
 */
namespace VELRINIX
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Reflection;
	using System.Diagnostics;
	using System.Drawing;
	using System.ComponentModel;
	using System.Drawing.Text;
	using System.Windows.Forms;


	using Bratadex;
	using Bratadex.VELRINIX;
	using Bratadex.Http.VELRINIX;
	using Bratadex.Http.ResponseData;

	public partial class FBSPROP0100 : VELRINIX.VELRINIXExForm
	{
		/// <summary>
		/// Set by Show1 and passed unchanged to every request and to each screen this form opens.
		/// </summary>
		private String m_strSessionId;
		private String m_strTerminalAuthId;

		/// <summary>
		/// The form whose position Show1 copies; it is kept only when a non-null form was given.
		/// </summary>
		private VELRINIXExForm m_frmBackTo;

		/// <summary>
		/// Zero-based page index: each request asks for offset lPageOffset * 100, and the pager
		/// shows lPageOffset + 1.
		/// </summary>
		private Int32 lPageOffset;
		private Int32 lLastPage;
		/// <summary>
		/// Title of the request in flight; it is copied into m_strSearchedWord only once a result
		/// is drawn, so a failed fetch leaves the earlier word in place.
		/// </summary>
		private String m_strSearchingWord;
		/// <summary>
		/// Title of the list on screen; paging and Search fetch with it instead of the text box
		/// contents, so typing without searching does not change which titles a page shows.
		/// </summary>
		private String m_strSearchedWord;
		/// <summary>
		/// Grid built in the constructor with six columns whose order matches the Cell indices used
		/// in OnGridRowLayouted.
		/// </summary>
		private CGridSingle gsCollectSubjectList;
		/// <summary>
		/// Rows of the current page in grid order, so a grid row's RealRow indexes it directly.
		/// </summary>
		private List<Bratadex.Data.CMNCollectionState> m_lstCollectionState;
		private CInterfaceMyNumberGetRequestList m_MyNumberGetRequestList;
		/// <summary>
		/// Last successful response; null until the first result, and a failed fetch keeps the
		/// previous one.
		/// </summary>
		private CMyNumberRequestListRoot xmlMyNumberRequestList;

		private System.Windows.Forms.PictureBox pictureBox1;
		private VELRINIXLabel lblTitle;
		private System.Windows.Forms.Label lblHeadSearchTitle;
		private System.Windows.Forms.TextBox txtSearchTitle;
		private VELRINIXImageLabelButton btnSearchTitle;
		private VELRINIXImageButton btnMyNumManageMenu;
		private VELRINIXImageButton btnCollectMake;
		private FBSPROP0050_Page pgPaging;
		private VELRINIXImageButton btnBack;
		private System.ComponentModel.Container components;

		public unsafe System.Boolean Show1(
		  String strSessionId,
		  String strTerminalAuthId,
		  VELRINIXExForm frmBackTo
		)
		{
			// Returns false without showing the form when no session ID is given.
			if (String.IsNullOrEmpty(strSessionId))
			{
				return false;
			}
			if (frmBackTo != null)
			{
				m_frmBackTo = frmBackTo;
			}

			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			setConnectSettings(CParam.m_p_cConnectSettings);
			setClientData(CParam.m_p_cClientData);
			setLoginData(CParam.m_p_cLoginData);

			// The position is copied only from a form that has not been disposed, so a closed
			// caller leaves the default location.
			if ((frmBackTo != null)
			 && (!frmBackTo.IsDisposed)
			)
			{
				this.Location = frmBackTo.Location;

				setLocation(this.Location);
			}
			Show();
			Activate();
			// Clears focus so that the search box does not start focused.
			ActiveControl = null;


			return true;
		}
		
		public System.Boolean Search()
		{
			dispProcessingScreen("取得中", true);
			// Refetches the page at the current offset with the title already on screen.
			MyNumberGetRequestList_Request(m_strSearchedWord);

            return true;
		}

		/////////////////////////////////////////
		/// <summary>
		/// マイナンバー保持者申請情報処理
		/// </summary>
		private Int32 MyNumberGetRequestList_Request(String strTitle)
		{

			// Fills the request and waits for it; the result is handled by
			// MyNumberGetRequestList_OnAsyncRequestResultRetrieved, which the constructor
			// subscribes. The page size 100 must match the 100 used in dispScreen and dispScreen2.
			m_MyNumberGetRequestList.SessionId = m_strSessionId;
			m_MyNumberGetRequestList.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberGetRequestList.OrderBy = OrderBy.Desc;
			m_MyNumberGetRequestList.Limit = 100;
			// Example: lPageOffset 2 asks for records starting at 200.
			m_MyNumberGetRequestList.Offset = lPageOffset * 100;
			m_MyNumberGetRequestList.Title = strTitle;
			// Kept as pending until dispScreen2 commits it.
			m_strSearchingWord = strTitle;
			m_MyNumberGetRequestList.AsyncRequest();
			m_MyNumberGetRequestList.WaitForAsyncCompleted();

			return 0;
		}

		/////////////////////////////////////////
		/// <summary>
		/// 画面描画
		/// </summary>
		private Int32 dispScreen()
		{
			// 全頁数
			Int32 lLastPage;
			// 全件数
			Int32 iTotalCount = Decimal.ToInt32(xmlMyNumberRequestList.Requests.Total);
			// 全件数 / 1頁に表示する件数
			lLastPage = iTotalCount / 100;
			// 余り有り
			if ((iTotalCount % 100) != 0)
			{
				// Rounds the page count up: a total of 250 gives 250 / 100 = 2, and the remainder
				// 50 makes it 3.
				lLastPage++;
			}
			pgPaging.LastPage = lLastPage;

			// Setting CurrPage may raise CurrPageChanged; pgPaging_OnCurrPageChanged then sees the
			// same offset and does not fetch again.
			pgPaging.CurrPage = (lPageOffset + 1);
			
			 Int32 iRet = dispScreen2(lPageOffset);
	

			return iRet;
		}

		/////////////////////////////////////////
		/// <summary>
		/// 画面描画2
		/// </summary>
		private Int32 dispScreen2(Int32 lPageNumber)
		{
			// Rebuilds m_lstCollectionState from the stored response and redraws the grid, then
			// hides the processing screen.
			Bratadex.Data.CMNCollectionState objMyNumReqData = null;
			Bratadex.Http.ResponseData.CMyNumberRequest objResActRequest = null;

			int iTotal = 0;
			if (null != xmlMyNumberRequestList)
			{
				iTotal = Decimal.ToInt32(xmlMyNumberRequestList.Requests.Total);
			}
			// m_strSearchedWord is still null on the first draw, so the empty-result message
			// appears only after an earlier fetch has been drawn, not on the initial load.
			if ((m_strSearchedWord != null) && (iTotal == 0))
			{
				// P-116
				VELRINIXProp.dispMessage(VELRINIXMessageCode.MEPCP116, null);
			}

			m_strSearchedWord = m_strSearchingWord;
			m_lstCollectionState.Clear();
			for (int i = 0; i < 100; i++)
			{
				// Absolute record number, used only to stop at the total; the response item is
				// read with i, since it holds only this page. Example: total 250 on page index 2
				// gives 200 to 249, so 50 rows are added.
				int iRequestNo = lPageNumber * 100 + i;

				if (0 == iTotal)
				{
					break;
				}

				// 全件数を超えた
				if (iRequestNo >= iTotal)
				{
					break;
				}

				// Null entries are skipped, so the list can have fewer rows than the count the
				// total allows.
				objResActRequest = xmlMyNumberRequestList.Requests.Request[i];
				if (null == objResActRequest)
				{
					continue;
				}

				// データ格納
				objMyNumReqData = new Bratadex.Data.CMNCollectionState();
				objMyNumReqData.RequestID = objResActRequest.RequestId;
				objMyNumReqData.Title = objResActRequest.Title;
				// Line breaks in the purpose become spaces so it fits on one grid line.
				objMyNumReqData.Purpose = objResActRequest.Purpose.Replace("\n", " ");
				objMyNumReqData.RequestEnd = objResActRequest.RequestEnd;
				objMyNumReqData.CreateDate = objResActRequest.CreateDate;
				objMyNumReqData.RegistrationCount = objResActRequest.RegistrationCount;
				objMyNumReqData.RequestCount = objResActRequest.RequestCount;
				objMyNumReqData.Cancel = objResActRequest.Cancel;
				objMyNumReqData.CancelPropriety = objResActRequest.CancelPropriety;

				m_lstCollectionState.Add(objMyNumReqData);
			}

			// Row count is set from the list so each grid row has a matching entry for
			// OnGridRowLayouted and the row buttons.
			gsCollectSubjectList.ComposeRows(m_lstCollectionState.Count);
			gsCollectSubjectList.Layout();

			// Holds for every page index of zero or more.
			if ((0 + 1) <= (lPageNumber + 1))
			{
				hideProcessingScreen();
				this.Refresh();
			}

			// 終了
			return (0);
		}

		/////////////////////////////////////////
		/// <summary>
		/// 利用の目的テキスト取得
		/// </summary>
		private String getPurposeText(String strText)
		{
			//40文字以上の場合、文字以降を省略表示する
			if (strText.Length > 40)
			{
				// Text longer than 40 characters keeps its first 39 plus an ellipsis, so the
				// result is 40 characters; text of exactly 40 is returned as is.
				return strText.Substring(0, 39) + "…";
			}

			return strText;
		}

		/////////////////////////////////////////
		/// <summary>
		/// FormLoad
		/// </summary>
		private void Form_Load(Object sender, EventArgs e)
		{
			dispProcessingScreen("取得中", true);
			// Empty title for the first fetch; lPageOffset is still 0 from the constructor.
			MyNumberGetRequestList_Request("");
		}

		/////////////////////////////////////////
		/// <summary>
		/// 戻るボタン押下処理
		/// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			FBSPROP0090 frm = null;

			// 事業所一覧イベントメニュー画面作成
			frm = new FBSPROP0090();
			frm.Show1(
			  m_strSessionId,
			  m_strTerminalAuthId,
			  this
			);
			// The back screen receives this form before it is closed, while the other buttons only
			// hide this form.
			this.Close();
		}

		/////////////////////////////////////////
		/// <summary>
		/// タイトル検索　ボタン押下処理
		/// </summary>
		private void btnSearchTitle_Click(object sender, EventArgs e)
		{
			String strSearch = null;

			//検索キーワード,左右の半角スペースを削除
			strSearch = txtSearchTitle.Text.Trim(' ');
			// Only half-width spaces are trimmed; the trimmed text is written back so the box
			// shows what is searched.
			txtSearchTitle.Text = strSearch;

			//すべて半角スペースだった場合は、検索を行わない
			if (!System.Text.RegularExpressions.Regex.IsMatch(txtSearchTitle.Text, "^[ ]+$"))
			{
				dispProcessingScreen("取得中", true);
				// A new search always starts at the first page.
				lPageOffset = 0;
				MyNumberGetRequestList_Request(txtSearchTitle.Text);
			}
		}

		/////////////////////////////////////////
		/// <summary>
		/// マイナンバー管理　ボタン押下処理
		/// </summary>
		private void btnMyNumManageMenu_Click(object sender, EventArgs e)
		{
			FBSPROP0030 frm = null;

			// Hidden, not closed, so the next screen can come back to this form through the
			// reference it receives.
			this.Hide();
			frm = new FBSPROP0030();
			frm.Show1(
			  m_strSessionId,
			  m_strTerminalAuthId,
			  this
			);
		}

		/////////////////////////////////////////
		/// <summary>
		/// 収集依頼作成　ボタン押下処理
		/// </summary>
		private void btnCollectMake_Click(object sender, EventArgs e)
		{
			FBSPROP0120 frm = null;

			this.Hide();
			frm = new FBSPROP0120();
			frm.Show1(
			  m_strSessionId,
			  m_strTerminalAuthId,
			  this
			);
		}

		/////////////////////////////////////////
		/// <summary>
		/// 　グリッドコントロール_詳細 押下処理
		/// </summary>
		private void btnDetail_Click(object sender, EventArgs e)
		{
			FBSPROP0110 frm = null;
			String requestCode = null;

			// RealRow indexes m_lstCollectionState, which holds the rows of the current page only.
			CGridRowCommandedEventArgs cgRowCommanded = (e as CGridRowCommandedEventArgs);
			int rowIndex = cgRowCommanded.RowCommanded.RealRow;
			Bratadex.Data.CMNCollectionState objMyNumReqData = m_lstCollectionState[rowIndex];
			requestCode = objMyNumReqData.RequestID;

			this.Hide();
			frm = new FBSPROP0110();
			frm.Show1(
			  m_strSessionId,
			  m_strTerminalAuthId,
			  requestCode,
			  this
			);
		}

		/////////////////////////////////////////
		/// <summary>
		/// 　グリッドコントロール_変更 押下処理
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			FBSPROP0130 frm = null;
			String requestCode = null;

			CGridRowCommandedEventArgs cgRowCommanded = (e as CGridRowCommandedEventArgs);
			int rowIndex = cgRowCommanded.RowCommanded.RealRow;
			Bratadex.Data.CMNCollectionState objMyNumReqData = m_lstCollectionState[rowIndex];
			requestCode = objMyNumReqData.RequestID;

			this.Hide();
			frm = new FBSPROP0130();
			frm.Show1(
			  m_strSessionId,
			  m_strTerminalAuthId,
			  requestCode,
			  this
			);
		}

		/////////////////////////////////////////
		/// <summary>
		///  グリッドコントロール_取消 押下処理
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			FBSPROP0140 frm = null;
			String requestCode = null;

			CGridRowCommandedEventArgs cgRowCommanded = (e as CGridRowCommandedEventArgs);
			int rowIndex = cgRowCommanded.RowCommanded.RealRow;
			Bratadex.Data.CMNCollectionState objMyNumReqData = m_lstCollectionState[rowIndex];
			requestCode = objMyNumReqData.RequestID;

			this.Hide();
			frm = new FBSPROP0140();
			frm.Show1(
			  m_strSessionId,
			  m_strTerminalAuthId,
			  requestCode,
			  this
			);
		}

		/////////////////////////////////////////
		/// <summary>
		/// タイトルテキストボックスキー押下処理
		/// </summary>
		private void txtSearchTitle_KeyDown(object sender, KeyEventArgs e)
		{
			String strSearch = null;

			// Enter in the search box does the same as the search button.
			if (Keys.Return == e.KeyCode)
			{
				//検索キーワード,左右の半角スペースを削除
				strSearch = txtSearchTitle.Text.Trim(' ');
				txtSearchTitle.Text = strSearch;

				//すべて半角スペースだった場合は、検索を行わない
				if (!System.Text.RegularExpressions.Regex.IsMatch(txtSearchTitle.Text, "^[ ]+$"))
				{
					dispProcessingScreen("取得中", true);
					lPageOffset = 0;
					MyNumberGetRequestList_Request(txtSearchTitle.Text);
				}
			}
		}

		/////////////////////////////////////////
		/// <summary>
		///タイトルテキストボックスフォーカス取得イベント
		/// </summary>
		/// <param name="sender">
		/// 呼び出し元のオブジェクトが格納されています。
		/// ここではtxtSearchTitleが格納されています。
		/// </param>
		/// <param name="e">
		/// 発生したイベントの引数が格納されています。
		/// </param>
		private void txtSearchTitle_Enter(object sender, EventArgs e)
		{
			// Empty text turns the box to normal text color while it has focus; otherwise the
			// color is left unchanged.
			if (0 == String.Compare("", this.txtSearchTitle.Text))
			{
				//文字色を黒に変更します。
				this.txtSearchTitle.ForeColor = SystemColors.WindowText;
				this.txtSearchTitle.Text = "";
			}
		}

		/////////////////////////////////////////
		/// <summary>
		///タイトルテキストボックスフォーカス失効イベント
		/// </summary>
		/// <param name="sender">
		/// 呼び出し元のオブジェクトが格納されています。
		/// ここではtxtSearchTitleが格納されています。
		/// </param>
		/// <param name="e">
		/// 発生したイベントの引数が格納されています。
		/// </param>
		private void txtSearchTitle_Leave(object sender, EventArgs e)
		{
			//起動時初期表示
			if (1 > this.txtSearchTitle.Text.Length)
			{
				// An empty box goes back to silver when focus leaves, matching its initial color
				// from InitializeComponent.
				this.txtSearchTitle.ForeColor = Color.Silver;
				this.txtSearchTitle.Text = "";
			}
		}

		/////////////////////////////////////////
		/// <summary>
		/// グリッドコントロールの列の作成
		/// </summary>
		private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
		{
			Bratadex.Data.CMNCollectionState objMyNumReqData = null;
			CGridRow rowLayouted = null;

			rowLayouted = e.RowLayouted;

			int rowIndex = rowLayouted.RealRow;
			int iReqCnt = m_lstCollectionState.Count;
			// Rows outside the list, such as before the first fetch, are left unchanged.
			if (rowIndex < 0 || iReqCnt <= rowIndex)
			{
				return;
			}

			objMyNumReqData = m_lstCollectionState[rowIndex];

			CGridCellCommand5 gridCellCommand5 = null;
			// Cell 5 holds the row buttons and cell 0 the title with a status line below it.
			gridCellCommand5 = (rowLayouted.Cell[5].Ctrl as CGridCellCommand5);

			CGridCellLabelTitled gridCellLabelTitle = null;
			gridCellLabelTitle = (rowLayouted.Cell[0].Ctrl as CGridCellLabelTitled);

			/*** タイトル ***/
			gridCellLabelTitle.Title.Text = objMyNumReqData.Title;

			/*** 取り消し済み表示 ***/
			if (0 != objMyNumReqData.Cancel)
			{
				// The leading line break puts the red status under the title.
				gridCellLabelTitle.Content.Text = "\n取り消し済み";
			}
			else
			{
				gridCellLabelTitle.Content.Text = "";
			}
			gridCellLabelTitle.Content.ForeColor = Color.Red;

			/*** 利用の目的 ***/
			rowLayouted.Cell[1].Ctrl.Text = getPurposeText(objMyNumReqData.Purpose);
			rowLayouted.Cell[1].Ctrl.ForeColor = Color.Red;

			/*** 期限 ***/
			rowLayouted.Cell[2].Ctrl.Text = objMyNumReqData.RequestEnd;

			/*** 作成日 ***/
			rowLayouted.Cell[3].Ctrl.Text = objMyNumReqData.CreateDate.Substring(0, 10);

			/*** 登録済み件数／収集依頼件数 ***/
			rowLayouted.Cell[4].Ctrl.Text =
			    objMyNumReqData.RegistrationCount + "件\n／"
			  + objMyNumReqData.RequestCount + "件";

			/*** 詳細ボタン ***/
			// ボタン押下し画面に遷移し、依頼IDを利用し画面を構築する

			/*** 変更ボタン ***/
			// 取消が”0”以外の時は、ボタンを消す
			if (0 != objMyNumReqData.Cancel )
			{
				// Cancelled rows lose the edit button. For the cancel button below: Cancel 0 and
				// CancelPropriety 1 shows it, CancelPropriety 0 hides it, and any nonzero Cancel
				// hides both buttons.
				gridCellCommand5.EditButton.Visible = false;
			}
			else
			{
				gridCellCommand5.EditButton.Visible = true;
			}

			/*** 取消ボタン ***/
			// 取消が”0”、かつ取消可否が”0”以外の時に表示する
			if ((0 != objMyNumReqData.Cancel)
			 || (0 == objMyNumReqData.CancelPropriety)
			 )
			{
				gridCellCommand5.CancelButton.Visible = false;
			}
			else
			{
				gridCellCommand5.CancelButton.Visible = true;
			}

		}

		/////////////////////////////////////////
		/// <summary>
		/// グリッドコントロール行コマンド処理
		/// </summary>
		private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
		{
			// Commands other than these three are ignored.
			switch (e.Command)
			{
				case GridRowCommand.Detail:
					btnDetail_Click(sender, e);
					break;
				case GridRowCommand.Edit:
					btnEdit_Click(sender, e);
					break;
				case GridRowCommand.Cancel:
					btnCancel_Click(sender, e);
					break;
			}
		}

		/////////////////////////////////////////
		/// <summary>
		/// ページフォーカス取得処理
		/// </summary>
		private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
		{

		}

		/////////////////////////////////////////
		/// <summary>
		/// ページ遷移時処理
		/// </summary>
		private void pgPaging_OnCurrPageChanged(
			  object sender,
		      Bratadex.EventArgs.CPageChangedEventArgs e
		  )
		{
			Debug.WriteLine(String.Format("curr page = {0}", e.NewCurrPage));
			// dispScreen moving the pager to a new search's first page is no page change to fetch.
			if ((e.NewCurrPage - 1) == lPageOffset) return;

			dispProcessingScreen("取得中", true);

			// 通信処理&画面再表示
			lPageOffset = (e.NewCurrPage - 1);
			MyNumberGetRequestList_Request(m_strSearchedWord);
		}

		/////////////////////////////////////////
		/// <summary>
		/// Constructor
		/// </summary>
		public FBSPROP0100()
		{
			// Set true only at the end of the try block; if any step throws, the finally block
			// disposes the form.
			Boolean b = false;

			try
			{
				InitializeComponent();

				/*** 初期化 ***/
				m_strSessionId = null;
				m_strTerminalAuthId = null;
				lPageOffset = 0;
				lLastPage = 0;
				m_strSearchingWord = null;
				m_strSearchedWord = null;
				// Created here so that dispScreen2 and OnGridRowLayouted never see a null list.
				m_lstCollectionState = new List<Bratadex.Data.CMNCollectionState>();
				this.txtSearchTitle.Text = "";
				xmlMyNumberRequestList = null;

				// マイナンバー保持申請情報取得
				m_MyNumberGetRequestList = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetRequestList();

				// グリッドコントロール
				gsCollectSubjectList = new Bratadex.CGridSingle();
				// Widths add up to 905 pixels for a 900 pixel wide grid area.
				gsCollectSubjectList.AddCol("タイトル", 160, typeof(CGridCellLabelTitled));
				gsCollectSubjectList.AddCol("利用の目的", 410, typeof(CGridCellLabel));
				gsCollectSubjectList.AddCol("期限", 90, typeof(CGridCellLabel));
				gsCollectSubjectList.AddCol("作成日", 90, typeof(CGridCellLabel));
				gsCollectSubjectList.AddCol("登録済み件数\n／収集依頼件数", 100, typeof(CGridCellLabel));
				gsCollectSubjectList.AddCol("　", 55, typeof(CGridCellCommand5));
				Color gridLightkGray = Color.FromArgb(242, 242, 242);
				gsCollectSubjectList.Grid.Cols[0].BackColor = gridLightkGray;
				gsCollectSubjectList.Grid.Cols[1].BackColor = gridLightkGray;
				gsCollectSubjectList.Grid.Cols[2].BackColor = gridLightkGray;
				gsCollectSubjectList.Grid.Cols[3].BackColor = gridLightkGray;
				gsCollectSubjectList.Grid.Cols[4].BackColor = gridLightkGray;
				gsCollectSubjectList.Grid.Cols[5].BackColor = gridLightkGray;
				gsCollectSubjectList.Grid.ColHeight = 30;
				gsCollectSubjectList.Grid.RowHeight = 65;

				// The container must exist before the events are wired and the grid is positioned
				// and laid out.
				gsCollectSubjectList.CreateContainer(this);
				// 1行ごとの事前コントロール値設定の登録
				gsCollectSubjectList.Grid.OnGridRowLayouted += OnGridRowLayouted;
				gsCollectSubjectList.Grid.OnGridRowCommanded += OnGridRowCommanded;
				gsCollectSubjectList.SetSizeAndPosition(new Point(22, 123), new Size(900, 415));
				// Starts with no rows until the first result is drawn.
				gsCollectSubjectList.ComposeRows(0);
				gsCollectSubjectList.Layout(); // 再表示


				// 戻るボタン
				this.btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().
					GetManifestResourceStream("imgButtonBack.png"));
				this.btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().
					GetManifestResourceStream("imgButtonBackOver.png"));
				// マイナンバー管理ボタン
				this.btnMyNumManageMenu.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().
					GetManifestResourceStream("imgBtnMyNoMgtMnu.png"));
				this.btnMyNumManageMenu.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().
					GetManifestResourceStream("imgBtnMyNoMgtMnuOv.png"));
				// 収集依頼作成ボタン
				this.btnCollectMake.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().
					GetManifestResourceStream("imgBtnMyNoClcReqCrtNw.png"));
				this.btnCollectMake.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().
					GetManifestResourceStream("imgBtnMyNoClcReqCrtNwOv.png"));
				// タイトル検索　ボタン
				this.btnSearchTitle.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().
					GetManifestResourceStream("imgBtnSrchSm.png"));
				this.btnSearchTitle.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().
					GetManifestResourceStream("imgBtnSrchSmOv.png"));


				// 戻るボタン押下イベント
				this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
				// タイトル検索　ボタン押下イベント
				this.btnSearchTitle.Click += new System.EventHandler(this.btnSearchTitle_Click);
				// マイナンバー管理　ボタン押下イベント
				this.btnMyNumManageMenu.Click += new System.EventHandler(this.btnMyNumManageMenu_Click);
				// 収集依頼作成　ボタン押下イベント
				this.btnCollectMake.Click += new System.EventHandler(this.btnCollectMake_Click);
				pgPaging.CurrPageGotFocus += new EventHandler(pgPaging_OnCurrPageGotFocus);
				pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(pgPaging_OnCurrPageChanged);
				// Subscribed here, before Form_Load sends the first request, so every result
				// reaches the handler.
				m_MyNumberGetRequestList.OnAsyncRequestResultRetrieved +=
					new Bratadex.Http.Thread.RequestResultRetrievedHandler(
						MyNumberGetRequestList_OnAsyncRequestResultRetrieved
					);

				b = true;
			}
			finally
			{
				if (!b)
				{
					base.Dispose(true);
				}
			}
		}

		/////////////////////////////////////////
		/// <summary>
		/// 画面部品の初期化
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0100));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIXLabel();
			this.lblHeadSearchTitle = new System.Windows.Forms.Label();
			this.txtSearchTitle = new System.Windows.Forms.TextBox();
			this.btnSearchTitle = new VELRINIXImageLabelButton();
			this.btnMyNumManageMenu = new VELRINIXImageButton();
			this.btnCollectMake = new VELRINIXImageButton();
			this.pgPaging = new FBSPROP0050_Page();
			this.btnBack = new VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Location = new System.Drawing.Point(1, 1);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(942, 600);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 10);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(800, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "マイナンバー収集状況管理";
			// 
			// lblHeadSearchTitle
			// 
			this.lblHeadSearchTitle.Location = new System.Drawing.Point(606, 94);
			this.lblHeadSearchTitle.Name = "lblHeadSearchTitle";
			this.lblHeadSearchTitle.Size = new System.Drawing.Size(50, 22);
			this.lblHeadSearchTitle.TabIndex = 11;
			this.lblHeadSearchTitle.Text = "タイトル";
			this.lblHeadSearchTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSearchTitle
			// 
			this.txtSearchTitle.ForeColor = System.Drawing.Color.Silver;
			this.txtSearchTitle.Location = new System.Drawing.Point(662, 94);
			this.txtSearchTitle.Name = "txtSearchTitle";
			this.txtSearchTitle.Size = new System.Drawing.Size(206, 19);
			this.txtSearchTitle.TabIndex = 12;
			this.txtSearchTitle.WordWrap = false;
			this.txtSearchTitle.Enter += new System.EventHandler(this.txtSearchTitle_Enter);
			this.txtSearchTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchTitle_KeyDown);
			this.txtSearchTitle.Leave += new System.EventHandler(this.txtSearchTitle_Leave);
			// 
			// btnSearchTitle
			// 
			this.btnSearchTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSearchTitle.BackColor = System.Drawing.Color.Transparent;
			this.btnSearchTitle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSearchTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSearchTitle.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchTitle.Image")));
			this.btnSearchTitle.ImageHover = null;
			this.btnSearchTitle.ImageInvalid = null;
			this.btnSearchTitle.ImageNormal = null;
			this.btnSearchTitle.Location = new System.Drawing.Point(871, 91);
			this.btnSearchTitle.Margin = new System.Windows.Forms.Padding(0);
			this.btnSearchTitle.Name = "btnSearchTitle";
			this.btnSearchTitle.Size = new System.Drawing.Size(53, 25);
			this.btnSearchTitle.TabIndex = 13;
			this.btnSearchTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnMyNumManageMenu
			// 
			this.btnMyNumManageMenu.AutoSize = true;
			this.btnMyNumManageMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnMyNumManageMenu.BackColor = System.Drawing.Color.Transparent;
			this.btnMyNumManageMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnMyNumManageMenu.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMyNumManageMenu.FlatAppearance.BorderSize = 0;
			this.btnMyNumManageMenu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnMyNumManageMenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnMyNumManageMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMyNumManageMenu.Image = ((System.Drawing.Image)(resources.GetObject("btnMyNumManageMenu.Image")));
			this.btnMyNumManageMenu.ImageHover = null;
			this.btnMyNumManageMenu.ImageInvalid = null;
			this.btnMyNumManageMenu.ImageNormal = null;
			this.btnMyNumManageMenu.Location = new System.Drawing.Point(744, 31);
			this.btnMyNumManageMenu.Margin = new System.Windows.Forms.Padding(0);
			this.btnMyNumManageMenu.Name = "btnMyNumManageMenu";
			this.btnMyNumManageMenu.Size = new System.Drawing.Size(178, 30);
			this.btnMyNumManageMenu.TabIndex = 21;
			this.btnMyNumManageMenu.UseVisualStyleBackColor = false;
			// 
			// btnCollectMake
			// 
			this.btnCollectMake.AutoSize = true;
			this.btnCollectMake.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCollectMake.BackColor = System.Drawing.Color.Transparent;
			this.btnCollectMake.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCollectMake.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCollectMake.FlatAppearance.BorderSize = 0;
			this.btnCollectMake.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCollectMake.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCollectMake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCollectMake.Image = ((System.Drawing.Image)(resources.GetObject("btnCollectMake.Image")));
			this.btnCollectMake.ImageHover = null;
			this.btnCollectMake.ImageInvalid = null;
			this.btnCollectMake.ImageNormal = null;
			this.btnCollectMake.Location = new System.Drawing.Point(18, 54);
			this.btnCollectMake.Margin = new System.Windows.Forms.Padding(0);
			this.btnCollectMake.Name = "btnCollectMake";
			this.btnCollectMake.Size = new System.Drawing.Size(158, 43);
			this.btnCollectMake.TabIndex = 22;
			this.btnCollectMake.UseVisualStyleBackColor = false;
			// 
			// pgPaging
			// 
			this.pgPaging.BackColor = System.Drawing.Color.White;
			this.pgPaging.CurrPage = 1;
			this.pgPaging.LastPage = 1;
			this.pgPaging.Location = new System.Drawing.Point(539, 544);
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
			this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = null;
			this.btnBack.ImageInvalid = null;
			this.btnBack.ImageNormal = null;
			this.btnBack.Location = new System.Drawing.Point(18, 544);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 91;
			this.btnBack.UseVisualStyleBackColor = false;
			// 
			// FBSPROP0100
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.pgPaging);
			this.Controls.Add(this.btnCollectMake);
			this.Controls.Add(this.btnMyNumManageMenu);
			this.Controls.Add(this.btnSearchTitle);
			this.Controls.Add(this.txtSearchTitle);
			this.Controls.Add(this.lblHeadSearchTitle);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FBSPROP0100";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/////////////////////////////////////////
		/// <summary>
		/// 使用中のリソースを解放します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// On disposing, base.Dispose runs in the finally block even if disposing components
			// throws.
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/////////////////////////////////////////
		/// <summary>
		/// 収集依頼一覧取得の結果: the page of requests is drawn.
		/// </summary>
		private void MyNumberGetRequestList_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
		{
			CMyNumberRequestListRoot xmlRoot = null;

			// Failure or a response of another type leaves xmlRoot null.
			if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0100.cs", "MyNumberGetRequestList_OnAsyncRequestResultRetrieved"))
			{
				xmlRoot = e.RequestResult.XmlData as CMyNumberRequestListRoot;
			}
			// On failure the processing screen is hidden and the previous list, response and
			// search word stay as they were.
			if (xmlRoot == null || xmlRoot.Requests == null)
			{
				hideProcessingScreen();
				return;
			}
			// Stored before drawing because dispScreen and dispScreen2 read the total and items
			// from this field.
			xmlMyNumberRequestList = xmlRoot;
			dispScreen();
		}
	}
}
