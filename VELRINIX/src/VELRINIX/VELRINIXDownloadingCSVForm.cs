/*
 * Shows a small dialog for CSV output that switches among three displays: in progress, finished
 * and failed. On Load, dispScreen(1) sets the in-progress display, and the caller later moves it
 * on with changeScreen, which also goes through dispScreen. dispScreen stores the shown mode in
 * m_iScreenMode. The closing handler and the single button both read that stored mode: while it is
 * 1 the dialog refuses to close and the button only minimizes it, and for any other value the
 * button closes it. The screen key is only held for the caller through setScreenKey and
 * getScreenKey.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// CSV出力中のダウンロードフォーム
	/// </summary>
	public class VELRINIXDownloadingCSVForm : VELRINIXExForm
	{
		/// <summary>
		/// dispScreen swaps this image between the animated loading GIF in mode 1 and a still PNG
		/// in modes 2 and 3.
		/// </summary>
		private System.Windows.Forms.PictureBox picDownloading;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel pnlBottom;
		/// <summary>
		/// This is the only button, and both its images and its action depend on the mode: it
		/// minimizes while running and closes afterwards.
		/// </summary>
		private VELRINIXImageLabelButton btnProcess;
		private System.Windows.Forms.Label lblMessage2;
        private System.Windows.Forms.Label lblMessage3;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region フォーム変数
		//画面識別キー
		private String m_sScreenKey;
		// 0 - 初期値 1 - 実行中、2 - 完了、 3 - 失敗
		private int m_iScreenMode;
		/// <summary>changeScreenに渡す画面モード</summary>
		public enum Screen { PROCESSING = 1, RESULTE_COMPLETE = 2, RESULTE_ERROR = 3 }
		#endregion

		#region VELRINIXDownloadingCSVForm フォーム作成
		/// <summary>
		/// 初期化
		/// </summary>
		public VELRINIXDownloadingCSVForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			m_sScreenKey = null;
			// 0 means no display has been chosen yet, and Load replaces it with 1 before the form
			// is first shown.
			m_iScreenMode = 0;

			m_bHideControlBox = true;
		}

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region フォーム変数メソッド

		/// <summary>
		/// 画面格納データをセットする
		/// </summary>
		public void setScreenKey(String sScreenKey)
		{
			m_sScreenKey = sScreenKey;
		}

		/// <summary>
		/// 画面格納データを取得する
		/// </summary>
		/// <returns></returns>
		public String getScreenKey()
		{
			return m_sScreenKey;
		}
		#endregion

		/// <summary>
		/// 表示画面の変更
		/// 1 - 実行中、2 - 完了、3 - 失敗
		/// </summary>
		public void changeScreen(int iScreenMode)
		{
			// Pass the int value of a Screen member, such as (int)Screen.RESULTE_COMPLETE for 2.
			// Load calls dispScreen(1), so a call made before the form is first shown is
			// overwritten when it loads.
			dispScreen(iScreenMode);
		}
	
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXDownloadingCSVForm));
			this.picDownloading = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnProcess = new VELRINIX.VELRINIXImageLabelButton();
			this.lblMessage2 = new System.Windows.Forms.Label();
			this.lblMessage3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picDownloading)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// picDownloading
			// 
			this.picDownloading.Image = ((System.Drawing.Image)(resources.GetObject("picDownloading.Image")));
			this.picDownloading.Location = new System.Drawing.Point(152, 100);
			this.picDownloading.Name = "picDownloading";
			this.picDownloading.Size = new System.Drawing.Size(80, 80);
			this.picDownloading.TabIndex = 1;
			this.picDownloading.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(12, 30);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(360, 16);
			this.lblTitle.TabIndex = 2;
			this.lblTitle.Text = "CSV出力中";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(240)))));
			this.pnlBottom.Controls.Add(this.btnProcess);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 220);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(384, 62);
			this.pnlBottom.TabIndex = 56;
			// 
			// btnProcess
			// 
			this.btnProcess.BackColor = System.Drawing.Color.Transparent;
			this.btnProcess.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnProcess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnProcess.Image = ((System.Drawing.Image)(resources.GetObject("btnProcess.Image")));
			this.btnProcess.ImageHover = null;
			this.btnProcess.ImageInvalid = null;
			this.btnProcess.ImageNormal = null;
			this.btnProcess.Location = new System.Drawing.Point(81, 12);
			this.btnProcess.Margin = new System.Windows.Forms.Padding(0);
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.Size = new System.Drawing.Size(222, 37);
			this.btnProcess.TabIndex = 18;
			this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
			// 
			// lblMessage2
			// 
			this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblMessage2.Location = new System.Drawing.Point(12, 70);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.Size = new System.Drawing.Size(360, 16);
			this.lblMessage2.TabIndex = 58;
			this.lblMessage2.Text = "※保存先への反映に時間がかかることがございます。";
			this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMessage3
			// 
			this.lblMessage3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblMessage3.ForeColor = System.Drawing.Color.Red;
			this.lblMessage3.Location = new System.Drawing.Point(12, 192);
			this.lblMessage3.Name = "lblMessage3";
			this.lblMessage3.Size = new System.Drawing.Size(360, 16);
			this.lblMessage3.TabIndex = 59;
			this.lblMessage3.Text = "処理が完了してもこの画面は自動的に閉じませんのでご注意ください。";
			this.lblMessage3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// VELRINIXDownloadingCSVForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 282);
			this.Controls.Add(this.lblMessage3);
			this.Controls.Add(this.lblMessage2);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.picDownloading);
			this.Name = "VELRINIXDownloadingCSVForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXDownloadingCSVForm_FormClosing);
			this.Load += new System.EventHandler(this.VELRINIXDownloadingCSVForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.picDownloading)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region VELRINIXDownloadingCSVForm フォームイベントメソッド
        /// <summary>
        /// 終了が押下された場合
        /// </summary>
        private void VELRINIXDownloadingCSVForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In mode 1 every close request that raises FormClosing is cancelled, so the dialog
            // stays up during output. Modes 2 and 3 let it close.
            if (1 == m_iScreenMode)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region VELRINIXDownloadingCSVForm 画面イベント

        #region 画面Load時
        /// <summary>
		/// 画面Load時
		/// </summary>
		private void VELRINIXDownloadingCSVForm_Load(object sender, EventArgs e)
		{
			//実行中画面を表示
			dispScreen(1);
		}

		#endregion

		#region プロセス実行中「最小化」ボタン
		/// <summary>
		/// 「最小化」「閉じる」ボタン押下時イベント
		/// </summary>
		private void btnProcess_Click(object sender, System.EventArgs e)
		{
            // This is the same mode test as the closing handler, so while running, minimizing is
            // the only way to get the dialog out of the way.
            if (1 == m_iScreenMode)
            {
                this.WindowState = FormWindowState.Minimized;
            }
            else
            {
                // Reached for modes 2 and 3, and also for any other value a caller stored through
                // changeScreen.
                closeSelf();
            }
		}
		#endregion

		#endregion

		#region VELRINIXDownloadingCSVForm 画面制御ロジック

		#region 画面表示初期処理 
		/// <summary>
		/// 画面表示初期処理 
		/// </summary>
		private void dispScreen(int iScreenMode)
		{
			// Each branch sets the title, the visibility of both extra messages, the picture and
			// all three button images together, so no part is left over from the previous display.
			if (1 == iScreenMode)
			{
				lblTitle.Text = "CSV出力中";
				this.lblMessage2.Visible = false;
                picDownloading.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgLoading.gif"));
                this.lblMessage3.Visible = false;
                btnProcess.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnBackgroundContinuation.png"));
                btnProcess.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnBackgroundContinuation.png"));
                btnProcess.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnBackgroundContinuationOver.png"));
			}
			else if (2 == iScreenMode)
			{
				lblTitle.Text = "パソコン内での保存処理を開始します。";
				this.lblMessage2.Visible = true;
                picDownloading.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgLoading.png"));
                this.lblMessage3.Visible = true;
                btnProcess.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClosePart2.png"));
                btnProcess.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClosePart2.png"));
                btnProcess.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClosePart2Over.png"));
                // The control box is turned on only here and in mode 3, and mode 1 does not turn
                // it off again.
                this.ControlBox = true;
            }
			else if (3 == iScreenMode)
			{
				lblTitle.Text = "CSV出力に失敗しました。";
				this.lblMessage2.Visible = false;
                picDownloading.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgLoading.png"));
                this.lblMessage3.Visible = true;
                btnProcess.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClosePart2.png"));
                btnProcess.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClosePart2.png"));
                btnProcess.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClosePart2Over.png"));
                this.ControlBox = true;
            }

            // The mode is stored even when the value matches no branch. For example,
            // changeScreen(5) leaves the controls as they were but sets the mode to 5, so closing
            // becomes allowed and the button closes instead of minimizing.
            this.m_iScreenMode = iScreenMode;
        }
        #endregion

        #endregion
    }
}
