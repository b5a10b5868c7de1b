/*
 * Supplies a ProfessionalColorTable in which the button, menu and tool strip border, pressed and
 * selected highlight colors all return Color.Transparent. A professional renderer using it paints
 * those edges and pressed fills invisibly, and every other color comes from the base table. The
 * class also follows the usual Dispose pattern.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace VELRINIX
{
	/// <summary>
	/// Summary description for VELRINIXColorTable.
	/// </summary>
	public class VELRINIXColorTable : ProfessionalColorTable, IDisposable
	{
		public VELRINIXColorTable()
		{
		}

		private void uninitMemberVariable()
		{
		}
		
		public override Color ButtonCheckedHighlightBorder
		{
			get
			{
				return Color.Transparent; 
			}
		}
	
		public override Color ButtonPressedBorder
		{
			get { return Color.Transparent; }
		}
 
		public override Color ButtonPressedGradientBegin
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonPressedGradientEnd
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonPressedGradientMiddle
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonPressedHighlight
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonPressedHighlightBorder
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonSelectedBorder
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonSelectedHighlightBorder
		{
			get { return Color.Transparent; }
		}

		public override Color MenuBorder
		{
			get { return Color.Transparent; }
		}

		public override Color MenuItemBorder
		{
			get { return Color.Transparent; }
		}
	
		public override Color ToolStripBorder
		{
			get { return Color.Transparent; }
		}

		protected virtual void Dispose(bool disposing) 
		{ 
			if (disposing) 
			{ 
				this.uninitMemberVariable();
			} 
			return;
		} 

		/// <summary>
		/// Calls Dispose(true) before GC.SuppressFinalize, so the disposing path runs first and the
		/// object is then taken off the finalization queue.
		/// </summary>
		public void Dispose() 
		{ 
			Dispose(true);
			GC.SuppressFinalize(this); 
		}
	}
}
