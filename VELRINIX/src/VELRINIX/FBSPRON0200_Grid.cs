namespace VELRINIX
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Runtime.ExceptionServices;
	using VELRINIX.AutoDel;

	// 通知先グリッド（事前メール通知設定画面・通知先追加画面）

	public class FBSPRON0200_Grid : FBSPRON0000_GridBase
	{
		private System.ComponentModel.Container components = null;
		private GridMode m_eGridMode;

		/// <summary>
		/// Reference lists the recipients with a delete check; Selection lists the address book
		/// with a select check. The columns are the same: name, address, check.
		/// </summary>
		public GridMode GridMode {
			get {
				return m_eGridMode;
			}
			set {
				m_eGridMode = value;
				this.m_Grid.Grid.Cols[2].Text = (GridMode.Selection == value) ? "選択" : "削除";
			}
		}

		public FBSPRON0200_Grid() {
			try {
				InitializeComponent();

				this.m_Grid.AddCol("名前", 150, typeof(Bratadex.CGridCellTextBox));
				this.m_Grid.AddCol("メールアドレス", 209, typeof(Bratadex.CGridCellTextBox));
				this.m_Grid.AddCol("削除", 40, typeof(Bratadex.CGridCellCheckBox));
				this.m_Grid.Grid.Cols[2].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

				this.m_Grid.Grid.RowHeight = 30;

				Size oContainerSize = this.Size;
				oContainerSize.Width -= 18;
				this.m_Grid.CreateContainer(this.pnlGrid);
				this.m_Grid.SetSizeAndPosition(new Point(0, 0), oContainerSize);

				this.m_eGridMode = GridMode.Reference;
				this.Layout(0);

			} catch {
				this.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// An address-book entry with several mail addresses takes one row per address; the name
		/// is shown on the first of them only, so the rows of one entry read as one block.
		/// </summary>
		public void SetCellBindingRowData(int nRealRow, int nAdrIdIndex, int nItemIndex, int nItemCount) {
			Bratadex.CGridRow row = this.GetRow(nRealRow);
			if (null == row) {
				return;
			}
			if (0 < nItemIndex) {
				row.Cell[0].Ctrl.Text = "";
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
			// FBSPRON0200_Grid
			// 
			System.Drawing.SizeF designSize = new System.Drawing.SizeF(6, 12);
			this.AutoScaleDimensions = designSize;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "FBSPRON0200_Grid";

			this.ResumeLayout(false);
		}
		#endregion

	}
}
