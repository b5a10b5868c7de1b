/*
 * Hosts one CGridSingle grid inside a panel and passes its row-layout and row-command events
 * outward as GridRowLayouted and GridRowCommanded, with this control as the sender. When CellClick
 * is on and a checkbox column exists, a cell click toggles that row's checkbox. Checked rows are
 * then painted pale red, and unchecked rows get alternating stripes. Derived grids add their
 * columns and create the grid's container on pnlGrid; until that container exists, resizing does
 * nothing. Layout(n) builds n rows, lays them out, then raises ValueChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Bratadex;
using Bratadex.Message;

namespace VELRINIX {
	/// <summary>グリッド コントロール</summary>
	public class FBSPRON0000_GridBase : UserControl {

		/// <summary>コンポーネント</summary>
		private System.ComponentModel.Container components = null;
		/// <summary>グリッドを載せるパネル</summary>
		protected Panel pnlGrid;
		/// <summary>グリッド</summary>
		protected CGridSingle m_Grid;
		/// <summary>チェックボックスが付いたセル</summary>
		protected bool m_bCellClick;
		/// <summary>チェックボックスの列番号</summary>
		protected int m_nCheckBoxCol;
		/// <summary>Layout() をコールした後に登場するイベントです</summary>
		public event GridRowLayoutedHandler GridRowLayouted;
		/// <summary>ボタンのクリックイベントを通知するためのイベントを登録します</summary>
		public event GridRowCommandedHandler GridRowCommanded;
		/// <summary>選択された行が変更されたイベントを登録します</summary>
		public event EventHandler ValueChanged;

		/// <summary>行を構成してレイアウトします</summary>
		public virtual void Layout(int nRowDataCount) {
			// Rows must be composed for the new count before the layout pass. ValueChanged is
			// raised only after both steps, with this control as sender.
			m_Grid.ComposeRows(nRowDataCount);
			m_Grid.Layout();
			raise_ValueChanged(this, new EventArgs());
		}

		/// <summary>指定したインデックスの行取得</summary>
		/// <param name="nRealRow"></param>
		public CGridRow GetRow(int nRealRow) {

			// Linear search over the grid's rows by RealRow. The first match wins, and null is
			// returned when no row carries that index, so callers must check for null.
			for (int i = 0; i < Grid.Rows.Count; ++i) {
				if (Grid.Rows[i].RealRow == nRealRow) {
					return Grid.Rows[i];
				}
			}
			return null;
		}

		/// <summary>一番下へスクロール</summary>
		public void ScrollToBottom() {
			m_Grid.ScrollToBottom();
		}

		/// <summary>背景色の取得</summary>
		protected Color GetBackColor(int nRowIndex) {
			// white or 238,247,248
			Color clrBackColor = Color.White;
			// Even indexes get the tinted stripe and odd ones white: row 0 gives (238,247,248),
			// row 1 white, row 2 tinted again.
			if ((nRowIndex % 2) == 0) {
				clrBackColor = Color.FromArgb(238, 247, 248);
			} else {
				clrBackColor = Color.FromArgb(255, 255, 255);
			}
			return clrBackColor;
		}
		/// <summary>OnGridRowLayouted() イベント発生</summary>
		/// <param name="value0"></param>
		/// <param name="value1"></param>
		protected void raise_GridRowLayouted(object value0, CGridRowLayoutedEventArgs value1) {
			// The null check skips raising when nobody has subscribed; the other raise_ helpers
			// follow the same pattern.
			if (null != GridRowLayouted) {
				GridRowLayouted(value0, value1);
			}
		}

		/// <summary>OnGridRowCommanded() イベント発生</summary>
		/// <param name="value0"></param>
		/// <param name="value1"></param>
		protected void raise_GridRowCommanded(object value0, CGridRowCommandedEventArgs value1) {
			if (null != GridRowCommanded) {
				GridRowCommanded(value0, value1);
			}
		}
		/// <summary>OnValueChanged() イベント発生</summary>
		/// <param name="value0"></param>
		/// <param name="value1"></param>
		protected void raise_ValueChanged(object value0, EventArgs value1) {
			if (null != ValueChanged) {
				ValueChanged(value0, value1);
			}
		}
		/// <summary>サイズ変更</summary>
		protected void Ctrl_OnResize(object sender, System.EventArgs e) {
			if (null == m_Grid.Grid.GridContainer) return; // autoscaling (Mono's font metrics) resizes before the derived grid made its container
			// グリッドサイズ変更
			Size size = Size;
			// The grid is placed at the origin with the control's width minus 18 pixels, while the
			// panel takes the full size. For the default 500x166 that is a 482x166 grid in a
			// 500x166 panel.
			size.Width = size.Width - 18;
			Point point = new Point(0, 0);
			m_Grid.SetSizeAndPosition(point, size);
			// パネルサイズ変更
			size = Size;
			pnlGrid.Size = size;
		}
		/// <summary>GridRowLayouted イベント ハンドラ</summary>
		protected void Grid_OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e) {
			// Subscribers run before the alignment and coloring below. Any TextAlign they set on
			// label cells, or any BackColor in checkbox mode, is overwritten afterwards.
			raise_GridRowLayouted(this, e);
			//*****************************************
			// セルラベルの位置調整
			//*****************************************
			for (int i = 0; i < e.RowLayouted.Cell.Count; ++i) {
				// Exact type comparison, so only cells whose control is exactly CGridCellLabel are
				// centered, not subclasses.
				if (e.RowLayouted.Cell[i].Ctrl.GetType() == typeof(CGridCellLabel)) {
					(e.RowLayouted.Cell[i].Ctrl as CGridCellLabel).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				}
			}
			//*****************************************
			// チェック状態による背景色変更
			//*****************************************
			if (m_bCellClick) {
				// m_nCheckBoxCol is valid here because SetCellClick sets m_bCellClick to true only
				// after finding a checkbox column.
				if ((e.RowLayouted.Cell[m_nCheckBoxCol].Ctrl as CGridCellCheckBox).CheckBox.Checked) {
					// ペールモダン色
					Color clrBackColor = Color.FromArgb(255, 234, 234);
					for (int i = 0; i < e.RowLayouted.Cell.Count; ++i) {
						e.RowLayouted.Cell[i].Ctrl.BackColor = clrBackColor;
					}
				} else {
					// 標準
					Color clrBackColor = GetBackColor(e.RowLayouted.VirtualRow);
					for (int i = 0; i < e.RowLayouted.Cell.Count; ++i) {
						e.RowLayouted.Cell[i].Ctrl.BackColor = clrBackColor;
					}
				}
			}
		}
		/// <summary>GridRowCommanded イベント ハンドラ</summary>
		protected void Grid_OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e) {
			// A plain cell click only flips the row's checkbox and is not forwarded to
			// GridRowCommanded subscribers. With CellClick off it is ignored entirely.
			if (GridRowCommand.CellClicked == e.Command) {
				if (m_bCellClick) {
					CGridCellCheckBox objCheckBox = e.RowCommanded.Cell[m_nCheckBoxCol].Ctrl as CGridCellCheckBox;
					if (objCheckBox.CheckBox.Checked == false) {
						objCheckBox.CheckBox.Checked = true;
					} else {
						objCheckBox.CheckBox.Checked = false;
					}
				}
			} else {
				// Other commands go to subscribers first. Then, in checkbox mode, the whole row is
				// recolored from the checkbox state as it stands after they ran.
				raise_GridRowCommanded(this, e);
				if (m_bCellClick) {
					Color clrBackColor = Color.White;
					if ((e.RowCommanded.Cell[m_nCheckBoxCol].Ctrl as CGridCellCheckBox).CheckBox.Checked) {
						// ペールモダン色
						clrBackColor = Color.FromArgb(255, 234, 234);
					} else {
						// 標準
						clrBackColor = GetBackColor(e.RowCommanded.VirtualRow);
					}
					for (int i = 0; i < e.RowCommanded.Cell.Count; ++i) {
						e.RowCommanded.Cell[i].Ctrl.BackColor = clrBackColor;
					}
				}
			}
		}

		/// <summary>マスターグリッド</summary>
		public CGrid Grid {
			get {
				// Exposes the inner CGrid of m_Grid, through which Cols and Rows are reached.
				return m_Grid.Grid;
			}
		}
		/// <summary>チェックボックスが付いた列があるグリッドは true</summary>
		public bool CellClick {
			get {
				return m_bCellClick;
			}
			set {
				// Setting true only takes effect if a checkbox column already exists, so assign it
				// after the columns are added.
				SetCellClick(value);
			}
		}
		/// <summary>コンストラクター</summary>
		public FBSPRON0000_GridBase() {
			// bCreate stays false if anything below throws; the finally block then disposes the
			// base control before the exception propagates.
			bool bCreate = false;
			try {
				InitializeComponent();

				m_bCellClick = false;
				m_nCheckBoxCol = -1;
				// The grid object is created here but not its container. Derived constructors call
				// CreateContainer, which is why Ctrl_OnResize checks GridContainer first.
				m_Grid = new CGridSingle();
				m_Grid.Grid.OnGridRowLayouted += new GridRowLayoutedHandler(Grid_OnGridRowLayouted);
				m_Grid.Grid.OnGridRowCommanded += new GridRowCommandedHandler(Grid_OnGridRowCommanded);

				this.Resize += new System.EventHandler(Ctrl_OnResize);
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
			// Base disposal sits in finally so it runs even if disposing components throws.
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
		/// <summary>行チェック機能の ON/OFF</summary>
		/// <param name="bValue"></param>
		private void SetCellClick([MarshalAs(UnmanagedType.U1)] bool bValue) {
			if (bValue) {
				int cnt = 0;
				// Takes the first column whose cell type is CGridCellCheckBox; columns [TextBox,
				// CheckBox, CheckBox] give index 1. With none found, bValue falls back to false
				// and CellClick stays off.
				for (cnt = 0; cnt < Grid.Cols.Count; ++cnt) {
					if (typeof(CGridCellCheckBox) == Grid.Cols[cnt].m_typCell) {
						break;
					}
				}
				if (cnt < Grid.Cols.Count) {
					m_nCheckBoxCol = cnt;
				} else {
					bValue = false;
				}
			}
			m_bCellClick = bValue;
		}

		/// <summary>コンポーネントの初期化</summary>
		private void InitializeComponent() {
			this.pnlGrid = new Panel();
			this.SuspendLayout();
			// pnlGrid
			this.pnlGrid.BackColor = Color.Transparent;
			this.pnlGrid.Location = new Point(0, 0);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Size = new Size(500, 166);
			this.pnlGrid.TabIndex = 0;
			// FBSPRON0000_GridBase
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.pnlGrid);
			this.Name = "FBSPRON0000_GridBase";
			this.Size = new Size(500, 166);
			this.ResumeLayout(false);
		}
	}
}
