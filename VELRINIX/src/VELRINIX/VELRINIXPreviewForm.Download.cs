using System;
using System.ComponentModel;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;

namespace VELRINIX
{
	public partial class VELRINIXPreviewForm : VELRINIXExForm
	{
		/// <summary>Pages asked for in one preview request.</summary>
		private const int PREVIEW_PAGE_LIMIT = 2;

		/// <summary>
		/// Shows the item's name, clears the page list and thumbnail strip and starts downloading
		/// the pages; the page total shows "calculating" until the last page arrived.
		/// </summary>
		private unsafe void VELRINIXPreviewForm_Load(object sender, EventArgs e)
		{
			int iRet = 0;
			FileData* p_cFileData = null;
			VELRINIXListViewItem item = this.m_item as VELRINIXListViewItem;
			if (null != item)
			{
				p_cFileData = item.getFileData();
			}
			if (null != p_cFileData)
			{
				this.Text = new string(Module1.getFileName(p_cFileData));
			}
			this.m_iCurrentPage = 1;
			this.btnPreviewBack.Enabled = false;
			this.btnPreviewForward.Enabled = false;
			this.txtCurrentPage.Enabled = false;
			this.pnlPreviewThumbnailList.InitImageList();
			this.dispPage(0);
			iRet = this.asyncPreviewDownload();
			if (0 != iRet)
			{
				VELRINIXCommon.displayError(iRet);
			}
		}

		/// <summary>
		/// Requests the pages PREVIEW_PAGE_LIMIT at a time until the reply has no next page, adding
		/// each batch to the page list and the thumbnail strip. Progress -1 shows the first page,
		/// -3 redraws the strip, -2 enables the page buttons at the end. A failed request ends with
		/// e.Result { status code, error code } (status 0: no answer).
		/// </summary>
		private unsafe void bwPreviewDownload_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bw = (BackgroundWorker)sender;
			CInterfacePreviewDownload oPreviewDownload = null;
			CRequestResult pResult = null;
			PageList* p_cNewPages = null;
			FileData* p_cFileData = null;
			VELRINIXListViewItem item = this.m_item as VELRINIXListViewItem;
			int iOffset = 0;

			e.Result = null;
			if (null == item || null == (p_cFileData = item.getFileData()))
			{
				e.Result = new int[] { 404, 0 };
				return;
			}
			this.Invoke(new Action<IntPtr>(this.appendPages), IntPtr.Zero);
			while (true)
			{
				if (bw.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				oPreviewDownload = new CInterfacePreviewDownload();
				oPreviewDownload.SessionId = new string(Module1.getSessionId(this.m_p_cLoginData));
				oPreviewDownload.TerminalAuthId = new string(Module1.getTerminalAuthId(this.m_p_cConnectSettings));
				oPreviewDownload.FileId = new string(Module1.getFileId(p_cFileData));
				oPreviewDownload.Limit = PREVIEW_PAGE_LIMIT;
				oPreviewDownload.Offset = iOffset;
				pResult = oPreviewDownload.SyncRequest();
				if (RequestStatus.Success != pResult.RequestStatus)
				{
					e.Result = new int[] { 0, 0 };
					return;
				}
				if (200 != pResult.ResponseStatusCode || null == (pResult.XmlData as CPreviewDownloadRoot))
				{
					e.Result = new int[] { pResult.ResponseStatusCode, Module1.getDetailErrorCode(pResult.ResponseHeader) };
					return;
				}
				p_cNewPages = NativeDataFill.PageList_fromResponse((CPreviewDownloadRoot)pResult.XmlData);
				// The screen reads the page list and the thumbnail strip, so the batch joins them
				// on the screen's thread.
				this.Invoke(new Action<IntPtr>(this.appendPages), (IntPtr)p_cNewPages);
				if (0 == iOffset)
				{
					bw.ReportProgress(0, new object[] { -1 });
				}
				bw.ReportProgress(0, new object[] { -3 });
				if (0 >= this.m_p_cPageList->NextPage)
				{
					break;
				}
				iOffset = this.m_p_cPageList->NextPage - 1;
			}
			bw.ReportProgress(0, new object[] { -2 });
		}

