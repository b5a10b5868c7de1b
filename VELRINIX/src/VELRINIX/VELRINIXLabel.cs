/*
 * Builds a borderless, read-only, transparent TextBox that shows text like a label while still
 * allowing selection.
 */
using VELRINIX;
using System.Drawing;
using System.Net.Sockets;
using System.Management;
using System.Windows.Forms;
namespace VELRINIX
{
	public class VELRINIXLabel : TextBox
	{
		public VELRINIXLabel()
		{
			bool flag = false;
			try
			{
				Color transparent;
				SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				transparent = System.Drawing.Color.Transparent;
				base.BackColor = transparent;
				this.BorderStyle = BorderStyle.None;
				this.ReadOnly = true;
				this.TabStop = false;
				flag = true;
			}
			finally
			{
				// If any setup step throws, the half-built control is disposed before the
				// exception leaves the constructor.
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
	}
}
