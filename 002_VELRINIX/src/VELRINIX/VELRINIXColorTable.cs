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
		
		public Color ButtonCheckedHighlightBorder()
		{
			// Every colour here is Transparent, so borders and pressed or selected highlights draw
			// invisibly.
			return Color.Transparent; 
		}
	
		public Color ButtonPressedBorder()
		{
			return Color.Transparent; 
		}
 
		public Color ButtonPressedGradientBegin()
		{
			return Color.Transparent; 
		}

		public Color ButtonPressedGradientEnd()
		{
			return Color.Transparent; 
		}

		public Color ButtonPressedGradientMiddle()
		{
			return Color.Transparent; 
		}

		public Color ButtonPressedHighlight()
		{
			return Color.Transparent; 
		}

		public Color ButtonPressedHighlightBorder()
		{
			return Color.Transparent; 
		}

		public Color ButtonSelectedBorder()
		{
			return Color.Transparent; 
		}

		public Color ButtonSelectedHighlightBorder()
		{
			return Color.Transparent; 
		}

		public Color MenuBorder()
		{
			return Color.Transparent; 
		}

		public Color MenuItemBorder()
		{
			return Color.Transparent; 
		}
	
		public Color ToolStripBorder()
		{
			return Color.Transparent; 
		}

		/// <summary>
		/// No resources are held. The dispose pattern only calls the empty uninitMemberVariable.
		/// </summary>
		protected virtual void Dispose(bool disposing) 
		{ 
			if (disposing) 
			{ 
				this.uninitMemberVariable();
			} 
			return;
		} 

		public void Dispose() 
		{ 
			Dispose(true);
			// No finalizer work exists, so suppressing finalization just skips the finalizer
			// queue.
			GC.SuppressFinalize(this); 
		}
	}
}
