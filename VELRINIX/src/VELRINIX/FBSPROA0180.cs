/*
 * Shows a statement in an embedded browser that the user must agree to. Checking the box enables
 * the button, and the button shows a processing screen, calls PutAgreement and reports any nonzero
 * code as an error. Links clicked inside the statement are opened outside the form, limited to
 * http, https and mailto. Three public flags and an optional compressor decide how closing goes: a
 * close that is not a normal finish counts as an application exit, and if the compressor is still
 * busy the user must confirm before it is cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    public partial class FBSPROA0180 : VELRINIXExForm
    {
        /// <summary>
        /// The owner sets this through ZipThread. FormClosing reads it only when it is non-null, to
        /// ask about and cancel a compression that is still running.
        /// </summary>
        public Bratadex.Zip.VELRINIXCompressor    m_AfxZipThread    = null;    // Afx.Zipスレッド

        private string m_strSessionId;
        private string m_strTerminalAuthId;
        
        /// <summary>
        /// FormClosing reads these flags together. With m_bSuccess false, a close that did not set
        /// m_bScreenClose counts as the [×] button and forces m_bApplicationExit to true.
        /// </summary>
        public bool m_bSuccess            = false;    // 終了の理由    
        public bool m_bScreenClose        = false;    // 画面を閉じる
        public bool m_bApplicationExit    = false;    // アプリケーションを終了する

        /// <summary>
        /// Created in the constructor; its asynchronous results arrive at
        /// PutAgreement_OnAsyncRequestResultRetrieved.
        /// </summary>
        private Bratadex.Http.VELRINIX.CInterfacePutAgreement m_PutAgreement;

        private System.Windows.Forms.WebBrowser wbStatement;
        private System.Windows.Forms.PictureBox picBack;
        private System.Windows.Forms.PictureBox picAttention;
        private System.Windows.Forms.Label lblAttention;
        private System.Windows.Forms.Label lblReadThis;
        private System.Windows.Forms.CheckBox chkAgree;
        private VELRINIXImageButton btnClose;
        private System.ComponentModel.Container components = null;

        #region パブリックプロパティ

        /// <summary>
        /// Gets or sets the zip thread.
        /// </summary>
        /// <value>Zip thread.</value>
        public Bratadex.Zip.VELRINIXCompressor ZipThread
        {
            get
            {
                return m_AfxZipThread;
            }
            set
            {
                m_AfxZipThread = value;
            }
        }

        /// <summary>
        /// Gets or sets the success.
        /// </summary>
        /// <value>The success.</value>
        public bool Success
        {
            get
            {
                return m_bSuccess;
            }
            set
            {
                m_bSuccess = value;
            }
        }

        /// <summary>
        /// Gets or sets the close screen.
        /// </summary>
        /// <value>The close screen.</value>
        public bool ScreenClose
        {
            get
            {
                return m_bScreenClose;
            }
            set
            {
                m_bScreenClose = value;
            }
        }

        /// <summary>
        /// Gets or sets the application exit.
        /// </summary>
        /// <value>The application exit.</value>
        public bool ApplicationExit
        {
            get
            {
                return m_bApplicationExit;
            }
            set
            {
                m_bApplicationExit = value;
            }
        }

        #endregion //パブリックプロパティ

        /// <summary>
        /// True after hideCheckBox; btnClose_Click then only hides the form instead of sending the
        /// agreement.
        /// </summary>
        private bool m_isCalledFromAbout;

        #region コンストラクタ/デストラクタ
        /// <summary>
        /// Initializes a new instance of the <see cref="FBSPROA0180"/> class.
        /// </summary>
        public FBSPROA0180()
        {
            // Must run first, because it creates btnClose and wbStatement, which the following
            // lines use.
            InitializeComponent();
            // ボタンのイメージをセットする
            this.btnClose.Image       = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
            this.btnClose.ImageHover  = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCloseOver.png"));
            this.btnClose.ImageNormal = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;

            this.m_isCalledFromAbout = false;

            this.m_PutAgreement = new CInterfacePutAgreement();

            // 初回表示時イベント
            this.Shown += new EventHandler(FBSPROA0180_Shown);
            
            // フォームが閉じられるときのイベント
            this.FormClosing += new FormClosingEventHandler(this.FBSPROA0180_FormClosing);
            // After each completed load, a click handler is attached to the document so that link
            // clicks go through OnDocumentClick.
            this.wbStatement.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.OnDocumentCompleted);
            this.m_PutAgreement.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.PutAgreement_OnAsyncRequestResultRetrieved);
        }
        #endregion

        /// <summary>
        /// Designer layout. btnClose starts disabled, so the agreement cannot be sent until
        /// chkAgree is checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROA0180));
            this.wbStatement = new System.Windows.Forms.WebBrowser();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.lblAttention = new System.Windows.Forms.Label();
            this.lblReadThis = new System.Windows.Forms.Label();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.btnClose = new VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // wbStatement
            // 
            this.wbStatement.Location = new System.Drawing.Point(82, 130);
            this.wbStatement.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbStatement.Name = "wbStatement";
            this.wbStatement.Size = new System.Drawing.Size(530, 160);
            this.wbStatement.TabIndex = 2;
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.Transparent;
            this.picBack.Image = ((System.Drawing.Image)(resources.GetObject("picBack.Image")));
            this.picBack.Location = new System.Drawing.Point(72, 80);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(550, 222);
            this.picBack.TabIndex = 1;
            this.picBack.TabStop = false;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(84, 97);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(18, 18);
            this.picAttention.TabIndex = 2;
            this.picAttention.TabStop = false;
            // 
            // lblAttention
            // 
            this.lblAttention.AutoSize = true;
            this.lblAttention.BackColor = System.Drawing.Color.White;
            this.lblAttention.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention.ForeColor = System.Drawing.Color.Red;
            this.lblAttention.Location = new System.Drawing.Point(108, 99);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(72, 16);
            this.lblAttention.TabIndex = 0;
            this.lblAttention.Text = "注意事項";
            // 
            // lblReadThis
            // 
            this.lblReadThis.AutoSize = true;
            this.lblReadThis.BackColor = System.Drawing.Color.White;
            this.lblReadThis.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReadThis.Location = new System.Drawing.Point(186, 99);
            this.lblReadThis.Name = "lblReadThis";
            this.lblReadThis.Size = new System.Drawing.Size(97, 16);
            this.lblReadThis.TabIndex = 1;
            this.lblReadThis.Text = "ご確認ください";
            // 
            // chkAgree
            // 
            this.chkAgree.AutoSize = true;
            this.chkAgree.BackColor = System.Drawing.Color.Transparent;
            this.chkAgree.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAgree.Location = new System.Drawing.Point(266, 320);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Size = new System.Drawing.Size(162, 20);
            this.chkAgree.TabIndex = 3;
            this.chkAgree.Text = "上記内容に同意する";
            this.chkAgree.UseVisualStyleBackColor = false;
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Enabled = false;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = null;
            this.btnClose.ImageInvalid = null;
            this.btnClose.ImageNormal = null;
            this.btnClose.Location = new System.Drawing.Point(243, 347);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(208, 43);
            this.btnClose.TabIndex = 4;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FBSPROA0180
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(694, 458);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkAgree);
            this.Controls.Add(this.lblReadThis);
            this.Controls.Add(this.lblAttention);
            this.Controls.Add(this.picAttention);
            this.Controls.Add(this.wbStatement);
            this.Controls.Add(this.picBack);
            this.Name = "FBSPROA0180";
            this.ShowIcon = true;
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region イベントハンドラ

        /// <summary>
        /// フォームが閉じられるときのイベント。
        /// </summary>
        protected unsafe void FBSPROA0180_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A disposed form is left alone; neither the flags nor the compressor are touched.
            if (this.IsDisposed == true)
            {
                return;
            }

            string strWarning = null;

            // ここに来るのは、[×]ボタンを押されて閉じようとしているとき、ApplicationExitで閉じるとき、処理が終了してウィンドウを閉じられるときの3つの場合。
            
            // 処理が正常終了していないとき
            if (this.m_bSuccess == false)
            {
                // [×]ボタンを押したとき
                if (this.m_bScreenClose == false)
                {
                    // Example: with Success=false and ScreenClose=false, ApplicationExit becomes
                    // true, which leads to the confirmation below if compression is busy.
                    this.m_bApplicationExit = true;
                }


                // Only an application exit with a compressor attached reaches the busy check. When
                // code has set ScreenClose together with ApplicationExit, the compressor is
                // cancelled without asking.
                if (this.m_bApplicationExit == true && this.m_AfxZipThread != null)
                {
                    // Zip処理中の場合
                    if (this.m_AfxZipThread.IsBusy())
                    {
                        // [×]ボタンを押したとき
                        if (this.m_bScreenClose == false)
                        {
                            unsafe
                            {
                                // GetMessageText returns a pointer to a null-terminated string;
                                // new string(char*) copies the characters up to the terminator
                                // into a managed string.
                                char* spc1032 = GlobalFunctions.GetMessageText(3103);
                                strWarning = new string(spc1032);
                            }
                            
                            // 本当に終了するかどうかをユーザーに確認する。
                            // ユーザーが終了を拒否したときは、フォームを閉じない。
                            if (VELRINIXCommon.displayWarningConfirm(strWarning) == false)
                            {
                                // Declining also resets both flags to false, so the next close
                                // attempt is judged from scratch, and the compressor keeps
                                // running.
                                e.Cancel = true;
                                this.m_bScreenClose = false;
                                this.m_bApplicationExit = false;
                                return;
                            }
                        }
                        
                        // このとき、処理を中止させる
                        this.m_AfxZipThread.Cancel();
                    }
                }
            }

            // 画面を隠す
            hideSelf();
        }

        /// <summary>
        /// [CheckBox]が押された場合。
        /// </summary>
        protected void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            // The button is usable only while the box is checked, and unchecking it disables the
            // button again.
            this.btnClose.Enabled = this.chkAgree.Checked == true ? true : false;
        }

        /// <summary>
        /// [OK]ボタンが押された場合。
        /// </summary>
        protected void btnClose_Click(object sender, EventArgs e)
        {
            int rt = 0;
            
            // In agreement mode the processing screen is shown before PutAgreement runs. A nonzero
            // return hides it and shows the error for that code, while 0 leaves it on screen.
            if (this.m_isCalledFromAbout == false)
            {
                dispProcessingScreen("処理中", true);
                rt = PutAgreement();

                if (rt != 0)
                {
                    hideProcessingScreen();
                    VELRINIXCommon.displayError(rt);
                }
            }
            else
            {
                // aboutから呼ばれていたら取り消しも無いので、画面を隠すだけ。
                this.hideSelf();
            }
            

            

        }

        /// <summary>
        /// Webブラウザにドキュメントが読み込まれたあとのイベントメソッド。
        /// </summary>
        protected void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (this.wbStatement.Document == null)
            {
                return;
            }

            this.wbStatement.Document.Click += new HtmlElementEventHandler(this.OnDocumentClick);
        }

        /// <summary>
        /// Webブラウザのドキュメントがクリックされたときのイベントメソッド。
        /// </summary>
        protected void OnDocumentClick(object sender, HtmlElementEventArgs e)
        {
            string strURL = null;
            
            HtmlElement element = null;
            HtmlElement elementHover = null;
            Exception ex = null;
            
            Point point = e.MousePosition;
            // The element under the pointer is passed to GlobalFunctions.FindParentElement with
            // the tag "a". When that returns null, the click is left to the browser's default
            // handling.
            element = this.wbStatement.Document.GetElementFromPoint(point);
            elementHover = GlobalFunctions.FindParentElement("a", element);

            if (elementHover != null)
            {
                strURL = elementHover.GetAttribute("href");

                if (strURL == null) { return; }
                if (strURL.Length == 0) { return; }

                Uri uri = null;
                // Only absolute URIs with the http, https or mailto scheme are opened. A relative
                // href or any other scheme returns early and leaves the click to the embedded
                // browser.
                if (Uri.TryCreate(strURL, UriKind.Absolute, out uri) == false) { return; }
                if (uri.Scheme != Uri.UriSchemeHttp &&
                    uri.Scheme != Uri.UriSchemeHttps &&
                    uri.Scheme != Uri.UriSchemeMailto) { return; }
           
                try
                {
                    // Process.Start opens the URI with the shell's registered handler. ReturnValue
                    // = false then cancels the browser's own navigation, so the statement stays in
                    // wbStatement. If Start throws, ReturnValue is not set, and the stack trace
                    // goes to debug output.
                    Process.Start(uri.AbsoluteUri);
                    e.ReturnValue = false;
                }
                catch (Exception ex_)
                {
                    ex = ex_;
                    Debug.WriteLine(ex.StackTrace);
                }
            }
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 使用中のリソースを解放する。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed before the base class, and the finally
            // block makes sure base.Dispose runs even if that step throws.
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
            return;
        }
        #endregion

        public void hideCheckBox()
        {
            // Switches to read-only mode: the checkbox is hidden, the button is enabled at once,
            // and a click then only hides the form.
            this.m_isCalledFromAbout = true;
            this.chkAgree.Visible = false;
            this.btnClose.Enabled = true;
        }
    }
}
