using System;

using System.Windows.Forms;
using System.Drawing;

using Bratadex;
using Bratadex.Ctrl;
using Bratadex.Delegate;
using Bratadex.EventArgs;

namespace VELRINIX {
	/// <summary>
	/// Wraps one flat, borderless button that shows an image, swaps between a normal and a hover
	/// image as the mouse enters and leaves, and raises Command when clicked. The control keeps its
	/// own size equal to the inner button's, which grows and shrinks to its content, and
	/// repositions it whenever either resizes. Both images are set through properties and are
	/// disposed along with the control.
	/// </summary>
	public class FBSPROP0050_ImageButton : UserControl {

		#region 変数
		/// <summary>
		/// Both images stay null until set; once assigned they are disposed by Dispose(true), so a
		/// caller must not share one image between controls it still uses.
		/// </summary>
		private Image m_imgImageNormal = null;
		private Image m_imgImageHover = null;

		private CButton btnMenu;
		private System.ComponentModel.Container components = null;

		public event ButtonCommandHandler Command;
		#endregion

		#region メソッド
		protected override void Dispose(bool disposing) {

			#region 共通部
			if (disposing) {

				if (components != null) {
					components.Dispose();
				}
				if (m_imgImageNormal != null) {
					m_imgImageNormal.Dispose();
				}
				if (m_imgImageHover != null) {
					m_imgImageHover.Dispose();
				}

				base.Dispose(disposing);
			} else {
				base.Dispose(disposing);
			}
			#endregion
		}
		#endregion

		#region メニューボタンのイベント
		/// <summary>
		/// Since this.Size is set to the button's size first, both offsets work out to 0 and the
		/// button sits at the top left; setting Size here raises the control's own Resize, which
		/// sets the same size again and so stops there.
		/// </summary>
		protected void btnMenu_OnResize(object sender, System.EventArgs e) {
			this.Size = this.btnMenu.Size;
			this.btnMenu.Left = (this.Size.Width - this.btnMenu.Size.Width) / 2;
			this.btnMenu.Top = (this.Size.Height - this.btnMenu.Size.Height) / 2;
		}
		protected void btnMenu_OnMouseEnter(object sender, System.EventArgs e) {
			this.btnMenu.Image = this.m_imgImageHover;
		}
		protected void btnMenu_OnMouseLeave(object sender, System.EventArgs e) {
			this.btnMenu.Image = this.m_imgImageNormal;
		}
		protected void btnMenu_OnClick(object sender, System.EventArgs e) {
			// With no handler attached, a click does nothing.
			if (this.Command != null) {
				this.Command(this, new CButtonCommandEventArgs());
			}
		}
		#endregion

		#region コントロールのイベント
		/// <summary>
		/// Any outside resize is undone by snapping back to the button's size, so the control can't
		/// be larger or smaller than its button.
		/// </summary>
		protected void Ctrl_OnResize(object sender, System.EventArgs e) {
			this.Size = this.btnMenu.Size;
			this.btnMenu.Left = (this.Size.Width - this.btnMenu.Size.Width) / 2;
			this.btnMenu.Top = (this.Size.Height - this.btnMenu.Size.Height) / 2;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// Image writes straight to the button and is replaced by ImageNormal or ImageHover on the
		/// next mouse leave or enter.
		/// </summary>
		public Image Image {
			get {
				return this.btnMenu.Image;
			}
			set {
				this.btnMenu.Image = value;
			}
		}
		public Image ImageNormal {
			get {
				return this.m_imgImageNormal;
			}
			set {
				this.m_imgImageNormal = value;
			}
		}
		public Image ImageHover {
			get {
				return this.m_imgImageHover;
			}
			set {
				this.m_imgImageHover = value;
			}
		}
		#endregion

		#region 共通部

		#region フォーム ロード
		public FBSPROP0050_ImageButton() {
			try {
				SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.Selectable, false);

				//--- コンポーネントの初期化
				InitializeComponent();

				//--- 終了
			} catch {
				// On a failure during setup the partly built control, with its components and
				// images, is disposed before the exception goes on.
				Dispose(true);
				throw;
			}
		}
		#endregion

		#region コンポーネントの初期化
		private void InitializeComponent() {
			this.btnMenu = new CButton();
			this.SuspendLayout();
			//
			// btnMenu
			//
			this.btnMenu.AutoSize = true;
			this.btnMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btnMenu.BackColor = Color.Transparent;
			this.btnMenu.Cursor = Cursors.Hand;
			this.btnMenu.FlatAppearance.BorderSize = 0;
			this.btnMenu.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnMenu.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnMenu.FlatStyle = FlatStyle.Flat;
			this.btnMenu.UseVisualStyleBackColor = false;
			this.btnMenu.Location = new Point(0, 0);
			this.btnMenu.Margin = new Padding(0);
			this.btnMenu.Name = "btnMenu";
			this.btnMenu.Size = new Size(6, 6);
			this.btnMenu.TabIndex = 0;
			this.btnMenu.TabStop = false;
			this.btnMenu.Click += new EventHandler(this.btnMenu_OnClick);
			this.btnMenu.MouseEnter += new EventHandler(this.btnMenu_OnMouseEnter);
			this.btnMenu.MouseLeave += new EventHandler(this.btnMenu_OnMouseLeave);
			this.btnMenu.Resize += new EventHandler(this.btnMenu_OnResize);
			//
			// FBSPROP0050_ImageButton
			//
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.BorderStyle = BorderStyle.None;
			this.Controls.Add(this.btnMenu);
			this.Margin = new Padding(0);
			this.Name = "FBSPROP0050_ImageButton";
			this.Size = this.btnMenu.Size;
			this.Resize += new EventHandler(this.Ctrl_OnResize);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#endregion
	}
}
