/*
 * A PictureBox subclass that adds no behaviour of its own.
 */
using System.Windows.Forms;


namespace VELRINIX
{
	/// <summary>
	/// ピクチャボックスクラス
	/// </summary>
	internal class VELRINIXPictureBox : PictureBox
	{
		public VELRINIXPictureBox()
		{
		}
	}
}
