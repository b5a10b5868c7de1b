/*
 * Runs a hidden popup that polls a sync-notify service in the background. When a response lists
 * updated folders, it merges their file IDs into saved notification data and shows itself in the
 * bottom-right corner of the screen. WaitForUpdate must be called first: it creates the request
 * object, sends the first request and starts a timer that repeats the request only while the popup
 * is hidden and idle. Each result reaches SyncNotify_OnAsyncRequestResultRetrieved, which reports
 * error responses through Module1 and calls Notify only after a successful save. StopWaiting
 * cancels any pending request, stops the timer and closes the form.
 */
namespace VELRINIX {
    public class FBSPROG0270 : System.Windows.Forms.Form {
        public System.Windows.Forms.Label lblMessageTitle;
        public System.Windows.Forms.PictureBox picBorderTTxt;
        public System.Windows.Forms.PictureBox picBorderBTxt;
        public System.Windows.Forms.TextBox txtContents;
        public System.Windows.Forms.Timer tmrNotify;
        public VELRINIXImageButton btnOk;
        /// <summary>
        /// Stays null until WaitForUpdate runs, so SessionId and TerminalAuthId throw a null
        /// reference if read before then.
        /// </summary>
        private Bratadex.Http.VELRINIX.CInterfaceSyncNotify m_SyncNotify;
        private System.EventHandler m_NotifySyncUpdated;
        private System.ComponentModel.IContainer components;
        public string SessionId {
            get {
                return m_SyncNotify.SessionId;
            }
        }
        public string TerminalAuthId {
            get {
                return m_SyncNotify.TerminalAuthId;
            }
        }
        /// <summary>
        /// The add and remove accessors are synchronized on the instance, so handlers added from
        /// different threads do not overwrite one another's delegate chain.
        /// </summary>
        public event System.EventHandler NotifySyncUpdated {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                m_NotifySyncUpdated = (System.EventHandler)System.Delegate.Combine(m_NotifySyncUpdated, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                m_NotifySyncUpdated = (System.EventHandler)System.Delegate.Remove(m_NotifySyncUpdated, value);
            }
        }
        protected void raise_NotifySyncUpdated(object value0, System.EventArgs value1) {
            System.EventHandler eventhandler = null;
            // Copies the delegate to a local first, so a handler removed between the null check
            // and the call cannot make the invocation fail.
            eventhandler = m_NotifySyncUpdated;
            if (eventhandler != null) {
                eventhandler.Invoke(value0, value1);
            }
        }
        private void Form_OnLoad(object sender, System.EventArgs e) {
        }
        private void btnOk_OnClick(object sender, System.EventArgs e) {
            Hide();
        }
        private void tmrNotify_OnTick(object sender, System.EventArgs e) {
            // Polling pauses while the popup is on screen; the next request goes out on a tick
            // after OK hides it. A request is also skipped while the previous one is still busy,
            // so requests never overlap.
            if (!Visible) {
                if (m_SyncNotify != null && !m_SyncNotify.IsAsyncBusy()) {
                    m_SyncNotify.AsyncRequest();
                    return;
                }
                return;
            }
        }
        private void SyncNotify_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e) {
            int noFolders = 0;
            Bratadex.Http.CRequestResult requestResult = null;
            string fileName = null;
            string functionName = null;
            string errorFileName = null;
            string errorFunctionName = null;
            object responseData = null;
            Bratadex.Http.ResponseData.CSyncNotifyRoot cSyncNotifyRoot = null;
            FBSPROG0270_NotificationData fbsprog0270_NotificationData = null;
            Bratadex.Http.ResponseData.CSyncNotifyFolder cSyncNotifyFolder = null;
            FBSPROG0270_UpdatedFolder fbsprog0270_UpdatedFolder = null;
            // The result can arrive after StopWaiting has closed the form, and this check stops it
            // from touching a disposed form.
            if (this.IsDisposed) {
                return;
            } else {
                requestResult = e.RequestResult;
                if (requestResult.RequestStatus != Bratadex.Http.RequestStatus.Success) {
                    // Of the failed requests, only a 401 whose description exactly matches "Trust
                    // Failure" (a case-sensitive compare) is reported. Every other failure ends
                    // silently until the next tick.
                    if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0) {
                        fileName = "FBSPROG0270.cpp";
                        functionName = "VELRINIX::FBSPROG0270::SyncNotify_OnAsyncRequestResultRetrieved";
                        int lineNumber = 107;
                        int messageId = 1299;
                        VELRINIX.Module1.aheo(fileName, functionName, lineNumber, messageId);
                        return;
                    }
                    return;
                } else if (requestResult.ResponseStatusCode != 200) {
                    int errorCode = VELRINIX.Module1.ahiw(requestResult.ResponseHeader);
                    Bratadex.VELRINIXMessageCode velriNixMessageCode = VELRINIX.Module1.ahmp(requestResult.ResponseStatusCode, errorCode);
                    int messageId = 0;
                    // A zero code from ahmp means no specific message was mapped, so the fixed
                    // fallback id is used instead of asking ahmo.
                    if (velriNixMessageCode != 0) {
                        messageId = VELRINIX.Module1.ahmo(requestResult.ResponseStatusCode, errorCode);
                    } else {
                        messageId = 1106;
                    }
                    errorFileName = "FBSPROG0270.cpp";
                    errorFunctionName = "VELRINIX::FBSPROG0270::SyncNotify_OnAsyncRequestResultRetrieved";
                    int lineNumber = 130;
                    VELRINIX.Module1.aheo(errorFileName, errorFunctionName, lineNumber, messageId);
                    return;
                } else {
                    if (requestResult.XmlData != null) {
                        responseData = requestResult.XmlData;
                        cSyncNotifyRoot = responseData as Bratadex.Http.ResponseData.CSyncNotifyRoot;
                        if (cSyncNotifyRoot.Folders == null) {
                            return;
                        } else if (cSyncNotifyRoot.Folders.Count == noFolders) {
                            return;
                        } else {
                            fbsprog0270_NotificationData = new FBSPROG0270_NotificationData();
                            int count = cSyncNotifyRoot.Folders.Folder.Count;
                            // Loads the saved data before merging, so IDs from earlier
                            // notifications are kept. The dictionary is created when the saved
                            // data has none.
                            fbsprog0270_NotificationData.Load();
                            if (fbsprog0270_NotificationData.UpdateFolderDictionary == null) {
                                fbsprog0270_NotificationData.UpdateFolderDictionary = new System.Collections.Generic.Dictionary<string, FBSPROG0270_UpdatedFolder>();
                            }
                            for (int i = 0; i < count; i++) {
                                cSyncNotifyFolder = cSyncNotifyRoot.Folders.Folder[i];
                                fbsprog0270_UpdatedFolder = new FBSPROG0270_UpdatedFolder();
                                fbsprog0270_UpdatedFolder.FileId = cSyncNotifyFolder.FileId;
                                // IDs already present, whether saved earlier or repeated in this
                                // response, are skipped. For example, saved {A} plus a response of
                                // A, B, B gives {A, B}.
                                if (!fbsprog0270_NotificationData.UpdateFolderDictionary.ContainsKey(fbsprog0270_UpdatedFolder.FileId)) {
                                    fbsprog0270_NotificationData.UpdateFolderDictionary.Add(fbsprog0270_UpdatedFolder.FileId, fbsprog0270_UpdatedFolder);
                                }
                            }
                            // Only a zero return from Save counts as success. Any other value ends
                            // the handler without showing the popup, so the user is never told
                            // about updates that were not stored.
                            if (fbsprog0270_NotificationData.Save() != 0) {
                                return;
                            } else {
                                Notify();
                                return;
                            }
                        }
                    } else {
                        return;
                    }
                }
            }
        }
        public void WaitForUpdate(string strSessionId, string strTerminalAuthId) {
            m_SyncNotify = new Bratadex.Http.VELRINIX.CInterfaceSyncNotify();
            m_SyncNotify.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(SyncNotify_OnAsyncRequestResultRetrieved);
            m_SyncNotify.SessionId = strSessionId;
            m_SyncNotify.TerminalAuthId = strTerminalAuthId;
            m_SyncNotify.MarkRead = 1;
            // Showing the form once and hiding it at once creates its window without leaving it
            // visible, and the timer then runs in the background.
            base.Show();
            Hide();
            // The interval is 900000 ms, so the form polls every fifteen minutes.
            tmrNotify.Interval = 900000;
            tmrNotify.Enabled = true;
            m_SyncNotify.AsyncRequest();
        }
        public void StopWaiting() {
            // Cancels only a request that is in flight. The null check lets this run safely when
            // WaitForUpdate was never called.
            if (m_SyncNotify != null && m_SyncNotify.IsAsyncBusy()) {
                m_SyncNotify.AsyncCancel();
            }
            if (tmrNotify.Enabled) {
                tmrNotify.Enabled = false;
            }
            if (!IsDisposed) {
                Close();
            }
        }
        public void Notify() {
            TopMost = true;
            // Places the form at the bottom-right of the working area from its width and height
            // alone. For example, a 1920×1040 working area and a 320×320 form gives (1600, 720).
            System.Drawing.Rectangle workingArea = System.Windows.Forms.Screen.GetWorkingArea((System.Windows.Forms.Control)this);
            System.Drawing.Point location = new System.Drawing.Point(workingArea.Width - base.Width, workingArea.Height - base.Height);
            Location = location;
            base.Show();
            // Listeners are told only after the form is shown, and only on the successful-save
            // path that leads here.
            raise_NotifySyncUpdated(this, new System.EventArgs());
        }
        public FBSPROG0270() {
            // The flag is set only once construction finishes, so an exception thrown during setup
            // disposes the half-built form in the finally block before the exception propagates.
            bool flag = false;
            try {
                InitializeComponent();
                additionalComponent();
                m_SyncNotify = null;
                flag = true;
            } finally {
                if (!flag) {
                    base.Dispose(true);
                }
            }
        }
        private void Dispose0(bool disposing) {
            // Disposes the container that owns tmrNotify, which stops the timer from ticking into
            // a form being torn down.
            if (components != null) {
                System.IDisposable disposable = components;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROG0270));
            components = new System.ComponentModel.Container();
            lblMessageTitle = new System.Windows.Forms.Label();
            picBorderTTxt = new System.Windows.Forms.PictureBox();
            picBorderBTxt = new System.Windows.Forms.PictureBox();
            txtContents = new System.Windows.Forms.TextBox();
            btnOk = new VELRINIXImageButton();
            tmrNotify = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)picBorderTTxt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picBorderBTxt).BeginInit();
            SuspendLayout();
            lblMessageTitle.BackColor = System.Drawing.Color.Transparent;
            lblMessageTitle.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 128);
            lblMessageTitle.ForeColor = System.Drawing.Color.White;
            lblMessageTitle.Location = new System.Drawing.Point(8, 8);
            lblMessageTitle.Name = "lblMessageTitle";
            lblMessageTitle.Size = new System.Drawing.Size(304, 30);
            lblMessageTitle.TabIndex = 0;
            lblMessageTitle.Text = "同期フォルダ更新通知";
            lblMessageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            picBorderTTxt.BackColor = System.Drawing.Color.Transparent;
            picBorderTTxt.Image = (System.Drawing.Image)resources.GetObject("picBorderTTxt.Image");
            picBorderTTxt.Location = new System.Drawing.Point(9, 54);
            picBorderTTxt.Name = "picBorderTTxt";
            picBorderTTxt.Size = new System.Drawing.Size(300, 7);
            picBorderTTxt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picBorderTTxt.TabIndex = 0;
            picBorderTTxt.TabStop = false;
            picBorderBTxt.BackColor = System.Drawing.Color.Transparent;
            picBorderBTxt.Image = (System.Drawing.Image)resources.GetObject("picBorderBTxt.Image");
            picBorderBTxt.Location = new System.Drawing.Point(10, 247);
            picBorderBTxt.Name = "picBorderBTxt";
            picBorderBTxt.Size = new System.Drawing.Size(300, 7);
            picBorderBTxt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picBorderBTxt.TabIndex = 0;
            picBorderBTxt.TabStop = false;
            txtContents.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            txtContents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtContents.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
            txtContents.Location = new System.Drawing.Point(9, 61);
            txtContents.Multiline = true;
            txtContents.Name = "txtContents";
            txtContents.ReadOnly = true;
            txtContents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtContents.Size = new System.Drawing.Size(302, 186);
            txtContents.TabIndex = 0;
            txtContents.TabStop = false;
            txtContents.Text = "契約者間同期フォルダ内の同期フォルダが更新されました。\r\n（更新された同期フォルダは契約者間同期フォルダ直下の同期フォルダの設定情報にバッジ表示されます）";
            btnOk.AutoSize = true;
            btnOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnOk.BackColor = System.Drawing.Color.Transparent;
            btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOk.FlatAppearance.BorderSize = 0;
            btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOk.Image = (System.Drawing.Image)resources.GetObject("btnOk.Image");
            btnOk.ImageHover = (System.Drawing.Bitmap)resources.GetObject("btnOk.ImageHover");
            btnOk.ImageInvalid = null;
            btnOk.ImageNormal = (System.Drawing.Bitmap)resources.GetObject("btnOk.ImageNormal");
            btnOk.Location = new System.Drawing.Point(122, 284);
            btnOk.Margin = new System.Windows.Forms.Padding(0);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(82, 34);
            btnOk.TabIndex = 11;
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += new System.EventHandler(btnOk_OnClick);
            tmrNotify.Tick += new System.EventHandler(tmrNotify_OnTick);
            BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ClientSize = new System.Drawing.Size(320, 320);
            Controls.Add(lblMessageTitle);
            Controls.Add(txtContents);
            Controls.Add(picBorderTTxt);
            Controls.Add(picBorderBTxt);
            Controls.Add(btnOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FBSPROG0270";
            ShowInTaskbar = false;
            Load += new System.EventHandler(Form_OnLoad);
            ((System.ComponentModel.ISupportInitialize)picBorderTTxt).EndInit();
            ((System.ComponentModel.ISupportInitialize)picBorderBTxt).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        private void additionalComponent() {
            System.Drawing.Icon icon = null;
            icon = null;
            SuspendLayout();
            try {
                // The window icon is set only when getIconOfWindow reports success; otherwise the
                // default icon stays. The finally block resumes layout even if the call throws.
                if (VELRINIXCommon.getIconOfWindow(ref icon)) {
                    Icon = icon;
                }
            } finally {
                ResumeLayout(true);
            }
        }
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // The finally block makes sure the base form is still disposed when disposing the
                // components throws.
                try {
                    Dispose0(disposing);
                } finally {
                    base.Dispose(disposing);
                }
                return;
            } else {
                base.Dispose(disposing);
                return;
            }
        }
    }
}
