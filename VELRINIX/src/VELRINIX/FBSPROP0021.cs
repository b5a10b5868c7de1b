/*
 * Shows a paged grid of users, 100 per page, with each user's chosen MyNumberAuth state beside the
 * stored one, and sends the changed ones when Execute is pressed. Show1 stores the session IDs,
 * the user list and the check-status array, then shows the form. The Load event runs dispScreen,
 * which sets up the pager and calls dispScreen2 to rebuild the row list; OnGridRowLayouted then
 * fills each grid row from that list and the array, using the shared lPageOffset. On Execute,
 * changed users are queued into one request, and its result handler fetches user info again,
 * overwrites the shared login data and opens FBSPROP0022. If nothing changed, FBSPROP0022 opens at
 * once.
 */
namespace VELRINIX
{
	using System;
	using System.Reflection;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Bratadex;
	using Bratadex.VELRINIX;
	using Bratadex.EventArgs;
	using Bratadex.Delegate;
	using Bratadex.Data;
	using Bratadex.Http.VELRINIX;
	using Bratadex.Http.ResponseData;
	using Bratadex.Http.Thread;
	
	public partial class FBSPROP0021 : VELRINIXExForm {
		// セッションID
		private string m_strSessionId;
		// 端末認証ID
		private string m_strTerminalAuthId;
		// 戻る先のフォーム
		private VELRINIXExForm m_frmBackTo;
		
		// ページ切り替えのためのオフセット
		private int lPageOffset;
		// 保持している最大の置き場
		private int lLastPage;
		// 一覧
		private CGridSingle gsMyNumberAuthList;
		// 一覧出力用リスト
		private List<CMNMyNumberAuth> m_lstMyNumberAuthList;
		
		// マイナンバー全ユーザ設定要求
		private CInterfaceMyNumberSetAuth m_MyNumberSetAuthList;
		// XML保持
		private CMyNumberAuthListRoot xmlMyNumberAuthList;
		// 現在のチェック状況
		private Int32[] ariMyNumberCheckStatus;
		
		// ユーザ情報取得(再描画用)
		private CInterfaceGetUserInfo m_GetUserInfo;

		/// <summary>
		/// These controls are created in InitializeComponent; pictureBox1 also hosts the grid
		/// container that the constructor builds with CreateContainer.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		private VELRINIXLabel lblTitle;
		private VELRINIXLabel lblMessage1;
		private VELRINIXPictureBox picAttention;
		private VELRINIXLabel lblAttention1;
		private VELRINIXLabel lblAttention2;
		private FBSPROP0050_Page pgPaging;
		private VELRINIXImageButton btnBack;
		private VELRINIXImageButton btnExec;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Returns true only after storing every argument, copying the connection, client and login
		/// settings from CParam, and showing the form. The check-status array is kept by reference,
		/// so changes the caller makes to it later show up in this form's grid and in the update
		/// request.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe Boolean Show1(String strSessionId, String strTerminalAuthId, CMyNumberAuthListRoot xmlMyNumberAuthList, Int32[] ariMyNumberCheckStatus, VELRINIXExForm frmBackTo) {
			// パラメータエラー
			if (String.IsNullOrEmpty(strSessionId)) {
				// Returning false means nothing was stored and the form was not shown; the caller
				// has to handle that.
				return false;
			}
			// XMLがNull
			if (xmlMyNumberAuthList == null) {
				return false;
			}
			// The array's length is not checked here, but MyNumberAuthSetting_Request and
			// OnGridRowLayouted index it by absolute user position.
			if (ariMyNumberCheckStatus == null) {
				return false;
			}
			
			// A null back target keeps any previously stored one; the back button uses the stored
			// form.
			if (null != frmBackTo) {
				// 戻る先の画面の退避
				m_frmBackTo = frmBackTo;
			}
			