		/// <summary>
		/// Adds a downloaded batch of pages (a PageList of its own, freed here) to the page list
		/// and its images to the thumbnail strip; IntPtr.Zero only makes the page list.
		/// </summary>
		private unsafe void appendPages(IntPtr pNewPages)
		{
			PageList* p_cNewPages = (PageList*)pNewPages.ToPointer();
			int i;
			if (null == this.m_p_cPageList)
			{
				this.m_p_cPageList = NativeMemory.New<PageList>();
			}
			if (null == p_cNewPages)
			{
				return;
			}
			for (i = 0; i < Module1.addr(p_cNewPages); i++)
			{
				PageData* p_cPage = Module1.addt(p_cNewPages, i);
				this.pnlPreviewThumbnailList.AddImageListItem(Module1.addk(p_cPage), Module1.addl(p_cPage));
				this.m_p_cPageList->m_cItems.Add(p_cPage);
			}
			this.m_p_cPageList->NextPage = p_cNewPages->NextPage;
			// The pages now belong to m_p_cPageList; only the batch's own array is freed.
			p_cNewPages->m_cItems.Release();
			NativeMemory.Free(p_cNewPages);
		}

		/// <summary>
		/// Shows the page total once every page arrived, or the message of the failed request and
		/// closes the screen.
		/// </summary>
		private unsafe void bwPreviewDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			int[] aiResult;
			if (base.IsDisposed || e.Cancelled)
			{
				return;
			}
			if (null != e.Error)
			{
				Module1.showMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				this.closeSelf();
				return;
			}
			aiResult = e.Result as int[];
			if (null != aiResult)
			{
				if (0 == aiResult[0])
				{
					Module1.showMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				}
				else
				{
					Module1.writeResponseErrorLog("VELRINIXPreviewForm.cpp", "VELRINIX::VELRINIXPreviewForm::bwPreviewDownload_DoWork", 0, aiResult[0], aiResult[1]);
				}
				this.closeSelf();
				return;
			}
			this.dispPage(Module1.addr(this.m_p_cPageList));
		}

		/// <summary>
		/// Enter jumps to the page typed in the box; a page that is not a whole number from 1 to
		/// the last page shows the wrong-page message and the box goes back to the current page.
		/// </summary>
		private unsafe void txtCurrentPage_KeyDown(object sender, KeyEventArgs e)
		{
			int iPage = 0;
			int iRet;
			if (Keys.Enter != e.KeyCode)
			{
				return;
			}
			e.SuppressKeyPress = true;
			iRet = Module1.ahtz(this.txtCurrentPage);
			if (0 == iRet)
			{
				iPage = Convert.ToInt32(this.txtCurrentPage.Text);
				if (iPage > Module1.addr(this.m_p_cPageList))
				{
					iRet = Module1.ahtz(null);
				}
			}
			if (0 != iRet)
			{
				VELRINIXCommon.displayError(iRet);
				this.txtCurrentPage.Text = Convert.ToString(this.m_iCurrentPage);
				this.txtCurrentPage.SelectAll();
				return;
			}
			this.m_iCurrentPage = iPage;
			this.dispPreview();
			if (this.pnlPreviewThumbnailList.SelectImage(iPage - 1) != 0)
			{
				this.pnlPreviewThumbnailList.SlideImageToFirst(iPage - 1);
				if (this.pnlPreviewThumbnailList.RebuildMemImage() != 0)
				{
					this.pnlPreviewThumbnailList.GetCanvas().Refresh();
				}
			}
			this.txtCurrentPage.SelectAll();
		}

		/// <summary>Leaving the box shows the current page again.</summary>
		private void txtCurrentPage_LostFocus(object sender, EventArgs e)
		{
			this.txtCurrentPage.Text = Convert.ToString(this.m_iCurrentPage);
		}
	}
}
