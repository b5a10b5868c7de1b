/*
 * A menu screen that holds a session ID and a terminal authorisation ID and passes both, with
 * itself as the back target, to whichever of three screens its buttons open. It opens through
 * Show1, which rejects an empty session ID, loads shared connection, client and login data from
 * CParam, takes the opener's position, then shows and activates the form. The constructor loads
 * the button images from embedded resources and wires the click handlers, and disposes the form if
 * any step throws. The back and new-collection buttons hide this form, so it stays alive as the
 * next screen's back target, while the status button closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting;
using System.Web;
using System.Data.SqlClient;
using System.Management;
using Microsoft.VisualBasic;

namespace VELRINIX
{
    public class FBSPROP0090 : VELRINIXExForm
    {
        /// <summary>
        /// Session ID set by Show1 and handed unchanged to each screen the buttons open; it is null
        /// until Show1 succeeds.
        /// </summary>
        private String                      m_strSessionId;
        /// <summary>
        /// Set by Show1 with no null or empty check and forwarded alongside the session ID.
        /// </summary>
        private String                      m_strTerminalAuthId;
        private VELRINIXExForm                   m_frm0030 = null;
        /// <summary>
        /// Back target from Show1 or BackTo; the button handlers pass this form itself as the next
        /// screen's back target instead of reading this field.
        /// </summary>
        private VELRINIXExForm                   m_frmBackTo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
		private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnCollectMake;
        private VELRINIXImageButton btnCollectState;
        private System.ComponentModel.IContainer components;

        #region プロパティ(外部公開用)
        /// <summary>
        /// 戻る画面プロパティ
        /// </summary>
        public VELRINIXExForm BackTo
        {
            // The setter replaces any back target stored by Show1, and unlike Show1 it also
            // accepts null.
            set
            {
                m_frmBackTo = value;
            }
            get
            {
                return (m_frmBackTo);
            }
        }
        #endregion

        #region パブリック関数
        /// <summary>
        /// Showオーバーロード関数
        /// </summary>
        /// <param name="strSessionId">セッションID</param>
        /// <param name="strTerminalAuthId">端末認可ID</param>
        /// <param name="frmBackTo">戻る画面(指定しない場合はNULL)</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Show1(String strSessionId, String strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            // An empty session ID refuses to show the form and returns false; the terminal
            // authorisation ID is stored unchecked and may be null.
            if (string.IsNullOrEmpty(strSessionId) == true)
            {
                return false;
            }

            // A null back target keeps any form set earlier through BackTo instead of clearing it.
            if (frmBackTo != null)
            {
                m_frmBackTo         = frmBackTo;
            }
            //引数設定
            m_strSessionId          = strSessionId;
            m_strTerminalAuthId     = strTerminalAuthId;

            //共通情報設定
            setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
            // These read the static CParam fields at the moment Show1 runs, so the form works with
            // whatever connection, client and login data were in place when it was opened.
            setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
            setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

            //位置こうしん
            if (frmBackTo != null)
            {
                // The position is copied only from a live form, since a disposed back target must
                // not be touched.
                if (frmBackTo.IsDisposed == false)
                {
                    Point fmPoint2 = frmBackTo.Location;
                    Location = fmPoint2;
                    Point fmPoint1 = Location;
                    // The form's own Location is read back after assignment so setLocation gets
                    // the value the form actually took.
                    setLocation(fmPoint1);
                }
            }
            // Show runs whether or not a back target was given; with none, or with a disposed one,
            // the form keeps its current Location.
            Show();

            // Activate follows Show so the new menu takes focus from the screen that opened it.
            Activate();

            // True tells the caller the form was shown; the empty session ID check is the only
            // path that returns false.
            return true;
        }
        #endregion

        #region コントロールイベント等
        /// <summary>
        /// Form Load時処理
        /// Controlにアクセスしない処理はここに記述
        /// </summary>
        private void Form_Load(Object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 戻るボタンクリック
        /// </summary>
        private void btnBack_Click(System.Object sender, System.EventArgs e)
        {
            // Back builds a fresh FBSPROP0030 rather than showing m_frmBackTo; this form is only
            // hidden, so the reference passed as the back target stays usable.
            FBSPROP0030 form = null;

            // 画面非表示
            this.Hide();
            // 画面表示
            form = new FBSPROP0030();
            form.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }

        /// <summary>
        /// マイナンバー収集新規作成
        /// </summary>
        private void btnCollectMake_Click(System.Object sender, System.EventArgs e)
        {
            FBSPROP0120 form = null;

            // 画面非表示
            this.Hide();
            // 画面表示
            form = new FBSPROP0120();
            // Same hide-then-show order as the back button, opening the new-collection screen with
            // the stored IDs and this form as its back target.
            form.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }
        
        /// <summary>
        /// マイナンバー収集状況管理
        /// </summary>
        private void btnCollectState_Click(System.Object sender, System.EventArgs e)
        {
            // Unlike the other two handlers, the next screen is opened before this one goes away,
            // and this form is closed rather than hidden.
            FBSPROP0100 form = null;

            // 画面表示
            form = new FBSPROP0100();
            form.Show1(m_strSessionId, m_strTerminalAuthId, this);
            // This screen closes rather than hides, so the status screen gets a reference to a
            // form that is about to be disposed; Show1 on the next form only reuses the position
            // while IsDisposed is still false.
            Close();
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0090()
        {
            // Stays false until every step below completes, so the finally block can tell a thrown
            // exception from a normal exit without catching it.
            bool IsConstructorSucceeded = false;

            try
            {
                // InitializeComponent must run first, because the image assignments and handler
                // wiring below use the buttons it creates.
                InitializeComponent();
                
                // Cleared here so that the only place these IDs get values is Show1.
                m_strSessionId = null;
                m_strTerminalAuthId = null;

                // The designer leaves ImageNormal and ImageHover null; hover images come only from
                // these embedded resources, and a missing resource name makes the Bitmap
                // constructor throw, which the finally block handles.
                btnBack.ImageNormal = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                btnBack.ImageHover = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
                btnCollectMake.ImageNormal = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoCltSitNew.png"));
                btnCollectMake.ImageHover = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoCltSitNewOv.png"));
                btnCollectState.ImageNormal = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoCltSitMgt.png"));
                btnCollectState.ImageHover = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoCltSitMgtOv.png"));
                
                //イベントハンドラ登録
                btnBack.Click += new EventHandler(btnBack_Click);
                // The click handlers are attached only after all six images load, so a constructor
                // that fails on a resource leaves no handlers wired.
                btnCollectMake.Click += new EventHandler(btnCollectMake_Click);
                btnCollectState.Click += new EventHandler(btnCollectState_Click);

                IsConstructorSucceeded = true;
            }
            finally
            {
                if (IsConstructorSucceeded == false)
                {
                    // A constructor failure skips the caller's reference, so the base form is
                    // disposed here to release whatever InitializeComponent already created before
                    // the exception propagates.
                    base.Dispose(true);
                }
            }
        }
        #endregion

        #region リソース後片付け
        /// <summary>
        /// リソースを後片付けします
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // True means an explicit Dispose call, which may release managed components; false
            // means the finalizer path, where only the base form is released.
            if (disposing)
            {                
                try
                {
                    // components stays null while the designer adds nothing to it.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // The base form is disposed even if disposing the components throws.
                    base.Dispose(true);
                }
                // Returning here stops the base form from being disposed a second time with false.
                return;
            }
            // Finalizer path: components is left alone and only the base form releases its own
            // resources.
            base.Dispose(false);
        }
        #endregion

        #region デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0090));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.btnBack = new VELRINIX.VELRINIXImageButton();
            this.btnCollectMake = new VELRINIX.VELRINIXImageButton();
            this.btnCollectState = new VELRINIX.VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Location = new System.Drawing.Point(64, 114);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 290);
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
            this.lblTitle.Text = "マイナンバー収集状況管理メニュー";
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
            this.btnBack.Location = new System.Drawing.Point(60, 416);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 91;
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // btnCollectMake
            // 
            this.btnCollectMake.AutoSize = true;
            this.btnCollectMake.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCollectMake.BackColor = System.Drawing.Color.White;
            this.btnCollectMake.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCollectMake.FlatAppearance.BorderSize = 0;
            this.btnCollectMake.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCollectMake.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCollectMake.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollectMake.Image = ((System.Drawing.Image)(resources.GetObject("btnCollectMake.Image")));
            this.btnCollectMake.ImageHover = null;
            this.btnCollectMake.ImageInvalid = null;
            this.btnCollectMake.ImageNormal = null;
            this.btnCollectMake.Location = new System.Drawing.Point(208, 181);
            this.btnCollectMake.Margin = new System.Windows.Forms.Padding(0);
            this.btnCollectMake.Name = "btnCollectMake";
            this.btnCollectMake.Size = new System.Drawing.Size(216, 186);
            this.btnCollectMake.TabIndex = 11;
            this.btnCollectMake.UseVisualStyleBackColor = true;
            // 
            // btnCollectState
            // 
            this.btnCollectState.AutoSize = true;
            this.btnCollectState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCollectState.BackColor = System.Drawing.Color.White;
            this.btnCollectState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCollectState.FlatAppearance.BorderSize = 0;
            this.btnCollectState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCollectState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCollectState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollectState.Image = ((System.Drawing.Image)(resources.GetObject("btnCollectState.Image")));
            this.btnCollectState.ImageHover = null;
            this.btnCollectState.ImageInvalid = null;
            this.btnCollectState.ImageNormal = null;
            this.btnCollectState.Location = new System.Drawing.Point(520, 181);
            this.btnCollectState.Margin = new System.Windows.Forms.Padding(0);
            this.btnCollectState.Name = "btnCollectState";
            this.btnCollectState.Size = new System.Drawing.Size(216, 186);
            this.btnCollectState.TabIndex = 12;
            this.btnCollectState.UseVisualStyleBackColor = true;
            // 
            // FBSPROP0090
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnCollectState);
            this.Controls.Add(this.btnCollectMake);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0090";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
