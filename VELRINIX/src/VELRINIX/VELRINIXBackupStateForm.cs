/*
 * Shows the backup history as a paged list of 100 rows per page, with tabs that switch to other
 * status windows and a detail view for a single entry. History entries come from a shared list
 * reached through unmanaged pointers, and a one-second timer checks the entries still marked '0'
 * and redraws when something changes. Every redraw goes through dispScreen, which starts a short
 * background worker; that worker's completion handler draws the current page with dispScreen2 on
 * the UI thread. Three workers report numeric error codes; 9006, 1132 and 1133 close the window
 * through closeSelf(true, 5).
 */
namespace VELRINIX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

    public partial class VELRINIXBackupStateForm : VELRINIXExForm
    {

        // デザイナが必要とする変数です。
        private System.Windows.Forms.Panel pnlHistoryList;
        private System.ComponentModel.BackgroundWorker bwAutobackupHistory;
        private System.Windows.Forms.Button btnRestoreState;
        private System.Windows.Forms.Button btnBackupState;
        private System.Windows.Forms.Button btnDeleteState;
        private System.Windows.Forms.Panel pnlRowHeader;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblHeaderStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer tmrCheckAutobackup;
        private System.ComponentModel.BackgroundWorker bwFileDetail;
        private System.Windows.Forms.ToolTip toolTip1;
        private VELRINIXImageButton btnListPrev;
        private VELRINIXImageButton btnListNext;
        public System.Windows.Forms.Label lblPageSeparator;
        public System.Windows.Forms.Label lblLastPage;
        public System.Windows.Forms.Label lblCurrentPage;
        private System.ComponentModel.BackgroundWorker bwAutobackupHistoryDisp;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Status character per row of the current page, read by row index 0 to 99. The timer
        /// returns at once while this is null, and a row holding '0' is one the timer checks for
        /// completion.
        /// </summary>
        char[] m_p_chStatusList;
        /// <summary>
        /// Tooltip created on mouse-over. Only one exists at a time, because the previous one is
        /// disposed before a new one is made.
        /// </summary>
        ToolTip clsTargetTip;
        /// <summary>
        /// Zero-based page index, or -1 until dispScreen first sets it to 0. A row's history index
        /// is iPageOffset * 100 + row, so page 2, row 5 is entry 205.
        /// </summary>
        int iPageOffset;
        /// <summary>
        /// History count recorded by the last dispScreen call. The timer compares it with the live
        /// count to notice entries that were added or removed.
        /// </summary>
        int iBackupHistoryCount;
        /// <summary>
        /// Index supplied through setCurrentBackupIdx. The timer compares it with s_iLastBackupIdx
        /// and forces a redraw when it rises.
        /// </summary>
        int iCurrentBackupIdx;
        /// <summary>
        /// When true, dispScreen skips the "取得中" overlay, so redraws started by the timer don't
        /// flash it. The timer clears the flag after a redraw that returns 0.
        /// </summary>
        bool bReFreshFlg;
        /// <summary>
        /// Rerun buttons whose Tag holds a boxed int history index. GetReRunButtonIndex searches
        /// them by that Tag.
        /// </summary>
        private List<System.Windows.Forms.Button> m_lstReRunButton;
        int iGetFileDetailReturnCode;
        private unsafe FileData* m_p_cToFolderFileData;

        // 前回のタイマーチェック時のバックアップインデックス
        private static int s_iLastBackupIdx = -1;

        public VELRINIXBackupStateForm()
        {
            // Stays true only if an exception leaves the try block before the last line runs. In
            // that case the finally block disposes the half-built form instead of leaving it
            // undisposed.
            bool returnValue = true;
            try
            {
                // この呼び出しは、Windows フォーム デザイナで必要です。
                InitializeComponent();

                m_iFormGroup = 1;
                iPageOffset = -1;
                bReFreshFlg = false;
                iBackupHistoryCount = 0;
                iCurrentBackupIdx = 0;
                clsTargetTip = null;
                m_p_chStatusList = null;

                // Normal and hover images for the paging buttons are loaded from manifest
                // resources, so these resource names must exist in the executing assembly or the
                // Bitmap constructor throws.
                btnListPrev.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png"));
                btnListPrev.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png"));
                btnListNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png"));
                btnListNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png"));

                iGetFileDetailReturnCode = 1031;

                // With both this field and s_iLastBackupIdx at -1, the timer does not force a
                // redraw until setCurrentBackupIdx supplies a higher value.
                iCurrentBackupIdx = -1;

                returnValue = false;
            }
            finally
            {
                if (returnValue)
                {
                    base.Dispose(true);
                }
            }
        }

        public void setCurrentBackupIdx(int idx)
        {
            iCurrentBackupIdx = idx;
        }

        [ HandleProcessCorruptedStateExceptions ]
        protected override void Dispose( [ MarshalAs( UnmanagedType.U1 ) ] bool disposing )
        {
            // The managed cleanup runs only on an explicit Dispose. The finally block makes sure
            // base.Dispose(true) still runs if that cleanup throws.
            if ( disposing )
            {
                try
                {
                    DisposeResources();
                }
                finally
                {
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose( false );
            }
        }

        private void DisposeResources()
        {
            // A visible child detail form is closed when its mode is '4' and only hidden
            // otherwise. In both cases the reference is then dropped. The cast assumes the child
            // is a VELRINIXBackupState2Form.
            if (null != m_p_cVisibleForm && m_p_cVisibleForm.Visible)
            {
                if ('4' == ((VELRINIXBackupState2Form)m_p_cVisibleForm).getMode())
                {
                    m_p_cVisibleForm.closeSelf();
                }
                else
                {
                    m_p_cVisibleForm.hideSelf();
                }
                m_p_cVisibleForm = null;
            }

            if (null != clsTargetTip)
            {
                IDisposable disposableTip = clsTargetTip;
                if (disposableTip != null)
                {
                    disposableTip.Dispose();
                }
                clsTargetTip = null;
            }

            if (null != m_p_chStatusList)
            {
                m_p_chStatusList = null;
                m_p_chStatusList = null;
            }

            // Disposing the container also disposes the timer and toolTip1, because both were
            // created with this.components.
            if (this.components != null)
            {
                IDisposable disposableComponents = this.components;
                if (disposableComponents != null)
                {
                    disposableComponents.Dispose();
                }
            }
        }

        /// <summary>
        /// Designer layout. The three tabs are 278 pixels wide and sit at x 0, 278 and 556, with
        /// the backup tab drawn as active. The header labels give the column positions of the list
        /// panel. The timer fires every 1000 ms, and all three background workers support progress
        /// and cancellation.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = null;
            this.components = new Container();
            resources = new ComponentResourceManager(typeof(VELRINIXBackupStateForm));
            pnlHistoryList = new System.Windows.Forms.Panel();
            bwAutobackupHistory = new System.ComponentModel.BackgroundWorker();
            btnRestoreState = new System.Windows.Forms.Button();
            btnBackupState = new System.Windows.Forms.Button();
            btnDeleteState = new System.Windows.Forms.Button();
            pnlRowHeader = new System.Windows.Forms.Panel();
            lblHeaderStatus = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            tmrCheckAutobackup = new System.Windows.Forms.Timer(this.components);
            bwFileDetail = new System.ComponentModel.BackgroundWorker();
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            lblPageSeparator = new System.Windows.Forms.Label();
            lblLastPage = new System.Windows.Forms.Label();
            lblCurrentPage = new System.Windows.Forms.Label();
            btnListPrev = new VELRINIXImageButton();
            btnListNext = new VELRINIXImageButton();
            bwAutobackupHistoryDisp = new System.ComponentModel.BackgroundWorker();
            this.pnlRowHeader.SuspendLayout();
            this.SuspendLayout();

            this.pnlHistoryList.AutoScroll = true;
            this.pnlHistoryList.Location = new Point(20, 69);
            this.pnlHistoryList.Name = "pnlHistoryList";
            this.pnlHistoryList.Size = new Size(766, 410);
            this.pnlHistoryList.TabIndex = 0;

            this.bwAutobackupHistory.WorkerReportsProgress = true;
            this.bwAutobackupHistory.WorkerSupportsCancellation = true;
            this.bwAutobackupHistory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAutobackupHistory_DoWork);
            this.bwAutobackupHistory.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAutobackupHistory_ProgressChanged);
            this.bwAutobackupHistory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAutobackupHistory_RunWorkerCompleted);

            this.btnRestoreState.BackColor = Color.Transparent;
            this.btnRestoreState.BackgroundImage = (Image)resources.GetObject("tabInactive.backgroundImage");
            this.btnRestoreState.BackgroundImageLayout = ImageLayout.None;
            this.btnRestoreState.Cursor = Cursors.Hand;
            this.btnRestoreState.FlatAppearance.BorderSize = 0;
            this.btnRestoreState.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnRestoreState.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnRestoreState.FlatStyle = FlatStyle.Flat;
            this.btnRestoreState.Font = new Font("MS UI Gothic", 14f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)128);
            this.btnRestoreState.ForeColor = Color.White;
            this.btnRestoreState.Location = new Point(278, 0);
            this.btnRestoreState.Margin = new Padding(0);
            this.btnRestoreState.Name = "btnRestoreState";
            this.btnRestoreState.Size = new Size(278, 39);
            this.btnRestoreState.TabIndex = 36;
            this.btnRestoreState.TabStop = false;
            this.btnRestoreState.Text = "復元状況";
            this.btnRestoreState.UseVisualStyleBackColor = false;
            this.btnRestoreState.Click += new System.EventHandler(this.btnRestoreState_Click);

            this.btnBackupState.BackColor = Color.Transparent;
            this.btnBackupState.BackgroundImage = (Image)resources.GetObject("tabActive.backgroundImage");
            this.btnBackupState.BackgroundImageLayout = ImageLayout.None;
            this.btnBackupState.Cursor = Cursors.Default;
            this.btnBackupState.FlatAppearance.BorderSize = 0;
            this.btnBackupState.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnBackupState.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnBackupState.FlatStyle = FlatStyle.Flat;
            this.btnBackupState.Font = new Font("MS UI Gothic", 14f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)128);
            this.btnBackupState.ForeColor = Color.White;
            this.btnBackupState.Location = new Point(0, 0);
            this.btnBackupState.Margin = new Padding(0);
            this.btnBackupState.Name = "btnBackupState";
            this.btnBackupState.Size = new Size(278, 39);
            this.btnBackupState.TabIndex = 34;
            this.btnBackupState.TabStop = false;
            this.btnBackupState.Text = "バックアップ状況";
            this.btnBackupState.UseVisualStyleBackColor = false;
            this.btnBackupState.Click += new System.EventHandler(this.btnBackupState_Click);

            this.btnDeleteState.BackColor = Color.Transparent;
            this.btnDeleteState.BackgroundImage = (Image)resources.GetObject("tabInactive.backgroundImage");
            this.btnDeleteState.BackgroundImageLayout = ImageLayout.None;
            this.btnDeleteState.Cursor = Cursors.Default;
            this.btnDeleteState.FlatAppearance.BorderSize = 0;
            this.btnDeleteState.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDeleteState.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDeleteState.FlatStyle = FlatStyle.Flat;
            this.btnDeleteState.Font = new Font("MS UI Gothic", 14f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)128);
            this.btnDeleteState.ForeColor = Color.White;
            this.btnDeleteState.Location = new Point(556, 0);
            this.btnDeleteState.Margin = new Padding(0);
            this.btnDeleteState.Name = "btnDeleteState";
            this.btnDeleteState.Size = new Size(278, 39);
            this.btnDeleteState.TabIndex = 34;
            this.btnDeleteState.TabStop = false;
            this.btnDeleteState.Text = "削除状況";
            this.btnDeleteState.UseVisualStyleBackColor = false;
            this.btnDeleteState.Click += new System.EventHandler(this.btnDeleteState_Click);
            
            this.pnlRowHeader.BackColor = Color.FromArgb(242, 242, 242);
            this.pnlRowHeader.Controls.Add(this.lblHeaderStatus);
            this.pnlRowHeader.Controls.Add(this.label5);
            this.pnlRowHeader.Controls.Add(this.label4);
            this.pnlRowHeader.Controls.Add(this.label3);
            this.pnlRowHeader.Controls.Add(this.label1);
            this.pnlRowHeader.Controls.Add(this.label2);
            this.pnlRowHeader.Location = new Point(20, 50);
            this.pnlRowHeader.Name = "pnlRowHeader";
            this.pnlRowHeader.Size = new Size(750, 20);
            this.pnlRowHeader.TabIndex = 60;

            this.lblHeaderStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblHeaderStatus.FlatStyle = FlatStyle.Flat;
            this.lblHeaderStatus.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
            this.lblHeaderStatus.Location = new Point(502, 0);
            this.lblHeaderStatus.Name = "lblHeaderStatus";
            this.lblHeaderStatus.Size = new Size(263, 20);
            this.lblHeaderStatus.TabIndex = 6;
            this.lblHeaderStatus.Text = "ステータス";
            this.lblHeaderStatus.TextAlign = ContentAlignment.MiddleCenter;

            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.FlatStyle = FlatStyle.Flat;
            this.label5.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
            this.label5.Location = new Point(453, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(50, 20);
            this.label5.TabIndex = 5;
            this.label5.Text = "容量";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;

            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.FlatStyle = FlatStyle.Flat;
            this.label4.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
            this.label4.Location = new Point(374, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "ファイル数";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;

            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.FlatStyle = FlatStyle.Flat;
            this.label3.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
            this.label3.Location = new Point(142, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(233, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "バックアップ元";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;

            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.FlatStyle = FlatStyle.Flat;
            this.label1.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
            this.label1.Location = new Point(71, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "終了日時";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;

            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.FlatStyle = FlatStyle.Flat;
            this.label2.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(72, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "開始日時";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;

            this.tmrCheckAutobackup.Interval = 1000;
            this.tmrCheckAutobackup.Tick += new System.EventHandler(this.tmrCheckAutobackup_Tick);
            
            this.bwFileDetail.WorkerReportsProgress = true;
            this.bwFileDetail.WorkerSupportsCancellation = true;
            this.bwFileDetail.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFileDetail_DoWork);
            this.bwFileDetail.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwFileDetail_ProgressChanged);
            this.bwFileDetail.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFileDetail_RunWorkerCompleted);

            this.toolTip1.AutomaticDelay = 400;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 80;

            this.lblPageSeparator.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblPageSeparator.AutoSize = true;
            this.lblPageSeparator.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblPageSeparator.Location = new Point(676, 490);
            this.lblPageSeparator.Name = "lblPageSeparator";
            this.lblPageSeparator.Size = new Size(17, 12);
            this.lblPageSeparator.TabIndex = 62;
            this.lblPageSeparator.Text = "／";

            this.lblLastPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLastPage.Location = new Point(699, 490);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new Size(29, 12);
            this.lblLastPage.TabIndex = 61;
            this.lblLastPage.Text = "9999";

            this.lblCurrentPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblCurrentPage.AutoSize = true;
            this.lblCurrentPage.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblCurrentPage.Location = new Point(641, 490);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new Size(29, 12);
            this.lblCurrentPage.TabIndex = 65;
            this.lblCurrentPage.Text = "9999";
            this.lblCurrentPage.TextAlign = ContentAlignment.TopRight;

            this.btnListPrev.AutoSize = true;
            this.btnListPrev.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnListPrev.BackColor = Color.Transparent;
            this.btnListPrev.BackgroundImageLayout = ImageLayout.None;
            this.btnListPrev.Cursor = Cursors.Hand;
            this.btnListPrev.FlatAppearance.BorderSize = 0;
            this.btnListPrev.FlatStyle = FlatStyle.Flat;
            this.btnListPrev.Image = (Image)resources.GetObject("btnListPrev.Image");
            this.btnListPrev.ImageHover = null;
            this.btnListPrev.ImageInvalid = null;
            this.btnListPrev.ImageNormal = null;
            this.btnListPrev.Location = new Point(575, 479);
            this.btnListPrev.Margin = new Padding(0);
            this.btnListPrev.Name = "btnListPrev";
            this.btnListPrev.Size = new Size(59, 31);
            this.btnListPrev.TabIndex = 67;
            this.btnListPrev.UseVisualStyleBackColor = false;
            this.btnListPrev.Click += new System.EventHandler(this.btnListPrev_Click);

            this.btnListNext.AutoSize = true;
            this.btnListNext.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnListNext.BackColor = Color.Transparent;
            this.btnListNext.BackgroundImageLayout = ImageLayout.None;
            this.btnListNext.Cursor = Cursors.Hand;
            this.btnListNext.FlatAppearance.BorderSize = 0;
            this.btnListNext.FlatStyle = FlatStyle.Flat;
            this.btnListNext.Image = (Image)resources.GetObject("btnListNext.Image");
            this.btnListNext.ImageHover = null;
            this.btnListNext.ImageInvalid = null;
            this.btnListNext.ImageNormal = null;
            this.btnListNext.Location = new Point(729, 479);
            this.btnListNext.Margin = new Padding(0);
            this.btnListNext.Name = "btnListNext";
            this.btnListNext.Size = new Size(59, 31);
            this.btnListNext.TabIndex = 68;
            this.btnListNext.UseVisualStyleBackColor = false;
            this.btnListNext.Click += new System.EventHandler(this.btnListNext_Click);

            this.bwAutobackupHistoryDisp.WorkerReportsProgress = true;
            this.bwAutobackupHistoryDisp.WorkerSupportsCancellation = true;
            this.bwAutobackupHistoryDisp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAutobackupHistoryDisplay_DoWork);
            this.bwAutobackupHistoryDisp.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAutobackupHistoryDisplay_ProgressChanged);
            this.bwAutobackupHistoryDisp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAutobackupHistoryDisplay_RunWorkerCompleted);

            this.ClientSize = new Size(834, 520);
            this.Controls.Add(this.btnListNext);
            this.Controls.Add(this.btnListPrev);
            this.Controls.Add(this.pnlRowHeader);
            this.Controls.Add(this.lblCurrentPage);
            this.Controls.Add(this.lblPageSeparator);
            this.Controls.Add(this.lblLastPage);
            this.Controls.Add(this.btnRestoreState);
            this.Controls.Add(this.btnBackupState);
            this.Controls.Add(this.btnDeleteState);
            this.Controls.Add(this.pnlHistoryList);
            this.Name = "VELRINIXBackupStateForm";
            this.ShowIcon = true;
            this.FormClosed += new FormClosedEventHandler(this.VELRINIXBackupStateForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXBackupStateForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXBackupStateForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.VELRINIXBackupStateForm_visibleChanged);

            this.pnlRowHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private void VELRINIXBackupStateForm_Load(object sender, System.EventArgs e)
        {
            // The timer is enabled here, so status polling begins once the form loads, not when it
            // is constructed.
            this.tmrCheckAutobackup.Enabled = true;

            this.asyncLoadFileDetail();

            // The status header is narrowed by the width of a vertical scroll bar, which keeps the
            // header columns aligned with the auto-scrolling list panel once that panel shows its
            // scroll bar.
            this.lblHeaderStatus.Size = new Size(this.lblHeaderStatus.Width - SystemInformation.VerticalScrollBarWidth, this.lblHeaderStatus.Height);
        }


        private void VELRINIXBackupStateForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Stopping the timer keeps ticks from touching the history list after the window has
            // closed.
            if (null != this.tmrCheckAutobackup && this.tmrCheckAutobackup.Enabled)
            {
                this.tmrCheckAutobackup.Enabled = false;
            }
            // CancelAsync only sets a request. bwAutobackupHistory_DoWork checks it once, at the
            // start, so a pass already past that check finishes anyway.
            if (null != this.bwAutobackupHistory && this.bwAutobackupHistory.IsBusy)
            {
                this.bwAutobackupHistory.CancelAsync();
            }
        }


        private void VELRINIXBackupStateForm_visibleChanged(object sender, System.EventArgs e)
        {
            // The history is reloaded every time the window becomes visible, including when it is
            // shown again after a detail form is hidden. A reload already running is not
            // restarted.
            if (this.Visible)
            {
                asyncLoadAutobackupHistory();
            }
        }


        /// <summary>
        /// This is the tab that is already active, so clicking it does nothing.
        /// </summary>
        private void btnBackupState_Click(object sender, System.EventArgs e)
        {
        }


        private void btnDeleteState_Click(object sender, System.EventArgs e)
        {
            // Passes 6 to closeSelf in the same argument that the child-form handlers fill from
            // getOpenFormId.
            this.closeSelf(false, 6);
        }


        private void btnRestoreState_Click(object sender, System.EventArgs e)
        {
            // Passes 4 to closeSelf in the same argument that the child-form handlers fill from
            // getOpenFormId.
            this.closeSelf(false, 4);
        }


        private unsafe void btnDetail_Click(object sender, System.EventArgs e)
        {
            int iIndex = 0;
            int iRow = 0;
            // The button's Tag holds its row on the page, and the page offset turns that into an
            // absolute index; row 7 on page 1 is entry 107. The detail form is opened before this
            // window hides itself.
            iRow = (int)((Button)sender).Tag;
            iIndex = this.iPageOffset * 100 + iRow;
            this.openBackupState2Form(m_p_cBackupHistoryList->getHistoryData(iIndex));
            this.hideSelf();
        }


        private unsafe void tmrCheckAutobackup_Tick(object sender, System.EventArgs e)
        {
            int iRet = 0;
            int iCount = 0;
            HistoryData* pHistoryData = null;

            // The status list has not been filled yet, so there is nothing to compare against.
            if (null == m_p_chStatusList)
            {
                return;
            }

            iCount = m_p_cBackupHistoryList->getCount();
            // A rise in the current index forces a redraw. For example, with the stored value at
            // -1 and the current index at 3, the screen redraws and 3 is stored. A later drop,
            // such as back to -1, only lowers the stored value.
            if (s_iLastBackupIdx < this.iCurrentBackupIdx)
            {
                this.bReFreshFlg = true;
                if (this.iCurrentBackupIdx != -1)
                {
                    s_iLastBackupIdx = this.iCurrentBackupIdx;
                }
                iRet = this.dispScreen();
            }
            else
            {
                if (s_iLastBackupIdx > this.iCurrentBackupIdx)
                {
                    s_iLastBackupIdx = this.iCurrentBackupIdx;
                }

                // While any entry still marked '0' is being updated, the whole check is put off to
                // a later tick so a half-written entry is not judged.
                for (int i = 0; i < iCount; i++)
                {
                    pHistoryData = m_p_cBackupHistoryList->getHistoryData(i);
                    if (pHistoryData == null || pHistoryData->getStatus() != '0')
                    {
                        continue;
                    }
                    if (pHistoryData->m_bUpdating != 0)
                    {
                        return;
                    }
                }

                // A change in the number of entries redraws the list without checking individual
                // rows.
                if (this.iBackupHistoryCount != iCount)
                {
                    this.bReFreshFlg = true;
                    iRet = this.dispScreen();
                }
                else
                {
                    bool bChanged = false;
                    // Only rows still marked '0' on the current page are checked, and only those
                    // for which checkExecBackup returns '0' are finalized.
                    for (int iRow = 0; iRow < 100; iRow++)
                    {
                        if ('0' != this.m_p_chStatusList[iRow])
                        {
                            continue;
                        }

                        int iIndex = this.iPageOffset * 100 + iRow;
                        HistoryData* pTarget = m_p_cBackupHistoryList->getHistoryData(iIndex);
                        char* pszAutobackupId = pTarget->getClientAutobackupId();
                        if ('0' != m_p_cBackupManagement.checkExecBackup(pszAutobackupId))
                        {
                            continue;
                        }

                        char* pszEndDate = pTarget->getEndDate();
                        char* pEnd = pszEndDate;
                        while (*pEnd != '\0')
                        {
                            pEnd++;
                        }
                        // An entry with a non-empty end date and no error code becomes '1'. Any
                        // other entry becomes '2', and gets error code '9' if it had none.
                        uint uiLength = (uint)(pEnd - pszEndDate);
                        if (0 < uiLength && '\0' == pTarget->getErrorCode())
                        {
                            pTarget->setStatus('1');
                        }
                        else
                        {
                            pTarget->setStatus('2');
                            if ('\0' == pTarget->getErrorCode())
                            {
                                pTarget->setErrorCode('9');
                            }
                        }
                        bChanged = true;
                    }

                    // When no row changed, the tick ends without a redraw.
                    if (!bChanged)
                    {
                        return;
                    }
                    this.bReFreshFlg = true;
                    iRet = this.dispScreen();
                }
            }

            if (0 == iRet)
            {
                this.bReFreshFlg = false;
                return;
            }

            // Every nonzero code is shown except 9006 while the forced-logout flag is 1. This
            // keeps a forced logout quiet.
            if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
            {
                VELRINIXCommon.displayError(iRet);
            }
            // These three codes close the window with closeSelf(true, 5). Other codes only display
            // an error.
            if (9006 == iRet)
            {
                this.closeSelf(true, 5);
            }
            else if (1132 == iRet)
            {
                this.closeSelf(true, 5);
            }
            else if (1133 == iRet)
            {
                this.closeSelf(true, 5);
            }
        }


        /// <summary>
        /// Runs on the worker thread and changes the shared history entries in place. An entry
        /// still marked '0' for which checkExecBackup returns '0' is set to status '2' with error
        /// code '9'.
        /// </summary>
        private unsafe void bwAutobackupHistory_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            // Cancellation is checked only here. Once the loop starts, it runs over every entry.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            for (int i = 0; i < m_p_cBackupHistoryList->getCount(); i++)
            {
                if ('0' != m_p_cBackupHistoryList->getHistoryData(i)->getStatus())
                {
                    continue;
                }

                if ('0' != m_p_cBackupManagement.checkExecBackup(m_p_cBackupHistoryList->getHistoryData(i)->getClientAutobackupId()))
                {
                    continue;
                }

                m_p_cBackupHistoryList->getHistoryData(i)->setStatus('2');
                m_p_cBackupHistoryList->getHistoryData(i)->setErrorCode('9');
            }
        }


        private void bwAutobackupHistory_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }


        /// <summary>
        /// The worker result arrives here on the UI thread. An exception message is read as a
        /// numeric error code, and a message that is not a number is shown as text instead.
        /// </summary>
        private unsafe void bwAutobackupHistory_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            int iRet = 0;
            if (this.IsDisposed) 
            { 
                return; 
            }

            if (null != e.Error)
            {
                // A numeric message goes on to the shared code handling below.
                if (!int.TryParse(e.Error.Message, out iRet))
                {
                    VELRINIXCommon.displayError(e.Error.Message);
                    return;
                }
            }
            else
            {
                // A cancelled load closes the window through closeSelf(false).
                if (e.Cancelled)
                {
                    this.closeSelf(false);
                    return;
                }

                // Redraws only after the worker has updated the entry statuses.
                iRet = this.dispScreen();
                if (0 == iRet)
                {
                    return;
                }
            }

            if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout) 
            { 
                VELRINIXCommon.displayError(iRet); 
            }
            if (9006 == iRet)
            {
                this.closeSelf(true, 5);
            }
            else if (1132 == iRet)
            {
                this.closeSelf(true, 5);
            }
            else if (1133 == iRet)
            {
                this.closeSelf(true, 5);
            }
        }


        private void asyncLoadAutobackupHistory()
        {
            if (!this.bwAutobackupHistory.IsBusy)
            {
                this.bwAutobackupHistory.RunWorkerAsync();
            }
        }


        /// <summary>
        /// バックアップ対象ファイル数／バックアップ対象ファイルサイズ非同期取得処理
        /// </summary>
        private void asyncLoadFileDetail()
        {
            // If a load is already running, this call is ignored instead of queued.
            if (!this.bwFileDetail.IsBusy)
            {
                this.bwFileDetail.RunWorkerAsync();
            }
        }


        private void bwFileDetail_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }


        private unsafe void bwFileDetail_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            int iRet = 0;
            if (this.IsDisposed) 
            { 
                return; 
            }

            if (e.Error != null)
            {
                // Convert.ToInt32 throws a FormatException when the message is not a number. No
                // TryParse fallback is used here, unlike bwAutobackupHistory_RunWorkerCompleted.
                iRet = Convert.ToInt32(e.Error.Message);
            }
            else
            {
                // A successful load returns here without redrawing. A cancelled load also closes
                // the window.
                if (e.Cancelled)
                {
                    this.closeSelf(false);
                }
                return;
            }

            if (iRet != 9006 || *(byte*)m_p_bForceLogout != 1)
            {
                // Code 1077 is never shown, but the close rules below still apply to it.
                if (iRet != 1077)
                {
                    VELRINIXCommon.displayError(iRet);
                }
            }
            if (iRet == 9006)
            {
                this.closeSelf(true, 5);
            }
            else if (iRet == 1132)
            {
                this.closeSelf(true, 5);
            }
            else if (iRet == 1133)
            {
                this.closeSelf(true, 5);
            }
        }


        private void SetReRunButtonVisible(int nButtonIndex, int bVisible)
        {
            Button btn = null;
            if(this.m_lstReRunButton == null)
            {
                return;
            }
            // nButtonIndex must lie within the list, or the List indexer throws. Any nonzero
            // bVisible shows the button.
            btn = this.m_lstReRunButton[nButtonIndex];
            if(btn != null)
            {
                btn.Visible = (bVisible != 0);
            }
        }


        /// <summary>
        /// Linear search for the first rerun button whose Tag equals the given history index. It
        /// returns -1 when the list is null or nothing matches. Each Tag must be a boxed int, or
        /// the cast throws, and every comparison writes a debug line.
        /// </summary>
        private int GetReRunButtonIndex(int nHistoryDataIndex)
        {
            int nButtonIndex = -1;

            if (this.m_lstReRunButton == null)
            {
                return nButtonIndex;
            }

            int nCount = this.m_lstReRunButton.Count;
            for (int i = 0; i < nCount; i++)
            {
                Button btn = this.m_lstReRunButton[i];
                string strTag = string.Format("{0}", btn.Tag);
                string strMessage = string.Format("###### GetReRunButtonIndex({0}) -> RerunButton[{1}]: HistoryData: {2}", nHistoryDataIndex, i, strTag);
                Debug.WriteLine(strMessage);
                if ((int)btn.Tag == nHistoryDataIndex)
                {
                    nButtonIndex = i;
                    break;
                }
            }

            return nButtonIndex;
        }


        /// <summary>
        /// Returns the index of the first backup folder in the settings whose path matches the
        /// history entry's folder exactly, compared character by character and case-sensitively. It
        /// returns -1 for an index outside the history list or when no folder matches. Null and
        /// empty folder paths in the settings are skipped.
        /// </summary>
        private unsafe int GetBackupFolderData(int nHistoryDataIndex)
        {
            int nFolderIndex = -1;
            int nHistoryCount = m_p_cBackupHistoryList->getCount();

            if (0 > nHistoryDataIndex || nHistoryDataIndex >= nHistoryCount)
            {
                return -1;
            }

            HistoryData* pHistoryData = m_p_cBackupHistoryList->getHistoryData(nHistoryDataIndex);
            int nFolderCount = m_p_cBackupSettings->getBackupFolderCount();
            for (int i = 0; i < nFolderCount; i++)
            {
                BackupFolderData* pFolderData = m_p_cBackupSettings->getBackupFolderData(i);
                if (pFolderData == null)
                {
                    continue;
                }
                char* pszFolder = pFolderData->getBackupFolder();
                if (pszFolder == null)
                {
                    continue;
                }
                char* pEnd = pszFolder;
                while (*pEnd != '\0')
                {
                    pEnd++;
                }
                if (pEnd == pszFolder)
                {
                    continue;
                }

                // Both strings are walked together until a character differs or both end. For
                // example, "C:\a" against "C:\ab" fails at the fifth character, which is '\0' on
                // one side and 'b' on the other.
                char* pLeft = pszFolder;
                char* pRight = pHistoryData->getBackupFolder();
                bool bMatch;
                while (true)
                {
                    if (*pLeft != *pRight) { bMatch = false; break; }
                    if (*pLeft == '\0') { bMatch = true; break; }
                    pLeft++;
                    pRight++;
                }
                if (!bMatch)
                {
                    continue;
                }

                nFolderIndex = i;
                break;
            }
            return nFolderIndex;
        }


        /// <summary>
        /// Returns the lowest history index whose folder exactly matches the given settings folder,
        /// or -1 when the folder index is out of range or nothing matches. History entries with a
        /// null or empty folder are skipped.
        /// </summary>
        private unsafe int GetNewestHistoryDataIndex( int nBackupFolderDataIndex )
        {
            int nHistoryIndex = -1;
            int nFolderCount = m_p_cBackupSettings->getBackupFolderCount();

            if ( 0 > nBackupFolderDataIndex || nBackupFolderDataIndex >= nFolderCount )
            {
                return -1;
            }

            BackupFolderData* pFolderData = m_p_cBackupSettings->getBackupFolderData( nBackupFolderDataIndex );
            int nHistoryCount = m_p_cBackupHistoryList->getCount();
            for ( int i = 0; i < nHistoryCount; i++ )
            {
                HistoryData* pHistoryData = m_p_cBackupHistoryList->getHistoryData( i );
                if ( pHistoryData == null )
                {
                    continue;
                }
                char* pszFolder = pHistoryData->getBackupFolder();
                if ( pszFolder == null )
                {
                    continue;
                }
                char* pEnd = pszFolder;
                while ( *pEnd != '\0' )
                {
                    pEnd++;
                }
                if ( pEnd == pszFolder )
                {
                    continue;
                }

                char* pLeft = pszFolder;
                char* pRight = pFolderData->getBackupFolder();
                bool bMatch;
                while ( true )
                {
                    if ( *pLeft != *pRight ) { bMatch = false; break; }
                    if ( *pLeft == '\0' ) { bMatch = true; break; }
                    pLeft++;
                    pRight++;
                }
                if ( !bMatch )
                {
                    continue;
                }

                nHistoryIndex = i;
                break;
            }
            return nHistoryIndex;
        }


        /// <summary>
        /// Returns 0 on every path. The rows are drawn later, by dispScreen2, when the display
        /// worker completes.
        /// </summary>
        private unsafe int dispScreen()
        {
            int iRet = 0;

            if (m_p_cRestoreHistoryList != null)
            {
                iBackupHistoryCount = m_p_cBackupHistoryList->getCount();
                // The first call moves the page from "not set" to page 0. Later calls keep the
                // page the user is on.
                if ( iPageOffset == -1)
                {
                    iPageOffset = 0;
                }
            }

            // The "取得中" overlay appears only for user-started loads. Timer redraws set bReFreshFlg
            // first to skip it.
            if (!bReFreshFlg)
            {
                dispProcessingScreen("取得中", true);
                this.Refresh();
            }

            asyncAutobackupDisplay();
            iRet = 0;

            return iRet;
        }


        private unsafe void openBackupState2Form(HistoryData* p_cHistoryData, int iFilteringStatusIndex)
        {
            Point ptLocation = Location;

            // The child form opens at this window's location and reports back through the two
            // callbacks. The returned form is tracked so that DisposeResources can close or hide
            // it.
            m_p_cVisibleForm = m_p_cBackupManagement.dispBackup(p_cHistoryData, iFilteringStatusIndex, ptLocation, closedBackupState2Form, visibleChangedBackupState2Form);
        }


        private unsafe void openBackupState2Form(HistoryData* p_cHistoryData)
        {
            openBackupState2Form(p_cHistoryData, 0);
        }


        private void closedBackupState2Form(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            VELRINIXBackupState2Form childForm = null;

            if (this.IsDisposed) { return; }

            childForm = (VELRINIXBackupState2Form)sender;
            // Only a visible parent takes over the child's position and then either closes or
            // shows itself again. The child's getParentClose and getOpenFormId decide which.
            if (this.Visible)
            {
                Location = childForm.Location;

                if (childForm.getParentClose())
                {
                    if (0 != childForm.getOpenFormId())
                    {
                        this.closeSelf(false, childForm.getOpenFormId());
                    }
                    else
                    {
                        this.closeSelf(true);
                    }
                }
                else
                {
                    this.showSelf();
                }
            }

            if (null != this.m_p_cVisibleForm)
            {
                // The reference is cleared only when the closed child has the same client
                // autobackup ID as the tracked form. Otherwise the tracked form stays referenced.
                if (0 == String.Compare(childForm.getClientAutobackupId(), ((VELRINIXBackupState2Form)this.m_p_cVisibleForm).getClientAutobackupId()))
                {
                    this.m_p_cVisibleForm = null;
                }
            }
            childForm = null;
        }


        private void visibleChangedBackupState2Form(object sender, System.EventArgs e)
        {
            VELRINIXBackupState2Form childForm = null;

            if (this.IsDisposed) { return; }

            childForm = (VELRINIXBackupState2Form)sender;
            // Hiding a child is handled like closing it: the parent takes over the child's
            // position and then either closes or shows itself.
            if (!childForm.Visible)
            {
                Location = childForm.Location;

                if (childForm.getParentClose())
                {
                    if (0 != childForm.getOpenFormId())
                    {
                        this.closeSelf(false, childForm.getOpenFormId());
                    }
                    else
                    {
                        this.closeSelf(true);
                    }
                }
                else
                {
                    this.showSelf();
                }
            }
            childForm = null;
        }


        /// <summary>
        /// ツールチップ表示（マウス・ポインタがコントロール上に入力されたようなとき）
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ToolTipMouseOver(object sender, System.EventArgs e)
        {
            VELRINIXLabel targetLabel = null;

            if (null != clsTargetTip)
            {
                IDisposable disposableTip = clsTargetTip;
                if (disposableTip != null)
                {
                    disposableTip.Dispose();
                }
                clsTargetTip = null;
            }

            // The sender must be a VELRINIXLabel. Its own text becomes the tooltip, so a label too
            // narrow for its text can still be read in full.
            targetLabel = (VELRINIXLabel)sender;
            clsTargetTip = new ToolTip();
            if (null == clsTargetTip)
            {
                return;
            }

            clsTargetTip.SetToolTip(targetLabel, targetLabel.Text);
            this.Refresh();
        }


        /// <summary>
        /// Paging is allowed only when there are at least 100 history entries and a page lies in
        /// that direction.
        /// </summary>
        private unsafe void btnListPrev_Click(object sender, System.EventArgs e)
        {
            // Paging is allowed only when there are at least 100 history entries and a page lies
            // in that direction.
            if (null != m_p_cBackupHistoryList && 100 <= m_p_cBackupHistoryList->getCount() && 0 < this.iPageOffset)
            {
                // Only the offset changes here. The worker's completion handler draws the new
                // page.
                this.iPageOffset--;
                dispProcessingScreen("取得中", true);
                this.Refresh();
                this.asyncAutobackupDisplay();
            }
        }


        private unsafe void btnListNext_Click(object sender, System.EventArgs e)
        {
            // The last page index is (count - 1) / 100. With 250 entries it is 2, so Next works
            // from pages 0 and 1. With exactly 100 entries it is 0, so Next is never enabled.
            if (null != m_p_cBackupHistoryList && 100 <= m_p_cBackupHistoryList->getCount()
                && (m_p_cBackupHistoryList->getCount() - 1) / 100 > this.iPageOffset)
            {
                this.iPageOffset++;
                dispProcessingScreen("取得中", true);
                this.Refresh();
                this.asyncAutobackupDisplay();
            }
        }


        private void asyncAutobackupDisplay()
        {
            // While a display pass is running, a new request is dropped. Because the completion
            // handler reads iPageOffset only when it runs, quick page clicks still end on the
            // latest page.
            if (!this.bwAutobackupHistoryDisp.IsBusy)
            {
                this.bwAutobackupHistoryDisp.RunWorkerAsync();
            }
        }


        private void bwAutobackupHistoryDisplay_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Only waits 100 ms on the worker thread. All drawing happens in the completion
            // handler on the UI thread.
            Thread.Sleep(100);
        }


        private void bwAutobackupHistoryDisplay_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }


        private unsafe void bwAutobackupHistoryDisplay_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            int iRet = 0;

            if (this.IsDisposed) { return; }

            if (null != e.Error)
            {
                // Convert.ToInt32 throws if the message is not numeric.
                iRet = Convert.ToInt32(e.Error.Message);
            }
            else
            {
                if (e.Cancelled)
                {
                    return;
                }

                // The current page is drawn using the offset as it stands when the worker
                // finishes, not when it started.
                iRet = dispScreen2(this.iPageOffset);
                if (0 == iRet)
                {
                    return;
                }
            }

            // The same rules apply as in the other handlers: 9006 is not shown during a forced
            // logout, and 9006, 1132 and 1133 close the window.
            if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
            {
                VELRINIXCommon.displayError(iRet);
            }
            if (9006 == iRet)
            {
                this.closeSelf(true, 5);
            }
            else if (1132 == iRet)
            {
                this.closeSelf(true, 5);
            }
            else if (1133 == iRet)
            {
                this.closeSelf(true, 5);
            }
        }

    }
}
