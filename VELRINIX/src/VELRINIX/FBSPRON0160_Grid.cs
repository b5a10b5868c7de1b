/*
 * Five-column grid on top of FBSPRON0000_GridBase: an icon-and-text name column, a text column and
 * three centered label columns, with 30-pixel rows. The constructor adds the columns, creates the
 * grid's container on the inherited panel, sizes it and lays out zero rows. SettingHide switches
 * between two column-width sets.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Bratadex;

namespace VELRINIX {
	/// <summary>保存期限取得ツール グリッド</summary>
	public class FBSPRON0160_Grid : FBSPRON0000_GridBase {

		/// <summary>コンポーネント</summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Starts false, which matches the widths passed to AddCol, so GridLayout need not run in
		/// the constructor.
		/// </summary>
		private bool m_bSettingHide;

		/// <summary>列幅のレイアウト</summary>
		private void GridLayout() {
			// Assumes the five columns added in the constructor exist. When hidden, columns 3 and
			// 4 shrink to width 0 and the first three widen from 165/170/95 to 251/271/100.
			if (false == SettingHide) {
				Grid.Cols[0].Width = 165;//アイコン+ファイル名
				Grid.Cols[1].Width = 170;//場所
				Grid.Cols[2].Width = 95;//最終保存
				Grid.Cols[3].Width = 95;//カウント開始日
				Grid.Cols[4].Width = 95;//自動削除見込み日
			} else {
				Grid.Cols[0].Width = 251;//アイコン+ファイル名
				Grid.Cols[1].Width = 271;//場所
				Grid.Cols[2].Width = 100;//最終保存
				Grid.Cols[3].Width = 0;//カウント開始日
				Grid.Cols[4].Width = 0;//自動削除見込み日
			}
		}
		/// <summary>詳細設定(ヘッダー非表示)</summary>
		public bool SettingHide {
			get {
				return m_bSettingHide;
			}
			set {
				m_bSettingHide = value;
				GridLayout();
			}
		}
		/// <summary>Constructor</summary>
		public FBSPRON0160_Grid() {
			bool bCreate = false;
			try {
				InitializeComponent();

				m_Grid.AddCol("ファイル名" , 165, typeof(CGridCellIconTextBox));
				m_Grid.AddCol("場所"		, 170, typeof(CGridCellTextBox));
				m_Grid.AddCol("最終保存日時", 95, typeof(CGridCellLabel));
				m_Grid.AddCol("カウント開始日", 95, typeof(CGridCellLabel));
				m_Grid.AddCol("自動削除予定日", 95, typeof(CGridCellLabel));

				m_Grid.Grid.Cols[2].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				m_Grid.Grid.Cols[0x03].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				m_Grid.Grid.Cols[4].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				m_Grid.Grid.RowHeight = 30;
				// パネルサイズ変更
				Point point;
				Size size = Size;
				size.Width = size.Width - 18;
				// From here on the base class's resize handler acts, since the container now
				// exists. The inherited 500x166 size gives a 482x166 grid.
				m_Grid.CreateContainer(pnlGrid);
				point = new Point(0, 0);
				m_Grid.SetSizeAndPosition(point, size);
				// Composes and lays out zero rows, which also raises ValueChanged during
				// construction, before any outside handler can be attached.
				Layout(0);
				bCreate = true;
			} finally {
				if (false == bCreate) {
					base.Dispose(true);
				}
			}
		}
		/// <summary>リソースの後始末</summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) {
			if (bDisposing) {
				try {
					if (null != components) {
						components.Dispose();
					}
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}

		/// <summary>コンポーネントの初期化</summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// FBSPRON0160_Grid
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "FBSPRON0160_Grid";
			this.ResumeLayout(false);
		}
	}
}
