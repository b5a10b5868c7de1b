/*
 * Builds one grid cell's control from a type chosen at run time and re-raises that control's
 * MouseHover and MouseLeave as events of this object, so CGridRow can subscribe to any cell the
 * same way whatever its concrete control type.
 */
using System;
using System.Management;
using System.Windows;
using System.Windows.Forms;

namespace Bratadex
{
	// CGridCell. Grid上の特定行列に表示されるコントロールクラス。テンプレートとしてセットされたコントロールを生成し、管理する。
	// CGridRowの下位クラス。CGridはCGridRow、CGridRowはCGridCellから構成される。CGridはこれらを管理する。
	public class CGridCell
	{
		private System.Type m_typCtrl;
		private Control m_ctrlCell;

		public CGridCell(System.Type typCtrl)
		{
			Object obj = null;

			m_typCtrl = typCtrl;

			// typCtrl needs a public parameterless constructor and must derive from Control;
			// otherwise the as-cast leaves m_ctrlCell null and the subscriptions below throw.
			obj = Activator.CreateInstance(typCtrl);
			m_ctrlCell = obj as Control;

			// Microsoft C# 2010 対応のイベント委譲
			m_ctrlCell.MouseHover += new System.EventHandler(Ctrl_OnMouseHover);
			m_ctrlCell.MouseLeave += new System.EventHandler(Ctrl_OnMouseLeave);
		}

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

		/// <summary>
		/// The control's own sender is forwarded, so listeners receive the WinForms control rather
		/// than this CGridCell.
		/// </summary>
		private void Ctrl_OnMouseHover(object sender, System.EventArgs e)
		{
			raise_MouseHover(sender, e);
		}

		private void Ctrl_OnMouseLeave(object sender, System.EventArgs e)
		{
			raise_MouseLeave(sender, e);
		}

		public Control Ctrl
		{
			get
			{
				Control ctrl;
				ctrl = m_ctrlCell;
				return ctrl;
			}
		}
	}
}
