/*
 * Loads the auto-delete list on a BackgroundWorker, cuts it into pages of 200 rows and lays the
 * current page out on the UI thread. File rows may start a second worker that fetches their
 * thumbnails. Each DoWork method hands its results to its ProgressChanged handler as an object
 * array, and the handler reads them back by position, so both sides must keep the same order. A
 * non-zero request code is thrown as an exception. The row controls are made beforehand and kept
 * in parallel lists that are indexed by row number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bratadex.Data;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
	public unsafe partial class VELRINIXAutoDeleteListForm
	{
		/// <summary>Rows on one page (the rows made in Load).</summary>
		private const int ROWS_PER_PAGE = 200;

		/// <summary>Height of one row of the list.</summary>
		private const int ROW_HEIGHT = 40;

		/// <summary>
		/// Reads the list of the chosen kind (or of the chosen folder) and hands the rows of the
		/// current page to the list, with the number of all rows.
		/// </summary>
		private void bwGetAutoDeleteList_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bw = (BackgroundWorker)sender;
			CInterfaceAutoDeleteList cRequest = new CInterfaceAutoDeleteList();
			cRequest.SessionId = new string(Module1.acxg(m_p_cLoginData));
			cRequest.TerminalAuthId = new string(Module1.ahvv(m_p_cConnectSettings));
			cRequest.AutoDeleteType = m_chAutoDeleteType;
			cRequest.FileId = m_p_sFileId;
			CRequestResult rr = cRequest.SyncRequest();
			int iRC = CRequestResultCode.Of(rr);
			// A non-zero result code ends the work with an Exception whose message is the code, so
			// the worker's completion sees it as an error instead of getting a list.
			if (0 != iRC)
			{
				throw new Exception(iRC.ToString());
			}
			// Cancellation is checked only after the request has returned, so a cancel cannot cut
			// the request short; it only drops the result.
			if (bw.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			List<CAutoDeleteFile> lstAll = FBSPRON0160.ToInfo(rr.XmlData as CAutoDeleteDetailRoot).Files;
			List<CAutoDeleteFile> lstPage = pageOf(lstAll, m_iPage);
			// Order of the state: total count, page rows, kind, folder id, page. ProgressChanged
			// reads only the first two of these.
			bw.ReportProgress(0, new object[] { lstAll.Count, lstPage, m_chAutoDeleteType, m_p_sFileId, m_iPage });
		}

		/// <summary>The rows of one page (pages count from 1).</summary>
		public static List<CAutoDeleteFile> pageOf(List<CAutoDeleteFile> lstAll, int iPage)
		{
			// Pages count from 1. Page 3 starts at row 400, and a page of 0 or less is clamped to
			// start at row 0. With 450 rows, page 3 returns GetRange(400, 50).
			int iStart = Math.Max(0, (iPage - 1) * ROWS_PER_PAGE);
			if (iStart >= lstAll.Count)
			{
				// A page past the end gives an empty list instead of letting GetRange throw.
				return new List<CAutoDeleteFile>();
			}
			return lstAll.GetRange(iStart, Math.Min(ROWS_PER_PAGE, lstAll.Count - iStart));
		}

		/// <summary>
		/// Fills the rows: name (a folder's icon opens its files), place, last save, count start
		/// and deletion date; the page buttons follow the number of rows.
		/// </summary>
		private void bwGetAutoDeleteList_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (this.IsDisposed || null == m_p_cRowList)
			{
				return;
			}
			object[] UserState = (object[])e.UserState;
			m_llResultAllCount = (int)UserState[0];
			List<CAutoDeleteFile> lstPage = (List<CAutoDeleteFile>)UserState[1];
			// Folders are listed only when no folder is open and the kind is '0' or '1'. Every
			// other case lists files.
			bool bFolders = (null == m_p_sFileId) && ('0' == m_chAutoDeleteType || '1' == m_chAutoDeleteType);
			lblHeaderFileName.Text = bFolders ? "フォルダ名" : "ファイル名";

			pnlHistoryList.SuspendLayout();
			pnlHistoryList.AutoScrollPosition = new Point(0, 0);
			for (int i = 0; i < m_p_cRowList.Count; i++)
			{
				Panel pnlRow = (Panel)m_p_cRowList[i];
				// Row controls beyond the page length are hidden. If the page had more rows than
				// there are row controls, the extra rows would not be shown.
				if (i >= lstPage.Count)
				{
					pnlRow.Visible = false;
					continue;
				}
				CAutoDeleteFile cFile = lstPage[i];
				pnlRow.Visible = true;
				pnlRow.Location = new Point(0, i * ROW_HEIGHT);
				pnlRow.Size = new Size(lblHeaderAutoDeleteDate.Right - lblHeaderFileName.Left, ROW_HEIGHT);
				// Even rows get a pale tint and odd rows white. placeText copies this colour onto
				// the text controls.
				pnlRow.BackColor = (0 == i % 2) ? Color.FromArgb(238, 247, 248) : Color.White;
				placeCell((Label)m_p_cFileNameList[i], lblHeaderFileName);
				placeCell((Label)m_p_cFilePathList[i], lblHeaderFilePath);
				placeCell((Label)m_p_cSaveTimeList[i], lblHeaderSaveTime);
				placeCell((Label)m_p_cCountStartDateList[i], lblHeaderCountStartDate);
				placeCell((Label)m_p_cAutoDeleteDateList[i], lblHeaderAutoDeleteDate);

				VELRINIXImageButton btnFileNameIcon = (VELRINIXImageButton)m_p_cFileNameIconList[i];
				btnFileNameIcon.Location = new Point(2, 8);
				btnFileNameIcon.Size = new Size(24, 24);
				btnFileNameIcon.FlatStyle = FlatStyle.Flat;
				btnFileNameIcon.FlatAppearance.BorderSize = 0;
				btnFileNameIcon.setParam1(cFile.FileId);
				btnFileNameIcon.setParam2(cFile.ThumbUrl);
				btnFileNameIcon.setParam4(cFile.StorageFolder);
				btnFileNameIcon.setParam5(cFile.FilePath);
				// The handler is removed first so that a reused row never ends up with two Click
				// handlers. It is added back only for folder rows.
				btnFileNameIcon.Click -= new EventHandler(this.btnFileNameIcon_Click);
				btnFileNameIcon.Cursor = bFolders ? Cursors.Hand : Cursors.Default;
				btnFileNameIcon.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(bFolders ? "icnFolderSmall.png" : "icnFileSmall.png"));
				if (bFolders)
				{
					btnFileNameIcon.Click += new EventHandler(this.btnFileNameIcon_Click);
				}
				else if (!string.IsNullOrEmpty(cFile.ThumbUrl))
				{
					// The request is tagged with the current kind, folder id and page, so a
					// thumbnail that arrives after the list has changed can be dropped.
					asyncGetThumb(m_chAutoDeleteType, m_p_sFileId, m_iPage, btnFileNameIcon);
				}
				((PictureBox)m_p_cFileNameBadgeList[i]).Visible = false;
				((PictureBox)m_p_cFileAttachBadgeList[i]).Visible = false;

				placeText((Control)m_p_cFileNameTextList[i], 30, cFile.FileName);
				placeText((Control)m_p_cFilePathTextList[i], 2, cFile.FilePath);
				placeText((Control)m_p_cSaveTimeTextList[i], 2, cFile.SaveTime);
				// When CountStartDateSet is not 1, a fixed label is shown in place of a date.
				placeText((Control)m_p_cCountStartDateTextList[i], 2, (1 == cFile.CountStartDateSet) ? cFile.CountStartDate : "保存日");
				placeText((Control)m_p_cAutoDeleteDateTextList[i], 2, cFile.AutoDeleteDate);
				// The days-left text sits at x=100, on top of the deletion date text, so it is
				// brought to the front.
				placeText((Control)m_p_cAutoDeleteDateText2List[i], 100, daysLeft(cFile.AutoDeleteDate));
				((Control)m_p_cAutoDeleteDateText2List[i]).BringToFront();
			}
			pnlHistoryList.ResumeLayout();

			// Rounds the page count up: 401 rows gives (401+199)/200 = 3 pages. An empty list
			// still counts as 1 page, so the Next button stays disabled.
			int iLastPage = Math.Max(1, (int)((m_llResultAllCount + ROWS_PER_PAGE - 1) / ROWS_PER_PAGE));
			lblPage.Text = string.Format("{0}件中 {1}/{2}ページ", m_llResultAllCount, m_iPage, iLastPage);
			btnListPrev.Enabled = (1 < m_iPage);
			btnListNext.Enabled = (m_iPage < iLastPage);
		}

		private static void placeCell(Label lblCell, Control ctlHeader)
		{
			// Each cell follows its header's position, shifted 12 px to the left, and takes the
			// header's width.
			lblCell.Location = new Point(ctlHeader.Left - 12, 0);
			lblCell.Size = new Size(ctlHeader.Width, ROW_HEIGHT);
		}

		private static void placeText(Control ctlText, int iLeft, string sText)
		{
			ctlText.Location = new Point(iLeft, 13);
			// The text fills its cell from iLeft, minus a 2 px margin, and is never narrower than
			// 10 px.
			ctlText.Size = new Size(Math.Max(10, ctlText.Parent.Width - iLeft - 2), 18);
			// The colour is taken from the grandparent, the row panel, so the stripe shows
			// through.
			ctlText.BackColor = ctlText.Parent.Parent.BackColor;
			ctlText.Text = sText ?? "";
			if (ctlText is TextBox)
			{
				((TextBox)ctlText).BorderStyle = BorderStyle.None;
				((TextBox)ctlText).ReadOnly = true;
			}
		}

		/// <summary>"(あとN日)" for a deletion date, empty when it can't be read.</summary>
		public static string daysLeft(string sAutoDeleteDate)
		{
			DateTime dt;
			if (!DateTime.TryParse(sAutoDeleteDate, out dt))
			{
				return "";
			}
			// Only the date part counts, so the time of day does not matter. A date three days
			// after today gives 3, and past dates give 0.
			return string.Format("（あと{0}日）", Math.Max(0, (int)(dt.Date - DateTime.Today).TotalDays));
		}

		/// <summary>The thumbnail of one file row, fetched from its address.</summary>
		private void bwGetThumb_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bw = (BackgroundWorker)sender;
			object[] p_oInput = (object[])e.Argument;
			VELRINIXImageButton btnFileNameIcon = (VELRINIXImageButton)p_oInput[3];
			CInterfaceThumbUrlDownload cRequest = new CInterfaceThumbUrlDownload();
			cRequest.ThumbUrl = (string)btnFileNameIcon.getParam2();
			cRequest.SessionId = new string(Module1.acxg(m_p_cLoginData));
			cRequest.TerminalAuthId = new string(Module1.ahvv(m_p_cConnectSettings));
			CRequestResult rr = cRequest.SyncRequest();
			int iRC = CRequestResultCode.Of(rr);
			if (0 != iRC)
			{
				throw new Exception(iRC.ToString());
			}
			// When thumbnails are cancelled or no bytes came back, nothing is reported and the
			// icon keeps its default image.
			if (m_bGetThumbCancellationPending || null == rr.ByteData || 0 == rr.ByteData.Count)
			{
				return;
			}
			// The image is scaled to 24x24 to match the icon button's size.
			Image imgThumb = new Bitmap(Image.FromStream(new MemoryStream(rr.ByteData.ToArray())), new Size(24, 24));
			bw.ReportProgress(0, new object[] { p_oInput[0], p_oInput[1], p_oInput[2], btnFileNameIcon, imgThumb });
		}

		/// <summary>The thumbnail is shown only while the same list and page are on screen.</summary>
		private void bwGetThumb_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (this.IsDisposed || m_bGetThumbCancellationPending)
			{
				return;
			}
			object[] UserState = (object[])e.UserState;
			// The thumbnail is applied only if kind, folder id and page still match the values
			// they had when it was requested.
			if ((char)UserState[0] == m_chAutoDeleteType && (string)UserState[1] == m_p_sFileId && (int)UserState[2] == m_iPage)
			{
				((VELRINIXImageButton)UserState[3]).Image = (Image)UserState[4];
			}
		}

		/// <summary>The CSV (zip) has been written to the chosen file, or could not be.</summary>
		private void AutoDeleteCsvDownload_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			int nRC = CRequestResultCode.Of(e.RequestResult);
			// changeDownloadingForm is given the success flag. On failure the error code is then
			// shown as well.
			changeDownloadingForm(0 == nRC);
			if (0 != nRC)
			{
				VELRINIXCommon.displayError(nRC);
			}
		}
	}
}
