/*
 * Shows a properties dialog for list items that the caller hands over through setter methods: a
 * screen key, a file count, a file size and cloned list-view items. On Load, dispScreen fills the
 * screen, then asyncSize starts the bwSize background worker. When the worker finishes, its
 * completion handler calls dispSize, passing whether the run ended without error or cancellation.
 * Both handlers share one error path: they show the code through VELRINIXCommon.displayError, then
 * close the dialog for certain codes. Dispose releases the items and designer components before
 * the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXPropertyForm : VELRINIXExForm
    {
        private Panel   pnlBottom;
        private Button  btnOK;

        private Label   label1;

        private Label   lblFileNameTitle;
        private Label   lblFileName;
        private VELRINIXLabel lblFileNameValue;
        private Label   lblFileTypeTitle;
        private Label   lblFileType;
        private Label   lblSaveTimeTitle;
        private Label   lblFileSizeTitle;
        private Label   lblSaveTime;
        private Label   lblFileSize;
        private BackgroundWorker bwSize;
        private Label lblCalculating;
        private PictureBox picCalculating;
        private Label lblAutoDeleteDate;
        private Label lblAutoDeleteDateTitle;
        private System.ComponentModel.Container components;

        private String      m_sScreenKey;

        /// <summary>
        /// Raw pointer to file data; it starts null in the constructor and getFileData hands it out
        /// unchanged.
        /// </summary>
        private unsafe FileData* m_p_cFileData;
        private int         m_iFileCount;
        private long        m_llFileSize;
        private object[]    m_items;

        public unsafe VELRINIXPropertyForm()
        {
            Boolean     bSuccess = false;
            // If InitializeComponent throws, bSuccess stays false and the finally block disposes
            // the base form before the exception propagates.
            try {
                InitializeComponent();

                m_sScreenKey = null;
                m_p_cFileData = null;
                // The count and size hold -1 until the caller sets them.
                m_iFileCount = -1;
                m_llFileSize = -1;
                m_items = null;

                bSuccess = true;
            } finally {
                if (!bSuccess) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Called only from Dispose(true). It drops the cloned item array and disposes the designer
        /// container when one exists.
        /// </summary>
        private void apph()
        {
            if (null != m_items) {
                m_items = null;
                m_items = null;
            }

            if (components != null) {
                components.Dispose();
            }
        }

        public void setScreenKey(String sScreenKey)
        {
            m_sScreenKey = sScreenKey;
        }

        public String getScreenKey()
        {
            return m_sScreenKey;
        }

        public unsafe FileData* getFileData()
        {
            return m_p_cFileData;
        }

        public void setFileCount(int iFileCount)
        {
            m_iFileCount = iFileCount;
        }

        public int getFileCount()
        {
            return m_iFileCount;
        }

        public void setFileSize(long llFileSize)
        {
            m_llFileSize = llFileSize;
        }

        public long getFileSize()
        {
            return m_llFileSize;
        }

        /// <summary>
        /// Every element must be a VELRINIXListViewItem or the cast throws; a null array throws on
        /// Length. Clones are stored so later changes to the caller's items do not reach this
        /// dialog.
        /// </summary>
        public void setItems(object[] items)
        {
            int     i;
            if (null != m_items) {
                m_items = null;
                m_items = null;
            }
            // An empty input array gives an empty stored array, not null.
            m_items = new object[items.Length];
            for (i = 0; i < items.Length; i++) {
                m_items[i] = ((VELRINIXListViewItem)items[i]).Clone();
            }
        }

        public object[] getItems()
        {
            return m_items;
        }


        private void InitializeComponent()
	        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXPropertyForm));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFileNameTitle = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileNameValue = new VELRINIX.VELRINIXLabel();
            this.lblFileTypeTitle = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            this.lblSaveTimeTitle = new System.Windows.Forms.Label();
            this.lblFileSizeTitle = new System.Windows.Forms.Label();
            this.lblSaveTime = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.bwSize = new System.ComponentModel.BackgroundWorker();
            this.lblCalculating = new System.Windows.Forms.Label();
            this.picCalculating = new System.Windows.Forms.PictureBox();
            this.lblAutoDeleteDate = new System.Windows.Forms.Label();
            this.lblAutoDeleteDateTitle = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCalculating)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(240)))));
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 378);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(344, 56);
            this.pnlBottom.TabIndex = 56;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(246, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(320, 32);
            this.label1.TabIndex = 57;
            this.label1.Text = "情報";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileNameTitle
            // 
            this.lblFileNameTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileNameTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileNameTitle.Location = new System.Drawing.Point(12, 49);
            this.lblFileNameTitle.Name = "lblFileNameTitle";
            this.lblFileNameTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileNameTitle.Size = new System.Drawing.Size(320, 32);
            this.lblFileNameTitle.TabIndex = 58;
            this.lblFileNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileName
            // 
            this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileName.Location = new System.Drawing.Point(12, 79);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileName.Size = new System.Drawing.Size(320, 32);
            this.lblFileName.TabIndex = 59;
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileNameValue
            // 
            this.lblFileNameValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFileNameValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFileNameValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileNameValue.Location = new System.Drawing.Point(24, 89);
            this.lblFileNameValue.Name = "lblFileNameValue";
            this.lblFileNameValue.ReadOnly = true;
            this.lblFileNameValue.Size = new System.Drawing.Size(296, 12);
            this.lblFileNameValue.TabIndex = 68;
            this.lblFileNameValue.TabStop = false;
            // 
            // lblFileTypeTitle
            // 
            this.lblFileTypeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileTypeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileTypeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileTypeTitle.Location = new System.Drawing.Point(12, 110);
            this.lblFileTypeTitle.Name = "lblFileTypeTitle";
            this.lblFileTypeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileTypeTitle.Size = new System.Drawing.Size(320, 32);
            this.lblFileTypeTitle.TabIndex = 60;
            this.lblFileTypeTitle.Text = "種類";
            this.lblFileTypeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileType
            // 
            this.lblFileType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileType.Location = new System.Drawing.Point(12, 141);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileType.Size = new System.Drawing.Size(320, 32);
            this.lblFileType.TabIndex = 61;
            this.lblFileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaveTimeTitle
            // 
            this.lblSaveTimeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblSaveTimeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSaveTimeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblSaveTimeTitle.Location = new System.Drawing.Point(12, 172);
            this.lblSaveTimeTitle.Name = "lblSaveTimeTitle";
            this.lblSaveTimeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSaveTimeTitle.Size = new System.Drawing.Size(320, 32);
            this.lblSaveTimeTitle.TabIndex = 62;
            this.lblSaveTimeTitle.Text = "最終保存日時";
            this.lblSaveTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileSizeTitle
            // 
            this.lblFileSizeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileSizeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileSizeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileSizeTitle.Location = new System.Drawing.Point(12, 234);
            this.lblFileSizeTitle.Name = "lblFileSizeTitle";
            this.lblFileSizeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileSizeTitle.Size = new System.Drawing.Size(320, 32);
            this.lblFileSizeTitle.TabIndex = 63;
            this.lblFileSizeTitle.Text = "サイズ";
            this.lblFileSizeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaveTime
            // 
            this.lblSaveTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSaveTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblSaveTime.Location = new System.Drawing.Point(12, 203);
            this.lblSaveTime.Name = "lblSaveTime";
            this.lblSaveTime.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSaveTime.Size = new System.Drawing.Size(320, 32);
            this.lblSaveTime.TabIndex = 64;
            this.lblSaveTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileSize
            // 
            this.lblFileSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileSize.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileSize.Location = new System.Drawing.Point(12, 265);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileSize.Size = new System.Drawing.Size(320, 32);
            this.lblFileSize.TabIndex = 65;
            this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bwSize
            // 
            this.bwSize.WorkerReportsProgress = true;
            this.bwSize.WorkerSupportsCancellation = true;
            this.bwSize.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSize_DoWork);
            this.bwSize.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSize_ProgressChanged);
            this.bwSize.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSize_RunWorkerCompleted);
            // 
            // lblCalculating
            // 
            this.lblCalculating.AutoSize = true;
            this.lblCalculating.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblCalculating.Location = new System.Drawing.Point(48, 275);
            this.lblCalculating.Name = "lblCalculating";
            this.lblCalculating.Size = new System.Drawing.Size(41, 12);
            this.lblCalculating.TabIndex = 66;
            this.lblCalculating.Text = "計算中";
            // 
            // picCalculating
            // 
            this.picCalculating.BackColor = System.Drawing.Color.Transparent;
            this.picCalculating.Image = ((System.Drawing.Image)(resources.GetObject("picCalculating.Image")));
            this.picCalculating.Location = new System.Drawing.Point(24, 272);
            this.picCalculating.Name = "picCalculating";
            this.picCalculating.Size = new System.Drawing.Size(18, 18);
            this.picCalculating.TabIndex = 67;
            this.picCalculating.TabStop = false;
            // 
            // lblAutoDeleteDate
            // 
            this.lblAutoDeleteDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoDeleteDate.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblAutoDeleteDate.Location = new System.Drawing.Point(12, 327);
            this.lblAutoDeleteDate.Name = "lblAutoDeleteDate";
            this.lblAutoDeleteDate.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblAutoDeleteDate.Size = new System.Drawing.Size(320, 32);
            this.lblAutoDeleteDate.TabIndex = 70;
            this.lblAutoDeleteDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoDeleteDate.Visible = false;
            // 
            // lblAutoDeleteDateTitle
            // 
            this.lblAutoDeleteDateTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblAutoDeleteDateTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoDeleteDateTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblAutoDeleteDateTitle.Location = new System.Drawing.Point(12, 296);
            this.lblAutoDeleteDateTitle.Name = "lblAutoDeleteDateTitle";
            this.lblAutoDeleteDateTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblAutoDeleteDateTitle.Size = new System.Drawing.Size(320, 32);
            this.lblAutoDeleteDateTitle.TabIndex = 69;
            this.lblAutoDeleteDateTitle.Text = "自動削除予定日";
            this.lblAutoDeleteDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoDeleteDateTitle.Visible = false;
            // 
            // VELRINIXPropertyForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(344, 434);
            this.Controls.Add(this.lblAutoDeleteDate);
            this.Controls.Add(this.lblAutoDeleteDateTitle);
            this.Controls.Add(this.picCalculating);
            this.Controls.Add(this.lblCalculating);
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.lblSaveTime);
            this.Controls.Add(this.lblFileSizeTitle);
            this.Controls.Add(this.lblSaveTimeTitle);
            this.Controls.Add(this.lblFileType);
            this.Controls.Add(this.lblFileTypeTitle);
            this.Controls.Add(this.lblFileNameValue);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.lblFileNameTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlBottom);
            this.Name = "VELRINIXPropertyForm";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.VELRINIXPropertyForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXPropertyForm_Shown);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCalculating)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Success means dispScreen and asyncSize both return 0, and the dialog stays open with the
        /// worker running. If dispScreen fails, asyncSize is never called.
        /// </summary>
        private unsafe void VELRINIXPropertyForm_Load(object sender, System.EventArgs e)
        {
            int     iRetCode = 0;

            iRetCode = dispScreen();
            if (0 == iRetCode) {
                iRetCode = asyncSize();
                if (0 == iRetCode) {
                    return;
                }
            }

            // The error is hidden only when the code is 9006 and the byte behind m_p_bForceLogout
            // is 1. Any other nonzero code, for example 1132, is displayed.
            if ((9006 != iRetCode)
            || (1 != *((byte*)this.m_p_bForceLogout))) {
                VELRINIXCommon.displayError(iRetCode);
            }

            // Codes 9006, 1132 and 1133 close with closeSelf(true, 5). Other failure codes leave
            // the form open after the message.
            if (9006 == iRetCode) {
                closeSelf(true, 5);
            } else if (1132 == iRetCode) {
                closeSelf(true, 5);
            } else if (1133 == iRetCode) {
                closeSelf(true, 5);
            }
        }

        private void VELRINIXPropertyForm_Shown(object sender, EventArgs e)
        {
            /* 何もしない */
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            closeSelf(false);
        }

        /// <summary>
        /// When the worker is already busy nothing new starts, yet 0 is still returned, so Load
        /// treats it as success.
        /// </summary>
        private int asyncSize()
        {
            int iRetCode = 0;

            if (bwSize.IsBusy) {
            } else {
                bwSize.RunWorkerAsync();
                iRetCode = 0;
            }
            return iRetCode;
        }

        private void bwSize_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private unsafe void bwSize_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int                 iRetCode = 0;
            bool                bContinue = false;

            // The worker can finish after the form has closed. Returning here keeps its controls
            // from being touched after disposal.
            if (this.IsDisposed) {
                return;
            }

            if (null != e.Error) {
                // The worker's exception message must be a decimal integer code, or
                // Convert.ToInt32 throws here.
                iRetCode = Convert.ToInt32(e.Error.Message);
            } else {
                if (e.Cancelled) {
                } else {
                    bContinue = true;
                }

                // A cancelled run still reaches dispSize, but with false, so the screen is updated
                // either way.
                iRetCode = dispSize(bContinue);
                if (0 == iRetCode) {
                    return;
                }
            }

            if ((9006 != iRetCode)
            || (1 != *((byte*)this.m_p_bForceLogout))) {
                VELRINIXCommon.displayError(iRetCode);
            }

            if (9006 == iRetCode) {
                closeSelf(true, 5);
            } else if (1132 == iRetCode) {
                closeSelf(true, 5);
            } else if (1133 == iRetCode) {
                closeSelf(true, 5);
            } else if (1106 == iRetCode) {
                closeSelf(false);
            } else if (1135 == iRetCode) {
                closeSelf(false);
            } else if (1005 == iRetCode) {
                closeSelf(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // With disposing true, apph runs first and the base form is disposed even if apph
            // throws. The finalizer path only calls the base.
            if (disposing) {
                try {
                    apph();
                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
    }
}
