/*
 * A nearly empty form derived from VELRINIXExForm: it sets a 284x261 client area and form group 2,
 * and it disposes itself and rethrows if setup fails.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace VELRINIX
{
	/**
	 * 詳細検索フォーム
	 */
	public class VELRINIXAdvancedSearchForm : VELRINIXExForm
	{
		#region 内部変数

		private Container components;

		#endregion
		
		/**
		 * コンストラクタ
		 */
		public VELRINIXAdvancedSearchForm()
		{
			try
			{
				InitializeComponent();
				
				this.m_iFormGroup = 2;
	
			}
			catch
			{
				this.Dispose(true);

				throw;
			}
		}

		/**
		 * コンポーネントの初期化
		 */
		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 261);
			this.Name = "VELRINIXAdvancedSearchForm";
			this.ResumeLayout(false);
		}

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
					// The finally block makes sure the base disposal runs even if disposing the
					// container throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
