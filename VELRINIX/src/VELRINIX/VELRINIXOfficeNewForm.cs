/*
 * Dialog that lets the user choose Word, Excel or PowerPoint and type a file name, showing the
 * matching extension (.docx, .xlsx, .pptx) beside the name box. The create button stays disabled
 * until the name box holds at least one character. Creation runs on a BackgroundWorker that is
 * handed the parent file id, the file name and the extension. When the worker finishes, its
 * handler turns an error message into a numeric code, may display it, and closes the form in a way
 * that depends on that code. Callers set the parent id with setParentFileId and read the results
 * through getOpenFlg and getFileId.
 */
namespace VELRINIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Remoting;
    using System.Windows.Forms;

    public partial class VELRINIXOfficeNewForm : VELRINIXExForm
    {
        public VELRINIXOfficeNewForm()
        {
            // The flag is set only after every step succeeds. If a step throws, for example
            // because a missing resource leaves a null stream for Bitmap, the finally block
            // disposes the half-built form before the exception propagates.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.m_p_sParentFileId = null;
                this.m_bOpenFlg = false;
                this.m_p_sFileId = null;
                this.m_iFormGroup = 4;
                this.btnCancel.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel.png"));
                this.btnCancel.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancelOver.png"));
                this.btnOpenToOffice.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnOpenToOffice.png"));
                this.btnOpenToOffice.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnOpenToOfficeOver.png"));
                this.btnOpenToOffice.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnOpenToOfficeInvalid.png"));
                // The button starts disabled because the name box is empty;
                // txtFileName_TextChanged enables it.
                this.btnOpenToOffice.Enabled = false;
                // The 250 appears only in this hint text.
                this.lblMessage2.Text = string.Format("{0}文字以内\r\n使用不可文字（\\ / : * ? \" < > |）\r\nファイル名の先頭に（. ~）は使用できません", 250);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Disposes the component container when one exists; Dispose(true) calls this before the
        /// base cleanup.
        /// </summary>
        private void disposeComponents()
        {
            if (this.components != null)
            {
                IDisposable disposable = this.components;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        public bool getOpenFlg()
        {
            return this.m_bOpenFlg;
        }

        public string getFileId()
        {
            return this.m_p_sFileId;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VELRINIXOfficeNewForm));
            this.pictureBox1 = new PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.lblItem1 = new VELRINIXLabel();
            this.lblItem2 = new VELRINIXLabel();
            this.rdoWord = new RadioButton();
            this.rdoExcel = new RadioButton();
            this.rdoPowerpoint = new RadioButton();
            this.txtFileName = new TextBox();
            this.btnCancel = new VELRINIXImageButton();
            this.btnOpenToOffice = new VELRINIXImageButton();
            this.lblMessage1 = new VELRINIXLabel();
            this.picWord = new PictureBox();
            this.picExcel = new PictureBox();
            this.picPowerPoint = new PictureBox();
            this.lblExtension = new VELRINIXLabel();
            this.lblMessage2 = new VELRINIXLabel();
            this.bwOfficeFileNew = new BackgroundWorker();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.picWord).BeginInit();
            ((ISupportInitialize) this.picExcel).BeginInit();
            ((ISupportInitialize) this.picPowerPoint).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = (Image) resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0x40, 0x2f);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(550, 310);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0x30;
            this.pictureBox1.TabStop = false;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.BorderStyle = BorderStyle.None;
            this.lblTitle.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 0x80);
            this.lblTitle.Location = new Point(0x58, 0x47);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new Size(260, 12);
            this.lblTitle.TabIndex = 50;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "MS Office Onlineファイル 新規作成";
            this.lblItem1.BackColor = Color.Transparent;
            this.lblItem1.BorderStyle = BorderStyle.None;
            this.lblItem1.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.lblItem1.Location = new Point(0x68, 0x97);
            this.lblItem1.Multiline = true;
            this.lblItem1.Name = "lblItem1";
            this.lblItem1.ReadOnly = true;
            this.lblItem1.Size = new Size(70, 14);
            this.lblItem1.TabIndex = 0x35;
            this.lblItem1.TabStop = false;
            this.lblItem1.Text = "ファイル形式：";
            this.lblItem2.BackColor = Color.Transparent;
            this.lblItem2.BorderStyle = BorderStyle.None;
            this.lblItem2.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.lblItem2.Location = new Point(0x68, 0x103);
            this.lblItem2.Multiline = true;
            this.lblItem2.Name = "lblItem2";
            this.lblItem2.ReadOnly = true;
            this.lblItem2.Size = new Size(70, 14);
            this.lblItem2.TabIndex = 0x36;
            this.lblItem2.TabStop = false;
            this.lblItem2.Text = "ファイル名：";
            this.rdoWord.AutoSize = true;
            this.rdoWord.BackColor = Color.White;
            this.rdoWord.Location = new Point(180, 0x95);
            this.rdoWord.Name = "rdoWord";
            this.rdoWord.Size = new Size(80, 0x10);
            this.rdoWord.TabIndex = 0x37;
            this.rdoWord.TabStop = true;
            this.rdoWord.Text = "　　　　Word";
            this.rdoWord.UseVisualStyleBackColor = false;
            this.rdoWord.CheckedChanged += new EventHandler(this.rdoWord_CheckedChanged);
            this.rdoExcel.AutoSize = true;
            this.rdoExcel.BackColor = Color.White;
            this.rdoExcel.Location = new Point(180, 0xb8);
            this.rdoExcel.Name = "rdoExcel";
            this.rdoExcel.Size = new Size(0x53, 0x10);
            this.rdoExcel.TabIndex = 0x38;
            this.rdoExcel.TabStop = true;
            this.rdoExcel.Text = "　　　　Excel";
            this.rdoExcel.UseVisualStyleBackColor = false;
            this.rdoExcel.CheckedChanged += new EventHandler(this.rdoExcel_CheckedChanged);
            this.rdoPowerpoint.AutoSize = true;
            this.rdoPowerpoint.BackColor = Color.White;
            this.rdoPowerpoint.Location = new Point(180, 0xdb);
            this.rdoPowerpoint.Name = "rdoPowerpoint";
            this.rdoPowerpoint.Size = new Size(0x70, 0x10);
            this.rdoPowerpoint.TabIndex = 0x39;
            this.rdoPowerpoint.TabStop = true;
            this.rdoPowerpoint.Text = "　　　　PowerPoint";
            this.rdoPowerpoint.UseVisualStyleBackColor = false;
            this.rdoPowerpoint.CheckedChanged += new EventHandler(this.rdoPowerpoint_CheckedChanged);
            this.txtFileName.Location = new Point(180, 0x100);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(280, 0x13);
            this.txtFileName.TabIndex = 0x3a;
            this.txtFileName.TextChanged += new EventHandler(this.txtFileName_TextChanged);
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Image = (Image) resources.GetObject("btnCancel.Image");
            this.btnCancel.ImageHover = null;
            this.btnCancel.ImageInvalid = null;
            this.btnCancel.ImageNormal = null;
            this.btnCancel.Location = new Point(0x40, 360);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x8a, 0x2b);
            this.btnCancel.TabIndex = 0x3d;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOpenToOffice.AutoSize = true;
            this.btnOpenToOffice.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnOpenToOffice.BackColor = Color.Transparent;
            this.btnOpenToOffice.Cursor = Cursors.Hand;
            this.btnOpenToOffice.FlatAppearance.BorderSize = 0;
            this.btnOpenToOffice.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOpenToOffice.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOpenToOffice.FlatStyle = FlatStyle.Flat;
            this.btnOpenToOffice.Image = (Image) resources.GetObject("btnOpenToOffice.Image");
            this.btnOpenToOffice.ImageHover = null;
            this.btnOpenToOffice.ImageInvalid = null;
            this.btnOpenToOffice.ImageNormal = null;
            this.btnOpenToOffice.Location = new Point(0x196, 0x168);
            this.btnOpenToOffice.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpenToOffice.Name = "btnOpenToOffice";
            this.btnOpenToOffice.Size = new Size(0xd0, 0x2b);
            this.btnOpenToOffice.TabIndex = 0x3e;
            this.btnOpenToOffice.UseVisualStyleBackColor = false;
            this.btnOpenToOffice.Click += new EventHandler(this.btnOpenToOffice_Click);
            this.lblMessage1.BackColor = Color.Transparent;
            this.lblMessage1.BorderStyle = BorderStyle.None;
            this.lblMessage1.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.lblMessage1.Location = new Point(0x58, 0x65);
            this.lblMessage1.Multiline = true;
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new Size(0x1f7, 0x1f);
            this.lblMessage1.TabIndex = 0x47;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "作成するMS Office Onlineファイルのファイル形式を選択し、\r\nファイル名を入力してください。";
            this.picWord.Image = (Image) resources.GetObject("picWord.Image");
            this.picWord.Location = new Point(200, 0x92);
            this.picWord.Name = "picWord";
            this.picWord.Size = new Size(0x16, 0x16);
            this.picWord.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picWord.TabIndex = 0x48;
            this.picWord.TabStop = false;
            this.picExcel.Image = (Image) resources.GetObject("picExcel.Image");
            this.picExcel.Location = new Point(200, 0xb5);
            this.picExcel.Name = "picExcel";
            this.picExcel.Size = new Size(0x16, 0x16);
            this.picExcel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picExcel.TabIndex = 0x49;
            this.picExcel.TabStop = false;
            this.picPowerPoint.Image = (Image) resources.GetObject("picPowerPoint.Image");
            this.picPowerPoint.Location = new Point(200, 0xd8);
            this.picPowerPoint.Name = "picPowerPoint";
            this.picPowerPoint.Size = new Size(0x16, 0x16);
            this.picPowerPoint.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picPowerPoint.TabIndex = 0x4a;
            this.picPowerPoint.TabStop = false;
            this.lblExtension.BackColor = Color.Transparent;
            this.lblExtension.BorderStyle = BorderStyle.None;
            this.lblExtension.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.lblExtension.Location = new Point(0x1d2, 0x103);
            this.lblExtension.Multiline = true;
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.ReadOnly = true;
            this.lblExtension.Size = new Size(80, 14);
            this.lblExtension.TabIndex = 0x3b;
            this.lblExtension.TabStop = false;
            this.lblExtension.Text = ".docx";
            this.lblMessage2.BackColor = Color.Transparent;
            this.lblMessage2.BorderStyle = BorderStyle.None;
            this.lblMessage2.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.lblMessage2.ForeColor = Color.FromArgb(0xdd, 40, 0x7f);
            this.lblMessage2.Location = new Point(180, 0x119);
            this.lblMessage2.Multiline = true;
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.ReadOnly = true;
            this.lblMessage2.Size = new Size(280, 0x2a);
            this.lblMessage2.TabIndex = 0x4b;
            this.lblMessage2.TabStop = false;
            this.bwOfficeFileNew.WorkerReportsProgress = true;
            this.bwOfficeFileNew.WorkerSupportsCancellation = true;
            this.bwOfficeFileNew.DoWork += new DoWorkEventHandler(this.bwOfficeFileNew_DoWork);
            this.bwOfficeFileNew.ProgressChanged += new ProgressChangedEventHandler(this.bwOfficeFileNew_ProgressChanged);
            this.bwOfficeFileNew.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwOfficeFileNew_RunWorkerCompleted);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image) resources.GetObject("$this.BackgroundImage");
            base.ClientSize = new Size(0x2a6, 450);
            base.Controls.Add(this.lblMessage2);
            base.Controls.Add(this.picPowerPoint);
            base.Controls.Add(this.picExcel);
            base.Controls.Add(this.picWord);
            base.Controls.Add(this.lblMessage1);
            base.Controls.Add(this.btnOpenToOffice);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.lblExtension);
            base.Controls.Add(this.txtFileName);
            base.Controls.Add(this.rdoPowerpoint);
            base.Controls.Add(this.rdoExcel);
            base.Controls.Add(this.rdoWord);
            base.Controls.Add(this.lblItem2);
            base.Controls.Add(this.lblItem1);
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.pictureBox1);
            base.Name = "VELRINIXOfficeNewForm";
            this.ShowIcon = true;
            this.FormClosed += new FormClosedEventHandler(this.VELRINIXOfficeNewForm_FormClosed);
            base.Load += new EventHandler(this.VELRINIXOfficeNewForm_Load);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.picWord).EndInit();
            ((ISupportInitialize) this.picExcel).EndInit();
            ((ISupportInitialize) this.picPowerPoint).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void VELRINIXOfficeNewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // CancelAsync only sets CancellationPending. RunWorkerCompleted can still fire after
            // the form closes, which is why that handler checks IsDisposed.
            if (null != this.bwOfficeFileNew)
            {
                if (this.bwOfficeFileNew.IsBusy)
                {
                    this.bwOfficeFileNew.CancelAsync();
                }
            }
        }

        private void VELRINIXOfficeNewForm_Load(object sender, EventArgs e)
        {
        }

        private void rdoPowerpoint_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button losing its check, so each handler acts only
            // when its own button becomes checked; the label starts at .docx to match Word.
            if (this.rdoPowerpoint.Checked)
            {
                this.lblExtension.Text = ".pptx";
            }
        }

        private void rdoWord_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoWord.Checked)
            {
                this.lblExtension.Text = ".docx";
            }
        }

        private void rdoExcel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoExcel.Checked)
            {
                this.lblExtension.Text = ".xlsx";
            }
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            // The count comes from VELRINIXCommon.getLengthOfTextBoxString. For example, "" gives
            // 0 and disables the button, while "a" gives 1 and enables it.
            if (1 > VELRINIXCommon.getLengthOfTextBoxString(this.txtFileName))
            {
                this.btnOpenToOffice.Enabled = false;
            }
            else
            {
                this.btnOpenToOffice.Enabled = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The flag is cleared before closing so that getOpenFlg reports false after a cancel.
            this.m_bOpenFlg = false;
            base.closeSelf(true);
        }

        public void setParentFileId(string p_sParentFileId)
        {
            this.m_p_sParentFileId = p_sParentFileId;
        }

        private void asyncOfficeFileNew(string p_sParentFileId, string p_sFileName, string p_sExtensionType)
        {
            // A request made while a run is still in progress is silently dropped. The array order
            // (parent id, name, extension) must match how DoWork unpacks it.
            if (!this.bwOfficeFileNew.IsBusy)
            {
                object[] objArray = new object[] { p_sParentFileId, p_sFileName, p_sExtensionType };
                this.bwOfficeFileNew.RunWorkerAsync(objArray);
            }
        }

        private void bwOfficeFileNew_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private unsafe void bwOfficeFileNew_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form may already be closed and disposed when the worker finishes.
            if (!base.IsDisposed)
            {
                int num = 0;
                if (null != e.Error)
                {
                    // The error message must hold a number, or Convert.ToInt32 throws.
                    num = Convert.ToInt32(e.Error.Message);
                    // The error is hidden only when the code is 0x2346 and the byte read through
                    // the m_p_bForceLogout pointer equals 1. For example, code 0x2346 with that
                    // byte at 0 is displayed and then closes the form.
                    if ((0x2346 != num) || (1 != *((byte*) this.m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError(num);
                    }
                    // The codes 0x2346, 0x46c and 0x46d close the form with a second argument of
                    // 5; any other error code leaves the form open.
                    if (0x2346 == num)
                    {
                        base.closeSelf(true, 5);
                    }
                    else if (0x46c == num)
                    {
                        base.closeSelf(true, 5);
                    }
                    else if (0x46d == num)
                    {
                        base.closeSelf(true, 5);
                    }
                }
                else
                {
                    // A cancelled run neither shows an error nor closes the form; a successful run
                    // calls closeSelf(false).
                    if (!e.Cancelled)
                    {
                        base.closeSelf(false);
                    }
                }
                // Runs on every completion path once the disposal check has passed.
                this.hideProcessingScreen();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The base Dispose(true) runs in the finally block even if disposing the container
            // throws.
            if (disposing)
            {
                try
                {
                    this.disposeComponents();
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

        private IContainer components;
        private PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXLabel lblItem1;
        private RadioButton rdoWord;
        private PictureBox picWord;
        private RadioButton rdoExcel;
        private PictureBox picExcel;
        private RadioButton rdoPowerpoint;
        private PictureBox picPowerPoint;
        private VELRINIXLabel lblItem2;
        private TextBox txtFileName;
        private VELRINIXLabel lblExtension;
        private VELRINIXLabel lblMessage2;
        private VELRINIXImageButton btnCancel;
        private VELRINIXImageButton btnOpenToOffice;
        private BackgroundWorker bwOfficeFileNew;
        /// <summary>
        /// Set through setParentFileId.
        /// </summary>
        private string m_p_sParentFileId;
        /// <summary>
        /// Read through getOpenFlg; the constructor and the cancel button set it to false.
        /// </summary>
        private bool m_bOpenFlg;
        private string m_p_sFileId;
    }
}