			// セッションIDの退避
			m_strSessionId = strSessionId;
			// 端末認証ID
			m_strTerminalAuthId = strTerminalAuthId;
			// XMLの退避
			this.xmlMyNumberAuthList = xmlMyNumberAuthList;
			this.ariMyNumberCheckStatus = ariMyNumberCheckStatus;
			
			// 接続情報の設定
			setConnectSettings(CParam.m_p_cConnectSettings);
			// クライアント情報の設定
			setClientData(CParam.m_p_cClientData);
			// ログイン情報の設定
			setLoginData(CParam.m_p_cLoginData);

			// 画面の位置を戻る先に合わせる
			if ((null != frmBackTo) && (false == frmBackTo.IsDisposed)) {
				// The position is set both as Location and through setLocation so this screen
				// opens where the previous one was; the back button copies it the same way in
				// reverse.
				this.Location = frmBackTo.Location;
				setLocation(this.Location);
			}

			// 表示
			this.Show();
			// 最前面に
			this.Activate();
			return true;
		}
		
		// マイナンバー取り扱い権限設定
		private Int32 MyNumberAuthSetting_Request() {
			// Builds one request from every user whose stored MyNumberAuth differs from its
			// check-status entry. For example, stored 0 with entry 1 registers Allocation, stored
			// 1 with entry 0 registers Release, and equal values register nothing. Any entry other
			// than 1 counts as Release.
			CMyNumberUser				xmlUser = null;
			Int32							lNo;
			Int32							lTotal;
			Int32							lCheckStatus;
			FBSPROP0022					newForm = null;
			Boolean						bUseUpdate = false;
	
			// ユーザ一覧の変更要求
			m_MyNumberSetAuthList.SessionId = this.m_strSessionId;
			m_MyNumberSetAuthList.TerminalAuthId = this.m_strTerminalAuthId;

			lTotal = decimal.ToInt32(this.xmlMyNumberAuthList.Users.Total);
			for (lNo = 0; lNo < lTotal; lNo++) {
				xmlUser = this.xmlMyNumberAuthList.Users.User[lNo];
				// The check-status array runs parallel to Users.User: entry n holds the chosen
				// state for user n, so it must have at least Total entries.
				lCheckStatus = this.ariMyNumberCheckStatus[lNo];
				// チェック状態
				if (xmlUser.MyNumberAuth != lCheckStatus) {
					// 更新要求を積む
					if (1 == lCheckStatus) {
						this.m_MyNumberSetAuthList.RegisterAuthSetting(xmlUser.AccountId, MyNumberAuthSetting.Allocation);
					}
					else {
						this.m_MyNumberSetAuthList.RegisterAuthSetting(xmlUser.AccountId, MyNumberAuthSetting.Release);
					}
					// A single difference is enough to send the whole batch; users with no change
					// are never registered.
					bUseUpdate = true;
				}
			}
			
			if (true == bUseUpdate) {
				// The result of this request arrives in
				// MyNumberAuthSetting_OnAsyncRequestResultRetrieved, which the constructor wires
				// up, so this method does not open the result screen itself on this path.
				this.m_MyNumberSetAuthList.AsyncRequest();
				this.m_MyNumberSetAuthList.WaitForAsyncCompleted();
			}
			else {
				// 変わった部分がない。。
				// ・処理中の画面を非表示
				hideProcessingScreen();
				// ・入力画面を非表示
				this.Hide();
				// ・結果画面を生成
				newForm = new FBSPROP0022();
				// ・表示
				newForm.Show1(m_strSessionId, m_strTerminalAuthId, this);
			}
			// The return value is always 0, and btnExec_Click ignores it.
			return 0;
		}
		
		// ユーザ情報取得
		private Int32 GetUserInfo_Request() {
			// This is called only from the update result handler after a successful update; its
			// own result goes to GetUserInfo_OnAsyncRequestResultRetrieved, which opens the result
			// screen.
			this.m_GetUserInfo.SessionId = this.m_strSessionId;
			this.m_GetUserInfo.TerminalAuthId = this.m_strTerminalAuthId;
			this.m_GetUserInfo.AsyncRequest();
			this.m_GetUserInfo.WaitForAsyncCompleted();
			return 0;
		}
		
