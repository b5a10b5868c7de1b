/*
 * Holds the controls, background workers and shared state of a window that lists folders and files
 * in two trees and a list view. It exposes status queries (copying, moving, uploading and so on)
 * and async starters that hand work to BackgroundWorker instances. The constructor builds the
 * designer controls, resets the state fields, wires the copy component and the download delegates,
 * then loads button images from embedded resources; if any step throws, the finally block disposes
 * the form. Some async starters reuse one designer worker and do nothing while it is busy, while
 * others create a fresh worker on each call so several can run at once. Arguments travel as object
 * arrays whose slot order the DoWork handlers must read back in the same order.
 */
namespace VELRINIX
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Resources;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	
	using Bratadex;
	using Bratadex.Zip;

	public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
	{
		/// <summary>
		/// Created in the constructor, whose completion event goes to
		/// AfxCopyFiles_OnAsyncCopyFilesCompleted; isCopying still guards against null and reports
		/// false in that case.
		/// </summary>
		private Bratadex.VELRINIXCopy.CCopyFiles m_AfxCopyFiles = null;
		/// <summary>
		/// These three delegate fields are bound in the constructor to this form's downloadStarted,
		/// downloadCompleted and downloadErrored methods.
		/// </summary>
		public VELRINIXFolderListForm.downloadStartedDelegate m_downloadStartedDelegate;
		public VELRINIXFolderListForm.downloadCompletedDelegate m_downloadCompletedDelegate;  
		public VELRINIXFolderListForm.downloadErroredDelegate m_downloadErroredDelegate;
		/// <summary>
		/// Designer component container; releaseResources disposes it as its last step.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label lblSearchCancelDescription;
		private VELRINIXImageButton btnSearchCancel;
		public ColumnHeader clhFileSize;
		public VELRINIXTreeView trvOnlineStorage;
		public VELRINIXTreeView trvSecuritySpace;
		protected ColumnHeader clhFileName;
		public VELRINIXListView lvFileList;
		public System.ComponentModel.BackgroundWorker bwGetManualSecuritySpace;
		public System.Windows.Forms.ImageList imlTreeSmall;
		public System.ComponentModel.BackgroundWorker bwGetManualSecuritySpace2;
		public System.ComponentModel.BackgroundWorker bwGetAutoSecuritySpace;
		public System.Windows.Forms.ColumnHeader clhSaveTime;
		public System.Windows.Forms.SplitContainer scHeaderBodyFooter;
		public System.Windows.Forms.SplitContainer slcBody;
		public System.Windows.Forms.SplitContainer slcTree;
		public BratadexPlaceholderTextBox txtSearch;
		public System.Windows.Forms.Panel pnlSearch;
		public System.Windows.Forms.Label lblNickname;
		public System.Windows.Forms.SplitContainer slcFooter;
		public System.Windows.Forms.Label lblPageSeparator;
		public System.Windows.Forms.Label lblLastPage;
		public System.Windows.Forms.TextBox txtCurrentPage;
		public VELRINIXImageLabelButton btnMenu;

		public VELRINIXImageLabelButton btnReload;
		public VELRINIXImageLabelButton btnNaviTop;
		public VELRINIXImageLabelButton btnNaviForward;

		public VELRINIXImageLabelButton btnNaviBack;
		public VELRINIXImageLabelButton btnDispList;
		public VELRINIXImageLabelButton btnDispIcon;
		public VELRINIXImageLabelButton btnSearch;
		public VELRINIXImageLabelButton btnPagingLast;
		public VELRINIXImageLabelButton btnPagingNext;

		public VELRINIXImageLabelButton btnPagingBack;
		public VELRINIXImageLabelButton btnPagingFirst;
		public System.Windows.Forms.Label lblStatus;
		public System.Windows.Forms.ColumnHeader clhSettingsInfo;
		public System.Windows.Forms.ContextMenuStrip cmsSettingsMenu;
		public System.Windows.Forms.ToolStripMenuItem tmiProperty;
		public System.Windows.Forms.ToolStripMenuItem tmiHistory;
		public System.Windows.Forms.ToolStripMenuItem tmiAdminSettings;
		public System.Windows.Forms.ToolStripMenuItem tmiSettings;
		public System.Windows.Forms.ToolStripMenuItem tmiAutoDeleteList;
		public System.Windows.Forms.ToolStripMenuItem tmiAutoDeleteMailSetting;
		public System.Windows.Forms.ToolStripMenuItem tmiAbout;
		public System.Windows.Forms.ToolStripMenuItem tmiLogout;
		public System.Windows.Forms.ToolStripMenuItem tmiCompressLogAndSettings;
		public System.Windows.Forms.ToolStripMenuItem tmiStorageRemainingCapacity;
		public System.Windows.Forms.ToolStripMenuItem tmiMyNumberManager;
		public System.Windows.Forms.ToolStripMenuItem tmiMyNumberAuthManager;
		public System.Windows.Forms.ToolStripMenuItem tmiMyNumberInfoManager;
		public System.ComponentModel.BackgroundWorker bwLogout;
		public System.Windows.Forms.Label lblBreadcrumbParent;
		public System.Windows.Forms.PictureBox icnForgot;
		public VELRINIXLinkLabel lblBreadcrumb1;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.PictureBox picBreadcrumb1;
		public System.Windows.Forms.SplitContainer splitContainer1;
		public System.Windows.Forms.SplitContainer splitContainer2;
		public System.Windows.Forms.SplitContainer scHeader;
		public System.Windows.Forms.FlowLayoutPanel flpBreadcrumb;
		public System.Windows.Forms.Panel pnlBreadcrumb1;
		public System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.PictureBox picBreadcrumb2;
		public VELRINIXLinkLabel lblBreadcrumb2;
		public System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.PictureBox picBreadcrumb3;
		public VELRINIXLinkLabel lblBreadcrumb3;
		public System.Windows.Forms.Panel panel3;
		public System.Windows.Forms.PictureBox picBreadcrumb4;
		public VELRINIXLinkLabel lblBreadcrumb4;
		public System.Windows.Forms.Panel panel4;
		public System.Windows.Forms.PictureBox picBreadcrumb5;
		public VELRINIXLinkLabel lblBreadcrumb5;
		public System.Windows.Forms.Panel panel5;
		public System.Windows.Forms.PictureBox picBreadcrumb6;
		public System.Windows.Forms.Label lblBreadcrumb6;
		/// <summary>
		/// Queried through bwFileListIsBusy, which tolerates this field being null.
		/// </summary>
		public System.ComponentModel.BackgroundWorker bwFileList;
		public System.Windows.Forms.ToolTip ttBreadcrumb1;
		public System.Windows.Forms.ToolTip ttBreadcrumb2;
		public System.Windows.Forms.ToolTip ttBreadcrumb3;
		public System.Windows.Forms.ToolTip ttBreadcrumb4;
		public System.Windows.Forms.ToolTip ttBreadcrumb5;
		public System.Windows.Forms.ToolTip ttBreadcrumb6;
		public System.Windows.Forms.ToolTip ttBreadcrumbParent;
		/// <summary>
		/// The IsBusy flags of bwUpload, bwMove and bwDelete back isUploading, isMoving and
		/// isDeleting; those methods read them without a null check.
		/// </summary>
		public System.ComponentModel.BackgroundWorker bwUpload;
		public System.ComponentModel.BackgroundWorker bwMove;
		public System.ComponentModel.BackgroundWorker bwDelete;
		public System.Windows.Forms.ContextMenuStrip cmsRightClickMenu;
		public System.Windows.Forms.ToolStripMenuItem tmiCopy;
		public System.Windows.Forms.ToolStripMenuItem tmiCut;
		public System.Windows.Forms.ToolStripMenuItem tmiPaste;
		public System.Windows.Forms.ToolStripMenuItem tmiSyncFldNew;
		public System.Windows.Forms.ToolStripMenuItem tmiSyncFldEdit;
		public System.Windows.Forms.ToolStripMenuItem tmiSyncFldDel;
		public System.Windows.Forms.ToolStripMenuItem tmiSyncFldDetail;
		public System.Windows.Forms.ToolStripSeparator tssSync;
		public System.Windows.Forms.ToolStripMenuItem tmiAutoDeleteSetting;
		public System.Windows.Forms.ToolStripSeparator tssAutoDelete;
		public System.Windows.Forms.ToolStripMenuItem tmiPreview;
		public System.Windows.Forms.ToolStripMenuItem tmiRename;
		public System.Windows.Forms.ToolStripMenuItem tmiTagSettings;
		public System.Windows.Forms.ToolStripMenuItem tmiDelete;
		public System.Windows.Forms.ToolStripMenuItem tmiDownload;
		public System.Windows.Forms.ToolStripMenuItem tmiGenerationDownload;
		public System.Windows.Forms.ToolStripMenuItem tmiCreateFolder;
		public System.Windows.Forms.ToolStripMenuItem tmiRestore;
		public System.Windows.Forms.ContextMenuStrip cmsTreeRightClickMenu;
		public System.Windows.Forms.ToolStripMenuItem tmiTreeCopy;
		public System.Windows.Forms.ToolStripMenuItem tmiTreeCut;
		public System.Windows.Forms.ToolStripMenuItem tmiTreePaste;
		public System.Windows.Forms.ToolStripSeparator tss1;
		public System.Windows.Forms.ToolStripSeparator tss2;
		public System.Windows.Forms.ToolStripSeparator tss3;
		public System.Windows.Forms.ToolStripSeparator tss4;
		public System.ComponentModel.BackgroundWorker bwCreateFolder;
		public System.ComponentModel.BackgroundWorker bwSyncFolder;
		public System.ComponentModel.BackgroundWorker bwRename;
		public System.ComponentModel.BackgroundWorker bwDownload;
		public System.ComponentModel.BackgroundWorker bwTagSettings;
		public System.ComponentModel.BackgroundWorker bwRestorePoint;
		/// <summary>
		/// bwSize and bwTag are single shared workers: asyncSize and asyncTag drop a request while
		/// the matching worker is still busy.
		/// </summary>
		public System.ComponentModel.BackgroundWorker bwSize;
		public System.ComponentModel.BackgroundWorker bwTag;
		public System.Windows.Forms.ImageList imlFileListLarge;
		public System.Windows.Forms.Panel pnlRetrieving;
		public System.Windows.Forms.PictureBox picRetrieving;
		public System.Windows.Forms.Label lblRetrieving;
		public System.Windows.Forms.PictureBox imgMessage;
		public System.Windows.Forms.Label lblMessage;
		public System.Windows.Forms.Timer tmrMessage;
		public System.Windows.Forms.ImageList imlFileListSmall;
		/// <summary>
		/// Shared worker for whole-page thumbnails; asyncFileListThumb skips a request while it is
		/// busy.
		/// </summary>
		public System.ComponentModel.BackgroundWorker bwFileListThumb;
		public System.Windows.Forms.ToolStripMenuItem tmiOffice;
		public System.Windows.Forms.ToolStripMenuItem tmiOfficeNew;
		public System.Windows.Forms.ToolStripMenuItem tmiOfficeEdit;
		public System.Windows.Forms.ToolStripMenuItem tmiOfficeCopy;
		public System.Windows.Forms.ToolStripMenuItem tmiOfficeUpdate;
		public System.Windows.Forms.ToolStripSeparator tssOffice;
		public System.ComponentModel.BackgroundWorker bwOfficeFileEdit;
		public System.Windows.Forms.Timer tmrBrowserMonitoring;
		public System.Windows.Forms.Timer tmrDragDropMove;
		public System.ComponentModel.BackgroundWorker bwRootFolders;
		public System.ComponentModel.BackgroundWorker bwReloadFileListOnBrowserClosed;
		public System.Windows.Forms.ColumnHeader clhThumbNail;
		public System.Windows.Forms.ColumnHeader clhFileName2;
		public bool m_bOnlineStorageTreeNoProcessing = false;
		public bool m_bSecuritySpaceTreeNoProcessing = false;
		public int m_iEachUploadStartedCount = 0;
		public int m_iEachUploadCompletedCount = 0;
		/// <summary>
		/// Hashtable does not implement IDisposable, so in releaseResources the as-cast yields null
		/// and that step only drops the reference.
		/// </summary>
		public Hashtable m_pa_htUploadParentFolderIdList = null;
		public int m_iEachFileListThumbStartedCount = 0;
		public int m_iEachFileListThumbCompletedCount = 0;
		public int m_iEachThumbStartedCount = 0;
		public int m_iEachThumbCompletedCount = 0;
		public bool m_bWindowLoaded = false;
		/// <summary>
		/// isDownloading reports this flag instead of a worker's IsBusy, so whatever code runs a
		/// download must set and clear it.
		/// </summary>
		public bool m_bIsDownloading = false;
		/// <summary>
		/// Zero until assigned; releaseResources passes it to Module1.ReleaseMutex and
		/// Module1.CloseHandle, then resets it to zero.
		/// </summary>
		public IntPtr m_hConnectSettingsMutex = IntPtr.Zero;
		public int m_lNoauthorityFolderFileCount = 0;
		public int m_lFolderNameProhibitedCharactersCount = 0;
		public int m_lBackupFileEditingCount = 0;
		public int m_lFailedProcessViewOnlyCount = 0;
		public bool m_bDownloadCancellationPending = false;
		public bool m_bUploadCancellationPending = false;
		public bool m_bThumbCancellationPending = false;
		public bool m_bDispErrorCancellationPending = false;
		public int m_iUploadErrorCode = 0;
		public bool m_bBrowserMonitoringIsBusy = false;
		public bool m_bEndOfficeFileCancellationPending = false;
		public bool m_bSearchSyncOwnerMemberFolderCancellationPending = false;
		/// <summary>
		/// These three lists are reset to null in the constructor and released in releaseResources.
		/// </summary>
		public ArrayList m_p_cSyncOwnerMemberFolderIdList = null;
		public ArrayList m_p_cSyncOwnerMemberFolderSearchIdxList = null;
		public ArrayList m_p_cSyncOwnerMemberFolderSearchOffsetList = null;
		public VELRINIXCompressor m_AfxZipThread = null;
		public CAfxDragDropMove m_DragDropMove;
		public CAfxPcSleep m_AfxPcSleep = null;
		/// <summary>
		/// Released in releaseResources with clear(false) before being set to null.
		/// </summary>
		public BWParam.BWParamOnBrowserClosed m_cBWParamOnBrowserClosed = null;
		public VELRINIXNoticeForm m_p_cNoticeForm = null;
		private int lSelectMode;
		private bool bDispMode;
		private IntPtr m_p_cNoticeList;

		/// <summary>
		/// Passes the connect settings and client data to Module1 first, then passes all of the
		/// form's data objects to CParam.SetParam in one call. The arguments must stay in the order
		/// the SetParam signature expects.
		/// </summary>
		public unsafe void SetGlobalParam()
		{
			Module1.SetConnectSettings(m_p_cConnectSettings, m_p_cClientData);
			Bratadex.VELRINIX.CParam.SetParam(m_p_cConnectSettings, m_p_cLoginData, m_p_cClientData, m_p_cMyfolderData, m_p_cGroupfolderData, m_p_cSyncfolderData, m_p_cAutobackupfolderData, m_p_cManualbackupfolderData, m_p_cFileListFileData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList);
		}

		/// <summary>
		/// Returns true only while bwFileList exists and is running. A null worker counts as idle,
		/// so the method can be called before the worker is assigned. The return value is
		/// marshalled as a one-byte bool.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool bwFileListIsBusy()
		{
			bool bReturn;
			if (this.bwFileList == null) {
				bReturn=false;
			}
			else if (this.bwFileList.IsBusy) {
				bReturn=true;
			}
			else {
				bReturn=false;
			}
			return bReturn;
		}

		/// <summary>
		/// Ret_bDispose starts true and is cleared only after every step in the try block has run.
		/// An exception from InitializeComponent, delegate setup or image loading therefore leaves
		/// it true, and the finally block disposes the form before the exception propagates.
		/// </summary>
		public VELRINIXFolderListForm()
		{
			bool Ret_bDispose;
			Ret_bDispose=true;
			// This call is required by the Windows Form Designer.
			try {
				// Must run first: every control assigned an image below is created here, so moving
				// a later step above this line would dereference null.
				InitializeComponent();
				//--------------------------------------------------------------
				// メンバ変数初期化
				this.m_bOnlineStorageTreeNoProcessing = false;
				this.m_bSecuritySpaceTreeNoProcessing = false;
				this.m_iEachUploadStartedCount = 0;
				this.m_iEachUploadCompletedCount = 0;
				this.m_pa_htUploadParentFolderIdList = null;
				this.m_iEachFileListThumbStartedCount = 0;
				this.m_iEachFileListThumbCompletedCount = 0;
				this.m_iEachThumbStartedCount = 0;
				this.m_iEachThumbCompletedCount = 0;
				this.m_bWindowLoaded = false;
				this.m_bIsDownloading = false;
				// (IntPtr)0 is the same value as IntPtr.Zero, which is what releaseResources and
				// the field initializer use.
				this.m_hConnectSettingsMutex = (IntPtr)0;
				this.m_lNoauthorityFolderFileCount = 0;
				this.m_lFolderNameProhibitedCharactersCount = 0;
				this.m_lBackupFileEditingCount = 0;
				this.m_lFailedProcessViewOnlyCount = 0;
				this.m_bDownloadCancellationPending = false;
				this.m_bUploadCancellationPending = false;
				this.m_bThumbCancellationPending = false;
				this.m_bDispErrorCancellationPending = false;
				this.m_bBrowserMonitoringIsBusy = false;
				this.m_bEndOfficeFileCancellationPending = false;
				this.m_bSearchSyncOwnerMemberFolderCancellationPending = false;
				this.m_p_cSyncOwnerMemberFolderIdList = null;
				this.m_p_cSyncOwnerMemberFolderSearchIdxList = null;
				this.m_p_cSyncOwnerMemberFolderSearchOffsetList = null;
				this.m_AfxZipThread = null;
				// The drag-drop helper is the only member here that gets a new object; the other
				// reference-type fields are reset to null.
				this.m_DragDropMove = new CAfxDragDropMove();
				this.m_AfxPcSleep = null;
				this.m_cBWParamOnBrowserClosed = null;
				this.m_p_cNoticeList = (IntPtr)0;
				//--------------------------------------------------------------
				// DLL連携クラス
				this.m_AfxCopyFiles = new Bratadex.VELRINIXCopy.CCopyFiles();
				// Subscribed right after construction, so a copy started later reports completion
				// to this form's handler.
				this.m_AfxCopyFiles.AsyncCopyFilesCompleted += new Bratadex.VELRINIXCopy.CCopyFilesEventHandler(this.AfxCopyFiles_OnAsyncCopyFilesCompleted);
				//--------------------------------------------------------------
				// メンバ変数初期化
				this.m_downloadStartedDelegate = new downloadStartedDelegate(this.downloadStarted);
				// Each delegate wraps a method on this instance. Invoking a delegate calls that
				// method on this form.
				this.m_downloadCompletedDelegate = new downloadCompletedDelegate(this.downloadCompleted);
				m_downloadErroredDelegate = new downloadErroredDelegate(this.downloadErrored);

				//--------------------------------------------------------------
				// 画像の設定をコードから読み込む
				this.btnMenu.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnMenu.png"));
				this.btnMenu.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnMenuOver.png"));
				this.btnMenu.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnMenuInvalid.png"));
				this.btnNaviBack.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnNaviBack.png"));
				this.btnNaviBack.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnNaviBackOver.png"));
				this.btnNaviBack.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnNaviBackInvalid.png"));
				this.btnNaviForward.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnNaviForward.png"));
				this.btnNaviForward.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnNaviForwardOver.png"));
				this.btnNaviForward.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnNaviForwardInvalid.png"));
				this.btnNaviTop.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnNaviTop.png"));
				this.btnNaviTop.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnNaviTopOver.png"));
				this.btnNaviTop.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnNaviTopInvalid.png"));
				this.btnReload.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnReload.png"));
				this.btnReload.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnReloadOver.png"));
				this.btnReload.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnReloadInvalid.png"));
				this.btnSearch.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSearch.png"));
				this.btnSearch.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSearchOver.png"));
				this.btnSearch.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSearchInvalid.png"));
				this.btnDispIcon.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDispIcon.png"));
				// btnDispIcon and btnDispList use the same image for normal and hover, so hovering
				// does not change their look.
				this.btnDispIcon.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDispIcon.png"));
				this.btnDispIcon.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDispIconInvalid.png"));
				this.btnDispList.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDispList.png"));
				this.btnDispList.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDispList.png"));
				this.btnDispList.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDispListInvalid.png"));
				this.btnPagingFirst.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingFirst.png"));
				this.btnPagingFirst.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingFirstOver.png"));
				this.btnPagingFirst.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingFirstInvalid.png"));
				this.btnPagingBack.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png"));
				this.btnPagingBack.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png"));
				this.btnPagingBack.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackInvalid.png"));
				this.btnPagingNext.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png"));
				this.btnPagingNext.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png"));
				this.btnPagingNext.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextInvalid.png"));
				this.btnPagingLast.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingLast.png"));
				this.btnPagingLast.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingLastOver.png"));
				this.btnPagingLast.ImageInvalid=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingLastInvalid.png"));
				// btnSearchCancel gets normal and hover images only; no ImageInvalid is set here.
				this.btnSearchCancel.ImageNormal=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel.png"));
				this.btnSearchCancel.ImageHover=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancelOver.png"));

				// Reached only when every step above succeeded, which keeps the finally block from
				// disposing a working form.
				Ret_bDispose=false;
			}
			finally {
				if (Ret_bDispose) {
					// Releases the partly built form, including whatever InitializeComponent had
					// created before the failure.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Tears down the form's state in a fixed order: the upload parent-folder table, the
		/// connect-settings handle, the three sync-owner lists, the browser-closed parameter
		/// object, the about screen, the notice form, and last the designer components. Each list
		/// field is set to null after release, so a second call skips those lists.
		/// </summary>
		private void releaseResources()
		{
			IDisposable cDisposable;
			if (null != this.m_pa_htUploadParentFolderIdList) {
				cDisposable = this.m_pa_htUploadParentFolderIdList as IDisposable;
				if (cDisposable != null) {
					cDisposable.Dispose();
				}
				this.m_pa_htUploadParentFolderIdList = null;
			}
			// The release and close calls run whatever the handle's value is, and the field is
			// reset to zero afterwards.
			Module1.ReleaseMutex(this.m_hConnectSettingsMutex);
			Module1.CloseHandle(this.m_hConnectSettingsMutex);
			this.m_hConnectSettingsMutex = (IntPtr)0;
			if (null != this.m_p_cSyncOwnerMemberFolderIdList) {
				cDisposable = this.m_p_cSyncOwnerMemberFolderIdList as IDisposable;
				if (cDisposable != null) {
					cDisposable.Dispose();
				}
				this.m_p_cSyncOwnerMemberFolderIdList = null;
			}
			if (null != this.m_p_cSyncOwnerMemberFolderSearchIdxList) {
				cDisposable = this.m_p_cSyncOwnerMemberFolderSearchIdxList as IDisposable;
				if (cDisposable != null) {
					cDisposable.Dispose();
				}
				this.m_p_cSyncOwnerMemberFolderSearchIdxList = null;
			}
			if (null != this.m_p_cSyncOwnerMemberFolderSearchOffsetList) {
				cDisposable = this.m_p_cSyncOwnerMemberFolderSearchOffsetList as IDisposable;
				if (cDisposable != null) {
					cDisposable.Dispose();
				}
				this.m_p_cSyncOwnerMemberFolderSearchOffsetList = null;
			}
			// clear(false) runs before the reference is dropped; the meaning of the false argument
			// lies in BWParamOnBrowserClosed.
			if (null != this.m_cBWParamOnBrowserClosed) {
				this.m_cBWParamOnBrowserClosed.clear(false);
				this.m_cBWParamOnBrowserClosed = null;
			}
			if (null != this.m_p_cAboutScreen) {
				this.m_p_cAboutScreen.Close();
			}
			// The notice form closes before the components container is disposed, so the form can
			// still use any shared component while it closes.
			closeNoticeForm();
			if (this.components != null) {
				cDisposable = this.components;
				if (cDisposable != null) {
					cDisposable.Dispose();
				}
			}
		}
		/// <summary>
		/// Delegates to the copy component's IsBusy(). A missing component counts as not copying.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool isCopying()
		{
			bool bReturn;
			if (this.m_AfxCopyFiles == null) {
				bReturn=false;
			}
			else {
				bReturn=this.m_AfxCopyFiles.IsBusy();
			}
			return bReturn;
		}

		/// <summary>
		/// Reports bwMove.IsBusy directly; a move counts as running from RunWorkerAsync until its
		/// completion event has been raised.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool isMoving()
		{
			bool bReturn;
			bReturn=this.bwMove.IsBusy;
			return bReturn;
		}

		/// <summary>
		/// Depends entirely on m_bIsDownloading, so it is only as accurate as the code that sets
		/// and clears that flag.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool isDownloading()
		{
			bool bReturn;
			bReturn=this.m_bIsDownloading;
			return bReturn;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool isUploading()
		{
			bool bReturn;
			bReturn=this.bwUpload.IsBusy;
			return bReturn;
		}

		/// <summary>
		/// Asks the restore-management object via checkRestoreExec. That object must be set before
		/// this is called, because there is no null check.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool isRestoring()
		{
			bool bReturn;
			bReturn=this.m_p_cRestoreManagement.checkRestoreExec();
			return bReturn;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool isDeleting()
		{
			bool bReturn;
			bReturn=this.bwDelete.IsBusy;
			return bReturn;
		}

		/// <summary>
		/// When bwLogout is already running, the call does nothing. Calling RunWorkerAsync on a
		/// busy BackgroundWorker would throw InvalidOperationException.
		/// </summary>
		public override void asyncLogout()
		{
			if (this.bwLogout.IsBusy) {
			}
			else {
				this.bwLogout.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Creates a new worker on every call, so folder loads for several tree nodes can run at
		/// the same time. The only link to the worker afterwards is the sender its handlers
		/// receive, so this method gives callers no way to cancel it.
		/// </summary>
		public override void asyncOnlineStorageFolderList(VELRINIXTreeNode treeNode)
		{
			BackgroundWorker cWorker;
			cWorker=null;
			cWorker=new BackgroundWorker();
			cWorker.WorkerReportsProgress=true;
			cWorker.WorkerSupportsCancellation=true;
			cWorker.DoWork += new DoWorkEventHandler(this.bwOnlineStorageFolderList_DoWork);
			cWorker.ProgressChanged += new ProgressChangedEventHandler(this.bwOnlineStorageFolderList_ProgressChanged);
			cWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwOnlineStorageFolderList_RunWorkerCompleted);
			// The tree node travels as the DoWork argument; the handlers must cast it back to
			// VELRINIXTreeNode.
			cWorker.RunWorkerAsync(treeNode);
		}
		//---------------------------------------------------------

		public override void asyncSecuritySpaceFolderList(VELRINIXTreeNode treeNode)
		{
			BackgroundWorker cWorker;
			cWorker=null;
			cWorker=new BackgroundWorker();
			cWorker.WorkerReportsProgress=true;
			cWorker.WorkerSupportsCancellation=true;
			cWorker.DoWork += new DoWorkEventHandler(this.bwSecuritySpaceFolderList_DoWork);
			cWorker.ProgressChanged += new ProgressChangedEventHandler(this.bwSecuritySpaceFolderList_ProgressChanged);
			cWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwSecuritySpaceFolderList_RunWorkerCompleted);
			cWorker.RunWorkerAsync(treeNode);
		}
		//---------------------------------------------------------

		public override int asyncSize(ListView.SelectedListViewItemCollection items)
		{
			int iReturn;
			object[] objParams1;
			object[] objParams2;
			object[] objParams;
			objParams2=null;
			objParams1=null;
			objParams=null;
			iReturn=0;
			if (this.bwSize.IsBusy) {
			}
			else {
				// An empty selection still starts the worker, with a zero-length item array.
				objParams1=new object[items.Count];
				for (int i=0; i < items.Count; i++) {
					objParams1[i]=items[i].Clone();
				}
				objParams2=new object[1];
				objParams2[0]=objParams1;
				objParams=objParams2;
				this.bwSize.RunWorkerAsync(objParams);
			}
			return iReturn;
		}

		/// <summary>
		/// Same argument shape and busy rule as asyncSize, but runs on bwTag and always returns 0.
		/// </summary>
		public override int asyncTag(ListView.SelectedListViewItemCollection items)
		{
			int iReturn;
			object[] objParams1;
			object[] objParams2;
			object[] objParams;
			objParams2=null;
			objParams1=null;
			objParams=null;
			iReturn=0;
			if (this.bwTag.IsBusy) {
			}
			else {
				objParams1=new object[items.Count];
				for (int i=0; i < items.Count; i++) {
					objParams1[i]=items[i].Clone();
				}
				objParams2=new object[1];
				objParams2[0]=objParams1;
				objParams=objParams2;
				this.bwTag.RunWorkerAsync(objParams);
			}
			return iReturn;
		}

		/// <summary>
		/// Unlike asyncSize, the items are passed as-is, not cloned, so the worker gets the live
		/// list-view items. Slot order: 0 large image list, 1 small image list, 2 file id, 3 page
		/// number (boxed int), 4 item array. While bwFileListThumb is busy, the call is ignored.
		/// </summary>
		public override void asyncFileListThumb(ImageList imlLarge, ImageList imlSmall, string sFileId, int iPage, ListView.ListViewItemCollection items)
		{
			object[] objParams1;
			int i;
			object[] objParams2;
			object[] objParams;
			objParams2=null;
			objParams1=null;
			i=0;
			objParams=null;
			if (this.bwFileListThumb.IsBusy) {
			}
			else {
				objParams1=new object[items.Count];
				for (i=0; i < items.Count; i++) {
					objParams1[i]=items[i];
				}
				objParams2=new object[5];
				objParams2[0]=imlLarge;
				objParams2[1]=imlSmall;
				objParams2[2]=sFileId;
				objParams2[3]=iPage;
				objParams2[4]=objParams1;
				objParams=objParams2;
				this.bwFileListThumb.RunWorkerAsync(objParams);
			}
		}

		/// <summary>
		/// Starts a separate worker for one item on every call, with no busy check, so thumbnails
		/// for many items can load in parallel. Slot order: 0 large list, 1 small list, 2 file id,
		/// 3 page, 4 the item, 5 bRetrieveAll boxed as bool. The parameter attribute marshals
		/// bRetrieveAll as one byte.
		/// </summary>
		public override void asyncEachFileListThumb(ImageList imlLarge, ImageList imlSmall, string sFileId, int iPage, VELRINIXListViewItem item, [MarshalAs(UnmanagedType.U1)] bool bRetrieveAll)
		{
			object[] objParams;
			BackgroundWorker cWorker;
			object[] objParams1;
			object[] objParams2;
			cWorker=null;
			objParams=null;
			objParams1=null;
			objParams2=new object[6];
			objParams2[0]=imlLarge;
			objParams2[1]=imlSmall;
			objParams2[2]=sFileId;
			objParams2[3]=iPage;
			objParams2[4]=item;
			objParams2[5]=bRetrieveAll;
			objParams1=objParams2;
			objParams=objParams1;
			// The worker is wired to the bwEachFileListThumb handlers, and progress and completion
			// events come back through them.
			cWorker=new BackgroundWorker();
			cWorker.WorkerReportsProgress=true;
			cWorker.WorkerSupportsCancellation=true;
			cWorker.DoWork += new DoWorkEventHandler(this.bwEachFileListThumb_DoWork);
			cWorker.ProgressChanged += new ProgressChangedEventHandler(this.bwEachFileListThumb_ProgressChanged);
			cWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwEachFileListThumb_RunWorkerCompleted);
			cWorker.RunWorkerAsync(objParams);
		}
	}
}
