/*
 * Turns a transparent, hand-cursor Label into an image button: entering with the mouse shows
 * ImageHover and leaving shows ImageNormal, both through the Label's Image property. The three
 * bitmaps start as null and are disposed by the control when it is disposed, so a bitmap assigned
 * here belongs to this control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// VELRINIXImageLabelButton の概要の説明です。
	/// </summary>
	public class VELRINIXImageLabelButton : System.Windows.Forms.Label
	{
		private Bitmap m_ImageNormal;
		private Bitmap m_ImageHover;
		private Bitmap m_ImageInvalid;

		public Bitmap ImageNormal 
		{
			get { return m_ImageNormal; }
			set { m_ImageNormal = value; }
		}
		public Bitmap ImageHover 
		{
			get { return m_ImageHover; }
			set { m_ImageHover = value; }
		}

		public Bitmap ImageInvalid 
		{
			get { return m_ImageInvalid; }
			set { m_ImageInvalid = value; }
		}

		public VELRINIXImageLabelButton()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			//
			// InitializeComponent() 呼び出しの後で、初期化処理を追加します。
			//
			try
			{
				this.InitializeComponent();

				this.ImageNormal = null;
				this.ImageHover = null;
				this.ImageInvalid = null;
			}
			catch (Exception)
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// 使用されているリソースをクリーンアップします。
		/// </summary>
		private void uninitMemberVariable()
		{
			IDisposable disp;
			disp = this.ImageNormal as IDisposable;
			if (disp != null)
			{
				disp.Dispose();
			}
			disp = this.ImageHover as IDisposable;
			if (disp != null)
			{
				disp.Dispose();
			}
			disp = this.ImageInvalid as IDisposable;
			if (disp != null)
			{
				disp.Dispose();
			}
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.Color.Transparent;
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Text = "";
			this.MouseEnter += new System.EventHandler(this.ImageLabelButton_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.ImageLabelButton_MouseLeave);
     }
		#endregion

		private void ImageLabelButton_MouseEnter(object sender, System.EventArgs e)
		{
			// A null ImageHover leaves the label with no image while the pointer is over it.
			this.Image = this.ImageHover;
		}

		private void ImageLabelButton_MouseLeave(object sender, System.EventArgs e)
		{
			this.Image = this.ImageNormal;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally makes base.Dispose(true) run even if disposing one of the bitmaps
				// throws.
				try
				{
					this.uninitMemberVariable();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
			return;
		}
	}
}
