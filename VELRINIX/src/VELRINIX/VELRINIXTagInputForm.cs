/*
 * A dialog that collects a comma-separated tag string for files, in an upload mode or a tag-edit
 * mode. The caller sets it up before showing it: mode, path list, a copied FileData entry, cloned
 * items and preset tags. After it closes, the caller reads them back through the getters and
 * getExecFlg. Load puts the preset into the text box and, in tag-edit mode, swaps images and moves
 * the controls. The select-tag button opens the tag select form and hides this dialog rather than
 * closing it. The form owns a native FileData copy, which is released only through Dispose(true).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace VELRINIX
{
    public unsafe partial class VELRINIXTagInputForm : VELRINIXExForm
    {
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTag;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.CheckBox chkNoDialog;
        private VELRINIXImageButton btnUpload;
        private System.Windows.Forms.PictureBox picBackground;
        private VELRINIXImageButton btnSelectTag;
        private System.Windows.Forms.Label lblDescription2;
        private VELRINIXImageButton btnCancel;
        /// <summary>
        /// These are the values for setMode. Load compares m_iMode only with MODE_TAGEDIT, so any
        /// other value, including the default 0, gets the upload layout.
        /// </summary>
        public static int MODE_UPLOAD = 1;
        public static int MODE_TAGEDIT = 2;
        private int m_iMode;
        private string[] m_a_sPathList;
        /// <summary>
        /// This native entry is owned by the form. setFileData replaces it, and releaseResources
        /// frees it with Module1.acof.
        /// </summary>
        private FileData* m_p_cFileData;
        private System.Object[] m_items;
        private string m_sTags;
        private int m_iToControl;
        /// <summary>
        /// getExecFlg returns this flag. It is false after construction and after Cancel.
        /// </summary>
        private bool m_bExecFlg;

        private VELRINIXTagSelectForm m_p_cTagSelectScreen;

        public VELRINIXTagInputForm()
        {
            // Set only after every step succeeds, so a throw during construction still releases
            // the base form in the finally block.
            bool _bInit = false;

            try
            {
                // This must run first, because the image assignments below use the buttons it
                // creates.
                this.InitializeComponent();

                this.m_iMode = 0;
                this.m_a_sPathList = null;
                this.m_p_cFileData = null;
                this.m_items = null;
                this.m_sTags = null;
                this.m_iToControl = 0;
                this.m_bExecFlg = false;

                this.m_p_cTagSelectScreen = null;

                // Images are loaded by manifest resource name. If a name is not found, the stream
                // is null and the Bitmap constructor throws, and the finally block then releases
                // the base form.
                this.btnSelectTag.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSelectTag.png"));
                this.btnSelectTag.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSelectTagOver.png"));
                this.btnCancel.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancel.png"));
                this.btnCancel.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancelOver.png"));
                this.btnCancel.ImageInvalid = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancelInvalid.png"));
                this.btnUpload.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonUpload.png"));
                this.btnUpload.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonUploadOver.png"));
                this.btnUpload.ImageInvalid = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonUpload2.png"));

                _bInit = true;
            }
            finally
            {
                if (false == _bInit)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// releaseResources runs only when disposing is true, so the native FileData entry is freed
        /// by an explicit Dispose and not on the finalizer path. base.Dispose(true) sits in
        /// finally, so the base form is disposed even if releaseResources throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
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

        private void releaseResources()
        {
            this.m_a_sPathList = null;

            if(null != this.m_p_cFileData)
            {
                // The form owns m_p_cFileData and releases it here, then sets it to null so a
                // second Dispose skips it.
                Module1.acof((void*)this.m_p_cFileData, 1);
                this.m_p_cFileData = null;
            }

            this.m_items = null;
            // Only the reference is dropped here; the tag select form is not disposed by this
            // form.
            this.m_p_cTagSelectScreen = null;

            if(null != this.components)
            {
                IDisposable _i_cDisp = this.components;
                _i_cDisp.Dispose();
            }
        }

        /// <summary>
        /// m_iMode is read only in the Load handler, so it must be set before the form is shown to
        /// have any effect.
        /// </summary>
        public void setMode(Int32 iMode)
        {
            this.m_iMode = iMode;
        }

        public Int32 getMode()
        {
            Int32 _iRetVal = this.m_iMode;

            return _iRetVal;
        }

        public void setPathList(String[] a_sPathList)
        {
            Int32 _iIdx = 0;

            // A null or empty list leaves m_a_sPathList null, not a zero-length array. The strings
            // are copied into a new array so later changes to the caller's array do not reach it.
            this.m_a_sPathList = null;

            if(null != a_sPathList && 0 < a_sPathList.Length)
            {
                this.m_a_sPathList = new String[a_sPathList.Length];

                if(null != this.m_a_sPathList)
                {
                    for(_iIdx = 0;_iIdx < a_sPathList.Length;_iIdx++)
                    {
                        this.m_a_sPathList[_iIdx] = a_sPathList[_iIdx];
                    }
                }
            }
        }

        /// <summary>
        /// This returns the stored array itself, not a copy, so a caller's changes to it reach the
        /// form. It returns null if setPathList was given null or an empty array.
        /// </summary>
        public String[] getPathList()
        {
            String[] _a_sRetVal = this.m_a_sPathList;

            return _a_sRetVal;
        }

        /// <summary>
        /// The pointer stays owned by this form and becomes invalid once the form is disposed.
        /// </summary>
        public FileData* getFileData()
        {
            FileData* _p_sRetVal = this.m_p_cFileData;

            return _p_sRetVal;
        }

        /// <summary>Keeps a copy of the entry (the form frees its copy on disposal).</summary>
        public void setFileData(FileData* p_cFileData)
        {
            // The clone is made before acof frees the current entry. Because of that order, the
            // pointer returned by getFileData can be passed back in and is still copied from live
            // memory.
            FileData* pa_cFileData = Module1.cloneFileData(p_cFileData);
            Module1.acof(this.m_p_cFileData, 1u);
            this.m_p_cFileData = pa_cFileData;
        }

        public void setItems(System.Object[] items)
        {
            Int32 _iIdx = 0;

            // Like setPathList, null or empty input gives null. Tree nodes and list items are
            // cloned so the dialog does not share them with the source controls. Any other item
            // type leaves a null slot, and a null element throws on GetType().
            this.m_items = null;

            if(null != items && 0 < items.Length)
            {
                this.m_items = new System.Object[items.Length];

                if(null != this.m_items)
                {
                    for(_iIdx = 0; _iIdx < items.Length; _iIdx++)
                    {
                        // The exact type is compared, so a subclass of VELRINIXTreeNode or
                        // VELRINIXListViewItem does not match and leaves a null slot.
                        if(typeof(VELRINIXTreeNode) == items[_iIdx].GetType())
                        {
                            this.m_items[_iIdx] = ((VELRINIXTreeNode)items[_iIdx]).Clone();
                        }
                        else if(typeof(VELRINIXListViewItem) == items[_iIdx].GetType())
                        {
                            this.m_items[_iIdx] = ((VELRINIXListViewItem)items[_iIdx]).Clone();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This returns the array of clones itself, so the caller and the form share the same
        /// array.
        /// </summary>
        public System.Object[] getItems()
        {
            System.Object[] _a_cRetVal = this.m_items;

            return _a_cRetVal;
        }

        /// <summary>
        /// The text box is filled from m_sTags only in Load, so tags set after the form is shown do
        /// not appear.
        /// </summary>
        public void setTags(string sTags)
        {
            this.m_sTags = null;

            if(null != sTags)
            {
                this.m_sTags = sTags;
            }
        }

        public string getTags()
        {
            string _sRetVal = this.m_sTags;

            return _sRetVal;
        }

        public void setToControl(int iToControl)
        {
            this.m_iToControl = iToControl;
        }

        public int getToControl()
        {
            int _iRetVal = this.m_iToControl;

            return _iRetVal;
        }

        /// <summary>
        /// The bool is marshalled as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool getExecFlg()
        {
            bool _bRetVal = this.m_bExecFlg;

            return _bRetVal;
        }

        /// <summary>
        /// Builds the controls and wires the Click, Load and FormClosed handlers. The button
        /// ImageNormal, ImageHover and ImageInvalid are set to null here, and the constructor fills
        /// them after this returns. picBackground is added last, so it sits behind the labels and
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXTagInputForm));
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.chkNoDialog = new System.Windows.Forms.CheckBox();
            this.btnUpload = new VELRINIXImageButton();
            this.btnCancel = new VELRINIXImageButton();
            this.picBackground = new System.Windows.Forms.PictureBox();
            this.btnSelectTag = new VELRINIXImageButton();
            this.lblDescription2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).BeginInit();
            this.SuspendLayout();

            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(94, 101);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(185, 14);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "ファイルにタグを設定できます。";

            this.txtTag.Location = new System.Drawing.Point(94, 125);
            this.txtTag.Name = "txtTag";
            this.txtTag.Size = new System.Drawing.Size(250, 19);
            this.txtTag.TabIndex = 2;

            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.White;
            this.lblDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblDescription.Location = new System.Drawing.Point(94, 162);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(254, 12);
            this.lblDescription.TabIndex = 15;
            this.lblDescription.Text = "複数設定したい場合は「,」区切りで入力してください。";

            this.chkNoDialog.AutoSize = true;
            this.chkNoDialog.BackColor = System.Drawing.Color.White;
            this.chkNoDialog.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.chkNoDialog.Location = new System.Drawing.Point(94, 214);
            this.chkNoDialog.Name = "chkNoDialog";
            this.chkNoDialog.Size = new System.Drawing.Size(190, 16);
            this.chkNoDialog.TabIndex = 4;
            this.chkNoDialog.Text = "アップロードの都度タグを設定しない";
            this.chkNoDialog.UseVisualStyleBackColor = false;

            this.btnUpload.AutoSize = true;
            this.btnUpload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.FlatAppearance.BorderSize = 0;
            this.btnUpload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUpload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnUpload.Image")));
            this.btnUpload.ImageHover = null;
            this.btnUpload.ImageInvalid = null;
            this.btnUpload.ImageNormal = null;
            this.btnUpload.Location = new System.Drawing.Point(342, 310);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(208, 43);
            this.btnUpload.TabIndex = 61;
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);

            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageHover = null;
            this.btnCancel.ImageInvalid = null;
            this.btnCancel.ImageNormal = null;
            this.btnCancel.Location = new System.Drawing.Point(128, 310);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(208, 43);
            this.btnCancel.TabIndex = 62;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.picBackground.BackColor = System.Drawing.Color.Transparent;
            this.picBackground.Image = ((System.Drawing.Image)(resources.GetObject("picBackground.Image")));
            this.picBackground.Location = new System.Drawing.Point(64, 78);
            this.picBackground.Name = "picBackground";
            this.picBackground.Size = new System.Drawing.Size(550, 222);
            this.picBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBackground.TabIndex = 63;
            this.picBackground.TabStop = false;

            this.btnSelectTag.AutoSize = true;
            this.btnSelectTag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelectTag.BackColor = System.Drawing.Color.White;
            this.btnSelectTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectTag.FlatAppearance.BorderSize = 0;
            this.btnSelectTag.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSelectTag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSelectTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectTag.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectTag.Image")));
            this.btnSelectTag.ImageHover = null;
            this.btnSelectTag.ImageInvalid = null;
            this.btnSelectTag.ImageNormal = null;
            this.btnSelectTag.Location = new System.Drawing.Point(347, 113);
            this.btnSelectTag.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectTag.Name = "btnSelectTag";
            this.btnSelectTag.Size = new System.Drawing.Size(223, 43);
            this.btnSelectTag.TabIndex = 3;
            this.btnSelectTag.UseVisualStyleBackColor = false;
            this.btnSelectTag.Click += new System.EventHandler(this.btnSelectTag_Click);

            this.lblDescription2.AutoSize = true;
            this.lblDescription2.BackColor = System.Drawing.Color.White;
            this.lblDescription2.Location = new System.Drawing.Point(109, 239);
            this.lblDescription2.Name = "lblDescription2";
            this.lblDescription2.Size = new System.Drawing.Size(392, 36);
            this.lblDescription2.TabIndex = 64;
            this.lblDescription2.Text = "※元の設定に戻す（アップロードの都度タグを設定する）場合は\r\nメニュー＞自動バックアップ・その他設定の「アップロード時のタグ設定」タブを選択し、\r\n「アップロード時の設定：毎回設定する」に変更してください。";

            this.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.lblDescription2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnSelectTag);
            this.Controls.Add(this.chkNoDialog);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtTag);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picBackground);
            this.Name = "VELRINIXTagInputForm";
            this.ShowIcon = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXTagInputForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXTagInputForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void VELRINIXTagInputForm_Load(object sender, EventArgs e)
        {
            // A null or empty preset leaves the text box untouched.
            if(null != this.m_sTags && 0 < this.m_sTags.Length)
            {
                this.txtTag.Text = this.m_sTags;
            }

            // Tag-edit mode swaps the background and relabels the upload button as a setting
            // button. It also hides the "don't ask again" option, which only makes sense for
            // uploads.
            if(MODE_TAGEDIT == this.m_iMode)
            {
                // The background is replaced before the button positions are worked out. Because
                // SizeMode is AutoSize, the picture box takes the new image's height, and the
                // offsets below use that height.
                this.picBackground.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("bgTagInput.png"));

                this.chkNoDialog.Visible = false;
                this.lblDescription2.Visible = false;
                // Both buttons sit 10 px below the background, then the whole block moves down 50
                // px. That leaves the buttons at background bottom + 60 on screen.
                this.btnCancel.Top = (this.picBackground.Top + this.picBackground.Height + 10);
                this.btnUpload.Top = (this.picBackground.Top + this.picBackground.Height + 10);
                // The upload button shows the setting-tag images, and its invalid state reuses the
                // normal image.
                this.btnUpload.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSettingTag.png"));
                this.btnUpload.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSettingTag.png"));
                this.btnUpload.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSettingTagOver.png"));
                this.btnUpload.ImageInvalid = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSettingTag.png"));

                // Example: with the background at top 78 and a new image 222 px tall, the buttons
                // are first placed at 310. After the shift the background is at 128 and the
                // buttons at 360.
                this.picBackground.Top += 50;
                this.lblTitle.Top += 50;
                this.txtTag.Top += 50;
                this.btnSelectTag.Top += 50;
                this.lblDescription.Top += 50;
                this.btnCancel.Top += 50;
                this.btnUpload.Top += 50;
            }
            else if('2' == Module1.ajkl(this.m_p_cWidgetSettings))
            {
                this.chkNoDialog.Checked = true;
            }
            else
            {
                this.chkNoDialog.Checked = false;
            }
        }

        /// <summary>
        /// Nothing runs on close; cleanup happens in Dispose.
        /// </summary>
        private void VELRINIXTagInputForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void btnSelectTag_Click(object sender, EventArgs e)
        {
            // Hides this dialog instead of closing it, so its state is still there when the tag
            // selection returns.
            this.openTagSelectForm();
            this.hideSelf();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cleared so the caller treats Cancel as "do not proceed".
            this.m_bExecFlg = false;

            this.closeSelf(false);
        }
    }
}
