using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXBackup;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace VELRINIX
{
    public partial class VELRINIXBackupState2Form : VELRINIXForm
    {
        public static object m_rm;
        public bool m_bLockBackupFileList;
        public bool m_bOnDispFileList;
        public bool m_bOnAutobackup;
        private System.ComponentModel.BackgroundWorker bwAutobackupHistoryDetail;

        private VELRINIXLabel label1;
        public VELRINIXLabel lblBackupStartAt;
        private VELRINIXLabel label3;
        private VELRINIXLabel label4;
        private VELRINIXLabel label5;
        private VELRINIXLabel label6;
        private VELRINIXLabel label7;
        private VELRINIXLabel label8;
        public VELRINIXLabel lblFromFolder;
        public VELRINIXLabel lblToFolder;
        private VELRINIXLabel lblStatus;
        public VELRINIXLabel lblBackupEndAt;
        public VELRINIXLabel lblBackupFileSizeText;
        public VELRINIXLabel lblBackupFileCount;
        private System.Windows.Forms.Panel pnlHistoryDetailList;
        private System.ComponentModel.BackgroundWorker bwAutobackup;
        private System.Windows.Forms.Timer tmrStatus;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnListPrev;
        private VELRINIXImageButton btnListNext;
        private System.Windows.Forms.Button btnDeleteState;
        private System.Windows.Forms.Button btnRestoreState;
        private System.Windows.Forms.Button btnBackupState;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel pnlRowHeader;
        private VELRINIXLabel lblPage;
        private System.Windows.Forms.ComboBox cmbFilteringStatus;
        public System.Windows.Forms.Timer tmrBackup;
        private System.Windows.Forms.ProgressBar pbWholeSituation;
        private VELRINIXLabel lblWholeSituation;
        private System.ComponentModel.BackgroundWorker bwAutobackupEnd;
        private System.Windows.Forms.PictureBox pictureBox5;
        private global::System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip clsTargetTip = null;
        public unsafe HistoryData* m_p_cHistoryData;
        public char m_chMode;
        public string m_p_sClientAutobackupId;
        public unsafe BackupFileList* m_p_cBackupFileList;
        public int m_iOffset;
        public System.Windows.Forms.ProgressBar[] m_pa_pbSituationList;
        public unsafe int* m_pa_iSituationList;
        public VELRINIXStatusLabel[] m_pa_lblStatusList;
        public unsafe int* m_pa_iStatusList;
        public unsafe int* m_pa_iErrorStatusList;
        public int m_lFileCount;
        public int m_lCompletedFileCount;
        public long m_tStartTime;
        public long m_tTransferStartTime;
        public long m_llFileSize;
        public long m_llTransferSize;
        public long m_llCompletedFileSize;
        public int m_iPage;
        public int m_iAllPage;
        public bool m_bAutobackupIsBusy;
        public bool m_bAutobackupCancellationPending;
        public int m_iAutobackupErrorCode;
        public bool m_bErrorSkipFlg;
        public unsafe char* m_pa_chFilteringStatusList;
        public unsafe char* m_pa_chFilteringErrorStatusList;
        public int m_lFilteringStatusIndex;
        public int m_lDisplayFilteringStatusIndex;
        public int m_lBackupFileIdx;
        public bool m_bNoAuthorityFlg;
        public bool m_bFolderNameProhibitedCharactersFlg;
        public bool m_bCapacityShortage;
        public bool m_bCommunicationError;
        public bool m_bOutOfMemory;
        public bool m_bSettingsFraudToFolder;
        public bool m_bSettingsFraudFromFolder;
        public bool m_bHaveCanNotAccessableFileOrObject;
        public bool m_bErrorEtc;
        public int m_iStateProgress;
        public long m_llItemCompletedFileSize;
        public System.Collections.Hashtable m_pa_htParentFolderIdList;
        public unsafe BackupFileList* m_p_cLatestBackupFileList;
        public char m_cSelectFileList;
        public string m_currentBackupFileId;
        public CInterfaceThumbUrlDownload m_NotifyMailBodyDownaloder;
        public string m_notifyMailFromFolder = null;
        public string m_notifyMailStartAt = null;
        public string m_notifyMailEndAt = null;
        public string m_notifyMailErrorText = null;
        public string m_notifyMailFileCount = null;
        public string m_notifyMailFileSize = null;
        public Dictionary<string, CAfxBackupFileDataInformation> m_dicMergedBackupFileDataAttribute;
        public CBratadexBackup m_AfxBackup;
        public CBratadexEachBackup m_AfxEachBackup;

        public event System.EventHandler BackupCompleted;

        public event System.EventHandler BackupManagementCallback;

        public unsafe void* m_hMutex;
        public unsafe MultiplicityData* m_p_cMultiplicityData;
        public bool m_bUnderMaintenance;
        public bool m_bTerminalAuthKeyInvalid;
        public bool m_bTerminalAuthKeySuspended;
        public unsafe void* m_hConnectSettingsMutex;
        public unsafe void* m_hBackupSettingsMutex;
        public unsafe char* m_pa_chServerFileListOutputPath;
        public int m_autoDeleteStopStatus = -1;
        public BackupHistoryMarshalObject m_backupHistoryMarshalObject = null;
        public int m_mergedBackupDetailFileVer = 0;

        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    releaseManagedMemory();
                    releaseUnManagedMemory();
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    releaseUnManagedMemory();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXBackupState2Form));
			this.bwAutobackupHistoryDetail = new System.ComponentModel.BackgroundWorker();
			this.label1 = new VELRINIXLabel();
			this.lblBackupStartAt = new VELRINIXLabel();
			this.label3 = new VELRINIXLabel();
			this.label4 = new VELRINIXLabel();
			this.label5 = new VELRINIXLabel();
			this.label6 = new VELRINIXLabel();
			this.label7 = new VELRINIXLabel();
			this.label8 = new VELRINIXLabel();
			this.lblFromFolder = new VELRINIXLabel();
			this.lblToFolder = new VELRINIXLabel();
			this.lblStatus = new VELRINIXLabel();
			this.lblBackupEndAt = new VELRINIXLabel();
			this.lblBackupFileSizeText = new VELRINIXLabel();
			this.lblBackupFileCount = new VELRINIXLabel();
			this.pnlHistoryDetailList = new System.Windows.Forms.Panel();
			this.btnListPrev = new VELRINIXImageButton();
			this.btnListNext = new VELRINIXImageButton();
			this.bwAutobackup = new System.ComponentModel.BackgroundWorker();
			this.tmrStatus = new System.Windows.Forms.Timer(this.components);
			this.btnBack = new VELRINIXImageButton();
			this.btnDeleteState = new System.Windows.Forms.Button();
			this.btnRestoreState = new System.Windows.Forms.Button();
			this.btnBackupState = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pnlRowHeader = new System.Windows.Forms.Panel();
			this.lblPage = new VELRINIXLabel();
			this.cmbFilteringStatus = new System.Windows.Forms.ComboBox();
			this.tmrBackup = new System.Windows.Forms.Timer(this.components);
			this.pbWholeSituation = new System.Windows.Forms.ProgressBar();
			this.lblWholeSituation = new VELRINIXLabel();
			this.bwAutobackupEnd = new System.ComponentModel.BackgroundWorker();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.SuspendLayout();
			// 
			// bwAutobackupHistoryDetail
			// 
			this.bwAutobackupHistoryDetail.WorkerReportsProgress = true;
			this.bwAutobackupHistoryDetail.WorkerSupportsCancellation = true;
			this.bwAutobackupHistoryDetail.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAutobackupHistoryDetail_DoWork);
			this.bwAutobackupHistoryDetail.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAutobackupHistoryDetail_ProgressChanged);
			this.bwAutobackupHistoryDetail.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAutobackupHistoryDetail_RunWorkerCompleted);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			this.label1.Location = new System.Drawing.Point(95, 96);
			this.label1.Name = "label1";
			this.label1.ReadOnly = true;
			this.label1.Size = new System.Drawing.Size(93, 12);
			this.label1.TabIndex = 17;
			this.label1.TabStop = false;
			this.label1.Text = "開始日時：";
			// 
			// lblBackupStartAt
			// 
			this.lblBackupStartAt.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupStartAt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblBackupStartAt.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblBackupStartAt.Location = new System.Drawing.Point(161, 96);
			this.lblBackupStartAt.Name = "lblBackupStartAt";
			this.lblBackupStartAt.ReadOnly = true;
			this.lblBackupStartAt.Size = new System.Drawing.Size(183, 12);
			this.lblBackupStartAt.TabIndex = 18;
			this.lblBackupStartAt.TabStop = false;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			this.label3.Location = new System.Drawing.Point(95, 200);
			this.label3.Name = "label3";
			this.label3.ReadOnly = true;
			this.label3.Size = new System.Drawing.Size(89, 12);
			this.label3.TabIndex = 19;
			this.label3.TabStop = false;
			this.label3.Text = "ステータス：";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			this.label4.Location = new System.Drawing.Point(415, 174);
			this.label4.Name = "label4";
			this.label4.ReadOnly = true;
			this.label4.Size = new System.Drawing.Size(51, 12);
			this.label4.TabIndex = 20;
			this.label4.TabStop = false;
			this.label4.Text = "容量：";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			this.label5.Location = new System.Drawing.Point(95, 174);
			this.label5.Name = "label5";
			this.label5.ReadOnly = true;
			this.label5.Size = new System.Drawing.Size(90, 12);
			this.label5.TabIndex = 21;
			this.label5.TabStop = false;
			this.label5.Text = "ファイル数：";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			this.label6.Location = new System.Drawing.Point(95, 148);
			this.label6.Name = "label6";
			this.label6.ReadOnly = true;
			this.label6.Size = new System.Drawing.Size(182, 12);
			this.label6.TabIndex = 22;
			this.label6.TabStop = false;
			this.label6.Text = "バックアップ先フォルダ：";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			this.label7.Location = new System.Drawing.Point(95, 122);
			this.label7.Name = "label7";
			this.label7.ReadOnly = true;
			this.label7.Size = new System.Drawing.Size(182, 12);
			this.label7.TabIndex = 23;
			this.label7.TabStop = false;
			this.label7.Text = "バックアップ元フォルダ：";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			this.label8.Location = new System.Drawing.Point(415, 96);
			this.label8.Name = "label8";
			this.label8.ReadOnly = true;
			this.label8.Size = new System.Drawing.Size(93, 12);
			this.label8.TabIndex = 24;
			this.label8.TabStop = false;
			this.label8.Text = "終了日時：";
			// 
			// lblFromFolder
			// 
			this.lblFromFolder.BackColor = System.Drawing.Color.Transparent;
			this.lblFromFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblFromFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFromFolder.Location = new System.Drawing.Point(225, 122);
			this.lblFromFolder.Name = "lblFromFolder";
			this.lblFromFolder.ReadOnly = true;
			this.lblFromFolder.Size = new System.Drawing.Size(508, 12);
			this.lblFromFolder.TabIndex = 25;
			this.lblFromFolder.TabStop = false;
			// 
			// lblToFolder
			// 
			this.lblToFolder.BackColor = System.Drawing.Color.Transparent;
			this.lblToFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblToFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblToFolder.Location = new System.Drawing.Point(225, 148);
			this.lblToFolder.Name = "lblToFolder";
			this.lblToFolder.ReadOnly = true;
			this.lblToFolder.Size = new System.Drawing.Size(508, 12);
			this.lblToFolder.TabIndex = 26;
			this.lblToFolder.TabStop = false;
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblStatus.Location = new System.Drawing.Point(161, 200);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.ReadOnly = true;
			this.lblStatus.Size = new System.Drawing.Size(572, 12);
			this.lblStatus.TabIndex = 27;
			this.lblStatus.TabStop = false;
			this.lblStatus.Text = "　　　　　\r\n　　　　　\r\n　　　　　";
			// 
			// lblBackupEndAt
			// 
			this.lblBackupEndAt.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupEndAt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblBackupEndAt.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblBackupEndAt.Location = new System.Drawing.Point(481, 96);
			this.lblBackupEndAt.Name = "lblBackupEndAt";
			this.lblBackupEndAt.ReadOnly = true;
			this.lblBackupEndAt.Size = new System.Drawing.Size(183, 12);
			this.lblBackupEndAt.TabIndex = 28;
			this.lblBackupEndAt.TabStop = false;
			// 
			// lblBackupFileSizeText
			// 
			this.lblBackupFileSizeText.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupFileSizeText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblBackupFileSizeText.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblBackupFileSizeText.Location = new System.Drawing.Point(452, 174);
			this.lblBackupFileSizeText.Name = "lblBackupFileSizeText";
			this.lblBackupFileSizeText.ReadOnly = true;
			this.lblBackupFileSizeText.Size = new System.Drawing.Size(240, 12);
			this.lblBackupFileSizeText.TabIndex = 29;
			this.lblBackupFileSizeText.TabStop = false;
			this.lblBackupFileSizeText.Text = "　　　　　";
			// 
			// lblBackupFileCount
			// 
			this.lblBackupFileCount.BackColor = System.Drawing.Color.Transparent;
			this.lblBackupFileCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblBackupFileCount.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblBackupFileCount.Location = new System.Drawing.Point(161, 174);
			this.lblBackupFileCount.Name = "lblBackupFileCount";
			this.lblBackupFileCount.ReadOnly = true;
			this.lblBackupFileCount.Size = new System.Drawing.Size(240, 12);
			this.lblBackupFileCount.TabIndex = 30;
			this.lblBackupFileCount.TabStop = false;
			this.lblBackupFileCount.Text = "　　　　　";
			// 
			// pnlHistoryDetailList
			// 
			this.pnlHistoryDetailList.AutoScroll = true;
			this.pnlHistoryDetailList.BackColor = System.Drawing.Color.White;
			this.pnlHistoryDetailList.Location = new System.Drawing.Point(95, 255);
			this.pnlHistoryDetailList.Name = "pnlHistoryDetailList";
			this.pnlHistoryDetailList.Size = new System.Drawing.Size(638, 153);
			this.pnlHistoryDetailList.TabIndex = 31;
			// 
			// btnListPrev
			// 
			this.btnListPrev.AutoSize = true;
			this.btnListPrev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnListPrev.BackColor = System.Drawing.Color.White;
			this.btnListPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnListPrev.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnListPrev.FlatAppearance.BorderSize = 0;
			this.btnListPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnListPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnListPrev.Image")));
			this.btnListPrev.ImageHover = null;
			this.btnListPrev.ImageInvalid = null;
			this.btnListPrev.ImageNormal = null;
			this.btnListPrev.Location = new System.Drawing.Point(621, 422);
			this.btnListPrev.Margin = new System.Windows.Forms.Padding(0);
			this.btnListPrev.Name = "btnListPrev";
			this.btnListPrev.Size = new System.Drawing.Size(63, 33);
			this.btnListPrev.TabIndex = 37;
			this.btnListPrev.UseVisualStyleBackColor = false;
			this.btnListPrev.Click += new System.EventHandler(this.btnListPrev_Click);
			// 
			// btnListNext
			// 
			this.btnListNext.AutoSize = true;
			this.btnListNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnListNext.BackColor = System.Drawing.Color.White;
			this.btnListNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnListNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnListNext.FlatAppearance.BorderSize = 0;
			this.btnListNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnListNext.Image = ((System.Drawing.Image)(resources.GetObject("btnListNext.Image")));
			this.btnListNext.ImageHover = null;
			this.btnListNext.ImageInvalid = null;
			this.btnListNext.ImageNormal = null;
			this.btnListNext.Location = new System.Drawing.Point(685, 422);
			this.btnListNext.Margin = new System.Windows.Forms.Padding(0);
			this.btnListNext.Name = "btnListNext";
			this.btnListNext.Size = new System.Drawing.Size(63, 33);
			this.btnListNext.TabIndex = 38;
			this.btnListNext.UseVisualStyleBackColor = false;
			this.btnListNext.Click += new System.EventHandler(this.btnListNext_Click);
			// 
			// bwAutobackup
			// 
			this.bwAutobackup.WorkerReportsProgress = true;
			this.bwAutobackup.WorkerSupportsCancellation = true;
			this.bwAutobackup.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAutobackup_DoWork);
			this.bwAutobackup.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAutobackup_ProgressChanged);
			this.bwAutobackup.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAutobackup_RunWorkerCompleted);
			// 
			// tmrStatus
			// 
			this.tmrStatus.Interval = 1000;
			this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
			// 
			// btnBack
			// 
			this.btnBack.AutoSize = true;
			this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBack.BackColor = System.Drawing.Color.White;
			this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = null;
			this.btnBack.ImageInvalid = null;
			this.btnBack.ImageNormal = null;
			this.btnBack.Location = new System.Drawing.Point(91, 415);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 36;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnDeleteState
			// 
			this.btnDeleteState.BackColor = System.Drawing.Color.Transparent;
			this.btnDeleteState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabInactive.BackgroundImage")));
			this.btnDeleteState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnDeleteState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDeleteState.FlatAppearance.BorderSize = 0;
			this.btnDeleteState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnDeleteState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnDeleteState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDeleteState.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnDeleteState.ForeColor = System.Drawing.Color.White;
			this.btnDeleteState.Location = new System.Drawing.Point(556, 0);
			this.btnDeleteState.Margin = new System.Windows.Forms.Padding(0);
			this.btnDeleteState.Name = "btnDeleteState";
			this.btnDeleteState.Size = new System.Drawing.Size(278, 39);
			this.btnDeleteState.TabIndex = 42;
			this.btnDeleteState.TabStop = false;
			this.btnDeleteState.Text = "削除状況";
			this.btnDeleteState.UseVisualStyleBackColor = false;
			this.btnDeleteState.Click += new System.EventHandler(this.btnDeleteState_Click);
			// 
			// btnRestoreState
			// 
			this.btnRestoreState.BackColor = System.Drawing.Color.Transparent;
			this.btnRestoreState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabInactive.BackgroundImage")));
			this.btnRestoreState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnRestoreState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRestoreState.FlatAppearance.BorderSize = 0;
			this.btnRestoreState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnRestoreState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnRestoreState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRestoreState.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnRestoreState.ForeColor = System.Drawing.Color.White;
			this.btnRestoreState.Location = new System.Drawing.Point(278, 0);
			this.btnRestoreState.Margin = new System.Windows.Forms.Padding(0);
			this.btnRestoreState.Name = "btnRestoreState";
			this.btnRestoreState.Size = new System.Drawing.Size(278, 39);
			this.btnRestoreState.TabIndex = 42;
			this.btnRestoreState.TabStop = false;
			this.btnRestoreState.Text = "復元状況";
			this.btnRestoreState.UseVisualStyleBackColor = false;
			this.btnRestoreState.Click += new System.EventHandler(this.btnRestoreState_Click);
			// 
			// btnBackupState
			// 
			this.btnBackupState.BackColor = System.Drawing.Color.Transparent;
			this.btnBackupState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabActive.BackgroundImage")));
			this.btnBackupState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnBackupState.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnBackupState.FlatAppearance.BorderSize = 0;
			this.btnBackupState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBackupState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBackupState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBackupState.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnBackupState.ForeColor = System.Drawing.Color.White;
			this.btnBackupState.Location = new System.Drawing.Point(0, 0);
			this.btnBackupState.Margin = new System.Windows.Forms.Padding(0);
			this.btnBackupState.Name = "btnBackupState";
			this.btnBackupState.Size = new System.Drawing.Size(278, 39);
			this.btnBackupState.TabIndex = 40;
			this.btnBackupState.TabStop = false;
			this.btnBackupState.Text = "バックアップ状況";
			this.btnBackupState.UseVisualStyleBackColor = false;
			this.btnBackupState.Click += new System.EventHandler(this.btnBackupState_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(84, 112);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(660, 2);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 44;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(84, 138);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(660, 2);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 45;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(84, 164);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(660, 2);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 46;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(84, 190);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(660, 2);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 47;
			this.pictureBox4.TabStop = false;
			// 
			// pnlRowHeader
			// 
			this.pnlRowHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.pnlRowHeader.Location = new System.Drawing.Point(95, 236);
			this.pnlRowHeader.Name = "pnlRowHeader";
			this.pnlRowHeader.Size = new System.Drawing.Size(638, 20);
			this.pnlRowHeader.TabIndex = 0;
			// 
			// lblPage
			// 
			this.lblPage.BackColor = System.Drawing.Color.Transparent;
			this.lblPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblPage.Location = new System.Drawing.Point(290, 433);
			this.lblPage.Name = "lblPage";
			this.lblPage.ReadOnly = true;
			this.lblPage.Size = new System.Drawing.Size(332, 12);
			this.lblPage.TabIndex = 31;
			this.lblPage.TabStop = false;
			this.lblPage.Text = "　　　　　";
			this.lblPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cmbFilteringStatus
			// 
			this.cmbFilteringStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFilteringStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.cmbFilteringStatus.FormattingEnabled = true;
			this.cmbFilteringStatus.Items.AddRange(new object[] {
            "すべて",
            "完了",
            "完了（差分なし）",
            "完了以外",
            "-未完了（アクセス不可）",
            "-未完了（禁止文字検出）",
            "-未完了（容量不足）",
            "-未完了（通信エラー）",
            "-未完了（メモリ不足）",
            "-未完了（不慮の事態）",
            "-未完了（中断）",
            "未実行"});
			this.cmbFilteringStatus.Location = new System.Drawing.Point(535, 197);
			this.cmbFilteringStatus.Name = "cmbFilteringStatus";
			this.cmbFilteringStatus.Size = new System.Drawing.Size(177, 20);
			this.cmbFilteringStatus.TabIndex = 48;
			this.cmbFilteringStatus.Visible = false;
			this.cmbFilteringStatus.SelectedIndexChanged += new System.EventHandler(this.cmbFilteringStatus_SelectedIndexChanged);
			// 
			// tmrBackup
			// 
			this.tmrBackup.Tick += new System.EventHandler(this.tmrBackup_Tick);
			// 
			// pbWholeSituation
			// 
			this.pbWholeSituation.Location = new System.Drawing.Point(161, 218);
			this.pbWholeSituation.Name = "pbWholeSituation";
			this.pbWholeSituation.Size = new System.Drawing.Size(518, 12);
			this.pbWholeSituation.Step = 1;
			this.pbWholeSituation.TabIndex = 50;
			this.pbWholeSituation.Value = 1;
			this.pbWholeSituation.Visible = false;
			// 
			// lblWholeSituation
			// 
			this.lblWholeSituation.BackColor = System.Drawing.Color.Transparent;
			this.lblWholeSituation.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblWholeSituation.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblWholeSituation.Location = new System.Drawing.Point(682, 218);
			this.lblWholeSituation.Name = "lblWholeSituation";
			this.lblWholeSituation.ReadOnly = true;
			this.lblWholeSituation.Size = new System.Drawing.Size(30, 12);
			this.lblWholeSituation.TabIndex = 78;
			this.lblWholeSituation.TabStop = false;
			this.lblWholeSituation.Text = "1%";
			this.lblWholeSituation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.lblWholeSituation.Visible = false;
			// 
			// bwAutobackupEnd
			// 
			this.bwAutobackupEnd.WorkerReportsProgress = true;
			this.bwAutobackupEnd.WorkerSupportsCancellation = true;
			this.bwAutobackupEnd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAutobackupEnd_DoWork);
			this.bwAutobackupEnd.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAutobackupEnd_ProgressChanged);
			this.bwAutobackupEnd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAutobackupEnd_RunWorkerCompleted);
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox5.Location = new System.Drawing.Point(60, 77);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(700, 410);
			this.pictureBox5.TabIndex = 79;
			this.pictureBox5.TabStop = false;
			// 
			// VELRINIXBackupState2Form
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(834, 520);
			this.Controls.Add(this.lblWholeSituation);
			this.Controls.Add(this.pbWholeSituation);
			this.Controls.Add(this.cmbFilteringStatus);
			this.Controls.Add(this.lblPage);
			this.Controls.Add(this.pnlRowHeader);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnDeleteState);
			this.Controls.Add(this.btnRestoreState);
			this.Controls.Add(this.btnBackupState);
			this.Controls.Add(this.btnListPrev);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnListNext);
			this.Controls.Add(this.pnlHistoryDetailList);
			this.Controls.Add(this.lblBackupFileCount);
			this.Controls.Add(this.lblBackupFileSizeText);
			this.Controls.Add(this.lblBackupEndAt);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lblToFolder);
			this.Controls.Add(this.lblFromFolder);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblBackupStartAt);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox5);
			this.Name = "VELRINIXBackupState2Form";
			this.ShowIcon = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXBackupState2Form_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXBackupState2Form_FormClosed);
			this.Load += new System.EventHandler(this.VELRINIXBackupState2Form_Load);
			this.Shown += new System.EventHandler(this.VELRINIXBackupState2Form_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        private void VELRINIXBackupState2Form_Load(object sender, System.EventArgs e)
        {
            cmbFilteringStatus.SelectedIndex = m_lFilteringStatusIndex;

            System.Drawing.Size size = new System.Drawing.Size(pnlRowHeader.Size.Width - Module1.GetSystemMetrics(2), pnlRowHeader.Size.Height);
            pnlRowHeader.Size = size;
        }

        private void VELRINIXBackupState2Form_Shown(object sender, System.EventArgs e)
        {
        }

        private void VELRINIXBackupState2Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if ('4' != m_chMode)
            {
                hideSelf(true, 0);
                e.Cancel = true;
            }
        }

        private void VELRINIXBackupState2Form_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (null != tmrStatus && tmrStatus.Enabled)
            {
                tmrStatus.Enabled = false;
            }

            if (null != tmrBackup && tmrBackup.Enabled)
            {
                tmrBackup.Enabled = false;
            }

            if (null != bwAutobackupHistoryDetail && bwAutobackupHistoryDetail.IsBusy)
            {
                bwAutobackupHistoryDetail.CancelAsync();
            }

            if (m_bAutobackupIsBusy)
            {
                bwAutobackup.CancelAsync();
                m_bAutobackupCancellationPending = true;
            }

            if (null != bwAutobackupEnd && bwAutobackupEnd.IsBusy)
            {
                bwAutobackupEnd.CancelAsync();
            }
        }

        private void btnBackupState_Click(object sender, System.EventArgs e)
        {
        }

        private void btnDeleteState_Click(object sender, System.EventArgs e)
        {
            if ('4' != m_chMode)
            {
                hideSelf(true, 6);
            }
            else
            {
                closeSelf(true, 6);
            }
        }

        private void btnRestoreState_Click(object sender, System.EventArgs e)
        {
            if ('4' != m_chMode)
            {
                hideSelf(true, 4);
            }
            else
            {
                closeSelf(true, 4);
            }
        }

        private void btnListPrev_Click(object sender, System.EventArgs e)
        {
            int iErrorCode = 0;

            if (0 >= m_iOffset)
            {
                return;
            }

            dispProcessingScreen("処理中", true);

            m_iPage = m_iPage - 1;
            if (0 > m_iOffset - 100)
            {
                m_iOffset = 0;
            }
            else
            {
                m_iOffset = m_iOffset - 100;
            }

            if ('4' == m_chMode)
            {
                asyncLoadAutobackupHistoryDetail();
            }
            else
            {
                dispFileList();
            }

            iErrorCode = 0;
        }

        private unsafe void btnListNext_Click(object sender, System.EventArgs e)
        {
            int iErrorCode = 0;

            if (Module1.acvs(m_p_cHistoryData) <= m_iOffset + 100)
            {
                return;
            }

            dispProcessingScreen("処理中", true);

            m_iPage = m_iPage + 1;
            m_iOffset = m_iOffset + 100;

            if ('4' == m_chMode)
            {
                asyncLoadAutobackupHistoryDetail();
            }
            else
            {
                dispFileList();
            }

            iErrorCode = 0;
        }

        private void btnBack_Click(object sender, System.EventArgs e)
        {
            if ('4' != m_chMode)
            {
                hideSelf(false, 0);
            }
            else
            {
                closeSelf(false);
            }
        }

        private void cmbFilteringStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_lDisplayFilteringStatusIndex == cmbFilteringStatus.SelectedIndex)
            {
                return;
            }

            m_lFilteringStatusIndex = cmbFilteringStatus.SelectedIndex;

            dispProcessingScreen("処理中", true);

            m_iPage = 1;
            m_iOffset = 0;

            if ('4' == m_chMode)
            {
                asyncLoadAutobackupHistoryDetail();
            }
            else
            {
                dispFileList();
            }
        }

        private unsafe void bwAutobackupHistoryDetail_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            int iErrorCode = 0;
            object[] param = null;

            if (IsDisposed)
            {
                return;
            }

            iErrorCode = 0;

            param = null;

            param = (object[])e.UserState;

            if (-1 == (int)param[0])
            {
                iErrorCode = dispHistoryData(m_p_cHistoryData);
                if (0 != iErrorCode)
                {
                    throw new System.Exception(System.Convert.ToString(iErrorCode));
                }
            }

            iErrorCode = 0;
        }

        private unsafe void bwAutobackupHistoryDetail_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            int iErrorCode = 0;

            if (null != e.Error)
            {
                iErrorCode = System.Convert.ToInt32(e.Error.Message);
            }
            else
            {
                if (!e.Cancelled)
                {
                    m_cSelectFileList = Module1.acvy(m_p_cHistoryData);
                    dispFileList();

                    if ('4' == Module1.acwa(m_p_cHistoryData) && 1 > Module1.acvs(m_p_cHistoryData))
                    {
                        iErrorCode = 1033; // ダウンロードするファイルがない
                    }
                }

                if (1033 != iErrorCode)
                {
                    return;
                }
            }

            if (9006 == iErrorCode)
            {
                *(sbyte*)m_p_bForceLogout = 1;
            }
            else if (1132 == iErrorCode)
            {
                *(sbyte*)m_p_bForceLogout = 1;
            }
            else if (1133 == iErrorCode)
            {
                *(sbyte*)m_p_bForceLogout = 1;
            }

            if (Visible && 1033 != iErrorCode)
            {
                closeSelf(false);
            }
        }

        private unsafe void bwAutobackup_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            object[] param = null;
            VELRINIXErrorSkipDialogForm dlg = null;

            param = null;
            dlg = null;

            param = (object[])e.UserState;

            if (-1 == (int)param[0])
            {
                lblBackupStartAt.Text = (string)param[1];
            }
            else if (-2 == (int)param[0])
            {
                lblBackupEndAt.Text = (string)param[1];
            }
            else if (-3 == (int)param[0])
            {
                lblFromFolder.Text = (string)param[1];
            }
            else if (-4 == (int)param[0])
            {
                lblToFolder.Text = (string)param[1];
            }
            else if (-5 == (int)param[0])
            {
                lblBackupFileCount.Text = (string)param[1];
            }
            else if (-6 == (int)param[0])
            {
                lblBackupFileSizeText.Text = (string)param[1];
            }
            else if (-8 == (int)param[0])
            {
                m_bOnAutobackup = false;

                if (null != m_p_cHistoryData)
                {
                    m_p_cHistoryData->m_bUpdating = 0;
                }

                if (Visible)
                {
                    dispFileList();
                }

            }
            else if (-98 == (int)param[0])
            {
                dlg = new VELRINIXErrorSkipDialogForm();
                dlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(closedErrorSkipDialogForm);
                dlg.setType(2);
                dlg.setButtonType(2);
                dlg.setMessage((string)param[1]);
                dlg.setMessageAreaHeight(140);
                dlg.showSelf();
            }
        }

        private void asyncLoadAutobackupHistoryDetail()
        {
            if (bwAutobackupHistoryDetail.IsBusy)
            {
                return;
            }

            setFilteringStatusAndErrorStatus();

            bwAutobackupHistoryDetail.RunWorkerAsync();
        }

        public unsafe HistoryData* getHistoryData()
        {
            HistoryData* p_cHistoryData = null;

            p_cHistoryData = m_p_cHistoryData;

            return p_cHistoryData;
        }

        [return: MarshalAs(UnmanagedType.U2)]
        public char getMode()
        {
            char chMode = '\0';

            chMode = m_chMode;

            return chMode;
        }

        public string getClientAutobackupId()
        {
            return m_p_sClientAutobackupId;
        }

        public unsafe void exec()
        {
            int iErrorCode = 0;

            if ('4' != m_chMode)
            {
                iErrorCode = asyncAutobackup();
                if (0 != iErrorCode)
                {
                    if (9006 != iErrorCode || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iErrorCode);
                    }
                }
            }

            if (9006 == iErrorCode) // メンテナンスエラー
            {
                closeSelf(true, 5);
            }
            else if (1132 == iErrorCode) // 端末認証キーエラー
            {
                closeSelf(true, 5);
            }
            else if (1133 == iErrorCode) // 端末認証キー停止エラー
            {
                closeSelf(true, 5);
            }
        }

        public void disp()
        {
            int iErrorCode = 0;

            dispProcessingScreen("処理中", true);

            m_iPage = 1;
            m_iOffset = 0;

            if ('4' == m_chMode)
            {
                cmbFilteringStatus.Visible = true;
                asyncLoadAutobackupHistoryDetail();
            }
            else
            {
                dispFileList();
            }

            showSelf();
        }

        public void cancel([MarshalAs(UnmanagedType.U2)] char chMode)
        {
            if ('4' != m_chMode)
            {
                m_chMode = chMode;

                if (m_bAutobackupIsBusy)
                {
                    bwAutobackup.CancelAsync();
                    m_bAutobackupCancellationPending = true;
                }
            }
        }

        private void dispStatus(int lFileCount, int lCompletedFileCount, double dElapseTime , long llCompletedFileSize)
        {
            string sElapseTime = null;
            long lElapseTime = 0;
            int lElapseTimeHour = 0;
            int lElapseTimeMin = 0;
            string sRemainTime = null;
            int iWholeSituation = 0;

            int iErrorCode = 0;

            sElapseTime = null;
            sRemainTime = null;
            lElapseTime = 0L;
            iWholeSituation = 0;

            lElapseTimeHour = 0;
            lElapseTimeMin = 0;
            lElapseTime = 0;
            iErrorCode = 0;

            sElapseTime = "";

            lElapseTime = (long)dElapseTime;

            lElapseTimeHour = (int)(lElapseTime / 60 / 60);
            if (0 < lElapseTimeHour)
            {
                sElapseTime = sElapseTime + lElapseTimeHour + "時間";
                lElapseTime = lElapseTime - (lElapseTimeHour * 60 * 60);
            }

            lElapseTimeMin = (int)(lElapseTime / 60);
            if (0 < lElapseTimeMin)
            {
                sElapseTime = sElapseTime + lElapseTimeMin + "分";
                lElapseTime = lElapseTime - (lElapseTimeMin * 60);
            }

            sElapseTime = sElapseTime + lElapseTime + "秒";

            sRemainTime = "";

            if (lFileCount <= lCompletedFileCount)
            {
                sRemainTime = sRemainTime + "-";
            }

            lblStatus.Text = "現在" + lFileCount + "ファイル中" + lCompletedFileCount + "ファイルが完了しています。" + "　　　　　" + "経過時間：" + sElapseTime;

            iWholeSituation = (int)((double)lCompletedFileCount / (double)lFileCount * 100);
            if (1 > iWholeSituation)
            {
                iWholeSituation = 1;
            }
            else if (99 < iWholeSituation)
            {
                iWholeSituation = 99;
            }
            pbWholeSituation.Value = iWholeSituation;
            lblWholeSituation.Text = "" + iWholeSituation + "%";

        }

        private void dispStatus(string p_sText)
        {
            lblStatus.Text = p_sText;
        }

        private void dispBackupStartAt(string p_sBackupStartAt)
        {
            lblBackupStartAt.Text = p_sBackupStartAt;
        }

        private unsafe void tmrStatus_Tick(object sender, System.EventArgs e)
        {
            dispStatus(m_lFileCount, m_lCompletedFileCount, Module1.adlw(Module1.adlx(0), m_tStartTime), m_llCompletedFileSize);
        }

        private unsafe int reacquisitionHistoryData()
        {
            int iCount = 0;
            short chCharHistoryData = 0;
            int lHistoryCompResult = 0;
            char* p_chCharHistoryData = null;
            char* p_chCharBackupHistoryList = null;
            short chCharBackupHistoryList = 0;

            iCount = 0;

            for (iCount = 0; iCount < Module1.acwq(m_p_cBackupHistoryList); iCount++)
            {
                p_chCharBackupHistoryList = Module1.acuq(Module1.acwt(m_p_cBackupHistoryList, iCount));
                p_chCharHistoryData = Module1.acuq(m_p_cHistoryData);
                lHistoryCompResult = 0;

                while (true)
                {
                    chCharHistoryData = *(short*)p_chCharHistoryData;
                    chCharBackupHistoryList = *(short*)p_chCharBackupHistoryList;

                    if (chCharHistoryData < chCharBackupHistoryList)
                    {
                        lHistoryCompResult = -1;
                        break;
                    }
                    else if (chCharHistoryData > chCharBackupHistoryList)
                    {
                        lHistoryCompResult = 1;
                        break;
                    }
                    else if (0 == chCharHistoryData)
                    {
                        break;
                    }

                    p_chCharHistoryData = p_chCharHistoryData + 1;
                    p_chCharBackupHistoryList = p_chCharBackupHistoryList + 1;
                }

                if (0 != lHistoryCompResult)
                {
                    continue;
                }

                Module1.acwh(m_p_cHistoryData, Module1.acwt(m_p_cBackupHistoryList, iCount));
                break;
            }

            return 0;
        }

        public unsafe int setTarget(BackupFileData* p_cBackupFileData, BackupFileList* p_cLatestBackupFileList, int lLatestBackupFileListIdx)
        {
            int lCompResult = 0;
            char* p_chCharLatestBackupFileList = null;
            char* p_chCharBackupFileData = null;
            short chCharLatestBackupFileList = 0;
            short chCharBackupFileData = 0;
            int lLatestBackupFileListIndex = 0;
            bool bLatestBackupFileList = false;
            long llBackupFileListModifiedTime = 0;
            long llLatestBackupFileListModifiedTime = 0;
            int lBackupFileListModifiedTime = 0;
            int lLatestBackupFileListModifiedTime = 0;
            int lLatestBackupFileListIdxValue = -1;

            lCompResult = 0;
            p_chCharLatestBackupFileList = null;
            p_chCharBackupFileData = null;
            chCharLatestBackupFileList = 0;
            chCharBackupFileData = 0;
            lLatestBackupFileListIndex = 0;
            bLatestBackupFileList = false;
            llBackupFileListModifiedTime = 0;
            llLatestBackupFileListModifiedTime = 0;
            lBackupFileListModifiedTime = 0;
            lLatestBackupFileListModifiedTime = 0;

            if (1 > Module1.acle(p_cLatestBackupFileList))
            {
                Module1.ackj(p_cBackupFileData, true);

                return lLatestBackupFileListIdxValue;
            }

            if (Module1.acjy(p_cBackupFileData))
            {
                // フォルダはスルー
                Module1.ackj(p_cBackupFileData, true);

                return lLatestBackupFileListIdxValue;
            }

            Module1.ackj(p_cBackupFileData, true);


            for (lLatestBackupFileListIndex = lLatestBackupFileListIdx; lLatestBackupFileListIndex < Module1.acle(p_cLatestBackupFileList); lLatestBackupFileListIndex++)
            {
                if (Module1.acjy(Module1.aclh(p_cLatestBackupFileList, lLatestBackupFileListIndex)))
                {
                    continue;
                }

                p_chCharLatestBackupFileList = Module1.acjq(Module1.aclh(p_cLatestBackupFileList, lLatestBackupFileListIndex));
                if ('\0' == *p_chCharLatestBackupFileList)
                {
                    continue;
                }

                p_chCharLatestBackupFileList = Module1.acjq(Module1.aclh(p_cLatestBackupFileList, lLatestBackupFileListIndex));
                p_chCharBackupFileData = Module1.acjq(p_cBackupFileData);
                lCompResult = 0;

                while (true)
                {
                    chCharBackupFileData = *(short*)p_chCharBackupFileData;
                    chCharLatestBackupFileList = *(short*)p_chCharLatestBackupFileList;

                    if (chCharBackupFileData < chCharLatestBackupFileList)
                    {
                        lCompResult = -1;
                        break;
                    }
                    else if (chCharBackupFileData > chCharLatestBackupFileList)
                    {
                        lCompResult = 1;
                        break;
                    }
                    else if (0 == chCharBackupFileData)
                    {
                        break;
                    }

                    p_chCharBackupFileData = p_chCharBackupFileData + 1;
                    p_chCharLatestBackupFileList = p_chCharLatestBackupFileList + 1;
                }

                if (0 != lCompResult)
                {
                    continue;
                }

                bLatestBackupFileList = false;
                llBackupFileListModifiedTime = Module1.ackc(p_cBackupFileData);
                llLatestBackupFileListModifiedTime = Module1.ackc(Module1.aclh(p_cLatestBackupFileList, lLatestBackupFileListIndex));
                if (0 > llBackupFileListModifiedTime)
                {
                    lLatestBackupFileListModifiedTime = (int)llLatestBackupFileListModifiedTime;
                    lBackupFileListModifiedTime = (int)llBackupFileListModifiedTime;

                   if (lBackupFileListModifiedTime == lLatestBackupFileListModifiedTime)
                   {
                       bLatestBackupFileList = true;
                   }
                }
                else if (llBackupFileListModifiedTime == llLatestBackupFileListModifiedTime)
                {
                    bLatestBackupFileList = true;
                }

                if (!bLatestBackupFileList)
                {
                    Module1.ackj(p_cBackupFileData, true);
                }
                else if (Module1.acjw(p_cBackupFileData) != Module1.acjw(Module1.aclh(p_cLatestBackupFileList, lLatestBackupFileListIndex)))
                {
                    Module1.ackj(p_cBackupFileData, true);
                }
                else if ('1' != Module1.ackm(Module1.aclh(p_cLatestBackupFileList, lLatestBackupFileListIndex)) && '4' != Module1.ackm(Module1.aclh(p_cLatestBackupFileList, lLatestBackupFileListIndex)))
                {
                    // 完了ならそのままでOK
                    Module1.ackj(p_cBackupFileData, true);
                }
                else if (!Module1.ahqm(m_p_cBackupSettings))
                {
                    // 修飾文字のアップロードの場合
                    Module1.ackj(p_cBackupFileData, false);
                    Module1.ackl(p_cBackupFileData, '4');
                }

                lLatestBackupFileListIdxValue = lLatestBackupFileListIndex;

                Module1.acjp(Module1.aclh(p_cLatestBackupFileList, lLatestBackupFileListIndex), 0);

                break;
            }

            return lLatestBackupFileListIdxValue;
        }

        public unsafe int setTarget2(BackupFileData* pBackupFileData, Dictionary<string, CAfxBackupFileDataInformation> dicMergedBackupFileDataAttribute) 
        {
            int iErrorCode = 0;
            CAfxBackupFileDataInformation clsAfxInformation = null;
            long llBackupFileListModifiedTime = 0;
            bool bMergedBackupFileList = false;
            long llMergedBackupFileListModifiedTime = 0;
            char chBackupFileListStatus = (char)0;
            long llBackupFileListSize = 0;
            long llMergedBackupFileListSize = 0;
            char chStatus = '0';
            string sFileName = null;
            byte chServerExists = 0;
            int lMergedBackupFileListModifiedTime = 0;
            int lBackupFileListModifiedTime = 0;

            if (null == pBackupFileData)
            {
                return 0;
            }

            if (null == dicMergedBackupFileDataAttribute)
            {
                return 0;
            }

            if (Module1.acjy(pBackupFileData))
            {
                return 1;
            }

            sFileName = new string(Module1.acjq(pBackupFileData)); // ファイル名取得
            if (!dicMergedBackupFileDataAttribute.ContainsKey(sFileName))
            {
                Module1.ackj(pBackupFileData, true);
                return 1;
            }

            chStatus = Module1.ackm(pBackupFileData);     // ステータスのみ別変数へ保管
            clsAfxInformation = dicMergedBackupFileDataAttribute[sFileName];
            switch (clsAfxInformation.GetStatus())
            {
                case '1':
                    Module1.ackj(pBackupFileData, false);
                    Module1.ackl(pBackupFileData, '4');
                    break;
                case '4':
                    Module1.ackj(pBackupFileData, false);
                    Module1.ackl(pBackupFileData, '4');
                    break;
                default:
                    break;
            }
            llBackupFileListSize = clsAfxInformation.GetFileSize(); // ファイルサイズ取得
            if (llBackupFileListSize != Module1.acjw(pBackupFileData) && !Module1.ackk(pBackupFileData))
            {
                // ファイルサイズが違う場合はバックアップ対象にし、ステータスをもどし復帰
                Module1.ackj(pBackupFileData, true);
                Module1.ackl(pBackupFileData, chStatus);
                return 1;
            }

            bMergedBackupFileList = false;
            llBackupFileListModifiedTime = Module1.ackc(pBackupFileData);     // 対象ファイル更新日時取得
            llMergedBackupFileListModifiedTime = clsAfxInformation.GetModifiedTime();
            if (0 > llBackupFileListModifiedTime)                             // 対象ファイル更新日時が負の場合
            {
                lMergedBackupFileListModifiedTime = (int)llMergedBackupFileListModifiedTime;
                lBackupFileListModifiedTime = (int)llBackupFileListModifiedTime;
                if (lBackupFileListModifiedTime == lMergedBackupFileListModifiedTime)        // 値の比較
                {
                    bMergedBackupFileList = true;
                }
            }
            else if (llBackupFileListModifiedTime == llMergedBackupFileListModifiedTime)
            {
                bMergedBackupFileList = true;
            }

            if (!bMergedBackupFileList && !Module1.ackk(pBackupFileData))
            {
                Module1.ackj(pBackupFileData, true);
                Module1.ackl(pBackupFileData, chStatus);
                return 1;
            }

            if (Module1.ahqm(m_p_cBackupSettings))
            {
                if ((Module1.acjy(pBackupFileData) ? 1 : 0) == '1')
                {
                    chServerExists = 1;
                }
                else
                {
                    chServerExists = 0;
                }
                if (!checkServerFileExists(Module1.ackg(pBackupFileData), chServerExists != 0)) // サーバー側にファイル有無の確認(ファイル無ならバックアップ対象へ)
                {
                    Module1.ackj(pBackupFileData, true);
                    Module1.ackl(pBackupFileData, chStatus);
                }
            }
            return 1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool getErrorSkipFlg()
        {
            return m_bErrorSkipFlg;
        }

        public void setFilteringStatusIndex(int iFilteringStatusIndex)
        {
            m_lFilteringStatusIndex = iFilteringStatusIndex;
        }

        private unsafe void setFilteringStatusAndErrorStatus()
        {
            int iCount = 0;

            if (0 == m_lFilteringStatusIndex) // すべて
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'0';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'0';
            }
            else if (1 == m_lFilteringStatusIndex) // 完了
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'1';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'0';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'0';
            }
            else if (2 == m_lFilteringStatusIndex) // 完了（差分なし）
            {
                *(short*)((nint)m_pa_chFilteringStatusList + iCount * 2) = (short)'4';
                iCount = iCount + 1;
                if (m_cSelectFileList == '1')
                {
                    *(short*)((nint)m_pa_chFilteringStatusList + iCount * 2) = (short)'3';
                    iCount = iCount + 1;
                }
                *(short*)((nint)m_pa_chFilteringStatusList + iCount * 2) = (short)'0';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'0';
            }
            else if (3 == m_lFilteringStatusIndex) // 完了以外
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'2';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'5';
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 2) = (short)'0';

                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'0';
            }
            else if (4 == m_lFilteringStatusIndex) // 未完了（アクセス不可）
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'2';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'0';

                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'4';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2) = (short)'0';
            }
            else if (5 == m_lFilteringStatusIndex) // 未完了（禁止文字検出）
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'2';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'5';
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 2) = (short)'0';

                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'3';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2) = (short)'0';
            }
            else if (-99 == m_lFilteringStatusIndex)
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'2';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'0';

                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'7';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2) = (short)'0';
            }
            else if (6 == m_lFilteringStatusIndex) // 未完了（容量不足）
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'2';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'0';

                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'2';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2) = (short)'0';
            }
            else if (7 == m_lFilteringStatusIndex) // 未完了（通信エラー）
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'2';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'0';

                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'5';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2) = (short)'0';
            }
            else if (8 == m_lFilteringStatusIndex) // 未完了（メモリ不足）
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'2';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'0';

                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'6';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2) = (short)'0';
            }
            else if (9 == m_lFilteringStatusIndex) // 未完了（不慮の事態）
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'2';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'0';

                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'9';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2) = (short)'0';
            }
            else if (10 == m_lFilteringStatusIndex) // 未完了（中断）
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'2';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'0';

                if ('1' == Module1.acwa(m_p_cHistoryData))
                {
                    *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'1';
                    *(short*)((nint)m_pa_chFilteringErrorStatusList + 2) = (short)'\0';
                    *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 2) = (short)'0';
                }
                else
                {
                    *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'1';
                    *(short*)((nint)m_pa_chFilteringErrorStatusList + 2) = (short)'0';
                }
            }
            else if (11 == m_lFilteringStatusIndex) // 未実行
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'5';
                *(short*)((nint)m_pa_chFilteringStatusList + 2) = (short)'0';

                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'\0';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2) = (short)'0';
            }
            else
            {
                *(short*)((nint)m_pa_chFilteringStatusList + 2 * 0) = (short)'0';
                *(short*)((nint)m_pa_chFilteringErrorStatusList + 2 * 0) = (short)'0';
            }
        }

        private unsafe void bwEachBackup_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            object[] param = null;
            int iIndex = 0;

            param = null;
            iIndex = 0;

            param = (object[])e.UserState;

            if (-9 == (int)param[0])
            {
                if (Visible && m_iOffset <= (int)param[1] && m_iOffset + 100 > (int)param[1])
                {
                    iIndex = (int)param[1] % 100;
                    if (null != m_pa_lblStatusList && m_pa_lblStatusList.Length > iIndex)
                    {
                        m_pa_lblStatusList[iIndex].setStatus((int)param[2], (int)param[3]);
                    }
                }

                if (0 != (nint)m_pa_iStatusList)
                {
                    *(int*)((nint)m_pa_iStatusList + (int)param[1] * 4) = (int)param[2];
                }

                if (0 != (nint)m_pa_iErrorStatusList)
                {
                    *(int*)((nint)m_pa_iErrorStatusList + (int)param[1] * 4) = (int)param[3];
                }
            }
            else if (-10 == (int)param[0])
            {
                if (Visible && m_iOffset <= (int)param[1] && m_iOffset + 100 > (int)param[1])
                {
                    iIndex = (int)param[1] % 100;
                    if (0 != (nint)m_pa_iSituationList && m_pa_pbSituationList.Length > iIndex)
                    {
                        m_pa_pbSituationList[iIndex].Value = (int)param[2];
                    }
                }

                if (null != m_pa_iSituationList)
                {
                    *(int*)((nint)m_pa_iSituationList + (int)param[1] * 4) = (int)param[2];
                }
            }
        }

        private unsafe void bwEachBackup_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            VELRINIXBackgroundWorker bw = null;
            int lFileListCounter = 0;
            int iErrorCode = 0;

            bw = null;
            lFileListCounter = 0;
            iErrorCode = 0;

            bw = (VELRINIXBackgroundWorker)sender;
            lFileListCounter = bw.getLongValue();

            iErrorCode = Module1.ajhe(m_hMutex);

            if (0 == iErrorCode)
            {
                iErrorCode = Module1.ajbi(m_p_cBackupFileList, Module1.acxi(m_p_cLoginData), Module1.acuq(m_p_cHistoryData), lFileListCounter);

                if (0 != iErrorCode)
                {
                    m_bErrorEtc = true;
                }

                Module1.ReleaseMutex(m_hMutex);
            }

            m_llTransferSize = m_llTransferSize - (Module1.acjw(Module1.aclh(m_p_cBackupFileList, lFileListCounter)) - m_llItemCompletedFileSize); // コピー中ファイルの転送済みサイズを引く
            if (0L > m_llTransferSize)
            {
                m_llTransferSize = 0L;
            }
            m_llItemCompletedFileSize = 0L;

            m_lCompletedFileCount = m_lCompletedFileCount + 1;

            if (Module1.acjy(Module1.aclh(m_p_cBackupFileList, lFileListCounter)))
            {
                if (m_lCompletedFileCount >= m_lFileCount)
                {
                    m_iStateProgress = 4;
                }
                else if (!Module1.acjy(Module1.aclh(m_p_cBackupFileList , lFileListCounter + 1)))
                {
                    m_iStateProgress = 4;
                }
            }

            if (null != e.Error)
            {
                iErrorCode = System.Convert.ToInt32(e.Error.Message);

                if (9006 == iErrorCode) // サーバ停止中
                {
                    m_bUnderMaintenance = true;
                }
                else if (1132 == iErrorCode) // 端末認証キーエラー
                {
                    m_bTerminalAuthKeyInvalid = true;
                }
                else if (1133 == iErrorCode) // 端末認証キー停止エラー
                {
                    m_bTerminalAuthKeySuspended = true;
                }
                else if (3526 == iErrorCode) // アクセス権なし
                {
                    m_bHaveCanNotAccessableFileOrObject = true;
                }
            }
        }

        private void bwAutobackupEnd_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
        }

        private unsafe void bwAutobackupEnd_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            bool bFolderIcon = false;
            int iErrorCode = 0;
            BackupFolderData* p_cBackupFolderData;
            char* chCharBackupFolderDataId;
            string sBackupFolderDataId = null;
            VELRINIXRestoreManagement clsVELRINIXRestoreManagement = null;

            clsVELRINIXRestoreManagement = null;

            bFolderIcon = false;
            if ('2' == getMode())
            {
                bFolderIcon = true;
            }
            else if (null != m_p_cBackupSettings)
            {
                int lBackupFolderCount = Module1.ahqr(m_p_cBackupSettings);
                p_cBackupFolderData = Module1.ahqu(m_p_cBackupSettings, lBackupFolderCount - 1);
                chCharBackupFolderDataId = Module1.acml(p_cBackupFolderData);
                if (null != chCharBackupFolderDataId && '\0' != *chCharBackupFolderDataId)
                {
                    sBackupFolderDataId = new string(chCharBackupFolderDataId);
                    if (0 == string.Compare(sBackupFolderDataId, getClientAutobackupId(), false))
                    {
                        bFolderIcon = true;
                    }
                }
                else
                {
                    bFolderIcon = true;
                }
            }
            else
            {
                bFolderIcon = true;
            }

            if (null != m_rm)
            {
                clsVELRINIXRestoreManagement = m_rm as VELRINIXRestoreManagement;
                if (clsVELRINIXRestoreManagement.checkRestoreExec())
                {
                    bFolderIcon = false;
                }
            }
            if (bFolderIcon)
            {
                changeIconNormal();
            }

            iErrorCode = 0;

            if (null != e.Error)
            {
                iErrorCode = System.Convert.ToInt32(e.Error.Message);

                if (9006 == iErrorCode) // サーバ停止中
                {
                    m_bUnderMaintenance = true;
                }
                else if (1132 == iErrorCode) // 端末認証キーエラー
                {
                    m_bTerminalAuthKeyInvalid = true;
                }
                else if (1133 == iErrorCode) // 端末認証キー停止エラー
                {
                    m_bTerminalAuthKeySuspended = true;
                }
            }

            autobackupCompleted();
        }

        public void asyncAutobackupEnd()
        {
            if (bwAutobackupEnd.IsBusy)
            {
                return;
            }

            bwAutobackupEnd.RunWorkerAsync();
        }

        public void closedErrorSkipDialogForm(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            VELRINIXErrorSkipDialogForm clsVELRINIXErrorSkipDialogForm = null;

            clsVELRINIXErrorSkipDialogForm = null;

            clsVELRINIXErrorSkipDialogForm = (VELRINIXErrorSkipDialogForm)sender;
            if (null != clsVELRINIXErrorSkipDialogForm)
            {
                clsVELRINIXErrorSkipDialogForm.Dispose();
                clsVELRINIXErrorSkipDialogForm = null;
            }
        }

        public void setAutoDeleteStopStatus(int status)
        {
            m_autoDeleteStopStatus = status;
        }

        public void setBackupHistoryMarshalObject(BackupHistoryMarshalObject backupHistoryMarshalObject)
        {
            m_backupHistoryMarshalObject = backupHistoryMarshalObject;
        }

        private void ToolTipMouseOver(object sender, System.EventArgs e)
        {
            VELRINIXLabel label = null;

            if (null != clsTargetTip)
            {
                clsTargetTip.Dispose();
                clsTargetTip = null;
            }

            label = (VELRINIXLabel)sender;

            clsTargetTip = new System.Windows.Forms.ToolTip();

            if (null == clsTargetTip)
            {
                return;
            }

            clsTargetTip.SetToolTip(label, label.Text);

            Refresh();
        }

        private void releaseManagedMemory()
        {
            int iCount = 0;

            if (null != m_pa_pbSituationList)
            {
                for (iCount = 0; iCount < m_pa_pbSituationList.Length; iCount++)
                {
                    m_pa_pbSituationList[iCount] = null;
                }
                m_pa_pbSituationList = null;
            }

            if (null != m_pa_lblStatusList)
            {
                for (iCount = 0; iCount < m_pa_lblStatusList.Length; iCount++)
                {
                    m_pa_lblStatusList[iCount] = null;
                }
                m_pa_lblStatusList = null;
            }

            m_pa_htParentFolderIdList = null;

            clsTargetTip = null;

            m_dicMergedBackupFileDataAttribute = null;

            m_AfxBackup = null;
            m_AfxEachBackup = null;
            m_NotifyMailBodyDownaloder = null;
        }

        private unsafe void releaseUnManagedMemory()
        {
            m_p_cHistoryData = null;

            if (0 != (nint)m_p_cBackupFileList && (0 != (nint)m_p_cBackupFileList))
            {
                Module1.adhh(m_p_cBackupFileList, 1);
            }
            m_p_cBackupFileList = null;

            if (0 != (nint)m_pa_iSituationList && (0 != (nint)m_pa_iSituationList))
            {
                Module1.free((void *)m_pa_iSituationList);
            }
            m_pa_iSituationList = null;

            if (0 != (nint)m_pa_iStatusList && (0 != (nint)m_pa_iStatusList))
            {
                Module1.free((void *)m_pa_iStatusList);
            }
            m_pa_iStatusList = null;

            if (0 != (nint)m_pa_iErrorStatusList && (0 != (nint)m_pa_iErrorStatusList))
            {
                Module1.free((void *)m_pa_iErrorStatusList);
            }
            m_pa_iErrorStatusList = null;

            if (0 != (nint)m_p_cLatestBackupFileList && (0 != (nint)m_p_cLatestBackupFileList))
            {
                Module1.adhh(m_p_cLatestBackupFileList, 1);
            }
            m_p_cLatestBackupFileList = null;

            if (0 != (nint)m_hMutex && (0 != (nint)m_hMutex))
            {
                Module1.ReleaseMutex(m_hMutex);
                Module1.CloseHandle(m_hMutex);
                m_hMutex = null;
            }

            if (0 != (nint)m_p_cMultiplicityData && (0 != (nint)m_p_cMultiplicityData))
            {
                Module1.adhi(m_p_cMultiplicityData, 1);
            }
            m_p_cMultiplicityData = null;

            if (0 != (nint)m_hConnectSettingsMutex && (0 != (nint)m_hConnectSettingsMutex))
            {
                Module1.ReleaseMutex(m_hConnectSettingsMutex);
                Module1.CloseHandle(m_hConnectSettingsMutex);
            }
            m_hConnectSettingsMutex = null;

            if (0 != (nint)m_hBackupSettingsMutex && (0 != (nint)m_hBackupSettingsMutex))
            {
                Module1.ReleaseMutex(m_hBackupSettingsMutex);
                Module1.CloseHandle(m_hBackupSettingsMutex);
            }
            m_hBackupSettingsMutex = null;

            if (0 != (nint)m_pa_chFilteringStatusList && (0 != (nint)m_pa_chFilteringStatusList))
            {
                Module1.free((void *)m_pa_chFilteringStatusList);
            }
            m_pa_chFilteringStatusList = null;

            if (0 != (nint)m_pa_chFilteringErrorStatusList && (0 != (nint)m_pa_chFilteringErrorStatusList))
            {
                Module1.free((void *)m_pa_chFilteringErrorStatusList);
            }
            m_pa_chFilteringErrorStatusList = null;
        }

    }
}
