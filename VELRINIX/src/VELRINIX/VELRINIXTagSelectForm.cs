/*
 * A dialog that loads a tag list on a BackgroundWorker and lets the user confirm or cancel. Load
 * creates the check box array and starts the worker. When the worker finishes, RunWorkerCompleted
 * shows the list through dispTagList, or turns a numeric error code into a message. For some codes
 * it then sends the user back to login. The Add button is ignored until m_bGetTagListCompleted is
 * true, and the caller reads isAdded after the dialog closes. The form owns two native TagList
 * pointers and frees them with Module1.afgv when it is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace VELRINIX
{
    public unsafe partial class VELRINIXTagSelectForm : VELRINIXExForm
    {
        private System.ComponentModel.BackgroundWorker bwTag;
        private System.Windows.Forms.Panel pnlTagList;
        private VELRINIXImageButton btnCancel;
        private VELRINIXImageButton btnAddTag;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Both TagList pointers belong to the form. releaseResources frees each one and then sets
        /// it to null.
        /// </summary>
        private TagList* m_p_cTagList;
        private TagList* selectedTagList;
        private CheckBox[] a_chkSelectList;
        private bool m_bAdded;
        /// <summary>
        /// btnAddTag_Click checks this flag, and the Add button does nothing while it is false.
        /// </summary>
        private bool m_bGetTagListCompleted;

        public VELRINIXTagSelectForm()
        {
            // Set only after every step succeeds, so a throw during construction still releases
            // the base form in the finally block.
            bool _bInit = false;

            try
            {
                // This must run before the image assignments below, because they use the buttons
                // it creates.
                this.InitializeComponent();

                this.m_p_cTagList = null;
                this.selectedTagList = null;
                this.m_bAdded = false;
                this.m_bGetTagListCompleted = false;

                this.btnCancel.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancel.png"));
                this.btnCancel.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancelOver.png"));
                this.btnCancel.ImageInvalid = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancelInvalid.png"));
                this.btnAddTag.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonAddTag.png"));
                this.btnAddTag.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonAddTagOver.png"));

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
        /// The form takes the pointer and releases it with Module1.afgv in releaseResources, so the
        /// caller must not free it as well.
        /// </summary>
        public void setSelectTagList(TagList* tagList)
        {
            this.selectedTagList = tagList;
        }

        /// <summary>
        /// Returns true only when the dialog was closed with Add after the list had loaded. In
        /// every other case it returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool isAdded()
        {
            bool _bRetVal = this.m_bAdded;

            return _bRetVal;
        }

        /// <summary>
        /// releaseResources runs only when disposing is true, so the TagList pointers are freed
        /// only by an explicit Dispose. The base form is disposed in finally even if
        /// releaseResources throws.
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
            // Each pointer is set to null after release, so a second Dispose does not release it
            // again.
            if(null != this.m_p_cTagList)
            {
                Module1.afgv(this.m_p_cTagList, 1);
                this.m_p_cTagList = null;
            }

            if(null != this.selectedTagList)
            {
                Module1.afgv(this.selectedTagList, 1);
                this.selectedTagList = null;
            }

            if(null != this.a_chkSelectList)
            {
                for(int _iIdx = 0; _iIdx < this.a_chkSelectList.Length; _iIdx++)
                {
                    this.a_chkSelectList[_iIdx] = null;
                }

                this.a_chkSelectList = null;
            }

            if(null != this.components)
            {
                IDisposable _i_cDisp = this.components;
                _i_cDisp.Dispose();
            }
        }

        /// <summary>
        /// Sets bwTag to report progress and accept cancellation, and wires its three handlers.
        /// label1 is added before pictureBox1, so the title text is drawn in front of the header
        /// image it overlaps.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXTagSelectForm));
            this.bwTag = new System.ComponentModel.BackgroundWorker();
            this.pnlTagList = new System.Windows.Forms.Panel();
            this.btnCancel = new VELRINIXImageButton();
            this.btnAddTag = new VELRINIXImageButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            this.bwTag.WorkerReportsProgress = true;
            this.bwTag.WorkerSupportsCancellation = true;
            this.bwTag.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwTag_DoWork);
            this.bwTag.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwTag_ProgressChanged);
            this.bwTag.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwTag_RunWorkerCompleted);

            this.pnlTagList.AutoScroll = true;
            this.pnlTagList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTagList.Location = new System.Drawing.Point(139, 75);
            this.pnlTagList.Name = "pnlTagList";
            this.pnlTagList.Size = new System.Drawing.Size(400, 240);
            this.pnlTagList.TabIndex = 21;

            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(128, 341);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(208, 43);
            this.btnCancel.TabIndex = 57;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.btnAddTag.AutoSize = true;
            this.btnAddTag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddTag.BackColor = System.Drawing.Color.Transparent;
            this.btnAddTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddTag.FlatAppearance.BorderSize = 0;
            this.btnAddTag.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddTag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddTag.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTag.Image")));
            this.btnAddTag.Location = new System.Drawing.Point(342, 341);
            this.btnAddTag.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddTag.Name = "btnAddTag";
            this.btnAddTag.Size = new System.Drawing.Size(208, 43);
            this.btnAddTag.TabIndex = 56;
            this.btnAddTag.UseVisualStyleBackColor = false;
            this.btnAddTag.Click += new System.EventHandler(this.btnAddTag_Click);

            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(680, 39);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 58;
            this.pictureBox1.TabStop = false;

            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(99, 164, 209);
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(20, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 14);
            this.label1.TabIndex = 60;
            this.label1.Text = "タグ選択";

            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlTagList);
            this.Controls.Add(this.btnAddTag);
            this.Name = "VELRINIXTagSelectForm";
            this.ShowIcon = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXTagSelectForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXTagSelectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void VELRINIXTagSelectForm_Load(object sender, EventArgs e)
        {
            // Twenty check box slots are reserved before the load starts.
            this.a_chkSelectList = new CheckBox[20];

            this.asyncLoadTagList();
        }

        private void VELRINIXTagSelectForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Asks the worker to stop when the form closes; RunWorkerCompleted still fires, which
            // is why it checks IsDisposed first.
            if(null != this.bwTag && this.bwTag.IsBusy)
            {
                this.bwTag.CancelAsync();
            }
        }

        private void btnAddTag_Click(object sender, EventArgs e)
        {
            // Ignores the click until the tag list has loaded, so the dialog cannot be confirmed
            // with nothing shown.
            if(false == this.m_bGetTagListCompleted)
            {
                return;
            }

            this.m_bAdded = true;

            this.closeSelf(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_bAdded = false;

            this.closeSelf(false);
        }

        private void bwTag_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Reads nothing but IsDisposed; progress reports change nothing on screen.
            bool _bDisposed = this.IsDisposed;
        }

        private void bwTag_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker can finish after the form is gone; touching controls then would throw.
            if(this.IsDisposed)
            {
                return;
            }

            // On a cancelled run _bError stays false, so the return below skips all error
            // handling.
            Int32 _iErr = 0;

            Boolean _bError = false;

            // Background errors carry a numeric code as their message. A message that is not a
            // number is rethrown here on the UI thread. An error with an empty message is dropped
            // with no message shown.
            if(null != e.Error)
            {
                // Example: an error whose message is "1132" sets _iErr to 1132, shows that code's
                // message and closes to login. An error whose message is "timeout" is rethrown.
                if(false == String.IsNullOrEmpty(e.Error.Message))
                {
                    if(false == Int32.TryParse(e.Error.Message, out _iErr))
                    {
                        throw e.Error;
                    }

                    _bError = true;
                }
            }
            else if(true == e.Cancelled)
            {
                // A cancelled run closes the dialog without showing a message.
                this.closeSelf(false);
            }
            else
            {
                // dispTagList returns 0 on success. Any other value is treated as an error code,
                // in the same way as a code from the worker.
                _iErr = this.dispTagList();

                if(0 != _iErr)
                {
                    _bError = true;
                }
            }

            if(false == _bError)
            {
                return;
            }

            // For 9006 the message is skipped when the force-logout flag byte is 1, so that case
            // closes without a dialog.
            if(9006 != _iErr || 1 != *(byte*)this.m_p_bForceLogout)
            {
                VELRINIXCommon.displayError(_iErr);
            }

            // Codes 9006, 1132 and 1133 close the dialog with closeSelf(true, 5), which sends the
            // user back to login. Other codes only show the message and leave the dialog open.
            if(9006 == _iErr)
            {
                this.closeSelf(true, 5);
            }
            else if(1132 == _iErr)
            {
                this.closeSelf(true, 5);
            }
            else if(1133 == _iErr)
            {
                this.closeSelf(true, 5);
            }
        }

        private void asyncLoadTagList()
        {
            // A second RunWorkerAsync while busy would throw InvalidOperationException, so a load
            // already running is left alone.
            if(this.bwTag.IsBusy)
            {
                return;
            }

            // This starts bwTag_DoWork on a background thread. Its result comes back in
            // bwTag_RunWorkerCompleted, which runs on the thread that made this call.
            this.bwTag.RunWorkerAsync();
        }
    }
}
