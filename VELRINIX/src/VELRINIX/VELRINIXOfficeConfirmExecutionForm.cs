/*
 * Asks the user to confirm saving or deleting a list of Office files, then runs the update on a
 * background worker behind a processing screen. The worker reports failure as an exception whose
 * message is a numeric error code; the completion handler parses it, may show an error dialog, and
 * may close this form. On success this form hides itself and opens a completion form that receives
 * the shared settings and management objects. When that completion form closes, this form either
 * shows itself again or closes as well. A second worker handles the file list fetch and follows
 * the same error-code pattern. The lock-file flag must be set before execute, because it is read
 * only when the completion form opens.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Data.Odbc;
using System.Management;

namespace VELRINIX
{
    /// <summary>
    /// Officeファイル一括処理確認画面（保存/削除）を表すクラスです。
    /// </summary>
    public partial class VELRINIXOfficeConfirmExecutionForm : VELRINIXExForm
    {
        private System.ComponentModel.Container components;
        private PictureBox pictureBox1;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnExecute;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private BackgroundWorker bwGetOfficeFileList;
        private BackgroundWorker bwUpdateOfficeFile;
        private PictureBox pictureBox2;
        private VELRINIXLabel velrinixLabel1;
        private VELRINIXLabel velrinixLabel2;
        private VELRINIXLabel velrinixLabel3;
        private VELRINIXLabel velrinixLabel4;
        private VELRINIXLabel velrinixLabel5;
        private VELRINIXLabel velrinixLabel6;
        private PictureBox pictureBox3;
        private Panel pnlOfficeFileList;

        /// <summary>
        /// Unmanaged file list pointer handed in through setFileList; this form only stores it, and
        /// releaseResources clears it without freeing it, so the memory stays with whoever passed
        /// it in.
        /// </summary>
        private unsafe FileList* m_p_cFileList;
        /// <summary>
        /// Flag from setLockFileExists, forwarded as the completion screen's bDispError argument
        /// when the update succeeds.
        /// </summary>
        private bool m_bLockFileExists;

        /// <summary>
        /// Unmanaged update list where null means there is nothing to release; a non-null value is
        /// passed to Module1.FreePointer with a count of 1 when the form is disposed.
        /// </summary>
        private unsafe OfficeUpdateList* m_p_cOfficeUpdateList;

        /// <summary>
        /// Completion form while it exists, null otherwise; activateSelf, the close handler and
        /// disposal all branch on null, so it must be reset to null whenever the screen is
        /// disposed.
        /// </summary>
        private VELRINIXOfficeCompleteForm m_p_cOfficeCompleteScreen;

        /// <summary>
        /// VELRINIXOfficeConfirmExecutionFormのインスタンスを初期化します。
        /// </summary>
        public unsafe VELRINIXOfficeConfirmExecutionForm()
        {
            // Stays false if any step below throws, which tells the finally block to dispose the
            // half-built form before the exception propagates to the caller.
            bool bSuccess = false;

            try
            {
                this.InitializeComponent();

                this.m_p_cFileList = null;
                this.m_bLockFileExists = false;

                this.m_p_cOfficeUpdateList = null;

                this.m_p_cOfficeCompleteScreen = null;

                this.m_iFormGroup = 4;

                {
                    // These images replace the null normal and hover values set by the designer; a
                    // missing resource name yields a null stream, the Bitmap constructor throws,
                    // and the dispose path below is taken.
                    this.btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                    this.btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
                    this.btnExecute.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecute.png"));
                    this.btnExecute.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecuteOver.png"));
                }

                bSuccess = true;
            }
            finally
            {
                // base.Dispose is called directly, so releaseResources does not run here; every
                // field it would touch is still null at this point.
                if (false == bSuccess)
                {
                    base.Dispose(true);
                }
            }

            return;
        }

        /// <summary>
        /// メモリ領域を解放します。
        /// </summary>
        private unsafe void releaseResources()
        {
            // Only the reference is dropped; the list belongs to the caller of setFileList and is
            // not freed here.
            this.m_p_cFileList = null;

            if (null != this.m_p_cOfficeUpdateList)
            {
                // The field is nulled right after freeing, so a second call to releaseResources
                // skips the free instead of releasing the same block twice.
                Module1.FreePointer(this.m_p_cOfficeUpdateList, 1u);
                this.m_p_cOfficeUpdateList = null;
            }

            // A completion screen that still exists when this form is disposed is disposed with
            // it.
            if (null != this.m_p_cOfficeCompleteScreen)
            {
                this.m_p_cOfficeCompleteScreen.Dispose();
                this.m_p_cOfficeCompleteScreen = null;
            }

            if (null != this.components)
            {
                this.components.Dispose();
            }

            return;
        }

        /// <summary>
        /// ファイル一覧を設定します。
        /// </summary>
        /// <param name="p_cFileList"></param>
        unsafe
        public void setFileList(FileList* p_cFileList)
        {
            // The pointer is stored as is, with no copy, so it must stay valid for as long as this
            // form may use it.
            this.m_p_cFileList = p_cFileList;

            return;
        }

        /// <summary>
        /// [編集中ファイル]が存在するかを設定します。
        /// </summary>
        /// <param name="bLockFileExists">[編集中ファイル]が存在するかどうか</param>
        public void setLockFileExists(bool bLockFileExists)
        {
            // Must be set before execute is pressed: the value is read only when the update
            // completes without error and the completion screen is opened.
            this.m_bLockFileExists = bLockFileExists;

            return;
        }

        /// <summary>
        /// 自身の画面をアクティブにします。
        /// </summary>
        public void activateSelf()
        {
            // While the completion screen exists this form is hidden, so activation is forwarded
            // to that screen instead of raising a hidden window.
            if (null != this.m_p_cOfficeCompleteScreen)
            {
                this.m_p_cOfficeCompleteScreen.activateSelf();
            }
            else
            {
                base.activateSelf();
            }

            return;
        }

        #region "コンポーネント デザイナで生成されたコード"

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXOfficeConfirmExecutionForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnBack = new VELRINIXImageButton();
            this.btnExecute = new VELRINIXImageButton();
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.pnlOfficeFileList = new System.Windows.Forms.Panel();
            this.bwGetOfficeFileList = new System.ComponentModel.BackgroundWorker();
            this.bwUpdateOfficeFile = new System.ComponentModel.BackgroundWorker();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.velrinixLabel1 = new VELRINIXLabel();
            this.velrinixLabel2 = new VELRINIXLabel();
            this.velrinixLabel3 = new VELRINIXLabel();
            this.velrinixLabel4 = new VELRINIXLabel();
            this.velrinixLabel5 = new VELRINIXLabel();
            this.velrinixLabel6 = new VELRINIXLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(64, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(550, 370);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 53;
            this.pictureBox1.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = null;
            this.btnBack.ImageInvalid = null;
            this.btnBack.ImageNormal = null;
            this.btnBack.Location = new System.Drawing.Point(64, 393);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 73;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.AutoSize = true;
            this.btnExecute.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnExecute.BackColor = System.Drawing.Color.Transparent;
            this.btnExecute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExecute.FlatAppearance.BorderSize = 0;
            this.btnExecute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExecute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExecute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
            this.btnExecute.ImageHover = null;
            this.btnExecute.ImageInvalid = null;
            this.btnExecute.ImageNormal = null;
            this.btnExecute.Location = new System.Drawing.Point(476, 393);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(0);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(138, 43);
            this.btnExecute.TabIndex = 72;
            this.btnExecute.UseVisualStyleBackColor = false;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(91, 43);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(300, 12);
            this.lblTitle.TabIndex = 74;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "MS Office Onlineファイル 保存・削除確認";
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(91, 66);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(300, 12);
            this.lblMessage1.TabIndex = 75;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "以下のファイルを保存または削除します。";
            // 
            // pnlOfficeFileList
            // 
            this.pnlOfficeFileList.AutoScroll = true;
            this.pnlOfficeFileList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlOfficeFileList.Location = new System.Drawing.Point(91, 200);
            this.pnlOfficeFileList.Name = "pnlOfficeFileList";
            this.pnlOfficeFileList.Size = new System.Drawing.Size(500, 170);
            this.pnlOfficeFileList.TabIndex = 78;
            // 
            // bwGetOfficeFileList
            // 
            this.bwGetOfficeFileList.WorkerReportsProgress = true;
            this.bwGetOfficeFileList.WorkerSupportsCancellation = true;
            this.bwGetOfficeFileList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetOfficeFileList_DoWork);
            this.bwGetOfficeFileList.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwGetOfficeFileList_ProgressChanged);
            this.bwGetOfficeFileList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetOfficeFileList_RunWorkerCompleted);
            // 
            // bwUpdateOfficeFile
            // 
            this.bwUpdateOfficeFile.WorkerReportsProgress = true;
            this.bwUpdateOfficeFile.WorkerSupportsCancellation = true;
            this.bwUpdateOfficeFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwUpdateOfficeFile_DoWork);
            this.bwUpdateOfficeFile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwUpdateOfficeFile_ProgressChanged);
            this.bwUpdateOfficeFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwUpdateOfficeFile_RunWorkerCompleted);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(304, 103);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 18);
            this.pictureBox2.TabIndex = 79;
            this.pictureBox2.TabStop = false;
            // 
            // velrinixLabel1
            // 
            this.velrinixLabel1.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel1.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel1.Location = new System.Drawing.Point(91, 89);
            this.velrinixLabel1.Name = "velrinixLabel1";
            this.velrinixLabel1.ReadOnly = true;
            this.velrinixLabel1.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel1.TabIndex = 80;
            this.velrinixLabel1.TabStop = false;
            this.velrinixLabel1.Text = "処理を実行してよろしいでしょうか？";
            // 
            // velrinixLabel2
            // 
            this.velrinixLabel2.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel2.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel2.Location = new System.Drawing.Point(91, 107);
            this.velrinixLabel2.Name = "velrinixLabel2";
            this.velrinixLabel2.ReadOnly = true;
            this.velrinixLabel2.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel2.TabIndex = 81;
            this.velrinixLabel2.TabStop = false;
            this.velrinixLabel2.Text = "・保存先に同名のファイルが存在する場合は　　　　マークが表示され、別名で保存します。";
            // 
            // velrinixLabel3
            // 
            this.velrinixLabel3.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel3.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel3.Location = new System.Drawing.Point(91, 125);
            this.velrinixLabel3.Name = "velrinixLabel3";
            this.velrinixLabel3.ReadOnly = true;
            this.velrinixLabel3.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel3.TabIndex = 82;
            this.velrinixLabel3.TabStop = false;
            this.velrinixLabel3.Text = "　※ファイル名は、例のような連番となります（例.ファイル名-1.拡張子）";
            // 
            // velrinixLabel4
            // 
            this.velrinixLabel4.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel4.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel4.Location = new System.Drawing.Point(91, 161);
            this.velrinixLabel4.Name = "velrinixLabel4";
            this.velrinixLabel4.ReadOnly = true;
            this.velrinixLabel4.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel4.TabIndex = 83;
            this.velrinixLabel4.TabStop = false;
            this.velrinixLabel4.Text = "・削除された場合、編集した内容がサンプルストレージ上に反映されませんので、ご注意ください。";
            // 
            // velrinixLabel5
            // 
            this.velrinixLabel5.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel5.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel5.Location = new System.Drawing.Point(91, 179);
            this.velrinixLabel5.Name = "velrinixLabel5";
            this.velrinixLabel5.ReadOnly = true;
            this.velrinixLabel5.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel5.TabIndex = 84;
            this.velrinixLabel5.TabStop = false;
            this.velrinixLabel5.Text = "・削除されたファイルは元に戻せませんのでご注意ください。";
            // 
            // velrinixLabel6
            // 
            this.velrinixLabel6.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel6.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel6.Location = new System.Drawing.Point(91, 143);
            this.velrinixLabel6.Name = "velrinixLabel6";
            this.velrinixLabel6.ReadOnly = true;
            this.velrinixLabel6.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel6.TabIndex = 85;
            this.velrinixLabel6.TabStop = false;
            this.velrinixLabel6.Text = "　なお編集中だったファイルは　　　　マークが表示され、上書きで保存します。";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(233, 139);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(18, 18);
            this.pictureBox3.TabIndex = 86;
            this.pictureBox3.TabStop = false;
            // 
            // VELRINIXOfficeConfirmExecutionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 450);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.velrinixLabel6);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.velrinixLabel5);
            this.Controls.Add(this.velrinixLabel4);
            this.Controls.Add(this.velrinixLabel3);
            this.Controls.Add(this.velrinixLabel2);
            this.Controls.Add(this.velrinixLabel1);
            this.Controls.Add(this.pnlOfficeFileList);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.pictureBox1);
            this.Name = "VELRINIXOfficeConfirmExecutionForm";
            this.ShowIcon = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXOfficeConfirmExecutionForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXOfficeConfirmExecutionForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXOfficeConfirmExecutionForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region イベントハンドラ
        ///
        /// <summary>
        /// フォームが閉じられたときに発生するイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VELRINIXOfficeConfirmExecutionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // CancelAsync only sets the worker's cancellation request, and a running DoWork
            // continues until it checks for it. Its completion may therefore arrive after the form
            // is gone, which is why both completed handlers test IsDisposed.
            if (null != this.bwGetOfficeFileList && this.bwGetOfficeFileList.IsBusy)
            {
                this.bwGetOfficeFileList.CancelAsync();
            }

            if (null != this.bwUpdateOfficeFile && this.bwUpdateOfficeFile.IsBusy)
            {
                this.bwUpdateOfficeFile.CancelAsync();
            }

            return;
        }

        ///
        /// <summary>
        /// このフォームが初めて表示されたことを表すイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VELRINIXOfficeConfirmExecutionForm_Shown(object sender, System.EventArgs e)
        {
            // If the list fetch started before the form became visible, the processing screen is
            // shown now to cover the running work; bwGetOfficeFileList_RunWorkerCompleted hides it
            // again.
            if (this.bwGetOfficeFileList.IsBusy)
            {
                this.dispProcessingScreen("処理中", true);
            }

            return;
        }
        #endregion

        #region VELRINIXOfficeConfirmExecutionFormコントロールイベント
        /// <summary>
        /// [戻る]ボタンクリック時に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベント</param>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            this.closeSelf(false);

            return;
        }

        /// <summary>
        /// [決定]ボタンクリック時に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生したイベント</param>
        private void btnExecute_Click(object sender, System.EventArgs e)
        {
            // The processing screen is put up before the worker starts and taken down in
            // bwUpdateOfficeFile_RunWorkerCompleted. If a run is already busy,
            // asyncUpdateOfficeFile starts nothing, and the existing run's completion hides the
            // screen.
            this.dispProcessingScreen("処理中", true);
            this.asyncUpdateOfficeFile();

            return;
        }
        #endregion

        #region VELRINIXOfficeCompleteFormコントロールメソッド
        /// <summary>
        /// VELRINIXOfficeCompleteFormコントロールのインスタンスを初期化し画面を起動します。
        /// </summary>
        unsafe
        private int openOfficeCompleteScreen(bool bDispError)
        {
            // No path in this method changes iErr from 0, so the return value carries no error
            // information.
            int iErr = 0;

        {
            // 画面が無い場合は新規作成する
            if (null == this.m_p_cOfficeCompleteScreen)
            {
                // The first call builds the screen and hands it the same login data, settings,
                // histories, management objects and backup timer that this form holds; later calls
                // only activate the existing screen.
                this.m_p_cOfficeCompleteScreen = new VELRINIXOfficeCompleteForm();

                // 戻るイベントハンドラ登録
                this.m_p_cOfficeCompleteScreen.FormClosed += new FormClosedEventHandler(this.closedOfficeCompleteScreen);
                // 表示位置
                if (0 != this.m_pointLocation.X || 0 != this.m_pointLocation.Y)
                {
                    // 前回終了時位置がある場合は、前回終了時位置に設定
                    this.m_p_cOfficeCompleteScreen.setLocation(this.m_pointLocation);
                }
                else
                {
                    // With no saved position, the completion screen is centred on this form. For
                    // example, a form at (100, 100) sized 700 by 480 and a screen sized 500 by 300
                    // give (100 + 100, 100 + 90) = (200, 190). A saved position of exactly (0, 0)
                    // counts as none and also takes this branch.
                    this.m_p_cOfficeCompleteScreen.setLocation(new System.Drawing.Point(this.Location.X + ((this.Size.Width - this.m_p_cOfficeCompleteScreen.Size.Width) / 2),
                                                                                         this.Location.Y + ((this.Size.Height - this.m_p_cOfficeCompleteScreen.Size.Height) / 2)));
                }

                // ログインデータを設定する
                this.m_p_cOfficeCompleteScreen.setLoginData(this.m_p_cLoginData);

                // ログイン設定を設定する
                this.m_p_cOfficeCompleteScreen.setLoginSettings(this.m_p_cLoginSettings);

                // バックアップ設定を設定する
                this.m_p_cOfficeCompleteScreen.setBackupSettings(this.m_p_cBackupSettings);

                // ウィジェット設定を設定する
                this.m_p_cOfficeCompleteScreen.setWidgetSettings(this.m_p_cWidgetSettings);

                // 通知設定を設定する
                this.m_p_cOfficeCompleteScreen.setNoticeSettings(this.m_p_cNoticeSettings);

                // 接続設定を設定する
                this.m_p_cOfficeCompleteScreen.setConnectSettings(this.m_p_cConnectSettings);

                // アクティブ時間を設定する
                this.m_p_cOfficeCompleteScreen.setActiveTime(this.m_p_cActiveTime);

                // クライアント情報を設定する
                this.m_p_cOfficeCompleteScreen.setClientData(this.m_p_cClientData);

                // 強制ログアウト発生フラグを設定する
                this.m_p_cOfficeCompleteScreen.setForceLogout(this.m_p_bForceLogout);

                // バックアップ履歴リストを設定する
                this.m_p_cOfficeCompleteScreen.setBackupHistoryList(this.m_p_cBackupHistoryList);

                // リストア履歴リストを設定する
                this.m_p_cOfficeCompleteScreen.setRestoreHistoryList(this.m_p_cRestoreHistoryList);

                // 削除履歴リストを設定する
                this.m_p_cOfficeCompleteScreen.setDeleteHistoryList(this.m_p_cDeleteHistoryList);

                // バックアップ管理を設定する
                this.m_p_cOfficeCompleteScreen.setBackupManagement(this.m_p_cBackupManagement);

                // リストア管理を設定する
                this.m_p_cOfficeCompleteScreen.setRestoreManagement(this.m_p_cRestoreManagement);

                // バックアップタイマーを設定する
                this.m_p_cOfficeCompleteScreen.setTmrBackup(this.tmrBackup);

                // エラーダイアログ表示フラグ
                this.m_p_cOfficeCompleteScreen.setDispError(bDispError);

                // showSelf comes after every setter, so the screen already has all the shared data
                // when it first appears.
                this.m_p_cOfficeCompleteScreen.showSelf();
            }
            else
            {
                // 画面を表示する
                this.m_p_cOfficeCompleteScreen.activateSelf();
            }

            iErr = 0;
        }

        return iErr;
        }

        /// <summary>
        /// VELRINIXOfficeCompleteFormを破棄します。
        /// </summary>
        private int closeOfficeCompleteScreen()
        {
            int iErr = 0;

            // The FormClosed handler is detached before closing, so closedOfficeCompleteScreen
            // does not run for this programmatic close and this form is neither reshown nor closed
            // by it; the screen is disposed and cleared here instead.
            if (null != this.m_p_cOfficeCompleteScreen)
            {
                // 戻るイベントハンドラ削除
                this.m_p_cOfficeCompleteScreen.FormClosed -= new FormClosedEventHandler(this.closedOfficeCompleteScreen);

                // 画面を閉じる
                this.m_p_cOfficeCompleteScreen.closeSelf();

                if (null != this.m_p_cOfficeCompleteScreen)
                {
                    this.m_p_cOfficeCompleteScreen.Dispose();
                    this.m_p_cOfficeCompleteScreen = null;
                }
            }

            iErr = 0;

            return iErr;
        }

        /// <summary>
        /// VELRINIXOfficeCompleteFormが閉じられる際に呼ばれます。
        /// </summary>
        private void closedOfficeCompleteScreen(object sender, FormClosedEventArgs e)
        {
            // The completion screen can close after this form has been disposed; returning early
            // avoids touching the disposed form.
            if (this.IsDisposed)
            {
                // 既に終了している場合は何もしない
                return;
            }

            int iErr = 0;

            // 前回終了時位置を保つ
            this.m_pointLocation = this.m_p_cOfficeCompleteScreen.getLocation();

            // When the completion screen asks its parent to close, this form closes too, passing
            // the screen's form id only when that id is non-zero. Otherwise this form, hidden
            // since the update finished, is shown again.
            if (true == this.m_p_cOfficeCompleteScreen.getParentClose())
            {

                if (0 != this.m_p_cOfficeCompleteScreen.getOpenFormId())
                {
                    this.closeSelf(true, this.m_p_cOfficeCompleteScreen.getOpenFormId());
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

            iErr = 0;

            // The screen is disposed and cleared on every path, so a later
            // openOfficeCompleteScreen builds a fresh one instead of activating a closed form.
            if (null != this.m_p_cOfficeCompleteScreen)
            {
                this.m_p_cOfficeCompleteScreen.Dispose();
                this.m_p_cOfficeCompleteScreen = null;
            }

            return;
        }

        #endregion

        #region ファイル一覧取得関連メソッド

        /// <summary>
        /// ファイル一覧取得をバックグラウンドで起動します。
        /// </summary>
        void asyncGetOfficeFileList()
        {
            // A second request while the fetch is running is ignored rather than queued, because
            // RunWorkerAsync throws on a busy worker.
            if (this.bwGetOfficeFileList.IsBusy)
            {
                // 既に動作中
                return;
            }

            this.bwGetOfficeFileList.RunWorkerAsync();

            return;
        }

        /// <summary>
        /// ファイル一覧取得終了時に呼ばれます。
        /// </summary>
        unsafe
        private void bwGetOfficeFileList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion can be raised after the form has been closed and disposed; nothing is
            // done in that case.
            if (this.IsDisposed)
            {
                return;
            }

            int iErr = 0;
            bool bErrorCode = false;

            // A null, empty or non-numeric message leaves bErrorCode false, so no dialog is shown
            // and this form stays open; only the processing screen is hidden.
            if (null != e.Error)
            {
                // エラーが発生した場合はメッセージにエラーコードが入っている
                if (false == string.IsNullOrEmpty(e.Error.Message))
                {
                    if (true == int.TryParse(e.Error.Message, out iErr))
                    {
                        bErrorCode = true;
                    }
                }
            }

            if (true == bErrorCode)
            {
                // A dialog is shown for every parsed code except 9006 when the byte behind
                // m_p_bForceLogout is already 1, so that case closes without a second message.
                if ((9006 != iErr) || (1 != *(byte*)this.m_p_bForceLogout))
                {
                    // エラーを表示する
                    VELRINIXCommon.displayError(iErr);
                }

                // Codes 9006, 1132 and 1133 all close with closeSelf(true, 5); any other parsed
                // code closes with closeSelf(false).
                if (9006 == iErr)
                {
                    // 再ログインが必要
                    this.closeSelf(true, 5);
                }
                else if (1132 == iErr)
                {
                    this.closeSelf(true, 5);
                }
                else if (1133 == iErr)
                {
                    this.closeSelf(true, 5);
                }
                else
                {
                    // エラーが発生した場合は自身を閉じる
                    this.closeSelf(false);
                }
            }

            // Reached on every path, whether or not an error closed the form above.
            this.hideProcessingScreen();

            return;
        }

        #endregion

        #region Officeファイル一括処理関連メソッド

        /// <summary>
        /// Officeファイル一括処理更新(保存/削除)をバックグラウンドで起動します。
        /// </summary>
        void asyncUpdateOfficeFile()
        {
            // Uses the same busy guard as asyncGetOfficeFileList, so pressing execute again during
            // a run starts no second update.
            if (this.bwUpdateOfficeFile.IsBusy)
            {
                // 既に動作中
                return;
            }

            this.bwUpdateOfficeFile.RunWorkerAsync();

            return;
        }

        /// <summary>
        /// Officeファイル一括処理更新(保存/削除)経過(進捗率)を受け取ります。
        /// </summary>
        private void bwUpdateOfficeFile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress can still arrive after the form is disposed; such reports are dropped.
            if (this.IsDisposed)
            {
                return;
            }

            // ProgressChanged runs on the thread that called RunWorkerAsync, which here is the UI
            // thread from the button click, so the context token is handed over on that thread.
            // Reports whose first element is not -1 have no effect.
            object[] UserState = (object[])e.UserState;

            // The first element -1 marks a context-token message. UserState must be an object[] of
            // {int, VELRINIXOffice, string}, or the casts throw on the UI thread.
            if (-1 == (int)UserState[0])
            {
                VELRINIXOffice p_cOffice = (VELRINIXOffice)UserState[1];
                string sContextToken = (string)UserState[2];

                p_cOffice.getOfficeContexttoken(sContextToken);
            }

            return;
        }

        /// <summary>
        /// Officeファイル一括処理更新(保存/削除)終了時に呼ばれます。
        /// </summary>
        unsafe
        private void bwUpdateOfficeFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A late completion after disposal is ignored, so no dialog or completion screen
            // appears for a closed form.
            if (this.IsDisposed)
            {
                return;
            }

            int iErr = 0;
            bool bErrorCode = false;

            if (null != e.Error)
            {
                // エラーが発生した場合はメッセージにエラーコードが入っている
                if (false == string.IsNullOrEmpty(e.Error.Message))
                {
                    // The update worker uses the same message-as-code convention. A non-numeric
                    // message leaves iErr at 0, but the completion screen is still not opened
                    // because e.Error is set.
                    if (true == int.TryParse(e.Error.Message, out iErr))
                    {
                        bErrorCode = true;
                    }
                }
            }

            if (true == bErrorCode)
            {
                // The same suppression rule applies as in the file-list handler: code 9006 shows
                // no dialog when the force-logout byte is 1.
                if ((9006 != iErr) || (1 != *(byte*)this.m_p_bForceLogout))
                {
                    // エラーを表示する
                    VELRINIXCommon.displayError(iErr);
                }

                // Unlike the file-list handler, other codes do not close this form here.
                if (9006 == iErr)
                {
                    // 再ログインが必要
                    this.closeSelf(true, 5);
                }
                else if (1132 == iErr)
                {
                    this.closeSelf(true, 5);
                }
                else if (1133 == iErr)
                {
                    this.closeSelf(true, 5);
                }
            }

            // Hidden before the completion screen opens, so the two are never shown together.
            this.hideProcessingScreen();

            // The completion screen opens only when the worker reported no error. Any error,
            // including a parsed code other than 9006, 1132 or 1133 (which only shows a dialog
            // here), keeps this form open without the completion screen.
            if (null == e.Error && 0 == iErr)
            {
                // 完了
                this.openOfficeCompleteScreen(this.m_bLockFileExists);
                // This form is hidden, not closed, so closedOfficeCompleteScreen can later show it
                // again or close it, depending on the completion screen's getParentClose result.
                this.hideSelf();
            }

            return;
        }
        #endregion

        /// <summary>
        /// 対象のリソースを破棄します。
        /// </summary>
        /// <param name="disposing">使用中のリソースを破棄する場合はtrue、そうでない場合はfalseを指定します。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Only explicit disposal frees the unmanaged update list and the child screen; the
            // disposing false path skips releaseResources and only reaches the base class.
            if (disposing)
            {
                try
                {
                    this.releaseResources();
                }
                finally
                {
                    // Placed in finally so the base form is disposed even if releaseResources
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }

            return;
        }
    }
}
