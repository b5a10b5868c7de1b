using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime;
namespace VELRINIX
{
	public partial class VELRINIXRestoreSettings3Form : VELRINIXExForm
	{
		//フォームは、Dispose を使用してコンポーネント一覧をクリーンアップします。
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				try {
					this.releaseResources();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.Container components;

		//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更できます。  
		//コード エディタを使って変更しないでください。
		
		private VELRINIXLabel label1;
		private VELRINIXLabel lblRestoreFolder;
		private System.ComponentModel.BackgroundWorker bwRestoreFileList;
		private VELRINIXImageButton btnSelectFolder;
		private VELRINIXImageButton btnRestore;
		private VELRINIXImageButton btnPrev;
		private System.Windows.Forms.PictureBox pictureBox1;
		public unsafe VELRINIXRestoreSettings3Form(string p_sFromFileId, string p_sFromFilePath, char chFolderFlg, string p_sTargetDate) : base()
		{
			//この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
			
			this.m_p_sFromFileId = null;
			this.m_p_sFromFilePath = null;
			this.m_chFolderFlg = '\0';
			this.m_p_sTargetDate = null;
			
			//自身のフォーム番号
			this.m_iFormGroup = 1;
			
			this.m_p_cBackupFileList = null;
			this.m_p_sFromFileId = p_sFromFileId;
			this.m_p_sFromFilePath = p_sFromFilePath;
			this.m_chFolderFlg = chFolderFlg;
			this.m_p_sTargetDate = p_sTargetDate;
			
			this.btnRestore.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonRestore.png"));
			this.btnRestore.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonRestoreOver.png"));
			this.btnPrev.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
			this.btnPrev.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
			this.btnSelectFolder.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSelectFolder.png"));
			this.btnSelectFolder.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSelectFolderOver.png"));
		}
		
		// コンポーネントを上書きしてコンポーネント一覧をクリーンアップ 
		private unsafe void releaseResources()
		{
			this.m_p_sFromFileId = null;
			this.m_p_sFromFilePath = null;
			this.m_chFolderFlg = '\0';
			this.m_p_sTargetDate = null;
			if (null != m_p_cBackupFileList) {
				Module1.deleteBackupFileList(this.m_p_cBackupFileList, 1);
				this.m_p_cBackupFileList = null;
			}
			if (this.components != null) {
				((IDisposable)components).Dispose();
			}
		}
		#region Accessor
		
		
		//*************************************************************************************
		// 	フォームのデフォルト値
		//*************************************************************************************
		private string m_p_sFromFileId;
		private string m_p_sFromFilePath;
		private char m_chFolderFlg;
		private string m_p_sTargetDate;
		private unsafe BackupFileList* m_p_cBackupFileList;
		
		#endregion
	}
}
