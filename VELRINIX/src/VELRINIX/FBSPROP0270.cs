/*
 * Shows one employee's details for a send-back and sends that send-back with a typed reason. The
 * caller creates the form and calls Show1, which stores the ids and shows the form. On first show,
 * Form_Load calls GetEmployee, and its result handler fills the read-only fields and sets the
 * layout from ControlType. Typing a reason enables btnRemand, which trims and length-checks the
 * reason before Approve(0) sends it. The second result handler hands control back to the review
 * form and closes this one. Both requests read the same id fields, so Show1 must store them before
 * the form is first shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Data;
using Bratadex.Delegate;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using Bratadex.EventArgs;
using Bratadex.Ctrl;

namespace VELRINIX
{
    public partial class FBSPROP0270 : VELRINIXExForm
    {

        #region 内部変数

        /// <summary>
        /// Set by Show1 or the properties and read, without copying, by both GetEmployee and
        /// Approve at send time.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private string m_strEmployeeId;
        /// <summary>
        /// Not checked anywhere; Approve sends whatever Show1 received, null included.
        /// </summary>
        private string m_strRequestId;
        /// <summary>
        /// Shown as text only after the employee result arrives, not in Show1.
        /// </summary>
        private string m_strRequestTitle;

        /// <summary>
        /// Fetches the employee details; its result comes back through
        /// MyNumberGetEmployee_OnAsyncRequestResultRetrieved.
        /// </summary>
        private CInterfaceMyNumberGetEmployee m_MyNumberGetEmployee;
        /// <summary>
        /// Sends the send-back itself; its result comes back through
        /// MyNumberEmployee_OnAsyncRequestResultRetrieved.
        /// </summary>
        private CInterfaceMyNumberEmployee m_MyNumberEmployee;

        /// <summary>
        /// Screen to return to, for Back and after a successful send-back. Only a non-null
        /// frmBackTo passed to Show1 sets it.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        /// <summary>
        /// Replaced by each successful employee result; null until the first one arrives.
        /// </summary>
        private CEmployee m_Employee;

        #endregion

        /// <summary>
        /// Read-only, so the only way to change the target is Show1.
        /// </summary>
        public VELRINIXExForm BackTo
        {
            get { return m_frmBackTo; }
        }

        /// <summary>
        /// Can be set to an empty value after Show1. GetEmployee and Approve check it again for
        /// that reason.
        /// </summary>
        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }

        /// <summary>
        /// If anything below throws, blnLoaded stays false and the finally block disposes the
        /// half-built form before the exception propagates.
        /// </summary>
        public FBSPROP0270()
        {
            bool blnLoaded = false;
            try
            {
                m_strSessionId = null;
                m_strTerminalAuthId = null;
                m_strEmployeeId = null;
                m_strRequestTitle = null;
                m_frmBackTo = null;

                m_MyNumberGetEmployee = new CInterfaceMyNumberGetEmployee();
                m_MyNumberEmployee = new CInterfaceMyNumberEmployee();

                // Creates the controls. It must run before the handlers below are attached,
                // because the controls are null until then.
                this.InitializeComponent();

                this.Load +=
                    new System.EventHandler(this.Form_Load);
                this.Shown +=
                    new EventHandler(this.Form_Shown);
                this.txtRemandComment.TextChanged +=
                    new System.EventHandler(this.txtRemandComment_OnTextChanged);
                this.btnBack.Command +=
                    new ButtonCommandHandler(this.btnBack_OnCommand);
                this.btnRemand.Command +=
                    new ButtonCommandHandler(this.btnRemand_OnCommand);

                // Both interfaces are created once per form and reused, so the handlers are
                // attached only here.
                this.m_MyNumberGetEmployee.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberGetEmployee_OnAsyncRequestResultRetrieved);
                this.m_MyNumberEmployee.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberEmployee_OnAsyncRequestResultRetrieved);

                blnLoaded = true;
            }
            finally
            {
                if (!blnLoaded)
                {
                    base.Dispose(true);
                }
            }

        }

        /// <summary>
        /// Returns false without showing the form when the session or employee id is empty, so
        /// callers must check the result. A null frmBackTo keeps any earlier back target instead of
        /// clearing it.
        /// </summary>
        public bool Show1(string strSessionId, string strTerminalAuthId, string strEmployeeId, string strRequestId, string strRequestTitle, VELRINIXExForm frmBackTo)
        {
            if (String.IsNullOrEmpty(strSessionId))
            {
                return false;
            }
            if (String.IsNullOrEmpty(strEmployeeId))
            {
                return false;
            }

            if (frmBackTo != null)
            {
                this.m_frmBackTo = frmBackTo;
            }

            // Stored only after both checks pass, so a rejected call leaves the earlier values in
            // place.
            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;
            this.m_strEmployeeId = strEmployeeId;
            this.m_strRequestId = strRequestId;
            this.m_strRequestTitle = strRequestTitle;

            // Stays disabled until a reason is typed; txtRemandComment_OnTextChanged re-enables
            // it.
            this.btnRemand.Enabled = false;

            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                // Opens at the back form's position so the swap between screens does not move the
                // window.
                this.Location = frmBackTo.Location;
                this.setLocation(this.Location);
            }

            // The first Show raises Load, which calls GetEmployee with the values stored just
            // above. A later Show1 on the same form does not raise Load again, so the details are
            // not fetched again.
            base.Show();
            this.Activate();

            return true;

        }

        /// <summary>
        /// Blocks until the employee request completes, unlike Approve, which returns as soon as
        /// its request is sent. The result arrives through
        /// MyNumberGetEmployee_OnAsyncRequestResultRetrieved.
        /// </summary>
        public bool GetEmployee()
        {

            // Repeats Show1's checks because the public SessionId setter can clear the id after
            // Show1.
            if (String.IsNullOrEmpty(this.m_strSessionId))
            {
                return false;
            }
            if (String.IsNullOrEmpty(this.m_strEmployeeId))
            {
                return false;
            }

            // The processing screen is hidden in
            // MyNumberGetEmployee_OnAsyncRequestResultRetrieved, not here.
            dispProcessingScreen("取得中", true);

            this.m_MyNumberGetEmployee.EmployeeId = this.m_strEmployeeId;
            this.m_MyNumberGetEmployee.SessionId = this.m_strSessionId;
            this.m_MyNumberGetEmployee.TerminalAuthId = this.m_strTerminalAuthId;

            this.m_MyNumberGetEmployee.AsyncRequest();
            this.m_MyNumberGetEmployee.WaitForAsyncCompleted();

            // True only means the ids were present and the wait ended. A failed request is handled
            // in the result handler.
            return true;

        }

        /// <summary>
        /// Only starts the request; the outcome is reported later through
        /// MyNumberEmployee_OnAsyncRequestResultRetrieved. A true return means the request was
        /// sent, not that it succeeded.
        /// </summary>
        public bool Approve(int nAuthentication)
        {

            if (String.IsNullOrEmpty(this.m_strSessionId))
            {
                return false;
            }
            if (String.IsNullOrEmpty(this.m_strEmployeeId))
            {
                return false;
            }

            // Hidden again in MyNumberEmployee_OnAsyncRequestResultRetrieved, whether the request
            // succeeds or fails.
            dispProcessingScreen("処理中", true);

            this.m_MyNumberEmployee.SessionId = this.m_strSessionId;
            this.m_MyNumberEmployee.TerminalAuthId = this.m_strTerminalAuthId;
            this.m_MyNumberEmployee.EmployeeId = this.m_strEmployeeId;
            this.m_MyNumberEmployee.RequestId = m_strRequestId;
            // Always 0 from this screen; see btnRemand_OnCommand.
            this.m_MyNumberEmployee.Authentication = nAuthentication;
            // Reads the box at call time, so it sends the trimmed text that btnRemand_OnCommand
            // has written back.
            this.m_MyNumberEmployee.RemandComment = this.txtRemandComment.Text;

            this.m_MyNumberEmployee.AsyncRequest();

            return true;

        }

        /// <summary>
        /// 0 shows the department row. Any other value hides it and lifts every later row by 27 px,
        /// for example the full name from 250 to 223 and the reason from 331 to 304.
        /// </summary>
        private void LayoutDisp(int nControlType)
        {
            if (nControlType == 0)
            {
                this.lblDepartment.Visible = true;
                this.txtDepartment.Visible = true;
                this.lblFullName.Top = 250;
                this.txtFullName.Top = 250;
                this.lblFullNameKana.Top = 277;
                this.txtFullNameKana.Top = 277;
                this.lblEmail.Top = 304;
                this.txtEmail.Top = 304;

                this.lblRemandComment.Top = 331;
                this.txtRemandComment.Top = 331;
                this.lblRemandCommentComment.Top = 389;
                // The required mark sits 2 px above its row, 329 against 331.
                this.picRequired.Top = 329;
            }
            else
            {

                // The 27 px row at 223 that the department used goes to the full name, and every
                // later row moves up with it.
                this.lblDepartment.Visible = false;
                this.txtDepartment.Visible = false;
                this.lblFullName.Top = 223;
                this.txtFullName.Top = 223;
                this.lblFullNameKana.Top = 250;
                this.txtFullNameKana.Top = 250;
                this.lblEmail.Top = 277;
                this.txtEmail.Top = 277;
                this.lblRemandComment.Top = 304;
                this.txtRemandComment.Top = 304;
                // 389 - 27 = 362, the same shift as the other rows.
                this.lblRemandCommentComment.Top = 362;
                this.picRequired.Top = 301;
            }

        }

        private void Form_Shown(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// On failure an error is shown but the form stays open with empty details.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {

            // GetEmployee returns false only when the session or employee id is empty; no request
            // is sent in that case.
            if (!GetEmployee())
            {
                Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        private void txtRemandComment_OnTextChanged(object sender, System.EventArgs e)
        {
            // Any non-empty text enables the button, even spaces only; the trim in
            // btnRemand_OnCommand removes them later.
            if (!String.IsNullOrEmpty(txtRemandComment.Text))
            {
                // Also reached when btnRemand_OnCommand writes the trimmed reason back to the box.
                this.btnRemand.Enabled = true;
            }
            else
            {
                this.btnRemand.Enabled = false;
            }
        }

        private void btnBack_OnCommand(Object sender, CButtonCommandEventArgs e)
        {

            // The form closes only after confirmation and only when a live back form exists;
            // otherwise it stays open.
            if (Module1.ahem(VELRINIXMessageCode.MWPCP119, null))
            {
                if (this.m_frmBackTo != null && !this.m_frmBackTo.IsDisposed)
                {
                    // Mirrors Show1 so the back form reappears exactly where this one stood.
                    this.m_frmBackTo.setLocation(this.Location);
                    this.m_frmBackTo.Location = this.Location;
                    this.m_frmBackTo.Show();
                    this.m_frmBackTo.Activate();
                    this.Close();
                }
            }
        }

        private void btnRemand_OnCommand(Object sender, CButtonCommandEventArgs e)
        {

            List<string> lstMessageParam = null;

            string strRemandComment = null;
            lstMessageParam = null;

            strRemandComment = null;

            // Only half-width spaces are trimmed, so newlines, tabs and full-width spaces are kept
            // and count toward the limit. Writing the result back fires TextChanged, so a reason
            // of spaces only disables the button again.
            strRemandComment = this.txtRemandComment.Text.Trim(new char[] { ' ' });
            // This assignment raises TextChanged, so the button state follows the trimmed text
            // before the checks below.
            this.txtRemandComment.Text = strRemandComment;
            if (String.IsNullOrEmpty(strRemandComment))
            {
                return;
            }

            // Exactly 200 characters passes and 201 is rejected, matching the "200文字以内" label.
            if (200 < this.txtRemandComment.Text.Length)
            {
                // The message gets two parameters, the field name and the limit as text, "差し戻し理由"
                // and "200".
                lstMessageParam = new List<string>();
                lstMessageParam.Add("差し戻し理由");
                lstMessageParam.Add(Convert.ToString(200));
                Module1.ahel(VELRINIXMessageCode.MEPCP102, lstMessageParam);
                return;
            }

            // 0 is the Authentication value this screen always sends for a send-back.
            if (!Approve(0))
            {
                // Only reached when an id is empty. An error from the send-back itself arrives
                // through the result handler.
                Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
            }

        }

        /// <summary>
        /// Designer-managed controls. The text boxes starting with txt (except the reason box) are
        /// read-only, display-only and outside the tab order.
        /// </summary>
        private System.Windows.Forms.PictureBox picWhiteBack;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMessage1;
        private System.Windows.Forms.Label lblMessage2;
        private System.Windows.Forms.Label lblAttention;
        private System.Windows.Forms.PictureBox picAttention;
        private System.Windows.Forms.Label lblRequestTitle;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.Label lblFullName;
        private System.Windows.Forms.Label lblFullNameKana;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblRemandComment;
        private System.Windows.Forms.PictureBox picRequired;
        private System.Windows.Forms.Label lblRemandCommentComment;
        private Bratadex.Ctrl.CDragableTextBox txtRequestTitle;
        private Bratadex.Ctrl.CDragableTextBox txtDepartment;
        private Bratadex.Ctrl.CDragableTextBox txtFullName;
        private Bratadex.Ctrl.CDragableTextBox txtFullNameKana;
        private Bratadex.Ctrl.CDragableTextBox txtEmail;
        private System.Windows.Forms.TextBox txtRemandComment;
        private VELRINIX.FBSPROP0050_ImageButton btnBack;
        private VELRINIX.FBSPROP0050_ImageButton btnRemand;

        private System.ComponentModel.Container components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// The positions set here match LayoutDisp(0): department at 223, full name at 250, reason
        /// at 331. The department row therefore shows until an employee result says otherwise.
        /// picWhiteBack is added last, so it sits behind every other control, while the title and
        /// messages are its own child controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0270));
            this.picWhiteBack = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.lblAttention = new System.Windows.Forms.Label();
            this.lblRequestTitle = new System.Windows.Forms.Label();
            this.txtRequestTitle = new Bratadex.Ctrl.CDragableTextBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtDepartment = new Bratadex.Ctrl.CDragableTextBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.txtFullName = new Bratadex.Ctrl.CDragableTextBox();
            this.lblFullNameKana = new System.Windows.Forms.Label();
            this.txtFullNameKana = new Bratadex.Ctrl.CDragableTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new Bratadex.Ctrl.CDragableTextBox();
            this.lblRemandComment = new System.Windows.Forms.Label();
            this.txtRemandComment = new System.Windows.Forms.TextBox();
            this.lblRemandCommentComment = new System.Windows.Forms.Label();
            this.picRequired = new System.Windows.Forms.PictureBox();
            this.btnBack = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnRemand = new VELRINIX.FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).BeginInit();
            this.picWhiteBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRequired)).BeginInit();
            this.SuspendLayout();
            // 
            // picWhiteBack
            // 
            this.picWhiteBack.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picWhiteBack.BackgroundImage")));
            this.picWhiteBack.Controls.Add(this.lblTitle);
            this.picWhiteBack.Controls.Add(this.lblMessage1);
            this.picWhiteBack.Controls.Add(this.lblMessage2);
            this.picWhiteBack.Controls.Add(this.picAttention);
            this.picWhiteBack.Controls.Add(this.lblAttention);
            this.picWhiteBack.Location = new System.Drawing.Point(64, 70);
            this.picWhiteBack.Name = "picWhiteBack";
            this.picWhiteBack.Size = new System.Drawing.Size(816, 390);
            this.picWhiteBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picWhiteBack.TabIndex = 0;
            this.picWhiteBack.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(51, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "差し戻し";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage1
            // 
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.BackColor = System.Drawing.Color.White;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(116, 12);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.Text = "差し戻しを実行します。";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage2
            // 
            this.lblMessage2.AutoSize = true;
            this.lblMessage2.BackColor = System.Drawing.Color.White;
            this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblMessage2.Location = new System.Drawing.Point(21, 60);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(325, 12);
            this.lblMessage2.TabIndex = 3;
            this.lblMessage2.Text = "差し戻し理由を入力し、「「差し戻し」する」ボタンを選択してください。";
            this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(21, 84);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 5;
            this.picAttention.TabStop = false;
            // 
            // lblAttention
            // 
            this.lblAttention.AutoSize = true;
            this.lblAttention.BackColor = System.Drawing.Color.White;
            this.lblAttention.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblAttention.ForeColor = System.Drawing.Color.Red;
            this.lblAttention.Location = new System.Drawing.Point(61, 94);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(258, 12);
            this.lblAttention.TabIndex = 6;
            this.lblAttention.Text = "差し戻し理由の内容が対象者にメール通知されます。";
            this.lblAttention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRequestTitle
            // 
            this.lblRequestTitle.AutoSize = true;
            this.lblRequestTitle.BackColor = System.Drawing.Color.White;
            this.lblRequestTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblRequestTitle.Location = new System.Drawing.Point(124, 196);
            this.lblRequestTitle.Name = "lblRequestTitle";
            this.lblRequestTitle.Size = new System.Drawing.Size(88, 12);
            this.lblRequestTitle.TabIndex = 11;
            this.lblRequestTitle.Text = "収集依頼タイトル";
            this.lblRequestTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRequestTitle
            // 
            this.txtRequestTitle.BackColor = System.Drawing.Color.Transparent;
            this.txtRequestTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRequestTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(128)));
            this.txtRequestTitle.Location = new System.Drawing.Point(270, 196);
            this.txtRequestTitle.Name = "txtRequestTitle";
            this.txtRequestTitle.ReadOnly = true;
            this.txtRequestTitle.Size = new System.Drawing.Size(470, 19);
            this.txtRequestTitle.TabIndex = 12;
            this.txtRequestTitle.TabStop = false;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.BackColor = System.Drawing.Color.White;
            this.lblDepartment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblDepartment.Location = new System.Drawing.Point(124, 223);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(29, 12);
            this.lblDepartment.TabIndex = 13;
            this.lblDepartment.Text = "部署";
            this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDepartment
            // 
            this.txtDepartment.BackColor = System.Drawing.Color.Transparent;
            this.txtDepartment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDepartment.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(128)));
            this.txtDepartment.Location = new System.Drawing.Point(270, 223);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.ReadOnly = true;
            this.txtDepartment.Size = new System.Drawing.Size(470, 19);
            this.txtDepartment.TabIndex = 14;
            this.txtDepartment.TabStop = false;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = System.Drawing.Color.White;
            this.lblFullName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblFullName.Location = new System.Drawing.Point(124, 250);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 15;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFullName
            // 
            this.txtFullName.BackColor = System.Drawing.Color.Transparent;
            this.txtFullName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFullName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(128)));
            this.txtFullName.Location = new System.Drawing.Point(270, 250);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.ReadOnly = true;
            this.txtFullName.Size = new System.Drawing.Size(470, 19);
            this.txtFullName.TabIndex = 16;
            this.txtFullName.TabStop = false;
            // 
            // lblFullNameKana
            // 
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = System.Drawing.Color.White;
            this.lblFullNameKana.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblFullNameKana.Location = new System.Drawing.Point(124, 277);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 17;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFullNameKana
            // 
            this.txtFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.txtFullNameKana.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFullNameKana.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(128)));
            this.txtFullNameKana.Location = new System.Drawing.Point(270, 277);
            this.txtFullNameKana.Name = "txtFullNameKana";
            this.txtFullNameKana.ReadOnly = true;
            this.txtFullNameKana.Size = new System.Drawing.Size(470, 19);
            this.txtFullNameKana.TabIndex = 18;
            this.txtFullNameKana.TabStop = false;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = System.Drawing.Color.White;
            this.lblEmail.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblEmail.Location = new System.Drawing.Point(124, 304);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(69, 12);
            this.lblEmail.TabIndex = 19;
            this.lblEmail.Text = "メールアドレス";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmail.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(128)));
            this.txtEmail.Location = new System.Drawing.Point(270, 304);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(470, 19);
            this.txtEmail.TabIndex = 20;
            this.txtEmail.TabStop = false;
            // 
            // lblRemandComment
            // 
            this.lblRemandComment.AutoSize = true;
            this.lblRemandComment.BackColor = System.Drawing.Color.White;
            this.lblRemandComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblRemandComment.Location = new System.Drawing.Point(124, 331);
            this.lblRemandComment.Name = "lblRemandComment";
            this.lblRemandComment.Size = new System.Drawing.Size(71, 12);
            this.lblRemandComment.TabIndex = 21;
            this.lblRemandComment.Text = "差し戻し理由";
            this.lblRemandComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemandComment
            // 
            this.txtRemandComment.Location = new System.Drawing.Point(270, 331);
            this.txtRemandComment.Multiline = true;
            this.txtRemandComment.Name = "txtRemandComment";
            this.txtRemandComment.Size = new System.Drawing.Size(469, 56);
            this.txtRemandComment.TabIndex = 22;
            // 
            // lblRemandCommentComment
            // 
            this.lblRemandCommentComment.AutoSize = true;
            this.lblRemandCommentComment.BackColor = System.Drawing.Color.White;
            this.lblRemandCommentComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblRemandCommentComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblRemandCommentComment.Location = new System.Drawing.Point(270, 389);
            this.lblRemandCommentComment.Name = "lblRemandCommentComment";
            this.lblRemandCommentComment.Size = new System.Drawing.Size(67, 11);
            this.lblRemandCommentComment.TabIndex = 23;
            this.lblRemandCommentComment.Text = "200文字以内";
            this.lblRemandCommentComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picRequired
            // 
            this.picRequired.BackColor = System.Drawing.Color.White;
            this.picRequired.Image = ((System.Drawing.Image)(resources.GetObject("picRequired.Image")));
            this.picRequired.Location = new System.Drawing.Point(211, 329);
            this.picRequired.Name = "picRequired";
            this.picRequired.Size = new System.Drawing.Size(31, 16);
            this.picRequired.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picRequired.TabIndex = 24;
            this.picRequired.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
            this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
            this.btnBack.Location = new System.Drawing.Point(60, 461);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 91;
            // 
            // btnRemand
            // 
            this.btnRemand.BackColor = System.Drawing.Color.Transparent;
            this.btnRemand.Image = ((System.Drawing.Image)(resources.GetObject("btnRemand.Image")));
            this.btnRemand.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRemand.ImageHover")));
            this.btnRemand.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnRemand.ImageNormal")));
            this.btnRemand.Location = new System.Drawing.Point(744, 461);
            this.btnRemand.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemand.Name = "btnRemand";
            this.btnRemand.Size = new System.Drawing.Size(138, 43);
            this.btnRemand.TabIndex = 92;
            // 
            // FBSPROP0270
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtFullNameKana);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.txtRequestTitle);
            this.Controls.Add(this.picRequired);
            this.Controls.Add(this.txtRemandComment);
            this.Controls.Add(this.lblRemandCommentComment);
            this.Controls.Add(this.lblRemandComment);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnRemand);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.lblRequestTitle);
            this.Controls.Add(this.picWhiteBack);
            this.Name = "FBSPROP0270";
            this.ShowIcon = true;
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).EndInit();
            this.picWhiteBack.ResumeLayout(false);
            this.picWhiteBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRequired)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Dispose

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in finally, so the form is released even if disposing the
            // components throws.
            if (disposing)
            {
                try
                {
                    if (components != null) components.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: no managed components are touched; only the base form's own
                // cleanup runs.
                base.Dispose(false);
            }
        }

        #endregion


        /// <summary>
        /// 社員情報取得の結果: the request title and the person sent back are shown.
        /// </summary>
        private void MyNumberGetEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            Bratadex.Http.ResponseData.CMyNumberEmployeeRoot xmlRoot = null;

            // Hidden before the result is checked, so the processing screen also goes away on
            // failure.
            hideProcessingScreen();
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0270.cs", "MyNumberGetEmployee_OnAsyncRequestResultRetrieved"))
            {
                return;
            }
            // The as cast yields null for any other response type, and the fields then keep their
            // previous text.
            xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberEmployeeRoot;
            if (xmlRoot == null)
            {
                return;
            }
            m_Employee = new CEmployee(xmlRoot);
            // Moves the rows before the texts are filled, so the department text is still set even
            // when its row is hidden.
            LayoutDisp(m_Employee.ControlType);
            txtRequestTitle.Text = m_strRequestTitle;
            txtDepartment.Text = m_Employee.Department;
            // Joined with a half-width space. For example, last name "Yamada" and first name
            // "Taro" give "Yamada Taro". A null part becomes empty under concatenation, giving "
            // Taro".
            txtFullName.Text = m_Employee.LastName + " " + m_Employee.FirstName;
            txtFullNameKana.Text = m_Employee.LastNameKana + " " + m_Employee.FirstNameKana;
            txtEmail.Text = m_Employee.Email;
        }

        /// <summary>
        /// 差し戻しの結果: on success the review screen goes back to the request's progress, which is
        /// read again, as approve and deny do.
        /// </summary>
        private void MyNumberEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            FBSPROP0060 frmReview = null;

            hideProcessingScreen();
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0270.cs", "MyNumberEmployee_OnAsyncRequestResultRetrieved"))
            {
                return;
            }
            // If the back target is missing, disposed, or not a FBSPROP0060, nothing is shown in
            // its place, yet this form still closes.
            frmReview = this.m_frmBackTo as FBSPROP0060;
            if (frmReview != null && !frmReview.IsDisposed)
            {
                frmReview.Location = this.Location;
                frmReview.Back();
            }
            // Runs after any successful send-back, so there is no way to send a second reason from
            // the same form.
            this.Close();
        }
    }

}
