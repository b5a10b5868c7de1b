/*
 * Shows a browser window that loads a start URL, fills the stored login id and password into the
 * login page and submits it. It then reports success or failure by matching the URLs of later
 * pages. The browser is hidden on Load and shown again once the login form has been submitted. The
 * first URL that matches the success or failure pattern for the OEM or non-OEM variant raises the
 * matching handler exactly once, guarded by isFinished, and then calls closeSelf.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Reflection;



namespace VELRINIX
{
	/**
	 * 自動票ログイン 自動ログアウトスルーシステム用ブラウザ
	 */
	public class VELRINIXActingForm : VELRINIXExForm
	{
		#region フィールド宣言
		/// <summary>
		/// Used for the login-page test; because it is escaped, it matches any URL that contains
		/// this text.
		/// </summary>
		private string initUrl;
		private WebBrowser wbStatement;

		private UrlListData urlListData;
		private bool isOem;
		/// <summary>
		/// Set by the first success or failure match, so later DocumentCompleted events, for
		/// example from frames or redirects, raise no second handler.
		/// </summary>
		private bool isFinished;
		private unsafe LoginData* _loginData;
		private string _loginId;
		private string _loginPass;

		private PictureBox picBack;
		private Panel m_p_pnlProcessingScreen;
		private PictureBox m_p_picLoading;
		private Label m_p_lblProcessingScreen;
		private System.ComponentModel.Container components;
		#endregion

		/**
		 * コンストラクタ
		 */
		public unsafe VELRINIXActingForm(
			char* url,
			UrlListData urlListData,
			[MarshalAs(UnmanagedType.U1)] bool isOem,
			LoginData* loginData,
			string loginId,
			string loginPass,
			VELRINIXActionFormSuccessHandler successHandler,
			VELRINIXActionFormFailureHandler failureHandler
		)
		{
			try
			{
				this.InitializeComponent();
				this.additionalComponent(url);

				// The same pointer that additionalComponent already navigated to; it is kept for
				// recognising the login page.
				this.initUrl = new string(url);
				this.picBack.Visible = false;
				this.wbStatement.Visible = true;
				
				this.urlListData = urlListData;				
				this.isOem = isOem;
				this.isFinished = false;

				this._loginData = loginData;
				this._loginId = loginId;
				this._loginPass = loginPass;

				this._successHandler += successHandler;
				this._failureHandler += failureHandler;
			}
			catch
			{
				// Disposes the partly built form before rethrowing, so its controls are released
				// when construction fails.
				this.Dispose(true);

				throw;
			}
		}


		#region アクションハンドラ

		private event VELRINIXActionFormSuccessHandler _successHandler;
		private event VELRINIXActionFormFailureHandler _failureHandler;

		/// <summary>
		/// 成功通知
		/// </summary>
		protected unsafe void raise__successHandler(LoginData* loginData)
		{
			VELRINIXActionFormSuccessHandler handler = this._successHandler;
			if (handler != null)
			{
				handler(loginData);
			}
		}

		/// <summary>
		/// 失敗通知
		/// </summary>
		protected void raise__failureHandler()
		{
			VELRINIXActionFormFailureHandler handler = this._failureHandler;
			if (handler != null)
			{
				handler();
			}
		}
		
		#endregion


		#region 終了化

		/// <summary>
		/// 使用中のリソースを解放する
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.components != null)
					{
						this.components.Dispose();
					}
				}
				finally
				{
					// Runs in finally so that the base form is disposed even if disposing the
					// components throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#endregion


		#region デザイナ

		/**
		 * コンポーネントの初期化
		 */
		private void InitializeComponent()
		{
			this.wbStatement = new WebBrowser();
			this.picBack = new PictureBox();
			((System.ComponentModel.ISupportInitialize)this.picBack).BeginInit();
			this.SuspendLayout();

			// wbStatement
			this.wbStatement.Location = new Point(0, 0);
			this.wbStatement.MinimumSize = new Size(20, 20);
			this.wbStatement.Name = "wbStatement";
			this.wbStatement.Size = new Size(1290, 990);
			this.wbStatement.TabIndex = 5;
			this.wbStatement.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.OnDocumentCompletedHandler);

			// picBack
			this.picBack.BackColor = Color.Transparent;
			this.picBack.Location = new Point(72, 80);
			this.picBack.Name = "picBack";
			this.picBack.Size = new Size(550, 222);
			this.picBack.TabIndex = 8;
			this.picBack.TabStop = false;

			// 処理中画面
			this.m_p_pnlProcessingScreen = new Panel();
			this.m_p_pnlProcessingScreen.BackColor = Color.White;
			this.m_p_pnlProcessingScreen.BringToFront();
			this.m_p_pnlProcessingScreen.Location = new Point(0, 0);
			this.m_p_pnlProcessingScreen.Name = "m_p_pnlProcessingScreen";
			this.m_p_pnlProcessingScreen.Size = new Size(678, 420);
			this.m_p_pnlProcessingScreen.Visible = false;
			this.m_p_pnlProcessingScreen.TabIndex = 0;
			this.m_p_pnlProcessingScreen.TabStop = false;
			this.m_p_pnlProcessingScreen.BringToFront();
			this.m_p_pnlProcessingScreen.Visible = true;

			// 処理中アニメーション
			this.m_p_picLoading = new PictureBox();
			this.m_p_picLoading.BackColor = Color.White;
			this.m_p_picLoading.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgLoading.gif"));
			this.m_p_picLoading.Location = new Point(
				(this.m_p_pnlProcessingScreen.Width - this.m_p_picLoading.Width) / 2,
				(this.m_p_pnlProcessingScreen.Height - this.m_p_picLoading.Height) / 2 - 30);
			this.m_p_picLoading.Name = "m_p_picLoading";
			this.m_p_picLoading.Size = new Size(110, 110);
			this.m_p_picLoading.TabIndex = 0;
			this.m_p_picLoading.TabStop = false;
			this.m_p_picLoading.Visible = true;

			// 処理中メッセージ
			this.m_p_lblProcessingScreen = new Label();
			this.m_p_lblProcessingScreen.BackColor = Color.White;
			this.m_p_lblProcessingScreen.AutoSize = true;
			this.m_p_lblProcessingScreen.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Pixel, 128);
			this.m_p_lblProcessingScreen.ForeColor = Color.FromArgb(0, 0, 0);
			this.m_p_lblProcessingScreen.Name = "m_p_lblProcessingScreen";
			this.m_p_lblProcessingScreen.TabIndex = 0;
			this.m_p_lblProcessingScreen.TabStop = false;
			this.m_p_lblProcessingScreen.Text = "処理中";
			this.m_p_lblProcessingScreen.TextAlign = ContentAlignment.MiddleCenter;
			this.m_p_lblProcessingScreen.Location = new Point(
				(this.m_p_pnlProcessingScreen.Width - this.m_p_lblProcessingScreen.Width) / 2 - 10 + 30,
				this.m_p_picLoading.Top + this.m_p_picLoading.Height + 10);

			// フォーム
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ScrollBar;
			this.ClientSize = new Size(678, 420);
			this.Controls.Add(this.wbStatement);
			this.Controls.Add(this.picBack);
			this.Controls.Add(this.m_p_picLoading);
			this.Controls.Add(this.m_p_lblProcessingScreen);
			this.Controls.Add(this.m_p_pnlProcessingScreen);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VELRINIXActingForm";
			this.ShowInTaskbar = false;
			this.BackColor = Color.White;
			this.Text = "自動バックアップ　専用ツール";
			this.FormClosed += new FormClosedEventHandler(this.evtFormClosed);
			this.Load += new EventHandler(this.evtLoad);
			((System.ComponentModel.ISupportInitialize)this.picBack).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		
		
		#region プロシージャ

		/**
		 * コンポーネントの追加
		 */
		private unsafe void additionalComponent(char* url)
		{
			string exstr = null;
			Icon icon = null;

			this.SuspendLayout();

			try
			{
				// Copies the URL into a managed string before navigating; the constructor reads
				// the same pointer again for initUrl, so it must stay readable until then.
				exstr = new string(url);
	
			
				// 共通アイコン
				if (VELRINIXCommon.getIconOfWindow(ref icon) == true)
				{
					this.Icon = icon;
				}
			
				// 背景
				this.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("bgForm.png"));
				this.picBack.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("bgAttention.png"));
	
				
				// タイトル
				this.Text = "フレッツ・あずけ～る";
				this.Text += "　専用ツール";
	
				// URL に移動
				this.wbStatement.ScriptErrorsSuppressed = true;
				// Navigation starts before the constructor sets initUrl, isOem and urlListData.
				// DocumentCompleted is delivered through the message loop, so those fields are set
				// before the handler runs.
				this.wbStatement.Navigate(exstr);
				
			}
			finally
			{
				this.ResumeLayout(true);
			}
		}

		#endregion


		#region イベントプロシージャ

		/**
		 * コントロールイベント
		 */
		private void evtFormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void evtLoad(object sender, EventArgs e)
		{
			string titleData = null;

			titleData = "";
			if (titleData == "")
			{
				this.Text = "フレッツ・あずけ～る";
				
			}
			else
			{
				this.Text = titleData;
			}
			this.Text += "　専用ツール";
			
			dispProcessingScreen("処理中", false);

			// The browser stays hidden until OnDocumentCompletedHandler finds and submits the
			// login form.
			this.wbStatement.Visible = false;

		}

		/// <summary>
		/// WebBrowserの、ドキュメント表示完了時に発生するイベント
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">イベントの追加情報</param>
		private unsafe void OnDocumentCompletedHandler(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			HtmlElementCollection col = null;

			string url = null;
			// Reads the browser's current address rather than e.Url, so a completed frame is
			// judged by the top-level page's URL.
			url = this.wbStatement.Url.ToString();

			// ログイン画面の場合
			if (Regex.Match(url, Regex.Escape(this.initUrl)).Success)
			{
				// The form grows from its 678x420 start size to the browser's full 1290x990 so
				// that the whole login page is visible.
				Size size = new Size(1290, 990);
				this.ClientSize = size;

				col = this.wbStatement.Document.All;
				HtmlElementCollection id = col.GetElementsByName("loginId");
				HtmlElementCollection pass = col.GetElementsByName("loginPass");
				HtmlElementCollection form = col.GetElementsByName("loginForm");
				// Pages or frames without the login fields are skipped here.
				if (id.Count > 0 && pass.Count > 0 && form.Count > 0)
				{
					id[0].InnerText = this._loginId;
					pass[0].InnerText = this._loginPass;
					
					// Submitting starts a new navigation, and its DocumentCompleted event is
					// checked against the success and failure patterns below.
					form[0].InvokeMember("submit");
					
					this.hideProcessingScreen();
					this.wbStatement.Visible = true;
				}
			}
			
			// 成功URLと比較
			string successUrl;
			if (this.isOem == true)
			{
				successUrl = this.urlListData.SuccessUrlOem;
			}
			else
			{
				successUrl = this.urlListData.SuccessUrlPro;
			}


			// The success and failure URLs are used as regular expressions as they stand, not
			// escaped as initUrl is.
			if (Regex.Match(url, successUrl).Success && !this.isFinished)
			{
				this.isFinished = true;
				this.raise__successHandler(this._loginData);
				this.closeSelf();
			}
			
			string resultUrl;
			if (this.isOem == true)
			{
				resultUrl = this.urlListData.FailureUrlOem;
			}
			else
			{
				resultUrl = this.urlListData.FailureUrlPro;
			}
			
			// A URL that matches both patterns raises only the success handler, because success is
			// tested first and sets isFinished.
			if (Regex.Match(url, resultUrl).Success && !this.isFinished)
			{
				this.isFinished = true;
				this.raise__failureHandler();
				this.closeSelf();
			}
			
		}

		#endregion
	}
}
