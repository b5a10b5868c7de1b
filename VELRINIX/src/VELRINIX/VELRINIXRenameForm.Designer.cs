using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime;
namespace VELRINIX
{
	public partial class VELRINIXRenameForm : VELRINIXExForm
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
		
		private System.Windows.Forms.Panel pnlBottom;
		private VELRINIXImageLabelButton btnCancel;
		private VELRINIXImageLabelButton btnChange;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtFileName;
		public VELRINIXRenameForm() : base()
		{
			//この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
			
			// フィールドのデフォルトを初期化 
			//
			this.m_item = null;
			this.m_sFileName = null;
			this.m_iFromControl = 0;
			this.m_bExecFlg = false;
			
			// ボタン・イメージの設定
			//
			this.btnCancel.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel2.png"));
			this.btnCancel.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel2Over.png"));
			this.btnChange.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnChange2.png"));
			this.btnChange.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnChange2Over.png"));
			this.btnChange.ImageInvalid = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnChange2Invalid.png"));
		}
		
		// コンポーネントを上書きしてコンポーネント一覧をクリーンアップ 
		private void releaseResources()
		{
			if (this.components != null) {
				((IDisposable)components).Dispose();
			}
		}
		#region Accessor
		
		//--------------------------
		//デフォルト
		//--------------------------
		private object m_item;
		private string m_sFileName;
		private int m_iFromControl;
		private bool m_bExecFlg;
		
		#endregion
	}
}
