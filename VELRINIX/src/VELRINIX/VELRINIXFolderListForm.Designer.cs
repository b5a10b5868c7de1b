using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX {
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke {
        
        #region Designer 生成コード
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent() {

#pragma warning disable 169
            System.Windows.Forms.ToolStripItem[] tmiOfficeToolStripItems;
            System.ComponentModel.ComponentResourceManager resources = null;
            System.Windows.Forms.ToolStripItem[] cmsRightClickMenuToolStripItems;

            System.Windows.Forms.ColumnHeader[] lvFileListColumns = null;
            tmiOfficeToolStripItems = null;
            System.Windows.Forms.ToolStripItem[] cmsTreeRightClickMenuToolStripItems;
            cmsRightClickMenuToolStripItems = null;
            System.Windows.Forms.ToolStripItem[] cmsSettingsMenuToolStripItems;
            System.Windows.Forms.ToolStripItem[] tmiMyNumberManagerToolStripItems;
#pragma warning restore 169
            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXFolderListForm));
            this.imlTreeSmall = new System.Windows.Forms.ImageList(this.components);
            this.lvFileList = new VELRINIXListView();
            this.clhFileName = new System.Windows.Forms.ColumnHeader();
            this.clhSettingsInfo = new System.Windows.Forms.ColumnHeader();
            this.clhFileSize = new System.Windows.Forms.ColumnHeader();
            this.clhSaveTime = new System.Windows.Forms.ColumnHeader();
            this.clhThumbNail = new System.Windows.Forms.ColumnHeader();
            this.clhFileName2 = new System.Windows.Forms.ColumnHeader();
            this.cmsRightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiOffice = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOfficeNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOfficeEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOfficeCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOfficeUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tssOffice = new System.Windows.Forms.ToolStripSeparator();
            this.tmiSyncFldNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiSyncFldEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiSyncFldDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiSyncFldDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSync = new System.Windows.Forms.ToolStripSeparator();
            this.tmiPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiGenerationDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tss2 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiTagSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tss3 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiAutoDeleteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tssAutoDelete = new System.Windows.Forms.ToolStripSeparator();
            this.tmiCreateFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tss4 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.imlFileListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imlFileListSmall = new System.Windows.Forms.ImageList(this.components);
            this.cmsTreeRightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiTreeCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiTreeCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiTreePaste = new System.Windows.Forms.ToolStripMenuItem();
            this.trvOnlineStorage = new VELRINIXTreeView();
            this.trvSecuritySpace = new VELRINIXTreeView();
            this.scHeaderBodyFooter = new System.Windows.Forms.SplitContainer();
            this.scHeader = new System.Windows.Forms.SplitContainer();
            this.lblNickname = new System.Windows.Forms.Label();
            this.btnMenu = new VELRINIXImageLabelButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnNaviTop = new VELRINIXImageLabelButton();
            this.btnNaviForward = new VELRINIXImageLabelButton();
            this.btnNaviBack = new VELRINIXImageLabelButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lblBreadcrumbParent = new System.Windows.Forms.Label();
            this.flpBreadcrumb = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBreadcrumb1 = new System.Windows.Forms.Panel();
            this.picBreadcrumb1 = new System.Windows.Forms.PictureBox();
            this.lblBreadcrumb1 = new VELRINIXLinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picBreadcrumb2 = new System.Windows.Forms.PictureBox();
            this.lblBreadcrumb2 = new VELRINIXLinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picBreadcrumb3 = new System.Windows.Forms.PictureBox();
            this.lblBreadcrumb3 = new VELRINIXLinkLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.picBreadcrumb4 = new System.Windows.Forms.PictureBox();
            this.lblBreadcrumb4 = new VELRINIXLinkLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.picBreadcrumb5 = new System.Windows.Forms.PictureBox();
            this.lblBreadcrumb5 = new VELRINIXLinkLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.picBreadcrumb6 = new System.Windows.Forms.PictureBox();
            this.lblBreadcrumb6 = new System.Windows.Forms.Label();
            this.btnReload = new VELRINIXImageLabelButton();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.txtSearch = new BratadexPlaceholderTextBox();
            this.btnSearch = new VELRINIXImageLabelButton();
            this.btnDispIcon = new VELRINIXImageLabelButton();
            this.btnDispList = new VELRINIXImageLabelButton();
            this.label6 = new System.Windows.Forms.Label();
            this.icnForgot = new System.Windows.Forms.PictureBox();
            this.slcFooter = new System.Windows.Forms.SplitContainer();
            this.slcBody = new System.Windows.Forms.SplitContainer();
            this.slcTree = new System.Windows.Forms.SplitContainer();
            this.pnlRetrieving = new System.Windows.Forms.Panel();
            this.btnSearchCancel = new VELRINIXImageButton();
            this.lblRetrieving = new System.Windows.Forms.Label();
            this.picRetrieving = new System.Windows.Forms.PictureBox();
            this.lblSearchCancelDescription = new System.Windows.Forms.Label();
            this.imgMessage = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnPagingLast = new VELRINIXImageLabelButton();
            this.btnPagingNext = new VELRINIXImageLabelButton();
            this.btnPagingBack = new VELRINIXImageLabelButton();
            this.btnPagingFirst = new VELRINIXImageLabelButton();
            this.txtCurrentPage = new System.Windows.Forms.TextBox();
            this.lblPageSeparator = new System.Windows.Forms.Label();
            this.lblLastPage = new System.Windows.Forms.Label();
            this.cmsSettingsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAdminSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAutoDeleteList = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAutoDeleteMailSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMyNumberManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMyNumberAuthManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiMyNumberInfoManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiCompressLogAndSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiStorageRemainingCapacity = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.bwLogout = new global::System.ComponentModel.BackgroundWorker();
            this.bwGetManualSecuritySpace = new global::System.ComponentModel.BackgroundWorker();
            this.bwGetManualSecuritySpace2 = new global::System.ComponentModel.BackgroundWorker();
            this.bwGetAutoSecuritySpace = new global::System.ComponentModel.BackgroundWorker();
            this.bwFileList = new global::System.ComponentModel.BackgroundWorker();
            this.ttBreadcrumb1 = new System.Windows.Forms.ToolTip(this.components);
            this.ttBreadcrumb2 = new System.Windows.Forms.ToolTip(this.components);
            this.ttBreadcrumb3 = new System.Windows.Forms.ToolTip(this.components);
            this.ttBreadcrumb4 = new System.Windows.Forms.ToolTip(this.components);
            this.ttBreadcrumb5 = new System.Windows.Forms.ToolTip(this.components);
            this.ttBreadcrumb6 = new System.Windows.Forms.ToolTip(this.components);
            this.ttBreadcrumbParent = new System.Windows.Forms.ToolTip(this.components);
            this.bwUpload = new global::System.ComponentModel.BackgroundWorker();
            this.bwMove = new global::System.ComponentModel.BackgroundWorker();
            this.bwDelete = new global::System.ComponentModel.BackgroundWorker();
            this.bwCreateFolder = new global::System.ComponentModel.BackgroundWorker();
            this.bwSyncFolder = new global::System.ComponentModel.BackgroundWorker();
            this.bwRename = new global::System.ComponentModel.BackgroundWorker();
            this.bwDownload = new global::System.ComponentModel.BackgroundWorker();
            this.bwTagSettings = new global::System.ComponentModel.BackgroundWorker();
            this.bwRestorePoint = new global::System.ComponentModel.BackgroundWorker();
            this.bwSize = new global::System.ComponentModel.BackgroundWorker();
            this.bwTag = new global::System.ComponentModel.BackgroundWorker();
            this.tmrMessage = new System.Windows.Forms.Timer(this.components);
            this.bwFileListThumb = new global::System.ComponentModel.BackgroundWorker();
            this.bwOfficeFileEdit = new global::System.ComponentModel.BackgroundWorker();
            this.tmrBrowserMonitoring = new System.Windows.Forms.Timer(this.components);
            this.tmrDragDropMove = new System.Windows.Forms.Timer(this.components);
            this.bwRootFolders = new global::System.ComponentModel.BackgroundWorker();
            this.bwReloadFileListOnBrowserClosed = new global::System.ComponentModel.BackgroundWorker();
            this.cmsRightClickMenu.SuspendLayout();
            this.cmsTreeRightClickMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scHeaderBodyFooter)).BeginInit();
            this.scHeaderBodyFooter.Panel1.SuspendLayout();
            this.scHeaderBodyFooter.Panel2.SuspendLayout();
            this.scHeaderBodyFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scHeader)).BeginInit();
            this.scHeader.Panel1.SuspendLayout();
            this.scHeader.Panel2.SuspendLayout();
            this.scHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.flpBreadcrumb.SuspendLayout();
            this.pnlBreadcrumb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb4)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb5)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb6)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icnForgot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slcFooter)).BeginInit();
            this.slcFooter.Panel1.SuspendLayout();
            this.slcFooter.Panel2.SuspendLayout();
            this.slcFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slcBody)).BeginInit();
            this.slcBody.Panel1.SuspendLayout();
            this.slcBody.Panel2.SuspendLayout();
            this.slcBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slcTree)).BeginInit();
            this.slcTree.Panel1.SuspendLayout();
            this.slcTree.Panel2.SuspendLayout();
            this.slcTree.SuspendLayout();
            this.pnlRetrieving.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRetrieving)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMessage)).BeginInit();
            this.cmsSettingsMenu.SuspendLayout();
            this.SuspendLayout();
            //
            //imlTreeSmall
            //
            this.imlTreeSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlTreeSmall.ImageSize = new System.Drawing.Size(20, 20);
            this.imlTreeSmall.TransparentColor = System.Drawing.Color.Transparent;
            //
            //lvFileList
            //
            this.lvFileList.AllowDrop = true;
            lvFileListColumns = new System.Windows.Forms.ColumnHeader[6];
            lvFileListColumns[0] = this.clhFileName;
            lvFileListColumns[1] = this.clhSettingsInfo;
            lvFileListColumns[2] = this.clhFileSize;
            lvFileListColumns[3] = this.clhSaveTime;
            lvFileListColumns[4] = this.clhThumbNail;
            lvFileListColumns[5] = this.clhFileName2;
            this.lvFileList.Columns.AddRange(lvFileListColumns);
            this.lvFileList.ContextMenuStrip = this.cmsRightClickMenu;
            this.lvFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFileList.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lvFileList.FullRowSelect = true;
            this.lvFileList.GridLines = true;
            this.lvFileList.LargeImageList = this.imlFileListLarge;
            this.lvFileList.Location = new System.Drawing.Point(0, 0);
            this.lvFileList.Name = "lvFileList";
            this.lvFileList.OwnerDraw = true;
            this.lvFileList.ShowItemToolTips = true;
            this.lvFileList.Size = new System.Drawing.Size(740, 502);
            this.lvFileList.SmallImageList = this.imlFileListSmall;
            this.lvFileList.TabIndex = 1;
            this.lvFileList.UseCompatibleStateImageBehavior = false;
            this.lvFileList.View = System.Windows.Forms.View.Details;
            this.lvFileList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvFileList_ColumnClick);
            this.lvFileList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvFileList_ColumnWidthChanged);
            this.lvFileList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvFileList_ColumnWidthChanging);
            this.lvFileList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvFileList_DrawColumnHeader);
            this.lvFileList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvFileList_DrawItem);
            this.lvFileList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvFileList_DrawSubItem);
            this.lvFileList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvFileList_ItemDrag);
            this.lvFileList.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lvFileList_ItemMouseHover);
            this.lvFileList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvFileList_ItemSelectionChanged);
            this.lvFileList.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvFileList_DragDrop);
            this.lvFileList.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvFileList_DragEnter);
            this.lvFileList.DragOver += new System.Windows.Forms.DragEventHandler(this.lvFileList_DragOver);
            this.lvFileList.DragLeave += new System.EventHandler(this.lvFileList_DragLeave);
            this.lvFileList.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.lvFileList_GiveFeedback);
            this.lvFileList.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.lvFileList_QueryContinueDrag);
            this.lvFileList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvFileList_KeyDown);
            this.lvFileList.Leave += new System.EventHandler(this.lvFileList_Leave);
            this.lvFileList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFileList_MouseDoubleClick);
            //
            //clhFileName
            //
            this.clhFileName.DisplayIndex = 1;
            this.clhFileName.Text = "";
            this.clhFileName.Width = 0;
            //
            //clhSettingsInfo
            //
            this.clhSettingsInfo.DisplayIndex = 3;
            this.clhSettingsInfo.Text = "設定情報";
            this.clhSettingsInfo.Width = 65;
            //
            //clhFileSize
            //
            this.clhFileSize.DisplayIndex = 4;
            this.clhFileSize.Text = "サイズ";
            this.clhFileSize.Width = 75;
            //
            //clhSaveTime
            //
            this.clhSaveTime.DisplayIndex = 5;
            this.clhSaveTime.Text = "最終保存日時";
            this.clhSaveTime.Width = 140;
            //
            //clhThumbNail
            //
            this.clhThumbNail.DisplayIndex = 0;
            this.clhThumbNail.Text = "";
            this.clhThumbNail.Width = 22;
            //
            //clhFileName2
            //
            this.clhFileName2.DisplayIndex = 2;
            this.clhFileName2.Text = "ファイル名△";
            this.clhFileName2.Width = 190;
            //
            //cmsRightClickMenu
            //
            cmsRightClickMenuToolStripItems = new System.Windows.Forms.ToolStripItem[25];
            cmsRightClickMenuToolStripItems[0] = this.tmiOffice;
            cmsRightClickMenuToolStripItems[1] = this.tssOffice;
            cmsRightClickMenuToolStripItems[2] = this.tmiSyncFldNew;
            cmsRightClickMenuToolStripItems[3] = this.tmiSyncFldEdit;
            cmsRightClickMenuToolStripItems[4] = this.tmiSyncFldDel;
            cmsRightClickMenuToolStripItems[5] = this.tmiSyncFldDetail;
            cmsRightClickMenuToolStripItems[6] = this.tssSync;
            cmsRightClickMenuToolStripItems[7] = this.tmiPreview;
            cmsRightClickMenuToolStripItems[8] = this.tmiDownload;
            cmsRightClickMenuToolStripItems[9] = this.tmiGenerationDownload;
            cmsRightClickMenuToolStripItems[10] = this.tmiRestore;
            cmsRightClickMenuToolStripItems[11] = this.tss1;
            cmsRightClickMenuToolStripItems[12] = this.tmiCopy;
            cmsRightClickMenuToolStripItems[13] = this.tmiCut;
            cmsRightClickMenuToolStripItems[14] = this.tmiPaste;
            cmsRightClickMenuToolStripItems[15] = this.tss2;
            cmsRightClickMenuToolStripItems[16] = this.tmiDelete;
            cmsRightClickMenuToolStripItems[17] = this.tmiRename;
            cmsRightClickMenuToolStripItems[18] = this.tmiTagSettings;
            cmsRightClickMenuToolStripItems[19] = this.tss3;
            cmsRightClickMenuToolStripItems[20] = this.tmiAutoDeleteSetting;
            cmsRightClickMenuToolStripItems[21] = this.tssAutoDelete;
            cmsRightClickMenuToolStripItems[22] = this.tmiCreateFolder;
            cmsRightClickMenuToolStripItems[23] = this.tss4;
            cmsRightClickMenuToolStripItems[24] = this.tmiProperty;
            this.cmsRightClickMenu.Items.AddRange(cmsRightClickMenuToolStripItems);
            this.cmsRightClickMenu.Name = "cmsRightClickMenu";
            this.cmsRightClickMenu.Size = new System.Drawing.Size(200, 464);
            this.cmsRightClickMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsRightClickMenu_Opening);
            //
            //tmiOffice
            //
            tmiOfficeToolStripItems = new System.Windows.Forms.ToolStripItem[4];
            tmiOfficeToolStripItems[0] = this.tmiOfficeNew;
            tmiOfficeToolStripItems[1] = this.tmiOfficeEdit;
            tmiOfficeToolStripItems[2] = this.tmiOfficeCopy;
            tmiOfficeToolStripItems[3] = this.tmiOfficeUpdate;
            this.tmiOffice.DropDownItems.AddRange(tmiOfficeToolStripItems);
            this.tmiOffice.Name = "tmiOffice";
            this.tmiOffice.Size = new System.Drawing.Size(199, 22);
            this.tmiOffice.Text = "MS Office Online";
            this.tmiOffice.Visible = false;
            //
            //tmiOfficeNew
            //
            this.tmiOfficeNew.Name = "tmiOfficeNew";
            this.tmiOfficeNew.Size = new System.Drawing.Size(157, 22);
            this.tmiOfficeNew.Text = "新規作成";
            this.tmiOfficeNew.Click += new System.EventHandler(this.tmiOfficeNew_Click);
            //
            //tmiOfficeEdit
            //
            this.tmiOfficeEdit.Name = "tmiOfficeEdit";
            this.tmiOfficeEdit.Size = new System.Drawing.Size(157, 22);
            this.tmiOfficeEdit.Text = "編集";
            this.tmiOfficeEdit.Click += new System.EventHandler(this.tmiOfficeEdit_Click);
            //
            //tmiOfficeCopy
            //
            this.tmiOfficeCopy.Name = "tmiOfficeCopy";
            this.tmiOfficeCopy.Size = new System.Drawing.Size(157, 22);
            this.tmiOfficeCopy.Text = "コピーして開く";
            this.tmiOfficeCopy.Visible = false;
            this.tmiOfficeCopy.Click += new System.EventHandler(this.tmiOfficeCopy_Click);
            //
            //tmiOfficeUpdate
            //
            this.tmiOfficeUpdate.Name = "tmiOfficeUpdate";
            this.tmiOfficeUpdate.Size = new System.Drawing.Size(157, 22);
            this.tmiOfficeUpdate.Text = "ファイルの更新";
            this.tmiOfficeUpdate.Visible = false;
            this.tmiOfficeUpdate.Click += new System.EventHandler(this.tmiOfficeUpdate_Click);
            //
            //tssOffice
            //
            this.tssOffice.Name = "tssOffice";
            this.tssOffice.Size = new System.Drawing.Size(196, 6);
            //
            //tmiSyncFldNew
            //
            this.tmiSyncFldNew.Name = "tmiSyncFldNew";
            this.tmiSyncFldNew.Size = new System.Drawing.Size(199, 22);
            this.tmiSyncFldNew.Text = "新規作成";
            this.tmiSyncFldNew.Click += new System.EventHandler(this.tmiSyncFldNew_Click);
            //
            //tmiSyncFldEdit
            //
            this.tmiSyncFldEdit.Name = "tmiSyncFldEdit";
            this.tmiSyncFldEdit.Size = new System.Drawing.Size(199, 22);
            this.tmiSyncFldEdit.Text = "設定変更";
            this.tmiSyncFldEdit.Click += new System.EventHandler(this.tmiSyncFldEdit_Click);
            //
            //tmiSyncFldDel
            //
            this.tmiSyncFldDel.Name = "tmiSyncFldDel";
            this.tmiSyncFldDel.Size = new System.Drawing.Size(199, 22);
            this.tmiSyncFldDel.Text = "削除";
            this.tmiSyncFldDel.Click += new System.EventHandler(this.tmiSyncFldDel_Click);
            //
            //tmiSyncFldDetail
            //
            this.tmiSyncFldDetail.Name = "tmiSyncFldDetail";
            this.tmiSyncFldDetail.Size = new System.Drawing.Size(199, 22);
            this.tmiSyncFldDetail.Text = "詳細情報表示";
            this.tmiSyncFldDetail.Click += new System.EventHandler(this.tmiSyncFldDetail_Click);
            //
            //tssSync
            //
            this.tssSync.Name = "tssSync";
            this.tssSync.Size = new System.Drawing.Size(196, 6);
            //
            //tmiPreview
            //
            this.tmiPreview.Name = "tmiPreview";
            this.tmiPreview.Size = new System.Drawing.Size(199, 22);
            this.tmiPreview.Text = "プレビュー(開く)";
            this.tmiPreview.Click += new System.EventHandler(this.tmiPreview_Click);
            //
            //tmiDownload
            //
            this.tmiDownload.Name = "tmiDownload";
            this.tmiDownload.Size = new System.Drawing.Size(199, 22);
            this.tmiDownload.Text = "ダウンロード";
            this.tmiDownload.Click += new System.EventHandler(this.tmiDownload_Click);
            //
            //tmiGenerationDownload
            //
            this.tmiGenerationDownload.Name = "tmiGenerationDownload";
            this.tmiGenerationDownload.Size = new System.Drawing.Size(199, 22);
            this.tmiGenerationDownload.Text = "世代を指定してダウンロード";
            this.tmiGenerationDownload.Click += new System.EventHandler(this.tmiGenerationDownload_Click);
            //
            //tmiRestore
            //
            this.tmiRestore.Name = "tmiRestore";
            this.tmiRestore.Size = new System.Drawing.Size(199, 22);
            this.tmiRestore.Text = "復元";
            this.tmiRestore.Click += new System.EventHandler(this.tmiRestore_Click);
            //
            //tss1
            //
            this.tss1.Name = "tss1";
            this.tss1.Size = new System.Drawing.Size(196, 6);
            //
            //tmiCopy
            //
            this.tmiCopy.Name = "tmiCopy";
            this.tmiCopy.Size = new System.Drawing.Size(199, 22);
            this.tmiCopy.Text = "コピー";
            this.tmiCopy.Click += new System.EventHandler(this.tmiCopy_Click);
            //
            //tmiCut
            //
            this.tmiCut.Name = "tmiCut";
            this.tmiCut.Size = new System.Drawing.Size(199, 22);
            this.tmiCut.Text = "切り取り";
            this.tmiCut.Click += new System.EventHandler(this.tmiCut_Click);
            //
            //tmiPaste
            //
            this.tmiPaste.Name = "tmiPaste";
            this.tmiPaste.Size = new System.Drawing.Size(199, 22);
            this.tmiPaste.Text = "貼り付け";
            this.tmiPaste.Click += new System.EventHandler(this.tmiPaste_Click);
            //
            //tss2
            //
            this.tss2.Name = "tss2";
            this.tss2.Size = new System.Drawing.Size(196, 6);
            //
            //tmiDelete
            //
            this.tmiDelete.Name = "tmiDelete";
            this.tmiDelete.Size = new System.Drawing.Size(199, 22);
            this.tmiDelete.Text = "削除";
            this.tmiDelete.Click += new System.EventHandler(this.tmiDelete_Click);
            //
            //tmiRename
            //
            this.tmiRename.Name = "tmiRename";
            this.tmiRename.Size = new System.Drawing.Size(199, 22);
            this.tmiRename.Text = "名前変更";
            this.tmiRename.Click += new System.EventHandler(this.tmiRename_Click);
            //
            //tmiTagSettings
            //
            this.tmiTagSettings.Name = "tmiTagSettings";
            this.tmiTagSettings.Size = new System.Drawing.Size(199, 22);
            this.tmiTagSettings.Text = "タグ付け";
            this.tmiTagSettings.Click += new System.EventHandler(this.tmiTagSettings_Click);
            //
            //tss3
            //
            this.tss3.Name = "tss3";
            this.tss3.Size = new System.Drawing.Size(196, 6);
            //
            //tmiAutoDeleteSetting
            //
            this.tmiAutoDeleteSetting.Name = "tmiAutoDeleteSetting";
            this.tmiAutoDeleteSetting.Size = new System.Drawing.Size(199, 22);
            this.tmiAutoDeleteSetting.Text = "自動削除設定";
            this.tmiAutoDeleteSetting.Click += new System.EventHandler(this.tmiAutoDeleteSetting_Click);
            //
            //tssAutoDelete
            //
            this.tssAutoDelete.Name = "tssAutoDelete";
            this.tssAutoDelete.Size = new System.Drawing.Size(196, 6);
            //
            //tmiCreateFolder
            //
            this.tmiCreateFolder.Name = "tmiCreateFolder";
            this.tmiCreateFolder.Size = new System.Drawing.Size(199, 22);
            this.tmiCreateFolder.Text = "フォルダ作成";
            this.tmiCreateFolder.Click += new System.EventHandler(this.tmiCreateFolder_Click);
            //
            //tss4
            //
            this.tss4.Name = "tss4";
            this.tss4.Size = new System.Drawing.Size(196, 6);
            //
            //tmiProperty
            //
            this.tmiProperty.Name = "tmiProperty";
            this.tmiProperty.Size = new System.Drawing.Size(199, 22);
            this.tmiProperty.Text = "プロパティ";
            this.tmiProperty.Click += new System.EventHandler(this.tmiProperty_Click);
            //
            //imlFileListLarge
            //
            this.imlFileListLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlFileListLarge.ImageSize = new System.Drawing.Size(70, 70);
            this.imlFileListLarge.TransparentColor = System.Drawing.Color.Transparent;
            //
            //imlFileListSmall
            //
            this.imlFileListSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlFileListSmall.ImageSize = new System.Drawing.Size(20, 20);
            this.imlFileListSmall.TransparentColor = System.Drawing.Color.Transparent;
            //
            //cmsTreeRightClickMenu
            //
            cmsTreeRightClickMenuToolStripItems = new System.Windows.Forms.ToolStripItem[3];
            cmsTreeRightClickMenuToolStripItems[0] = this.tmiTreeCopy;
            cmsTreeRightClickMenuToolStripItems[1] = this.tmiTreeCut;
            cmsTreeRightClickMenuToolStripItems[2] = this.tmiTreePaste;
            this.cmsTreeRightClickMenu.Items.AddRange(cmsTreeRightClickMenuToolStripItems);
            this.cmsTreeRightClickMenu.Name = "cmsTreeRightClickMenu";
            this.cmsTreeRightClickMenu.Size = new System.Drawing.Size(116, 70);
            this.cmsTreeRightClickMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cmsTreeRightClickMenu_Closed);
            this.cmsTreeRightClickMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTreeRightClickMenu_Opening);
            //
            //tmiTreeCopy
            //
            this.tmiTreeCopy.Name = "tmiTreeCopy";
            this.tmiTreeCopy.Size = new System.Drawing.Size(115, 22);
            this.tmiTreeCopy.Text = "コピー";
            this.tmiTreeCopy.Click += new System.EventHandler(this.tmiTreeCopy_Click);
            //
            //tmiTreeCut
            //
            this.tmiTreeCut.Name = "tmiTreeCut";
            this.tmiTreeCut.Size = new System.Drawing.Size(115, 22);
            this.tmiTreeCut.Text = "切り取り";
            this.tmiTreeCut.Click += new System.EventHandler(this.tmiTreeCut_Click);
            //
            //tmiTreePaste
            //
            this.tmiTreePaste.Name = "tmiTreePaste";
            this.tmiTreePaste.Size = new System.Drawing.Size(115, 22);
            this.tmiTreePaste.Text = "貼り付け";
            this.tmiTreePaste.Click += new System.EventHandler(this.tmiTreePaste_Click);
            //
            //trvOnlineStorage
            //
            this.trvOnlineStorage.AllowDrop = true;
            this.trvOnlineStorage.ContextMenuStrip = this.cmsTreeRightClickMenu;
            this.trvOnlineStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvOnlineStorage.ImageIndex = 0;
            this.trvOnlineStorage.ImageList = this.imlTreeSmall;
            this.trvOnlineStorage.Location = new System.Drawing.Point(0, 0);
            this.trvOnlineStorage.Name = "trvOnlineStorage";
            this.trvOnlineStorage.PathSeparator = "/";
            this.trvOnlineStorage.SelectedImageIndex = 0;
            this.trvOnlineStorage.Size = new System.Drawing.Size(200, 233);
            this.trvOnlineStorage.TabIndex = 0;
            this.trvOnlineStorage.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvOnlineStorage_BeforeExpand);
            this.trvOnlineStorage.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trvOnlineStorage_ItemDrag);
            this.trvOnlineStorage.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvOnlineStorage_BeforeSelect);
            this.trvOnlineStorage.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvOnlineStorage_AfterSelect);
            this.trvOnlineStorage.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvOnlineStorage_NodeMouseClick);
            this.trvOnlineStorage.BackColorChanged += new System.EventHandler(this.trvOnlineStorage_BackColorChanged);
            this.trvOnlineStorage.DragDrop += new System.Windows.Forms.DragEventHandler(this.trvOnlineStorage_DragDrop);
            this.trvOnlineStorage.DragEnter += new System.Windows.Forms.DragEventHandler(this.trvOnlineStorage_DragEnter);
            this.trvOnlineStorage.DragOver += new System.Windows.Forms.DragEventHandler(this.trvOnlineStorage_DragOver);
            this.trvOnlineStorage.DragLeave += new System.EventHandler(this.trvOnlineStorage_DragLeave);
            this.trvOnlineStorage.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.trvOnlineStorage_GiveFeedback);
            this.trvOnlineStorage.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.trvOnlineStorage_QueryContinueDrag);
            this.trvOnlineStorage.Enter += new System.EventHandler(this.trvOnlineStorage_Enter);
            this.trvOnlineStorage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvOnlineStorage_KeyDown);
            this.trvOnlineStorage.Leave += new System.EventHandler(this.trvOnlineStorage_Leave);
            this.trvOnlineStorage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trvOnlineStorage_MouseClick);
            //
            //trvSecuritySpace
            //
            this.trvSecuritySpace.AllowDrop = true;
            this.trvSecuritySpace.ContextMenuStrip = this.cmsTreeRightClickMenu;
            this.trvSecuritySpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvSecuritySpace.ImageIndex = 0;
            this.trvSecuritySpace.ImageList = this.imlTreeSmall;
            this.trvSecuritySpace.Location = new System.Drawing.Point(0, 0);
            this.trvSecuritySpace.Name = "trvSecuritySpace";
            this.trvSecuritySpace.PathSeparator = "/";
            this.trvSecuritySpace.SelectedImageIndex = 0;
            this.trvSecuritySpace.Size = new System.Drawing.Size(200, 265);
            this.trvSecuritySpace.TabIndex = 14;
            this.trvSecuritySpace.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvSecuritySpace_BeforeExpand);
            this.trvSecuritySpace.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trvSecuritySpace_ItemDrag);
            this.trvSecuritySpace.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvSecuritySpace_BeforeSelect);
            this.trvSecuritySpace.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvSecuritySpace_AfterSelect);
            this.trvSecuritySpace.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvSecuritySpace_NodeMouseClick);
            this.trvSecuritySpace.BackColorChanged += new System.EventHandler(this.trvSecuritySpace_BackColorChanged);
            this.trvSecuritySpace.DragDrop += new System.Windows.Forms.DragEventHandler(this.trvSecuritySpace_DragDrop);
            this.trvSecuritySpace.DragEnter += new System.Windows.Forms.DragEventHandler(this.trvSecuritySpace_DragEnter);
            this.trvSecuritySpace.DragOver += new System.Windows.Forms.DragEventHandler(this.trvSecuritySpace_DragOver);
            this.trvSecuritySpace.DragLeave += new System.EventHandler(this.trvSecuritySpace_DragLeave);
            this.trvSecuritySpace.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.trvSecuritySpace_GiveFeedback);
            this.trvSecuritySpace.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.trvSecuritySpace_QueryContinueDrag);
            this.trvSecuritySpace.Enter += new System.EventHandler(this.trvSecuritySpace_Enter);
            this.trvSecuritySpace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvSecuritySpace_KeyDown);
            this.trvSecuritySpace.Leave += new System.EventHandler(this.trvSecuritySpace_Leave);
            this.trvSecuritySpace.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trvSecuritySpace_MouseClick);
            //
            //scHeaderBodyFooter
            //
            this.scHeaderBodyFooter.BackColor = System.Drawing.Color.White;
            this.scHeaderBodyFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scHeaderBodyFooter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scHeaderBodyFooter.IsSplitterFixed = true;
            this.scHeaderBodyFooter.Location = new System.Drawing.Point(0, 0);
            this.scHeaderBodyFooter.Name = "scHeaderBodyFooter";
            this.scHeaderBodyFooter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            //scHeaderBodyFooter.Panel1
            //
            this.scHeaderBodyFooter.Panel1.Controls.Add(this.scHeader);
            this.scHeaderBodyFooter.Panel1.Controls.Add(this.label6);
            this.scHeaderBodyFooter.Panel1.Controls.Add(this.icnForgot);
            //
            //scHeaderBodyFooter.Panel2
            //
            this.scHeaderBodyFooter.Panel2.Controls.Add(this.slcFooter);
            this.scHeaderBodyFooter.Size = new System.Drawing.Size(944, 602);
            this.scHeaderBodyFooter.SplitterDistance = 62;
            this.scHeaderBodyFooter.TabIndex = 15;
            //
            //scHeader
            //
            this.scHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scHeader.IsSplitterFixed = true;
            this.scHeader.Location = new System.Drawing.Point(0, 0);
            this.scHeader.Name = "scHeader";
            this.scHeader.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            //scHeader.Panel1
            //
            this.scHeader.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.scHeader.Panel1.Controls.Add(this.lblNickname);
            this.scHeader.Panel1.Controls.Add(this.btnMenu);
            //
            //scHeader.Panel2
            //
            this.scHeader.Panel2.Controls.Add(this.splitContainer1);
            this.scHeader.Size = new System.Drawing.Size(944, 62);
            this.scHeader.SplitterDistance = 27;
            this.scHeader.TabIndex = 29;
            this.scHeader.TabStop = false;
            //
            //lblNickname
            //
            this.lblNickname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNickname.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblNickname.Location = new System.Drawing.Point(432, 8);
            this.lblNickname.Name = "lblNickname";
            this.lblNickname.Size = new System.Drawing.Size(500, 12);
            this.lblNickname.TabIndex = 14;
            this.lblNickname.Text = "○○さんが回線認証でログイン中";
            this.lblNickname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //btnMenu
            //
            this.btnMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu.Image = ((System.Drawing.Image)(resources.GetObject("btnMenu.Image")));
            this.btnMenu.ImageHover = null;
            this.btnMenu.ImageInvalid = null;
            this.btnMenu.ImageNormal = null;
            this.btnMenu.Location = new System.Drawing.Point(3, 3);
            this.btnMenu.Margin = new System.Windows.Forms.Padding(0);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(75, 21);
            this.btnMenu.TabIndex = 15;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            //
            //splitContainer1
            //
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            //
            //splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.Controls.Add(this.btnNaviTop);
            this.splitContainer1.Panel1.Controls.Add(this.btnNaviForward);
            this.splitContainer1.Panel1.Controls.Add(this.btnNaviBack);
            //
            //splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(944, 31);
            this.splitContainer1.SplitterDistance = 96;
            this.splitContainer1.TabIndex = 28;
            this.splitContainer1.TabStop = false;
            //
            //btnNaviTop
            //
            this.btnNaviTop.BackColor = System.Drawing.Color.Transparent;
            this.btnNaviTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNaviTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNaviTop.Image = ((System.Drawing.Image)(resources.GetObject("btnNaviTop.Image")));
            this.btnNaviTop.ImageHover = null;
            this.btnNaviTop.ImageInvalid = null;
            this.btnNaviTop.ImageNormal = null;
            this.btnNaviTop.Location = new System.Drawing.Point(63, 0);
            this.btnNaviTop.Margin = new System.Windows.Forms.Padding(0);
            this.btnNaviTop.Name = "btnNaviTop";
            this.btnNaviTop.Size = new System.Drawing.Size(30, 30);
            this.btnNaviTop.TabIndex = 19;
            this.btnNaviTop.Click += new System.EventHandler(this.btnNaviTop_Click);
            //
            //btnNaviForward
            //
            this.btnNaviForward.BackColor = System.Drawing.Color.Transparent;
            this.btnNaviForward.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNaviForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNaviForward.Image = ((System.Drawing.Image)(resources.GetObject("btnNaviForward.Image")));
            this.btnNaviForward.ImageHover = null;
            this.btnNaviForward.ImageInvalid = null;
            this.btnNaviForward.ImageNormal = null;
            this.btnNaviForward.Location = new System.Drawing.Point(33, 0);
            this.btnNaviForward.Margin = new System.Windows.Forms.Padding(0);
            this.btnNaviForward.Name = "btnNaviForward";
            this.btnNaviForward.Size = new System.Drawing.Size(30, 30);
            this.btnNaviForward.TabIndex = 18;
            this.btnNaviForward.Click += new System.EventHandler(this.btnNaviForward_Click);
            //
            //btnNaviBack
            //
            this.btnNaviBack.BackColor = System.Drawing.Color.Transparent;
            this.btnNaviBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNaviBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNaviBack.Image = ((System.Drawing.Image)(resources.GetObject("btnNaviBack.Image")));
            this.btnNaviBack.ImageHover = null;
            this.btnNaviBack.ImageInvalid = null;
            this.btnNaviBack.ImageNormal = null;
            this.btnNaviBack.Location = new System.Drawing.Point(3, 0);
            this.btnNaviBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnNaviBack.Name = "btnNaviBack";
            this.btnNaviBack.Size = new System.Drawing.Size(30, 30);
            this.btnNaviBack.TabIndex = 17;
            this.btnNaviBack.Click += new System.EventHandler(this.btnNaviBack_Click);
            //
            //splitContainer2
            //
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            //
            //splitContainer2.Panel1
            //
            this.splitContainer2.Panel1.Controls.Add(this.lblBreadcrumbParent);
            this.splitContainer2.Panel1.Controls.Add(this.flpBreadcrumb);
            //
            //splitContainer2.Panel2
            //
            this.splitContainer2.Panel2.Controls.Add(this.btnReload);
            this.splitContainer2.Panel2.Controls.Add(this.pnlSearch);
            this.splitContainer2.Panel2.Controls.Add(this.btnSearch);
            this.splitContainer2.Panel2.Controls.Add(this.btnDispIcon);
            this.splitContainer2.Panel2.Controls.Add(this.btnDispList);
            this.splitContainer2.Size = new System.Drawing.Size(844, 31);
            this.splitContainer2.SplitterDistance = 517;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            //
            //lblBreadcrumbParent
            //
            this.lblBreadcrumbParent.AutoSize = true;
            this.lblBreadcrumbParent.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblBreadcrumbParent.Location = new System.Drawing.Point(0, 0);
            this.lblBreadcrumbParent.Margin = new System.Windows.Forms.Padding(0);
            this.lblBreadcrumbParent.Name = "lblBreadcrumbParent";
            this.lblBreadcrumbParent.Size = new System.Drawing.Size(17, 12);
            this.lblBreadcrumbParent.TabIndex = 23;
            this.lblBreadcrumbParent.Text = "…";
            //
            //flpBreadcrumb
            //
            this.flpBreadcrumb.Controls.Add(this.pnlBreadcrumb1);
            this.flpBreadcrumb.Controls.Add(this.panel1);
            this.flpBreadcrumb.Controls.Add(this.panel2);
            this.flpBreadcrumb.Controls.Add(this.panel3);
            this.flpBreadcrumb.Controls.Add(this.panel4);
            this.flpBreadcrumb.Controls.Add(this.panel5);
            this.flpBreadcrumb.Location = new System.Drawing.Point(17, 0);
            this.flpBreadcrumb.Margin = new System.Windows.Forms.Padding(0);
            this.flpBreadcrumb.Name = "flpBreadcrumb";
            this.flpBreadcrumb.Size = new System.Drawing.Size(500, 36);
            this.flpBreadcrumb.TabIndex = 31;
            //
            //pnlBreadcrumb1
            //
            this.pnlBreadcrumb1.AutoSize = true;
            this.pnlBreadcrumb1.Controls.Add(this.picBreadcrumb1);
            this.pnlBreadcrumb1.Controls.Add(this.lblBreadcrumb1);
            this.pnlBreadcrumb1.Location = new System.Drawing.Point(0, 0);
            this.pnlBreadcrumb1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBreadcrumb1.Name = "pnlBreadcrumb1";
            this.pnlBreadcrumb1.Size = new System.Drawing.Size(166, 14);
            this.pnlBreadcrumb1.TabIndex = 33;
            //
            //picBreadcrumb1
            //
            this.picBreadcrumb1.Image = ((System.Drawing.Image)(resources.GetObject("picBreadcrumb1.Image")));
            this.picBreadcrumb1.Location = new System.Drawing.Point(3, 0);
            this.picBreadcrumb1.Name = "picBreadcrumb1";
            this.picBreadcrumb1.Size = new System.Drawing.Size(11, 11);
            this.picBreadcrumb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb1.TabIndex = 26;
            this.picBreadcrumb1.TabStop = false;
            //
            //lblBreadcrumb1
            //
            this.lblBreadcrumb1.AutoSize = true;
            this.lblBreadcrumb1.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblBreadcrumb1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
            this.lblBreadcrumb1.Location = new System.Drawing.Point(17, 1);
            this.lblBreadcrumb1.Margin = new System.Windows.Forms.Padding(0);
            this.lblBreadcrumb1.Name = "lblBreadcrumb1";
            this.lblBreadcrumb1.Size = new System.Drawing.Size(149, 12);
            this.lblBreadcrumb1.TabIndex = 25;
            this.lblBreadcrumb1.TabStop = true;
            this.lblBreadcrumb1.Text = "ＷＷＷＷＷＷＷＷＷＷＷ…";
            this.lblBreadcrumb1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBreadcrumb1_LinkClicked);
            //
            //panel1
            //
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.picBreadcrumb2);
            this.panel1.Controls.Add(this.lblBreadcrumb2);
            this.panel1.Location = new System.Drawing.Point(166, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(166, 14);
            this.panel1.TabIndex = 34;
            //
            //picBreadcrumb2
            //
            this.picBreadcrumb2.Image = ((System.Drawing.Image)(resources.GetObject("picBreadcrumb2.Image")));
            this.picBreadcrumb2.Location = new System.Drawing.Point(3, 0);
            this.picBreadcrumb2.Name = "picBreadcrumb2";
            this.picBreadcrumb2.Size = new System.Drawing.Size(11, 11);
            this.picBreadcrumb2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb2.TabIndex = 26;
            this.picBreadcrumb2.TabStop = false;
            //
            //lblBreadcrumb2
            //
            this.lblBreadcrumb2.AutoSize = true;
            this.lblBreadcrumb2.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblBreadcrumb2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
            this.lblBreadcrumb2.Location = new System.Drawing.Point(17, 1);
            this.lblBreadcrumb2.Margin = new System.Windows.Forms.Padding(0);
            this.lblBreadcrumb2.Name = "lblBreadcrumb2";
            this.lblBreadcrumb2.Size = new System.Drawing.Size(149, 12);
            this.lblBreadcrumb2.TabIndex = 25;
            this.lblBreadcrumb2.TabStop = true;
            this.lblBreadcrumb2.Text = "ＷＷＷＷＷＷＷＷＷＷＷ…";
            this.lblBreadcrumb2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBreadcrumb2_LinkClicked);
            //
            //panel2
            //
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.picBreadcrumb3);
            this.panel2.Controls.Add(this.lblBreadcrumb3);
            this.panel2.Location = new System.Drawing.Point(332, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(166, 14);
            this.panel2.TabIndex = 34;
            //
            //picBreadcrumb3
            //
            this.picBreadcrumb3.Image = ((System.Drawing.Image)(resources.GetObject("picBreadcrumb3.Image")));
            this.picBreadcrumb3.Location = new System.Drawing.Point(3, 0);
            this.picBreadcrumb3.Name = "picBreadcrumb3";
            this.picBreadcrumb3.Size = new System.Drawing.Size(11, 11);
            this.picBreadcrumb3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb3.TabIndex = 26;
            this.picBreadcrumb3.TabStop = false;
            //
            //lblBreadcrumb3
            //
            this.lblBreadcrumb3.AutoSize = true;
            this.lblBreadcrumb3.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblBreadcrumb3.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
            this.lblBreadcrumb3.Location = new System.Drawing.Point(17, 1);
            this.lblBreadcrumb3.Margin = new System.Windows.Forms.Padding(0);
            this.lblBreadcrumb3.Name = "lblBreadcrumb3";
            this.lblBreadcrumb3.Size = new System.Drawing.Size(149, 12);
            this.lblBreadcrumb3.TabIndex = 25;
            this.lblBreadcrumb3.TabStop = true;
            this.lblBreadcrumb3.Text = "ＷＷＷＷＷＷＷＷＷＷＷ…";
            this.lblBreadcrumb3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBreadcrumb3_LinkClicked);
            //
            //panel3
            //
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.picBreadcrumb4);
            this.panel3.Controls.Add(this.lblBreadcrumb4);
            this.panel3.Location = new System.Drawing.Point(0, 14);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(166, 14);
            this.panel3.TabIndex = 35;
            //
            //picBreadcrumb4
            //
            this.picBreadcrumb4.Image = ((System.Drawing.Image)(resources.GetObject("picBreadcrumb4.Image")));
            this.picBreadcrumb4.Location = new System.Drawing.Point(3, 0);
            this.picBreadcrumb4.Name = "picBreadcrumb4";
            this.picBreadcrumb4.Size = new System.Drawing.Size(11, 11);
            this.picBreadcrumb4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb4.TabIndex = 26;
            this.picBreadcrumb4.TabStop = false;
            //
            //lblBreadcrumb4
            //
            this.lblBreadcrumb4.AutoSize = true;
            this.lblBreadcrumb4.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblBreadcrumb4.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
            this.lblBreadcrumb4.Location = new System.Drawing.Point(17, 1);
            this.lblBreadcrumb4.Margin = new System.Windows.Forms.Padding(0);
            this.lblBreadcrumb4.Name = "lblBreadcrumb4";
            this.lblBreadcrumb4.Size = new System.Drawing.Size(149, 12);
            this.lblBreadcrumb4.TabIndex = 25;
            this.lblBreadcrumb4.TabStop = true;
            this.lblBreadcrumb4.Text = "ＷＷＷＷＷＷＷＷＷＷＷ…";
            this.lblBreadcrumb4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBreadcrumb4_LinkClicked);
            //
            //panel4
            //
            this.panel4.AutoSize = true;
            this.panel4.Controls.Add(this.picBreadcrumb5);
            this.panel4.Controls.Add(this.lblBreadcrumb5);
            this.panel4.Location = new System.Drawing.Point(166, 14);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(166, 14);
            this.panel4.TabIndex = 36;
            //
            //picBreadcrumb5
            //
            this.picBreadcrumb5.Image = ((System.Drawing.Image)(resources.GetObject("picBreadcrumb5.Image")));
            this.picBreadcrumb5.Location = new System.Drawing.Point(3, 0);
            this.picBreadcrumb5.Name = "picBreadcrumb5";
            this.picBreadcrumb5.Size = new System.Drawing.Size(11, 11);
            this.picBreadcrumb5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb5.TabIndex = 26;
            this.picBreadcrumb5.TabStop = false;
            //
            //lblBreadcrumb5
            //
            this.lblBreadcrumb5.AutoSize = true;
            this.lblBreadcrumb5.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblBreadcrumb5.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
            this.lblBreadcrumb5.Location = new System.Drawing.Point(17, 1);
            this.lblBreadcrumb5.Margin = new System.Windows.Forms.Padding(0);
            this.lblBreadcrumb5.Name = "lblBreadcrumb5";
            this.lblBreadcrumb5.Size = new System.Drawing.Size(149, 12);
            this.lblBreadcrumb5.TabIndex = 25;
            this.lblBreadcrumb5.TabStop = true;
            this.lblBreadcrumb5.Text = "ＷＷＷＷＷＷＷＷＷＷＷ…";
            this.lblBreadcrumb5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBreadcrumb5_LinkClicked);
            //
            //panel5
            //
            this.panel5.AutoSize = true;
            this.panel5.Controls.Add(this.picBreadcrumb6);
            this.panel5.Controls.Add(this.lblBreadcrumb6);
            this.panel5.Location = new System.Drawing.Point(332, 14);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(166, 14);
            this.panel5.TabIndex = 37;
            //
            //picBreadcrumb6
            //
            this.picBreadcrumb6.Image = ((System.Drawing.Image)(resources.GetObject("picBreadcrumb6.Image")));
            this.picBreadcrumb6.Location = new System.Drawing.Point(3, 0);
            this.picBreadcrumb6.Name = "picBreadcrumb6";
            this.picBreadcrumb6.Size = new System.Drawing.Size(11, 11);
            this.picBreadcrumb6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBreadcrumb6.TabIndex = 26;
            this.picBreadcrumb6.TabStop = false;
            //
            //lblBreadcrumb6
            //
            this.lblBreadcrumb6.AutoSize = true;
            this.lblBreadcrumb6.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblBreadcrumb6.Location = new System.Drawing.Point(17, 1);
            this.lblBreadcrumb6.Margin = new System.Windows.Forms.Padding(0);
            this.lblBreadcrumb6.Name = "lblBreadcrumb6";
            this.lblBreadcrumb6.Size = new System.Drawing.Size(149, 12);
            this.lblBreadcrumb6.TabIndex = 25;
            this.lblBreadcrumb6.Text = "ＷＷＷＷＷＷＷＷＷＷＷ…";
            //
            //btnReload
            //
            this.btnReload.BackColor = System.Drawing.Color.Transparent;
            this.btnReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.ImageHover = null;
            this.btnReload.ImageInvalid = null;
            this.btnReload.ImageNormal = null;
            this.btnReload.Location = new System.Drawing.Point(0, 0);
            this.btnReload.Margin = new System.Windows.Forms.Padding(0);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(30, 30);
            this.btnReload.TabIndex = 16;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            //
            //pnlSearch
            //
            this.pnlSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSearch.Controls.Add(this.txtSearch);
            this.pnlSearch.Location = new System.Drawing.Point(32, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(160, 30);
            this.pnlSearch.TabIndex = 13;
            //
            //txtSearch
            //
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.txtSearch.Location = new System.Drawing.Point(0, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(156, 12);
            this.txtSearch.TabIndex = 12;
            this.txtSearch.WordWrap = false;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            //
            //btnSearch
            //
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageHover = null;
            this.btnSearch.ImageInvalid = null;
            this.btnSearch.ImageNormal = null;
            this.btnSearch.Location = new System.Drawing.Point(194, 0);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(30, 30);
            this.btnSearch.TabIndex = 22;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            //
            //btnDispIcon
            //
            this.btnDispIcon.BackColor = System.Drawing.Color.Transparent;
            this.btnDispIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDispIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDispIcon.Image = ((System.Drawing.Image)(resources.GetObject("btnDispIcon.Image")));
            this.btnDispIcon.ImageHover = null;
            this.btnDispIcon.ImageInvalid = null;
            this.btnDispIcon.ImageNormal = null;
            this.btnDispIcon.Location = new System.Drawing.Point(226, 0);
            this.btnDispIcon.Margin = new System.Windows.Forms.Padding(0);
            this.btnDispIcon.Name = "btnDispIcon";
            this.btnDispIcon.Size = new System.Drawing.Size(46, 30);
            this.btnDispIcon.TabIndex = 20;
            this.btnDispIcon.Click += new System.EventHandler(this.btnDispIcon_Click);
            //
            //btnDispList
            //
            this.btnDispList.BackColor = System.Drawing.Color.Transparent;
            this.btnDispList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDispList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDispList.Image = ((System.Drawing.Image)(resources.GetObject("btnDispList.Image")));
            this.btnDispList.ImageHover = null;
            this.btnDispList.ImageInvalid = null;
            this.btnDispList.ImageNormal = null;
            this.btnDispList.Location = new System.Drawing.Point(274, 0);
            this.btnDispList.Margin = new System.Windows.Forms.Padding(0);
            this.btnDispList.Name = "btnDispList";
            this.btnDispList.Size = new System.Drawing.Size(46, 30);
            this.btnDispList.TabIndex = 21;
            this.btnDispList.Click += new System.EventHandler(this.btnDispList_Click);
            //
            //label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.label6.Location = new System.Drawing.Point(322, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(149, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "ＷＷＷＷＷＷＷＷＷＷＷ…";
            //
            //icnForgot
            //
            this.icnForgot.Image = ((System.Drawing.Image)(resources.GetObject("icnForgot.Image")));
            this.icnForgot.Location = new System.Drawing.Point(133, 30);
            this.icnForgot.Name = "icnForgot";
            this.icnForgot.Size = new System.Drawing.Size(11, 11);
            this.icnForgot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.icnForgot.TabIndex = 24;
            this.icnForgot.TabStop = false;
            //
            //slcFooter
            //
            this.slcFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slcFooter.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.slcFooter.IsSplitterFixed = true;
            this.slcFooter.Location = new System.Drawing.Point(0, 0);
            this.slcFooter.Name = "slcFooter";
            this.slcFooter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            //slcFooter.Panel1
            //
            this.slcFooter.Panel1.Controls.Add(this.slcBody);
            //
            //slcFooter.Panel2
            //
            this.slcFooter.Panel2.Controls.Add(this.imgMessage);
            this.slcFooter.Panel2.Controls.Add(this.lblMessage);
            this.slcFooter.Panel2.Controls.Add(this.lblStatus);
            this.slcFooter.Panel2.Controls.Add(this.btnPagingLast);
            this.slcFooter.Panel2.Controls.Add(this.btnPagingNext);
            this.slcFooter.Panel2.Controls.Add(this.btnPagingBack);
            this.slcFooter.Panel2.Controls.Add(this.btnPagingFirst);
            this.slcFooter.Panel2.Controls.Add(this.txtCurrentPage);
            this.slcFooter.Panel2.Controls.Add(this.lblPageSeparator);
            this.slcFooter.Panel2.Controls.Add(this.lblLastPage);
            this.slcFooter.Size = new System.Drawing.Size(944, 536);
            this.slcFooter.SplitterDistance = 502;
            this.slcFooter.TabIndex = 15;
            //
            //slcBody
            //
            this.slcBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slcBody.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.slcBody.Location = new System.Drawing.Point(0, 0);
            this.slcBody.Name = "slcBody";
            //
            //slcBody.Panel1
            //
            this.slcBody.Panel1.Controls.Add(this.slcTree);
            //
            //slcBody.Panel2
            //
            this.slcBody.Panel2.Controls.Add(this.pnlRetrieving);
            this.slcBody.Panel2.Controls.Add(this.lvFileList);
            this.slcBody.Size = new System.Drawing.Size(944, 502);
            this.slcBody.SplitterDistance = 200;
            this.slcBody.TabIndex = 0;
            //
            //slcTree
            //
            this.slcTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slcTree.Location = new System.Drawing.Point(0, 0);
            this.slcTree.Name = "slcTree";
            this.slcTree.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            //slcTree.Panel1
            //
            this.slcTree.Panel1.Controls.Add(this.trvOnlineStorage);
            //
            //slcTree.Panel2
            //
            this.slcTree.Panel2.Controls.Add(this.trvSecuritySpace);
            this.slcTree.Size = new System.Drawing.Size(200, 502);
            this.slcTree.SplitterDistance = 233;
            this.slcTree.TabIndex = 0;
            //
            //pnlRetrieving
            //
            this.pnlRetrieving.Controls.Add(this.btnSearchCancel);
            this.pnlRetrieving.Controls.Add(this.lblRetrieving);
            this.pnlRetrieving.Controls.Add(this.picRetrieving);
            this.pnlRetrieving.Controls.Add(this.lblSearchCancelDescription);
            this.pnlRetrieving.Location = new System.Drawing.Point(100, 160);
            this.pnlRetrieving.Name = "pnlRetrieving";
            this.pnlRetrieving.Size = new System.Drawing.Size(340, 200);
            this.pnlRetrieving.TabIndex = 2;
            this.pnlRetrieving.Visible = false;

            //
            //btnSearchCancel
            //
            this.btnSearchCancel.AutoSize = true;
            this.btnSearchCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSearchCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSearchCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchCancel.FlatAppearance.BorderSize = 0;
            this.btnSearchCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearchCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearchCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchCancel.Image")));
            this.btnSearchCancel.ImageHover = null;
            this.btnSearchCancel.ImageInvalid = null;
            this.btnSearchCancel.ImageNormal = null;
            this.btnSearchCancel.Location = new System.Drawing.Point(100, 150);
            this.btnSearchCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearchCancel.Name = "btnSearchCancel";
            this.btnSearchCancel.Size = new System.Drawing.Size(138, 43);
            this.btnSearchCancel.TabIndex = 49;
            this.btnSearchCancel.UseVisualStyleBackColor=false;
            this.btnSearchCancel.Click += new System.EventHandler(this.btnSearchCancel_Click);
            //
            //lblRetrieving
            //
            this.lblRetrieving.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(128)));
            this.lblRetrieving.Location = new System.Drawing.Point(127, 100);
            this.lblRetrieving.Name = "lblRetrieving";
            this.lblRetrieving.Size = new System.Drawing.Size(80, 16);
            this.lblRetrieving.TabIndex = 1;
            this.lblRetrieving.Text = "取得中";
            this.lblRetrieving.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //picRetrieving
            //
            this.picRetrieving.Image = ((System.Drawing.Image)(resources.GetObject("picRetrieving.Image")));
            this.picRetrieving.Location = new System.Drawing.Point(130, 10);
            this.picRetrieving.Name = "picRetrieving";
            this.picRetrieving.Size = new System.Drawing.Size(80, 80);
            this.picRetrieving.TabIndex = 0;
            this.picRetrieving.TabStop = false;
            //
            //lblSearchCancelDescription
            //
            this.lblSearchCancelDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel, ((byte)(128)));
            this.lblSearchCancelDescription.Location = new System.Drawing.Point(3, 126);
            this.lblSearchCancelDescription.Name = "lblSearchCancelDescription";
            this.lblSearchCancelDescription.Size = new System.Drawing.Size(334, 12);
            this.lblSearchCancelDescription.TabIndex = 2;
            this.lblSearchCancelDescription.Text = "検索を中断したい場合はキャンセルボタンを選択してください。";
            this.lblSearchCancelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //imgMessage
            //
            this.imgMessage.Image = ((System.Drawing.Image)(resources.GetObject("imgMessage.Image")));
            this.imgMessage.Location = new System.Drawing.Point(204, 6);
            this.imgMessage.Name = "imgMessage";
            this.imgMessage.Size = new System.Drawing.Size(18, 18);
            this.imgMessage.TabIndex = 22;
            this.imgMessage.TabStop = false;
            //
            //lblMessage
            //
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblMessage.Location = new System.Drawing.Point(228, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(26, 12);
            this.lblMessage.TabIndex = 21;
            this.lblMessage.Text = "XXX";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //lblStatus
            //
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblStatus.Location = new System.Drawing.Point(3, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(153, 12);
            this.lblStatus.TabIndex = 20;
            this.lblStatus.Text = "○○項目を選択　サイズ：○○";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //btnPagingLast
            //
            this.btnPagingLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingLast.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingLast.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingLast.Image")));
            this.btnPagingLast.ImageHover = null;
            this.btnPagingLast.ImageInvalid = null;
            this.btnPagingLast.ImageNormal = null;
            this.btnPagingLast.Location = new System.Drawing.Point(868, 2);
            this.btnPagingLast.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingLast.Name = "btnPagingLast";
            this.btnPagingLast.Size = new System.Drawing.Size(73, 25);
            this.btnPagingLast.TabIndex = 19;
            this.btnPagingLast.Click += new System.EventHandler(this.btnPagingLast_Click);
            //
            //btnPagingNext
            //
            this.btnPagingNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingNext.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingNext.Image")));
            this.btnPagingNext.ImageHover = null;
            this.btnPagingNext.ImageInvalid = null;
            this.btnPagingNext.ImageNormal = null;
            this.btnPagingNext.Location = new System.Drawing.Point(812, 2);
            this.btnPagingNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingNext.Name = "btnPagingNext";
            this.btnPagingNext.Size = new System.Drawing.Size(53, 25);
            this.btnPagingNext.TabIndex = 18;
            this.btnPagingNext.Click += new System.EventHandler(this.btnPagingNext_Click);
            //
            //btnPagingBack
            //
            this.btnPagingBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingBack.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingBack.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingBack.Image")));
            this.btnPagingBack.ImageHover = null;
            this.btnPagingBack.ImageInvalid = null;
            this.btnPagingBack.ImageNormal = null;
            this.btnPagingBack.Location = new System.Drawing.Point(655, 2);
            this.btnPagingBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingBack.Name = "btnPagingBack";
            this.btnPagingBack.Size = new System.Drawing.Size(53, 25);
            this.btnPagingBack.TabIndex = 17;
            this.btnPagingBack.Click += new System.EventHandler(this.btnPagingBack_Click);
            //
            //btnPagingFirst
            //
            this.btnPagingFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingFirst.Image")));
            this.btnPagingFirst.ImageHover = null;
            this.btnPagingFirst.ImageInvalid = null;
            this.btnPagingFirst.ImageNormal = null;
            this.btnPagingFirst.Location = new System.Drawing.Point(579, 2);
            this.btnPagingFirst.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingFirst.Name = "btnPagingFirst";
            this.btnPagingFirst.Size = new System.Drawing.Size(73, 25);
            this.btnPagingFirst.TabIndex = 16;
            this.btnPagingFirst.Click += new System.EventHandler(this.btnPagingFirst_Click);
            //
            //txtCurrentPage
            //
            this.txtCurrentPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.txtCurrentPage.Location = new System.Drawing.Point(711, 6);
            this.txtCurrentPage.MaxLength = 4;
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(32, 19);
            this.txtCurrentPage.TabIndex = 6;
            this.txtCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrentPage_KeyDown);
            this.txtCurrentPage.Leave += new System.EventHandler(this.txtCurrentPage_Leave);
            //
            //lblPageSeparator
            //
            this.lblPageSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageSeparator.AutoSize = true;
            this.lblPageSeparator.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblPageSeparator.Location = new System.Drawing.Point(757, 9);
            this.lblPageSeparator.Name = "lblPageSeparator";
            this.lblPageSeparator.Size = new System.Drawing.Size(17, 12);
            this.lblPageSeparator.TabIndex = 5;
            this.lblPageSeparator.Text = "／";
            //
            //lblLastPage
            //
            this.lblLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            this.lblLastPage.Location = new System.Drawing.Point(780, 9);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new System.Drawing.Size(29, 12);
            this.lblLastPage.TabIndex = 4;
            this.lblLastPage.Text = "9999";
            //
            //cmsSettingsMenu
            //
            this.cmsSettingsMenu.Font = new System.Drawing.Font("MS UI Gothic", 12F, (System.Drawing.FontStyle.Regular), GraphicsUnit.Pixel);
            cmsSettingsMenuToolStripItems = new System.Windows.Forms.ToolStripItem[10];
            cmsSettingsMenuToolStripItems[0] = this.tmiHistory;
            cmsSettingsMenuToolStripItems[1] = this.tmiAdminSettings;
            cmsSettingsMenuToolStripItems[2] = this.tmiSettings;
            cmsSettingsMenuToolStripItems[3] = this.tmiAutoDeleteList;
            cmsSettingsMenuToolStripItems[4] = this.tmiAutoDeleteMailSetting;
            cmsSettingsMenuToolStripItems[5] = this.tmiMyNumberManager;
            cmsSettingsMenuToolStripItems[6] = this.tmiStorageRemainingCapacity;
            cmsSettingsMenuToolStripItems[7] = this.tmiCompressLogAndSettings;
            cmsSettingsMenuToolStripItems[8] = this.tmiAbout;
            cmsSettingsMenuToolStripItems[9] = this.tmiLogout;
            this.cmsSettingsMenu.Items.AddRange(cmsSettingsMenuToolStripItems);
            this.cmsSettingsMenu.Name = "cmsSettingsMenu";
            this.cmsSettingsMenu.Size = new System.Drawing.Size(219, 202);
            this.cmsSettingsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsSettingsMenu_Opening);
            //
            //tmiHistory
            //
            this.tmiHistory.Name = "tmiHistory";
            this.tmiHistory.Size = new System.Drawing.Size(218, 22);
            this.tmiHistory.Text = "履歴表示";
            this.tmiHistory.Click += new System.EventHandler(this.tmiHistory_Click);
            //
            //tmiAdminSettings
            //
            this.tmiAdminSettings.Name = "tmiAdminSettings";
            this.tmiAdminSettings.Size = new System.Drawing.Size(218, 22);
            this.tmiAdminSettings.Text = "管理者設定";
            this.tmiAdminSettings.Click += new System.EventHandler(this.tmiAdminSettings_Click);
            //
            //tmiSettings
            //
            this.tmiSettings.Name = "tmiSettings";
            this.tmiSettings.Size = new System.Drawing.Size(218, 22);
            this.tmiSettings.Text = "自動バックアップ・その他設定";
            this.tmiSettings.Click += new System.EventHandler(this.tmiSettings_Click);
            //
            //tmiAutoDeleteList
            //
            this.tmiAutoDeleteList.Name = "tmiAutoDeleteList";
            this.tmiAutoDeleteList.Size = new System.Drawing.Size(218, 22);
            this.tmiAutoDeleteList.Text = "自動削除設定状況一覧";
            this.tmiAutoDeleteList.Click += new System.EventHandler(this.tmiAutoDeleteList_Click);
            //
            //tmiAutoDeleteMailSetting
            //
            this.tmiAutoDeleteMailSetting.Name = "tmiAutoDeleteMailSetting";
            this.tmiAutoDeleteMailSetting.Size = new System.Drawing.Size(218, 22);
            this.tmiAutoDeleteMailSetting.Text = "自動削除事前メール通知設定";
            this.tmiAutoDeleteMailSetting.Click += new System.EventHandler(this.tmiAutoDeleteMailSetting_Click);
            //
            //tmiMyNumberManager
            //
            tmiMyNumberManagerToolStripItems = new System.Windows.Forms.ToolStripItem[2];
            tmiMyNumberManagerToolStripItems[0] = this.tmiMyNumberAuthManager;
            tmiMyNumberManagerToolStripItems[1] = this.tmiMyNumberInfoManager;
            this.tmiMyNumberManager.DropDownItems.AddRange(tmiMyNumberManagerToolStripItems);
            this.tmiMyNumberManager.Name = "tmiMyNumberManager";
            this.tmiMyNumberManager.Size = new System.Drawing.Size(218, 22);
            this.tmiMyNumberManager.Text = "マイナンバー管理";
            //
            //tmiMyNumberAuthManager
            //
            this.tmiMyNumberAuthManager.Name = "tmiMyNumberAuthManager";
            this.tmiMyNumberAuthManager.Size = new System.Drawing.Size(217, 22);
            this.tmiMyNumberAuthManager.Text = "マイナンバー取り扱い権限管理";
            this.tmiMyNumberAuthManager.Click += new System.EventHandler(this.tmiMyNumberAuthManager_Click);
            //
            //tmiMyNumberInfoManager
            //
            this.tmiMyNumberInfoManager.Name = "tmiMyNumberInfoManager";
            this.tmiMyNumberInfoManager.Size = new System.Drawing.Size(217, 22);
            this.tmiMyNumberInfoManager.Text = "マイナンバー情報管理";
            this.tmiMyNumberInfoManager.Click += new System.EventHandler(this.tmiMyNumberInfoManager_Click);
            //
            //tmiAbout
            //
            this.tmiAbout.Name = "tmiAbout";
            this.tmiAbout.Size = new System.Drawing.Size(218, 22);
            this.tmiAbout.Text = "このツールについて";
            this.tmiAbout.Click += new System.EventHandler(this.tmiAbout_Click);
            //
            //tmiCompressLogAndSettings
            //
            this.tmiCompressLogAndSettings.Name = "tmiCompressLogAndSettings";
            this.tmiCompressLogAndSettings.Size = new System.Drawing.Size(218, 22);
            this.tmiCompressLogAndSettings.Text = "ログ・設定ファイルの出力";
            this.tmiCompressLogAndSettings.Click += new System.EventHandler(this.tmiCompressLogAndSettings_Click);
            //
            //tmiStorageRemainingCapacity
            //
            this.tmiStorageRemainingCapacity.Name = "tmiStorageRemainingCapacity";
            this.tmiStorageRemainingCapacity.Size = new System.Drawing.Size(218, 22);
            this.tmiStorageRemainingCapacity.Text = "容量確認";
            this.tmiStorageRemainingCapacity.Click += new System.EventHandler(this.tmiStorageRemainingCapacity_Click);
            //
            //tmiLogout
            //
            this.tmiLogout.Name = "tmiLogout";
            this.tmiLogout.Size = new System.Drawing.Size(218, 22);
            this.tmiLogout.Text = "ログアウト";
            this.tmiLogout.Click += new System.EventHandler(this.tmiLogout_Click);
            //
            //bwLogout
            //
            this.bwLogout.WorkerReportsProgress = true;
            this.bwLogout.WorkerSupportsCancellation = true;
            this.bwLogout.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLogout_DoWork);
            this.bwLogout.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLogout_ProgressChanged);
            this.bwLogout.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLogout_RunWorkerCompleted);
            //
            //bwGetManualSecuritySpace
            //
            this.bwGetManualSecuritySpace.WorkerReportsProgress = true;
            this.bwGetManualSecuritySpace.WorkerSupportsCancellation = true;
            this.bwGetManualSecuritySpace.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetManualSecuritySpaceFolders_DoWork);
            this.bwGetManualSecuritySpace.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwGetManualSecuritySpaceFolders_ProgressChanged);
            this.bwGetManualSecuritySpace.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetManualSecuritySpaceFolders_RunWorkerCompleted);
            //
            //bwGetManualSecuritySpace2
            //
            this.bwGetManualSecuritySpace2.WorkerReportsProgress = true;
            this.bwGetManualSecuritySpace2.WorkerSupportsCancellation = true;
            this.bwGetManualSecuritySpace2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetManualSecuritySpaceFolders2_DoWork);
            this.bwGetManualSecuritySpace2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwGetManualSecuritySpaceFolders2_ProgressChanged);
            this.bwGetManualSecuritySpace2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetManualSecuritySpaceFolders2_RunWorkerCompleted);
            //
            //bwGetAutoSecuritySpace
            //
            this.bwGetAutoSecuritySpace.WorkerReportsProgress = true;
            this.bwGetAutoSecuritySpace.WorkerSupportsCancellation = true;
            this.bwGetAutoSecuritySpace.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetAutoSecuritySpaceFolders_DoWork);
            this.bwGetAutoSecuritySpace.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwGetAutoSecuritySpaceFolders_ProgressChanged);
            this.bwGetAutoSecuritySpace.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetAutoSecuritySpaceFolders_RunWorkerCompleted);
            //
            //bwFileList
            //
            this.bwFileList.WorkerReportsProgress = true;
            this.bwFileList.WorkerSupportsCancellation = true;
            this.bwFileList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFileList_DoWork);
            this.bwFileList.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwFileList_ProgressChanged);
            this.bwFileList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFileList_RunWorkerCompleted);
            //
            //bwUpload
            //
            this.bwUpload.WorkerReportsProgress = true;
            this.bwUpload.WorkerSupportsCancellation = true;
            this.bwUpload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwUpload_DoWork);
            this.bwUpload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwUpload_ProgressChanged);
            this.bwUpload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwUpload_RunWorkerCompleted);
            //
            //bwMove
            //
            this.bwMove.WorkerReportsProgress = true;
            this.bwMove.WorkerSupportsCancellation = true;
            this.bwMove.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwMove_DoWork);
            this.bwMove.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwMove_ProgressChanged);
            this.bwMove.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwMove_RunWorkerCompleted);
            //
            //bwDelete
            //
            this.bwDelete.WorkerReportsProgress = true;
            this.bwDelete.WorkerSupportsCancellation = true;
            this.bwDelete.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDelete_DoWork);
            this.bwDelete.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwDelete_ProgressChanged);
            this.bwDelete.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDelete_RunWorkerCompleted);
            //
            //bwCreateFolder
            //
            this.bwCreateFolder.WorkerReportsProgress = true;
            this.bwCreateFolder.WorkerSupportsCancellation = true;
            this.bwCreateFolder.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCreateFolder_DoWork);
            this.bwCreateFolder.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCreateFolder_ProgressChanged);
            this.bwCreateFolder.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCreateFolder_RunWorkerCompleted);
            //
            //bwSyncFolder
            //
            this.bwSyncFolder.WorkerReportsProgress = true;
            this.bwSyncFolder.WorkerSupportsCancellation = true;
            this.bwSyncFolder.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSyncFolder_DoWork);
            this.bwSyncFolder.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSyncFolder_ProgressChanged);
            this.bwSyncFolder.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSyncFolder_RunWorkerCompleted);
            //
            //bwRename
            //
            this.bwRename.WorkerReportsProgress = true;
            this.bwRename.WorkerSupportsCancellation = true;
            this.bwRename.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRename_DoWork);
            this.bwRename.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwRename_ProgressChanged);
            this.bwRename.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRename_RunWorkerCompleted);
            //
            //bwDownload
            //
            this.bwDownload.WorkerReportsProgress = true;
            this.bwDownload.WorkerSupportsCancellation = true;
            this.bwDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDownload_DoWork);
            this.bwDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwDownload_ProgressChanged);
            this.bwDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDownload_RunWorkerCompleted);
            //
            //bwTagSettings
            //
            this.bwTagSettings.WorkerReportsProgress = true;
            this.bwTagSettings.WorkerSupportsCancellation = true;
            this.bwTagSettings.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwTagSettings_DoWork);
            this.bwTagSettings.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwTagSettings_ProgressChanged);
            this.bwTagSettings.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwTagSettings_RunWorkerCompleted);
            //
            //bwRestorePoint
            //
            this.bwRestorePoint.WorkerReportsProgress = true;
            this.bwRestorePoint.WorkerSupportsCancellation = true;
            this.bwRestorePoint.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRestorePoint_DoWork);
            this.bwRestorePoint.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwRestorePoint_ProgressChanged);
            this.bwRestorePoint.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRestorePoint_RunWorkerCompleted);
            //
            //bwSize
            //
            this.bwSize.WorkerReportsProgress = true;
            this.bwSize.WorkerSupportsCancellation = true;
            this.bwSize.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSize_DoWork);
            this.bwSize.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSize_ProgressChanged);
            this.bwSize.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSize_RunWorkerCompleted);
            //
            //bwTag
            //
            this.bwTag.WorkerReportsProgress = true;
            this.bwTag.WorkerSupportsCancellation = true;
            this.bwTag.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwTag_DoWork);
            this.bwTag.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwTag_ProgressChanged);
            this.bwTag.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwTag_RunWorkerCompleted);
            //
            //tmrMessage
            //
            this.tmrMessage.Enabled = true;
            this.tmrMessage.Tick += new System.EventHandler(this.tmrMessage_Tick);
            //
            //bwFileListThumb
            //
            this.bwFileListThumb.WorkerReportsProgress = true;
            this.bwFileListThumb.WorkerSupportsCancellation = true;
            this.bwFileListThumb.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFileListThumb_DoWork);
            this.bwFileListThumb.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwFileListThumb_ProgressChanged);
            this.bwFileListThumb.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFileListThumb_RunWorkerCompleted);
            //
            //bwOfficeFileEdit
            //
            this.bwOfficeFileEdit.WorkerReportsProgress = true;
            this.bwOfficeFileEdit.WorkerSupportsCancellation = true;
            this.bwOfficeFileEdit.DoWork += new System.ComponentModel.DoWorkEventHandler(bwOfficeFileEdit_DoWork);
            this.bwOfficeFileEdit.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bwOfficeFileEdit_ProgressChanged);
            this.bwOfficeFileEdit.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwOfficeFileEdit_RunWorkerCompleted);
            //
            //bwRootFolders
            //
            this.bwRootFolders.WorkerReportsProgress = true;
            this.bwRootFolders.WorkerSupportsCancellation = true;
            this.bwRootFolders.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRootFolders_DoWork);
            this.bwRootFolders.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwRootFolders_ProgressChanged);
            this.bwRootFolders.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRootFolders_RunWorkerCompleted);
            //
            //bwReloadFileListOnBrowserClosed
            //
            this.bwReloadFileListOnBrowserClosed.WorkerReportsProgress = true;
            this.bwReloadFileListOnBrowserClosed.WorkerSupportsCancellation = true;
            this.bwReloadFileListOnBrowserClosed.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwReloadFileListOnBrowserClosed_DoWork);
            this.bwReloadFileListOnBrowserClosed.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwReloadFileListOnBrowserClosed_ProgressChanged);
            this.bwReloadFileListOnBrowserClosed.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwReloadFileListOnBrowserClosed_RunWorkerCompleted);
            //
            //tmrBrowserMonitoring
            //
            this.tmrBrowserMonitoring.Enabled = true;
            this.tmrBrowserMonitoring.Tick += new System.EventHandler(this.tmrBrowserMonitoring_Tick);
            this.tmrBrowserMonitoring.Interval = 500;
            //
            //tmrDragDropMove
            //
            this.tmrDragDropMove.Interval = 1000;
            //
            //VELRINIXFolderListForm
            //
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.scHeaderBodyFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(960, 640);
            this.Name = "VELRINIXFolderListForm";
            this.ShowIcon = true;
            this.Activated += new System.EventHandler(this.VELRINIXFolderListForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXFolderListForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXFolderListForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXFolderListForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXFolderListForm_Shown);
            this.ResizeBegin += new System.EventHandler(this.VELRINIXFolderListForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.VELRINIXFolderListForm_ResizeEnd);
            this.Resize += new System.EventHandler(this.VELRINIXFolderListForm_Resize);
            this.cmsRightClickMenu.ResumeLayout(false);
            this.cmsTreeRightClickMenu.ResumeLayout(false);
            this.scHeaderBodyFooter.Panel1.ResumeLayout(false);
            this.scHeaderBodyFooter.Panel1.PerformLayout();
            this.scHeaderBodyFooter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scHeaderBodyFooter)).EndInit();
            this.scHeaderBodyFooter.ResumeLayout(false);
            this.scHeader.Panel1.ResumeLayout(false);
            this.scHeader.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scHeader)).EndInit();
            this.scHeader.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.flpBreadcrumb.ResumeLayout(false);
            this.flpBreadcrumb.PerformLayout();
            this.pnlBreadcrumb1.ResumeLayout(false);
            this.pnlBreadcrumb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb4)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb5)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb6)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icnForgot)).EndInit();
            this.slcFooter.Panel1.ResumeLayout(false);
            this.slcFooter.Panel2.ResumeLayout(false);
            this.slcFooter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slcFooter)).EndInit();
            this.slcFooter.ResumeLayout(false);
            this.slcBody.Panel1.ResumeLayout(false);
            this.slcBody.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slcBody)).EndInit();
            this.slcBody.ResumeLayout(false);
            this.slcTree.Panel1.ResumeLayout(false);
            this.slcTree.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slcTree)).EndInit();
            this.slcTree.ResumeLayout(false);
            this.pnlRetrieving.ResumeLayout(false);
            this.pnlRetrieving.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRetrieving)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgMessage)).EndInit();
            this.cmsSettingsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.m_bIsOemPlanStorageOnly = false;
        }
        #endregion
    }
}
