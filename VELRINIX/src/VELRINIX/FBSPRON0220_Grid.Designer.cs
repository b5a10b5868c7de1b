namespace VELRINIX
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Runtime.ExceptionServices;

	// グループ検索画面
	
	public class FBSPRON0220_Grid : FBSPRON0000_GridBase 
	{
		private System.ComponentModel.Container components = null;
		
		public FBSPRON0220_Grid() {
        	try {
				InitializeComponent();

				this.m_Grid.AddCol("選択", 60, typeof(Bratadex.CGridCellCheckBox));
				this.m_Grid.AddCol("グループ名", 403, typeof(Bratadex.CGridCellTextBox));
				this.m_Grid.Grid.Cols[0].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

				this.m_Grid.Grid.ColHeight = 0;
				this.m_Grid.Grid.RowHeight = 30;

				Size oContainerSize = this.Size;
				oContainerSize.Width -= 18;
				this.m_Grid.CreateContainer(this.pnlGrid);
				this.m_Grid.SetSizeAndPosition(new Point(0, 0), oContainerSize);

				this.Layout(0);

			} catch {
				this.Dispose(true);
				throw;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					if (components != null) {
						components.Dispose();
					}
				} finally {
					base.Dispose(disposing);
				}
			} else {
				base.Dispose(disposing);
			}
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent() 
		{
			this.SuspendLayout();

			// 
			// FBSPRON0220_Grid
			// 
			System.Drawing.SizeF designSize = new System.Drawing.SizeF(6, 12);
			this.AutoScaleDimensions = designSize;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "FBSPRON0220_Grid";
			
			this.ResumeLayout(false);
		}
		#endregion

	}
}
