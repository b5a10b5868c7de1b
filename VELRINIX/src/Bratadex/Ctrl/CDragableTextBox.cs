/*
 * A text box set up as a transparent, borderless, read-only field that takes no tab stop and no
 * automatic resizing, so it reads like a label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace Bratadex.Ctrl {
	public class CDragableTextBox : TextBox {

		#region 共通部

		#region フォーム ロード
		public CDragableTextBox() {
			try {
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.BackColor = Color.Transparent;
				this.BorderStyle = BorderStyle.None;
				this.ReadOnly = true;
				this.TabStop = false;
				this.AutoSize = false;

				this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular,
					GraphicsUnit.Pixel, ((Byte)(128)));

				this.TextAlign = HorizontalAlignment.Left;

				//--- 終了
			} catch {
				// If any setting above throws, the half-built control is disposed before the
				// exception is rethrown, so no caller receives it.
				Dispose(true);
				throw;
			}
		}
		#endregion

		#endregion
	}
}
