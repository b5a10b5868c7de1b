/*
 * Shows a paged list of restore history entries and keeps their statuses current while the screen
 * is in use. Each time the form becomes visible, bwRestoreHistory runs on a worker thread. It
 * marks history entries that are still '0' but not running as '2' with error '9', then saves the
 * list. Its completion handler calls dispScreen, which starts bwRestoreHistoryDisp; that worker's
 * completion draws the page through dispScreen2. A one-second timer polls the 100 rows of the
 * current page and redraws through the same path. iPageOffset, iRestoreHistoryCount and
 * bReFreshFlg are shared by these handlers, and worker failures travel back to the UI thread as
 * numeric exception messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>復元状態画面クラス。</summary>
    public partial class VELRINIXRestoreStateForm : VELRINIXExForm
    {
        #region Model
        /// <summary>復元状態リスト。</summary>
        private char[] m_p_chStatusList = null;

        #endregion
        #region View
        private System.Windows.Forms.Panel pnlHistoryList;
        /// <summary>
        /// Worker started by asyncLoadRestoreHistory; its DoWork reconciles and saves the history
        /// list, and its completion handler triggers the page display.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwRestoreHistory;
        private System.Windows.Forms.Button btnRestoreState;
        private System.Windows.Forms.Button btnBackupState;
        private System.Windows.Forms.Button btnDeleteState;
        private System.Windows.Forms.Panel pnlRowHeader;
        private System.Windows.Forms.Label lblHeaderStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Runs on the UI thread once per second; it is enabled in Load and disabled in FormClosed.
        /// </summary>
        private System.Windows.Forms.Timer tmrCheckRestore;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Holds at most one hover tooltip at a time; ToolTipMouseOver replaces it and appl
        /// disposes it.
        /// </summary>
        private System.Windows.Forms.ToolTip clsTargetTip = null;
        public Label lblPageSeparator;
        public Label lblLastPage;
        public Label lblCurrentPage;
        private VELRINIXImageButton btnListPrev;
        private VELRINIXImageButton btnListNext;
        /// <summary>
        /// Second worker whose DoWork only waits, so that the "取得中" screen painted before it starts
        /// stays on screen before dispScreen2 runs in its completion handler.
        /// </summary>
        private BackgroundWorker bwRestoreHistoryDisp;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Private-Member
        /// <summary>ページインデックス</summary>
        private Int32 iPageOffset = -1;
        /// <summary>復元処理リスト件数</summary>
        private Int32 iRestoreHistoryCount = 0;

        /// <summary>
        /// True while a redraw is driven by the timer; dispScreen skips the "取得中" overlay in that
        /// case so that polling does not flash it every second.
        /// </summary>
        private bool bReFreshFlg = false;
        #endregion

        /// <summary>コンストラクタ。</summary>
        public VELRINIXRestoreStateForm()
            : base()
        {
            // Must run first, because the paging buttons assigned below are created inside
            // InitializeComponent.
            this.InitializeComponent();

            this.m_iFormGroup = 1;

            // 画像の設定
            this.btnListPrev.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png"));
            // The designer leaves ImageNormal and ImageHover null; here they are loaded from
            // embedded manifest resources, giving each paging button a normal image and a hover
            // image.
            this.btnListPrev.ImageHover = new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png"));
            this.btnListNext.ImageNormal = new Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png"));
            this.btnListNext.ImageHover = new Bitmap(
                System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png"));
        }

        /// <summary>終了処理。</summary>
        private void appl()
        {
            // 子ウィンドウが表示されている場合
            if (null != this.m_p_cVisibleForm && this.m_p_cVisibleForm.Visible)
            {
                // The child form is closed when its getMode returns '4' and only hidden otherwise;
                // the reference is dropped either way so that the later handlers do not act on it
                // again.
                if ('4' == ((VELRINIXRestoreState2Form)this.m_p_cVisibleForm).getMode())
                {
                    this.m_p_cVisibleForm.closeSelf();
                }
                else
                {
                    this.m_p_cVisibleForm.hideSelf();
                }

                this.m_p_cVisibleForm = null;
            }

            // 領域開放
            if (null != this.clsTargetTip)
            {
                // The tooltip is disposed explicitly because it is created without a container, so
                // components.Dispose below does not reach it.
                this.clsTargetTip.Dispose();
                this.clsTargetTip = null;
            }

            if (null != this.m_p_chStatusList)
            {
                this.m_p_chStatusList = null;
                this.m_p_chStatusList = null;
            }

            // components owns the timer and toolTip1, so disposing it stops and releases both.
            if (null != this.components)
            {
                this.components.Dispose();
            }
        }

        /// <summary>初期化処理。</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXRestoreStateForm));
            this.pnlHistoryList = new System.Windows.Forms.Panel();
            this.bwRestoreHistory = new System.ComponentModel.BackgroundWorker();
            this.btnRestoreState = new System.Windows.Forms.Button();
            this.btnBackupState = new System.Windows.Forms.Button();
            this.btnDeleteState = new System.Windows.Forms.Button();
            this.pnlRowHeader = new System.Windows.Forms.Panel();
            this.lblHeaderStatus = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tmrCheckRestore = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblPageSeparator = new System.Windows.Forms.Label();
            this.lblLastPage = new System.Windows.Forms.Label();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.btnListPrev = new VELRINIXImageButton();
            this.btnListNext = new VELRINIXImageButton();
            this.bwRestoreHistoryDisp = new System.ComponentModel.BackgroundWorker();
            this.pnlRowHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHistoryList
            // 
            this.pnlHistoryList.AutoScroll = true;
            this.pnlHistoryList.Location = new System.Drawing.Point(20, 69);
            this.pnlHistoryList.Name = "pnlHistoryList";
            this.pnlHistoryList.Size = new System.Drawing.Size(766, 410);
            this.pnlHistoryList.TabIndex = 8;
            // 
            // bwRestoreHistory
            // 
            this.bwRestoreHistory.WorkerReportsProgress = true;
            this.bwRestoreHistory.WorkerSupportsCancellation = true;
            this.bwRestoreHistory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRestoreHistory_DoWork);
            this.bwRestoreHistory.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwRestoreHistory_ProgressChanged);
            this.bwRestoreHistory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRestoreHistory_RunWorkerCompleted);
            // 
            // btnRestoreState
            // 
            this.btnRestoreState.BackColor = System.Drawing.Color.Transparent;
            this.btnRestoreState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabActive.backgroundImage")));
            this.btnRestoreState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRestoreState.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRestoreState.FlatAppearance.BorderSize = 0;
            this.btnRestoreState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRestoreState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRestoreState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestoreState.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)))
                                        ;
            this.btnRestoreState.ForeColor = System.Drawing.Color.White;
            this.btnRestoreState.Location = new System.Drawing.Point(278, 0);
            this.btnRestoreState.Margin = new System.Windows.Forms.Padding(0);
            this.btnRestoreState.Name = "btnRestoreState";
            this.btnRestoreState.Size = new System.Drawing.Size(278, 39);
            this.btnRestoreState.TabIndex = 58;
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
            this.btnBackupState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackupState.FlatAppearance.BorderSize = 0;
            this.btnBackupState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackupState.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)))
                                       ;
            this.btnBackupState.ForeColor = System.Drawing.Color.White;
            this.btnBackupState.Location = new System.Drawing.Point(0, 0);
            this.btnBackupState.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackupState.Name = "btnBackupState";
            this.btnBackupState.Size = new System.Drawing.Size(278, 39);
            this.btnBackupState.TabIndex = 56;
            this.btnBackupState.TabStop = false;
            this.btnBackupState.Text = "バックアップ状況";
            this.btnBackupState.UseVisualStyleBackColor = false;
            this.btnBackupState.Click += new System.EventHandler(this.btnBackupState_Click);
            // 
            // btnDeleteState
            // 
            this.btnDeleteState.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabInactive.backgroundImage")));
            this.btnDeleteState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteState.FlatAppearance.BorderSize = 0;
            this.btnDeleteState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteState.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)))
                                       ;
            this.btnDeleteState.ForeColor = System.Drawing.Color.White;
            this.btnDeleteState.Location = new System.Drawing.Point(556, 0);
            this.btnDeleteState.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteState.Name = "btnDeleteState";
            this.btnDeleteState.Size = new System.Drawing.Size(278, 39);
            this.btnDeleteState.TabIndex = 56;
            this.btnDeleteState.TabStop = false;
            this.btnDeleteState.Text = "削除状況";
            this.btnDeleteState.UseVisualStyleBackColor = false;
            this.btnDeleteState.Click += new System.EventHandler(this.btnDeleteState_Click);
            // 
            // pnlRowHeader
            // 
            this.pnlRowHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242))))
                                          );
            this.pnlRowHeader.Controls.Add(this.lblHeaderStatus);
            this.pnlRowHeader.Controls.Add(this.label4);
            this.pnlRowHeader.Controls.Add(this.label3);
            this.pnlRowHeader.Controls.Add(this.label1);
            this.pnlRowHeader.Controls.Add(this.label2);
            this.pnlRowHeader.Location = new System.Drawing.Point(20, 50);
            this.pnlRowHeader.Name = "pnlRowHeader";
            this.pnlRowHeader.Size = new System.Drawing.Size(766, 20);
            this.pnlRowHeader.TabIndex = 60;
            // 
            // lblHeaderStatus
            // 
            this.lblHeaderStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeaderStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblHeaderStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)))
                                        ;
            this.lblHeaderStatus.Location = new System.Drawing.Point(548, 0);
            this.lblHeaderStatus.Name = "lblHeaderStatus";
            this.lblHeaderStatus.Size = new System.Drawing.Size(218, 20);
            this.lblHeaderStatus.TabIndex = 6;
            this.lblHeaderStatus.Text = "ステータス";
            this.lblHeaderStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)))
                               ;
            this.label4.Location = new System.Drawing.Point(353, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(196, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "復元先";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)))
                               ;
            this.label3.Location = new System.Drawing.Point(158, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(196, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "復元元";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)))
                               ;
            this.label1.Location = new System.Drawing.Point(79, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "終了日時";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)))
                               ;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "開始日時";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrCheckRestore
            // 
            this.tmrCheckRestore.Interval = 1000;
            this.tmrCheckRestore.Tick += new System.EventHandler(this.tmrCheckRestore_Tick);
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
            this.lblPageSeparator.Location = new System.Drawing.Point(673, 490);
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
            this.lblLastPage.Location = new System.Drawing.Point(696, 490);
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
            this.lblCurrentPage.Location = new System.Drawing.Point(638, 490);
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
            this.btnListPrev.TabIndex = 66;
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
            this.btnListNext.TabIndex = 67;
            this.btnListNext.UseVisualStyleBackColor = false;
            this.btnListNext.Click += new System.EventHandler(this.btnListNext_Click);
            // 
            // bwRestoreHistoryDisp
            // 
            this.bwRestoreHistoryDisp.WorkerReportsProgress = true;
            this.bwRestoreHistoryDisp.WorkerSupportsCancellation = true;
            this.bwRestoreHistoryDisp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRestoreHistoryDisplay_DoWork);
            this.bwRestoreHistoryDisp.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwRestoreHistoryDisplay_ProgressChanged);
            this.bwRestoreHistoryDisp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRestoreHistoryDisplay_RunWorkerCompleted);
            // 
            // VELRINIXRestoreStateForm
            // 
            this.ClientSize = new System.Drawing.Size(834, 520);
            this.Controls.Add(this.pnlRowHeader);
            this.Controls.Add(this.btnListPrev);
            this.Controls.Add(this.lblCurrentPage);
            this.Controls.Add(this.btnListNext);
            this.Controls.Add(this.lblPageSeparator);
            this.Controls.Add(this.lblLastPage);
            this.Controls.Add(this.btnRestoreState);
            this.Controls.Add(this.btnBackupState);
            this.Controls.Add(this.btnDeleteState);
            this.Controls.Add(this.pnlHistoryList);
            this.Name = "VELRINIXRestoreStateForm";
            this.ShowIcon = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXRestoreStateForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXRestoreStateForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXRestoreStateForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.VELRINIXRestoreStateForm_visibleChanged);
            this.pnlRowHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // --------------------
        // イベント
        // --------------------
        /// <summary>
        /// ロード時イベント処理。復元状態画面のロード時に呼ばれる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VELRINIXRestoreStateForm_Load(object sender, EventArgs e)
        {
            // 非同期処理中であればキャンセル
            if (null != this.bwRestoreHistory && this.bwRestoreHistory.IsBusy == true)
            {
                // A reload still running from an earlier showing is cancelled before the timer
                // starts polling.
                this.bwRestoreHistory.CancelAsync();
            }

            // The timer starts polling here, but each tick returns at once while m_p_chStatusList
            // is null.
            this.tmrCheckRestore.Enabled = true;

            // ヘッダのサイズ調整
            System.Drawing.Size headerSize = new Size(this.pnlRowHeader.Width - NativeMethods.GetSystemMetrics(NativeMethods.SM_CXVSCROLL),
                this.pnlRowHeader.Height);
            // Narrows the header by the system vertical scrollbar width so that its columns line
            // up with the rows of the auto-scrolling list panel below it. For example, with a 17
            // px scrollbar the width of 766 becomes 749.
            this.pnlRowHeader.Size = headerSize;

            // ヘッダーステータスのサイズ調整
            Size headerStatusSize = new Size(
                this.lblHeaderStatus.Width - NativeMethods.GetSystemMetrics(NativeMethods.SM_CXVSCROLL), this.lblHeaderStatus.Height
            );
            // Only the last column absorbs the reduction; with the same 17 px the status column of
            // 218 becomes 201, while the other columns keep their designer widths.
            this.lblHeaderStatus.Size = headerStatusSize;
        }

        /// <summary>FormClosed時イベント。</summary>
        private void VELRINIXRestoreStateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (null != this.tmrCheckRestore && this.tmrCheckRestore.Enabled)
            {
                // The timer is stopped before cancellation so that no further tick can start a
                // redraw on a closing form.
                this.tmrCheckRestore.Enabled = false;
            }

            // 非同期処理中であればキャンセル
            if (null != this.bwRestoreHistory && this.bwRestoreHistory.IsBusy == true)
            {
                // CancelAsync only sets CancellationPending. DoWork checks it once, at its start,
                // and a cancelled completion calls closeSelf(false).
                this.bwRestoreHistory.CancelAsync();
            }
        }

        /// <summary>
        /// 画面を表示するごとに再読込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VELRINIXRestoreStateForm_visibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form is hidden, so the reload runs only on the
            // transition to visible.
            if (this.Visible == true)
            {
                // 非同期処理開始
                this.asyncLoadRestoreHistory();
            }
        }

        /// <summary>「バックアップ状況」ボタンクリック時イベント。</summary>
        private void btnBackupState_Click(object sender, EventArgs e)
        {
            // Passes the backup status screen number with false to closeSelf; the same call
            // pattern is used for the delete status tab.
            this.closeSelf(false, (char)VELRINIXCommon.SCR_NUM.NUM_BACKUP_STATE);
        }

        /// <summary>「削除状況」ボタンクリック時イベント。</summary>
        private void btnDeleteState_Click(object sender, EventArgs e)
        {
            this.closeSelf(false, (char)VELRINIXCommon.SCR_NUM.NUM_DELETRE_STATE);
        }

        /// <summary>「復元状況」ボタンクリック時イベント。</summary>
        private void btnRestoreState_Click(object sender, EventArgs e)
        {
            // 何もしない
        }

        /// <summary>復元状態詳細ボタンクリック時イベント。</summary>
        private unsafe void btnDetail_Click(object sender, EventArgs e)
        {
            // インデックス
            Int32 iIndex = 0;
            // The button's Tag holds the row's position within the current page.
            Int32 iTag = 0;

            iTag = (Int32)((Button)sender).Tag;
            // Rows are paged 100 at a time, so the list index is page times 100 plus the row. For
            // example, page 2, row 5 gives 205.
            iIndex = this.iPageOffset * 100;
            iIndex = iIndex + iTag;

            // The detail form is opened before this form hides; the detail form's closed and
            // visible-changed events are routed back to closedRestoreState2Form and
            // visibleChangedRestoreState2Form.
            this.openRestoreState2Form(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iIndex));

            // 自画面を隠す
            this.hideSelf();
        }

        /// <summary>復元処理管理情報ポーリング用タイマー時処理。</summary>
        private unsafe void tmrCheckRestore_Tick(object sender, EventArgs e)
        {
            // 履歴インデックス
            Int32 iHistoryIndex = 0;
            // 復元ID
            char* p_chRestoreId = null;
            // 復元実行状態
            char cExecState = '\0';
            // 復元先端末名
            char* p_chDestName = null;
            char* p_chEnd = null;
            // 更新有無
            bool bUpdated = false;

            // 主処理内リターン値
            Int32 iRetMain;

            // 件数
            Int32 iCount = 0;

            // インデックス
            Int32 iIndexCount = 0;

            // 復元処理状態チェック
            if (null == this.m_p_chStatusList)
            {
                // Nothing is polled until the per-row status list exists.
                return;
            }

            // 件数チェック
            iCount = VELRINIXCommon.getHistoryCount(this.m_p_cRestoreHistoryList);
            // If the number of history entries differs from the count recorded by the last
            // dispScreen, the page is rebuilt from the first page instead of checking rows.
            if (this.iRestoreHistoryCount != iCount)
            {
                // Set before dispScreen so that the timer-driven redraw skips the "取得中" overlay;
                // it is cleared again once dispScreen returns 0.
                this.bReFreshFlg = true;

                // インデックスのクリア
                this.iPageOffset = -1;

                // 成否判定
                if (0 == (iRetMain = this.dispScreen()))
                {
                    this.bReFreshFlg = false;
                    return;
                }
            }
            else
            {
                // 件数分ループ
                for (iIndexCount = 0; iIndexCount < 100; iIndexCount++)
                {
                    // Reset for each row so that values from the previous row are never reused.
                    p_chRestoreId = null;
                    cExecState = '\0';

                    // 処理中のものを探す
                    if ('0' != this.m_p_chStatusList[iIndexCount])
                    {
                        // Only rows whose per-row status is '0' are checked; all other rows
                        // already have a final status.
                        continue;
                    }

                    // インデックスを算出
                    iHistoryIndex = this.iPageOffset * 100;
                    iHistoryIndex = iHistoryIndex + iIndexCount;

                    // The restore ID is read from the history entry at the page-adjusted index,
                    // not from the row position alone.
                    p_chRestoreId = VELRINIXCommon.getRestoreId(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iHistoryIndex));

                    cExecState = this.m_p_cRestoreManagement.checkExecRestore(p_chRestoreId);
                    // '0' from checkExecRestore is the same value that DoWork treats as "not
                    // running", so the entry has finished and needs a final status.
                    if ('0' == cExecState)
                    {
                        p_chDestName = VELRINIXCommon.getRestoreDestName(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iHistoryIndex));
                        p_chEnd = p_chDestName;

                        // Scans the destination name up to its terminating NUL to get its length
                        // without building a string.
                        while (*p_chEnd != 0)
                        {
                            p_chEnd++;
                        }
                        // The entry counts as '1' only when a destination name exists and no error
                        // code has been set. In every other case it becomes '2'.
                        Int32 iNameLength = (Int32)(p_chEnd - p_chDestName);
                        // 復元先端末名を判別し、結果フラグを設定する
                        if (iNameLength > 0 && '\0' == VELRINIXCommon.getErrorCode(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iHistoryIndex)))
                        {
                            //「正常終了」を設定
                            VELRINIXCommon.setStatus(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iHistoryIndex), '1');
                        }
                        else
                        {
                            // 「異常終了」を設定
                            VELRINIXCommon.setStatus(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iHistoryIndex), '2');

                            // An error code that is already set is kept; '9' is filled in only
                            // when the entry failed without one.
                            if ('\0' == VELRINIXCommon.getErrorCode(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iHistoryIndex)))
                            {
                                VELRINIXCommon.setErrorCode(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iHistoryIndex), '9');
                            }
                        }

                        // Set once any row changes; without it the tick returns without a redraw.
                        bUpdated = true;
                    }
                }

                if (false == bUpdated)
                {
                    // No row finished during this tick, so the screen is left as it is.
                    return;
                }

                this.bReFreshFlg = true;

                // 成否判定
                if (0 == (iRetMain = this.dispScreen()))
                {
                    this.bReFreshFlg = false;
                    return;
                }
            }

            // 一度権限なくしてからエラーが発生するとエラーメッセージダイアログを表示して固まる
            // 無限ループ回避のため強制ログアウト中は表示しない
            //
            if ((9006 != iRetMain) || (1 != *(byte*)this.m_p_bForceLogout))
            {
                // The error dialog is skipped only when the code is 9006 and the forced-logout
                // byte is 1, so that a repeat permission error during logout does not block in the
                // dialog.
                VELRINIXCommon.displayError(iRetMain);
            }

            if (9006 == iRetMain)
            {
                // The codes 9006, 1132 and 1133 each close this form with true and the login
                // screen number.
                this.closeSelf(true, (char)VELRINIXCommon.SCR_NUM.NUM_LOGIN);
            }
            else if (1132 == iRetMain)
            {
                this.closeSelf(true, (char)VELRINIXCommon.SCR_NUM.NUM_LOGIN);
            }
            else if (1133 == iRetMain)
            {
                this.closeSelf(true, (char)VELRINIXCommon.SCR_NUM.NUM_LOGIN);
            }

            return;
        }

        /// <summary>復元処理非同期処理のDoWork時イベント。</summary>
        private unsafe void bwRestoreHistory_DoWork(object sender, DoWorkEventArgs e)
        {
            //戻り値
            Int32 iRet;

            //ワーカースレッド
            BackgroundWorker clsWorker = null;

            //更新有無
            bool bUpdated = false;

            // Covers the whole history list, not just the current page, because stale entries can
            // sit on any page.
            Int32 iIndex = 0;

            iRet = 0;
            clsWorker = null;

            // ワーカースレッドの取得
            clsWorker = (BackgroundWorker)sender;

            // キャンセルチェック
            if (true == clsWorker.CancellationPending)
            {
                //キャンセル
                e.Cancel = true;
                // Cancellation is checked only once, before the loop, so a cancel requested later
                // does not stop the scan or the save.
                return;
            }

            // 実行されていない復元中の履歴を異常終了へ
            for (iIndex = 0; iIndex < VELRINIXCommon.getHistoryCount(this.m_p_cRestoreHistoryList); ++iIndex)
            {
                // ステータスチェック
                if ('0' != VELRINIXCommon.getStatus(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iIndex)))
                {
                    // 復元中でなければ次へ
                    continue;
                }
                // Skips entries that checkExecRestore reports as still running; only entries that
                // are '0' but not running are changed.
                if ('0' != this.m_p_cRestoreManagement.checkExecRestore(VELRINIXCommon.getRestoreId(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iIndex))))
                {
                    // 実行中であれば次へ
                    continue;
                }

                // ステータスを異常終了にセット
                VELRINIXCommon.setStatus(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iIndex), '2');

                // エラー種別をセット
                VELRINIXCommon.setErrorCode(VELRINIXCommon.getHistoryData(this.m_p_cRestoreHistoryList, iIndex), '9');

                // The list is saved only when at least one entry changed, which avoids a write on
                // every showing.
                bUpdated = true;

            }

             // 復元状態が更新されていたら保存
             if (true == bUpdated)
             {
                 // saveHistoryList is given the user ID taken from the login data.
                 iRet = VELRINIXCommon.saveHistoryList(this.m_p_cRestoreHistoryList, VELRINIXCommon.getUserId(this.m_p_cLoginData));
                 if (0 != iRet)
                 {
                     // A nonzero save result is carried to RunWorkerCompleted as the exception
                     // message. For example, 1132 becomes "1132" and is parsed back into 1132
                     // there.
                     throw new Exception(Convert.ToString(iRet));
                 }
             }

            iRet = 0;

        }

        /// <summary>復元一覧非同期処理の進行状況イベント。</summary>
        private void bwRestoreHistory_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //キャンセルされていたら以降の処理は行わない。
            if (true == this.IsDisposed)
            {
                // Only checks for disposal; this handler makes no changes to the screen.
                return;
            }
        }

        /// <summary>復元一覧非同期処理の処理終了イベント。</summary>
        private unsafe void bwRestoreHistory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Int32 iRetMain;

            // Windowがクローズされていたら以降の処理を行うと例外発生するので処理終了
            if (true == this.IsDisposed)
            {
                // The worker can finish after the form is disposed, and touching controls then
                // would throw.
                return;
            }
            
            iRetMain = 0;


            //エラー変換
            if (null != e.Error)
            {
                // Recovers the numeric code thrown in DoWork. Any other exception whose message is
                // not a number would make this conversion throw.
                iRetMain = Convert.ToInt32(e.Error.Message);
            }
            else
            {

                // キャンセルされていたら画面を閉じて終了
                if (true == e.Cancelled)
                {
                    // A cancelled load closes the form instead of displaying a stale list.
                    this.closeSelf(false);
                    return;
                }

                // 成否判定
                if (0 == (iRetMain = this.dispScreen()))
                {
                    // 0 means the display worker was started, and its own completion handler
                    // reports any error.
                    return;
                }
            }

            // 一度権限なくしてからエラーが発生するとエラーメッセージダイアログを表示して固まる
            // 無限ループ回避のため強制ログアウト中は表示しない
            //
            if ((9006 != iRetMain) || (1 != *(byte*)this.m_p_bForceLogout))
            {
                VELRINIXCommon.displayError(iRetMain);
            }

            if (9006 == iRetMain)
            {
                this.closeSelf(true, (char)VELRINIXCommon.SCR_NUM.NUM_LOGIN);
            }
            else if (1132 == iRetMain)
            {
                this.closeSelf(true, (char)VELRINIXCommon.SCR_NUM.NUM_LOGIN);
            }
            else if (1133 == iRetMain)
            {
                this.closeSelf(true, (char)VELRINIXCommon.SCR_NUM.NUM_LOGIN);
            }

        }

        /// <summary>復元状態非同期処理を開始する。</summary>
        private void asyncLoadRestoreHistory()
        {
            //非同期処理中であれば終了
            if (this.bwRestoreHistory.IsBusy == true)
            {
                // A second showing while a load is running does not queue another load.
                return;
            }

            // 非同期処理開始
            this.bwRestoreHistory.RunWorkerAsync();
        }

        /// <summary>画面表示処理</summary>
        private unsafe Int32 dispScreen()
        {
            Int32 iRetMain = 0;

            bool bRefresh = true;
            
            if (null != this.m_p_cRestoreHistoryList)
            {
                this.iRestoreHistoryCount = VELRINIXCommon.getHistoryCount(this.m_p_cRestoreHistoryList);

                // -1 means no page has been chosen yet; the first display, or a count change
                // detected by the timer, starts on page 0.
                if (-1 == this.iPageOffset)
                {
                    this.iPageOffset = 0;
                }
            }


            // bRefresh is true, so the overlay is drawn only when bReFreshFlg is false, that is,
            // for loads that were not started by the timer.
            if (bRefresh != this.bReFreshFlg)
            {
                // 呼出先処理で取得中のメッセージを表示するが
                // 非同期処理の場合、直ぐ次の処理が動くので呼出先の取得中を飛ばして
                // 元の表示が先に表示されてしまうため先に表示する
                this.dispProcessingScreen("取得中", true);
                // Refresh paints at once, so the overlay is visible before control returns to the
                // message loop.
                this.Refresh();
            }

            // 表示非同期実行
            this.asyncRestoreHistoryDisplay();

            // The shown code always returns 0; errors from the page drawing are reported later by
            // the display worker's completion handler.
            iRetMain = 0;

            return iRetMain;
        }

        /// <summary>復元状態詳細画面を開く。</summary>
        /// <param name="p_cHistoryData">選択した履歴情報。</param>
        private unsafe void openRestoreState2Form(HistoryData* p_cHistoryData)
        {            
            // The detail form is opened at this form's position, so the two screens appear in the
            // same place.
            Point curPoint = this.Location;
            // The returned form is kept in m_p_cVisibleForm so that appl and
            // closedRestoreState2Form can find it later.
            this.m_p_cVisibleForm = this.m_p_cRestoreManagement.dispRestore(p_cHistoryData, 
                curPoint, 
                new FormClosedEventHandler(this.closedRestoreState2Form),
                new EventHandler(this.visibleChangedRestoreState2Form));
        }

        /// <summary>復元状態詳細ウィンドウ終了時イベント。</summary>
        private void closedRestoreState2Form(object sender, FormClosedEventArgs e)
        {
            //送信元フォーム
            VELRINIXRestoreState2Form clsForm = null;

            if (true == this.IsDisposed)
            {
                // The child can close after this form has been disposed, for example during appl.
                return;
            }
            
            Point curPoint;
            Int32 iCompare = 0;

            clsForm = null;

            //送信元フォームの取得
            clsForm = (VELRINIXRestoreState2Form)sender;

            // Position and navigation are applied only while this form is visible; otherwise the
            // handler only clears the child reference below.
            if (true == this.Visible)
            {
            
                //現位置設定
                curPoint = clsForm.Location;
                // This form takes over the child's position so that the window does not jump when
                // control returns.
                this.Location = curPoint;

                //クローズ設定「子フォームで発生した」
                if (true == clsForm.getParentClose())
                {
                    // A nonzero form ID from the child is forwarded to closeSelf(false, id); zero
                    // closes with closeSelf(true).
                    if (0 != clsForm.getOpenFormId())
                    {
                        this.closeSelf(false, clsForm.getOpenFormId());
                    }
                    else
                    {
                        //親をクローズ
                        this.closeSelf(true);
                    }
                }
                else
                {
                    //自身を表示
                    this.showSelf();
                }
            }

            // 表示中の子フォームが閉じたフォームと同じであれば参照を外す
            if (!(null == this.m_p_cVisibleForm) && (0 == (iCompare = String.Compare(clsForm.getClientRestoreId(), ((VELRINIXRestoreState2Form)this.m_p_cVisibleForm).getClientRestoreId()))))
            {
                // The reference is cleared only when the closed form has the same client restore
                // ID as the form being tracked, so closing a different detail form leaves it in
                // place.
                this.m_p_cVisibleForm = null;
            }


            clsForm = null;
        }

        /// <summary>復元状態詳細ウィンドウ表示状態変化時イベント。</summary>
        /// <remarks>復元状態詳細ウィンドウが非表示状態となった場合に発動する</remarks>
        private void visibleChangedRestoreState2Form(object sender, EventArgs e)
        {
            //送信元フォーム
            VELRINIXRestoreState2Form clsForm = null;

            if (true == this.IsDisposed)
            {
                // The same disposal guard as in the closed handler, because the child's visibility
                // can change after this form is gone.
                return;
            }

            Point curPoint;

            clsForm = null;

            //送信元フォームの取得
            clsForm = (VELRINIXRestoreState2Form)sender;

            // Acts only when the child becomes hidden; becoming visible needs no response here.
            if (false == clsForm.Visible)
            {
                //現位置設定
                curPoint = clsForm.Location;
                this.Location = curPoint;

                //クローズ設定「子フォームで発生した」
                if (true == clsForm.getParentClose())
                {
                    //親をクローズ
                    if (0 != clsForm.getOpenFormId())
                    {
                        // Same routing as in the closed handler: a nonzero ID goes to
                        // closeSelf(false, id) and zero to closeSelf(true).
                        this.closeSelf(false, clsForm.getOpenFormId());
                    }
                    else
                    {
                        //親をクローズ
                        this.closeSelf(true);
                    }
                }
                else
                {
                    //自身を表示
                    this.showSelf();
                }
            }

            // Unlike the closed handler, m_p_cVisibleForm is kept, because a hidden child can be
            // shown again.
            clsForm = null;
        }

        /// <summary>
        /// コマンドアイコンマウス上部移動時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolTipMouseOver(object sender, System.EventArgs e)
        {
            // The sender is cast to VELRINIXLabel, so this handler must only be attached to such
            // labels.
            VELRINIXLabel clsLabel = null;

            if (null != clsTargetTip)
            {
                // The previous tooltip is disposed before a new one is made, so hovering does not
                // pile up tooltip instances.
                clsTargetTip.Dispose();
                clsTargetTip = null;
            }

            clsLabel = (VELRINIXLabel)sender;

            clsTargetTip = new System.Windows.Forms.ToolTip();
            if (null == clsTargetTip)
            {
                return;
            }
            // The tooltip shows the label's own text, which helps when a long value is cut off in
            // its column.
            clsTargetTip.SetToolTip(clsLabel, clsLabel.Text);
            this.Refresh();
        }

        /// <summary>前ページボタン押下操作処理</summary>
        private unsafe void btnListPrev_Click(object sender, EventArgs e)
        {
            // 履歴リストのチェック
            if (null == this.m_p_cRestoreHistoryList || 100 > VELRINIXCommon.getHistoryCount(this.m_p_cRestoreHistoryList))
            {
                // Paging is ignored when the list is missing or has fewer than 100 entries,
                // because one page then holds every row.
                return;
            }

            // ページを戻す
            this.iPageOffset--;

            // The overlay is painted immediately, before the paging worker's short wait, so the
            // click gets visible feedback.
            this.dispProcessingScreen("取得中", true);
            this.Refresh();

            // 表示非同期実行
            this.asyncRestoreHistoryDisplay();
        }

        /// <summary>次ページボタン押下操作処理</summary>
        private unsafe void btnListNext_Click(object sender, EventArgs e)
        {
            // 履歴リストのチェック
            if (null == this.m_p_cRestoreHistoryList || 100 > VELRINIXCommon.getHistoryCount(this.m_p_cRestoreHistoryList))
            {
                // Same check as the previous-page handler: fewer than 100 entries fit on a single
                // page.
                return;
            }


            // ページを進める
            this.iPageOffset++;

            // The offset is already advanced, so the completion handler draws the new page.
            this.dispProcessingScreen("取得中", true);
            this.Refresh();

            // 表示非同期実行
            this.asyncRestoreHistoryDisplay();
        }

        /// <summary>復元状態一覧を非同期表示します</summary>
        private void asyncRestoreHistoryDisplay()
        {
            //非同期処理中であれば終了
            if (bwRestoreHistoryDisp.IsBusy == true)
            {
                // Requests made while the worker is busy are dropped, not queued; the running
                // worker's completion draws whatever iPageOffset holds when it finishes.
                return;
            }

            // 非同期処理開始
            bwRestoreHistoryDisp.RunWorkerAsync();
        }

        /// <summary>復元状態表示非同期処理DoWorkイベント</summary>
        private void bwRestoreHistoryDisplay_DoWork(object sender, DoWorkEventArgs e)
        {
            // 待機
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>復元一覧非同期状態表示中の情報操作ProgressChangedイベント。</summary>
        /// <param name="sender">イベントソース情報。</param>
        /// <param name="e">イベント引数。</param>
        private void bwRestoreHistoryDisplay_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>復元一覧非同期状態表示中の情報操作RunWorkerCompletedイベント。</summary>
        /// <param name="sender">イベントソース情報。</param>
        /// <param name="e">イベント引数。</param>
        private unsafe void bwRestoreHistoryDisplay_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 戻り値
            Int32 iRetMain;
            

            //Windowがクローズされていたら以降の処理を行うと例外発生するので処理終了
            if (true == this.IsDisposed)
            {
                // The 100 ms wait leaves time for the form to be closed, so disposal is checked
                // before drawing.
                return;
            }

            iRetMain = 0;

            //エラー変換
            if (null != e.Error)
            {
                // The wait itself does not throw in this path; this only keeps the same error-code
                // conversion as the other completion handlers.
                iRetMain = Convert.ToInt32(e.Error.Message);
            }
            else
            {

                //キャンセルされていたら終了
                if (true == e.Cancelled)
                {
                    return;
                }

                // ページ表示
                iRetMain = this.dispScreen2(this.iPageOffset);

                // The page is drawn on the UI thread here, so dispScreen2 can touch controls
                // directly.
                if (0 == iRetMain)
                {
                    return;
                }
            }

            // 一度権限なくしてからエラーが発生するとエラーメッセージダイアログを表示して固まる
            // 無限ループ回避のため強制ログアウト中は表示しない
            //
            if ((9006 != iRetMain) || (1 != *(byte*)this.m_p_bForceLogout))
            {
                // Same forced-logout guard as the other handlers, so repeated errors do not stack
                // dialogs.
                VELRINIXCommon.displayError(iRetMain);
            }

            if (9006 == iRetMain)
            {
                // The same three codes as elsewhere lead back to the login screen.
                this.closeSelf(true, (char)VELRINIXCommon.SCR_NUM.NUM_LOGIN);
            }
            else if (1132 == iRetMain)
            {
                this.closeSelf(true, (char)VELRINIXCommon.SCR_NUM.NUM_LOGIN);
            }
            else if (1133 == iRetMain)
            {
                this.closeSelf(true, (char)VELRINIXCommon.SCR_NUM.NUM_LOGIN);
            }
        }

        /// <summary>システムリソースを解放。</summary>
        /// <param name="disposing">アンマネージドリソースを破棄する場合はTrue。それ以外はfalse。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] 
        protected override void Dispose(Boolean disposing)
        {
            // appl runs only for an explicit dispose, because it touches managed controls and
            // child forms.
            if (disposing)
            {
                try
                {
                    // appl closes or hides the child form and releases the tooltip and components.
                    this.appl();
                }
                finally
                {
                    // Placed in finally so that the base form is disposed even if appl throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // For finalizer-driven disposal, only the base class cleanup runs.
                base.Dispose(false);
            }
            
        }
    }
}
