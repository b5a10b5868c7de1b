/*
 * Shows a modal window that pages through the preview images of one stored file, fetched from one
 * of two remote services in batches of up to ten. Show1 stores the session, terminal, file id and
 * source, then opens the dialog. OnLoad starts the first request at offset 0. Each successful
 * asynchronous result decodes its Base64 images into the thumbnail strip and chains the next
 * request until the service names no next page. The 1-based m_nCurrPage is shared by the arrow
 * buttons, the page box and thumbnail clicks, and each of them reselects the thumbnail and sets
 * the large preview; while a request is busy the page total is replaced by a calculating
 * indicator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Bratadex;
using Bratadex.EventArgs;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VELRINIX
{
	public partial class FBSPROP0290 : Form
	{
		private System.Windows.Forms.PictureBox picPreview;
		private Bratadex.Ctrl.CLabelImageButton btnPreviewBack;
		private Bratadex.Ctrl.CLabelImageButton btnPreviewForward;
		private System.Windows.Forms.Label lblLastPage;
		private System.Windows.Forms.Label lblPageSeparator;
		private System.Windows.Forms.TextBox txtCurrentPage;
		private System.Windows.Forms.PictureBox picCalculating;
		private System.Windows.Forms.Label lblCalculating;
		/// <summary>
		/// Holds every loaded page image in order; the count of its image list is the page total
		/// used everywhere through CountPage.
		/// </summary>
		private FBSPROP0290_ThumbnailView ThumbnailView;

		private SourceLocation m_enumSourceLocation;
		/// <summary>
		/// 1-based page shown in txtCurrentPage; the matching thumbnail index is m_nCurrPage - 1.
		/// Show1 sets it to 0 and OnLoad resets it to 1.
		/// </summary>
		private int m_nCurrPage;
		/// <summary>
		/// Form whose location this window takes on load; it may be null or already disposed.
		/// </summary>
		private Form m_frmBackTo;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private string m_strFileId;
		private string m_strFilePath;
		private Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployee m_MyNumberGetEmployee;
		private Bratadex.Http.VELRINIX.CInterfacePreviewDownload m_PreviewDownload;
		private Bratadex.Http.VELRINIX.CInterfaceMyNumberGetPreviewImage m_MyNumberGetPreviewImage;

		private System.ComponentModel.Container components;

		/// <summary>
		/// Both request objects are checked regardless of source, because either may be the one
		/// still running.
		/// </summary>
		public void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_PreviewDownload.IsAsyncBusy())
			{
				m_PreviewDownload.AsyncCancel();
			}
			if (m_MyNumberGetPreviewImage.IsAsyncBusy())
			{
				m_MyNumberGetPreviewImage.AsyncCancel();
			}
		}

		/// <summary>
		/// Navigation starts disabled with the total shown as calculating. LoadFilePreview enables
		/// the arrows when the batch at offset 0 arrives, and EndPreviewBatch shows the total after
		/// the last batch.
		/// </summary>
		public void OnLoad(System.Object sender, System.EventArgs e)
		{
			btnPreviewBack.Enabled = false;
			btnPreviewForward.Enabled = false;
			m_nCurrPage = 1;
			txtCurrentPage.Enabled = false;
			DisplayPageCount(0);
			Text = "フレッツ・あずけ〜る";
			if (string.IsNullOrEmpty(m_strFilePath))
			{
				Text = Text + "　専用ツール";
			}

			// Uses the text after the last "/", so "a/b/c.pdf" adds "c.pdf"; with no slash
			// LastIndexOf returns -1 and the whole path is used.
			if (!string.IsNullOrEmpty(m_strFilePath))
			{
				int slash_pos = m_strFilePath.LastIndexOf("/");
				Text = Text + "　" + m_strFilePath.Substring(slash_pos + 1);
			}

			// The image list must exist before the first batch is added to it.
			ThumbnailView.InitImageList();
			// SourceLocation.Default matches no case, so no request starts and the strip stays
			// empty.
			switch (m_enumSourceLocation)
			{

				case SourceLocation.Online:
					// A false return here only means the session id or file id is empty; the
					// request itself completes later in the result handler.
					if (!PreviewDownload(0))
					{
						Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
						return;
					}
					break;
				case SourceLocation.MyNumber:
					if (!MyNumberPreviewDownload(0))
					{
						Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
						return;
					}
					break;
			}

			Activate();
			if (!(m_frmBackTo == null || m_frmBackTo.IsDisposed))
			{
				Location = m_frmBackTo.Location;
			}
		}

		/// <summary>
		/// Keeps the strip along the bottom edge at the client width minus 12; at 834×463 with a
		/// strip height of 95 that gives width 822 and top 368.
		/// </summary>
		public void OnResize(System.Object sender, System.EventArgs e)
		{
			ThumbnailView.Width = ClientSize.Width - 12;
			ThumbnailView.Top = ClientSize.Height - ThumbnailView.Height;
		}

		/// <summary>
		/// Wraps from page 1 to the last loaded page, e.g. with 25 pages 1 goes to 25 and 7 goes to
		/// 6; with nothing loaded CountPage is 0 and the clamp keeps page 1.
		/// </summary>
		public void btnPreviewBack_Click(System.Object sender, System.EventArgs e)
		{
			int nLastPage = CountPage();

			if (m_nCurrPage <= 1)
			{
				m_nCurrPage = nLastPage;
				if (m_nCurrPage < 1)
				{
					m_nCurrPage = 1;
				}
			}
			else
			{
				m_nCurrPage--;
			}

			// While a request is busy more pages may still arrive, so the total is hidden behind
			// the calculating indicator.
			if (m_PreviewDownload.IsAsyncBusy())
			{
				DisplayPageCount(0);
			}
			else
			{
				DisplayPageCount(nLastPage);
			}

			int iSelectedImage = m_nCurrPage - 1;
			// Only when SelectImage returns nonzero is the strip slid so the target sits first,
			// then rebuilt, and repainted if the rebuild returns nonzero.
			if (ThumbnailView.SelectImage(iSelectedImage) != 0)
			{
				ThumbnailView.SlideImageToFirst(iSelectedImage);
				if (ThumbnailView.RebuildMemImage() != 0)
				{
					ThumbnailView.GetCanvas().Refresh();
				}
			}

			// Selecting the text lets the next typed number replace the current one.
			this.txtCurrentPage.SelectAll();
			this.DisplayPreviewImage();
		}

		/// <summary>
		/// Wraps from the last loaded page to 1, e.g. 25 of 25 goes to 1; with nothing loaded 0
		/// &lt;= m_nCurrPage, so page 1 is kept.
		/// </summary>
		public void btnPreviewForward_Click(System.Object sender, System.EventArgs e)
		{
			int nLastPage = this.CountPage();

			if (nLastPage <= m_nCurrPage)
			{
				m_nCurrPage = 1;
			}
			else
			{
				m_nCurrPage++;
			}

			if (m_PreviewDownload.IsAsyncBusy())
			{
				DisplayPageCount(0);
			}
			else
			{
				DisplayPageCount(nLastPage);
			}

			int iSelectedImage = m_nCurrPage - 1;
			if (ThumbnailView.SelectImage(iSelectedImage) != 0)
			{
				// Going forward slides the target to the last visible slot, the mirror of the back
				// button.
				ThumbnailView.SlideImageToLast(iSelectedImage);
				if (ThumbnailView.RebuildMemImage() != 0)
				{
					ThumbnailView.GetCanvas().Refresh();
				}
			}

			this.txtCurrentPage.SelectAll();
			this.DisplayPreviewImage();
		}

		public void txtCurrentPage_KeyDown(System.Object sender, KeyEventArgs e)
		{
			// Return or Tab commits the typed page; on a nonzero result the error is displayed,
			// passed to Module1.aheo, and focus goes back to the box for correction.
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
			{
				int rv = CheckCurrPageInput();
				if (rv != 0)
				{
					VELRINIXCommon.displayError(rv);
					Module1.aheo("FBSPROP0290.cpp", "VELRINIX::FBSPROP0290::txtCurrentPage_KeyDown", 711, rv);
					this.txtCurrentPage.Focus();
				}
			}
		}

		/// <summary>
		/// Selects the whole number on focus so typing replaces it.
		/// </summary>
		public void txtCurrentPage_GotFocus(System.Object sender, System.EventArgs e)
		{
			TextBox pTextBox = null;

			pTextBox = (TextBox)sender;
			pTextBox.SelectAll();
		}

		public void txtCurrentPage_MouseDown(System.Object sender, MouseEventArgs e)
		{
			TextBox pTextBox = null;

			pTextBox = (TextBox)sender;
			pTextBox.SelectAll();
		}

		/// <summary>
		/// The event index is 0-based, so index 4 becomes page 5; an index outside 1..CountPage
		/// falls back to page 1.
		/// </summary>
		public void ThumbnailView_OnThumbnailSelected(System.Object sender, CThumbnailSelectedEventArgs e)
		{
			int nLastPage = this.CountPage();
			int iSelectedPage = e.GetSelectedImage() + 1;

			if (1 > iSelectedPage || iSelectedPage > nLastPage)
			{
				iSelectedPage = 1;
			}

			m_nCurrPage = iSelectedPage;
			this.DisplayPreviewImage();

			if (m_PreviewDownload.IsAsyncBusy())
			{
				DisplayPageCount(0);
			}
			else
			{
				DisplayPageCount(nLastPage);
			}
		}

		public void txtCurrentPage_LostFocus(System.Object sender, System.EventArgs e)
		{
			TextBox pTextBox = null;
			int rv;

			pTextBox = (TextBox)sender;
			// The typed page is checked when focus is on the strip's btnL, or on btnR while the
			// box is no longer focused.
			if ((!txtCurrentPage.Focused && ThumbnailView.btnR.Focused == true) || ThumbnailView.btnL.Focused == true)
			{
				rv = CheckCurrPageInput();
				if (rv != 0)
				{
					VELRINIXCommon.displayError(rv);
					Module1.aheo("FBSPROP0290.cpp", "VELRINIX::FBSPROP0290::txtCurrentPage_LostFocus", 745, rv);
					this.txtCurrentPage.Focus();
				}
			}
		}

		/// <summary>
		/// Returns false without showing anything when the session id or file id is empty;
		/// otherwise blocks in ShowDialog until the window closes and then returns true. Terminal
		/// auth id, path and back-to form may be empty or null.
		/// </summary>
		public bool Show1(string strSessionId, string strTerminalAuthId, string strFileId, string strFilePath, SourceLocation enumSourceLocation, Form frmBackTo)
		{
			if (string.IsNullOrEmpty(strSessionId))
			{
				return false;
			}

			if (string.IsNullOrEmpty(strFileId))
			{
				return false;
			}

			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_strFileId = strFileId;
			m_strFilePath = strFilePath;
			m_enumSourceLocation = enumSourceLocation;
			m_frmBackTo = frmBackTo;
			m_nCurrPage = 0;
			ShowDialog();
			return true;
		}

		/// <summary>
		/// Asks for up to 10 pages starting at the 0-based page nOffset and returns at once; the
		/// pages arrive in PreviewDownload_OnAsyncRequestResultRetrieved.
		/// </summary>
		public bool PreviewDownload(int nOffset)
		{
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				return false;
			}

			if (string.IsNullOrEmpty(m_strFileId))
			{
				return false;
			}

			m_PreviewDownload.FileId = m_strFileId;
			m_PreviewDownload.Limit = 10;
			m_PreviewDownload.Offset = nOffset;
			m_PreviewDownload.SessionId = m_strSessionId;
			m_PreviewDownload.TerminalAuthId = m_strTerminalAuthId;
			m_PreviewDownload.AsyncRequest();
			return true;
		}

		/// <summary>
		/// Same request for the other service; its result arrives in
		/// MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved.
		/// </summary>
		public bool MyNumberPreviewDownload(int nOffset)
		{
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				return false;
			}

			if (string.IsNullOrEmpty(m_strFileId))
			{
				return false;
			}

			m_MyNumberGetPreviewImage.FileId = m_strFileId;
			m_MyNumberGetPreviewImage.Limit = 10;
			m_MyNumberGetPreviewImage.Offset = nOffset;
			m_MyNumberGetPreviewImage.SessionId = m_strSessionId;
			m_MyNumberGetPreviewImage.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberGetPreviewImage.AsyncRequest();
			return true;
		}

		/// <summary>
		/// Decodes each page's Base64 data through ImageConverter and appends the image to the
		/// strip in response order. A null response returns false, and the first image the strip
		/// rejects shows an error and returns false, so EndPreviewBatch requests no further batch.
		/// </summary>
		public bool LoadFilePreview(Bratadex.Http.ResponseData.CMyNumberPreviewImageRoot xmlResponse)
		{
			int iPage;

			List<Bratadex.Http.ResponseData.CMyNumberPreviewImagePage> pagelist = null;
			Bratadex.Http.ResponseData.CMyNumberPreviewImagePage onepage = null;

			string imgStr = null;
			byte[] bin;

			ImageConverter imgconv = null;

			Image img = null;

			if (xmlResponse == null)
			{
				return false;
			}

			Bratadex.Http.ResponseData.CMyNumberPreviewImagePages pages = xmlResponse.Pages;
			pagelist = pages.Page;

			int max = pagelist.Count;
			for (iPage = 0; iPage < max; iPage++)
			{
				onepage = pagelist[iPage];

				imgStr = onepage.Preview.Data;
				bin = Convert.FromBase64String(imgStr);

				imgconv = new ImageConverter();
				img = (Image)imgconv.ConvertFrom(bin);

				if (ThumbnailView.AddImageListItem(img) == 0)
				{
					Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
					return false;
				}

				if (m_PreviewDownload.Offset + iPage == m_nCurrPage - 1)
				{
					ThumbnailView.SelectImage(iPage);
				}
			}

			// Only the first batch shows the preview and enables the arrows; later batches just
			// extend the strip.
			if (m_PreviewDownload.Offset == 0)
			{
				DisplayPreviewImage();
				btnPreviewBack.Enabled = true;
				btnPreviewForward.Enabled = true;
			}

			// The strip is rebuilt and repainted once per batch, after all its images are added.
			if (ThumbnailView.RebuildMemImage() != 0)
			{
				ThumbnailView.GetCanvas().Refresh();
			}

			return true;
		}

		/// <summary>
		/// Same steps as the other overload, for the preview-download response type.
		/// </summary>
		public bool LoadFilePreview(Bratadex.Http.ResponseData.CPreviewDownloadRoot xmlResponse)
		{
			int iPage;

			List<Bratadex.Http.ResponseData.CPreviewDownloadPage> pagelist = null;
			Bratadex.Http.ResponseData.CPreviewDownloadPage onepage = null;

			string imgStr = null;
			byte[] bin;

			ImageConverter imgconv = null;

			Image img = null;

			if (xmlResponse == null)
			{
				return false;
			}

			Bratadex.Http.ResponseData.CPreviewDownloadPages pages = xmlResponse.Pages;
			pagelist = pages.Page;

			int max = pagelist.Count;
			for (iPage = 0; iPage < max; iPage++)
			{
				onepage = pagelist[iPage];

				imgStr = onepage.Preview.Data;
				bin = Convert.FromBase64String(imgStr);

				imgconv = new ImageConverter();
				img = (Image)imgconv.ConvertFrom(bin);

				if (ThumbnailView.AddImageListItem(img) == 0)
				{
					Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
					return false;
				}

				// Selects the thumbnail of the current page when it falls in this batch, e.g.
				// offset 10 with m_nCurrPage 13 selects iPage 2.
				if (m_PreviewDownload.Offset + iPage == m_nCurrPage - 1)
				{
					ThumbnailView.SelectImage(iPage);
				}
			}

			if (m_PreviewDownload.Offset == 0)
			{
				DisplayPreviewImage();
				btnPreviewBack.Enabled = true;
				btnPreviewForward.Enabled = true;
			}

			if (ThumbnailView.RebuildMemImage() != 0)
			{
				ThumbnailView.GetCanvas().Refresh();
			}

			return true;
		}

		/// <summary>
		/// Returns 0 when the strip, its manager or its list is missing. The count grows as batches
		/// arrive, so it is final only after the last one.
		/// </summary>
		public int CountPage()
		{
			int nLastPage = 0;

			if (ThumbnailView == null)
			{
				return 0;
			}

			if (ThumbnailView.GetImageManager() == null)
			{
				return 0;
			}

			if (ThumbnailView.GetImageManager().GetImageList() == null)
			{
				return 0;
			}

			nLastPage = ThumbnailView.GetImageManager().GetImageList().Count;
			return (nLastPage);
		}

		/// <summary>
		/// A total below 1 means unknown: the indicator moves just right of the separator and the
		/// label keeps its gap. With the designer values the gap is 785 - (761 + 18) = 6, the
		/// separator ends at 744 + 17 = 761, so the picture goes to 761 and the label to 761 + 18 +
		/// 6 = 785.
		/// </summary>
		public void DisplayPageCount(int iLastPage)
		{
			int nDiff = 0;

			this.txtCurrentPage.Text = Convert.ToString(m_nCurrPage);
			this.lblPageSeparator.Left = this.txtCurrentPage.Left + this.txtCurrentPage.Width;

			if (1 > iLastPage)
			{
				nDiff = this.lblCalculating.Left - (this.picCalculating.Left + this.picCalculating.Width);
				this.picCalculating.Left = this.lblPageSeparator.Left + this.lblPageSeparator.Width;
				this.lblCalculating.Left = this.picCalculating.Left + this.picCalculating.Width + nDiff;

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
				this.txtCurrentPage.Enabled = true;
			}
		}

		/// <summary>
		/// Shows the strip's selected image rather than indexing by m_nCurrPage, so callers select
		/// the thumbnail first; nothing changes when m_nCurrPage is outside 1..CountPage, as before
		/// the first batch arrives, or when the selection is -1.
		/// </summary>
		public void DisplayPreviewImage()
		{
			int iSelectedImage;
			CAfxImage pImage = null;

			int nLastPage = CountPage();
			if (1 > m_nCurrPage || nLastPage < m_nCurrPage)
			{
				return;
			}

			iSelectedImage = ThumbnailView.GetImageManager().GetSelectedImage();
			if (iSelectedImage != -1)
			{
				pImage = ThumbnailView.GetImageManager().GetImage(iSelectedImage);
				this.picPreview.Image = pImage.GetImage();
			}
		}

		/// <summary>
		/// Returns 0 for a valid page or empty text and 1142 otherwise. The pattern allows only
		/// ASCII digits or nothing, and the box's MaxLength of 4 keeps Convert.ToInt32 in range.
		/// With 25 pages, "7" moves to page 7, while "0" and "30" both return 1142.
		/// </summary>
		public int CheckCurrPageInput()
		{
			int rv, iSelectedImage;

			int nLastPage = CountPage();
			rv = 0;

			if (!Regex.IsMatch(txtCurrentPage.Text, "^[0-9]*$"))
			{
				// 数値以外が入力されています。    
				rv = 1142;
			}
			else if (txtCurrentPage.Text.Length == 0)
			{
				// 何も行わない。 
				rv = 0;
			}
			else if (Convert.ToInt32(txtCurrentPage.Text) < 1 || nLastPage < Convert.ToInt32(txtCurrentPage.Text))
			{
				// 数値が範囲外です。    
				rv = 1142;
			}
			else
			{
				// A valid page goes through the same select, slide, rebuild and preview steps as
				// the forward button.
				m_nCurrPage = Convert.ToInt32(txtCurrentPage.Text);
				if (m_PreviewDownload.IsAsyncBusy())
				{
					DisplayPageCount(0);
				}
				else
				{
					DisplayPageCount(nLastPage);
				}

				iSelectedImage = m_nCurrPage - 1;
				if (ThumbnailView.SelectImage(iSelectedImage) != 0)
				{
					ThumbnailView.SlideImageToLast(iSelectedImage);
					if (ThumbnailView.RebuildMemImage() != 0)
					{
						ThumbnailView.GetCanvas().Refresh();
					}
				}

				DisplayPreviewImage();
				this.txtCurrentPage.SelectAll();
			}

			return rv;
		}

		/// <summary>
		/// Plain accessors over fields that Show1 also sets; changing them after load starts no new
		/// request.
		/// </summary>
		public string SessionId
		{
			get
			{
				string rv = m_strSessionId;
				return (rv);
			}
			set
			{
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				string rv = m_strTerminalAuthId;
				return (rv);
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}

		public string FileId
		{
			get
			{
				string rv = m_strFileId;
				return (rv);
			}
			set
			{
				m_strFileId = value;
			}
		}

		public string FilePath
		{
			get
			{
				string rv = m_strFilePath;
				return (rv);
			}
			set
			{
				m_strFilePath = value;
			}
		}

		/// <summary>
		/// Request objects exist before the handlers are wired to them; if any step throws, the
		/// finally disposes the base form before the exception leaves the constructor.
		/// </summary>
		public FBSPROP0290()
		{
			var initializationSucceeded = false;

			try
			{
				m_enumSourceLocation = SourceLocation.Default;	
				m_PreviewDownload = new Bratadex.Http.VELRINIX.CInterfacePreviewDownload();
				m_MyNumberGetPreviewImage = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetPreviewImage();

				InitializeComponent();
				additionalComponent();

				btnPreviewBack.Click += new System.EventHandler(btnPreviewBack_Click);
				btnPreviewForward.Click += new System.EventHandler(btnPreviewForward_Click);

				m_PreviewDownload.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(PreviewDownload_OnAsyncRequestResultRetrieved);
				m_MyNumberGetPreviewImage.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved);

				this.Load += new System.EventHandler(this.OnLoad);
				this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
				this.Resize += new System.EventHandler(this.OnResize);
				ThumbnailView.ThumbnailSelected += new Bratadex.Delegate.ThumbnailSelectedHandler(this.ThumbnailView_OnThumbnailSelected);

				txtCurrentPage.KeyDown += new KeyEventHandler(txtCurrentPage_KeyDown);
				txtCurrentPage.GotFocus += new System.EventHandler(txtCurrentPage_GotFocus);
				txtCurrentPage.MouseDown += new MouseEventHandler(txtCurrentPage_MouseDown);
				txtCurrentPage.LostFocus += new System.EventHandler(txtCurrentPage_LostFocus);

				initializationSucceeded = true;
			}
			finally
			{
				if (!initializationSucceeded)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// The base form is disposed even if disposing the components container throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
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
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				IDisposable disposable = this.components;
				disposable.Dispose();
			}
		}

		/// <summary>
		/// The page box, separator, total label and indicator are anchored bottom-right, and
		/// DisplayPageCount repositions them relative to the box at run time.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIX.FBSPROP0290));
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.lblLastPage = new System.Windows.Forms.Label();
			this.lblPageSeparator = new System.Windows.Forms.Label();
			this.txtCurrentPage = new System.Windows.Forms.TextBox();
			this.picCalculating = new System.Windows.Forms.PictureBox();
			this.lblCalculating = new System.Windows.Forms.Label();
			this.ThumbnailView = new VELRINIX.FBSPROP0290_ThumbnailView();
			this.btnPreviewForward = new Bratadex.Ctrl.CLabelImageButton();
			this.btnPreviewBack = new Bratadex.Ctrl.CLabelImageButton();
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picCalculating)).BeginInit();
			this.SuspendLayout();
			// 
			// picPreview
			// 
			this.picPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.picPreview.Location = new System.Drawing.Point(125, 8);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(584, 342);
			this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPreview.TabIndex = 0;
			this.picPreview.TabStop = false;
			// 
			// lblLastPage
			// 
			this.lblLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblLastPage.AutoSize = true;
			this.lblLastPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblLastPage.ForeColor = System.Drawing.Color.White;
			this.lblLastPage.Location = new System.Drawing.Point(761, 334);
			this.lblLastPage.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblLastPage.Name = "lblLastPage";
			this.lblLastPage.Size = new System.Drawing.Size(29, 12);
			this.lblLastPage.TabIndex = 5;
			this.lblLastPage.Text = "9999";
			// 
			// lblPageSeparator
			// 
			this.lblPageSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPageSeparator.AutoSize = true;
			this.lblPageSeparator.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblPageSeparator.ForeColor = System.Drawing.Color.White;
			this.lblPageSeparator.Location = new System.Drawing.Point(744, 334);
			this.lblPageSeparator.Margin = new System.Windows.Forms.Padding(0);
			this.lblPageSeparator.Name = "lblPageSeparator";
			this.lblPageSeparator.Size = new System.Drawing.Size(17, 12);
			this.lblPageSeparator.TabIndex = 4;
			this.lblPageSeparator.Text = "／";
			// 
			// txtCurrentPage
			// 
			this.txtCurrentPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCurrentPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtCurrentPage.ForeColor = System.Drawing.Color.Black;
			this.txtCurrentPage.Location = new System.Drawing.Point(715, 331);
			this.txtCurrentPage.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.txtCurrentPage.MaxLength = 4;
			this.txtCurrentPage.Name = "txtCurrentPage";
			this.txtCurrentPage.Size = new System.Drawing.Size(29, 19);
			this.txtCurrentPage.TabIndex = 3;
			this.txtCurrentPage.TabStop = false;
			this.txtCurrentPage.Text = "9999";
			this.txtCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// picCalculating
			// 
			this.picCalculating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.picCalculating.BackColor = System.Drawing.Color.Transparent;
			this.picCalculating.Image = ((System.Drawing.Image)(resources.GetObject("picCalculating.Image")));
			this.picCalculating.Location = new System.Drawing.Point(761, 330);
			this.picCalculating.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.picCalculating.Name = "picCalculating";
			this.picCalculating.Size = new System.Drawing.Size(18, 18);
			this.picCalculating.TabIndex = 69;
			this.picCalculating.TabStop = false;
			// 
			// lblCalculating
			// 
			this.lblCalculating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCalculating.AutoSize = true;
			this.lblCalculating.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblCalculating.ForeColor = System.Drawing.Color.White;
			this.lblCalculating.Location = new System.Drawing.Point(785, 333);
			this.lblCalculating.Name = "lblCalculating";
			this.lblCalculating.Size = new System.Drawing.Size(41, 12);
			this.lblCalculating.TabIndex = 6;
			this.lblCalculating.Text = "計算中";
			// 
			// ThumbnailView
			// 
			this.ThumbnailView.BackColor = System.Drawing.Color.Black;
			this.ThumbnailView.Location = new System.Drawing.Point(12, 366);
			this.ThumbnailView.Name = "ThumbnailView";
			this.ThumbnailView.Size = new System.Drawing.Size(810, 95);
			this.ThumbnailView.TabIndex = 2;
			// 
			// btnPreviewForward
			// 
			this.btnPreviewForward.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnPreviewForward.BackColor = System.Drawing.Color.Transparent;
			this.btnPreviewForward.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPreviewForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPreviewForward.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviewForward.Image")));
			this.btnPreviewForward.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnPreviewForward.ImageHover")));
			this.btnPreviewForward.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnPreviewForward.ImageNormal")));
			this.btnPreviewForward.Location = new System.Drawing.Point(744, 151);
			this.btnPreviewForward.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreviewForward.Name = "btnPreviewForward";
			this.btnPreviewForward.Size = new System.Drawing.Size(60, 60);
			this.btnPreviewForward.TabIndex = 1;
			// 
			// btnPreviewBack
			// 
			this.btnPreviewBack.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnPreviewBack.BackColor = System.Drawing.Color.Transparent;
			this.btnPreviewBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPreviewBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPreviewBack.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviewBack.Image")));
			this.btnPreviewBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnPreviewBack.ImageHover")));
			this.btnPreviewBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnPreviewBack.ImageNormal")));
			this.btnPreviewBack.Location = new System.Drawing.Point(33, 151);
			this.btnPreviewBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreviewBack.Name = "btnPreviewBack";
			this.btnPreviewBack.Size = new System.Drawing.Size(60, 60);
			this.btnPreviewBack.TabIndex = 0;
			// 
			// FBSPROP0290
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(834, 463);
			this.Controls.Add(this.ThumbnailView);
			this.Controls.Add(this.picPreview);
			this.Controls.Add(this.btnPreviewForward);
			this.Controls.Add(this.btnPreviewBack);
			this.Controls.Add(this.picCalculating);
			this.Controls.Add(this.lblCalculating);
			this.Controls.Add(this.txtCurrentPage);
			this.Controls.Add(this.lblPageSeparator);
			this.Controls.Add(this.lblLastPage);
			this.MinimumSize = new System.Drawing.Size(850, 490);
			this.Name = "FBSPROP0290";
			this.Text = "フレッツ・あずけ〜る";
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picCalculating)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The window icon is applied only when getIconOfWindow returns true; layout is suspended
		/// around it and resumed even on an exception.
		/// </summary>
		private void additionalComponent()
		{
			Icon icon = null;

			icon = null;
			this.SuspendLayout();
			try
			{
				if (VELRINIXCommon.getIconOfWindow(ref icon))
				{
					this.Icon = icon;
				}
			}
			finally
			{
				this.ResumeLayout(true);
			}
		}

		/// <summary>
		/// A batch of preview pages arrived: they join the thumbnail strip; while the service names
		/// a next page (the offset of the next batch) it is fetched, and when none is left the page
		/// count is shown and the page box can be used.
		/// </summary>
		private void EndPreviewBatch(bool bLoaded, int nNextPage, bool bMyNumber)
		{
			// A failed or rejected batch ends the chain without showing a total, so the
			// calculating indicator stays visible.
			if (!bLoaded)
			{
				return;
			}
			if (nNextPage > 0)
			{
				if (bMyNumber) MyNumberPreviewDownload(nNextPage); else PreviewDownload(nNextPage);
				return;
			}
			txtCurrentPage.Enabled = true;
			DisplayPageCount(CountPage());
		}

		/// <summary>
		/// XmlData is used only when IsSuccess returns true and it has the expected type; otherwise
		/// the batch counts as not loaded with next page 0. A NextPage of 10 after the first batch
		/// leads to PreviewDownload(10).
		/// </summary>
		private void PreviewDownload_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
		{
			Bratadex.Http.ResponseData.CPreviewDownloadRoot xmlRoot = null;
			if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0290.cs", "PreviewDownload_OnAsyncRequestResultRetrieved"))
			{
				xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CPreviewDownloadRoot;
			}
			EndPreviewBatch(xmlRoot != null && LoadFilePreview(xmlRoot), xmlRoot == null ? 0 : xmlRoot.NextPage, false);
		}

		/// <summary>
		/// Same handling for the other service, chaining through MyNumberPreviewDownload.
		/// </summary>
		private void MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
		{
			Bratadex.Http.ResponseData.CMyNumberPreviewImageRoot xmlRoot = null;
			if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0290.cs", "MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved"))
			{
				xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberPreviewImageRoot;
			}
			EndPreviewBatch(xmlRoot != null && LoadFilePreview(xmlRoot), xmlRoot == null ? 0 : xmlRoot.NextPage, true);
		}
	}
}
