/*
 * Shows the completion screen for an edited My Number collection request. Fixed labels report that
 * the edit finished and that mail will go to each collection target, and one image button leads on
 * to FBSPROP0100. A caller constructs the form and then calls Show1, which keeps the session ID,
 * the terminal authentication ID and the previous form, and places this window where the previous
 * one stood. A button click hides this form and hands the same two IDs to FBSPROP0100.Show1, with
 * this form as the back target.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
#endregion

namespace VELRINIX {
    /// <summary>
    /// マイナンバー収集依頼編集完了画面クラスです。
    /// </summary>
    public class FBSPROP0132 : VELRINIXExForm {
        // セッションID
        private string m_strSessionId;
        // 端末認証ID
        private string m_strTerminalAuthId;

        #region メンバ変数

        //-----作成したメンバ変数-----

        // 前画面（マイナンバー収集依頼編集）のフォーム
        private VELRINIXExForm m_frmBackTo;

        /// <summary>
        /// These are the controls created in InitializeComponent. The four labels are children of
        /// pictureBox1, so their locations are relative to it rather than to the form.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIX.VELRINIXLabel lblTitle;
        private VELRINIX.VELRINIXLabel lblMessage1;
        private VELRINIX.VELRINIXLabel lblMessage2;
        private VELRINIX.VELRINIXLabel lblAttention1;
        private VELRINIX.VELRINIXImageButton btnMyNumberStateManage;
        private System.ComponentModel.Container components;

        #endregion メンバ変数

        #region プロパティ

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// 各項目を設定し、画面を表示します。
        /// </summary>
        /// <param name="strSessionId">セッションID</param>
        /// <param name="strTerminalAuthId">端末認証ID</param>
        /// <param name="frmBackTo">前画面</param>
        /// <returns>処理ステータス(TRUE:成功 FALSE:失敗)</returns>
        public bool Show1(String strSessionId, String strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            // A null or empty session ID returns false here, before any field is set or the form
            // is shown.
            if (string.IsNullOrEmpty(strSessionId))
            {
                return false;
            }

            // A null previous form leaves any earlier value of m_frmBackTo in place rather than
            // clearing it.
            if (frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }

            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            // Positioning is skipped for a null or disposed previous form, so the window opens at
            // its default place.
            if ((frmBackTo != null) && !frmBackTo.IsDisposed)
            {
                Point p = frmBackTo.Location;
                Location = p;
                // setLocation gets the value read back from Location after the assignment, not the
                // previous form's point itself.
                p = Location;

                setLocation(p);
            }

            // Activate after Show brings the window to the front with focus. True is returned only
            // on this path.
            Show();
            Activate();

            return true;
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// マイナンバー収集依頼状況管理画面を表示ボタン押下時処理。
        /// </summary>
        private void btnMyNumberStateManage_Click(object sender, EventArgs e)
        {
            // 自画面処理
            this.Hide();

            // This form is hidden rather than closed, so it stays alive while FBSPROP0100 holds it
            // as its previous form.
            FBSPROP0100 frmNext = new FBSPROP0100();

            frmNext.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }

        #endregion メソッド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0132()
        {
            // This stays false unless every step in the try completes. The finally block then
            // disposes the half-built form before the exception reaches the caller.
            bool bInitialized = false;

            try
            {
                //
                // Windows フォームデザイナ サポートに必要です。
                //
                InitializeComponent();

                // The images are loaded after InitializeComponent, which creates the button and
                // sets ImageNormal and ImageHover to null. Loading them earlier would hit a null
                // button or be overwritten.
                btnMyNumberStateManage.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqMgt.png"));
                btnMyNumberStateManage.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqMgtOv.png"));
                // The handler is attached here rather than in InitializeComponent, once per
                // instance.
                this.btnMyNumberStateManage.Click += new System.EventHandler(this.btnMyNumberStateManage_Click);

                bInitialized = true;
            }
            finally
            {
                if (bInitialized == false)
                {
                    this.Dispose(true);
                }
            }
        }

        #endregion コンストラクタ

        #region リソースの片付け

        /// <summary>
        /// コンポーネントを破棄します。
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, base.Dispose runs in finally, so the form's own cleanup
            // still happens if disposing components throws. The false path leaves components
            // alone.
            if ( disposing ) {
                try {
                	DisposeComponents();   
                } finally {
                    base.Dispose( disposing );
                }
            } else {
                base.Dispose( disposing );                
            }
        }
        

        #endregion リソースの片付け

        #region ユーザーコントロール作成コード
        /// <summary>
        /// デザイン サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() 
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0132));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.lblMessage1 = new VELRINIX.VELRINIXLabel();
            this.lblMessage2 = new VELRINIX.VELRINIXLabel();
            this.lblAttention1 = new VELRINIX.VELRINIXLabel();
            this.btnMyNumberStateManage = new VELRINIX.VELRINIXImageButton();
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
            this.pictureBox1.Controls.Add(this.lblMessage2);
            this.pictureBox1.Controls.Add(this.lblAttention1);
            this.pictureBox1.Location = new System.Drawing.Point(64, 200);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 140);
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
            this.lblTitle.TabIndex = 2;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "マイナンバー収集依頼　編集　完了";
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
            this.lblMessage1.TabIndex = 3;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "マイナンバー収集依頼の編集が完了しました。";
            //
            // lblMessage2
            //
            this.lblMessage2.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage2.Location = new System.Drawing.Point(21, 60);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.ReadOnly = true;
            this.lblMessage2.Size = new System.Drawing.Size(670, 12);
            this.lblMessage2.TabIndex = 99;
            this.lblMessage2.TabStop = false;
            this.lblMessage2.Text = "各収集対象者にメールが送信されます。";
            //
            // lblAttention1
            //
            this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(21, 85);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.ReadOnly = true;
            this.lblAttention1.Size = new System.Drawing.Size(670, 12);
            this.lblAttention1.TabIndex = 101;
            this.lblAttention1.TabStop = false;
            this.lblAttention1.Text = "※送信まで時間を要する場合があります。";
            //
            // btnMyNumberStateManage
            //
            this.btnMyNumberStateManage.AutoSize = true;
            this.btnMyNumberStateManage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMyNumberStateManage.BackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberStateManage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMyNumberStateManage.FlatAppearance.BorderSize = 0;
            this.btnMyNumberStateManage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberStateManage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberStateManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMyNumberStateManage.Image = ((System.Drawing.Image)(resources.GetObject("btnMyNumberStateManage.Image")));
            this.btnMyNumberStateManage.ImageHover = null;
            this.btnMyNumberStateManage.ImageInvalid = null;
            this.btnMyNumberStateManage.ImageNormal = null;
            this.btnMyNumberStateManage.Location = new System.Drawing.Point(60, 343);
            this.btnMyNumberStateManage.Margin = new System.Windows.Forms.Padding(0);
            this.btnMyNumberStateManage.Name = "btnMyNumberStateManage";
            this.btnMyNumberStateManage.Size = new System.Drawing.Size(138, 43);
            this.btnMyNumberStateManage.TabIndex = 92;
            this.btnMyNumberStateManage.UseVisualStyleBackColor = false;
            //
            // FBSPROP0132
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnMyNumberStateManage);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0132";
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
