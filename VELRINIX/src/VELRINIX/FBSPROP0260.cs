/*
 * Confirmation screen that shows one collection target's control number, department, name and
 * email and, on execute, sends an asynchronous password-reset request for that target. Show1 has
 * to run first: it stores the session, terminal auth id, request id and target, and the reset
 * click later copies them into the request object built in the constructor. The request's result
 * event hides the processing overlay and re-enables the button. When the shared result check
 * passes, it also hides this screen and opens the done screen. Closing the done screen with
 * open-form id 60 runs the back button's handler, which returns to the screen this one was opened
 * from.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Data;
using Bratadex.Http;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// マイナンバー収集パスワードリセット 確認. Opened from the progress list of a collection request
    /// (FBSPROP0110) for one target: shows the target and, on execute, asks the server to reset that
    /// target's collection password (CInterfaceMyNumberResetRequestPassword); the done screen is
    /// FBSPROP0261.
    /// </summary>
    public class FBSPROP0260 : VELRINIXExForm
    {
        /// <summary>
        /// Passed to the shared result check so that any response error it shows names this source.
        /// </summary>
        private const string SOURCE_FILE_NAME = "FBSPROP0260.cs";

        private String m_strSessionId;
        private String m_strTerminalAuthId;
        private String m_strRequestId;
        private CMNCollectionTarget m_Target;
        /// <summary>
        /// The screen the back button returns to; a later Show1 call that passes null keeps the
        /// earlier one.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        /// <summary>
        /// The done screen, created on the first successful reset and reused until it is disposed.
        /// </summary>
        private FBSPROP0261 m_frm0261;

        /// <summary>
        /// Created once in the constructor with its result handler attached; each reset click
        /// refills its fields before sending.
        /// </summary>
        private CInterfaceMyNumberResetRequestPassword m_MyNumberResetRequestPassword;

        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXLabel lblAttention1;
        private System.Windows.Forms.Label lblHeadControlNumber;
        private System.Windows.Forms.Label lblItemControlNumber;
        private System.Windows.Forms.Label lblHeadDepartment;
        private System.Windows.Forms.Label lblItemDepartment;
        private System.Windows.Forms.Label lblHeadName;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblHeadEmail;
        private System.Windows.Forms.Label lblItemEmail;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnReset;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Shows the target; false when the session, the request id or the target is missing.
        /// </summary>
        public unsafe bool Show1(String strSessionId, String strTerminalAuthId, String strRequestId,
                                 CMNCollectionTarget target, VELRINIXExForm frmBackTo)
        {
            // Nothing is stored or shown on rejected input, so the fields keep whatever an earlier
            // call stored.
            if (String.IsNullOrEmpty(strSessionId) || String.IsNullOrEmpty(strRequestId) || target == null)
            {
                return false;
            }

            // A null back screen keeps the one from an earlier call rather than clearing it.
            if (frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }

            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_strRequestId = strRequestId;
            m_Target = target;

            // Copies the shared connect, client and login data into this form before any request
            // can be sent.
            setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
            setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
            setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

            this.lblItemControlNumber.Text = target.ControlNumber;
            this.lblItemDepartment.Text = target.Department;
            this.lblItemName.Text = target.Name;
            this.lblItemEmail.Text = target.Email;
            this.btnReset.Enabled = true;

            // Opens at the calling screen's position when that screen still exists.
            if (frmBackTo != null && frmBackTo.IsDisposed == false)
            {
                this.Location = frmBackTo.Location;
                this.setLocation(this.Location);
            }

            this.Show();
            this.Activate();
            return true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Moves the previous screen to this one's position before showing it; if there is none
            // or it is disposed, this screen only hides.
            if (m_frmBackTo != null && m_frmBackTo.IsDisposed == false)
            {
                m_frmBackTo.setLocation(this.Location);
                m_frmBackTo.Location = this.Location;
                m_frmBackTo.Show();
                m_frmBackTo.Activate();
            }
            this.Hide();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Ignores clicks while a reset is still pending, so only one request is in flight at a
            // time.
            if (m_MyNumberResetRequestPassword.IsAsyncBusy())
            {
                return;
            }
            // Stays disabled until the result event re-enables it, which happens on success and
            // failure alike.
            this.btnReset.Enabled = false;
            this.dispProcessingScreen("処理中", true);

            m_MyNumberResetRequestPassword.RequestId = m_strRequestId;
            m_MyNumberResetRequestPassword.EmployeeId = m_Target.EmployeeId;
            m_MyNumberResetRequestPassword.SessionId = m_strSessionId;
            m_MyNumberResetRequestPassword.TerminalAuthId = m_strTerminalAuthId;
            // Returns at once; the outcome arrives in
            // MyNumberResetRequestPassword_OnAsyncRequestResultRetrieved.
            m_MyNumberResetRequestPassword.AsyncRequest();
        }

        /// <summary>
        /// On success the done screen opens in this screen's place; the progress list it returns
        /// to is the one this screen came from.
        /// </summary>
        private void MyNumberResetRequestPassword_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            CRequestResult requestResult = e.RequestResult;

            this.hideProcessingScreen();
            this.btnReset.Enabled = true;

            // When IsSuccess returns false it has already shown the terminal-auth, general or
            // response message, and this screen stays open for a retry.
            if (!MyNumberRequestResult.IsSuccess(requestResult, SOURCE_FILE_NAME, "MyNumberResetRequestPassword_OnAsyncRequestResultRetrieved"))
            {
                return;
            }

            // The handler is subscribed only when a new instance is made, so closedProp0261Screen
            // runs once per close.
            if (m_frm0261 == null || m_frm0261.IsDisposed)
            {
                m_frm0261 = new FBSPROP0261();
                m_frm0261.FormClosed += new FormClosedEventHandler(closedProp0261Screen);
            }
            this.Hide();
            // This screen becomes the done screen's back target and keeps its own back target for
            // the return trip.
            m_frm0261.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }

        /// <summary>The done screen's button closes it with open-form id 60: back to the progress list.</summary>
        private void closedProp0261Screen(object sender, FormClosedEventArgs e)
        {
            if (60 == ((FBSPROP0261)sender).getOpenFormId())
            {
                // Reuses the back button's path, so the previous screen appears at this screen's
                // last position.
                btnBack_Click(sender, e);
            }
        }

        public FBSPROP0260() : base()
        {
            // Set only after every step succeeds. If a resource load or handler setup throws, the
            // finally block disposes the half-built form and the exception still propagates.
            bool bCompleted = false;
            try
            {
                InitializeComponent();

                // A missing image resource makes this throw, which the finally block below
                // handles.
                btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
                btnReset.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnExec.png"));
                btnReset.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnExecOv.png"));
                btnBack.Image = btnBack.ImageNormal;
                btnReset.Image = btnReset.ImageNormal;

                btnBack.Click += new EventHandler(btnBack_Click);
                btnReset.Click += new EventHandler(btnReset_Click);

                m_MyNumberResetRequestPassword = new CInterfaceMyNumberResetRequestPassword();
                m_MyNumberResetRequestPassword.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberResetRequestPassword_OnAsyncRequestResultRetrieved);

                bCompleted = true;
            }
            finally
            {
                if (bCompleted == false)
                {
                    base.Dispose(true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>One caption and its value in the white panel.</summary>
        private void InitializeItem(Label lblHead, Label lblItem, string strCaption, string strName, int nTop)
        {
            // Places the caption at x 41 and the value at x 181 on row nTop. Both are added to the
            // white panel, so these positions are relative to the panel.
            lblHead.AutoSize = true;
            lblHead.BackColor = Color.Transparent;
            lblHead.Location = new Point(41, nTop);
            lblHead.Name = "lblHead" + strName;
            lblHead.Size = new Size(130, 12);
            lblHead.Text = strCaption;
            lblItem.AutoSize = true;
            lblItem.BackColor = Color.Transparent;
            lblItem.Location = new Point(181, nTop);
            lblItem.Name = "lblItem" + strName;
            lblItem.Size = new Size(600, 12);
            this.pictureBox1.Controls.Add(lblHead);
            this.pictureBox1.Controls.Add(lblItem);
        }

        /// <summary>
        /// The four item rows sit 30 pixels apart, at y 95, 125, 155 and 185 inside the 220-high
        /// white panel. The back and execute buttons sit below the panel at y 380.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.lblAttention1 = new VELRINIXLabel();
            this.lblHeadControlNumber = new System.Windows.Forms.Label();
            this.lblItemControlNumber = new System.Windows.Forms.Label();
            this.lblHeadDepartment = new System.Windows.Forms.Label();
            this.lblItemDepartment = new System.Windows.Forms.Label();
            this.lblHeadName = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblHeadEmail = new System.Windows.Forms.Label();
            this.lblItemEmail = new System.Windows.Forms.Label();
            this.btnBack = new VELRINIXImageButton();
            this.btnReset = new VELRINIXImageButton();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
            this.pictureBox1.Controls.Add(this.lblAttention1);
            this.pictureBox1.Location = new System.Drawing.Point(64, 150);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 220);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(682, 12);
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "収集パスワードリセット　確認";
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Location = new System.Drawing.Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(670, 12);
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "以下の収集対象者の収集パスワードをリセットします。";
            // 
            // lblAttention1
            // 
            this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(21, 60);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.ReadOnly = true;
            this.lblAttention1.Size = new System.Drawing.Size(670, 12);
            this.lblAttention1.TabStop = false;
            this.lblAttention1.Text = "処理を実行してよろしいですか？";
            // 
            // items
            // 
            this.InitializeItem(this.lblHeadControlNumber, this.lblItemControlNumber, "管理番号", "ControlNumber", 95);
            this.InitializeItem(this.lblHeadDepartment, this.lblItemDepartment, "部署", "Department", 125);
            this.InitializeItem(this.lblHeadName, this.lblItemName, "氏名", "Name", 155);
            this.InitializeItem(this.lblHeadEmail, this.lblItemEmail, "メールアドレス", "Email", 185);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Location = new System.Drawing.Point(60, 380);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 1;
            this.btnBack.UseVisualStyleBackColor = false;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.Transparent;
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Location = new System.Drawing.Point(746, 380);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(138, 43);
            this.btnReset.TabIndex = 2;
            this.btnReset.UseVisualStyleBackColor = false;
            // 
            // FBSPROP0260
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0260";
            this.ShowIcon = true;
            this.pictureBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
