/*
 * Shows the progress and result of a delete run in a form: start and end time, source folder, file
 * count and size, an overall progress bar, and a per-file list paged 100 rows at a time. In mode
 * '4' the list is loaded on bwAutobackupHistoryDetail and can be filtered by status. In any other
 * mode it is drawn by dispFileList, and closing only hides the form so the run keeps going.
 * Background workers report through ProgressChanged with a negative code in args[0], and that code
 * picks which label, row or native array to update. As each file finishes, the file list is
 * written back under m_hMutex and the counters and error flags are updated. setTarget and
 * setTarget2 set each file's ackj flag and ackl status by comparing it with the latest file list
 * or with a dictionary keyed by file name, and Dispose frees the native buffers and handles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXBackup;

namespace VELRINIX
{
    public partial class VELRINIXDeleteState2Form : VELRINIXForm
    {
        public event EventHandler BackupCompleted;
        public event EventHandler BackupManagementCallback;

        /// <summary>
        /// Static, shared by every instance of this form. bwAutobackupEnd_RunWorkerCompleted casts
        /// it to VELRINIXRestoreManagement, and if checkRestoreExec returns true the icon is left
        /// unchanged.
        /// </summary>
        public static object m_rm;
        public bool m_bLockBackupFileList;
        public bool m_bOnDispFileList;
        /// <summary>
        /// Cleared when bwAutobackup reports code -8, at the same point that m_bUpdating on the
        /// history data is reset.
        /// </summary>
        public bool m_bOnAutobackup;
        private System.ComponentModel.BackgroundWorker bwAutobackupHistoryDetail;
        private VELRINIXLabel label1;
        public VELRINIXLabel lblBackupStartAt;
        private VELRINIXLabel label3;
        private VELRINIXLabel label4;
        private VELRINIXLabel label5;
        private VELRINIXLabel label7;
        private VELRINIXLabel label8;
        public VELRINIXLabel lblFromFolder;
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
        private System.Windows.Forms.Panel pnlRowHeader;
        private System.ComponentModel.IContainer components;
        private VELRINIXLabel lblPage;
        private System.Windows.Forms.ToolTip clsTargetTip;
        private System.Windows.Forms.ComboBox cmbFilteringStatus;
        public System.Windows.Forms.Timer tmrBackup;
        private System.Windows.Forms.ProgressBar pbWholeSituation;
        private VELRINIXLabel lblWholeSituation;
        private BackgroundWorker bwAutobackupEnd;
        private System.Windows.Forms.PictureBox pictureBox5;
        /// <summary>
        /// Native history record. It is drawn by dispHistoryData on progress code -1, passed to
        /// acvs to bound next-page paging, and passed to acuq when a finished file is written back.
        /// releaseUnManagedMemory sets this pointer to null without passing it to a release call.
        /// </summary>
        public unsafe HistoryData* m_p_cHistoryData;
        /// <summary>
        /// Mode character. '4' is the history view, which loads rows on a worker and lets the form
        /// really close. Any other value is a live run, where close, back and tab clicks hide the
        /// form. cancel overwrites it, and bwAutobackupEnd_RunWorkerCompleted tests for '2'.
        /// </summary>
        public Char m_chMode;
        public string m_p_sClientAutobackupId;
        public unsafe BackupFileList* m_p_cBackupFileList;
        /// <summary>
        /// Index of the first file on the current page. Paging moves it by 100 and never lets it go
        /// below 0, so with offset 200 the page shows files 200 to 299.
        /// </summary>
        public int m_iOffset;
        /// <summary>
        /// Progress bars for the rows on the current page, indexed by absolute file index modulo
        /// 100. The native array m_pa_iSituationList holds the same value for every file.
        /// </summary>
        public System.Windows.Forms.ProgressBar[] m_pa_pbSituationList;
        /// <summary>
        /// Native per-file progress values, indexed by absolute file index across all pages. They
        /// are written on progress code -10 and released with Module1.free.
        /// </summary>
        public unsafe int* m_pa_iSituationList;
        /// <summary>
        /// Status labels for the rows on the current page, indexed the same way as
        /// m_pa_pbSituationList. They are updated through setStatus on progress code -9.
        /// </summary>
        public VELRINIXDeleteDetailStatusLabel[] m_pa_lblStatusList;
        /// <summary>
        /// Native per-file status codes, indexed by absolute file index. They are written on
        /// progress code -9 whether or not the row is on screen, so a page drawn later can show
        /// them.
        /// </summary>
        public unsafe int* m_pa_iStatusList;
        /// <summary>
        /// Native per-file error status codes, written together with m_pa_iStatusList from args[3]
        /// of progress code -9.
        /// </summary>
        public unsafe int* m_pa_iErrorStatusList;
        /// <summary>
        /// Total number of files. It is compared with m_lCompletedFileCount to detect the last file
        /// and to compute the percentage shown by dispStatus.
        /// </summary>
        public Int32 m_lFileCount;
        public Int32 m_lFilteredFileCount;
        public long m_lSumFileSize;
        /// <summary>
        /// Incremented once for each file whose worker completes in
        /// bwEachBackup_RunWorkerCompleted, whatever the result.
        /// </summary>
        public Int32 m_lCompletedFileCount;
        public long m_tStartTime;
        public long m_tTransferStartTime;
        public long m_llFileSize;
        /// <summary>
        /// Bytes still to transfer. Each completed file lowers it by the part of the file's size
        /// not yet counted, and it is clamped at zero.
        /// </summary>
        public long m_llTransferSize;
        public long m_llCompletedFileSize;
        public int m_iPage;
        public int m_iAllPage;
        /// <summary>
        /// Used instead of bwAutobackup.IsBusy when deciding whether a cancel request must be sent
        /// on close or on cancel.
        /// </summary>
        public bool m_bAutobackupIsBusy;
        /// <summary>
        /// Set together with bwAutobackup.CancelAsync, so that code reading this flag also sees the
        /// cancel request.
        /// </summary>
        public bool m_bAutobackupCancellationPending;
        public int m_iAutobackupErrorCode;
        public bool m_bErrorSkipFlg;
        public unsafe Char* m_pa_chFilteringStatusList;
        public unsafe Char* m_pa_chFilteringErrorStatusList;
        /// <summary>
        /// Filter index chosen in cmbFilteringStatus. The combo's item order fixes the meaning: 0
        /// is all, and 6 is not run.
        /// </summary>
        public Int32 m_lFilteringStatusIndex;
        /// <summary>
        /// Filter index that the list is currently drawn with. The combo handler skips the reload
        /// when the new selection equals this value.
        /// </summary>
        public Int32 m_lDisplayFilteringStatusIndex;
        public Int32 m_lBackupFileIdx;
        public bool m_bNoAuthorityFlg;
        public bool m_bFolderNameProhibitedCharactersFlg;
        public bool m_bCapacityShortage;
        public bool m_bCommunicationError;
        public bool m_bOutOfMemory;
        public bool m_bSettingsFraudToFolder;
        public bool m_bSettingsFraudFromFolder;
        public bool m_bHaveCanNotAccessableFileOrObject;
        public bool m_bErrorEtc;
        /// <summary>
        /// Set to 4 in bwEachBackup_RunWorkerCompleted when the finished file meets the end
        /// conditions checked there.
        /// </summary>
        public Int32 m_iStateProgress;
        /// <summary>
        /// Bytes of the current file already taken off m_llTransferSize while it was transferring.
        /// It is reset to 0 after each file, so the completion handler subtracts only the rest.
        /// </summary>
        public Int64 m_llItemCompletedFileSize;
        public System.Collections.Hashtable m_pa_htParentFolderIdList;
        public unsafe BackupFileList* m_p_cLatestBackupFileList;
        public Char m_cSelectFileList;
        public CInterfaceThumbUrlDownload m_NotifyMailBodyDownaloder;
        public string m_notifyMailFromFolder;		/* 通知メール：From フォルダ */
        public string m_notifyMailStartAt;			/* 通知メール：Start 開始日時 */
        public string m_notifyMailEndAt;			/* 通知メール：End 終了日時 */
        public string m_notifyMailErrorText;		/* 通知メール：Error */
        public string m_notifyMailFileCount;		/* 通知メール：ファイル数 */
        public string m_notifyMailFileSize;
        /// <summary>
        /// Server-side file information keyed by file name, as setTarget2 uses it. A missing key
        /// makes setTarget2 set the file's flag through ackj(true).
        /// </summary>
        public Dictionary<string, CAfxBackupFileDataInformation> m_dicMergedBackupFileDataAttribute;
        public CBratadexBackup m_AfxBackup;
        public CBratadexEachBackup m_AfxEachBackup;
        /// <summary>
        /// Handle that guards the per-file write-back through ajbi. releaseUnManagedMemory releases
        /// it and then closes it.
        /// </summary>
        public unsafe void* m_hMutex;
        public unsafe MultiplicityData* m_p_cMultiplicityData;
        public bool m_bUnderMaintenance;
        public bool m_bTerminalAuthKeyInvalid;
        public bool m_bTerminalAuthKeySuspended;
        /// <summary>
        /// Released and closed in releaseUnManagedMemory, in the same way as m_hMutex.
        /// </summary>
        public unsafe void* m_hConnectSettingsMutex;
        public unsafe void* m_hBackupSettingsMutex;
        public unsafe Char* m_pa_chServerFileListOutputPath;

        /// <summary>
        /// Builds the controls and wires the three BackgroundWorkers, the two timers, the buttons
        /// and the form events. tmrStatus ticks every 1000 ms to refresh the elapsed-time line.
        /// cmbFilteringStatus, pbWholeSituation and lblWholeSituation start hidden. The combo's
        /// seven item positions are the indexes stored in m_lFilteringStatusIndex.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXDeleteState2Form));
            this.bwAutobackupHistoryDetail = new System.ComponentModel.BackgroundWorker();
            this.label1 = new VELRINIXLabel();
            this.lblBackupStartAt = new VELRINIXLabel();
            this.label3 = new VELRINIXLabel();
            this.label4 = new VELRINIXLabel();
            this.label5 = new VELRINIXLabel();
            this.label7 = new VELRINIXLabel();
            this.label8 = new VELRINIXLabel();
            this.lblFromFolder = new VELRINIXLabel();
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
            this.label3.Location = new System.Drawing.Point(95, 175);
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
            this.label4.Location = new System.Drawing.Point(415, 149);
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
            this.label5.Location = new System.Drawing.Point(95, 149);
            this.label5.Name = "label5";
            this.label5.ReadOnly = true;
            this.label5.Size = new System.Drawing.Size(160, 12);
            this.label5.TabIndex = 21;
            this.label5.TabStop = false;
            this.label5.Text = "削除対象ファイル数：";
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
            this.label7.Size = new System.Drawing.Size(192, 12);
            this.label7.TabIndex = 23;
            this.label7.TabStop = false;
            this.label7.Text = "削除対象のバックアップ元フォルダ：";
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
            this.lblFromFolder.Location = new System.Drawing.Point(275, 122);
            this.lblFromFolder.Name = "lblFromFolder";
            this.lblFromFolder.ReadOnly = true;
            this.lblFromFolder.Size = new System.Drawing.Size(468, 12);
            this.lblFromFolder.TabIndex = 25;
            this.lblFromFolder.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(161, 175);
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
            this.lblBackupFileSizeText.Location = new System.Drawing.Point(452, 149);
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
            this.lblBackupFileCount.Location = new System.Drawing.Point(220, 149);
            this.lblBackupFileCount.Name = "lblBackupFileCount";
            this.lblBackupFileCount.ReadOnly = true;
            this.lblBackupFileCount.Size = new System.Drawing.Size(190, 12);
            this.lblBackupFileCount.TabIndex = 30;
            this.lblBackupFileCount.TabStop = false;
            this.lblBackupFileCount.Text = "　　　　　";
            // 
            // pnlHistoryDetailList
            // 
            this.pnlHistoryDetailList.AutoScroll = true;
            this.pnlHistoryDetailList.BackColor = System.Drawing.Color.White;
            this.pnlHistoryDetailList.Location = new System.Drawing.Point(95, 230);
            this.pnlHistoryDetailList.Name = "pnlHistoryDetailList";
            this.pnlHistoryDetailList.Size = new System.Drawing.Size(638, 178);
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
            this.btnDeleteState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabActive.BackgroundImage")));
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
            this.btnBackupState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabInactive.BackgroundImage")));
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
            // pnlRowHeader
            // 
            this.pnlRowHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.pnlRowHeader.Location = new System.Drawing.Point(95, 211);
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
            "削除",
            "削除失敗（通信エラー）",
            "削除失敗（メモリ不足）",
            "削除失敗（不慮の事態）",
            "削除失敗（未存在）",
            "未実行"});
            this.cmbFilteringStatus.Location = new System.Drawing.Point(535, 172);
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
            // VELRINIXDeleteState2Form
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(834, 520);
            this.Controls.Add(this.lblWholeSituation);
            this.Controls.Add(this.pbWholeSituation);
            this.Controls.Add(this.cmbFilteringStatus);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.pnlRowHeader);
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
            this.Controls.Add(this.lblFromFolder);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblBackupStartAt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox5);
            this.Name = "VELRINIXDeleteState2Form";
            this.ShowIcon = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXDeleteState2Form_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXDeleteState2Form_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXDeleteState2Form_Load);
            this.Shown += new System.EventHandler(this.VELRINIXDeleteState2Form_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void VELRINIXDeleteState2Form_Load(object sender, EventArgs e)
        {
            // Setting the index here can raise SelectedIndexChanged before the form is shown.
            // Whether that starts a reload depends on the guard against
            // m_lDisplayFilteringStatusIndex in that handler.
            this.cmbFilteringStatus.SelectedIndex = this.m_lFilteringStatusIndex;
            // Only the width of the row header changes: it is reduced by the value
            // GetSystemMetrics returns for index 2, and the height stays the same.
            System.Drawing.Size size = new System.Drawing.Size(this.pnlRowHeader.Width - Module1.GetSystemMetrics(2), this.pnlRowHeader.Height);
            this.pnlRowHeader.Size = size;
        }

        private void VELRINIXDeleteState2Form_Shown(object sender, EventArgs e)
        {
        }

        private void VELRINIXDeleteState2Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Outside mode '4' a close request is turned into hideSelf(true, 0) and cancelled, so
            // the form and its running workers stay alive. In mode '4' the close goes ahead and
            // FormClosed stops the timers and workers.
            if (this.m_chMode != '4')
            {
                this.hideSelf(true, 0);
                e.Cancel = true;
            }
        }
        #region リソースの解放
        /// <summary>
        /// When disposing is true, managed references and native memory are both released. When it
        /// is false, only native memory and handles are released, because other managed objects may
        /// already be finalized. base.Dispose runs in finally, so base cleanup still happens if a
        /// release step throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    releaseAllResources();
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
                    releaseUnmanagedResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Runs in this order: drop managed references, free native buffers and handles, then
        /// dispose the component container that owns the two timers.
        /// </summary>
        private void releaseAllResources()
        {
            // マネージド領域の解放
            releaseManagedMemory();

            // アンマネージド領域の解放
            releaseUnmanagedResources();

            // コンポーネントの破棄
            if (components != null)
                components.Dispose();
        }
        /// <summary>
        /// Shared by both Dispose paths, so the finalizer path frees native memory without touching
        /// managed objects.
        /// </summary>
        private void releaseUnmanagedResources()
        {
            // アンマネージド領域の解放
            releaseUnManagedMemory();
        }
        #endregion

        #region VELRINIXDeleteState2Form Event
        #region 画面終了処理
        /*****************************************************************************
        *
        *	画面終了処理
        *
        *	private void VELRINIXDeleteState2Form_FormClosed(object sender, FormClosedEventArgs e)
        *
        *		戻り値  なし
        *		引数
        *               object sender                           発生したイベントの詳細を格納するオブジェクト
        *               FormClosedEventArgs e                   発生したイベントの詳細を格納するオブジェクト
        *       機能
        *               タイマーを停止し、実行中の処理を取り消す
        *
        ******************************************************************************/
        #endregion
        private void VELRINIXDeleteState2Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops both timers first so no more ticks redraw a closing form, then requests
            // cancellation of every running worker. CancelAsync only asks; DoWork must notice the
            // request, so workers may still be running after this returns.
            if (null != this.tmrStatus && this.tmrStatus.Enabled)
            {
                this.tmrStatus.Enabled = false;
            }

            if (null != this.tmrBackup && this.tmrBackup.Enabled)
            {
                this.tmrBackup.Enabled = false;
            }

            if (null != this.bwAutobackupHistoryDetail && this.bwAutobackupHistoryDetail.IsBusy)
            {
                this.bwAutobackupHistoryDetail.CancelAsync();
            }

            // bwAutobackup is checked through m_bAutobackupIsBusy rather than IsBusy, and the
            // pending flag is set as well as calling CancelAsync.
            if (this.m_bAutobackupIsBusy)
            {
                this.bwAutobackup.CancelAsync();
                this.m_bAutobackupCancellationPending = true;
            }

            if (null != this.bwAutobackupEnd && this.bwAutobackupEnd.IsBusy)
            {
                this.bwAutobackupEnd.CancelAsync();
            }
        }
        #region バックアップ状況ボタン押下イベント
        /*****************************************************************************
        *
        *	バックアップ状況ボタン押下イベント
        *
        *	private void btnBackupState_Click(object sender, EventArgs e)
        *
        *		戻り値  なし
        *		引数
        *               object sender                           発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e                             発生したイベントの詳細を格納するオブジェクト
        *       機能
        *               このフォームを非表示にする
        *
        ******************************************************************************/
        private void btnBackupState_Click(object sender, EventArgs e)
        {
            // The same number, 2, is passed to both calls. Outside mode '4' the form is hidden so
            // a live run continues; in mode '4' it is closed.
            if (this.m_chMode != '4')
            {
                this.hideSelf(true, 2);
            }
            else
            {
                this.closeSelf(true, 2);
            }
        }
        #endregion
        #region 復元状況ボタン押下イベント
        /*****************************************************************************
        *
        *	復元状況ボタン押下イベント
        *
        *	private void btnRestoreState_Click(object sender, EventArgs e)
        *
        *		戻り値  なし
        *		引数
        *               object sender                           発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e                             発生したイベントの詳細を格納するオブジェクト
        *       機能
        *               このフォームを非表示にする
        *
        ******************************************************************************/
        private void btnRestoreState_Click(object sender, EventArgs e)
        {
            // Same as the backup tab handler, but passes 4 to hideSelf or closeSelf.
            if (this.m_chMode != '4')
            {
                this.hideSelf(true, 4);
            }
            else
            {
                this.closeSelf(true, 4);
            }
        }
        #endregion
        #region 履歴詳細一覧「前へ＜」ボタン押下イベント
        /*****************************************************************************
        *
        *	履歴詳細一覧「前へ＜」ボタン押下イベント
        *
        *	private void btnListPrev_Click(object sender, EventArgs e)
        *
        *		戻り値  なし
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *       機能    1.前ページ分を取得し、表示を更新する
        *
        ******************************************************************************/
        #endregion
        private void btnListPrev_Click(object sender, EventArgs e)
        {
            // An offset of 0 means the first page is already shown, so nothing is loaded and the
            // page number is left alone.
            if (this.m_iOffset <= 0)
            {
                return;
            }

            this.dispProcessingScreen("処理中", true);
            this.m_iPage--;
            // The offset is clamped at 0. An offset of 50 goes to 0 rather than -50, while m_iPage
            // has already been decremented.
            if (this.m_iOffset - 100 < 0)
            {
                this.m_iOffset = 0;
            }
            else
            {
                this.m_iOffset = this.m_iOffset - 100;
            }
            unsafe
            {
                // Mode '4' reloads the page on the worker, with the processing screen left up
                // until its report arrives. Other modes redraw at once from the file list.
                if (this.m_chMode == '4')
                {
                    this.asyncLoadAutobackupHistoryDetail();

                }
                else
                {
                    this.dispFileList();
                }
            }

            return;
        }
        #region バックアップ履歴詳細一覧「次へ＞」ボタン押下イベント
        /*****************************************************************************
        *
        *	バックアップ履歴詳細一覧「次へ＞」ボタン押下イベント
        *
        *	private void btnListNext_Click(object sender, EventArgs e)
        *
        *		戻り値  なし
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *       機能    - 次頁分のバックアップ履歴詳細情報を表示する
        *
        ******************************************************************************/
        #endregion
        private unsafe void btnListNext_Click(object sender, EventArgs e)
        {
            // Moves forward only when the acvs value for the history data is more than the start
            // of the next page. If acvs returns 250 at offset 200, 250 <= 300 and nothing happens;
            // at offset 100, 250 > 200, so the offset becomes 200 and page 3 is loaded.
            if (Module1.acvs(this.m_p_cHistoryData) <= this.m_iOffset + 100)
            {
                return;
            }

            this.dispProcessingScreen("処理中", true);
            this.m_iPage++;
            this.m_iOffset = this.m_iOffset + 100;
            if (this.m_chMode == '4')
            {
                this.asyncLoadAutobackupHistoryDetail();
            }
            else
            {
                this.dispFileList();
            }
        }
        #region 削除状況画面「戻る」ボタン押下イベント
        /*****************************************************************************
        *
        *	削除状況画面「戻る」ボタン押下イベント
        *
        *	private void btnBack_Click(object sender, EventArgs e)
        *
        *		戻り値  なし
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *       機能    このフォームを非表示にする
        *
        ******************************************************************************/
        #endregion
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Passes false, unlike the tab buttons. Outside mode '4' it hides with code 0; in mode
            // '4' it calls closeSelf(false) with no code.
            if (this.m_chMode != '4')
            {
                this.hideSelf(false, 0);
            }
            else
            {
                this.closeSelf(false);
            }
        }
        #region ステータスで絞り込む コンボボックス選択変更イベント
        /*****************************************************************************
        *
        *	ステータスで絞り込む コンボボックス選択変更イベント
        *
        *	private void cmbFilteringStatus_SelectedIndexChanged(object sender, EventArgs e)
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *
        *       機能
        *               コンボボックス変更時、バックアップ履歴詳細一覧を再表示する
        *
        ******************************************************************************/
        #endregion
        private void cmbFilteringStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is compared with the filter currently drawn, not with
            // m_lFilteringStatusIndex. Re-selecting the shown filter, or a programmatic set to the
            // same value, causes no reload.
            if (this.m_lDisplayFilteringStatusIndex == this.cmbFilteringStatus.SelectedIndex)
            {
                return;
            }

            this.m_lFilteringStatusIndex = this.cmbFilteringStatus.SelectedIndex;

            this.dispProcessingScreen("処理中", true);

            // A new filter always restarts at page 1, offset 0, because earlier offsets refer to
            // the unfiltered or previously filtered list.
            this.m_iPage = 1;
            this.m_iOffset = 0;
            unsafe
            {
                if (this.m_chMode == '4')
                {
                    this.asyncLoadAutobackupHistoryDetail();

                }
                else
                {
                    this.dispFileList();
                }
            }
        }
        #endregion

        #region BackgroundWorker ProgressChanged item Event
        /*****************************************************************************
        *
        *	BackgroundWorker ProgressChanged item Event
        *
        *	private void bwAutobackupHistoryDetail_ProgressChanged(object sender, ProgressChangedEventArgs e)
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *
        *       機能
        *               進行状況の報告
        *
        ******************************************************************************/
        #endregion
        private unsafe void bwAutobackupHistoryDetail_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread for each report from bwAutobackupHistoryDetail. Only code -1
            // is acted on: it draws m_p_cHistoryData through dispHistoryData.
            int iRetVal = 0;
            object[] args = null;

            // 破棄済みの場合は処理しない
            if (this.IsDisposed)
            {
                return;
            }

            args = (object[])e.UserState;
            if (-1 == (int)args[0])
            {
                iRetVal = this.dispHistoryData(this.m_p_cHistoryData);
                if (0 != iRetVal)
                {
                    // A nonzero result from dispHistoryData is raised as an Exception whose
                    // message is the numeric code. This handler runs on the UI thread, so the
                    // exception is thrown there.
                    throw new Exception(Convert.ToString(iRetVal));
                }
            }
        }
        #region BackgroundWorker ProgressChanged autobackup Event
        /*****************************************************************************
        *
        *	BackgroundWorker ProgressChanged autobackup Event
        *
        *	private void bwAutobackup_ProgressChanged(object sender, ProgressChangedEventArgs e)
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *
        *       機能
        *               進行状況の報告
        *
        ******************************************************************************/
        #endregion
        private unsafe void bwAutobackup_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Dispatches on args[0]: -1 start time, -2 end time, -3 source folder, -5 file count
            // and -6 size text each go into their label from args[1]. -8 marks the run finished,
            // and -98 shows an error dialog with the message in args[1]. Any other code is
            // ignored.
            object[] args = null;
            VELRINIXErrorSkipDialogForm frmErrorSkipDialog = null;

            // 破棄済みの場合は処理しない
            if (this.IsDisposed)
            {
                return;
            }

            args = (object[])e.UserState;
            if (-1 == (int)args[0])
            {
                this.lblBackupStartAt.Text = (string)args[1];
            }
            else if (-2 == (int)args[0])
            {
                this.lblBackupEndAt.Text = (string)args[1];
            }
            else if (-3 == (int)args[0])
            {
                this.lblFromFolder.Text = (string)args[1];
            }
            else if (-5 == (int)args[0])
            {
                this.lblBackupFileCount.Text = (string)args[1];
            }
            else if (-6 == (int)args[0])
            {
                this.lblBackupFileSizeText.Text = (string)args[1];
            }
            else if (-8 == (int)args[0])
            {
                // At the end of the run the busy markers are cleared first, so the list drawn next
                // reflects finished data. It is redrawn only while the form is visible.
                this.m_bOnAutobackup = false;
                if (null != this.m_p_cHistoryData)
                {
                    this.m_p_cHistoryData->m_bUpdating = 0;
                }
                if (this.Visible)
                {
                    this.dispFileList();
                }
            }
            else if (-98 == (int)args[0])
            {
                // エラー回避ダイアログを表示する
                frmErrorSkipDialog = new VELRINIXErrorSkipDialogForm();
                // Subscribed before the dialog is shown, so closedErrorSkipDialogForm disposes the
                // dialog when it closes. This handler keeps no reference to the dialog.
                frmErrorSkipDialog.FormClosed += new FormClosedEventHandler(this.closedErrorSkipDialogForm);
                frmErrorSkipDialog.setType(2);
                frmErrorSkipDialog.setButtonType(2);
                frmErrorSkipDialog.setMessage((string)args[1]);
                frmErrorSkipDialog.setMessageAreaHeight(140);
                frmErrorSkipDialog.showSelf();
            }
        }

        #region バックアップ履歴詳細情報を非同期で取得する
        /*****************************************************************************
        *
        *	バックアップ履歴詳細情報を非同期で取得する
        *
        *	private void asyncLoadAutobackupHistoryDetail()
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               なし
        *
        *       機能
        *               1. バックアップ履歴詳細を取得する
        *               2. バックアップ対象を作成する
        *               3. バックアップ履歴詳細表示部を作成する
        *               4. ステータスバーラベルを作成する
        *
        ******************************************************************************/
        #endregion
        private void asyncLoadAutobackupHistoryDetail()
        {
            // If the worker is already running, the request is dropped, not queued. The caller has
            // already changed m_iPage and m_iOffset by then.
            if (this.bwAutobackupHistoryDetail.IsBusy)
            {
                return;
            }
            // The filter lists are prepared on the UI thread before RunWorkerAsync, so DoWork
            // reads a settled filter state.
            this.setFilteringStatusAndErrorStatus();
            this.bwAutobackupHistoryDetail.RunWorkerAsync();
            return;
        }

        public unsafe HistoryData* getHistoryData()
        {
            HistoryData* p_cRetVal = this.m_p_cHistoryData;
            return p_cRetVal;
        }

        #region モード取得
        /*****************************************************************************
        *
        *	モード取得
        *
        *	public Char getMode()
        *
        *		戻り値
        *               Char                モード
        *
        *		引数
        *               なし
        *
        *       機能
        *               モードを取得する
        *
        ******************************************************************************/
        #endregion
        [return: MarshalAs(UnmanagedType.U2)]
        public Char getMode()
        {
            Char chRetVal = this.m_chMode;
            return chRetVal;
        }

        public string getClientAutobackupId()
        {
            string stRetVal = this.m_p_sClientAutobackupId;
            return stRetVal;
        }
        #region バックアップ開始
        /*****************************************************************************
        *
        *	バックアップ開始
        *
        *	public void exec()
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               なし
        *
        *       機能
        *               - 非同期で処理を開始する
        *               - 失敗した場合はエラーを表示し、必要に応じて画面を閉じる
        *
        ******************************************************************************/
        #endregion
        public unsafe void exec()
        {
            // Only non-'4' modes start a run. Code 9006 shows no error while the native
            // force-logout flag is true. Codes 9006, 1132 and 1133 close the form with code 5. Any
            // other nonzero code shows its error and leaves the form open.
            int iRetVal = 0;
            if (this.m_chMode != '4')
            {
                iRetVal = this.asyncAutobackup();
                if (iRetVal != 0)
                {
                    // Dereferences the native m_p_bForceLogout flag. With 9006 and that flag true
                    // the message is suppressed, but the form still closes below.
                    if (iRetVal != 9006 || true != *this.m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iRetVal);
                    }

                    if (iRetVal == 9006)
                    {
                        this.closeSelf(true, 5);
                    }
                    else
                    {
                        if (iRetVal == 1132)
                        {
                            this.closeSelf(true, 5);
                        }
                        else
                        {
                            if (iRetVal == 1133)
                            {
                                this.closeSelf(true, 5);
                            }
                        }
                    }
                }
            }
        }
        #region 状態表示開始
        /*****************************************************************************
        *
        *	状態表示開始
        *
        *	public void disp()
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               なし
        *
        *       機能
        *               状態表示を開始する
        *
        ******************************************************************************/
        #endregion
        public void disp()
        {
            // Resets to the first page before loading. In mode '4' the filter combo is shown and
            // rows load on the worker, so showSelf displays the form with the processing screen up
            // until the first report arrives.
            this.dispProcessingScreen("処理中", true);
            this.m_iPage = 1;
            this.m_iOffset = 0;
            if (this.m_chMode == '4')
            {
                this.cmbFilteringStatus.Visible = true;
                this.asyncLoadAutobackupHistoryDetail();
            }
            else
            {
                this.dispFileList();
            }
            this.showSelf();
        }

        /// <summary>
        /// Ignored in mode '4'. Otherwise the mode is replaced by chMode even when no run is busy,
        /// and a busy run is asked to stop in the same way as on close.
        /// </summary>
        public void cancel([MarshalAs(UnmanagedType.U2)] Char chMode)
        {
            if (this.m_chMode != '4')
            {
                this.m_chMode = chMode;
                if (this.m_bAutobackupIsBusy)
                {
                    this.bwAutobackup.CancelAsync();
                    this.m_bAutobackupCancellationPending = true;
                }
            }
        }

        /// <summary>
        /// Builds the status line from the elapsed seconds and the file counts, then sets the
        /// overall bar. llCompletedFileSize is not used. For 3725.9 seconds the cast gives 3725: 1
        /// hour leaves 125, 2 minutes leaves 5, so the text is 1時間2分5秒. A zero hour or minute part
        /// is left out, so 45 seconds shows as 45秒.
        /// </summary>
        private void dispStatus(int lFileCount, int lCompletedFileCount, double dElapsedTime, long llCompletedFileSize)
        {
            string stElapsedTime = "";
            long llSeconds = (long)dElapsedTime;
            int iHours = 0;
            int iMinutes = 0;
            int iPercent = 0;

            // 経過時間
            iHours = (int)(llSeconds / 60 / 60);
            if (0 < iHours)
            {
                stElapsedTime = stElapsedTime + iHours + "時間";
                llSeconds = llSeconds - iHours * 60 * 60;
            }
            iMinutes = (int)(llSeconds / 60);
            if (0 < iMinutes)
            {
                stElapsedTime = stElapsedTime + iMinutes + "分";
                llSeconds = llSeconds - iMinutes * 60;
            }
            stElapsedTime = stElapsedTime + llSeconds + "秒";

            this.lblStatus.Text = "現在" + lFileCount + "ファイル中" + lCompletedFileCount + "ファイルが完了しています。　　　　　" + "経過時間：" + stElapsedTime;

            // 進捗率
            iPercent = (int)((double)lCompletedFileCount / lFileCount * 100d);
            // The percentage is truncated, then kept between 1 and 99. For example, 3 of 7 files
            // gives 42.857 and shows 42, and the bar never reaches 100 through this method.
            if (1 > iPercent)
            {
                iPercent = 1;
            }
            else if (99 < iPercent)
            {
                iPercent = 99;
            }
            this.pbWholeSituation.Value = iPercent;
            this.lblWholeSituation.Text = "" + iPercent + "%";
        }

        /// <summary>
        /// Replaces the whole status line, including the elapsed-time part set by the other
        /// overload.
        /// </summary>
        private void dispStatus(string p_sText)
        {
            this.lblStatus.Text = p_sText;
        }

        private void dispBackupStartAt(string p_sBackupStartAt)
        {
            this.lblBackupStartAt.Text = p_sBackupStartAt;
        }

        /// <summary>
        /// Called every 1000 ms while tmrStatus is enabled. The value aesr computes from aess(null)
        /// and m_tStartTime is passed as the elapsed seconds, together with the current file
        /// counts.
        /// </summary>
        private unsafe void tmrStatus_Tick(object sender, EventArgs e)
        {
            this.dispStatus(this.m_lFileCount, this.m_lCompletedFileCount, Module1.aesr(Module1.aess(null), this.m_tStartTime), this.m_llCompletedFileSize);
        }

        private int reacquisitionHistoryData()
        {
            int iRetVal = 0;

            iRetVal = 0;
            return iRetVal;
        }

        #region バックアップ対象一覧作成
        /*****************************************************************************
        *
        *	バックアップ対象一覧作成
        *
        *	public unsafe int setTarget(BackupFileData* p_cBackupFileData, BackupFileList* p_cLatestBackupFileList, int lLatestBackupFileListIdx)
        *
        *		戻り値  int                     最新履歴で一致したファイルの位置
        *                                               -1          一致なし
        *		引数
        *               BackupFileData* p_cBackupFileData       新規バックアップファイル
        *				                        処理対象ファイル
        *               BackupFileList* p_cLatestBackupFileList 最新履歴のファイル一覧
        *               int lLatestBackupFileListIdx            検索開始位置
        *
        *       機能
        *               新規バックアップファイル個々がバックアップ対象か判定する
        *
        ******************************************************************************/
        #endregion
        public unsafe int setTarget(BackupFileData* p_cBackupFileData, BackupFileList* p_cLatestBackupFileList, int lLatestBackupFileListIdx)
        {
            // Returns the index in the latest list where the file's name matched, or -1. The flag
            // is first set through ackj(true). It is changed to false, with status '4', only when
            // name, ackc value, acjw size and a latest status of '1' or '4' all match and ahqm is
            // false. The scan starts at lLatestBackupFileListIdx, so entries before it are never
            // examined.
            int lFoundIdx = -1;
            char* p_chBackupData = null;
            int i = 0;

            // 引数の確認
            if (1 > Module1.acle(p_cLatestBackupFileList))
            {
                // With an empty latest list there is nothing to compare against, so the file is
                // flagged and -1 is returned.
                Module1.ackj(p_cBackupFileData, true);
                return (lFoundIdx);
            }
            else
            {
                // 引数の確認
                if (Module1.acjy(p_cBackupFileData))
                {
                    // A file for which acjy is true is flagged and skipped without scanning.
                    Module1.ackj(p_cBackupFileData, true);
                    return (lFoundIdx);
                }
                else
                {
                    // This flag is the default result. Only the full match in the scan below
                    // clears it again.
                    Module1.ackj(p_cBackupFileData, true);

                    for (i = lLatestBackupFileListIdx; i < Module1.acle(p_cLatestBackupFileList); i++)
                    {
                        // 次のファイルデータ
                        if (Module1.acjy(Module1.aclh(p_cLatestBackupFileList, i)))
                        {
                            continue;
                        }

                        // バックアップ対象ファイル名
                        p_chBackupData = Module1.acjq(Module1.aclh(p_cLatestBackupFileList, i));
                        // Walks to the UTF-16 terminator, reading each char as a 16-bit value.
                        while (0 != *(short*)p_chBackupData)
                        {
                            p_chBackupData = p_chBackupData + 1;
                        }

                        // The byte distance is halved to get the length in chars. A name "ab" ends
                        // 4 bytes after its start, giving 2. An empty name gives 0 and the entry
                        // is skipped.
                        uint cchBackupDataLen = (uint)((int)p_chBackupData - (int)Module1.acjq(Module1.aclh(p_cLatestBackupFileList, i))) >> 1;
                        if (1 > cchBackupDataLen)
                        {
                            continue;
                        }

                        int iCompare = 0;
                        char* pstDB = Module1.acjq(Module1.aclh(p_cLatestBackupFileList, i));
                        char* pstOrg = Module1.acjq(p_cBackupFileData);
                        // Compares the two names one code unit at a time, with no case folding. It
                        // stops at the first difference or at the file name's terminator, when
                        // both names must be equal. "abc" against "abd" stops at the third unit
                        // with -1.
                        while (true)
                        {
                            if (*(short*)pstOrg < *(short*)pstDB)
                            {
                                iCompare = -1;
                                break;
                            }
                            if (*(short*)pstOrg > *(short*)pstDB)
                            {
                                iCompare = 1;
                                break;
                            }
                            if (0 == *(short*)pstOrg)
                            {
                                break;
                            }
                            pstOrg = pstOrg + 1;
                            pstDB = pstDB + 1;
                        }

                        // バックアップ対象ファイル名不一致
                        if (0 != iCompare)
                        {
                            continue;
                        }

                        // Despite its name, this flag becomes true when the two ackc values are
                        // equal, and false means they differ.
                        Boolean bHasDifference = false;
                        // バックアップ対象ファイル登録日時判定
                        if (0 > Module1.ackc(p_cBackupFileData))
                        {
                            // When the file's ackc value is negative, only the low 32 bits of the
                            // two values are compared.
                            if ((int)Module1.ackc(p_cBackupFileData) == (int)Module1.ackc(Module1.aclh(p_cLatestBackupFileList, i)))
                                bHasDifference = true;
                        }
                        else if (Module1.ackc(p_cBackupFileData) == Module1.ackc(Module1.aclh(p_cLatestBackupFileList, i)))
                            bHasDifference = true;

                        if (!bHasDifference)
                        {
                            Module1.ackj(p_cBackupFileData, true);
                        }
                        // バックアップ対象ファイルサイズ判定
                        else if (Module1.acjw(p_cBackupFileData) != Module1.acjw(Module1.aclh(p_cLatestBackupFileList, i)))
                        {
                            Module1.ackj(p_cBackupFileData, true);
                        }
                        // バックアップ対象ファイル状態判定
                        // 最新履歴のステータスが*1か*4の場合
                        else if ('1' != Module1.ackm(Module1.aclh(p_cLatestBackupFileList, i)) && '4' != Module1.ackm(Module1.aclh(p_cLatestBackupFileList, i)))
                        {
                            Module1.ackj(p_cBackupFileData, true);
                        }
                        else
                        {
                            // Everything matched. Only when ahqm on the settings is false is the
                            // flag cleared and the status set to '4'; otherwise the flag set
                            // earlier stays true.
                            if (!Module1.ahqm(this.m_p_cBackupSettings))
                            {
                                // 削除のステータスにリセット
                                Module1.ackj(p_cBackupFileData, false);
                                Module1.ackl(p_cBackupFileData, '4');
                            }
                        }

                        // Any name match ends the scan, whatever the other checks found. acjp is
                        // called with 0 on the matched entry before the index is returned.
                        lFoundIdx = i;
                        Module1.acjp(Module1.aclh(p_cLatestBackupFileList, i), 0);
                        break;
                    }
                }
            }
            return (lFoundIdx);
        }
        #region バックアップ対象一覧作成
        /*****************************************************************************
        *
        *	バックアップ対象一覧作成
        *
        *	public unsafe int setTarget2(BackupFileData* pBackupFileData, Dictionary<string, CAfxBackupFileDataInformation> dicMergedBackupFileDataAttribute)
        *
        *		戻り値  int                     判定結果
        *                                               1           判定済み
        *                                               0           引数不正
        *		引数
        *               BackupFileData* pBackupFileData         新規バックアップファイル
        *				                        処理対象ファイル
        *               Dictionary dicMergedBackupFileDataAttribute  サーバ側ファイル情報
        *
        *       機能
        *               新規バックアップファイル個々がバックアップ対象か判定する
        *
        ******************************************************************************/
        #endregion
        /// <summary>
        /// ＤＢファイル以外で、処理対象の存在判定
        /// </summary>
        /// <param name="pBackupFileData">処理対象ファイル</param>
        /// <param name="dicMergedBackupFileDataAttribute">サーバ側ファイル情報</param>
        /// <returns>1: 判定済み 0: 引数不正</returns>
        public unsafe int setTarget2(BackupFileData* pBackupFileData, Dictionary<string, CAfxBackupFileDataInformation> dicMergedBackupFileDataAttribute)
        {
            // Returns 0 only for a null file or a null dictionary, and 1 in every other case; the
            // result on the file is left in its ackj flag and ackl status. A server status of '1'
            // or '4' first clears the flag and sets status '4'. A size difference, a time
            // difference, or a file the server check reports missing then sets the flag again and
            // restores the original status.
            int iRetVal;

            // 引数の確認
            if (pBackupFileData == null)
            {
                iRetVal = 0;
            }
            else if (dicMergedBackupFileDataAttribute == null)
            {
                iRetVal = 0;
            }
            else if (Module1.acjy(pBackupFileData))
            {
                // When acjy is true the file is left exactly as it is and reported as handled.
                iRetVal = 1;
            }
            else
            {
                // The key is built from the native name up to its terminator, and the lookup must
                // match it exactly.
                var strFileName = new string(Module1.acjq(pBackupFileData));
                if (dicMergedBackupFileDataAttribute.ContainsKey(strFileName) == false)
                {
                    Module1.ackj(pBackupFileData, true);
                    iRetVal = 1;
                }
                else
                {
                    // The status before this method changes anything. Every path that sets the
                    // flag again restores this value.
                    char orgFileState = Module1.ackm(pBackupFileData);
                    CAfxBackupFileDataInformation cBackupFileInformation = dicMergedBackupFileDataAttribute[strFileName];
                    // Only server statuses '1' and '4' clear the flag. Any other status leaves the
                    // flag and status as they arrived.
                    switch (cBackupFileInformation.GetStatus())
                    {
                        case '1':
                            Module1.ackj(pBackupFileData, false);
                            Module1.ackl(pBackupFileData, '4');
                            break;
                        case '4':
                            Module1.ackj(pBackupFileData, false);
                            Module1.ackl(pBackupFileData, '4');
                            break;
                    }

                    // バックアップ対象ファイルサイズ判定
                    if (cBackupFileInformation.GetFileSize() != Module1.acjw(pBackupFileData) && (Module1.ackk(pBackupFileData) == false))
                    {
                        // Reached when the sizes differ and ackk is false. With ackk true a size
                        // difference is ignored and the time check runs instead.
                        Module1.ackj(pBackupFileData, true);
                        Module1.ackl(pBackupFileData, orgFileState);
                        iRetVal = 1;
                    }
                    else
                    {
                        Boolean bHasDifference = false;
                        Int64 llBackupStartToUtcTickms = Module1.ackc(pBackupFileData);
                        Int64 llServerModifiedTime = cBackupFileInformation.GetModifiedTime();

                        // As in setTarget, a negative file time is compared on its low 32 bits
                        // only. The flag below is true when the times are equal.
                        if (llBackupStartToUtcTickms < 0)
                        {
                            if ((int)llBackupStartToUtcTickms == (int)llServerModifiedTime)
                                bHasDifference = true;
                        }
                        else
                        {
                            if (llBackupStartToUtcTickms == llServerModifiedTime)
                                bHasDifference = true;
                        }

                        // Different times with ackk false set the flag again and restore the
                        // status. Equal times, or ackk true, go on to the server-existence check.
                        if (!bHasDifference && (Module1.ackk(pBackupFileData) == false))
                        {
                            Module1.ackj(pBackupFileData, true);
                            Module1.ackl(pBackupFileData, orgFileState);
                            iRetVal = 1;
                        }
                        else
                        {
                            // サーバにファイルが存在しない場合は元の状態に戻す
                            if (Module1.ahqm(this.m_p_cBackupSettings) && (this.checkServerFileExists(Module1.ackg(pBackupFileData)) == false))
                            {
                                // Only when ahqm is true is the server asked about the ackg path.
                                // A file it reports missing is flagged again with its original
                                // status.
                                Module1.ackj(pBackupFileData, true);
                                Module1.ackl(pBackupFileData, orgFileState);
                            }
                            iRetVal = 1;
                        }
                    }
                }
            }
            return iRetVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool getErrorSkipFlg()
        {
            bool bRetVal = this.m_bErrorSkipFlg;
            return bRetVal;
        }
        public void setFilteringStatusIndex(Int32 iFilteringStatusIndex)
        {
            this.m_lFilteringStatusIndex = iFilteringStatusIndex;
            return;
        }
        #region BackgroundWorker ProgressChanged eachbackup Event
        /*****************************************************************************
        *
        *	BackgroundWorker ProgressChanged eachbackup Event
        *
        *	private unsafe void bwEachBackup_ProgressChanged(object sender, ProgressChangedEventArgs e)
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *
        *       機能
        *               進行状況の報告
        *
        ******************************************************************************/
        #endregion
        private unsafe void bwEachBackup_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] args = null;

            // 破棄済みの場合は処理しない
            if (this.IsDisposed)
            {
                return;
            }

            args = (object[])e.UserState;
            int iIdx = 0;
            // Code -9 carries the absolute file index in args[1], the status in args[2] and the
            // error status in args[3]. The on-screen label is updated only when the index falls on
            // the current page. The native arrays are written at that index with no bounds check,
            // so the index must lie inside their allocation.
            if (-9 == (int)args[0])
            {
                // 表示範囲中は画面を更新する
                if (true == this.Visible && this.m_iOffset <= (int)args[1] && (this.m_iOffset + 100) > (int)args[1])
                {
                    // Maps the absolute index to a row on the page: with offset 200, file 237 is
                    // row 37.
                    iIdx = ((int)args[1] % 100);
                    // ステータスラベル状態セット
                    if (null != this.m_pa_lblStatusList && this.m_pa_lblStatusList.Length > iIdx)
                    {
                        this.m_pa_lblStatusList[iIdx].setStatus((int)args[2], (int)args[3]);
                    }
                }

                // ステータス情報を更新する
                if (null != this.m_pa_iStatusList)
                {
                    *(this.m_pa_iStatusList + (int)args[1]) = (int)args[2];
                }

                // エラーステータス情報を更新する
                if (null != this.m_pa_iErrorStatusList)
                {
                    *(this.m_pa_iErrorStatusList + (int)args[1]) = (int)args[3];
                }
            }
            else if (-10 == (int)args[0])
            {
                // 表示範囲中は画面を更新する
                if (true == this.Visible && this.m_iOffset <= (int)args[1] && (this.m_iOffset + 100) > (int)args[1])
                {
                    // Code -10 carries the file index in args[1] and the progress value in
                    // args[2]. It updates the visible row's bar, then the native progress array in
                    // the same way as -9.
                    iIdx = ((int)args[1] % 100);
                    // 進捗率状態セット
                    if (null != this.m_pa_iSituationList)
                    {
                        if (this.m_pa_pbSituationList.Length > iIdx)
                        {
                            this.m_pa_pbSituationList[iIdx].Value = (int)args[2];
                        }
                    }
                }

                // 進捗率情報を更新する
                if (null != this.m_pa_iSituationList)
                {
                    *(this.m_pa_iSituationList + (int)args[1]) = (int)args[2];
                }
            }

        }
        #region BackgroundWorker RunWorkerCompleted eachbackup Event
        /*****************************************************************************
        *
        *	BackgroundWorker RunWorkerCompleted eachbackup Event
        *
        *	private unsafe void bwEachBackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *
        *       機能
        *               ファイル単位の処理完了時に結果を書き込み、進捗を更新する
        *
        ******************************************************************************/
        #endregion
        private unsafe void bwEachBackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 破棄済みの場合は処理しない
            if (this.IsDisposed)
            {
                return;
            }

            // Each per-file worker is a VELRINIXBackgroundWorker that carries its file index, read
            // back through getLongValue.
            VELRINIXBackgroundWorker bw = (VELRINIXBackgroundWorker)sender;
            int iIdx = bw.getLongValue();

            // The write-back runs only when ajhe returns 0. A failed write is recorded in
            // m_bErrorEtc, and the lock is released once.
            int iRetVal = Module1.ajhe(this.m_hMutex);

            // データの書き込みをロックする
            if (0 == iRetVal)
            {
                // Writes the finished file's entry back through ajbi, using the login data, the
                // history data and this index.
                iRetVal = Module1.ajbi(this.m_p_cBackupFileList, Module1.acxi(this.m_p_cLoginData), Module1.acuq(this.m_p_cHistoryData), iIdx);

                if (0 != iRetVal)
                {
                    this.m_bErrorEtc = true;
                }
                // データの書き込みのロックを解除する
                Module1.ReleaseMutex(this.m_hMutex);
            }

            // 転送残りサイズを更新する
            this.m_llTransferSize = this.m_llTransferSize - (Module1.acjw(Module1.aclh(this.m_p_cBackupFileList, iIdx)) - this.m_llItemCompletedFileSize);
            // The subtraction above removes only the part of the file's size not already counted
            // while it transferred. A 1000-byte file with 400 counted removes 600. The clamp keeps
            // the remaining total from going below zero.
            if (0 > this.m_llTransferSize)
            {
                this.m_llTransferSize = 0;
            }
            this.m_llItemCompletedFileSize = 0;

            // 処理したファイルを加算する
            this.m_lCompletedFileCount++;

            // The end state 4 is set only for a file where acjy is true. It needs all files
            // counted as complete, or, when some remain, the next entry's acjy to be false.
            if (true == Module1.acjy(Module1.aclh(this.m_p_cBackupFileList, iIdx)))
            {
                // バックアップ対象ファイルの終端の場合
                if (this.m_lCompletedFileCount >= this.m_lFileCount)
                {
                    this.m_iStateProgress = 4;
                }
                else
                {
                    if (!Module1.acjy(Module1.aclh(this.m_p_cBackupFileList, (iIdx+1))))
                    {
                        this.m_iStateProgress = 4;
                    }
                }
            }
            if (null != e.Error)
            {
                // The worker reports failures as an exception whose message is a numeric code. A
                // non-numeric message would throw FormatException here. Codes 9006, 1132, 1133 and
                // 3526 each set their own flag, and other codes set none.
                iRetVal = System.Convert.ToInt32(e.Error.Message);
                if (9006 == iRetVal)
                    this.m_bUnderMaintenance = true;
                else if (1132 == iRetVal)
                    this.m_bTerminalAuthKeyInvalid = true;
                else if (1133 == iRetVal)
                    this.m_bTerminalAuthKeySuspended = true;
                else if (3526 == iRetVal)
                    this.m_bHaveCanNotAccessableFileOrObject = true;
            }
        }


        /// <summary>
        /// バックアップ処理終了後（merge用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void bwAutobackupEnd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // 破棄済みの場合は処理しない
            if (this.IsDisposed)
            {
                return;
            }

        }
        /// <summary>
        /// バックアップ処理終了後（merge用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void bwAutobackupEnd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Decides whether to restore the normal icon, records any error code in the flags,
            // then always calls autobackupCompleted.
            int iRetVal = 0;

            // 破棄済みの場合は処理しない
            if (this.IsDisposed)
            {
                return;
            }

            Boolean bChangeIcon = false;

            // Mode '2' always restores the icon. Otherwise the last folder in the backup settings
            // decides.
            if (this.getMode() == '2')
            {
                bChangeIcon = true;
            }
            else
            {
                if (this.m_p_cBackupSettings != null)
                {
                    BackupFolderData* p_cBackupFolderData;
                    int iCount = Module1.ahqr(this.m_p_cBackupSettings);
                    // Reads the entry at index count - 1, the last folder in the settings.
                    p_cBackupFolderData = Module1.ahqu(this.m_p_cBackupSettings, (iCount - 1));

                    // フォルダ名
                    BackupFolderData* pData = p_cBackupFolderData;
                    char* p_chBackupData = Module1.acml(pData);
                    if (null != p_chBackupData)
                    {
                        while (0 != *(short*)p_chBackupData)
                        {
                            p_chBackupData = p_chBackupData + 1;
                        }

                        // Length in chars, as in setTarget: the byte distance halved.
                        uint cchBackupDataLen = (uint)((int)p_chBackupData - (int)Module1.acml(pData)) >> 1;
                        if (0 < cchBackupDataLen)
                        {
                            string stBackupData = new string(Module1.acml(pData));
                            // Compared case-sensitively with the current culture. The icon is
                            // restored when the last folder's name equals this form's client id; a
                            // different non-empty name leaves the icon unchanged.
                            if (String.Compare(stBackupData, this.getClientAutobackupId(), false) == 0)
                            {
                                bChangeIcon = true;
                            }
                        }
                        else
                        {
                            // An empty folder name, a null name or null settings all restore the
                            // icon.
                            bChangeIcon = true;
                        }
                    }
                    else
                    {
                        bChangeIcon = true;
                    }
                }
                else
                {
                    bChangeIcon = true;
                }
            }
            if (m_rm != null)
            {
                var rm = m_rm as VELRINIXRestoreManagement;
                // A restore in progress overrides all the cases above and keeps the current icon.
                if (rm.checkRestoreExec() == true)
                {
                    bChangeIcon = false;
                }
            }

            if (bChangeIcon == true)
            {
                //バックアップ実行用アイコン
                this.changeIconNormal();
            }

            iRetVal = 0;
            // Same code mapping as for per-file workers, but without 3526. A non-numeric message
            // throws before autobackupCompleted is called.
            if (null != e.Error)
            {
                iRetVal = System.Convert.ToInt32(e.Error.Message);
                if (9006 == iRetVal)
                {
                    this.m_bUnderMaintenance = true;
                }
                else if (1132 == iRetVal)
                {
                    this.m_bTerminalAuthKeyInvalid = true;
                }
                else if (1133 == iRetVal)
                {
                    this.m_bTerminalAuthKeySuspended = true;
                }
            }

            this.autobackupCompleted();
            return;
        }
        #region AutoBackupEnd BackgroundWorker
        /*****************************************************************************
        *
        *	AutoBackupEnd BackgroundWorker DoWork Event
        *
        *	void bwAutobackupEnd_DoWork(object sender, DoWorkEventArgs e)
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *
        *       機能
        *               BackgroundWorker DoWork Event 自動バックアップパート
        *
        ******************************************************************************/
        /*****************************************************************************
        *
        *	AutoBackupEnd BackgroundWorker ProgressChanged Event
        *
        *	void bwAutobackupEnd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *
        *       機能
        *               BackgroundWorker ProgressChanged Event
        *
        ******************************************************************************/
        /*****************************************************************************
        *
        *	AutoBackupEnd BackgroundWorker RunWorkerCompleted Event
        *
        *	void bwAutobackupEnd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *
        *       機能
        *               BackgroundWorker RunWorkerCompleted Event 自動バックアップパート
        *
        ******************************************************************************/
        #endregion
        public void asyncAutobackupEnd()
        {
            // A second call while the worker is running is ignored rather than queued.
            if (this.bwAutobackupEnd.IsBusy)
            {
                return;
            }

            this.bwAutobackupEnd.RunWorkerAsync();
        }
        #region バックアップ履歴詳細画面エラー回避ダイアログDone押下イベント
        /*****************************************************************************
        *
        *	バックアップ履歴詳細画面エラー回避ダイアログDone押下イベント
        *
        *	public void closedErrorSkipDialogForm(object sender, FormClosedEventArgs e)
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               object sender                           発生したイベントの詳細を格納するオブジェクト
        *               FormClosedEventArgs e                   発生したイベントの詳細を格納するオブジェクト
        *
        *       機能
        *               エラー回避ダイアログフォームのインスタンスを破棄する
        *
        ******************************************************************************/
        #endregion
        public void closedErrorSkipDialogForm(object sender, FormClosedEventArgs e)
        {
            // Disposes the error dialog that raised FormClosed, using the subscription made when
            // code -98 was handled. A sender of any other type makes the cast throw.
            VELRINIXErrorSkipDialogForm frmErrorSkipDialog = null;

            // エラー回避ダイアログフォームのインスタンスを破棄する
            frmErrorSkipDialog = null;
            frmErrorSkipDialog = (VELRINIXErrorSkipDialogForm)sender;

            if (null != frmErrorSkipDialog)
            {
                ((IDisposable)frmErrorSkipDialog).Dispose();
                frmErrorSkipDialog = null;
            }
        }
        #region ポインター上時実行
        /*****************************************************************************
        *
        *	ポインター上時実行
        *
        *	void ToolTipMouseOver(object sender, System.EventArgs e)
        *
        *		戻り値
        *               なし
        *
        *		引数
        *               object sender       発生したイベントの詳細を格納するオブジェクト
        *               EventArgs e         発生したイベントの詳細を格納するオブジェクト
        *
        *       機能
        *               コントロール上にポインタを配置しているとき、
        *               そのコントロールの機能や操作方法などを表した説明文を
        *               ツールチップに表示する
        *
        ******************************************************************************/
        #endregion
        private void ToolTipMouseOver(object sender, System.EventArgs e)
        {
            // Each hover disposes the previous tooltip and creates a new one, so only one tooltip
            // object is ever held. The sender must be a VELRINIXLabel, and its current text
            // becomes the tip.
            if (null != this.clsTargetTip)
            {
                ((IDisposable)this.clsTargetTip).Dispose();
                this.clsTargetTip = null;
            }

            VELRINIXLabel lblControl = (VELRINIXLabel)sender;

            this.clsTargetTip = new ToolTip();
            if (null == this.clsTargetTip)
            {
                return;
            }
            this.clsTargetTip.SetToolTip(lblControl, lblControl.Text);
            this.Refresh();
            return;
        }
        /// <summary>
        /// Only drops references to the per-row arrays, the dictionary and the helper objects; it
        /// does not call Dispose on them.
        /// </summary>
        private void releaseManagedMemory()
        {
            int i;

            if (null != this.m_pa_pbSituationList)
            {
                for (i = 0; i < this.m_pa_pbSituationList.Length; i++)
                {
                    this.m_pa_pbSituationList[i] = null;
                }
            }
            this.m_pa_pbSituationList = null;

            if (null != this.m_pa_lblStatusList)
            {
                for (i = 0; i < this.m_pa_lblStatusList.Length; i++)
                {
                    this.m_pa_lblStatusList[i] = null;
                }
            }
            this.m_pa_lblStatusList = null;

            this.m_pa_htParentFolderIdList = null;

            this.clsTargetTip = null;

            this.m_dicMergedBackupFileDataAttribute = null;

            this.m_AfxBackup = null;
            this.m_AfxEachBackup = null;
        }
        /// <summary>
        /// Releases each native resource with its own call, adhh for the file lists, adhi for the
        /// multiplicity data, free for the int and char arrays, and ReleaseMutex then CloseHandle
        /// for the handles. Each field is set to null afterwards, so a second call finds everything
        /// null and does nothing.
        /// </summary>
        private unsafe void releaseUnManagedMemory()
        {
            this.m_p_cHistoryData = null;

            if (null != this.m_p_cBackupFileList)
            {
                Module1.adhh(this.m_p_cBackupFileList, 1u);
            }
            this.m_p_cBackupFileList = null;

            if (null != this.m_pa_iSituationList)
            {
                Module1.free(this.m_pa_iSituationList);
            }
            this.m_pa_iSituationList = null;

            if (null != this.m_pa_iStatusList)
            {
                Module1.free(this.m_pa_iStatusList);
            }
            this.m_pa_iStatusList = null;

            if (null != this.m_pa_iErrorStatusList)
            {
                Module1.free(this.m_pa_iErrorStatusList);
            }
            this.m_pa_iErrorStatusList = null;

            if (null != this.m_p_cLatestBackupFileList)
            {
                Module1.adhh(this.m_p_cLatestBackupFileList, 1u);
            }
            this.m_p_cLatestBackupFileList = null;

            if (null != this.m_hMutex)
            {
                // Ownership is released before the handle is closed, and the field is cleared so
                // the handle is never closed twice.
                Module1.ReleaseMutex(this.m_hMutex);
                Module1.CloseHandle(this.m_hMutex);
                this.m_hMutex = null;
            }

            if (null != this.m_p_cMultiplicityData)
            {
                Module1.adhi(this.m_p_cMultiplicityData, 1u);
            }
            this.m_p_cMultiplicityData = null;

            if (null != this.m_hConnectSettingsMutex)
            {
                Module1.ReleaseMutex(this.m_hConnectSettingsMutex);
                Module1.CloseHandle(this.m_hConnectSettingsMutex);
            }
            this.m_hConnectSettingsMutex = null;

            if (null != this.m_hBackupSettingsMutex)
            {
                Module1.ReleaseMutex(this.m_hBackupSettingsMutex);
                Module1.CloseHandle(this.m_hBackupSettingsMutex);
            }
            this.m_hBackupSettingsMutex = null;
            if (null != this.m_pa_chFilteringStatusList)
            {
                Module1.free(this.m_pa_chFilteringStatusList);
            }
            this.m_pa_chFilteringStatusList = null;

            if (null != this.m_pa_chFilteringErrorStatusList)
            {
                Module1.free(this.m_pa_chFilteringErrorStatusList);
            }
            this.m_pa_chFilteringErrorStatusList = null;
        }

    }
}
