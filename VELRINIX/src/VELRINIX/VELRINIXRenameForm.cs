/*
 * Holds a dialog for entering a new name for one item. Callers set the item, current name and
 * calling panel through the setters before showing it. On load the stored name goes into the text
 * box, and each edit decides whether the change button is enabled. The buttons either cancel,
 * clearing the exec flag and closing, or call exec and act on its nonzero result code. The getters
 * read the stored values back once the dialog is done.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime;
namespace VELRINIX
{
	//***************************************************************************************************
	// 
	// 概　要：名前を変更するためのダイアログを表示する
	// 説　明：名前を変更する際に表示する。
	//***************************************************************************************************
	public partial class VELRINIXRenameForm : VELRINIXExForm
	{
		//*********************************************
		// メソッド：アイテムを設定する。
		// 
		// パラメータ：
		//		[i]item		：リストビューアイテム
		// 戻り値：なし
		//*********************************************
		public void setItem(object item)
		{
			VELRINIXListViewItem cItem = default(VELRINIXListViewItem);
			
			cItem = ((VELRINIXListViewItem)(item));
			// A clone is stored, so later edits to the caller's item do not reach this form, and
			// getItem returns the copy. Casting a non-VELRINIXListViewItem throws here.
			this.m_item = cItem.Clone();
		}
		
		
		//*********************************************
		// メソッド：アイテムを取得する。
		// 
		// パラメータ：なし
		// 戻り値　　：リストビューアイテム
		//*********************************************
		public object getItem()
		{
			object functionReturnValue = null;
			
			functionReturnValue = this.m_item;
			return functionReturnValue;
		}
		
		
		//*********************************************
		// メソッド：ファイル名を設定する
		// 
		// パラメータ：
		//	[i]sFileName：ファイル名
		// 戻り値：なし
		//*********************************************
		public void setFileName(string sFileName)
		{
			// The old name is dropped first, so passing null leaves m_sFileName null instead of
			// keeping the earlier name.
			if ((null != this.m_sFileName)) {
				this.m_sFileName = null;
			}
			if ((null != sFileName)) {
				this.m_sFileName = sFileName;
			}
		}
		
		
		//*********************************************
		// メソッド：ファイル名を取得する
		// 
		// パラメータ：なし
		// 戻り値　　：ファイル名
		//*********************************************
		public string getFileName()
		{
			string functionReturnValue = null;
			
			functionReturnValue = this.m_sFileName;
			return functionReturnValue;
		}
		
		
		//*********************************************
		// メソッド：どのパネルから呼ばれたか
		// 
		// パラメータ
		//		[i]iFromControl	：どのパネルから呼ばれたか
		// 戻      ：なし
		//*********************************************
		public void setFromControl(int iFromControl)
		{
			//	どのフォームから呼ばれたか
			this.m_iFromControl = iFromControl;
		}
		
		
		//*********************************************
		// メソッド：どのパネルから呼ばれたか
		// 戻      ：どのパネルから呼ばれたか
		//*********************************************
		public int getFromControl()
		{
			int functionReturnValue = 0;
			
			//	どのフォームから呼ばれたか
			functionReturnValue = this.m_iFromControl;
			return functionReturnValue;
		}
		
		
		//*********************************************
		// メソッド：実行フラグを返す
		// 
		// パラメータ：なし
		// 戻り値　　：実行フラグ
		//	true		:実行した
		//	false		:実行していない
		//*********************************************
		[return: MarshalAs(UnmanagedType.U1)]
		public bool getExecFlg()
		{
			bool functionReturnValue = false;
			
			functionReturnValue = this.m_bExecFlg;
			return functionReturnValue;
		}
		
		#region Windows フォーム デザイナで生成されたコード 
		
		//フォーム ディレクタではフォーム作成プロセスをサポートするために必要とされます。
		//コード エディタを使って変更しないでください。
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXRenameForm));
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnChange = new VELRINIX.VELRINIXImageLabelButton();
			this.btnCancel = new VELRINIX.VELRINIXImageLabelButton();
			this.lblMessage = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			//
			//pnlBottom
			//
			this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(240, 239, 240);
			this.pnlBottom.Controls.Add(this.btnChange);
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 150);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(544, 62);
			this.pnlBottom.TabIndex = 53;
			//
			//btnChange
			//
			this.btnChange.BackColor = System.Drawing.Color.Transparent;
			this.btnChange.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChange.Image = (System.Drawing.Image)resources.GetObject("btnChange.Image");
			this.btnChange.Location = new System.Drawing.Point(403, 10);
			this.btnChange.Margin = new System.Windows.Forms.Padding(0);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(132, 43);
			this.btnChange.TabIndex = 18;
			this.btnChange.Click += this.btnChange_Click;
			//
			//btnCancel
			//
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Image = (System.Drawing.Image)resources.GetObject("btnCancel.Image");
			this.btnCancel.Location = new System.Drawing.Point(9, 10);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(132, 43);
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Click += this.btnCancel_Click;
			//
			//lblMessage
			//
			this.lblMessage.AutoSize = true;
			this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblMessage.Location = new System.Drawing.Point(30, 50);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(168, 36);
			this.lblMessage.TabIndex = 54;
			this.lblMessage.Text = "255文字以内\r\n使用不可文字（\\ / : * ? \" < > |）\r\n名前の先頭に（.）は使用できません";
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(30, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(107, 14);
			this.label1.TabIndex = 55;
			this.label1.Text = "名前変更　入力";
			//
			//txtFileName
			//
			this.txtFileName.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtFileName.Location = new System.Drawing.Point(33, 110);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(490, 19);
			this.txtFileName.TabIndex = 56;
			this.txtFileName.TextChanged += this.txtFileName_TextChanged;
			this.txtFileName.KeyDown += this.txtFileName_KeyDown;
			//
			//VELRINIXRenameForm
			//
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(544, 212);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.pnlBottom);
			this.MaximumSize = new System.Drawing.Size(560, 250);
			this.MinimumSize = new System.Drawing.Size(560, 250);
			this.Name = "VELRINIXRenameForm";
			this.ShowIcon = true;
			this.Load += this.VELRINIXRenameForm_Load;
			this.KeyDown += this.VELRINIXRenameForm_KeyDown;
			this.pnlBottom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		#endregion
		//*********************************************
		// イベント：ウィンドウがロードされた時
		// 
		//*********************************************
		private void VELRINIXRenameForm_Load(System.Object sender, System.EventArgs e)
		{
			// The box is filled only for a non-empty name; setFileName must be called before the
			// form loads for the name to appear.
			if (null != m_sFileName && 0 < m_sFileName.Length) {
				txtFileName.Text = m_sFileName;
			}
		}

		private void txtFileName_TextChanged(System.Object sender, System.EventArgs e)
		{
			// Enabled only for a non-empty name that is not made solely of ASCII spaces and
			// differs from the stored name; e.g. stored "a.txt": typing "a.txt" or "   " disables,
			// "b.txt" enables. A null stored name compares unequal to any text, so any non-blank
			// entry enables.
			if (0 < txtFileName.Text.Length && !Regex.IsMatch(txtFileName.Text, "^ +$") && 0 != string.Compare(m_sFileName, txtFileName.Text)) {
				btnChange.Enabled = true;
			} else {
				btnChange.Enabled = false;
			}
		}

		private void btnCancel_Click(System.Object sender, System.EventArgs e)
		{
			cancel();
		}
		
		private unsafe void btnChange_Click(System.Object sender, System.EventArgs e)
		{
			int iRet = 0;

			iRet = exec();

			// A zero result ends the handler here, with no error display and no closing from this
			// method.
			if (0 == iRet) {
				return;
			}

			//「認証エラー」、「タイムアウト」によるログアウトの場合、
			//エラーが出ないで画面を戻す
			if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout) {
				// Reached for every nonzero code except 9006 when the byte at m_p_bForceLogout is
				// 1; e.g. 9006 with that byte at 0 still shows the error before the form closes
				// below.
				VELRINIXCommon.displayError(iRet);
			}
			
			// Codes 9006, 1132 and 1133 all close with closeSelf(true, 5); any other nonzero code
			// only shows its error and leaves the dialog open for another attempt.
			if (9006 == iRet) {
				//「認証エラー」「タイムアウト」によるログアウトの場合、
				//ログインウィンドウを表示し、メニューウィンドウを終了させる
				closeSelf(true, 5);
			} else if (1132 == iRet) {
				//「リ接続にxxx回失敗しました。サーバへの接続をやめ、同時に現在のHDDレコーダ接続中の他クライアントの操作も禁止状態にします。」
				//ログインウィンドウを表示し、メニューウィンドウを終了させる
				closeSelf(true, 5);
			} else if (1133 == iRet) {
				//リ接続に成功したが、同時に現在のHDDレコーダ接続中の他クライアントの操作も禁止状態にします。」
				//ログインウィンドウを表示し、メニューウィンドウを終了させる
				closeSelf(true, 5);
			}
			return;
		}
		
		
		private void VELRINIXRenameForm_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		
		private void txtFileName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int Ret = 0;
			
			Ret = 0;
			return;
		}
		
		private void cancel()
		{
			// Clearing the flag makes getExecFlg report false to the caller after a cancel.
			m_bExecFlg = false;
			
			// フォームを表示しない 
			closeSelf(false);
		}
	}
}