		// 画面の最初の表示
		private Int32 dispScreen() {
			// This runs from the Load event and sets LastPage and CurrPage on the pager before the
			// first page is drawn.
			Int32	lNumberOfUsers;
			Int32	lLastPageTemp;
			
			// ユーザ数を取得
			lNumberOfUsers = decimal.ToInt32(this.xmlMyNumberAuthList.Users.Total);
			
			// 何ページあるか算出
			lLastPageTemp = lNumberOfUsers / 100;
			// Page count rounds up to whole pages of 100, e.g. 250 users gives 2 + 1 = 3 pages,
			// 200 gives exactly 2, and 0 users gives 0.
			if (lNumberOfUsers % 100!= 0) {
				// 100で割り切れなかったら
				lLastPageTemp = lLastPageTemp + 1;
			}
			
			// 最終ページをセットする
			pgPaging.LastPage = lLastPageTemp;
			// 現在のページを1に
			pgPaging.CurrPage = 1;
			// ページの内容を描画する
			dispScreen2(this.lPageOffset);
			return 0;
		}
		
		// ページを渡して画面を描画
		private Int32 dispScreen2(Int32 lPageNumber) {
			// Rebuilds m_lstMyNumberAuthList for a zero-based page offset, covering users
			// offset*100 through offset*100+99. For example, offset 2 with 250 users fills users
			// 200 to 249, which gives 50 rows.
			CMNMyNumberAuth	clsMyNumberAuth = null;
			CMyNumberUser			xmlMyNumberUser = null;
			Int32					lMyNumberAuth;
			Int32					lNo;
			Int32					lNumberOfUsers = 0;
			Int32					lNoUsers;
			
			// If the user data is null, the count stays 0, so the loop adds nothing and the
			// execute button is disabled.
			if (null != this.xmlMyNumberAuthList) {
				// 配置できるユーザの数
				lNumberOfUsers = decimal.ToInt32(this.xmlMyNumberAuthList.Users.Total);
			}
			
			// 一覧のリストをクリア
			this.m_lstMyNumberAuthList.Clear();
			
			// xmlの内容を整形してm_lstMyNumberAuthListにいれる
			for (lNo = 0; lNo < 100; lNo++) {
				// 何番目のユーザか算出
				lNoUsers = lPageNumber * 100 + lNo;
				// With no users the loop stops before touching Users.User, leaving the list empty
				// and the grid with zero rows.
				if (0 == lNumberOfUsers) {
					break;
				}
				
				// 配置できるユーザの数を超えていないか(最後のページ)
				if (lNoUsers >= lNumberOfUsers) {
					break;
				}
				
				// 100個分ループ
				xmlMyNumberUser = this.xmlMyNumberAuthList.Users.User[lNoUsers];
				if (null == xmlMyNumberUser) {
					// A null entry adds no row, so the list can hold fewer rows than the page
					// range.
					continue;
				}
				
				// Only the display fields and the stored MyNumberAuth are copied; the chosen state
				// is read from the check-status array when each row is laid out.
				clsMyNumberAuth = new CMNMyNumberAuth();
				clsMyNumberAuth.LoginId = xmlMyNumberUser.LoginId;
				clsMyNumberAuth.Email = xmlMyNumberUser.Email;
				clsMyNumberAuth.Nickname = xmlMyNumberUser.Nickname;
				clsMyNumberAuth.MyNumberAuth = xmlMyNumberUser.MyNumberAuth;
				this.m_lstMyNumberAuthList.Add(clsMyNumberAuth);
			}
			
			// 取得した行は、100行未満である可能性がある
			gsMyNumberAuthList.ComposeRows(this.m_lstMyNumberAuthList.Count);
			// The row count given to ComposeRows is the list size, which is the same bound
			// OnGridRowLayouted checks each RealRow against.
			gsMyNumberAuthList.Layout();

			if (0 == lNumberOfUsers) {
				// The execute button follows the total user count, not the current page, so it is
				// off only when there are no users.
				btnExec.Enabled = false;
			}
			else {
				btnExec.Enabled = true;
			}
			
			// 処理中のダイアログ外し
			if (lPageNumber + 1 >= 1) {
				this.hideProcessingScreen();
				this.Refresh();
			}
			
			return 0;
		}
		
