/*
 * Holds one visual row of the grid. The constructor creates one CGridCell per column,
 * PutCellsOnContainer adds their controls to a panel, and Layout sizes, positions, colours and
 * wires each control by its column's cell type. Hover and leave from any cell are re-raised as
 * this row's events, while clicks and check changes become OnRowCommanded with a GridRowCommand
 * value. Cells are matched to columns only by list index, so Layout needs a column list in the
 * same order and length as the constructor's. VirtualRow decides names, position and background;
 * RealRow is only stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows;
using System.Windows.Forms;

namespace Bratadex
{
	// CGridRow. Grid上に表示される行クラス。
	// CGridの下位クラス。CGridはCGridRow、CGridRowはCGridCellから構成される。CGridはこれらを管理する。
	public class CGridRow
	{
		// エレメント
		private Panel m_pnlContainer;
		/// <summary>
		/// One entry per column, in column order; Layout reads entry i for column i.
		/// </summary>
		private List<CGridCell> m_lstCell;
		/// <summary>
		/// Display position of the row; it drives control names, the y offset and the alternating
		/// background colour.
		/// </summary>
		private int m_nVirtualRow;
		/// <summary>
		/// Starts at -1 and is only read or written through RealRow; nothing else in this class
		/// uses it.
		/// </summary>
		private int m_nRealRow;

		public CGridRow(
			int nVirtualRow,
			List<CGridColumn> lstCol)
		{
			int i;

			CGridCell cell = null;
			CGridColumn col = null;

			m_nVirtualRow = nVirtualRow;
			m_nRealRow = -1;
			m_lstCell = new List<CGridCell>();

			int len = lstCol.Count;
			for (i=0; i<len; ++i)
			{
				col = lstCol[i];

				// CGridCell instantiates col.CellType, so every column type needs a parameterless
				// constructor and must derive from Control.
				cell = new CGridCell(col.CellType);

				// Names combine row and column, e.g. virtual row 2, column 3 gives "Grid_Cel_2_3";
				// they are set only here, so changing VirtualRow later does not rename them.
				cell.Ctrl.Name = string.Format("Grid_Cel_{0}_{1}", m_nVirtualRow, i);

				// MouseHover時にセルの背景色を灰色にするイベント委譲
				cell.MouseHover += GridCell_OnMouseHover;
				cell.MouseLeave += GridCell_OnMouseLeave;

				m_lstCell.Add(cell);
			}
		}

		/// <summary>
		/// Returns false without adding anything when the cell list or the panel is null; otherwise
		/// it remembers the panel so RemoveCellsFromContainer later takes the same controls off it.
		/// </summary>
		public bool PutCellsOnContainer(Panel pnlContainer)
		{
			int i;

			if (m_lstCell == null) return false;
			if (pnlContainer == null) return false;

			m_pnlContainer = pnlContainer;

			int len = m_lstCell.Count;
			for (i = 0; i < len; ++i)
			{
				m_pnlContainer.Controls.Add(m_lstCell[i].Ctrl);
			}
			return true;
		}

		/// <summary>
		/// Works only after a panel was given through PutCellsOnContainer or the Container setter;
		/// the panel reference is kept afterwards and the controls are removed, not disposed.
		/// </summary>
		public bool RemoveCellsFromContainer()
		{
			int i;

			if (m_lstCell == null) return false;
			if (m_pnlContainer == null) return false;

			int len = m_lstCell.Count;
			for (i = 0; i < len; ++i)
			{
				m_pnlContainer.Controls.Remove(m_lstCell[i].Ctrl);
			}
			return true;
		}

		/// <summary>
		/// Can run many times, e.g. after a VirtualRow change: each handler is removed before being
		/// added, so repeated calls leave one subscription per event. Column types not matched
		/// below are skipped, and the result is always true.
		/// </summary>
		public bool Layout(int nRowHeight, List<CGridColumn> lstCol)
		{
			int i;

			CGridColumn col = null;

			CGridCellLabelTitled clt = null;
			CGridCellCommand5 cmmd5 = null;
			CGridCellCommand4 cmmd4 = null;
			CGridCellCommand3 cmmd3 = null;
			CGridCellCommand2 cmmd2 = null;
			CGridCellCommand1 cmmd1 = null;
			CGridCellCheckBox chkbx = null;
			CGridCellIconTextBox itb = null;
			CGridCellTextBox tb = null;
			CGridCellLabel lb = null;

			Color bg = Color.White;

			// Even rows get a light tint and odd rows plain white, giving alternating stripes.
			if (m_nVirtualRow % 2 == 0)
			{
				bg = Color.FromArgb(238, 247, 248);
			}
			else
			{
				bg = Color.FromArgb(255, 255, 255);
			}

			int y = 0;
			// Each row starts one pixel higher than a full row height, so the border line of one
			// row and the next fall on the same pixel; e.g. nRowHeight 30 and virtual row 3 give y
			// = 29 * 3 = 87.
			if (m_nVirtualRow > 0)
			{
				y = (nRowHeight - 1) * m_nVirtualRow;
			}

			int len = lstCol.Count;
			for (i = 0; i < len; ++i)
			{
				col = lstCol[i];

				// Matching compares exact types, so a subclass of a listed cell type falls through
				// every branch and is left as it is.
				if (col.CellType == typeof(CGridCellLabel))
				{
					lb = m_lstCell[i].Ctrl as CGridCellLabel;

					lb.Height = nRowHeight;
					lb.Width = col.Width;
					lb.Location = new Point(col.Left, y);
					lb.BackColor = bg;
					lb.BorderStyle = BorderStyle.FixedSingle;

					// Microsoft C# 2010 対応のイベント委譲
					lb.Click -= new System.EventHandler(OnCellClicked);
					// On the first Layout the -= finds nothing and does nothing; on later calls it
					// drops the earlier subscription before the new one is added.
					lb.Click += new System.EventHandler(OnCellClicked);
				}
				else if (col.CellType == typeof(CGridCellLabelTitled))
				{
					clt = m_lstCell[i].Ctrl as CGridCellLabelTitled;

					clt.Height = nRowHeight;
					clt.Width = col.Width;
					clt.Location = new Point(col.Left, y);
					clt.BackColor = bg;
					clt.BorderStyle = BorderStyle.FixedSingle;

					// The title strip is fixed at 25 pixels and the content fills the rest below
					// it; e.g. a 60-pixel row leaves Content 35 pixels high starting at top 25.
					clt.Title.Height = 25;
					clt.Title.Width = clt.Width;
					clt.Title.Location = new Point(0, 0);
					clt.Title.BackColor = clt.BackColor;

					clt.Content.Height = clt.Height - clt.Title.Height;
					clt.Content.Width = clt.Width;
					clt.Content.Top = clt.Title.Top + clt.Title.Height;
					clt.Content.Left = clt.Title.Left;
					clt.Content.BackColor = clt.BackColor;

					// Microsoft C# 2010 対応のイベント委譲
					clt.Click -= new System.EventHandler(OnCellClicked);
					clt.Click += new System.EventHandler(OnCellClicked);
					// Title and Content get their own Click handlers too, so a click landing on
					// either still reports CellClicked.
					clt.Title.Click -= new System.EventHandler(OnCellClicked);
					clt.Title.Click += new System.EventHandler(OnCellClicked);
					clt.Content.Click -= new System.EventHandler(OnCellClicked);
					clt.Content.Click += new System.EventHandler(OnCellClicked);
				}
				else if (col.CellType == typeof(CGridCellTextBox))
				{
					tb = m_lstCell[i].Ctrl as CGridCellTextBox;

					tb.Height = nRowHeight;
					tb.Width = col.Width;
					tb.Location = new Point(col.Left, y);
					tb.Left = col.Left;
					tb.BackColor = bg;
					tb.BorderStyle = BorderStyle.FixedSingle;

					// Microsoft C# 2010 対応のイベント委譲
					tb.Click -= new System.EventHandler(OnCellClicked);
					tb.Click += new System.EventHandler(OnCellClicked);
				}
				else if (col.CellType == typeof(CGridCellIconTextBox))
				{
					itb = m_lstCell[i].Ctrl as CGridCellIconTextBox;

					itb.Height = nRowHeight;
					itb.Width = col.Width;
					itb.Location = new Point(col.Left, y);
					itb.BackColor = bg;
					itb.BorderStyle = BorderStyle.FixedSingle;
					itb.Thumbnail.BackColor = itb.BackColor;
					itb.Content.BackColor = itb.BackColor;

					itb.LayoutCtrl();

					itb.Click -= new System.EventHandler(OnCellClicked);
					itb.Click += new System.EventHandler(OnCellClicked);
				}
				else if (col.CellType == typeof(CGridCellCheckBox))
				{
					chkbx = m_lstCell[i].Ctrl as CGridCellCheckBox;

					chkbx.Height = nRowHeight;
					chkbx.Width = col.Width;
					chkbx.Location = new Point(col.Left, y);
					chkbx.Left = col.Left;
					chkbx.BackColor = bg;
					chkbx.BorderStyle = BorderStyle.FixedSingle;
					// The horizontal offset uses CheckBox.Height - 12 in place of a width; e.g.
					// cell width 40 and check box height 20 give Left = (40 - 8) / 2 = 16.
					chkbx.CheckBox.Left = (chkbx.Width - (chkbx.CheckBox.Height - 12)) / 2;
					chkbx.CheckBox.Top = (chkbx.Height - chkbx.CheckBox.Height) / 2;

					// Microsoft C# 2010 対応のイベント委譲
					chkbx.CheckBox.CheckedChanged -= new System.EventHandler(OnCheckedChanged);
					// Only CheckedChanged is wired for this cell type, not Click, so a check-box
					// column never raises CellClicked.
					chkbx.CheckBox.CheckedChanged += new System.EventHandler(OnCheckedChanged);
				}
				else if (col.CellType == typeof(CGridCellCommand1))
				{
					cmmd1 = m_lstCell[i].Ctrl as CGridCellCommand1;

					cmmd1.Height = nRowHeight;
					cmmd1.Width = col.Width;
					cmmd1.Location = new Point(col.Left, y);
					cmmd1.Left = col.Left;
					cmmd1.BackColor = bg;
					cmmd1.BorderStyle = BorderStyle.FixedSingle;
					// Integer division centres the single button; e.g. a cell 50 wide and a button
					// 21 wide give Left = 29 / 2 = 14.
					cmmd1.OpenButton.Left = (cmmd1.Width - cmmd1.OpenButton.Width) / 2;
					cmmd1.OpenButton.Top = (cmmd1.Height - cmmd1.OpenButton.Height) / 2;

					// Microsoft C# 2010 対応のイベント委譲
					cmmd1.OpenButton.Click -= new System.EventHandler(OnOpenClicked);
					cmmd1.OpenButton.Click += new System.EventHandler(OnOpenClicked);
				}
				else if (col.CellType == typeof(CGridCellCommand2))
				{
					cmmd2 = m_lstCell[i].Ctrl as CGridCellCommand2;

					cmmd2.Height = nRowHeight;
					cmmd2.Width = col.Width;
					cmmd2.Location = new Point(col.Left, y);
					cmmd2.Left = col.Left;
					cmmd2.BackColor = bg;
					cmmd2.BorderStyle = BorderStyle.FixedSingle;
					cmmd2.ResetButton.Left = (cmmd2.Width - cmmd2.ResetButton.Width) / 2;
					cmmd2.ResetButton.Top = (cmmd2.Height - cmmd2.ResetButton.Height) / 2;

					// Microsoft C# 2010 対応のイベント委譲
					cmmd2.ResetButton.Click -= new System.EventHandler(OnResetClicked);
					cmmd2.ResetButton.Click += new System.EventHandler(OnResetClicked);
				}
				else if (col.CellType == typeof(CGridCellCommand3))
				{
					cmmd3 = m_lstCell[i].Ctrl as CGridCellCommand3;

					cmmd3.Height = nRowHeight;
					cmmd3.Width = col.Width;
					cmmd3.Location = new Point(col.Left, y);
					cmmd3.Left = col.Left;
					cmmd3.BackColor = bg;
					cmmd3.BorderStyle = BorderStyle.FixedSingle;
					cmmd3.XButton.Left = (cmmd3.Width - cmmd3.XButton.Width) / 2;
					cmmd3.XButton.Top = (cmmd3.Height - cmmd3.XButton.Height) / 2;

					// Microsoft C# 2010 対応のイベント委譲
					cmmd3.XButton.Click -= new System.EventHandler(OnXClicked);
					cmmd3.XButton.Click += new System.EventHandler(OnXClicked);
				}
				else if (col.CellType == typeof(CGridCellCommand4))
				{
					cmmd4 = m_lstCell[i].Ctrl as CGridCellCommand4;

					cmmd4.Height = nRowHeight;
					cmmd4.Width = col.Width;
					cmmd4.Location = new Point(col.Left, y);
					cmmd4.Left = col.Left;
					cmmd4.BackColor = bg;
					cmmd4.BorderStyle = BorderStyle.FixedSingle;
					// All three buttons share a centred Left and are stacked from Top -2 downward,
					// each overlapping the one above by 3 pixels; e.g. 20-pixel-high buttons sit
					// at -2, 15 and 32.
					cmmd4.DetailButton.Left = (cmmd4.Width - cmmd4.DetailButton.Width) / 2;
					cmmd4.EditButton.Left = (cmmd4.Width - cmmd4.EditButton.Width) / 2;
					cmmd4.DeleteButton.Left = (cmmd4.Width - cmmd4.DeleteButton.Width) / 2;

					cmmd4.DetailButton.Top = -2;
					// Each Top reads the previous button's Bottom, so these three assignments must
					// stay in this order.
					cmmd4.EditButton.Top = cmmd4.DetailButton.Bottom - 3;
					cmmd4.DeleteButton.Top = cmmd4.EditButton.Bottom - 3;

					// Microsoft C# 2010 対応のイベント委譲
					cmmd4.DetailButton.Click -= new System.EventHandler(OnDetailClicked);
					cmmd4.DetailButton.Click += new System.EventHandler(OnDetailClicked);
					cmmd4.EditButton.Click -= new System.EventHandler(OnEditClicked);
					cmmd4.EditButton.Click += new System.EventHandler(OnEditClicked);
					cmmd4.DeleteButton.Click -= new System.EventHandler(OnDeleteClicked);
					cmmd4.DeleteButton.Click += new System.EventHandler(OnDeleteClicked);
				}
				else if (col.CellType == typeof(CGridCellCommand5))
				{
					cmmd5 = m_lstCell[i].Ctrl as CGridCellCommand5;

					cmmd5.Height = nRowHeight;
					cmmd5.Width = col.Width;
					cmmd5.Location = new Point(col.Left, y);
					cmmd5.Left = col.Left;
					cmmd5.BackColor = bg;
					cmmd5.BorderStyle = BorderStyle.FixedSingle;
					// Same centring and stacking as the four-command cell, with Cancel in place of
					// Delete.
					cmmd5.DetailButton.Left = (cmmd5.Width - cmmd5.DetailButton.Width) / 2;
					cmmd5.EditButton.Left = (cmmd5.Width - cmmd5.EditButton.Width) / 2;
					cmmd5.CancelButton.Left = (cmmd5.Width - cmmd5.CancelButton.Width) / 2;

					cmmd5.DetailButton.Top = -2;
					cmmd5.EditButton.Top = cmmd5.DetailButton.Bottom - 3;
					cmmd5.CancelButton.Top = cmmd5.EditButton.Bottom - 3;

					// Microsoft C# 2010 対応のイベント委譲
					cmmd5.DetailButton.Click -= new System.EventHandler(OnDetailClicked);
					cmmd5.DetailButton.Click += new System.EventHandler(OnDetailClicked);
					cmmd5.EditButton.Click -= new System.EventHandler(OnEditClicked);
					cmmd5.EditButton.Click += new System.EventHandler(OnEditClicked);
					cmmd5.CancelButton.Click -= new System.EventHandler(OnCancelClicked);
					cmmd5.CancelButton.Click += new System.EventHandler(OnCancelClicked);
				}
			}

			return true;
		}

		/// <summary>
		/// Re-raised from each CGridCell; the sender is the cell's WinForms control, not the
		/// CGridCell or this row.
		/// </summary>
		public event EventHandler MouseHover;
		protected void raise_MouseHover(object value0, System.EventArgs value1)
		{
			if (this.MouseHover != null)
			{
				this.MouseHover(value0, value1);
			}
		}
		public event EventHandler MouseLeave;
		protected void raise_MouseLeave(object value0, System.EventArgs value1)
		{
			if (this.MouseLeave != null)
			{
				this.MouseLeave(value0, value1);
			}
		}

		private void GridCell_OnMouseHover(object sender, System.EventArgs e)
		{
			raise_MouseHover(sender, e);
		}

		private void GridCell_OnMouseLeave(object sender, System.EventArgs e)
		{
			raise_MouseLeave(sender, e);
		}

		// Gridの行クリックイベント受信時
		public void OnCellClicked(object sender, System.EventArgs e)
		{
			// 受信先@ OnRowClicked
			raise_OnRowCommanded(this, new CGridRowCommandedEventArgs(this, GridRowCommand.CellClicked));
		}

		// Gridの行クリックイベント受信時
		public void OnCheckedChanged(object sender, System.EventArgs e)
		{
			CheckBox chkbx = null;
			GridRowCommand cmd;

			// チェックON/OFFに応じて、チェックONイベント、チェックOFFイベントのいずれかをシグナルする。
			chkbx = sender as CheckBox;
			// CheckedChanged fires after the state has changed, so Checked already holds the new
			// value.
			if (chkbx.Checked)
			{
				cmd = GridRowCommand.CheckOn;
			}
			else
			{
				cmd = GridRowCommand.CheckOff;
			}

			// 受信先@ OnRowCommanded
			raise_OnRowCommanded(this, new CGridRowCommandedEventArgs(this, cmd));
		}

		// Gridの行クリックイベント受信時
		public void OnOpenClicked(object sender, System.EventArgs e)
		{
			// 受信先@ OnRowCommanded
			raise_OnRowCommanded(this, new CGridRowCommandedEventArgs(this, GridRowCommand.Open));
		}

		// Gridの行クリックイベント受信時
		public void OnResetClicked(object sender, System.EventArgs e)
		{
			// 受信先@ OnRowCommanded
			raise_OnRowCommanded(this, new CGridRowCommandedEventArgs(this, GridRowCommand.Reset));
		}

		// Gridの行クリックイベント受信時
		public void OnXClicked(object sender, System.EventArgs e)
		{
			// 受信先@ OnRowCommanded
			raise_OnRowCommanded(this, new CGridRowCommandedEventArgs(this, GridRowCommand.X));
		}

		// Gridの行クリックイベント受信時
		public void OnDetailClicked(object sender, System.EventArgs e)
		{
			// 受信先@ OnRowCommanded
			raise_OnRowCommanded(this, new CGridRowCommandedEventArgs(this, GridRowCommand.Detail));
		}

		// Gridの行クリックイベント受信時
		public void OnEditClicked(object sender, System.EventArgs e)
		{
			// 受信先@ OnRowCommanded
			raise_OnRowCommanded(this, new CGridRowCommandedEventArgs(this, GridRowCommand.Edit));
		}

		// Gridの行クリックイベント受信時
		public void OnDeleteClicked(object sender, System.EventArgs e)
		{
			// 受信先@ OnRowCommanded
			raise_OnRowCommanded(this, new CGridRowCommandedEventArgs(this, GridRowCommand.Delete));
		}

		// Gridの行クリックイベント受信時
		public void OnCancelClicked(object sender, System.EventArgs e)
		{
			// 受信先@ OnRowCommanded
			raise_OnRowCommanded(this, new CGridRowCommandedEventArgs(this, GridRowCommand.Cancel));
		}

		// Gridの行クリックシグナル
		public event GridRowCommandedHandler OnRowCommanded;
		/// <summary>
		/// Every command handler passes this row as sender plus a new CGridRowCommandedEventArgs
		/// with the row and the command; the clicked control is not passed on.
		/// </summary>
		protected void raise_OnRowCommanded(object value0, CGridRowCommandedEventArgs value1)
		{
			if (this.OnRowCommanded != null)
			{
				this.OnRowCommanded(value0, value1);
			}
		}

		/// <summary>
		/// Setting this also changes which panel RemoveCellsFromContainer removes the controls
		/// from.
		/// </summary>
		public Panel Container
		{
			get
			{
				Panel ctr;
				ctr = m_pnlContainer;
				return ctr;
			}
			set
			{
				m_pnlContainer = value;
			}
		}

		/// <summary>
		/// A replacement list must keep one cell per column in column order, since Layout indexes
		/// it by column position.
		/// </summary>
		public List<CGridCell> Cell
		{
			get
			{
				List<CGridCell> ctr;
				ctr = m_lstCell;
				return ctr;
			}
			set
			{
				m_lstCell = value;
			}
		}

		/// <summary>
		/// A new value moves and recolours the row only at the next Layout call; control names keep
		/// the value given at construction.
		/// </summary>
		public int VirtualRow
		{
			get
			{
				int i;
				i = m_nVirtualRow;
				return i;
			}
			set
			{
				m_nVirtualRow = value;
			}
		}

		public int RealRow
		{
			get
			{
				int i;
				i = m_nRealRow;
				return i;
			}
			set
			{
				m_nRealRow = value;
			}
		}
	}
}
