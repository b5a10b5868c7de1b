/*
 * Shows a paged list of the delete-history entries held by DeleteStateService, 100 entries per
 * page, and lets the user open a detail form for one entry or switch to the backup or restore
 * status forms. On load, a one-second timer and a file-detail worker start, and each time the form
 * becomes visible, a worker gives client-managed entries whose task has ended a final status.
 * Every redraw goes through dispScreen, which may show a "取得中" overlay and then starts a display
 * worker whose completion draws the page at iPageOffset with dispScreen2. The timer compares the
 * current display index, the history count and the per-row run status with what it last recorded,
 * and redraws when any of them differs. The constructor subscribes to the service's saveEvents,
 * and releaseResources, reached only through Dispose(true), unsubscribes and closes or hides a
 * visible detail form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXDeleteStateForm : VELRINIXExForm
    {
        /** Dispose用に追加 **/
        // コンテナ保持用
        private System.ComponentModel.IContainer components;

        // 配置フォーム
        private System.Windows.Forms.Panel pnlHistoryList;
        /// <summary>
        /// Started by asyncLoadAutobackupHistory whenever the form becomes visible. Its DoWork sets
        /// status '2' and stop reason '9' on client-managed entries whose task no longer reports as
        /// running, and its completion redraws through dispScreen.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwAutobackupHistory;
        /// <summary>
        /// Restore-status tab. Clicking it closes this form and passes mode 4 to closeSelf.
        /// </summary>
        private System.Windows.Forms.Button btnRestoreState;
        /// <summary>
        /// Backup-status tab. Clicking it closes this form and passes mode 2 to closeSelf.
        /// </summary>
        private System.Windows.Forms.Button btnBackupState;
        /// <summary>
        /// Tab for this form. It uses the active tab background and has no click handler, so
        /// clicking it does nothing.
        /// </summary>
        private System.Windows.Forms.Button btnDeleteState;
        /// <summary>
        /// Column header row above pnlHistoryList. At load, its status column is narrowed by the
        /// vertical scroll bar width.
        /// </summary>
        private System.Windows.Forms.Panel pnlRowHeader;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblHeaderStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// 1000 ms timer that is enabled in Load and disabled in FormClosed. It is created with
        /// this.components, so disposing components also disposes it.
        /// </summary>
        private System.Windows.Forms.Timer tmrCheckAutobackup;
        /// <summary>
        /// Started once at load by asyncLoadFileDetail. Its completion handler acts only on an
        /// error or a cancellation.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwFileDetail;
        /// <summary>
        /// Status characters for the rows of the current page, indexed 0 to 99 by row. The timer
        /// polls only rows holding '0', and it does nothing at all while this is null.
        /// </summary>
        private char[] m_p_chStatusList;
        /// <summary>
        /// Designer tooltip with fixed delays. ToolTipMouseOver uses its own clsTargetTip instead.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Previous-page button. Its normal and hover images are replaced in the constructor with
        /// embedded resources.
        /// </summary>
        private VELRINIXImageButton btnListPrev;
        /// <summary>
        /// Next-page button. It follows the same image rules as btnListPrev.
        /// </summary>
        private VELRINIXImageButton btnListNext;
        /// <summary>
        /// These page labels are public, so code outside this class can set their text.
        /// </summary>
        public System.Windows.Forms.Label lblPageSeparator;
        public System.Windows.Forms.Label lblLastPage;
        public System.Windows.Forms.Label lblCurrentPage;
        /// <summary>
        /// Started by asyncAutobackupDisplay. Its DoWork only waits, and its completion draws the
        /// page through dispScreen2.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwAutobackupHistoryDisp;
        /** Dispose用に追加 ここまで **/

        private ToolTip clsTargetTip; // ツールチップ
        /// <summary>
        /// Zero-based page index. It stays -1 until dispScreen first finds m_p_cRestoreHistoryList
        /// set, and row r of page p maps to history index p * 100 + r.
        /// </summary>
        private int iPageOffset;
        /// <summary>
        /// History count recorded by the last dispScreen. The timer redraws whenever the live count
        /// differs from it.
        /// </summary>
        private int iBackupHistoryCount;
        /// <summary>
        /// Index set from outside through setCurrentBackupIdx. The timer compares it with the
        /// static s_iPrevBackupIdx to decide whether the display target changed.
        /// </summary>
        private int iCurrentBackupIdx;
        /// <summary>
        /// True while a timer-driven dispScreen runs, which suppresses the "取得中" overlay. The timer
        /// resets it to false once dispScreen returns 0.
        /// </summary>
        private bool bReFreshFlg;
        private System.ComponentModel.BackgroundWorker bwUpdateDeleteHistory;
        private int iGetFileDetailReturnCode;  // UI表示時に取得したサーバからのリターンコード
        /// <summary>
        /// Rerun buttons whose Tag must hold a boxed int history index. Both SetReRunButtonVisible
        /// and GetReRunButtonIndex return early while this is null.
        /// </summary>
        private List<Button> m_lstReRunButton;

        private unsafe FileData* m_p_cToFolderFileData;  //変更前FileData*

        // 前回チェック時の表示対象インデックス
        private static int s_iPrevBackupIdx = -1;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public unsafe VELRINIXDeleteStateForm()
        {
            // This flag becomes true only after every step below has finished, so the finally
            // block can tell a partial construction from a complete one.
            bool z__bFormCreateSuccess = false;
            try
            {
                // Must run first, because the following lines set images on btnListPrev and
                // btnListNext, which it creates.
                InitializeComponent();

                // フォームグループ（引き継ぎ時に使用）
                m_iFormGroup = 1;

                // -1 marks that no page has been chosen yet. dispScreen turns it into 0.
                iPageOffset = -1;
                bReFreshFlg = false;

                iBackupHistoryCount = 0;
                iCurrentBackupIdx = 0;

                clsTargetTip = null;	// ツールチップ
                m_p_chStatusList = null;

                // ページ送り画像
                btnListPrev.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png"));
                // Each image comes from an embedded manifest resource. If a resource name is
                // missing, the Bitmap constructor throws, and the finally block then disposes the
                // half-built form.
                btnListPrev.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png"));
                btnListNext.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png"));
                btnListNext.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png"));

                iGetFileDetailReturnCode = 1031;

                // -1 means no display target has been selected yet. The tick treats any later
                // index of 0 or more as a change.
                iCurrentBackupIdx = -1;

                // 保存イベント登録
                DeleteStateService.getInstance().saveEvents += updateDeleteHistoryHandle;
                // Set only after the saveEvents subscription, so any exception above leaves it
                // false.
                z__bFormCreateSuccess = true;
            }
            finally
            {
                // If construction fails partway, the base resources are released here. The
                // save-event subscription is the last step, so a failed form is never subscribed.
                if (z__bFormCreateSuccess == false)
                {
                    // Calls the base implementation directly, skipping this class's Dispose
                    // override, so releaseResources and its unsubscribe do not run for a form that
                    // never subscribed.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Stores the index that the next timer tick compares. A value above the last recorded one
        /// forces a redraw, while a lower value is only recorded.
        /// </summary>
        public void setCurrentBackupIdx(int idx)
        {
            this.iCurrentBackupIdx = idx;
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        private unsafe void releaseResources()
        {
            // Called only from Dispose(true). The cast below assumes the tracked form is a
            // VELRINIXDeleteState2Form and throws InvalidCastException for any other type.
            if (null != m_p_cVisibleForm)
            {
                // Only a visible detail form is closed or hidden and then forgotten. A hidden one
                // keeps its reference here.
                if (m_p_cVisibleForm.Visible)
                {
                    // Detail forms created here use mode '4' and are closed. Any other mode is
                    // only hidden.
                    if ('4' == (((VELRINIXDeleteState2Form)m_p_cVisibleForm).getMode()))
                    {
                        /** フォーム終了 **/
                        m_p_cVisibleForm.closeSelf();
                    }
                    else
                    {
                        /** 隠す **/
                        m_p_cVisibleForm.hideSelf();
                    }
                    m_p_cVisibleForm = null;
                }
            }

            // Disposes the hover tooltip that ToolTipMouseOver created last, if there is one.
            if (null != clsTargetTip)
            {
                clsTargetTip.Dispose();
                clsTargetTip = null;
            }

            if (null != m_p_chStatusList)
            {
                m_p_chStatusList = null;
            }

            // components owns the timer and toolTip1, so this stops the timer as well. The three
            // background workers are not in it.
            if (null != components)
            {
                components.Dispose();
            }

            // Unsubscribing stops the service from invoking this form after disposal.
            DeleteStateService.getInstance().saveEvents -= updateDeleteHistoryHandle;
            return;
        }

        /// <summary>
        /// Designer layout code. It also wires the handlers for Load, Shown, FormClosed and
        /// VisibleChanged, plus the timer, button and worker events used below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXDeleteStateForm));
            this.pnlHistoryList = new System.Windows.Forms.Panel();
            this.bwAutobackupHistory = new System.ComponentModel.BackgroundWorker();
            this.btnRestoreState = new System.Windows.Forms.Button();
            this.btnBackupState = new System.Windows.Forms.Button();
            this.btnDeleteState = new System.Windows.Forms.Button();
            this.pnlRowHeader = new System.Windows.Forms.Panel();
            this.lblHeaderStatus = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tmrCheckAutobackup = new System.Windows.Forms.Timer(this.components);
            this.bwFileDetail = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblPageSeparator = new System.Windows.Forms.Label();
            this.lblLastPage = new System.Windows.Forms.Label();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.btnListPrev = new VELRINIXImageButton();
            this.btnListNext = new VELRINIXImageButton();
            this.bwAutobackupHistoryDisp = new System.ComponentModel.BackgroundWorker();
            this.pnlRowHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHistoryList
            // 
            this.pnlHistoryList.AutoScroll = true;
            this.pnlHistoryList.Location = new System.Drawing.Point(20, 69);
            this.pnlHistoryList.Name = "pnlHistoryList";
            this.pnlHistoryList.Size = new System.Drawing.Size(766, 410);
            this.pnlHistoryList.TabIndex = 0;
            // 
            // bwAutobackupHistory
            // 
            this.bwAutobackupHistory.WorkerReportsProgress = true;
            this.bwAutobackupHistory.WorkerSupportsCancellation = true;
            this.bwAutobackupHistory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAutobackupHistory_DoWork);
            this.bwAutobackupHistory.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAutobackupHistory_ProgressChanged);
            this.bwAutobackupHistory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAutobackupHistory_RunWorkerCompleted);
            // 
            // btnRestoreState
            // 
            this.btnRestoreState.BackColor = System.Drawing.Color.Transparent;
            this.btnRestoreState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabInactive.backgroundImage")));
            this.btnRestoreState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRestoreState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRestoreState.FlatAppearance.BorderSize = 0;
            this.btnRestoreState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRestoreState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRestoreState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestoreState.Font = new System.Drawing.Font("MS UI Gothic", 14F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnRestoreState.ForeColor = System.Drawing.Color.White;
            this.btnRestoreState.Location = new System.Drawing.Point(278, 0);
            this.btnRestoreState.Margin = new System.Windows.Forms.Padding(0);
            this.btnRestoreState.Name = "btnRestoreState";
            this.btnRestoreState.Size = new System.Drawing.Size(278, 39);
            this.btnRestoreState.TabIndex = 36;
            this.btnRestoreState.TabStop = false;
            this.btnRestoreState.Text = "復元状況";
            this.btnRestoreState.UseVisualStyleBackColor = false;
            this.btnRestoreState.Click += new System.EventHandler(this.btnRestoreState_Click);
            // 
            // btnBackupState
            // 
            this.btnBackupState.BackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabInactive.backgroundImage")));
            this.btnBackupState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBackupState.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBackupState.FlatAppearance.BorderSize = 0;
            this.btnBackupState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackupState.Font = new System.Drawing.Font("MS UI Gothic", 14F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnBackupState.ForeColor = System.Drawing.Color.White;
            this.btnBackupState.Location = new System.Drawing.Point(0, 0);
            this.btnBackupState.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackupState.Name = "btnBackupState";
            this.btnBackupState.Size = new System.Drawing.Size(278, 39);
            this.btnBackupState.TabIndex = 34;
            this.btnBackupState.TabStop = false;
            this.btnBackupState.Text = "バックアップ状況";
            this.btnBackupState.UseVisualStyleBackColor = false;
            this.btnBackupState.Click += new System.EventHandler(this.btnBackupState_Click);
            // 
            // btnDeleteState
            // 
            this.btnDeleteState.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabActive.backgroundImage")));
            this.btnDeleteState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteState.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDeleteState.FlatAppearance.BorderSize = 0;
            this.btnDeleteState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteState.Font = new System.Drawing.Font("MS UI Gothic", 14F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnDeleteState.ForeColor = System.Drawing.Color.White;
            this.btnDeleteState.Location = new System.Drawing.Point(556, 0);
            this.btnDeleteState.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteState.Name = "btnDeleteState";
            this.btnDeleteState.Size = new System.Drawing.Size(278, 39);
            this.btnDeleteState.TabIndex = 34;
            this.btnDeleteState.TabStop = false;
            this.btnDeleteState.Text = "削除状況";
            this.btnDeleteState.UseVisualStyleBackColor = false;
            // 
            // pnlRowHeader
            // 
            this.pnlRowHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242))))); // #f2f2f2
            this.pnlRowHeader.Controls.Add(this.lblHeaderStatus);
            this.pnlRowHeader.Controls.Add(this.label5);
            this.pnlRowHeader.Controls.Add(this.label4);
            this.pnlRowHeader.Controls.Add(this.label3);
            this.pnlRowHeader.Controls.Add(this.label1);
            this.pnlRowHeader.Controls.Add(this.label2);
            this.pnlRowHeader.Location = new System.Drawing.Point(20, 50);
            this.pnlRowHeader.Name = "pnlRowHeader";
            this.pnlRowHeader.Size = new System.Drawing.Size(750, 20);
            this.pnlRowHeader.TabIndex = 60;
            // 
            // lblHeaderStatus
            // 
            this.lblHeaderStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeaderStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblHeaderStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblHeaderStatus.Location = new System.Drawing.Point(562, 0);
            this.lblHeaderStatus.Name = "lblHeaderStatus";
            this.lblHeaderStatus.Size = new System.Drawing.Size(201, 20);
            this.lblHeaderStatus.TabIndex = 6;
            this.lblHeaderStatus.Text = "ステータス";
            this.lblHeaderStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(513, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 20);
            this.label5.TabIndex = 5;
            this.label5.Text = "容量";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(374, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "削除対象ファイル数";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(142, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(233, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "削除対象のバックアップ元フォルダ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(71, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "終了日時";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "開始日時";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrCheckAutobackup
            // 
            this.tmrCheckAutobackup.Interval = 1000;
            this.tmrCheckAutobackup.Tick += new System.EventHandler(this.tmrCheckAutobackup_Tick);
            // 
            // bwFileDetail
            // 
            this.bwFileDetail.WorkerReportsProgress = true;
            this.bwFileDetail.WorkerSupportsCancellation = true;
            this.bwFileDetail.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFileDetail_DoWork);
            this.bwFileDetail.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwFileDetail_ProgressChanged);
            this.bwFileDetail.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFileDetail_RunWorkerCompleted);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 400;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 80;
            // 
            // lblPageSeparator
            // 
            this.lblPageSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageSeparator.AutoSize = true;
            this.lblPageSeparator.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPageSeparator.Location = new System.Drawing.Point(676, 490);
            this.lblPageSeparator.Name = "lblPageSeparator";
            this.lblPageSeparator.Size = new System.Drawing.Size(17, 12);
            this.lblPageSeparator.TabIndex = 62;
            this.lblPageSeparator.Text = "／";
            // 
            // lblLastPage
            // 
            this.lblLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLastPage.Location = new System.Drawing.Point(699, 490);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new System.Drawing.Size(29, 12);
            this.lblLastPage.TabIndex = 61;
            this.lblLastPage.Text = "9999";
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentPage.AutoSize = true;
            this.lblCurrentPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCurrentPage.Location = new System.Drawing.Point(641, 490);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(29, 12);
            this.lblCurrentPage.TabIndex = 65;
            this.lblCurrentPage.Text = "9999";
            this.lblCurrentPage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnListPrev
            // 
            this.btnListPrev.AutoSize = true;
            this.btnListPrev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnListPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnListPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnListPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListPrev.FlatAppearance.BorderSize = 0;
            this.btnListPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnListPrev.Image")));
            this.btnListPrev.ImageHover = null;
            this.btnListPrev.ImageInvalid = null;
            this.btnListPrev.ImageNormal = null;
            this.btnListPrev.Location = new System.Drawing.Point(575, 479);
            this.btnListPrev.Margin = new System.Windows.Forms.Padding(0);
            this.btnListPrev.Name = "btnListPrev";
            this.btnListPrev.Size = new System.Drawing.Size(59, 31);
            this.btnListPrev.TabIndex = 67;
            this.btnListPrev.UseVisualStyleBackColor = false;
            this.btnListPrev.Click += new System.EventHandler(this.btnListPrev_Click);
            // 
            // btnListNext
            // 
            this.btnListNext.AutoSize = true;
            this.btnListNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnListNext.BackColor = System.Drawing.Color.Transparent;
            this.btnListNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnListNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListNext.FlatAppearance.BorderSize = 0;
            this.btnListNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListNext.Image = ((System.Drawing.Image)(resources.GetObject("btnListNext.Image")));
            this.btnListNext.ImageHover = null;
            this.btnListNext.ImageInvalid = null;
            this.btnListNext.ImageNormal = null;
            this.btnListNext.Location = new System.Drawing.Point(729, 479);
            this.btnListNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnListNext.Name = "btnListNext";
            this.btnListNext.Size = new System.Drawing.Size(59, 31);
            this.btnListNext.TabIndex = 68;
            this.btnListNext.UseVisualStyleBackColor = false;
            this.btnListNext.Click += new System.EventHandler(this.btnListNext_Click);
            // 
            // bwAutobackupHistoryDisp
            // 
            this.bwAutobackupHistoryDisp.WorkerReportsProgress = true;
            this.bwAutobackupHistoryDisp.WorkerSupportsCancellation = true;
            this.bwAutobackupHistoryDisp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAutobackupHistoryDisplay_DoWork);
            this.bwAutobackupHistoryDisp.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAutobackupHistoryDisplay_ProgressChanged);
            this.bwAutobackupHistoryDisp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAutobackupHistoryDisplay_RunWorkerCompleted);
            // 
            // VELRINIXDeleteStateForm
            // 
            this.ClientSize = new System.Drawing.Size(834, 520);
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
            this.Name = "VELRINIXDeleteStateForm";
            this.ShowIcon = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXDeleteStateForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXDeleteStateForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXDeleteStateForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.VELRINIXDeleteStateForm_visibleChanged);
            this.pnlRowHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /**********************************
         * ローカル関数呼び出し
        **********************************/
        private void VELRINIXDeleteStateForm_Load(object sender, System.EventArgs e)
        {
            // The timer starts at load but returns immediately while m_p_chStatusList is null.
            tmrCheckAutobackup.Enabled = true;
            // ファイル表示数を取得
            asyncLoadFileDetail();

            // ステータスラベルの大きさは、スクロールバー(縦)の幅を引いたものにする
            Size sz = new Size( lblHeaderStatus.Width - SystemInformation.VerticalScrollBarWidth, lblHeaderStatus.Height);
            // Example: if the header is 201 px wide and the scroll bar is 17 px, the status header
            // becomes 184 px wide and 20 px high.
            lblHeaderStatus.Size = sz;
        }
        /// <summary>
        /// Stops further ticks and asks the history worker to cancel. The other two workers are
        /// left to finish, and their completion handlers return early once the form is disposed.
        /// </summary>
        private void VELRINIXDeleteStateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (null != tmrCheckAutobackup && tmrCheckAutobackup.Enabled)
            {
                tmrCheckAutobackup.Enabled = false;
            }

            // 自動バックアップ履歴取得中なら終了させる
            if (null != bwAutobackupHistory && bwAutobackupHistory.IsBusy)
            {
                bwAutobackupHistory.CancelAsync();
            }
        }
        /// <summary>
        /// Fires both when the form is shown and when it is hidden, but only showing starts a
        /// history refresh. A refresh that is already running is not restarted.
        /// </summary>
        private void VELRINIXDeleteStateForm_visibleChanged(object sender, EventArgs e)
        {
            if (true == this.Visible)
            {
                /** 自動バックアップ履歴読込 **/
                asyncLoadAutobackupHistory();
            }
        }

        /** その他継承メソッド **/
        private void btnBackupState_Click(object sender, EventArgs e)
        {
            /** フォーム終了 **/
            closeSelf(false, 2);
        }

        /// <summary>
        /// The two tab handlers differ only in the mode they pass to closeSelf: 2 for backup and 4
        /// for restore.
        /// </summary>
        private void btnRestoreState_Click(object sender, EventArgs e)
        {
            /** フォーム終了 **/
            closeSelf(false, 4);
        }

        /// <summary>
        /// The sender must be a Button whose Tag is a boxed int row number, or the cast below
        /// throws.
        /// </summary>
        unsafe private void btnDetail_Click(object sender, EventArgs e)
        {
            int i = 0;
            int ofs = 0;
            i = 0;

            // Unboxing requires the Tag to be exactly an int.
            ofs = (int)((Button)sender).Tag;
            // Row buttons carry their row number within the page in Tag, and pages hold 100
            // entries, so the history index is page * 100 + row. For example, page 2, row 5 gives
            // index 205.
            i = iPageOffset * 100 + ofs;

            // Opens the detail form for that entry with filter index 0 and then hides this form.
            // The detail form's hide or close handlers bring this form back.
            openBackupState2Form(DeleteStateService.getInstance().getHistoryData(i));

            /** フォームは再表示しない **/
            hideSelf();

            return;
        }

        /// <summary>
        /// 自動バックアップ進捗チェック
        /// </summary>
        unsafe private void tmrCheckAutobackup_Tick(object sender, EventArgs e)
        {
            // Stays 0 unless a dispScreen call returns non-zero. The error block at the end of the
            // method runs only for a non-zero value.
            int iReturnCode = 0;

            int nHistoryCount;

            int i;
            int iTempCheck = 0;
            bool bStatusChanged = false;
            char cStatus = '\0';
            HistoryData* p_cTempHistoryData;
            char* p_chHistoryCode;

            /** null チェック ***********/
            if (null == m_p_chStatusList)
            {
                return;
            }
            /*****************/

            nHistoryCount = DeleteStateService.getInstance().getHistoryList()->getHistoryCount();

            //表示対象が変わったら再描画
            if (s_iPrevBackupIdx < iCurrentBackupIdx)
            {
                // Example: if the previous index is -1 and the current one is 3, this redraws and
                // records 3. The next tick with 3 then takes the else branch.
                bReFreshFlg = true;
                // -1 is never recorded as the previous index, so a later real index still compares
                // as larger and triggers a redraw.
                if (iCurrentBackupIdx != -1)
                {
                    s_iPrevBackupIdx = iCurrentBackupIdx;
                }
                iReturnCode = dispScreen();
                if (0 == iReturnCode)
                {
                    bReFreshFlg = false;
                    return;
                }
            }
            else
            {
                // Lowering the display index only records it. The rest of this branch still runs
                // in the same tick and may redraw for other reasons.
                if (s_iPrevBackupIdx > iCurrentBackupIdx)
                {
                    s_iPrevBackupIdx = iCurrentBackupIdx;
                }

                //コピー中の履歴があれば何もしない
                for (i = 0; i < nHistoryCount; i++)
                {
                    // Scans the whole history. The first client-managed entry (flag '0') that is
                    // still copying ends the tick with no redraw and no error handling, while null
                    // entries and other flags are skipped.
                    p_cTempHistoryData = DeleteStateService.getInstance().getHistoryData(i);

                    if (null == p_cTempHistoryData)
                    {
                        continue;
                    }
                    if ('0' != p_cTempHistoryData->getClientManageFlg())
                    {
                        continue;
                    }
                    if (0 != p_cTempHistoryData->m_bHistoryCopying)
                    {
                        return;
                    }
                }

                //件数が違う場合は再描画
                if (iBackupHistoryCount != nHistoryCount)
                {
                    // dispScreen refreshes iBackupHistoryCount only when m_p_cRestoreHistoryList
                    // is set. While it is null, the counts stay different and every tick redraws
                    // again.
                    bReFreshFlg = true;
                    iReturnCode = dispScreen();
                    if (0 == iReturnCode)
                    {
                        bReFreshFlg = false;
                        return;
                    }
                }
                else
                {
                    /** 実行状況チェック **/
                    for (i = 0; i < 100; ++i)
                    {
                        p_chHistoryCode = null;
                        cStatus = '\0';

                        // Rows whose status character is not '0' are not polled.
                        if ('0' != m_p_chStatusList[i])
                        {
                            continue;
                        }

                        /** チェック実行 **/
                        iTempCheck = iPageOffset * 100 + i;
                        // Example: on page 1, row 7 polls history entry 107. The entry is
                        // dereferenced directly, so it must exist for every '0' row.
                        p_chHistoryCode = DeleteStateService.getInstance().getHistoryData(iTempCheck)->getTaskCode();

                        // Asks the backup manager whether the task with this code is still
                        // executing.
                        cStatus = m_p_cBackupManagement.checkExecBackup(p_chHistoryCode);

                        // '0' from checkExecBackup means the task is no longer running, so the
                        // entry gets a final status.
                        if ('0' == cStatus)
                        {
                            // Measures the source path by walking to its terminating zero. A path
                            // of length 0 always falls to the '2' branch below.
                            char* p_chName = DeleteStateService.getInstance().getHistoryData(iTempCheck)->getOrgFolderPath();
                            char* p_chEndPointer = p_chName;
                            while (0 != *p_chEndPointer)
                            {
                                ++p_chEndPointer;
                            }
                            int iOrgFolderPathLength = (int)(p_chEndPointer - p_chName);

                            // A non-empty source folder with flag '\0' becomes status '1'. Any
                            // other case becomes '2', and stop reason '9' is added only when the
                            // flag is '\0'.
                            if (0 < iOrgFolderPathLength && '\0' == DeleteStateService.getInstance().getHistoryData(iTempCheck)->getClientManageFlg())
                            {
                                DeleteStateService.getInstance().getHistoryData(iTempCheck)->setStatus('1');
                            }
                            else
                            {
                                DeleteStateService.getInstance().getHistoryData(iTempCheck)->setStatus('2');

                                if ('\0' == DeleteStateService.getInstance().getHistoryData(iTempCheck)->getClientManageFlg())
                                {
                                    DeleteStateService.getInstance().getHistoryData(iTempCheck)->setStopReasonCode('9');
                                }
                            }

                            // Marks that at least one entry received a final status in this tick.
                            bStatusChanged = true;
                        }
                    }

                    // The list is redrawn only once per tick, however many entries changed.
                    if (bStatusChanged)
                    {
                        bReFreshFlg = true;
                        iReturnCode = dispScreen();
                        if (0 == iReturnCode)
                        {
                            bReFreshFlg = false;
                        }
                    }
                }
            }

            if (0 == iReturnCode)
            {
                return;
            }

            // The error message is suppressed only for 9006 when forced logout is already set.
            // Every other code is always shown.
            if (9006 != iReturnCode ||
                true != *m_p_bForceLogout)
            {
                VELRINIX.VELRINIXCommon.displayError(iReturnCode);
            }

            // Codes 9006, 1132 and 1133 all close this form with mode 5. Other codes only show the
            // message.
            if (9006 == iReturnCode)
            {
                closeSelf(true, 5);
            }
            else if (1132 == iReturnCode)
            {
                closeSelf(true, 5);
            }
            else if (1133 == iReturnCode)
            {
                closeSelf(true, 5);
            }
        }


        /** バックグラウンド処理 **/
        /// <summary>
        /// 自動バックアップ履歴をバックグラウンドで取得する
        /// </summary>
        unsafe private void bwAutobackupHistory_DoWork(object sender, DoWorkEventArgs e)
        {
            int iReturnCode = 0;
            BackgroundWorker worker = null;

            /** バックエンド処理関数化 **/
            iReturnCode = 0;
            worker = (BackgroundWorker)sender;

            // Cancellation is checked once, before the loop. A cancel request made during the loop
            // does not stop it.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {

                // The history count is re-read on every iteration, so the loop follows the list if
                // it changes.
                for (int i = 0; i < DeleteStateService.getInstance().getHistoryList()->getHistoryCount(); ++i)
                {
                    // Only client-managed entries with flag '0' are considered.
                    if ('0' != DeleteStateService.getInstance().getHistoryData(i)->getClientManageFlg())
                    {
                        continue;
                    }

                    // 起動中の自動バックアップ終了処理をする
                    if ('0' != m_p_cBackupManagement.checkExecBackup(DeleteStateService.getInstance().getHistoryData(i)->getTaskCode()))
                    {
                        // Entries whose task still reports as running (any result other than '0')
                        // are left unchanged.
                        continue;
                    }

                    // クライアントで自動バックアップが終了していたらステータスを変更する
                    DeleteStateService.getInstance().getHistoryData(i)->setStatus('2');
                    // These writes happen on the worker thread, into the same entries that the
                    // timer reads on the UI thread.
                    DeleteStateService.getInstance().getHistoryData(i)->setStopReasonCode('9');
                }
            }

            // No result is stored. The completion handler redraws from the shared history instead.
            return;
        }

        private void bwAutobackupHistory_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
        }

        /// <summary>
        /// A numeric error message becomes the return code. Without an error, a cancellation closes
        /// the form and success redraws through dispScreen.
        /// </summary>
        unsafe private void bwAutobackupHistory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            int iReturnCode = 0;
            if (null != e.Error)
            {
                // Workers report failure as an exception whose message is the numeric return code.
                // A non-numeric message is shown as text instead.
                if (!int.TryParse(e.Error.Message, out iReturnCode))
                {
                    // The message is shown as text and the handler returns, so the close-on-code
                    // checks below are skipped.
                    VELRINIXCommon.displayError(e.Error.Message);
                    return;
                }
            }
            else
            {
                if (e.Cancelled)
                {
                    // On cancel the form closes and iReturnCode stays 0, so the following check
                    // returns without showing an error.
                    closeSelf(false);
                }
                else
                {
                    iReturnCode = dispScreen();
                }
                if (0 == iReturnCode)
                {
                    return;
                }
            }

            // Same error tail as the timer: the message is hidden only for 9006 after a forced
            // logout, and 9006, 1132 and 1133 close the form with mode 5.
            if (9006 != iReturnCode ||
                true != *m_p_bForceLogout)
            {
                VELRINIX.VELRINIXCommon.displayError(iReturnCode);
            }

            if (9006 == iReturnCode)
            {
                closeSelf(true, 5);
            }
            else if (1132 == iReturnCode)
            {
                closeSelf(true, 5);
            }
            else if (1133 == iReturnCode)
            {
                closeSelf(true, 5);
            }

            return;
        }

        /// <summary>
        /// 自動バックアップ履歴の非同期処理を開始
        /// </summary>
        private void asyncLoadAutobackupHistory()
        {
            // Calling RunWorkerAsync on a busy BackgroundWorker throws InvalidOperationException,
            // so a second request while one is running is dropped.
            if (bwAutobackupHistory.IsBusy)
            {	//既に実行中
                return;
            }

            // 非同期での処理を開始します
            bwAutobackupHistory.RunWorkerAsync();
            return;
        }
        private void asyncLoadFileDetail()
        {
            // Same busy guard as the history worker. A request made during a run is dropped, not
            // queued.
            if (bwFileDetail.IsBusy)
            {   //既に実行中
                return;
            }

            // 非同期での処理を開始します
            bwFileDetail.RunWorkerAsync();
            return;
        }

        private void bwFileDetail_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
        }

        /// <summary>
        /// Handles only errors and cancellations. On success it returns without drawing.
        /// </summary>
        unsafe private void bwFileDetail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (true == this.IsDisposed)
            {
                return;
            }

            int iReturnCode = 0;

            if (null != e.Error)
            {
                // Unlike the history handler, a non-numeric message is not handled here, and
                // Convert.ToInt32 throws FormatException.
                iReturnCode = (int)Convert.ToInt32(e.Error.Message);
            }
            else
            {
                if (e.Cancelled)
                {
                    closeSelf(false);
                }
                // When the worker succeeds or is cancelled, this handler ends here. Only errors
                // reach the code below.
                return;
            }

            if (iReturnCode != 9006 || *this.m_p_bForceLogout != true)
            {
                VELRINIX.VELRINIXCommon.displayError(iReturnCode);
            }
            if (iReturnCode == 9006)
            {
                closeSelf(true, 5);
            }
            else if (iReturnCode == 1132)
            {
                closeSelf(true, 5);
            }
            else if (iReturnCode == 1133)
            {
                closeSelf(true, 5);
            }
        }

        /// <summary>
        /// bVisible is an int flag. Any non-zero value shows the button, and 0 hides it.
        /// </summary>
        private void SetReRunButtonVisible(int nButtonIndex, int bVisible)
        {
            Button clsReRunButton = null;

            if (null == m_lstReRunButton)
            {
                return;
            }

            int nSize = m_lstReRunButton.Count;

            // nButtonIndex must be within the list, or the indexer throws
            // ArgumentOutOfRangeException.
            clsReRunButton = m_lstReRunButton[nButtonIndex];

            if (null == clsReRunButton)
            {
                return;
            }

            // Example: bVisible 2 shows the button, and 0 hides it.
            clsReRunButton.Visible = 0 != bVisible ? true : false;
        }

        // VELRINIXBackupStateFormからコピーしたメソッド
        private int backup(int nBackupFolderDataIndex, int nReRunButtonIndex)
        {
            int iReturnCode = 0;

            return iReturnCode;

        }
        /******************************************/

        /// <summary>
        /// HistoryDataのIndexから、ReRunButtonのIndexを取得する
        /// </summary>
        /// <param name="nHistoryDataIndex"></param>
        private int GetReRunButtonIndex(int nHistoryDataIndex)
        {
            // Linear search over m_lstReRunButton for the first button whose Tag equals the
            // history index. Example: with Tags 12, 13 and 14, index 13 returns 1, and 20 returns
            // -1.
            int i;
            int iIndex = -1;

            Button btnReRun;
            string str;
            string strHistoryDataIndex = null;

            if (null == m_lstReRunButton)
            {
                return iIndex;
            }

            int nSize = m_lstReRunButton.Count;

            for (i = 0; i < nSize; ++i)
            {
                // Buttons are read by position. A null entry would make the Tag access throw.
                btnReRun = m_lstReRunButton[i];
                strHistoryDataIndex = String.Format("{0}", btnReRun.Tag);
                str = String.Format("###### GetReRunButtonIndex({0}) -> RerunButton[{1}]: HistoryData: {2}",
                    nHistoryDataIndex, i, strHistoryDataIndex);

                // Debug.WriteLine is compiled only into builds with DEBUG defined, so release
                // builds skip this trace.
                Debug.WriteLine(str);

                // Every button's Tag must be a boxed int, or this unboxing cast throws.
                if ((int)btnReRun.Tag == nHistoryDataIndex)
                {
                    iIndex = i;
                    break;
                }
            }

            return iIndex;
        }

        /// <summary>
        /// nHistoryDataIndex番目のHistoryDataの元フォルダパスと一致するBackupFolderDataのインデックスを返す。
        /// </summary>
        /// <param name="nHistoryDataIndex"></param>
        /// <returns>失敗したときには-1を返す。</returns>
        unsafe private int GetBackupFolderData(int nHistoryDataIndex)
        {
            // Finds the first configured backup folder whose path exactly equals the source path
            // of the given history entry. It returns -1 when none matches or the index is out of
            // range.
            int i=0;
            int iBackupFolderDataPathLength;
            char* pHead_BackupFolderDataPath, pHead_OrgFolderPath;
            char* pHeadIt_BackupFolderDataPath, pHeadIt_OrgFolderPath;
            char* pEnd_BackupFolderDataPath;
            BackupFolderData* clsBackupFolderData;

            // The count is read once. Entries added during the call are not checked.
            int iHistoryDataCount = DeleteStateService.getInstance().getHistoryList()->getHistoryCount();
            // An index outside the history list returns -1 before any folder data is read.
            if (0 > nHistoryDataIndex || nHistoryDataIndex >= iHistoryDataCount)
            {
                return -1;
            }
            // Folder data comes from m_p_cBackupSettings, which must be set before this is called.
            int nSize = m_p_cBackupSettings->getBackupFolderDataCount();

            HistoryData* clsHistoryData = DeleteStateService.getInstance().getHistoryData(nHistoryDataIndex);

            int iRet = -1;

            for (i = 0; i < nSize; ++i)
            {
                clsBackupFolderData = m_p_cBackupSettings->getBackupFolderData(i);

                if(null == clsBackupFolderData)
                {
                    continue;
                }

                pHead_BackupFolderDataPath = clsBackupFolderData->getBackupFolderPath();

                if (null == pHead_BackupFolderDataPath)
                {
                    continue;
                }
                pEnd_BackupFolderDataPath = pHead_BackupFolderDataPath;
                while ((0 != pEnd_BackupFolderDataPath[0])) {
                    ++pEnd_BackupFolderDataPath;
                }
                iBackupFolderDataPathLength = (int)(pEnd_BackupFolderDataPath - pHead_BackupFolderDataPath);

                // Configured folders with an empty path are skipped, so they can never match.
                if (0 >= iBackupFolderDataPathLength)
                {
                    continue;
                }

                // The source path is read again for every folder, because the comparison pointers
                // are reset on each pass.
                pHead_OrgFolderPath = clsHistoryData->getOrgFolderPath();

                pHeadIt_OrgFolderPath = pHead_OrgFolderPath;
                pHeadIt_BackupFolderDataPath = pHead_BackupFolderDataPath;
                iRet = 0;
                // Ordinal, case-sensitive comparison character by character. Paths match only when
                // both reach the terminating zero at the same position.
                while (true)
                {
                    if (pHeadIt_OrgFolderPath[0] < pHeadIt_BackupFolderDataPath[0])
                    {
                        iRet = -1;
                        break;
                    } else if(pHeadIt_OrgFolderPath[0] > pHeadIt_BackupFolderDataPath[0]){
                        iRet = 1;
                        break;
                    }
                    // This is reached only when both characters are equal, so one string cannot
                    // end here without the other. Example: comparing "C:\a" with "C:\ab" stops
                    // earlier at 0 < 'b', which gives -1 and skips that folder.
                    if(pHeadIt_OrgFolderPath[0] == 0 && pHeadIt_BackupFolderDataPath[0] == 0){
                        break;
                    }

                    ++pHeadIt_OrgFolderPath;
                    ++pHeadIt_BackupFolderDataPath;
                }
                if (0 != iRet)
                {
                    continue;
                }

                // Returns the first configured folder whose path exactly equals the history's
                // source path.
                return i;
            }

            return -1;
        }

        /// <summary>
        /// nBackupFolderDataIndex番目のBackupFolderDataのフォルダパスと元フォルダパスが一致する
        /// HistoryDataのうち、最初に見つかったもののインデックスを返す。
        /// </summary>
        /// <param name="nBackupFolderDataIndex"></param>
        /// <returns>
        /// 見つからないとき、入力が正常でないときには-1
        /// 見つかったときにはそのデータのインデックス
        /// </returns>
        unsafe private int GetNewestHistoryDataIndex(int nBackupFolderDataIndex)
        {
            // The reverse lookup of GetBackupFolderData. It takes a folder index and scans the
            // history list in order for the first entry with the same source path.
            int i;
            int iOrgFolderPathLength;
            char* pHead_OrgFolderPath, pHead_BackupFolderDataPath;
            char* pHeadIt_OrgFolderPath, pHeadIt_BackupFolderDataPath;
            char* pEnd_OrgFolderPath;
            HistoryData* pHistoryData = null;

            int nSize = m_p_cBackupSettings->getBackupFolderDataCount();

            // An out-of-range folder index returns -1 before any history is read.
            if (0 > nBackupFolderDataIndex || nBackupFolderDataIndex >= nSize)
            {
                return -1;
            }

            // The folder and its path are not checked for null here.
            BackupFolderData* clsBackupFolderData = m_p_cBackupSettings->getBackupFolderData(nBackupFolderDataIndex);

            int iHistoryDataCount = DeleteStateService.getInstance().getHistoryList()->getHistoryCount();

            int iRet = -1;

            for (i = 0; i < iHistoryDataCount; ++i)
            {
                pHistoryData = DeleteStateService.getInstance().getHistoryData(i);

                if(null == pHistoryData)
                {
                    continue;
                }

                pHead_OrgFolderPath = pHistoryData->getOrgFolderPath();

                if (null == pHead_OrgFolderPath)
                {
                    continue;
                }
                pEnd_OrgFolderPath = pHead_OrgFolderPath;
                while ((0 != pEnd_OrgFolderPath[0]))
                {
                    ++pEnd_OrgFolderPath;
                }
                iOrgFolderPathLength = (int)(pEnd_OrgFolderPath - pHead_OrgFolderPath);

                // History entries with an empty source path are skipped.
                if (0 >= iOrgFolderPathLength)
                {
                    continue;
                }

                // An empty folder path never matches, because every compared entry has a non-empty
                // source path, so its first character is greater than the folder's 0.
                pHead_BackupFolderDataPath = clsBackupFolderData->getBackupFolderPath();

                pHeadIt_OrgFolderPath = pHead_OrgFolderPath;
                pHeadIt_BackupFolderDataPath = pHead_BackupFolderDataPath;
                iRet = 0;
                while (true)
                {
                    if (pHeadIt_OrgFolderPath[0] < pHeadIt_BackupFolderDataPath[0])
                    {
                        iRet = -1;
                        break;
                    } else if(pHeadIt_OrgFolderPath[0] > pHeadIt_BackupFolderDataPath[0]){
                        iRet = 1;
                        break;
                    }
                    if(pHeadIt_OrgFolderPath[0] == 0 && pHeadIt_BackupFolderDataPath[0] == 0){
                        break;
                    }

                    ++pHeadIt_OrgFolderPath;
                    ++pHeadIt_BackupFolderDataPath;
                }
                if (0 != iRet)
                {
                    continue;
                }

                // Returns the first matching entry in history-list order.
                return i;
            }

            return -1;
        }

        /// <summary>
        /// バックアップ情報を表示
        /// </summary>
        unsafe private int dispScreen()
        {
            // bFlg is always true, so the overlay test below reduces to bReFreshFlg being false.
            bool bFlg = true;
            int iReturnCode = 0;

            /** 履歴対象数を取得 **/
            if (null != m_p_cRestoreHistoryList)
            {
                // The count recorded here is the baseline that the timer compares on later ticks.
                iBackupHistoryCount = DeleteStateService.getInstance().getHistoryList()->getHistoryCount();

                // -1 means no page has been shown yet. The first call that finds the list selects
                // page 0.
                if (-1 == iPageOffset)
                {
                    iPageOffset = 0;
                }
            }

            // bReFreshFlg is set by the timer path. The "取得中" overlay is shown only for refreshes
            // that did not come from the timer.
            if (bFlg != bReFreshFlg)
            {
                /** 取得中画面を表示 **/
                dispProcessingScreen("取得中", true);
                // Refresh paints the overlay immediately, before the display worker starts.
                this.Refresh();
            }

            /** マスタのバックアップ情報を表示する **/
            asyncAutobackupDisplay();

            // Always returns 0. The list itself is drawn later, when the display worker completes.
            iReturnCode = 0;

            return iReturnCode;
        }

        /// <summary>
        /// バックアップ状況2へ遷移（フィルタ指定）
        /// </summary>
        /// <param name="p_cHistoryData"></param>
        /// <param name="iFilteringStatusIndex"></param>
        unsafe private void openBackupState2Form(HistoryData* p_cHistoryData, int iFilteringStatusIndex)
        {
            // The detail form opens at this form's current position. The two handlers passed here
            // move this form back to the detail form's position when that form hides or closes.
            System.Drawing.Point pointLocation = this.Location;
            // The detail form is kept in m_p_cVisibleForm so releaseResources can close or hide
            // it.
            m_p_cVisibleForm = dispDeleteState2(p_cHistoryData, iFilteringStatusIndex, pointLocation, closedBackupState2Form, visibleChangedBackupState2Form);
        }

        /// <summary>
        /// バックアップ状況2へ遷移
        /// </summary>
        /// <param name="p_cHistoryData"></param>
        unsafe private void openBackupState2Form(HistoryData* p_cHistoryData)
        {
            openBackupState2Form(p_cHistoryData, 0);
        }
        /// <summary>
        /// 表示値の変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void visibleChangedBackup(object sender, EventArgs e)
        {
            VELRINIX.VELRINIXDeleteState2Form frm = null;
            int iReturnCode = 0;

            frm = null;
            frm = (VELRINIX.VELRINIXDeleteState2Form)sender;

            frm = null;
            iReturnCode = 0;
        }

        /// <summary>
        /// バックアップ状況2を表示
        /// </summary>
        /// <param name="p_cHistoryData"></param>
        /// <param name="iFilteringStatusIndex"></param>
        /// <param name="pointLocation"></param>
        /// <param name="closedHandler"></param>
        /// <param name="visibleChangedHandler"></param>
        /// <returns></returns>
        unsafe private VELRINIXDeleteState2Form dispDeleteState2(HistoryData* p_cHistoryData, int iFilteringStatusIndex,
            System.Drawing.Point pointLocation,
            FormClosedEventHandler closedHandler, EventHandler visibleChangedHandler)
        {
            // Mode '4' is what releaseResources checks to decide whether to close a visible detail
            // form instead of only hiding it.
            VELRINIX.VELRINIXDeleteState2Form frm = null;
            frm = null;

            /** 削除状況2へ遷移 **/
            frm = new VELRINIXDeleteState2Form(p_cHistoryData, '4');

            /** 以下のハンドラを定義 **/
            frm.Disposed += new System.EventHandler(disposedDeleteState2);
            // The caller's handlers are attached before disp() so they see the first visibility
            // change.
            if (null != closedHandler) frm.FormClosed += closedHandler;
            if (null != visibleChangedHandler) frm.VisibleChanged += visibleChangedHandler;

            // Attached after the caller's handler, so it runs after visibleChangedBackupState2Form
            // on every visibility change.
            frm.VisibleChanged += new System.EventHandler(visibleChangedBackup);

            /** 各値の引継ぎ **/
            frm.setLocation(pointLocation);
            // Settings and session objects are handed over one by one. The force-logout flag is
            // passed as a pointer, so both forms read the same flag.
            frm.setLoginData(m_p_cLoginData);
            frm.setBackupSettings(m_p_cBackupSettings);
            frm.setWidgetSettings(m_p_cWidgetSettings);
            frm.setNoticeSettings(m_p_cNoticeSettings);
            frm.setConnectSettings(m_p_cConnectSettings);
            frm.setClientData(m_p_cClientData);
            frm.setForceLogout(m_p_bForceLogout);
            frm.setBackupHistoryList(m_p_cBackupHistoryList);
            frm.setNotifyIcon(notifyIcon);
            frm.setFilteringStatusIndex(iFilteringStatusIndex);

            /** 表示処理 **/
            frm.disp();

            return frm;
        }

        /// <summary>
        /// バックアップ状況2を閉じたときの処理
        /// </summary>
        private void closedBackupState2Form(Object sender, FormClosedEventArgs e)
        {
            // Returns early once this form is disposed, because a detail form can close after its
            // parent.
            VELRINIXDeleteState2Form frm = null;

            if (this.IsDisposed)
            {
                return;
            }

            frm = null;
            frm = (VELRINIXDeleteState2Form)sender;

            // The location is synced and navigation handled only when this form is visible.
            if (true == this.Visible)
            {
                System.Drawing.Point newLocation = frm.Location;
                this.Location = newLocation;

                // 親フォームを閉じる指定があれば閉じる
                if (true == frm.getParentClose())
                {
                    // A non-zero open-form id closes this form and passes that id on. An id of
                    // zero calls closeSelf(true) instead.
                    if (0 != frm.getOpenFormId())
                    {
                        closeSelf(false, frm.getOpenFormId());
                    }
                    else
                    {
                        closeSelf(true);
                    }
                }
                else
                {
                    // Without a close request, this form reappears at the detail form's last
                    // position.
                    showSelf();
                }
            }

            // string.Compare without options is culture-sensitive, and two null ids compare as
            // equal.
            if (null != m_p_cVisibleForm)
            {
                // The reference is cleared only when the closed form is the one currently tracked,
                // compared by its client autobackup id.
                if (0 == string.Compare(frm.getClientAutobackupId(), ((VELRINIXDeleteState2Form)m_p_cVisibleForm).getClientAutobackupId()))
                {
                    m_p_cVisibleForm = null;
                }
            }

            frm = null;
            return;
        }

        /// <summary>
        /// 表示切替時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void visibleChangedBackupState2Form(Object sender, EventArgs e)
        {
            // Makes the same close-or-show choice as closedBackupState2Form. Unlike that handler,
            // it does not check this form's visibility and does not clear m_p_cVisibleForm.
            VELRINIXDeleteState2Form frm = null;

            if (this.IsDisposed)
            {
                return;
            }

            frm = null;
            frm = (VELRINIXDeleteState2Form)sender;

            // Reacts only when the detail form becomes hidden. It takes over its position, then
            // closes or reshows this form.
            if (false == frm.Visible)
            {
                // Copies the detail form's position before showing or closing this form, so the
                // switch does not move the window.
                System.Drawing.Point newLocation = frm.Location;
                this.Location = newLocation;

                // 親フォームを閉じる指定があれば閉じる
                if (true == frm.getParentClose())
                {
                    if (0 != frm.getOpenFormId())
                    {
                        closeSelf(false, frm.getOpenFormId());
                    }
                    else
                    {
                        closeSelf(true);
                    }
                }
                else
                {
                    showSelf();
                }
            }

            frm = null;
            return;
        }

        /// <summary>
        /// ツールチップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        unsafe private void ToolTipMouseOver(object sender, EventArgs e)
        {
            // The sender must be a VELRINIXLabel, or the cast below throws.
            if (null != clsTargetTip)
            {
                clsTargetTip.Dispose();
                clsTargetTip = null;
            }

            // The label whose text the tooltip will show.
            VELRINIXLabel p_cLabel = (VELRINIXLabel)sender;
            // A new tooltip is created on each hover, and the previous one is disposed above, so
            // only one is ever alive.
            clsTargetTip = new ToolTip();

            if (null == clsTargetTip)
            {
                return;
            }

            // The tooltip shows the label's own full text.
            clsTargetTip.SetToolTip(p_cLabel, p_cLabel.Text);

            // 再描画
            this.Refresh();

            return;
        }

        /// <summary>
        /// 前ページ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        unsafe private void btnListPrev_Click(object sender, EventArgs e)
        {
            int iReturnCode;

            // Paging does nothing when the whole history fits in one page of 100 entries, or when
            // no page lies in that direction.
            if (null == DeleteStateService.getInstance().getHistoryList() || 100 > DeleteStateService.getInstance().getHistoryList()->getHistoryCount() || 0 >= iPageOffset)
            {
                return;
            }

            // Example: with 350 entries, moving from page 2 goes to page 1. Page 0 does not move
            // back.
            --iPageOffset;

            //表示中だけ
            dispProcessingScreen("取得中", true);
            this.Refresh();

            asyncAutobackupDisplay();
            return;
        }

        /// <summary>
        /// 次ページ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        unsafe private void btnListNext_Click(object sender, EventArgs e)
        {
            int iReturnCode;

            // The last page index is (count - 1) / 100. Example: 250 entries give last page 2, so
            // Next does nothing on page 2, and exactly 100 entries give last page 0.
            if (null == DeleteStateService.getInstance().getHistoryList() || 100 > DeleteStateService.getInstance().getHistoryList()->getHistoryCount()
                || (DeleteStateService.getInstance().getHistoryList()->getHistoryCount() - 1) / 100 <= iPageOffset)
            {
                return;
            }

            // The offset changes before the worker starts, and the worker's completion reads the
            // new value.
            ++iPageOffset;

            //表示中だけ
            dispProcessingScreen("取得中", true);
            this.Refresh();

            asyncAutobackupDisplay();
            return;
        }
        /// <summary>
        /// 自動バックアップ履歴ページ送りの非同期処理を開始
        /// </summary>
        private void asyncAutobackupDisplay()
        {
            // A request made while the worker runs is dropped. A page change made before the
            // running worker completes is still drawn, because completion reads iPageOffset then.
            if (bwAutobackupHistoryDisp.IsBusy)
            {   //既に実行中
                return;
            }

            // 非同期での処理を開始します
            bwAutobackupHistoryDisp.RunWorkerAsync();
            return;
        }

        /// <summary>
        /// 表示前に待機する
        /// </summary>
        private void bwAutobackupHistoryDisplay_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // A fixed 100 ms pause on the worker thread. The completion handler then draws the
            // page on the UI thread.
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>
        /// マスタのバックアップ情報を取得中の状態を更新する
        /// </summary>
        private void bwAutobackupHistoryDisplay_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            return;
        }

        /// <summary>
        /// マスタのバックアップ情報を取得完了したとき
        /// </summary>
        unsafe private void bwAutobackupHistoryDisplay_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Returns early if the form was disposed during the 100 ms wait.
            if (true == this.IsDisposed)
            {
                return;
            }

            int iReturnCode = 0;
            if (null != e.Error)
            {
                // A non-numeric error message makes Convert.ToInt32 throw FormatException here.
                iReturnCode = System.Convert.ToInt32(e.Error.Message);
            }
            else
            {
                // A cancelled run leaves the code at 0, so the handler returns without drawing or
                // showing an error.
                if (false == e.Cancelled)
                {
                    // Draws the page given by iPageOffset as it stands when the worker completes,
                    // not when it started.
                    iReturnCode = dispScreen2(iPageOffset);
                }
                if (0 == iReturnCode)
                {
                    return;
                }
            }

            if (9006 != iReturnCode ||
                true != *m_p_bForceLogout)
            {
                VELRINIX.VELRINIXCommon.displayError(iReturnCode);
            }

            if (9006 == iReturnCode)
            {
                closeSelf(true, 5);
            }
            else if (1132 == iReturnCode)
            {
                closeSelf(true, 5);
            }
            else if (1133 == iReturnCode)
            {
                closeSelf(true, 5);
            }
        }

        //update evenet
        public void updateDeleteHistoryHandle()
        {
            // saveEvents may fire off the UI thread, so drawing is marshalled with Invoke. Invoke
            // blocks the caller until the draw finishes, and it throws if the window handle does
            // not exist.
            this.Invoke(new VELRINIXDeleteStateFormRenderHandler(dispScreenHandle), new object[] { iPageOffset });
        }
        /// <summary>
        /// Draws page i directly with dispScreen2, without the overlay or the display worker. Its
        /// return code is not acted on here.
        /// </summary>
        public void dispScreenHandle(int i)
        {
            int result = dispScreen2(i);
        }

        /** Dispose用に追加 **/

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed resources and the service subscription are released only on explicit
            // disposal. The finalizer path only calls the base.
            if (disposing)
            {
                // The finally block makes sure base.Dispose(true) runs even if releaseResources
                // throws.
                try
                {
                    this.releaseResources();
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
        /** Dispose用に追加 ここまで **/
    }
}
