/*
 * Lets the user pick a restore folder, confirm, and run restore, which returns a numeric code
 * where 0 means no error. Restore is called from the button handler and again when the background
 * worker completes; the worker path first checks the backup file list for missing files and asks
 * the user about them. Both paths share the same handling of the returned code. Any code other
 * than 0 is shown through displayError unless it is 9006 while the byte at m_p_bForceLogout is 1.
 * Codes 9006, 1132 and 1133 also close the form via closeSelf(true, 5). Other codes leave the form
 * open.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime;

namespace VELRINIX
{
	//***************************************************************************************************
	// 
	// 概　要：リストアを実施するフォーム
	// 説　明：リストアを実施するフォーム
	//***************************************************************************************************
	public partial class VELRINIXRestoreSettings3Form : VELRINIXExForm
	{
		#region Windows フォーム デザイナで生成されたコード 
		
		//フォーム ディレクタではフォーム作成プロセスをサポートするために必要とされます。
		//コード エディタを使って変更しないでください。
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXRestoreSettings3Form));
			this.label1 = new VELRINIXLabel();
			this.lblRestoreFolder = new VELRINIXLabel();
			this.bwRestoreFileList = new System.ComponentModel.BackgroundWorker();
			this.btnSelectFolder = new VELRINIXImageButton();
			this.btnRestore = new VELRINIXImageButton();
			this.btnPrev = new VELRINIXImageButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			this.SuspendLayout();

			//label1
			//
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(94, 117);
			this.label1.Name = "label1";
			this.label1.ReadOnly = true;
			this.label1.Size = new System.Drawing.Size(314, 14);
			this.label1.TabIndex = 0;
			this.label1.TabStop = false;
			this.label1.Text = "復元先のフォルダを選択してください。";
			//
			//txtRestoreFolder
			//
			this.lblRestoreFolder.BackColor = System.Drawing.Color.Transparent;
			this.lblRestoreFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblRestoreFolder.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblRestoreFolder.ForeColor = System.Drawing.Color.Black;
			this.lblRestoreFolder.Location = new System.Drawing.Point(94, 207);
			this.lblRestoreFolder.Name = "txtRestoreFolder";
			this.lblRestoreFolder.ReadOnly = true;
			this.lblRestoreFolder.Size = new System.Drawing.Size(490, 19);
			this.lblRestoreFolder.TabIndex = 1;
			this.lblRestoreFolder.TabStop = false;
			//
			//bwRestoreFileList
			//
			this.bwRestoreFileList.WorkerReportsProgress = true;
			this.bwRestoreFileList.WorkerSupportsCancellation = true;
			this.bwRestoreFileList.DoWork += this.bwRestoreFileList_DoWork;
			this.bwRestoreFileList.ProgressChanged += this.bwRestoreFileList_ProgressChanged;
			this.bwRestoreFileList.RunWorkerCompleted += this.bwRestoreFileList_RunWorkerCompleted;
			//
			//btnSelectFolder
			//
			this.btnSelectFolder.AutoSize = true;
			this.btnSelectFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSelectFolder.BackColor = System.Drawing.Color.White;
			this.btnSelectFolder.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSelectFolder.FlatAppearance.BorderSize = 0;
			this.btnSelectFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.btnSelectFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.btnSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelectFolder.Image = (System.Drawing.Image)resources.GetObject("btnSelectFolder.Image");
			this.btnSelectFolder.ImageHover = null;
			this.btnSelectFolder.ImageInvalid = null;
			this.btnSelectFolder.ImageNormal = null;
			this.btnSelectFolder.Location = new System.Drawing.Point(94, 137);
			this.btnSelectFolder.Margin = new System.Windows.Forms.Padding(0);
			this.btnSelectFolder.Name = "btnSelectFolder";
			this.btnSelectFolder.Size = new System.Drawing.Size(144, 43);
			this.btnSelectFolder.TabIndex = 45;
			this.btnSelectFolder.UseVisualStyleBackColor = false;
			this.btnSelectFolder.Click += this.btnSelectFolder_Click;
			//
			//btnRestore
			//
			this.btnRestore.AutoSize = true;
			this.btnRestore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnRestore.BackColor = System.Drawing.Color.Transparent;
			this.btnRestore.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRestore.Enabled = false;
			this.btnRestore.FlatAppearance.BorderSize = 0;
			this.btnRestore.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnRestore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnRestore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRestore.Image = (System.Drawing.Image)resources.GetObject("btnRestore.Image");
			this.btnRestore.ImageHover = null;
			this.btnRestore.ImageInvalid = null;
			this.btnRestore.ImageNormal = null;
			this.btnRestore.Location = new System.Drawing.Point(476, 273);
			this.btnRestore.Margin = new System.Windows.Forms.Padding(0);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(138, 43);
			this.btnRestore.TabIndex = 46;
			this.btnRestore.UseVisualStyleBackColor = false;
			this.btnRestore.Click += this.btnRestore_Click;
			//
			//btnPrev
			//
			this.btnPrev.AutoSize = true;
			this.btnPrev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPrev.BackColor = System.Drawing.Color.Transparent;
			this.btnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPrev.FlatAppearance.BorderSize = 0;
			this.btnPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrev.Image = (System.Drawing.Image)resources.GetObject("btnPrev.Image");
			this.btnPrev.ImageHover = null;
			this.btnPrev.ImageInvalid = null;
			this.btnPrev.ImageNormal = null;
			this.btnPrev.Location = new System.Drawing.Point(64, 273);
			this.btnPrev.Margin = new System.Windows.Forms.Padding(0);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(138, 43);
			this.btnPrev.TabIndex = 75;
			this.btnPrev.UseVisualStyleBackColor = false;
			this.btnPrev.Click += this.btnPrev_Click;
			//
			//pictureBox1
			//
			this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new System.Drawing.Point(64, 97);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(550, 170);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 76;
			this.pictureBox1.TabStop = false;
			//
			//VELRINIXRestoreSettings3Form
			//
			this.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
			this.ClientSize = new System.Drawing.Size(678, 420);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnRestore);
			this.Controls.Add(this.btnSelectFolder);
			this.Controls.Add(this.lblRestoreFolder);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Name = "VELRINIXRestoreSettings3Form";
			this.ShowIcon = true;
			this.FormClosed += this.VELRINIXRestoreSettings3Form_FormClosed;
			this.Load += this.VELRINIXRestoreSettings3Form_Load;
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		#endregion
		//*********************************************
		// イベント：ウィンドウがロードされた時
		// 
		//*********************************************
		private void VELRINIXRestoreSettings3Form_Load(System.Object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Closing does not wait for the worker, because CancelAsync only sets a cancellation
		/// request that the worker's DoWork side has to check.
		/// </summary>
		private void VELRINIXRestoreSettings3Form_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Only a running worker is asked to cancel. Its completion handler then sees
			// IsDisposed or Cancelled.
			if (null != bwRestoreFileList && bwRestoreFileList.IsBusy) {
				bwRestoreFileList.CancelAsync();
			}
		}

		/// <summary>
		/// The chosen path is stored in lblRestoreFolder, and btnRestore_Click restores only when
		/// that label's text is non-empty.
		/// </summary>
		private void btnSelectFolder_Click(System.Object sender, System.EventArgs e)
		{
			FolderBrowserDialog fdbCoping = null;
			
			fdbCoping = null;
			
			fdbCoping = new FolderBrowserDialog();
			fdbCoping.Description = "フォルダを指定してください。";
			fdbCoping.RootFolder = Environment.SpecialFolder.Desktop;
			//フォルダを作成ボタンを無効にする設定
			fdbCoping.ShowNewFolderButton = false;
			
			// Dismissing the dialog disables restore but leaves the previously chosen path in the
			// label.
			if (DialogResult.OK == fdbCoping.ShowDialog(this)) {
				lblRestoreFolder.Text = fdbCoping.SelectedPath;
				btnRestore.Enabled = true;
			} else {
				btnRestore.Enabled = false;
			}
		}
		
		
		private unsafe void btnRestore_Click(System.Object sender, System.EventArgs e)
		{
			int iMsg = 0;
			
			// パラメータチェック
			if (0 < lblRestoreFolder.TextLength) {
				// If no folder is set or the user declines, iMsg stays 0 and the handler returns
				// without any message.
				if (VELRINIXCommon.displayWarningConfirm(new string(Module1.getMessageText(1035)))) {
					// This path passes true to restore directly after the confirmation, without
					// the missing-file check used in the completion handler.
					iMsg = restore(true);
				}
			}
			
			if (0 == iMsg) {
				return;
			}
			
			//「認証エラー」、「タイムアウト」によるログアウトの場合、
			//エラーが出ないで画面を戻す
			if (9006 != iMsg || 1 != *(byte*)m_p_bForceLogout) {
				// Example: code 9006 with the force-logout byte at 1 skips this message but still
				// closes below. Code 9006 with the byte at 0 shows the message and then closes.
				// Code 1500 shows the message and the form stays open.
				VELRINIXCommon.displayError(iMsg);
			}
			
			if (9006 == iMsg) {
				//「認証エラー」「タイムアウト」によるログアウトの場合、
				//ログインウィンドウを表示し、メニューウィンドウを終了させる
				closeSelf(true, 5);
			} else if (1132 == iMsg) {
				//「リ接続にxxx回失敗しました。サーバへの接続をやめ、同時に現在のHDDレコーダ接続中の他クライアントの操作も禁止状態にします。」
				//ログインウィンドウを表示し、メニューウィンドウを終了させる
				closeSelf(true, 5);
			} else if (1133 == iMsg) {
				//リ接続に成功したが、同時に現在のHDDレコーダ接続中の他クライアントの操作も禁止状態にします。」
				//ログインウィンドウを表示し、メニューウィンドウを終了させる
				closeSelf(true, 5);
			}
			return;
		}


		private void bwRestoreFileList_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			if (IsDisposed) {
				return;
			}
		}

		//*********************************************
		// イベント：Conpleted
		// 
		//*********************************************
		private unsafe void bwRestoreFileList_RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// A form already disposed by the time the worker completes is left untouched.
			if (this.IsDisposed) {
			} else {
				int iMsg = 0;
				bool bRet = false;
				// bErrFlg combines both failure sources, a worker exception and a non-zero restore
				// result, so that one block handles showing the error and closing.
				bool bErrFlg = false;
				
				// 例外が発生した場合
				if (null != e.Error) {
					// The worker reports failures as an exception whose message is a numeric code.
					// A non-numeric message makes Convert.ToInt32 throw here.
					iMsg = Convert.ToInt32(e.Error.Message);
					bErrFlg = true;
				} else {
					// 処理がキャンセルされた場合
					if (e.Cancelled) {
						// A cancelled run closes the form without restoring or showing an error.
						closeSelf(false);
					} else {
						// If any listed file is missing, the user is asked to confirm, and the
						// answer is passed to restore. With none missing, restore gets false.
						if (checkNotExistFile()) {
							if (VELRINIXCommon.displayWarningConfirm(new string(Module1.getMessageText(1036)))) {
								bRet = true;
							} else {
								bRet = false;
							}
						} else {
							bRet = false;
						}
						// Example: with three listed files where the second is missing and the
						// user confirms, this call is restore(true). If the user declines, it is
						// restore(false).
						iMsg = restore(bRet);
						if (0 != iMsg) {
							bErrFlg = true;
						}
					}
				}
				
				if (bErrFlg) {
					//「認証エラー」、「タイムアウト」によるログアウトの場合、
					//エラーが出ないで画面を戻す
					if (9006 != iMsg || 1 != *(byte*)m_p_bForceLogout) {
						VELRINIXCommon.displayError(iMsg);
					}
					
					if (9006 == iMsg) {
						//「認証エラー」「タイムアウト」によるログアウトの場合、
						//ログインウィンドウを表示し、メニューウィンドウを終了させる
						closeSelf(true, 5);
					} else if (1132 == iMsg) {
						//「リ接続にxxx回失敗しました。サーバへの接続をやめ、同時に現在のHDDレコーダ接続中の他クライアントの操作も禁止状態にします。」
						//ログインウィンドウを表示し、メニューウィンドウを終了させる
						closeSelf(true, 5);
					} else if (1133 == iMsg) {
						//リ接続に成功したが、同時に現在のHDDレコーダ接続中の他クライアントの操作も禁止状態にします。」
						//ログインウィンドウを表示し、メニューウィンドウを終了させる
						closeSelf(true, 5);
					}
				}
				
				// The processing screen is hidden on every path once the form is not disposed,
				// including after closeSelf.
				hideProcessingScreen();
			}
		}
		
		
		
		/// <summary>
		/// Closes with false, the same closeSelf call a cancelled worker run makes.
		/// </summary>
		private void btnPrev_Click(System.Object sender, System.EventArgs e)
		{
			closeSelf(false);
		}
		
		/// <summary>
		/// Returns true when at least one entry in the backup file list fails
		/// Module1.isBackupFileExist. It returns false for an empty list.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool checkNotExistFile()
		{
			int iCount;
			bool bRet;
			
			bRet = false;
			// With no list loaded, no file counts as missing.
			if (null != m_p_cBackupFileList) {
				// The scan stops at the first missing file. The count is re-read on each pass.
				for (iCount = 0; iCount < Module1.getBackupFileListCount(m_p_cBackupFileList); iCount++) {
					if (!Module1.isBackupFileExist(Module1.getBackupFileListItem(m_p_cBackupFileList, iCount))) {
						bRet = true;
						break;
					}
				}
			}
			
			return bRet;
		}
	}
}