		// 画面を表示するタイミング
		private void Form_Load(object sender, System.EventArgs e) {
			// 画面の最初の表示
			dispScreen();
		}
		
		// 実行ボタンを押したとき
		private void btnExec_Click(object sender, System.EventArgs e)
		{
			// 処理中ダイアログ表示
			dispProcessingScreen("処理中", true);
			// マイナンバー取り扱い権限更新
			MyNumberAuthSetting_Request();
		}
		
		// 戻るボタンを押したとき
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// m_frmBackTo is set only when Show1 receives a non-null frmBackTo; without one, the
			// back button just hides this form.
			if (null == m_frmBackTo)
			{
				hideSelf();
				return;
			}
			// 戻る先を開く
			m_frmBackTo.setLocation(this.Location);
			m_frmBackTo.Location = this.Location;
			m_frmBackTo.Show();
			// 最前面に
			m_frmBackTo.Activate();
			// 自分は消す
			hideSelf();
		}

		// グリッド内容の描画イベント
		private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e) {
			// This handler relies on lPageOffset matching the page that dispScreen2 last built,
			// because both the list index and the check-status index depend on it. Rows whose
			// RealRow falls outside the current list are skipped.
			CGridRow			erwRow = null;
			CMNMyNumberAuth		mnAuth = null;
			Int32				lRow;
			CGridCellLabel		label = null;
			Int32				lm_lstMyNumberAuthList;
			String				str;
			String				strPast;
			Int32				lCheckStatus;
			Int32				lPageNo;
			
			erwRow = e.RowLayouted;
			lRow = erwRow.RealRow;
			
			// RealRow is the row within the current page; the check-status array is indexed by the
			// absolute position, page offset times 100 plus row, e.g. page 3 row 5 is 205.
			lm_lstMyNumberAuthList = this.m_lstMyNumberAuthList.Count;
			
			// lRowは、0 以上でm_lstMyNumberAuthList未満で無ければならない
			if ((0 <= lRow) && (lRow < lm_lstMyNumberAuthList)) {
				// ページ数を考慮した位置
				lPageNo = this.lPageOffset * 100 + lRow;
				// チェック状態
				lCheckStatus = this.ariMyNumberCheckStatus[lPageNo];
				// 一行ずつ入力
				mnAuth = this.m_lstMyNumberAuthList[lRow];
				// The cells are filled by index, in the column order set up in the constructor:
				// login ID, email, nickname, chosen state, stored state.
				erwRow.Cell[0].Ctrl.Text = mnAuth.LoginId;
				erwRow.Cell[1].Ctrl.Text = mnAuth.Email;
				erwRow.Cell[2].Ctrl.Text = mnAuth.Nickname;
				// Column 3 shows the newly chosen state from the check-status array, while column
				// 4 shows the current state held in the user data.
				if (1 == lCheckStatus) {
					// チェック済み
					str = "✔";
				}
				else {
					// 未チェック
					str = "　";
				}
				erwRow.Cell[3].Ctrl.Text = str;
				if (1 == mnAuth.MyNumberAuth) {
					strPast = "✔";
				}
				else {
					strPast = "　";
				}
				erwRow.Cell[4].Ctrl.Text = strPast;

				// Cellは位置調整
				label = erwRow.Cell[3].Ctrl as CGridCellLabel;
				// The as cast gives null if the cell is not a CGridCellLabel; the constructor
				// creates columns 3 and 4 with that type.
				label.TextAlign = ContentAlignment.MiddleCenter;
				label = erwRow.Cell[4].Ctrl as CGridCellLabel;
				label.TextAlign = ContentAlignment.MiddleCenter;
			}
		}
		
		// Grid行のコマンドイベント
		private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e) {
		}

		// ページを変更したとき
		private void pgPaging_OnCurrPageChanged(object sender, CPageChangedEventArgs e)
		{
			// Debug.WriteLine is compiled in only when DEBUG is defined, so release builds print
			// nothing here.
			Debug.WriteLine(String.Format("curr page = {0}", e.NewCurrPage));
			// The pager counts pages from 1 while the offset counts from 0, so page 1 maps to
			// offset 0.
			lPageOffset = e.NewCurrPage - 1;
			// The redraw uses the new offset, and OnGridRowLayouted reads the same field when the
			// rows are filled.
			dispScreen2(this.lPageOffset);
		}
		
		// ページへのフォーカスが来たとき
		private void pgPaging_OnCurrPageGotFocus(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Builds the five-column grid inside pictureBox1, loads the button images from embedded
		/// resources, and wires up the grid, pager, button and request events. InitializeComponent
		/// has to run first, because this setup uses the controls it creates.
		/// </summary>
		public FBSPROP0021()
		{
			// 一覧の背景色
			Color	col = Color.FromArgb(242, 242, 242);
			Boolean		fAbandon = false;

			try {
				//
				// The InitializeComponent() call is required for Windows Forms designer support.
				//
				InitializeComponent();
				
				// インスタンス変数の初期化
				m_strSessionId = null;
				m_strTerminalAuthId = null;
				// Offset 0 makes the first display start at page 1, matching the CurrPage set in
				// dispScreen.
				lPageOffset = 0;
				lLastPage = 0;
				
				m_lstMyNumberAuthList = new List<CMNMyNumberAuth>();
				
				xmlMyNumberAuthList = null;
				// 要求のインスタンス生成
				m_MyNumberSetAuthList = new CInterfaceMyNumberSetAuth();
				// Both request objects are created once here and reused for every Execute and
				// every user info refresh.
				m_GetUserInfo = new CInterfaceGetUserInfo();

				// 一覧(Grid)の内容設定
				// ログインID、表示名
				gsMyNumberAuthList = new CGridSingle();
				// The column order matters, because OnGridRowLayouted writes cells by index 0 to 4
				// in this order.
				gsMyNumberAuthList.AddCol("ログインID", 100, typeof(CGridCellTextBox));
				gsMyNumberAuthList.AddCol("メールアドレス", 180, typeof(CGridCellTextBox));
				gsMyNumberAuthList.AddCol("ニックネーム", 180, typeof(CGridCellTextBox));
				gsMyNumberAuthList.AddCol("選択", 60, typeof(CGridCellLabel));
				gsMyNumberAuthList.AddCol("現在の選択状況", 106, typeof(CGridCellLabel));
				// フォーマット
				gsMyNumberAuthList.Grid.Cols[0].BackColor = col;
				gsMyNumberAuthList.Grid.Cols[1].BackColor = col;
				gsMyNumberAuthList.Grid.Cols[2].BackColor = col;
				gsMyNumberAuthList.Grid.Cols[3].BackColor = col;
				gsMyNumberAuthList.Grid.Cols[4].BackColor = col;
				// フォーマット
				gsMyNumberAuthList.Grid.Cols[3].TextAlign = ContentAlignment.MiddleCenter;
				gsMyNumberAuthList.Grid.Cols[4].TextAlign = ContentAlignment.MiddleCenter;
				gsMyNumberAuthList.Grid.ColHeight = 20;
				gsMyNumberAuthList.Grid.RowHeight = 35;
				gsMyNumberAuthList.CreateContainer(pictureBox1);
				gsMyNumberAuthList.Grid.OnGridRowLayouted += new GridRowLayoutedHandler(this.OnGridRowLayouted);
				gsMyNumberAuthList.Grid.OnGridRowCommanded += new GridRowCommandedHandler(this.OnGridRowCommanded);

				// パネルの位置調整
				gsMyNumberAuthList.SetSizeAndPosition(new Point(95, 105), new Size(622, 344));
				// The grid starts with zero rows; the Load event fills it from the user data.
				gsMyNumberAuthList.ComposeRows(0);
				gsMyNumberAuthList.Layout();
				
				// ボタン作成
				btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
				btnExec.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnExec.png"));
				btnExec.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnExecOv.png"));
				
				// イベントの割り当て
				this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
				this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
				this.pgPaging.CurrPageGotFocus += new System.EventHandler(this.pgPaging_OnCurrPageGotFocus);
				// A page change sets lPageOffset and redraws, so the grid and the check-status
				// lookup move together.
				this.pgPaging.CurrPageChanged += new CurrPageChangedHandler(this.pgPaging_OnCurrPageChanged);
				// ユーザ一覧更新の終了
				m_MyNumberSetAuthList.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberAuthSetting_OnAsyncRequestResultRetrieved);
				// ユーザ情報取得
				m_GetUserInfo.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.GetUserInfo_OnAsyncRequestResultRetrieved);
				
				// This flag is set only after every step above has finished, so an exception
				// anywhere in setup makes the finally block dispose the half-built form.
				fAbandon = true;
			}
			finally {
				if (false == fAbandon) {
					// This calls the base dispose directly, which skips DisposeComponents; the
					// exception that caused it keeps propagating.
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// The components container is disposed only when it has been assigned.
		/// </summary>
		private void DisposeComponents() {
			if(components != null) {
				components.Dispose();
			}
		}

		/// <summary>
		/// Lays out the form: pictureBox1 holds the title, message and attention labels, while the
		/// pager and both buttons sit on the form itself. It also hooks Form_Load, which draws the
		/// first page. ImageNormal and ImageHover on the buttons are set to null here and replaced
		/// by the constructor afterwards.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = null;
			resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0021));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIXLabel();
			this.lblMessage1 = new VELRINIXLabel();
			this.picAttention = new VELRINIXPictureBox();
			this.lblAttention1 = new VELRINIXLabel();
			this.lblAttention2 = new VELRINIXLabel();
			this.pgPaging = new FBSPROP0050_Page();
			this.btnBack = new VELRINIXImageButton();
			this.btnExec = new VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pictureBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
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
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(682, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "マイナンバー取り扱い権限　設定変更　確認";
			// 
			// lblMessage1
			// 
			this.lblMessage1.BackColor = System.Drawing.Color.White;
			this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage1.Location = new System.Drawing.Point(21, 37);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.ReadOnly = true;
			this.lblMessage1.Size = new System.Drawing.Size(670, 12);
			this.lblMessage1.TabIndex = 2;
			this.lblMessage1.TabStop = false;
			this.lblMessage1.Text = "マイナンバー取り扱い権限の設定を変更します。";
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
			this.lblAttention1.BackColor = System.Drawing.Color.White;
			this.lblAttention1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point(61, 62);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.ReadOnly = true;
			this.lblAttention1.Size = new System.Drawing.Size(600, 12);
			this.lblAttention1.TabIndex = 6;
			this.lblAttention1.TabStop = false;
			this.lblAttention1.Text = "マイナンバー取り扱い権限を付与すると、マイナンバー情報の閲覧ができるようになります。";
			// 
			// lblAttention2
			// 
			this.lblAttention2.BackColor = System.Drawing.Color.White;
			this.lblAttention2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point(61, 80);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.ReadOnly = true;
			this.lblAttention2.Size = new System.Drawing.Size(600, 12);
			this.lblAttention2.TabIndex = 7;
			this.lblAttention2.TabStop = false;
			this.lblAttention2.Text = "マイナンバー取り扱い権限を解除すると、マイナンバー情報の閲覧ができなくなります。";
			// 
			// pgPaging
			// 
			this.pgPaging.BackColor = System.Drawing.Color.White;
			this.pgPaging.CurrPage = 1;
			this.pgPaging.LastPage = 1;
			this.pgPaging.Location = new System.Drawing.Point(398, 486);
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
			this.btnBack.Location = new System.Drawing.Point(60, 532);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 91;
			this.btnBack.UseVisualStyleBackColor = false;
			// 
			// btnExec
			// 
			this.btnExec.AutoSize = true;
			this.btnExec.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnExec.BackColor = System.Drawing.Color.Transparent;
			this.btnExec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExec.FlatAppearance.BorderSize = 0;
			this.btnExec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnExec.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnExec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExec.Image = ((System.Drawing.Image)(resources.GetObject("btnExec.Image")));
			this.btnExec.ImageHover = null;
			this.btnExec.ImageInvalid = null;
			this.btnExec.ImageNormal = null;
			this.btnExec.Location = new System.Drawing.Point(744, 532);
			this.btnExec.Margin = new System.Windows.Forms.Padding(0);
			this.btnExec.Name = "btnExec";
			this.btnExec.Size = new System.Drawing.Size(138, 43);
			this.btnExec.TabIndex = 92;
			this.btnExec.UseVisualStyleBackColor = false;
			// 
			// FBSPROP0021
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnExec);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.pgPaging);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FBSPROP0021";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// With disposing true, the owned components are disposed and then the base; with
			// false, the call goes straight to the base.
			if(disposing) {
				// Owned components are disposed first, and the finally block still runs the base
				// dispose if that throws.
				try {
					DisposeComponents();
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}

		// マイナンバー取り扱い権限更新の結果: 自分の権限も変わりうるので、ユーザ情報を取り直してから結果画面へ
		private void MyNumberAuthSetting_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e) {
			// IsSuccess receives this file and method name along with the result. On failure, the
			// processing screen is hidden and this form stays shown, with no user info refresh and
			// no result screen.
			if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0021.cs", "MyNumberAuthSetting_OnAsyncRequestResultRetrieved")) {
				hideProcessingScreen();
				return;
			}
			// Only the user info handler opens the result screen, so the login data is refreshed
			// before FBSPROP0022 appears.
			GetUserInfo_Request();
		}

		// ユーザ情報取得の結果: ログイン情報のマイナンバー権限を更新し、結果画面を表示
		private unsafe void GetUserInfo_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e) {
			LoginData* pNew = null;
			CUserInfo xmlUserInfo = null;

			// A failed request, or a response that is not a CUserInfo, leaves the login data
			// untouched, yet the result screen still opens below.
			if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0021.cs", "GetUserInfo_OnAsyncRequestResultRetrieved")) {
				xmlUserInfo = e.RequestResult.XmlData as CUserInfo;
			}
			if (xmlUserInfo != null && CParam.m_p_cLoginData != null) {
				// The filled LoginData is copied by value into the shared CParam block, and pNew
				// is then released with NativeMemory.Free, so no pointer to it is kept.
				pNew = NativeDataFill.LoginData_fromResponse(xmlUserInfo, m_strSessionId);
				*CParam.m_p_cLoginData = *pNew;
				NativeMemory.Free(pNew);
			}
			// Unlike a failed update, this path always moves on: it hides this form and opens a
			// new FBSPROP0022 with this form as its back target.
			hideProcessingScreen();
			this.Hide();
			FBSPROP0022 newForm = new FBSPROP0022();
			newForm.Show1(m_strSessionId, m_strTerminalAuthId, this);
		}
	}
}
