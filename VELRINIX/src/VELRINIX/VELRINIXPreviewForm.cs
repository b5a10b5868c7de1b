/*
 * Shows a paged preview in a resizable window. A page list held through a native pointer supplies
 * each page's encoded image bytes, which are decoded into the main picture box. The thumbnail
 * strip and the back and forward buttons each set m_iCurrentPage first, then call dispPreview to
 * draw that page and dispPage to update the page counter, in that order. A background worker sends
 * numeric progress codes that redraw the page, enable the buttons or repaint the strip. The page
 * list and the designer container are released in releaseResources, which only Dispose calls.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VELRINIX
{
	public partial class VELRINIXPreviewForm : VELRINIXExForm
	{
		private System.ComponentModel.BackgroundWorker bwPreviewDownload;
		private System.Windows.Forms.PictureBox picPreview;
		/// <summary>
		/// The back and forward buttons each take normal, hover and invalid images; the constructor
		/// loads these after InitializeComponent has set them to null.
		/// </summary>
		private VELRINIXImageLabelButton btnPreviewBack;
		private VELRINIXImageLabelButton btnPreviewForward;
		private System.Windows.Forms.Label lblLastPage;
		private new System.Windows.Forms.Label lblPageSeparator;
		private System.Windows.Forms.TextBox txtCurrentPage;
		/// <summary>
		/// The spinner and its label show while the page total is unknown, and dispPage swaps them
		/// with lblLastPage.
		/// </summary>
		private System.Windows.Forms.PictureBox picCalculating;
		private System.Windows.Forms.Label lblCalculating;
		private CAfxPreviewThumbnail pnlPreviewThumbnailList;
		/// <summary>
		/// ilLButton and ilRButton hide base members of the same name; they are created with
		/// components, so disposing that container disposes them too.
		/// </summary>
		private new System.Windows.Forms.ImageList ilLButton;
		private new System.Windows.Forms.ImageList ilRButton;
		private System.ComponentModel.IContainer components;

				/// <summary>
				/// Kept as given by setScreenKey and returned by getScreenKey; nothing else in this
				/// class reads it.
				/// </summary>
				private string m_sScreenKey;

				private object m_item;

				/// <summary>
				/// One-based page shown in the preview. It is 0 after construction, until a
				/// navigation handler sets it.
				/// </summary>
				private int m_iCurrentPage;

				/// <summary>
				/// Null after construction. While it is null, dispPreview draws nothing;
				/// releaseResources passes it to Module1.agcz only when it is not null.
				/// </summary>
				private unsafe PageList* m_p_cPageList;

				private unsafe char* m_pa_chCurrentPage;

		public unsafe VELRINIXPreviewForm()
		{
					// The flag is set only after every button image loads, so a throw partway
					// through still disposes the base form.
					bool flag = false;
			try
			{
				// InitializeComponent sets the button images to null, so the resource images must
				// be loaded after it or they would be overwritten.
				this.InitializeComponent();
				this.m_sScreenKey = null;
				this.m_item = null;
				this.m_iCurrentPage = 0;
				this.m_p_cPageList = (PageList*)null;
				// Each button takes three images, for normal, hover and invalid. The stream names
				// must match the embedded resource names exactly.
				this.btnPreviewBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewBack.png"));
				this.btnPreviewBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewBackOver.png"));
				this.btnPreviewBack.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewBackInvalid.png"));
				this.btnPreviewForward.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewForward.png"));
				this.btnPreviewForward.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewForwardOver.png"));
				this.btnPreviewForward.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewForwardInvalid.png"));
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Frees the native page list first, then disposes the designer container along with the
		/// image lists it owns.
		/// </summary>
		private unsafe void releaseResources()
		{
			// The pointer is cleared after release, so a second call skips this block.
			if (new IntPtr(0) != (IntPtr)((void*)this.m_p_cPageList))
			{
				void* revised;
				PageList* ptr = this.m_p_cPageList;
				if (ptr != null)
				{
					revised = Module1.agcz(ptr, 1U);
				}
				else
				{
					revised = ptr;
				}
				this.m_p_cPageList = (PageList*)null;
			}

			if (this.components != null)
			{
				IDisposable disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		public void setScreenKey(string sScreenKey)
		{
			this.m_sScreenKey = sScreenKey;
		}

		public string getScreenKey()
		{
					string sScreenKey = this.m_sScreenKey;
			return sScreenKey;
		}

		public void setItem(object item)
		{
			this.m_item = item;
		}

		public object getItem()
		{
					object item = this.m_item;
			return item;
		}

		/// <summary>
		/// Lays out the form at an 834 by 463 client area; the 850 by 490 minimum size keeps the
		/// window from shrinking below that layout. The anchors let the preview grow with the
		/// window while the counter and thumbnail strip stay along the bottom. The worker is set to
		/// report progress and allow cancellation, which ReportProgress and CancelAsync require
		/// before they will work.
		/// </summary>
		private void InitializeComponent()
		{
					ComponentResourceManager componentResourceManager = null;
			this.components = new System.ComponentModel.Container();
			componentResourceManager = new ComponentResourceManager(typeof(VELRINIXPreviewForm));
			this.bwPreviewDownload = new System.ComponentModel.BackgroundWorker();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.btnPreviewBack = new VELRINIXImageLabelButton();
			this.btnPreviewForward = new VELRINIXImageLabelButton();
			this.lblLastPage = new System.Windows.Forms.Label();
			this.lblPageSeparator = new System.Windows.Forms.Label();
			this.txtCurrentPage = new System.Windows.Forms.TextBox();
			this.picCalculating = new System.Windows.Forms.PictureBox();
			this.lblCalculating = new System.Windows.Forms.Label();
			this.pnlPreviewThumbnailList = new CAfxPreviewThumbnail(typeof(VELRINIXPreviewForm), "ilLButton.ImageStream", "btnPreviewBack.png", "btnPreviewBackInvalid.png", "btnPreviewBackOver.png", "ilRButton.ImageStream", "btnPreviewNext.png", "btnPreviewNextInvalid.png", "btnPreviewNextOver.png");
			this.ilLButton = new System.Windows.Forms.ImageList(this.components);
			this.ilRButton = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)this.picPreview).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picCalculating).BeginInit();
			this.SuspendLayout();
			this.bwPreviewDownload.WorkerReportsProgress = true;
			this.bwPreviewDownload.WorkerSupportsCancellation = true;
			this.bwPreviewDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwPreviewDownload_DoWork);
			this.bwPreviewDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwPreviewDownload_ProgressChanged);
			this.bwPreviewDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwPreviewDownload_RunWorkerCompleted);
			this.picPreview.Anchor = (AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Left);
			Point location = new Point(125, 8);
			this.picPreview.Location = location;
			this.picPreview.Name = "picPreview";
			Size size = new Size(584, 342);
			this.picPreview.Size = size;
			this.picPreview.SizeMode = PictureBoxSizeMode.Zoom;
			this.picPreview.TabIndex = 0;
			this.picPreview.TabStop = false;
			this.btnPreviewBack.Anchor = AnchorStyles.Left;
			Color backColor2 = Color.Transparent;
			this.btnPreviewBack.BackColor = backColor2;
			this.btnPreviewBack.Cursor = Cursors.Hand;
			this.btnPreviewBack.FlatStyle = FlatStyle.Flat;
			this.btnPreviewBack.Image = (Image)componentResourceManager.GetObject("btnPreviewBack.Image");
			this.btnPreviewBack.ImageHover = null;
			this.btnPreviewBack.ImageInvalid = null;
			this.btnPreviewBack.ImageNormal = null;
			Point location2 = new Point(33, 151);
			this.btnPreviewBack.Location = location2;
			Padding margin = new Padding(0);
			this.btnPreviewBack.Margin = margin;
			this.btnPreviewBack.Name = "btnPreviewBack";
			Size size2 = new Size(60, 60);
			this.btnPreviewBack.Size = size2;
			this.btnPreviewBack.TabIndex = 18;
			this.btnPreviewBack.Click += new System.EventHandler(this.btnPreviewBack_Click);
			this.btnPreviewForward.Anchor = AnchorStyles.Right;
			Color backColor3 = Color.Transparent;
			this.btnPreviewForward.BackColor = backColor3;
			this.btnPreviewForward.Cursor = Cursors.Hand;
			this.btnPreviewForward.FlatStyle = FlatStyle.Flat;
			this.btnPreviewForward.Image = (Image)componentResourceManager.GetObject("btnPreviewForward.Image");
			this.btnPreviewForward.ImageHover = null;
			this.btnPreviewForward.ImageInvalid = null;
			this.btnPreviewForward.ImageNormal = null;
			Point location3 = new Point(744, 151);
			this.btnPreviewForward.Location = location3;
			Padding margin2 = new Padding(0);
			this.btnPreviewForward.Margin = margin2;
			this.btnPreviewForward.Name = "btnPreviewForward";
			Size size3 = new Size(60, 60);
			this.btnPreviewForward.Size = size3;
			this.btnPreviewForward.TabIndex = 19;
			this.btnPreviewForward.Click += new System.EventHandler(this.btnPreviewForward_Click);
			this.lblLastPage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.lblLastPage.AutoSize = true;
			this.lblLastPage.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			Color foreColor = Color.White;
			this.lblLastPage.ForeColor = foreColor;
			Point location4 = new Point(761, 334);
			this.lblLastPage.Location = location4;
			Padding margin3 = new Padding(0, 0, 3, 0);
			this.lblLastPage.Margin = margin3;
			this.lblLastPage.Name = "lblLastPage";
			Size size4 = new Size(29, 12);
			this.lblLastPage.Size = size4;
			this.lblLastPage.TabIndex = 20;
			this.lblLastPage.Text = "9999";
			this.lblPageSeparator.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.lblPageSeparator.AutoSize = true;
			this.lblPageSeparator.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			Color foreColor2 = Color.White;
			this.lblPageSeparator.ForeColor = foreColor2;
			Point location5 = new Point(744, 334);
			this.lblPageSeparator.Location = location5;
			Padding margin4 = new Padding(0);
			this.lblPageSeparator.Margin = margin4;
			this.lblPageSeparator.Name = "lblPageSeparator";
			Size size5 = new Size(17, 12);
			this.lblPageSeparator.Size = size5;
			this.lblPageSeparator.TabIndex = 21;
			this.lblPageSeparator.Text = "／";
			this.txtCurrentPage.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.txtCurrentPage.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			Color foreColor3 = Color.Black;
			this.txtCurrentPage.ForeColor = foreColor3;
			Point location6 = new Point(715, 331);
			this.txtCurrentPage.Location = location6;
			Padding margin5 = new Padding(3, 0, 0, 0);
			this.txtCurrentPage.Margin = margin5;
			this.txtCurrentPage.Name = "txtCurrentPage";
			Size size6 = new Size(29, 19);
			this.txtCurrentPage.Size = size6;
			this.txtCurrentPage.TabIndex = 22;
			this.txtCurrentPage.TabStop = false;
			this.txtCurrentPage.Text = "9999";
			this.txtCurrentPage.TextAlign = HorizontalAlignment.Center;
			this.txtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrentPage_KeyDown);
			this.txtCurrentPage.GotFocus += new System.EventHandler(this.txtCurrentPage_GotFocus);
			this.txtCurrentPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtCurrentPage_MouseDown);
			this.txtCurrentPage.MaxLength = 4;
			this.txtCurrentPage.LostFocus += new System.EventHandler(this.txtCurrentPage_LostFocus);
			this.picCalculating.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			Color backColor4 = Color.Transparent;
			this.picCalculating.BackColor = backColor4;
			this.picCalculating.Image = (Image)componentResourceManager.GetObject("picCalculating.Image");
			Point location7 = new Point(761, 330);
			this.picCalculating.Location = location7;
			Padding margin6 = new Padding(0, 3, 3, 3);
			this.picCalculating.Margin = margin6;
			this.picCalculating.Name = "picCalculating";
			Size size7 = new Size(18, 18);
			this.picCalculating.Size = size7;
			this.picCalculating.TabIndex = 69;
			this.picCalculating.TabStop = false;
			this.lblCalculating.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.lblCalculating.AutoSize = true;
			this.lblCalculating.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			Color foreColor4 = Color.White;
			this.lblCalculating.ForeColor = foreColor4;
			Point location8 = new Point(785, 333);
			this.lblCalculating.Location = location8;
			this.lblCalculating.Name = "lblCalculating";
			Size size8 = new Size(41, 12);
			this.lblCalculating.Size = size8;
			this.lblCalculating.TabIndex = 68;
			this.lblCalculating.Text = "計算中";
			this.ilLButton.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("ilLButton.ImageStream");
			Color transparentColor = Color.Transparent;
			this.ilLButton.TransparentColor = transparentColor;
			this.ilLButton.Images.SetKeyName(0, "btnPreviewBack.png");
			this.ilLButton.Images.SetKeyName(1, "btnPreviewBackInvalid.png");
			this.ilLButton.Images.SetKeyName(2, "btnPreviewBackOver.png");
			this.ilRButton.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("ilRButton.ImageStream");
			Color transparentColor2 = Color.Transparent;
			this.ilRButton.TransparentColor = transparentColor2;
			this.ilRButton.Images.SetKeyName(0, "btnPreviewNext.png");
			this.ilRButton.Images.SetKeyName(1, "btnPreviewNextInvalid.png");
			this.ilRButton.Images.SetKeyName(2, "btnPreviewNextOver.png");
			this.pnlPreviewThumbnailList.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left);
			Color backColor5 = Color.Black;
			this.pnlPreviewThumbnailList.BackColor = backColor5;
			Point location9 = new Point(12, 370);
			this.pnlPreviewThumbnailList.Location = location9;
			this.pnlPreviewThumbnailList.Name = "pnlPreviewThumbnailList";
			Size size9 = new Size(810, 95);
			this.pnlPreviewThumbnailList.Size = size9;
			this.pnlPreviewThumbnailList.TabIndex = 70;
			this.pnlPreviewThumbnailList.OnThumbnailSelected += new System.EventHandler(this.pnlPreviewThumbnailList_OnThumbnailSelected);
			Color backColor = Color.Black;
			base.BackColor = backColor;
			Size clientSize = new Size(834, 463);
			base.ClientSize = clientSize;
			base.Controls.Add(this.pnlPreviewThumbnailList);
			base.Controls.Add(this.picCalculating);
			base.Controls.Add(this.lblCalculating);
			base.Controls.Add(this.txtCurrentPage);
			base.Controls.Add(this.lblPageSeparator);
			base.Controls.Add(this.lblLastPage);
			base.Controls.Add(this.btnPreviewForward);
			base.Controls.Add(this.btnPreviewBack);
			base.Controls.Add(this.picPreview);
			base.FormBorderStyle = FormBorderStyle.Sizable;
			base.MaximizeBox = true;
			Size minimumSize = new Size(850, 490);
			base.MinimumSize = minimumSize;
			base.Name = "VELRINIXPreviewForm";
			base.ShowIcon = true;
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXPreviewForm_FormClosed);
			base.Load += new System.EventHandler(this.VELRINIXPreviewForm_Load);
			((System.ComponentModel.ISupportInitialize)this.picPreview).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picCalculating).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void VELRINIXPreviewForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// CancelAsync only asks the worker to stop; it does not wait for it.
			if (null != this.bwPreviewDownload && this.bwPreviewDownload.IsBusy)
			{
				this.bwPreviewDownload.CancelAsync();
			}
		}

		/// <summary>
		/// Moves back one page, draws it, updates the counter and moves the thumbnail selection to
		/// match. Example with 5 pages: from page 3 it goes to 2, and from page 1 it wraps to 5.
		/// </summary>
		private unsafe void btnPreviewBack_Click(object sender, EventArgs e)
		{
					int iRet = 0;
			// Going back from page 1 (or below) wraps to the last page; if that value is below 1,
			// the page stays at 1.
			if (1 >= this.m_iCurrentPage)
			{
				this.m_iCurrentPage = Module1.addr(this.m_p_cPageList);
				if (1 > this.m_iCurrentPage)
				{
					this.m_iCurrentPage = 1;
				}
			}
			else
			{
				this.m_iCurrentPage--;
			}
			this.dispPreview();
			int iLastPage;
			// While the worker is still running the total is not final, so 0 is passed and
			// dispPage shows the calculating indicator instead of a last page number.
			if (this.bwPreviewDownload.IsBusy)
			{
				iLastPage = 0;
			}
			else
			{
				iLastPage = Module1.addr(this.m_p_cPageList);
			}
			// A nonzero result shows an error and may close the window. Zero moves the thumbnail
			// selection instead.
			iRet = this.dispPage(iLastPage);
			if (0 != iRet)
			{
				// For 9006 the message is skipped only when the force-logout flag byte is 1. The
				// window closes on 9006, 1132 and 1133 either way.
				if (9006 != iRet || 1 != *(byte*)this.m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iRet);
				}
				if (9006 == iRet)
				{
					this.closeSelf(true, 5);
					return;
				}
				if (1132 == iRet)
				{
					this.closeSelf(true, 5);
					return;
				}
				if (1133 == iRet)
				{
					this.closeSelf(true, 5);
					return;
				}
			}
			else
			{
				// Thumbnail indexes are zero-based and pages one-based, so page 3 selects index 2.
				int iIndex = this.m_iCurrentPage - 1;
				// The strip slides and repaints only when SelectImage returns nonzero; otherwise
				// it is left as it is.
				if (this.pnlPreviewThumbnailList.SelectImage(iIndex) != 0)
				{
					// Going back slides the selected thumbnail to the first slot; going forward
					// slides it to the last slot.
					this.pnlPreviewThumbnailList.SlideImageToFirst(iIndex);
					if (this.pnlPreviewThumbnailList.RebuildMemImage() != 0)
					{
						this.pnlPreviewThumbnailList.GetCanvas().Refresh();
					}
				}
				// Selecting the page text lets the user type a new number straight over it.
				this.txtCurrentPage.SelectAll();
			}
		}

		/// <summary>
		/// Moves forward one page with the same drawing and error steps as the back button. Example
		/// with 5 pages: from 4 it goes to 5, and from 5 it goes to 1. If Module1.addr returns 0,
		/// the test holds for any page of 0 or more, so the page becomes 1.
		/// </summary>
		private unsafe void btnPreviewForward_Click(object sender, EventArgs e)
		{
					int iRet = 0;
			// Going forward from the last page, or from any page past it, wraps to page 1.
			if (Module1.addr(this.m_p_cPageList) <= this.m_iCurrentPage)
			{
				this.m_iCurrentPage = 1;
			}
			else
			{
				this.m_iCurrentPage++;
			}
			this.dispPreview();
			int iLastPage;
			if (this.bwPreviewDownload.IsBusy)
			{
				iLastPage = 0;
			}
			else
			{
				iLastPage = Module1.addr(this.m_p_cPageList);
			}
			iRet = this.dispPage(iLastPage);
			if (0 != iRet)
			{
				if (9006 != iRet || 1 != *(byte*)this.m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iRet);
				}
				if (9006 == iRet)
				{
					this.closeSelf(true, 5);
					return;
				}
				if (1132 == iRet)
				{
					this.closeSelf(true, 5);
					return;
				}
				if (1133 == iRet)
				{
					this.closeSelf(true, 5);
					return;
				}
			}
			else
			{
				int iIndex = this.m_iCurrentPage - 1;
				if (this.pnlPreviewThumbnailList.SelectImage(iIndex) != 0)
				{
					// Going forward keeps the selected thumbnail at the end of the strip.
					this.pnlPreviewThumbnailList.SlideImageToLast(iIndex);
					if (this.pnlPreviewThumbnailList.RebuildMemImage() != 0)
					{
						this.pnlPreviewThumbnailList.GetCanvas().Refresh();
					}
				}
				this.txtCurrentPage.SelectAll();
			}
		}

		/// <summary>
		/// Writes the current page into the text box and places the separator flush against its
		/// right edge. Then it places either the last page label or the spinner group flush against
		/// the separator, so the row stays packed as the number of digits changes. Example: a text
		/// box at 715 with width 29 puts the separator at 744.
		/// </summary>
		private int dispPage(int iLastPage)
		{
					int iSpace = 0;
			int iRet = 0;
			iSpace = 0;
			this.txtCurrentPage.Text = Convert.ToString(this.m_iCurrentPage);
			this.lblPageSeparator.Left = this.txtCurrentPage.Left + this.txtCurrentPage.Width;
			// A last page below 1 means the total is unknown. The indicator moves right after the
			// separator and keeps its original gap to the label: with the indicator at 761, width
			// 18 and the label at 785, the gap is 6 pixels.
			if (1 > iLastPage)
			{
				iSpace = this.lblCalculating.Left - (this.picCalculating.Left + this.picCalculating.Width);
				this.picCalculating.Left = this.lblPageSeparator.Left + this.lblPageSeparator.Width;
				this.lblCalculating.Left = this.picCalculating.Left + this.picCalculating.Width + iSpace;
				this.lblLastPage.Visible = false;
				this.picCalculating.Visible = true;
				this.lblCalculating.Visible = true;
			}
			else
			{
				this.lblLastPage.Left = this.lblPageSeparator.Left + this.lblPageSeparator.Width;
				this.lblLastPage.Text = Convert.ToString(iLastPage);
				this.picCalculating.Visible = false;
				this.lblCalculating.Visible = false;
				this.lblLastPage.Visible = true;
				// The page box is enabled only once a real total is shown.
				this.txtCurrentPage.Enabled = true;
			}
			iRet = 0;
			return iRet;
		}

		/// <summary>
		/// Copies the current page's bytes out of native memory into a managed array, then lets
		/// ImageConverter decode them into the picture box image. Page n reads entry n - 1 of the
		/// list, so page 1 reads entry 0.
		/// </summary>
		private unsafe void dispPreview()
		{
					byte[] p_abData = null;
			ImageConverter imageConv = null;
			// Without a page list there is nothing to draw, and the current image is kept.
			if (new IntPtr(0) == (IntPtr)((void*)this.m_p_cPageList))
			{
				return;
			}
			// Only pages 1 through the value from Module1.addr are drawn; any other current page
			// leaves the old image in place.
			if (1 <= this.m_iCurrentPage && Module1.addr(this.m_p_cPageList) >= this.m_iCurrentPage)
			{
				p_abData = null;
				imageConv = null;
				// The buffer is two bytes longer than the length passed to Marshal.Copy, so the
				// last two bytes stay zero after the copy.
				p_abData = new byte[Module1.addl(Module1.addt(this.m_p_cPageList, this.m_iCurrentPage - 1)) + 2];
				// Module1.addk gives the source address and Module1.addl the byte count for the
				// same entry that sized the buffer above.
				Marshal.Copy((IntPtr)((void*)Module1.addk(Module1.addt(this.m_p_cPageList, this.m_iCurrentPage - 1))), p_abData, 0, Module1.addl(Module1.addt(this.m_p_cPageList, this.m_iCurrentPage - 1)));
				imageConv = new ImageConverter();
				// ImageConverter reads a byte array as an encoded image stream, so the bytes must
				// hold a complete image file format.
				this.picPreview.Image = (Image)imageConv.ConvertFrom(p_abData);
				if (null != p_abData)
				{
					p_abData = null;
					p_abData = null;
				}
				if (null != imageConv)
				{
					IDisposable disposable = imageConv as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
					imageConv = null;
				}
			}
		}

		private int asyncPreviewDownload()
		{
			int iRet = 0;
			// A request made while the worker is busy is dropped and still returns 0.
			if (this.bwPreviewDownload.IsBusy)
			{
				return iRet;
			}
			// DoWork runs on a pool thread, while ProgressChanged is raised back on the thread
			// that started the worker, here the UI thread. So the progress handler can touch
			// controls directly.
			this.bwPreviewDownload.RunWorkerAsync();
			iRet = 0;
			return iRet;
		}

		private void bwPreviewDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
					object[] processing = null;
			// Progress can arrive after the form is disposed, so it is ignored then.
			if (base.IsDisposed)
			{
				return;
			}
			// UserState must be an object[] whose first element is an int code. -1 redraws the
			// current page, -2 enables both buttons and -3 rebuilds and repaints the thumbnail
			// strip. Other codes do nothing.
			processing = (object[])e.UserState;
			if (-1 == (int)processing[0])
			{
				this.dispPreview();
				return;
			}
			if (-2 == (int)processing[0])
			{
				this.btnPreviewBack.Enabled = true;
				this.btnPreviewForward.Enabled = true;
				return;
			}
			// Code -3 repaints the strip only when RebuildMemImage returns nonzero.
			if (-3 == (int)processing[0] && this.pnlPreviewThumbnailList.RebuildMemImage() != 0)
			{
				this.pnlPreviewThumbnailList.GetCanvas().Refresh();
			}
		}

		/// <summary>
		/// Selecting all on focus means typing replaces the whole page number.
		/// </summary>
		private void txtCurrentPage_GotFocus(object sender, EventArgs e)
		{
					TextBox currentPage = null;
			currentPage = (TextBox)sender;
			currentPage.SelectAll();
		}

		/// <summary>
		/// The click that gives focus would otherwise reset the selection, so mouse down selects
		/// all again.
		/// </summary>
		private void txtCurrentPage_MouseDown(object sender, MouseEventArgs e)
		{
					TextBox currentPage = null;
			currentPage = (TextBox)sender;
			currentPage.SelectAll();
		}

		/// <summary>
		/// Turns the thumbnail the user picked into a page, then draws it and updates the counter,
		/// with the same error handling as the buttons. Example with 5 pages: index 2 gives page 3,
		/// while index 7 gives page 8, which is past 5, so page 1 is shown. The strip is not slid
		/// here, because the user already picked the thumbnail in view.
		/// </summary>
		private unsafe void pnlPreviewThumbnailList_OnThumbnailSelected(object sender, EventArgs e)
		{
					int iRet = 0;
			int iPage = 0;
			int iLastPage;
			CAfxPreviewThumbnailEventArgs thumbnailArgs = null;
			thumbnailArgs = (CAfxPreviewThumbnailEventArgs)e;
			iRet = 0;
			int iPageCount = Module1.addr(this.m_p_cPageList);
			iPage = thumbnailArgs.GetSelectedImage() + 1;
			// A selection outside 1 through the page count falls back to page 1.
			if (1 > iPage || iPage > iPageCount)
			{
				iPage = 1;
			}
			this.m_iCurrentPage = iPage;
			this.dispPreview();
			if (this.bwPreviewDownload.IsBusy)
			{
				iLastPage = 0;
			}
			else
			{
				iLastPage = Module1.addr(this.m_p_cPageList);
			}
			iRet = this.dispPage(iLastPage);
			if (0 != iRet)
			{
				if (9006 != iRet || 1 != *(byte*)this.m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iRet);
				}
				if (9006 == iRet)
				{
					this.closeSelf(true, 5);
					return;
				}
				if (1132 == iRet)
				{
					this.closeSelf(true, 5);
					return;
				}
				if (1133 == iRet)
				{
					this.closeSelf(true, 5);
					return;
				}
			}
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Managed cleanup runs only when disposing, and base.Dispose runs even if releasing
			// resources throws.
			if (disposing)
			{
				try
				{
					this.releaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			// The finalizer path skips releaseResources, so the native page list is freed only
			// through an explicit Dispose call.
			base.Dispose(false);
		}
	}
}
