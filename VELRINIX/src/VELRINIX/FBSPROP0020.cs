/*
 * Shows the login IDs that can be given My Number handling rights, 100 per page, and lets the user
 * tick the ones that should hold them before moving to the next screen. Show1 stores the session
 * and the screen to return to. The Load event then shows a processing screen and requests the
 * list. The result handler keeps the response, seeds one tick flag per user from the rights each
 * user holds now, and draws the first page. dispScreen2 copies one page of users into
 * m_lstMyNumberAuthList, which the row-layout handler reads cell by cell, while the row-command
 * handler writes tick changes back into the flag array by absolute position. Paging redraws from
 * the kept response without a new request, and the Next button hands the response and the flag
 * array to FBSPROP0021.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

using Bratadex;


namespace VELRINIX
{
    /// <summary>
    /// マイナンバー取扱権限リストの画面です。
    /// </summary>
    public partial class FBSPROP0020 : VELRINIXExForm
    {
        /// <summary>
        /// Set in Show1 and copied onto the list request; both stay null until Show1 runs.
        /// </summary>
        private string m_strSessionId;                                                              //セッションID
        private string m_strTerminalAuthId;                                                         //端末認証ID
        /// <summary>
        /// Shown again by the Back button; Show1 only overwrites it when given a non-null form, so
        /// a null argument keeps any earlier one.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;                                                              //戻り先の画面オブジェクト

        /// <summary>
        /// Zero-based index of the page on screen; the grid handlers multiply it by 100 to turn a
        /// grid row into a position in the whole list.
        /// </summary>
        int lPageOffset;
        int lLastPage;

		CGridSingle gsMyNumberAuthList;                                                             //マイナンバー利用可能ログインID取得一覧グリッド
		/// <summary>
		/// Users of the page on screen only, at most 100; rebuilt by dispScreen2 and read by grid
		/// row in OnGridRowLayouted.
		/// </summary>
		List<Bratadex.Data.CMNMyNumberAuth> m_lstMyNumberAuthList;
		Bratadex.Http.VELRINIX.CInterfaceMyNumberGetAuthList m_MyNumberGetAuthList;                           //マイナンバー取得可能ログインIDリスト取得
        /// <summary>
        /// Whole response of the last successful request, kept so that paging and the next screen
        /// work without asking again.
        /// </summary>
        Bratadex.Http.ResponseData.CMyNumberAuthListRoot xmlMyNumberAuthList;	                        //マイナンバー取得可能ログインIDリスト取得のXMLデータ
        /// <summary>
        /// One flag per user over all pages, 1 for ticked and 0 for not, indexed by absolute
        /// position in the response; null until the first result arrives.
        /// </summary>
        int[] ariMyNumberCheckStatus;

        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private FBSPROP0050_Page pgPaging;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnNext;
        private System.ComponentModel.Container components;

        /// <summary>
        /// 初期化処理をします。
        /// 画面をロードする前に、このメソッドを実行して下さい。
        /// </summary>
        public FBSPROP0020()
        {
            // Becomes true only after the last step, so if any step throws, the finally block
            // disposes the form before the exception moves on.
            bool bInitializationHappened = false;
            try
            {
                // The controls must exist before the grid can take pictureBox1 as its container.
                InitializeComponent();

                m_strSessionId = null;
                m_strTerminalAuthId = null;

                lPageOffset = 0;
                lLastPage = 0;

   				m_lstMyNumberAuthList   = new List<Bratadex.Data.CMNMyNumberAuth>();
                xmlMyNumberAuthList = null;
                m_MyNumberGetAuthList = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetAuthList();

                //グリッドコントローラを生成
                gsMyNumberAuthList = new Bratadex.CGridSingle();
                //グリッドカラムを追加
                gsMyNumberAuthList.AddCol("ログインID", 100, typeof(Bratadex.CGridCellTextBox));
                gsMyNumberAuthList.AddCol("メールアドレス", 180, typeof(Bratadex.CGridCellTextBox));
                gsMyNumberAuthList.AddCol("ニックネーム", 180, typeof(Bratadex.CGridCellTextBox));
                gsMyNumberAuthList.AddCol("選択", 60, typeof(Bratadex.CGridCellCheckBox));
                gsMyNumberAuthList.AddCol("現在の選択状況", 106, typeof(Bratadex.CGridCellLabel));
                gsMyNumberAuthList.Grid.Cols[0].BackColor = Color.FromArgb(242, 242, 242);
                gsMyNumberAuthList.Grid.Cols[1].BackColor = Color.FromArgb(242, 242, 242);
                gsMyNumberAuthList.Grid.Cols[2].BackColor = Color.FromArgb(242, 242, 242);
                gsMyNumberAuthList.Grid.Cols[3].BackColor = Color.FromArgb(242, 242, 242);
                gsMyNumberAuthList.Grid.Cols[4].BackColor = Color.FromArgb(242, 242, 242);
                gsMyNumberAuthList.Grid.Cols[3].TextAlign = ContentAlignment.MiddleCenter;
                gsMyNumberAuthList.Grid.Cols[4].TextAlign = ContentAlignment.MiddleCenter;
                gsMyNumberAuthList.Grid.ColHeight = 20;
                gsMyNumberAuthList.Grid.RowHeight = 35;
                //グリッド用のコンテナ - pictureBoxを、paictureBoxにより生成
                gsMyNumberAuthList.CreateContainer(this.pictureBox1);

                //行有効なハンドラを登録
                gsMyNumberAuthList.Grid.OnGridRowLayouted += OnGridRowLayouted;
                //行コマンド・ハンドラを登録
                gsMyNumberAuthList.Grid.OnGridRowCommanded += OnGridRowCommanded;

                //グリッドのサイズと位置の初期化
                gsMyNumberAuthList.SetSizeAndPosition(new Point(95, 105), new Size(622, 344));
                //グリッド行を構成して表示
                gsMyNumberAuthList.ComposeRows(0);
                // With zero rows composed, this draws an empty grid until the list arrives.
                gsMyNumberAuthList.Layout();

                //ボタン画像の初期化
                this.btnBack.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				this.btnBack.ImageHover  = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
				this.btnNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
				this.btnNext.ImageHover  = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));

                //ボタンのハンドラを登録
				this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
				this.btnNext.Click += new System.EventHandler(this.btnNext_Click);

                //ページング・コントロールの初期化
                this.pgPaging.CurrPageGotFocus += new System.EventHandler(this.pgPaging_OnCurrPageGotFocus);
                this.pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(this.pgPaging_OnCurrPageChanged);

				// The list comes back only through this event, so it must be attached before
				// Form_Load sends the request.
				m_MyNumberGetAuthList.OnAsyncRequestResultRetrieved += MyNumberAuthList_OnAsyncRequestResultRetrieved;

				bInitializationHappened = true;
			}
			finally
			{
				if (!bInitializationHappened)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (components != null)
				components.Dispose();
		}

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in a finally block so the form is still released when disposing
            // its components throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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

		#region 独自メソッド

        /// <summary>
        /// この画面を表示します。
        /// </summary>
        /// <param name="strSessionId">セッションID。</param>
        /// <param name="strTerminalAuthId">端末認証ID。</param>
        /// <param name="frmBackTo">戻り先の画面オブジェクト。</param>
        /// <returns>成功したらtrue、エラーならfalse。</returns>
        public unsafe bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            // A null or empty session ID ends here with false, before any state is changed or the
            // form is shown.
            if (string.IsNullOrEmpty(strSessionId))
            {
                return false;
            }

            if (null != frmBackTo)
            {
                this.m_frmBackTo = frmBackTo;
            }
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            //コネクト設定データを転機
            this.setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
            //クライアントの制御パラメータを転機
            this.setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
            //ログイン時に受信した制御パラメータを転機
            this.setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

            // Places this form where the back screen was; skipped when there is no back screen or
            // it has been disposed.
            if (null != frmBackTo && !frmBackTo.IsDisposed)
            {
                this.Location = frmBackTo.Location;
                this.setLocation(this.Location);
            }

            //画面をセットします
            this.Show();
            this.Activate();
            return true;
        }

		/// <summary>
		/// 取得可能ログインIDリストの初期化処理をする。
		/// </summary>
		/// <returns></returns>
		private int MyNumberAuthList_Request()
		{
			this.m_MyNumberGetAuthList.SessionId = this.m_strSessionId;
			this.m_MyNumberGetAuthList.TerminalAuthId = this.m_strTerminalAuthId;
			// 昇順で取得
			this.m_MyNumberGetAuthList.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
			// 件数を全件指定
			this.m_MyNumberGetAuthList.Limit = 0;
			this.m_MyNumberGetAuthList.Offset = 0;

			// Blocks here until the asynchronous request completes; the list itself arrives
			// through MyNumberAuthList_OnAsyncRequestResultRetrieved, not as a return value, and
			// this method always returns 0.
			m_MyNumberGetAuthList.AsyncRequest();
			m_MyNumberGetAuthList.WaitForAsyncCompleted();


			return 0;
		}
		/// <summary>
		/// 画面表示処理
		/// </summary>
		/// <returns></returns>
		private int dispScreen()
		{
            //総ページ数の算出
            int Total = Decimal.ToInt32(this.xmlMyNumberAuthList.Users.Total);
            // The page count is Total divided by 100, rounded up: 250 users give 2 with remainder
            // 50, so 3 pages; exactly 200 give 2; 0 users give 0.
            int LastRowNum = Total / 100;
            if ((Total % 100) != 0)
            {
                LastRowNum++;
            }
            this.pgPaging.LastPage = LastRowNum;

            // Display always restarts on page 1 here, and dispScreen2 draws lPageOffset, which is
            // 0 on first load.
            this.pgPaging.CurrPage = 1;

            //最初のページの画面表示
            int lRtn = dispScreen2(this.lPageOffset);

			return lRtn;
		}
        /// <summary>
        /// 画面表示処理２
        /// </summary>
        /// <returns></returns>
        private int dispScreen2(int lPageNumber)
        {
            Bratadex.Data.CMNMyNumberAuth cLoginId = null;
            Bratadex.Http.ResponseData.CMyNumberUser xmlLoginIdDat = null;

            int lTotalRows = 0;
            if (null != this.xmlMyNumberAuthList)
            {
                // Total from the response, not the count of User entries, bounds the page.
                lTotalRows = Decimal.ToInt32(this.xmlMyNumberAuthList.Users.Total);
            }

            this.m_lstMyNumberAuthList.Clear();
            for (int i = 0; i < 100; ++i)
            {
                // Reads up to 100 positions from lPageNumber*100: page index 1 of 250 users reads
                // 100 to 199, and page index 2 stops after 249, giving 50 rows.
                int index = lPageNumber * 100 + i;
                if (0 == lTotalRows ||
                    index >= lTotalRows)
                {
                    break;
                }

                xmlLoginIdDat = this.xmlMyNumberAuthList.Users.User[index];
                // Null entries are skipped, so the page list can hold fewer rows than the
                // positions read.
                if (null == xmlLoginIdDat)
                {
                    continue;
                }

                cLoginId = new Bratadex.Data.CMNMyNumberAuth();

                //マイナンバー利用可能ログインIDの開示
                cLoginId.LoginId = xmlLoginIdDat.LoginId;                                           //ログインID
                cLoginId.Email = xmlLoginIdDat.Email;                                               //メールアドレス
                cLoginId.Nickname = xmlLoginIdDat.Nickname;                                         //ニックネーム
                cLoginId.MyNumberAuth = xmlLoginIdDat.MyNumberAuth;                                 //マイナンバー閲覧権限

                this.m_lstMyNumberAuthList.Add(cLoginId);
            }


            //リストコントロールに列を追加する
            this.gsMyNumberAuthList.ComposeRows(this.m_lstMyNumberAuthList.Count);
            // One grid row per page entry; each row's cells are then filled by OnGridRowLayouted.
            this.gsMyNumberAuthList.Layout();

            // Next is disabled only when the response holds no users.
            if (lTotalRows == 0)
            {
                //ロジック 28.次へボタンの非表示
                this.btnNext.Enabled = false;
            }
            else
            {
                this.btnNext.Enabled = true;
            }

            // True for every page index of 0 or more, so the processing screen shown by Form_Load
            // is hidden after each redraw.
            if (1 <= lPageNumber + 1)
            {
                this.hideProcessingScreen();
                this.Refresh();
            }

            return 0;
		}

		#endregion	//独自メソッド

		#region イベントハンドラ

        private void Form_Load(object sender, EventArgs e)
		{
            // The processing screen stays up until dispScreen2 or a failed result hides it.
            this.dispProcessingScreen("取得中", true);
            this.MyNumberAuthList_Request();
		}

        private void btnNext_Click(object sender, EventArgs e)
        {
            // This form is hidden, not closed, and passed on as the back screen, so its ticks and
            // response are still held if it is shown again.
            this.Hide();

            FBSPROP0021 frmPROP0021 = new FBSPROP0021();

            // The flag array is passed as the same object, not a copy, so any change the next
            // screen makes to it is seen by this form.
            frmPROP0021.Show1(this.m_strSessionId, this.m_strTerminalAuthId, this.xmlMyNumberAuthList, this.ariMyNumberCheckStatus, this);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Without a back screen, this form only hides itself.
            if (null == this.m_frmBackTo)
            {
                this.hideSelf();
                return;
            }
            // The back screen is moved to this form's position before it is shown.
            this.m_frmBackTo.setLocation(this.Location);
            this.m_frmBackTo.Location = this.Location;      //親画面と座標が一致していたら、親が表示されなかっただけ
            this.m_frmBackTo.Show();
            this.m_frmBackTo.Activate();
            this.hideSelf();
        }

		/// <summary>
		/// グリッドの行を構成した時に呼ばれる。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
		{
			CGridRow griRow = null;
            Bratadex.Data.CMNMyNumberAuth dat = null;
            int page = 0;
            int rownum = 0;
            string rollString = null;
            CGridCellCheckBox cmdselec = null;
            CGridCellLabel cell5 = null;
            bool chkonoff = false;

            griRow = e.RowLayouted;

            // RealRow is used as an index into the page list; rows outside it are left untouched,
            // which keeps the flag array from being read before data arrives.
            rownum = griRow.RealRow;
            if( 0 <= rownum && rownum < this.m_lstMyNumberAuthList.Count )
            {
                // 今回表示するデータを取得
                dat = this.m_lstMyNumberAuthList[ rownum ];

                griRow.Cell[0].Ctrl.Text = dat.LoginId;
                griRow.Cell[1].Ctrl.Text = dat.Email;
                griRow.Cell[2].Ctrl.Text = dat.Nickname;

                // 現在の選択状況
                if( dat.MyNumberAuth == 1 )
                {
                    // ✔ marks a user whose MyNumberAuth is 1 in the response, that is, the rights
                    // held now, whatever the tick says; any other value shows a full-width space.
                    rollString = "✔";
                }
                else
                {
                    rollString = "　";
                }
                   griRow.Cell[4].Ctrl.Text = rollString;

                   cell5 = griRow.Cell[4].Ctrl as CGridCellLabel;
                cell5.TextAlign = ContentAlignment.MiddleCenter;

                // ページ数を行数に足して再作成する
                // リニア
                page = ( this.lPageOffset * 100 ) + rownum;
                // The tick state comes from the flag array by absolute position: grid row 5 on
                // page index 1 reads entry 105.
                cmdselec = griRow.Cell[3].Ctrl as CGridCellCheckBox;
                if( this.ariMyNumberCheckStatus[ page ] == 1 )
                {
                   chkonoff = true;
                    }
                else
                {
                   chkonoff = false;
                    }
                cmdselec.CheckBox.Checked = chkonoff;
            }
		}

        /// <summary>
        /// グリッドの行でコマンドが実行された時に呼ばれる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            // Uses the same absolute position as the layout handler, so a tick on row 5 of page
            // index 1 sets entry 105; CheckOn stores 1 and any other command stores 0.
            int page = this.lPageOffset * 100 + e.RowCommanded.RealRow;
            int om = 0;
            if( e.Command == GridRowCommand.CheckOn )
            {
               om = 1;
                }
            else
            {
                om = 0;
                }
            this.ariMyNumberCheckStatus[ page ] = om;
        }

        /// <summary>
        /// Nothing happens when the page box takes focus.
        /// </summary>
        private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
        {
		}

        private void pgPaging_OnCurrPageChanged(object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine(string.Format("curr page = {0}", e.NewCurrPage));
            // The paging control counts from 1 while lPageOffset counts from 0, so page 3 becomes
            // offset 2; the redraw reads the kept response and flag array, so earlier ticks are
            // kept.
            this.lPageOffset = e.NewCurrPage - 1;
            this.dispScreen2(this.lPageOffset);
        }

		#endregion	//イベントハンドラ

        /// <summary>
        /// Builds the title, message, paging control and buttons; pictureBox1 later serves as the
        /// grid container, and Load is wired to Form_Load here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0020));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.pgPaging = new FBSPROP0050_Page();
            this.btnBack = new VELRINIXImageButton();
            this.btnNext = new VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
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
            this.lblTitle.Text = "マイナンバー取り扱い権限　設定変更";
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
            this.lblMessage1.Text = "マイナンバー取り扱い権限を付与するログインIDを選択し、「次へ」ボタンを選択してください。";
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
            // FBSPROP0020
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pgPaging);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0020";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Result of the handling-rights list: the whole list is kept and drawn page by page, and
        /// the check box of each user starts from the rights the user holds.
        /// </summary>
        private void MyNumberAuthList_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            Bratadex.Http.ResponseData.CMyNumberAuthListRoot xmlRoot = null;

            // A failed or mismatched response leaves xmlRoot null; the processing screen is then
            // hidden and the grid stays empty.
            if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0020.cs", "MyNumberAuthList_OnAsyncRequestResultRetrieved"))
            {
                xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberAuthListRoot;
            }
            if (xmlRoot == null || xmlRoot.Users == null)
            {
                this.hideProcessingScreen();
                return;
            }
            this.xmlMyNumberAuthList = xmlRoot;
            // The choice of every user on every page starts as the rights the user holds now.
            this.ariMyNumberCheckStatus = new int[Decimal.ToInt32(xmlRoot.Users.Total)];
            // Copying stops at the shorter of Total and the number of User entries, so any
            // position without an entry stays 0, unticked.
            for (int i = 0; i < this.ariMyNumberCheckStatus.Length && xmlRoot.Users.User != null && i < xmlRoot.Users.User.Count; i++)
            {
                this.ariMyNumberCheckStatus[i] = xmlRoot.Users.User[i].MyNumberAuth;
            }
            // The first page is drawn only after the flag array exists, since the row-layout
            // handler reads it.
            this.dispScreen();
        }
	}
}
