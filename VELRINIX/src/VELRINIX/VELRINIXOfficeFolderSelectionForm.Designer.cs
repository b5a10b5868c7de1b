using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXOfficeFolderSelectionForm : VELRINIXExForm
	{
		
		private IContainer components;
		
		private BackgroundWorker bwFolderList;
		
		private BackgroundWorker bwSecurityFolderList;
		
		private PictureBox pictureBox1;
		
		private VELRINIXImageButton btnSpecDest;
		
		private VELRINIXImageButton btnBack;
		
		private VELRINIXLabel lblTitle;
		
		private VELRINIXLabel lblMessage1;
		
		private ImageList imlTreeSmall;
		
		private VELRINIXTreeView trvFolderList;
		
		private bool LoadFlg;
		
		private string m_p_sUniqueId;
		
		
		private bool m_bSaveDestSpecFlg;
		
		
		private string m_p_sSaveDestFileId;
		
		
		private string m_p_sSaveDestFilePath;
		
		
		private unsafe FileData* m_p_cVirtualManualbackupfolderData;
		
		
		private bool m_bFolderListCancellationPending;
		public unsafe VELRINIXOfficeFolderSelectionForm()
		{
			
			bool bFlag = false;
			
			try
			{
				this.InitializeComponent();
				
				this.m_p_sUniqueId = null;
				this.m_bSaveDestSpecFlg = false;
				this.m_p_sSaveDestFileId = null;
				this.m_p_sSaveDestFilePath = null;
				this.m_p_cVirtualManualbackupfolderData = null;
				
				
				this.m_bFolderListCancellationPending = false;
				
				m_iFormGroup = 4;
				btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
				btnSpecDest.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSpecDest.png"));
				btnSpecDest.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSpecDestOver.png"));
				btnSpecDest.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSpecDestInvalid.png"));
				btnSpecDest.Enabled = false;
				
				bFlag = true;
			}
			finally
			{
				if (!bFlag)
				{
					base.Dispose(true);
				}
			}
		}
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.Dispose_Impl();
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
		private unsafe void Dispose_Impl()
		{
			this.m_p_sUniqueId = null;
			if (null != this.m_p_sSaveDestFileId)
			{
				this.m_p_sSaveDestFileId = null;
			}
			if (null != this.m_p_sSaveDestFilePath)
			{
				this.m_p_sSaveDestFilePath = null;
			}
			
			if (this.m_p_cVirtualManualbackupfolderData != null)
			{
				FileData* p_cFileData = this.m_p_cVirtualManualbackupfolderData;
				if (p_cFileData != null)
				{
					VELRINIXCommon.deleteFileData(p_cFileData, 1u);
				}
				this.m_p_cVirtualManualbackupfolderData = null;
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
		public void setUniqueId(string p_sUniqueId)
		{
			this.m_p_sUniqueId = p_sUniqueId;
		}
		
		public string getUniqueId()
		{
			return this.m_p_sUniqueId;
		}
		
		public bool getSaveDestSpecFlg()
		{
			return this.m_bSaveDestSpecFlg;
		}
		
		
		public string getSaveDestFileId()
		{
			return this.m_p_sSaveDestFileId;
		}
		
		
		public string getSaveDestFilePath()
		{
			return this.m_p_sSaveDestFilePath;
		}
		
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(VELRINIXOfficeFolderSelectionForm));
			this.pictureBox1 = new PictureBox();
			this.btnSpecDest = new VELRINIXImageButton();
			this.btnBack = new VELRINIXImageButton();
			this.lblTitle = new VELRINIXLabel();
			this.lblMessage1 = new VELRINIXLabel();
			this.trvFolderList = new VELRINIXTreeView();
			this.imlTreeSmall = new ImageList(this.components);
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.pictureBox1.BackColor = Color.Transparent;
			this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(64, 48);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(550, 310);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 52;
			this.pictureBox1.TabStop = false;
			this.btnSpecDest.AutoSize = true;
			this.btnSpecDest.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btnSpecDest.BackColor = Color.Transparent;
			this.btnSpecDest.Cursor = Cursors.Hand;
			this.btnSpecDest.FlatAppearance.BorderSize = 0;
			this.btnSpecDest.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnSpecDest.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnSpecDest.FlatStyle = FlatStyle.Flat;
			this.btnSpecDest.Image = (Image)componentResourceManager.GetObject("btnSpecDest.Image");
			this.btnSpecDest.ImageHover = null;
			this.btnSpecDest.ImageInvalid = null;
			this.btnSpecDest.ImageNormal = null;
			this.btnSpecDest.Location = new Point(456, 361);
			this.btnSpecDest.Margin = new Padding(0);
			this.btnSpecDest.Name = "btnSpecDest";
			this.btnSpecDest.Size = new Size(158, 43);
			this.btnSpecDest.TabIndex = 67;
			this.btnSpecDest.UseVisualStyleBackColor = false;
			this.btnSpecDest.Click += new EventHandler(this.btnSpecDest_Click);
			this.btnBack.AutoSize = true;
			this.btnBack.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btnBack.BackColor = Color.Transparent;
			this.btnBack.Cursor = Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnBack.FlatStyle = FlatStyle.Flat;
			this.btnBack.Image = (Image)componentResourceManager.GetObject("btnBack.Image");
			this.btnBack.ImageHover = null;
			this.btnBack.ImageInvalid = null;
			this.btnBack.ImageNormal = null;
			this.btnBack.Location = new Point(64, 361);
			this.btnBack.Margin = new Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(138, 43);
			this.btnBack.TabIndex = 71;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.lblTitle.BackColor = Color.Transparent;
			this.lblTitle.BorderStyle = BorderStyle.None;
			this.lblTitle.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 128);
			this.lblTitle.Location = new Point(87, 70);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new Size(300, 12);
			this.lblTitle.TabIndex = 74;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "MS Office Onlineファイル 保存先指定 フォルダ選択";
			this.lblMessage1.BackColor = Color.Transparent;
			this.lblMessage1.BorderStyle = BorderStyle.None;
			this.lblMessage1.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 128);
			this.lblMessage1.Location = new Point(103, 101);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.ReadOnly = true;
			this.lblMessage1.Size = new Size(300, 12);
			this.lblMessage1.TabIndex = 75;
			this.lblMessage1.TabStop = false;
			this.lblMessage1.Text = "保存先のフォルダを選択してください。";
			this.trvFolderList.ImageIndex = 0;
			this.trvFolderList.ImageList = this.imlTreeSmall;
			this.trvFolderList.Location = new Point(103, 119);
			this.trvFolderList.Name = "trvFolderList";
			this.trvFolderList.PathSeparator = "/";
			this.trvFolderList.SelectedImageIndex = 0;
			this.trvFolderList.Size = new Size(470, 220);
			this.trvFolderList.TabIndex = 0;
			this.trvFolderList.BeforeExpand += new TreeViewCancelEventHandler(this.trvFolderList_BeforeExpand);
			this.trvFolderList.AfterSelect += new TreeViewEventHandler(this.trvFolderList_AfterSelect);
			this.imlTreeSmall.ColorDepth = ColorDepth.Depth8Bit;
			this.imlTreeSmall.ImageSize = new Size(20, 20);
			this.imlTreeSmall.TransparentColor = Color.Transparent;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = (Image)componentResourceManager.GetObject("$this.BackgroundImage");
			this.ClientSize = new Size(678, 450);
			base.Controls.Add(this.trvFolderList);
			base.Controls.Add(this.lblMessage1);
			base.Controls.Add(this.lblTitle);
			base.Controls.Add(this.btnBack);
			base.Controls.Add(this.btnSpecDest);
			base.Controls.Add(this.pictureBox1);
			base.Name = "VELRINIXOfficeFolderSelectionForm";
			this.ShowIcon = true;
			base.FormClosed += new FormClosedEventHandler(this.VELRINIXOfficeFolderSelectionForm_FormClosed);
			base.Load += new EventHandler(this.VELRINIXOfficeFolderSelectionForm_Load);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private void VELRINIXOfficeFolderSelectionForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.m_bFolderListCancellationPending = true;
			
			if (null != this.bwFolderList && this.bwFolderList.IsBusy)
			{
				this.bwFolderList.CancelAsync();
			}
			
			if (null != this.bwSecurityFolderList && this.bwSecurityFolderList.IsBusy)
			{
				this.bwSecurityFolderList.CancelAsync();
			}
		}
		private unsafe void VELRINIXOfficeFolderSelectionForm_Load(object sender, EventArgs e)
		{
			
			int iRetCode = 0;
			
			this.LoadFlg = false;
			
			iRetCode = this.makeVirtualManualbackupfolderData();
			if (0 == iRetCode)
			{
				this.initTreeImageList();
				
				iRetCode = this.dispFolderList();
			}
			
			if (0 != iRetCode)
			{
				if (9006 != iRetCode || true != *m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iRetCode);
				}
				
				if (9006 == iRetCode)
				{
					this.closeSelf(true, 5);
				}
				else if (1132 == iRetCode)
				{
					this.closeSelf(true, 5);
				}
				else if (1133 == iRetCode)
				{
					this.closeSelf(true, 5);
				}
			}
			
			this.LoadFlg = true;
		}
		private unsafe void trvFolderList_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			
			bool bParentExpandFlg = true;
			
			VELRINIXTreeNode nodTreeNode = null;
			
			nodTreeNode = null;
			
			nodTreeNode = (VELRINIXTreeNode)e.Node;
			if (null == nodTreeNode)
			{
				return;
			}
			if (null != nodTreeNode.getFileData() && nodTreeNode.getChildDummyFlg())
			{
				this.dispLoadingTreeIcon(nodTreeNode, new EventHandler(this.tmrDispLoadingTreeIcon_Tick));
				this.asyncFolderList(nodTreeNode);
			}
			else if (nodTreeNode.Text == "手動バックアップ" && bParentExpandFlg == this.LoadFlg)
			{
				this.LoadFlg = false;
				this.dispLoadingTreeIcon(nodTreeNode, new EventHandler(this.tmrDispLoadingTreeIcon_Tick));
				this.asyncSecurityFolderList(nodTreeNode);
			}
		}
		private unsafe void trvFolderList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			
			FileData * p_cFileData;
			string[] strFileFullPath = null;
			
			p_cFileData = null;
			
			strFileFullPath = null;
			if (null == this.trvFolderList.SelectedNode)
			{
				this.btnSpecDest.Enabled = false;
			}
			else if (null == ((VELRINIXTreeNode) this.trvFolderList.SelectedNode).getFileData())
			{
				this.btnSpecDest.Enabled = false;
			}
			else
			{
				p_cFileData = ((VELRINIXTreeNode) this.trvFolderList.SelectedNode).getFileData();
				if (VELRINIXCommon.isSecurityFolderTopLevelFolder(p_cFileData) || VELRINIXCommon.isSecutiryFolder(p_cFileData))
				{
					this.btnSpecDest.Enabled = false;
				}
				else if (!this.isAllowedFolder(p_cFileData))
				{
					this.btnSpecDest.Enabled = false;
				}
				else
				{
					strFileFullPath = VELRINIXCommon.convertFilePathToClientPath(p_cFileData, m_p_cLoginData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList);
					this.m_p_sSaveDestFileId = new string(VELRINIXCommon.getFileId(p_cFileData));
					this.m_p_sSaveDestFilePath = strFileFullPath[0];
					
					this.btnSpecDest.Enabled = true;
				}
			}
		}
		private void btnBack_Click(object sender, EventArgs e)
		{
			this.m_bSaveDestSpecFlg = false;
			this.closeSelf(false);
		}
		private void btnSpecDest_Click(object sender, EventArgs e)
		{
			this.m_bSaveDestSpecFlg = true;
			this.closeSelf(false);
		}
		private void initTreeImageList()
		{
			this.imlTreeSmall.Images.Clear();
			this.imlTreeSmall.Images.Add("default", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnThumbDefaultSmall.png")));
			this.imlTreeSmall.Images.Add("dir", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolderSmall.png")));
			this.imlTreeSmall.Images.Add("dir_backup", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoBackupFolderSmall.png")));
			this.imlTreeSmall.Images.Add("dir_device", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolderSmall.png")));
			this.imlTreeSmall.Images.Add("dir_ftpupload", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFtpUploadFolderSmall.png")));
			this.imlTreeSmall.Images.Add("dir_group", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolderSmall.png")));
			this.imlTreeSmall.Images.Add("dir_info", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnNoticeFolderSmall.png")));
			this.imlTreeSmall.Images.Add("dir_mail", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMailUploadFolderSmall.png")));
			this.imlTreeSmall.Images.Add("dir_my", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolderSmall.png")));
			this.imlTreeSmall.Images.Add("dir_sp", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSmartPhoneFolderSmall.png")));
			this.imlTreeSmall.Images.Add("dir_transfer", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnTransferFolderSmall.png")));
			this.imlTreeSmall.Images.Add("excel", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcelSmall.png")));
			this.imlTreeSmall.Images.Add("file", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFileSmall.png")));
			this.imlTreeSmall.Images.Add("image", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImageSmall.png")));
			this.imlTreeSmall.Images.Add("movie", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovieSmall.png")));
			this.imlTreeSmall.Images.Add("pdf", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdfSmall.png")));
			this.imlTreeSmall.Images.Add("powerpoint", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpointSmall.png")));
			this.imlTreeSmall.Images.Add("sound", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSoundSmall.png")));
			this.imlTreeSmall.Images.Add("word", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWordSmall.png")));
			this.imlTreeSmall.Images.Add("ManualUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualUserFolderSmall.png")));
			this.imlTreeSmall.Images.Add("AutoUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoUserFolderSmall.png")));
			this.imlTreeSmall.Images.Add("OnlineStorage", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorageSmall.png")));
			this.imlTreeSmall.Images.Add("SecurityArea", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityAreaSmall.png")));
			this.imlTreeSmall.Images.Add("Running", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2.png")));
			this.imlTreeSmall.Images.Add("Running_1", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_1.png")));
			this.imlTreeSmall.Images.Add("Running_2", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_2.png")));
			this.imlTreeSmall.Images.Add("Running_3", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_3.png")));
			this.imlTreeSmall.Images.Add("Running_4", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_4.png")));
			this.imlTreeSmall.Images.Add("Running_5", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_5.png")));
			this.imlTreeSmall.Images.Add("Running_6", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_6.png")));
		}
		
		private unsafe int dispFolderList()
		{
			
			int iRetCode = 0;
			
			VELRINIXTreeNode nodTreeNode = null;
			
			VELRINIXTreeNode nodTreeChildNode = null;
			
			VELRINIXTreeNode nodGrandchildDummyNode = null;
			
			int i = 0;
			
			nodTreeNode = null;
			
			nodTreeChildNode = null;
			
			nodGrandchildDummyNode = null;
			
			i = 0;
			
			this.trvFolderList.Nodes.Clear();
			
			nodTreeNode = new VELRINIXTreeNode();
			nodTreeNode.Name = "treeNode";
			nodTreeNode.Text = "オンラインストレージ";
			nodTreeNode.ToolTipText = "オンラインストレージ";
			nodTreeNode.ImageKey = "OnlineStorage";
			nodTreeNode.SelectedImageKey = nodTreeNode.ImageKey;
			nodTreeNode.Expand();
			
			i = 0;
			while (i < 2)
			{
				nodTreeChildNode = new VELRINIXTreeNode();
				if (0 == i)
				{
					nodTreeChildNode.Name = "treeNodeChild1";
					nodTreeChildNode.Text = "マイフォルダ";
					nodTreeChildNode.ToolTipText = "マイフォルダ";
					nodTreeChildNode.ImageKey = "dir_my";
					nodTreeChildNode.SelectedImageKey = nodTreeChildNode.ImageKey;
					nodTreeChildNode.setFileData(this.m_p_cMyfolderData);
					nodTreeChildNode.Nodes.Add("...");
					nodTreeChildNode.setChildDummyFlg(true);
				}
				else if (1 == i)
				{
					nodTreeChildNode.Name = "treeNodeChild2";
					nodTreeChildNode.Text = "グループフォルダ";
					nodTreeChildNode.ToolTipText = "グループフォルダ";
					nodTreeChildNode.ImageKey = "dir_group";
					nodTreeChildNode.SelectedImageKey = nodTreeChildNode.ImageKey;
					nodTreeChildNode.setFileData(this.m_p_cGroupfolderData);
					nodTreeChildNode.Nodes.Add("...");
					nodTreeChildNode.setChildDummyFlg(true);
				}
				nodTreeNode.Nodes.Add(nodTreeChildNode);
				i++;
			}
			this.trvFolderList.Nodes.Add(nodTreeNode);
			
			if (VELRINIXCommon.isSecurityUser(Bratadex.VELRINIX.CParam.m_p_cLoginData))
			{
				
				nodTreeNode = new VELRINIXTreeNode();
				nodTreeNode.Name = "treeNode";
				nodTreeNode.Text = "セキュリティ領域（フォルダ）";
				nodTreeNode.ToolTipText = "セキュリティ領域（フォルダ）";
				nodTreeNode.ImageKey = "SecurityArea";
				nodTreeNode.SelectedImageKey = nodTreeNode.ImageKey;
				nodTreeNode.Expand();
				
				i = 0;
				while (i < 1)
				{
					if (0 == i)
					{
						nodTreeChildNode = new VELRINIXTreeNode();
						nodTreeChildNode.Name = "treeNodeChild3";
						nodTreeChildNode.Text = "手動バックアップ";
						nodTreeChildNode.ImageKey = "dir_device";
						nodTreeChildNode.SelectedImageKey = nodTreeChildNode.ImageKey;
						nodTreeChildNode.setFileData(this.m_p_cVirtualManualbackupfolderData);
						nodGrandchildDummyNode = new VELRINIXTreeNode();
						nodGrandchildDummyNode.Nodes.Add("...");
						nodGrandchildDummyNode.setChildDummyFlg(true);
						nodTreeChildNode.Nodes.Add(nodGrandchildDummyNode);
						nodTreeNode.Nodes.Add(nodTreeChildNode);
					}
					i++;
				}
				this.trvFolderList.Nodes.Add(nodTreeNode);
			}
			
			return iRetCode;
		}
		
		private void dispLoadingTreeIcon(VELRINIXTreeNode treeNode, EventHandler eventHandler)
		{
			
			Timer timer = null;
			if (treeNode.getTimer() == null || !treeNode.getTimer().Enabled)
			{
				timer = null;
				treeNode.setTmpImageKey(treeNode.ImageKey);
				timer = new Timer();
				timer.Tick += eventHandler;
				timer.Interval = 70;
				timer.Tag = treeNode;
				timer.Start();
				treeNode.setTimer(timer);
			}
		}
		
		private void hideLoadingTreeIcon(VELRINIXTreeNode treeNode)
		{
			
			if (treeNode.getTimer() != null)
			{
				if (!treeNode.getTimer().Enabled)
				{
					return;
				}
				treeNode.getTimer().Stop();
			}
			treeNode.ImageKey = treeNode.getTmpImageKey();
			treeNode.SelectedImageKey = treeNode.ImageKey;
			treeNode.setTmpImageKey("");
		}
		
		private void tmrDispLoadingTreeIcon_Tick(object sender, EventArgs e)
		{
			
			VELRINIXTreeNode nodTreeNode = null;
			
			Timer objTimer = null;
			
			nodTreeNode = null;
			
			if (this.IsDisposed)
			{
				
				if (sender.GetType() == typeof(Timer))
				{
					objTimer = (sender as Timer);
					objTimer.Enabled = false;
				}
			}
			else
			{
				nodTreeNode = null;
				nodTreeNode = (VELRINIXTreeNode)((Timer)sender).Tag;
				if (0 == string.Compare("Running_1", nodTreeNode.ImageKey))
				{
					nodTreeNode.ImageKey = "Running_2";
					nodTreeNode.SelectedImageKey = nodTreeNode.ImageKey;
				}
				else if (0 == string.Compare("Running_2", nodTreeNode.ImageKey))
				{
					nodTreeNode.ImageKey = "Running_3";
					nodTreeNode.SelectedImageKey = nodTreeNode.ImageKey;
				}
				else if (0 == string.Compare("Running_3", nodTreeNode.ImageKey))
				{
					nodTreeNode.ImageKey = "Running_4";
					nodTreeNode.SelectedImageKey = nodTreeNode.ImageKey;
				}
				else if (0 == string.Compare("Running_4", nodTreeNode.ImageKey))
				{
					nodTreeNode.ImageKey = "Running_5";
					nodTreeNode.SelectedImageKey = nodTreeNode.ImageKey;
				}
				else if (0 == string.Compare("Running_5", nodTreeNode.ImageKey))
				{
					nodTreeNode.ImageKey = "Running_6";
					nodTreeNode.SelectedImageKey = nodTreeNode.ImageKey;
				}
				else
				{
					nodTreeNode.ImageKey = "Running_1";
					nodTreeNode.SelectedImageKey = nodTreeNode.ImageKey;
				}
			}
		}
		private void asyncFolderList(VELRINIXTreeNode treeNode)
		{
			this.bwFolderList = null;
			
			this.bwFolderList = new BackgroundWorker();
			this.bwFolderList.WorkerReportsProgress = true;
			this.bwFolderList.WorkerSupportsCancellation = true;
			this.bwFolderList.DoWork += new DoWorkEventHandler(this.bwFolderList_DoWork);
			this.bwFolderList.ProgressChanged += new ProgressChangedEventHandler(this.bwFolderList_ProgressChanged);
			this.bwFolderList.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwFolderList_RunWorkerCompleted);
			this.bwFolderList.RunWorkerAsync(treeNode);
		}
		private unsafe void bwFolderList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			
			if (this.IsDisposed)
			{
				return;
			}
			
			int iRetCode = 0;
			if (null != e.Error)
			{
				iRetCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				return;
			}
			if (9006 != iRetCode || true != *m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRetCode);
			}
			
			if (9006 == iRetCode)
			{
				this.closeSelf(true, 5);
			}
			else if (1132 == iRetCode)
			{
				this.closeSelf(true, 5);
			}
			else if (1133 == iRetCode)
			{
				this.closeSelf(true, 5);
			}
		}
		
		private unsafe bool isAllowedFolder(FileData * p_cFileData)
		{
			
			bool bRetCode;
			
			string strWkFileFullPath = null;
			
			strWkFileFullPath = null;
			strWkFileFullPath = new string(VELRINIXCommon.getFileFullPath(p_cFileData));
			if (0 == string.Compare("//マイフォルダ/スマートフォンフォルダ", strWkFileFullPath))
			{
				bRetCode = false;
			}
			else if (0 == string.Compare("//マイフォルダ/メールアップロードフォルダ", strWkFileFullPath))
			{
				bRetCode = false;
			}
			else if (0 == string.Compare("//マイフォルダ/高速転送受信フォルダ", strWkFileFullPath))
			{
				bRetCode = false;
			}
			else if (0 == strWkFileFullPath.IndexOf("//マイフォルダ/あずけ〜るからのお知らせ"))
			{
				bRetCode = false;
			}
			else if (0 == string.Compare("//マイフォルダ/FTPアップロードフォルダ", strWkFileFullPath))
			{
				bRetCode = false;
			}
			else if (0 == string.Compare("//グループフォルダ", strWkFileFullPath))
			{
				bRetCode = false;
			}
			else if (0 == string.Compare("//グループフォルダ/スマートフォンフォルダ", strWkFileFullPath))
			{
				bRetCode = false;
			}
			else if (0 == string.Compare("//グループフォルダ/メールアップロードフォルダ", strWkFileFullPath))
			{
				bRetCode = false;
			}
			else if (0 == string.Compare("//グループフォルダ/高速転送受信フォルダ", strWkFileFullPath))
			{
				bRetCode = false;
			}
			else if (0 == strWkFileFullPath.IndexOf("//グループフォルダ/あずけ〜るからのお知らせ"))
			{
				bRetCode = false;
			}
			else if (0 == string.Compare("//グループフォルダ/FTPアップロードフォルダ", strWkFileFullPath))
			{
				bRetCode = false;
			}
			else if (VELRINIXCommon.isVirtualManualbackupDataFolderData(p_cFileData))
			{
				bRetCode = false;
			}
			else if (0 == string.Compare("//手動バックアップ", strWkFileFullPath))
			{
				bRetCode = false;
			}
			else
			{
				bRetCode = true;
			}
			return bRetCode;
		}
		private unsafe void bwSecurityFolderList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			
			if (this.IsDisposed)
			{
				return;
			}
			
			int iRetCode = 0;
			if (null != e.Error)
			{
				iRetCode = Convert.ToInt32(e.Error.Message);
			}
			else
			{
				return;
			}
			if (9006 != iRetCode || true != *m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(iRetCode);
			}
			
			if (9006 == iRetCode)
			{
				this.closeSelf(true, 5);
			}
			else if (1132 == iRetCode)
			{
				this.closeSelf(true, 5);
			}
			else if (1133 == iRetCode)
			{
				this.closeSelf(true, 5);
			}
		}
	}
}
