using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace VELRINIX
{
    public unsafe partial class VELRINIXOfficeFileSelectionForm : VELRINIXExForm
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXLabel lblMessage2;
        private VELRINIXImageButton btnSaveAll;
        private VELRINIXImageButton btnDeleteAll;
        private System.Windows.Forms.Panel pnlOfficeFileList;

        private System.ComponentModel.BackgroundWorker bwGetOfficeFileList;
        private VELRINIXImageButton btnNext;

        private VELRINIXOfficeConfirmExecutionForm m_p_cOfficeConfirmExecutionScreen;
        private VELRINIXOfficeCompleteForm m_p_cOfficeCompleteScreen;
        private VELRINIXOfficeSaveDestSpecForm m_p_cOfficeSaveDestSpecScreen;
        private FileList* m_p_cFileList;
        private bool m_bLockFileExists;
        private Hashtable m_pa_htSwitchList;

        //========================================================================
        // 名前：VELRINIXOfficeFileSelectionForm
        // 説明：ｺﾝｽﾄﾗｸﾀ
        // 引数：なし
        // 戻値：なし
        //========================================================================

        public VELRINIXOfficeFileSelectionForm()
        {
            try
            {
                InitializeComponent();

                m_p_cOfficeConfirmExecutionScreen = null;
                m_p_cOfficeCompleteScreen = null;
                m_p_cOfficeSaveDestSpecScreen = null;

                m_iFormGroup = 4;

                //「保存」ボタンの画像
                btnSaveAll.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSaveAll.png"));
                btnSaveAll.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSaveAllOver.png"));

                //「削除」ボタンの画像
                btnDeleteAll.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDeleteAll.png"));
                btnDeleteAll.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDeleteAllOver.png"));

                btnNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
                btnNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
                btnNext.ImageInvalid = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext2.png"));

                m_p_cFileList = null;
                m_bLockFileExists = false;

                m_pa_htSwitchList = null;
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        //========================================================================
        // 名前：Dispose
        // 説明：後始末
        // 引数：bDisposing  (I/ )  Dispose() ﾒｿｯﾄﾞから呼び出されたかどうか
        // 戻値：なし
        //========================================================================

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    if (null != m_p_cOfficeConfirmExecutionScreen)
                    {
                        m_p_cOfficeConfirmExecutionScreen.Dispose();
                        m_p_cOfficeConfirmExecutionScreen = null;
                    }

                    if (null != m_p_cOfficeCompleteScreen)
                    {
                        m_p_cOfficeCompleteScreen.Dispose();
                        m_p_cOfficeCompleteScreen = null;
                    }

                    if (null != m_p_cOfficeSaveDestSpecScreen)
                    {
                        m_p_cOfficeSaveDestSpecScreen.Dispose();
                        m_p_cOfficeSaveDestSpecScreen = null;
                    }

                    if (null != m_p_cFileList)
                    {
                        m_p_cFileList = null;
                    }

                    if (null != m_pa_htSwitchList)
                    {
                        IDisposable p_iDisposable = (m_pa_htSwitchList as IDisposable);
                        if (null != p_iDisposable)
                        {
                            p_iDisposable.Dispose();
                        }
                        m_pa_htSwitchList = null;
                    }

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(bDisposing);
                }
            }
            else
            {
                base.Dispose(bDisposing);
            }
        }

        //========================================================================
        // 名前：activateSelf
        // 説明：表示中のﾌｫｰﾑ(画面)をｱｸﾃｨﾌﾞにする
        // 引数：なし
        // 戻値：なし
        //========================================================================

        public void activateSelf()
        {
            if (null != m_p_cOfficeCompleteScreen)
            {
                m_p_cOfficeCompleteScreen.activateSelf();
            }
            else if (null != m_p_cOfficeSaveDestSpecScreen)
            {
                m_p_cOfficeSaveDestSpecScreen.activateSelf();
            }
            else
            {
                base.activateSelf();
            }
        }

        //========================================================================
        // 名前：InitializeComponent
        // 説明：ﾃﾞｻﾞｲﾝｻﾎﾟｰﾄ
        // 引数：なし
        // 戻値：なし
        //========================================================================

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXOfficeFileSelectionForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnNext = new VELRINIX.VELRINIXImageButton();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.btnSaveAll = new VELRINIX.VELRINIXImageButton();
            this.btnDeleteAll = new VELRINIX.VELRINIXImageButton();
            this.lblMessage1 = new VELRINIX.VELRINIXLabel();
            this.lblMessage2 = new VELRINIX.VELRINIXLabel();
            this.pnlOfficeFileList = new System.Windows.Forms.Panel();
            this.bwGetOfficeFileList = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlOfficeFileList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(64, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(550, 370);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 50;
            this.pictureBox1.TabStop = false;
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageHover = null;
            this.btnNext.ImageInvalid = null;
            this.btnNext.ImageNormal = null;
            this.btnNext.Location = new System.Drawing.Point(476, 396);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(138, 43);
            this.btnNext.TabIndex = 65;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(90, 47);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(300, 12);
            this.lblTitle.TabIndex = 66;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "MS Office Onlineファイル 保存・削除ファイル選択";
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.AutoSize = true;
            this.btnSaveAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSaveAll.BackColor = System.Drawing.Color.White;
            this.btnSaveAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveAll.FlatAppearance.BorderSize = 0;
            this.btnSaveAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSaveAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSaveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAll.Image")));
            this.btnSaveAll.ImageHover = null;
            this.btnSaveAll.ImageInvalid = null;
            this.btnSaveAll.ImageNormal = null;
            this.btnSaveAll.Location = new System.Drawing.Point(382, 140);
            this.btnSaveAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(104, 32);
            this.btnSaveAll.TabIndex = 69;
            this.btnSaveAll.UseVisualStyleBackColor = false;
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.AutoSize = true;
            this.btnDeleteAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDeleteAll.BackColor = System.Drawing.Color.White;
            this.btnDeleteAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteAll.FlatAppearance.BorderSize = 0;
            this.btnDeleteAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnDeleteAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAll.Image")));
            this.btnDeleteAll.ImageHover = null;
            this.btnDeleteAll.ImageInvalid = null;
            this.btnDeleteAll.ImageNormal = null;
            this.btnDeleteAll.Location = new System.Drawing.Point(486, 140);
            this.btnDeleteAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(104, 32);
            this.btnDeleteAll.TabIndex = 70;
            this.btnDeleteAll.UseVisualStyleBackColor = false;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(90, 76);
            this.lblMessage1.Multiline = true;
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(503, 26);
            this.lblMessage1.TabIndex = 72;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "MS Office Onlineで編集したファイルに保存先が不明なファイルがあります。\r\nそれぞれ保存または削除を選択し、「次へ」ボタンを選択してください。";
            // 
            // lblMessage2
            // 
            this.lblMessage2.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage2.ForeColor = System.Drawing.Color.Red;
            this.lblMessage2.Location = new System.Drawing.Point(90, 108);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.ReadOnly = true;
            this.lblMessage2.Size = new System.Drawing.Size(500, 12);
            this.lblMessage2.TabIndex = 73;
            this.lblMessage2.TabStop = false;
            this.lblMessage2.Text = "削除が選択された場合、編集した内容がselraro上に反映されませんので、ご注意ください。";
            // 
            // pnlOfficeFileList
            // 
            this.pnlOfficeFileList.AutoScroll = true;
            this.pnlOfficeFileList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlOfficeFileList.Location = new System.Drawing.Point(90, 175);
            this.pnlOfficeFileList.Name = "pnlOfficeFileList";
            this.pnlOfficeFileList.Size = new System.Drawing.Size(500, 203);
            this.pnlOfficeFileList.TabIndex = 74;
            // 
            // bwGetOfficeFileList
            // 
            this.bwGetOfficeFileList.WorkerReportsProgress = true;
            this.bwGetOfficeFileList.WorkerSupportsCancellation = true;
            this.bwGetOfficeFileList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetOfficeFileList_DoWork);
            this.bwGetOfficeFileList.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwGetOfficeFileList_ProgressChanged);
            this.bwGetOfficeFileList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetOfficeFileList_RunWorkerCompleted);
            // 
            // VELRINIXOfficeFileSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 450);
            this.Controls.Add(this.pnlOfficeFileList);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnSaveAll);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pictureBox1);
            this.Name = "VELRINIXOfficeFileSelectionForm";
            this.ShowIcon = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXOfficeFileSelectionForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXOfficeFileSelectionForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXOfficeFileSelectionForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlOfficeFileList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void VELRINIXOfficeFileSelectionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (null != bwGetOfficeFileList)
            {
                if ((true == bwGetOfficeFileList.IsBusy))
                {
                    bwGetOfficeFileList.CancelAsync();
                }
            }
        }

        private void VELRINIXOfficeFileSelectionForm_Shown(object sender, EventArgs e)
        {
            if (bwGetOfficeFileList.IsBusy)
            {
                // ﾌﾟﾛｸﾞﾚｽﾊﾞｰ表示
                dispProcessingScreen("処理中", true);
            }
        }

        //========================================================================
        // 名前：openOfficeConfirmExecutionScreen
        // 説明：MS Office確認実行画面表示
        // 引数：なし
        // 戻値：なし
        //========================================================================

        private void openOfficeConfirmExecutionScreen()
        {
            if (null == m_p_cOfficeConfirmExecutionScreen)
            {
                m_p_cOfficeConfirmExecutionScreen = new VELRINIXOfficeConfirmExecutionForm();
                m_p_cOfficeConfirmExecutionScreen.FormClosed += new FormClosedEventHandler(closedOfficeConfirmExecutionScreen);

                if ((0 != m_pointLocation.X) || (0 != m_pointLocation.Y))
                {
                    m_p_cOfficeConfirmExecutionScreen.setLocation(m_pointLocation);
                }
                else
                {
                    Point pointLocation = new Point();
                    pointLocation = Location;
                    Size sizeForm = Size;
                    Size sizeScreenSize = m_p_cOfficeConfirmExecutionScreen.Size;
                    Point pointParentLocation = Location;
                    Size sizeParentScreenSize = Size;
                    Size sizeChildScreenSize = m_p_cOfficeConfirmExecutionScreen.Size;

                    Point pointShowLocation = new Point(
                        pointParentLocation.X + (sizeParentScreenSize.Width - sizeChildScreenSize.Width) / 2,
                        pointLocation.Y + (sizeForm.Height - sizeScreenSize.Height) / 2);

                    m_p_cOfficeConfirmExecutionScreen.setLocation(pointShowLocation);
                }

                m_p_cOfficeConfirmExecutionScreen.setLoginData(m_p_cLoginData);
                m_p_cOfficeConfirmExecutionScreen.setLoginSettings(m_p_cLoginSettings);
                m_p_cOfficeConfirmExecutionScreen.setBackupSettings(m_p_cBackupSettings);
                m_p_cOfficeConfirmExecutionScreen.setWidgetSettings(m_p_cWidgetSettings);
                m_p_cOfficeConfirmExecutionScreen.setNoticeSettings(m_p_cNoticeSettings);
                m_p_cOfficeConfirmExecutionScreen.setConnectSettings(m_p_cConnectSettings);
                m_p_cOfficeConfirmExecutionScreen.setActiveTime(m_p_cActiveTime);
                m_p_cOfficeConfirmExecutionScreen.setClientData(m_p_cClientData);
                m_p_cOfficeConfirmExecutionScreen.setForceLogout(m_p_bForceLogout);
                m_p_cOfficeConfirmExecutionScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                m_p_cOfficeConfirmExecutionScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                m_p_cOfficeConfirmExecutionScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
                m_p_cOfficeConfirmExecutionScreen.setBackupManagement(m_p_cBackupManagement);
                m_p_cOfficeConfirmExecutionScreen.setRestoreManagement(m_p_cRestoreManagement);
                m_p_cOfficeConfirmExecutionScreen.setTmrBackup(tmrBackup);
                m_p_cOfficeConfirmExecutionScreen.setFileList(m_p_cFileList);
                m_p_cOfficeConfirmExecutionScreen.setLockFileExists(m_bLockFileExists);

                m_p_cOfficeConfirmExecutionScreen.showSelf();
            }
            else
            {
                m_p_cOfficeConfirmExecutionScreen.activateSelf();
            }
        }

        private int closeOfficeConfirmExecutionScreen()
        {
            int iResult = VELRINIXConst.NO_ERROR;

            if (null != m_p_cOfficeConfirmExecutionScreen)
            {
                m_p_cOfficeConfirmExecutionScreen.FormClosed -= new FormClosedEventHandler(closedOfficeConfirmExecutionScreen);
                m_p_cOfficeConfirmExecutionScreen.closeSelf();
                if (null != m_p_cOfficeConfirmExecutionScreen)
                {
                    m_p_cOfficeConfirmExecutionScreen.Dispose();
                    m_p_cOfficeConfirmExecutionScreen = null;
                }
            }

            iResult = VELRINIXConst.NO_ERROR;

            return iResult;
        }

        private void closedOfficeConfirmExecutionScreen(object sender, FormClosedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            int iResult = VELRINIXConst.NO_ERROR;

            Point pointLocation = m_p_cOfficeConfirmExecutionScreen.getLocation();
            m_pointLocation = pointLocation;

            if (true == m_p_cOfficeConfirmExecutionScreen.getParentClose())
            {
                if (0 != m_p_cOfficeConfirmExecutionScreen.getOpenFormId())
                {
                    closeSelf(true, m_p_cOfficeConfirmExecutionScreen.getOpenFormId());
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

            iResult = VELRINIXConst.NO_ERROR;

            if (null != m_p_cOfficeConfirmExecutionScreen)
            {
                m_p_cOfficeConfirmExecutionScreen.Dispose();
                m_p_cOfficeConfirmExecutionScreen = null;
            }
        }

        //========================================================================
        // 名前：openOfficeCompleteScreen
        // 説明：MS Office完了画面表示
        // 引数：bDispError  (I/ )  ｴﾗｰを表示するかどうか
        // 戻値：VELRINIXConst.NO_ERROR
        //========================================================================

        private int openOfficeCompleteScreen(bool bDispError)
        {
            int iResult = VELRINIXConst.NO_ERROR;

            if (null == m_p_cOfficeCompleteScreen)
            {
                m_p_cOfficeCompleteScreen = new VELRINIXOfficeCompleteForm();
                m_p_cOfficeCompleteScreen.FormClosed += new FormClosedEventHandler(closedOfficeCompleteScreen);

                if ((0 != m_pointLocation.X) || (0 != m_pointLocation.Y))
                {
                    m_p_cOfficeCompleteScreen.setLocation(m_pointLocation);
                }
                else
                {
                    Point pointLocation = new Point();
                    pointLocation = Location;
                    Size sizeForm = Size;
                    Size sizeScreenSize = m_p_cOfficeCompleteScreen.Size;
                    Point pointParentLocation = Location;
                    Size sizeParentScreenSize = Size;
                    Size sizeChildScreenSize = m_p_cOfficeCompleteScreen.Size;

                    Point pointShowLocation = new Point(
                    pointParentLocation.X + (sizeParentScreenSize.Width - sizeChildScreenSize.Width) / 2,
                    pointLocation.Y + (sizeForm.Height - sizeScreenSize.Height) / 2);

                    m_p_cOfficeCompleteScreen.setLocation(pointShowLocation);
                }

                m_p_cOfficeCompleteScreen.setLoginData(m_p_cLoginData);
                m_p_cOfficeCompleteScreen.setLoginSettings(m_p_cLoginSettings);
                m_p_cOfficeCompleteScreen.setBackupSettings(m_p_cBackupSettings);
                m_p_cOfficeCompleteScreen.setWidgetSettings(m_p_cWidgetSettings);
                m_p_cOfficeCompleteScreen.setNoticeSettings(m_p_cNoticeSettings);
                m_p_cOfficeCompleteScreen.setConnectSettings(m_p_cConnectSettings);
                m_p_cOfficeCompleteScreen.setActiveTime(m_p_cActiveTime);
                m_p_cOfficeCompleteScreen.setClientData(m_p_cClientData);
                m_p_cOfficeCompleteScreen.setForceLogout(m_p_bForceLogout);
                m_p_cOfficeCompleteScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                m_p_cOfficeCompleteScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                m_p_cOfficeCompleteScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
                m_p_cOfficeCompleteScreen.setBackupManagement(m_p_cBackupManagement);
                m_p_cOfficeCompleteScreen.setRestoreManagement(m_p_cRestoreManagement);
                m_p_cOfficeCompleteScreen.setTmrBackup(tmrBackup);
                m_p_cOfficeCompleteScreen.setDispError(bDispError);

                m_p_cOfficeCompleteScreen.showSelf();
            }
            else
            {
                m_p_cOfficeCompleteScreen.activateSelf();
            }

            iResult = VELRINIXConst.NO_ERROR;

            return iResult;
        }

        private int closeOfficeCompleteScreen()
        {
            int iResult = VELRINIXConst.NO_ERROR;

            if (null != m_p_cOfficeCompleteScreen)
            {
                m_p_cOfficeCompleteScreen.FormClosed -= new FormClosedEventHandler(closedOfficeCompleteScreen);
                m_p_cOfficeCompleteScreen.closeSelf();
                if (null != m_p_cOfficeCompleteScreen)
                {
                    m_p_cOfficeCompleteScreen.Dispose();
                    m_p_cOfficeCompleteScreen = null;
                }
            }

            iResult = VELRINIXConst.NO_ERROR;

            return iResult;
        }

        private void closedOfficeCompleteScreen(object sender, FormClosedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            int iResult = VELRINIXConst.NO_ERROR;

            Point pointLocation = m_p_cOfficeCompleteScreen.getLocation();
            m_pointLocation = pointLocation;

            if (true == m_p_cOfficeCompleteScreen.getParentClose())
            {
                if (0 != m_p_cOfficeCompleteScreen.getOpenFormId())
                {
                    closeSelf(true, m_p_cOfficeCompleteScreen.getOpenFormId());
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

            iResult = VELRINIXConst.NO_ERROR;

            if (null != m_p_cOfficeCompleteScreen)
            {
                m_p_cOfficeCompleteScreen.Dispose();
                m_p_cOfficeCompleteScreen = null;
            }
        }

        //========================================================================
        // 名前：openOfficeSaveDestSpecScreen
        // 説明：MS Office保存先指定画面表示
        // 引数：なし
        // 戻値：なし
        //========================================================================

        private void openOfficeSaveDestSpecScreen()
        {
            if (null == m_p_cOfficeSaveDestSpecScreen)
            {
                m_p_cOfficeSaveDestSpecScreen = new VELRINIXOfficeSaveDestSpecForm();
                m_p_cOfficeSaveDestSpecScreen.FormClosed += new FormClosedEventHandler(closedOfficeSaveDestSpecScreen);

                if ((0 != m_pointLocation.X) || (0 != m_pointLocation.Y))
                {
                    m_p_cOfficeSaveDestSpecScreen.setLocation(m_pointLocation);
                }
                else
                {
                    Point pointLocation = new Point();
                    pointLocation = Location;
                    Size sizeForm = Size;
                    Size sizeScreenSize = m_p_cOfficeSaveDestSpecScreen.Size;
                    Point pointParentLocation = Location;
                    Size sizeParentScreenSize = Size;
                    Size sizeChildScreenSize = m_p_cOfficeSaveDestSpecScreen.Size;

                    Point pointShowLocation = new Point(
                        pointParentLocation.X + (sizeParentScreenSize.Width - sizeChildScreenSize.Width) / 2,
                        pointLocation.Y + (sizeForm.Height - sizeScreenSize.Height) / 2);

                    m_p_cOfficeSaveDestSpecScreen.setLocation(pointShowLocation);
                }

                m_p_cOfficeSaveDestSpecScreen.setLoginData(m_p_cLoginData);
                m_p_cOfficeSaveDestSpecScreen.setLoginSettings(m_p_cLoginSettings);
                m_p_cOfficeSaveDestSpecScreen.setBackupSettings(m_p_cBackupSettings);
                m_p_cOfficeSaveDestSpecScreen.setWidgetSettings(m_p_cWidgetSettings);
                m_p_cOfficeSaveDestSpecScreen.setNoticeSettings(m_p_cNoticeSettings);
                m_p_cOfficeSaveDestSpecScreen.setConnectSettings(m_p_cConnectSettings);
                m_p_cOfficeSaveDestSpecScreen.setActiveTime(m_p_cActiveTime);
                m_p_cOfficeSaveDestSpecScreen.setClientData(m_p_cClientData);
                m_p_cOfficeSaveDestSpecScreen.setForceLogout(m_p_bForceLogout);
                m_p_cOfficeSaveDestSpecScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                m_p_cOfficeSaveDestSpecScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                m_p_cOfficeSaveDestSpecScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
                m_p_cOfficeSaveDestSpecScreen.setBackupManagement(m_p_cBackupManagement);
                m_p_cOfficeSaveDestSpecScreen.setRestoreManagement(m_p_cRestoreManagement);
                m_p_cOfficeSaveDestSpecScreen.setTmrBackup(tmrBackup);
                m_p_cOfficeSaveDestSpecScreen.setMyfolderData(m_p_cMyfolderData);
                m_p_cOfficeSaveDestSpecScreen.setGroupfolderData(m_p_cGroupfolderData);
                m_p_cOfficeSaveDestSpecScreen.setAutobackupfolderData(m_p_cAutobackupfolderData);
                m_p_cOfficeSaveDestSpecScreen.setManualbackupfolderData(m_p_cManualbackupfolderData);
                m_p_cOfficeSaveDestSpecScreen.setAutobackupfolderList(m_p_cAutobackupfolderList);
                m_p_cOfficeSaveDestSpecScreen.setManualbackupfolderList(m_p_cManualbackupfolderList);
                m_p_cOfficeSaveDestSpecScreen.setFileList(m_p_cFileList);
                m_p_cOfficeSaveDestSpecScreen.setLockFileExists(m_bLockFileExists);

                m_p_cOfficeSaveDestSpecScreen.showSelf();
            }
            else
            {
                m_p_cOfficeSaveDestSpecScreen.activateSelf();
            }
        }

        private int closeOfficeSaveDestSpecScreen()
        {
            int iResult = VELRINIXConst.NO_ERROR;

            if (null != m_p_cOfficeSaveDestSpecScreen)
            {
                m_p_cOfficeSaveDestSpecScreen.FormClosed -= new FormClosedEventHandler(closedOfficeSaveDestSpecScreen);
                m_p_cOfficeSaveDestSpecScreen.closeSelf();
                if (null != m_p_cOfficeSaveDestSpecScreen)
                {
                    m_p_cOfficeSaveDestSpecScreen.Dispose();
                    m_p_cOfficeSaveDestSpecScreen = null;
                }
            }

            iResult = VELRINIXConst.NO_ERROR;

            return iResult;
        }

        private void closedOfficeSaveDestSpecScreen(object sender, FormClosedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            int iResult = VELRINIXConst.NO_ERROR;

            Point pointLocation = m_p_cOfficeSaveDestSpecScreen.getLocation();
            m_pointLocation = pointLocation;

            if (true == m_p_cOfficeSaveDestSpecScreen.getParentClose())
            {
                if (0 != m_p_cOfficeSaveDestSpecScreen.getOpenFormId())
                {
                    closeSelf(true, m_p_cOfficeSaveDestSpecScreen.getOpenFormId());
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

            iResult = VELRINIXConst.NO_ERROR;

            if (null != m_p_cOfficeSaveDestSpecScreen)
            {
                m_p_cOfficeSaveDestSpecScreen.Dispose();
                m_p_cOfficeSaveDestSpecScreen = null;
            }
        }

        //========================================================================
        // 名前：asyncGetOfficeFileList
        // 説明：Officeﾌｧｲﾙ一覧非同期取得
        // 引数：なし
        // 戻値：なし
        //========================================================================

        private void asyncGetOfficeFileList()
        {
            if (true == bwGetOfficeFileList.IsBusy)
            {
                return;
            }
            else
            {
                bwGetOfficeFileList.RunWorkerAsync();
            }
        }

        //========================================================================
        // 名前：bwGetOfficeFileList_RunWorkerCompleted
        // 説明：Officeﾌｧｲﾙ一覧非同期取得処理終了時処理
        // 引数：なし
        // 戻値：なし
        //========================================================================

        private void bwGetOfficeFileList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            int iResultCode = VELRINIXConst.NO_ERROR;

            if (null != e.Error)
            {
                if ((false == string.IsNullOrEmpty(e.Error.Message)) &&
                    (true == int.TryParse(e.Error.Message, out iResultCode)))
                {
                    if ((9006 != iResultCode) || (true != *m_p_bForceLogout))
                    {
                        if (1183 == iResultCode)
                        {
                            VELRINIXCommon.displayInfo(VELRINIXCommon.getErrorMessage(iResultCode));
                        }
                        else
                        {
                            VELRINIXCommon.displayError(iResultCode);
                        }
                    }

                    if (9006 == iResultCode)
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132 == iResultCode)
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133 == iResultCode)
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                        closeSelf(true);
                    }
                }
            }

            hideProcessingScreen();
        }
    }
}
