/*
 * Confirmation screen for registering a new employee. Show1 takes the session and terminal auth
 * ids and the employee, fills the employee view through EmployeeInfo.SetEdit, and opens where the
 * previous form was. Execute copies the employee and any family members into one reusable request
 * object and starts it asynchronously behind a processing screen. The request's result event hides
 * that screen and, on success, passes the ids to the done screen. Back hides this form and shows
 * the previous form again.
 */
#pragma warning disable 109

namespace VELRINIX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Bratadex;
    using Bratadex.Data;
    using Bratadex.Http.VELRINIX;
    using Bratadex.EventArgs;


    /// <summary>
    /// 従業員・個人事業主情報[確認]
    /// </summary>
    public partial class FBSPROP0211 : VELRINIXExForm
    {

        private System.Windows.Forms.PictureBox picWhiteBack;

        private System.Windows.Forms.Label lblTitle;

        private System.Windows.Forms.PictureBox picAttention;

        private System.Windows.Forms.Label lblMessage;

        private System.Windows.Forms.Label lblAttention;

        private FBSPROP0211_EmployeeInfo EmployeeInfo;

        private FBSPROP0050_ImageButton btnBack;

        private FBSPROP0050_ImageButton btnExecute;

        private string m_strSessionId;

        private string m_strTerminalAuthId;

        /// <summary>
        /// Employee being confirmed, set by Show1. Execute returns early while it is null, so
        /// clicks before Show1 do nothing.
        /// </summary>
        private Bratadex.Data.CEmployee m_Employee;

        /// <summary>
        /// Created once in the constructor and reused for every Execute click. Its fields are
        /// overwritten on each click before the request is sent.
        /// </summary>
        private CInterfaceMyNumberCreateEmployee m_MyNumberCreateEmployee;

        /// <summary>
        /// Form returned to by Back. Show1 replaces it only when a non-null form is passed, so
        /// passing null keeps the previous value.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;

        private System.ComponentModel.Container components;

        public FBSPROP0211() : base()
        {
            // The request object must exist before its result event is wired below. Subscribing
            // once here means every AsyncRequest from Execute reports back to the same handler.
            m_MyNumberCreateEmployee = new CInterfaceMyNumberCreateEmployee();

            //この呼び出しはデザイナー コンポーザーで必要です。
            this.InitializeComponent();

            //InitializeComponent() の呼び出しの後に初期化の処理を追加します。
            this.Load += new EventHandler(Form_Load);
            btnExecute.Command += new Bratadex.Delegate.ButtonCommandHandler(btnExecute_OnCommand);
            btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
            m_MyNumberCreateEmployee.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberCreateEmployee_OnAsyncRequestResultRetrieved);

        }

        public bool Show1(string strSessionId, string strTerminalAuthId, Bratadex.Data.CEmployee Employee, VELRINIXExForm frmBackTo)
        {

            // Returns false without showing anything when the session id is missing or no employee
            // is given.
            if(string.IsNullOrEmpty(strSessionId)) return false;

            if(Employee == null) return false;

            if(frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }

            m_strSessionId = strSessionId;

            m_strTerminalAuthId = strTerminalAuthId;

            m_Employee = Employee;

            // The employee is stored before the view is filled, so on failure the fields stay set
            // although the form is not shown.
            if(EmployeeInfo.SetEdit(m_Employee) == false)
            {
                Module1.ShowVELRINIXMessageBox(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                return false;
            }

            // The new screen appears where the previous form was. A disposed form's location is
            // not used.
            if(frmBackTo != null)
            {
                if(frmBackTo.IsDisposed == false)
                {
                    this.Location = frmBackTo.Location;
                    setLocation(this.Location);
                }

            }

            Show();
            Activate();

            // Clearing the active control leaves no button or field focused when the screen first
            // appears.
            this.ActiveControl = null;

            return true;

        }

        public string SessionId
        {
            get
            {
                return m_strSessionId;
            }
            set
            {
                m_strSessionId = value;
            }
        }

        public string TerminalAuthId
        {
            get
            {
                return m_strTerminalAuthId;
            }
            set
            {
                m_strTerminalAuthId = value;
            }
        }

        public VELRINIXExForm BackTo
        {
            get
            {
                return m_frmBackTo;
            }
            set
            {
                m_frmBackTo = value;
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
        }

        private void btnExecute_OnCommand(object sender, CButtonCommandEventArgs e)
        {

            if(m_Employee == null) return;

            // The processing screen is shown before the request starts. The result handler hides
            // it first thing, for success and failure alike.
            this.dispProcessingScreen("処理中", true);

            m_MyNumberCreateEmployee.SessionId = m_strSessionId;
            m_MyNumberCreateEmployee.TerminalAuthId = m_strTerminalAuthId;

            m_MyNumberCreateEmployee.ControlType = m_Employee.ControlType;
            m_MyNumberCreateEmployee.ControlNumber = m_Employee.ControlNumber;
            m_MyNumberCreateEmployee.Department = m_Employee.Department;
            m_MyNumberCreateEmployee.LastName = m_Employee.LastName;
            m_MyNumberCreateEmployee.FirstName = m_Employee.FirstName;
            m_MyNumberCreateEmployee.LastNameKana = m_Employee.LastNameKana;
            m_MyNumberCreateEmployee.FirstNameKana = m_Employee.FirstNameKana;
            m_MyNumberCreateEmployee.Email = m_Employee.Email;
            m_MyNumberCreateEmployee.Address = m_Employee.Address;
            m_MyNumberCreateEmployee.Birthday = m_Employee.Birthday;

            // FamilyList is created only when there is at least one family member, so with no
            // families it is left null.
            m_MyNumberCreateEmployee.FamilyList = null;
            // Because the request object is reused, the reset above keeps a family list from an
            // earlier click from being sent again.
            if(m_Employee.Families != null)
            {

                CInterfaceDataMyNumberEmployeeFamily oDataEmployeeFamily = null;
                Bratadex.Data.CEmployeeFamily oEmployeeFamily = null;

                int nLoopMax = m_Employee.Families.Count;
                if(nLoopMax > 0)
                {

                    m_MyNumberCreateEmployee.FamilyList = new List<CInterfaceDataMyNumberEmployeeFamily>();

                    // Families are copied in order, with only name, kana and birthday. For
                    // example, two families give a two-entry list whose first entry matches
                    // Families[0].
                    for(int nLoop = 0; nLoop < nLoopMax; nLoop++)
                    {

                        oEmployeeFamily = m_Employee.Families[nLoop];

                        oDataEmployeeFamily = new CInterfaceDataMyNumberEmployeeFamily();
                        oDataEmployeeFamily.LastName = oEmployeeFamily.LastName;
                        oDataEmployeeFamily.FirstName = oEmployeeFamily.FirstName;
                        oDataEmployeeFamily.LastNameKana = oEmployeeFamily.LastNameKana;
                        oDataEmployeeFamily.FirstNameKana = oEmployeeFamily.FirstNameKana;
                        oDataEmployeeFamily.Birthday = oEmployeeFamily.Birthday;

                        m_MyNumberCreateEmployee.FamilyList.Add(oDataEmployeeFamily);

                    }
                }
            }

            // Returns without waiting; the outcome arrives through the result event subscribed in
            // the constructor.
            m_MyNumberCreateEmployee.AsyncRequest();

        }

        private void btnBack_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            this.Hide();
            // With no form to go back to, or a disposed one, Back only hides this form and nothing
            // else is shown.
            if(m_frmBackTo != null)
            {
                if(m_frmBackTo.IsDisposed == false)
                {
                    m_frmBackTo.setLocation(this.Location);
                    m_frmBackTo.Location = this.Location;
                    m_frmBackTo.Show();
                    m_frmBackTo.Activate();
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

        /// <summary>
        /// The employee view (y 135 to 525) lies inside the white panel (y 30 to 530), and the
        /// buttons start at y 532. Controls added first are drawn on top, so the view and buttons
        /// appear over the panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0211));
            this.picWhiteBack = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.lblAttention = new System.Windows.Forms.Label();
            this.EmployeeInfo = new FBSPROP0211_EmployeeInfo();
            this.btnBack = new FBSPROP0050_ImageButton();
            this.btnExecute = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).BeginInit();
            this.picWhiteBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // picWhiteBack
            // 
            this.picWhiteBack.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picWhiteBack.BackgroundImage")));
            this.picWhiteBack.Controls.Add(this.lblTitle);
            this.picWhiteBack.Controls.Add(this.lblMessage);
            this.picWhiteBack.Controls.Add(this.picAttention);
            this.picWhiteBack.Controls.Add(this.lblAttention);
            this.picWhiteBack.Location = new System.Drawing.Point(64, 30);
            this.picWhiteBack.Name = "picWhiteBack";
            this.picWhiteBack.Size = new System.Drawing.Size(816, 500);
            this.picWhiteBack.TabIndex = 0;
            this.picWhiteBack.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(238, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "従業員・個人事業主情報\u3000新規登録\u3000確認";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(21, 37);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(268, 12);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "以下の内容で従業員・個人事業主情報を登録します。";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(21, 61);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 5;
            this.picAttention.TabStop = false;
            // 
            // lblAttention
            // 
            this.lblAttention.AutoSize = true;
            this.lblAttention.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention.ForeColor = System.Drawing.Color.Red;
            this.lblAttention.Location = new System.Drawing.Point(61, 71);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(159, 12);
            this.lblAttention.TabIndex = 6;
            this.lblAttention.Text = "処理を実行してよろしいですか？";
            this.lblAttention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EmployeeInfo
            // 
            this.EmployeeInfo.AutoScroll = true;
            this.EmployeeInfo.BackColor = System.Drawing.Color.White;
            this.EmployeeInfo.Location = new System.Drawing.Point(80, 135);
            this.EmployeeInfo.Name = "EmployeeInfo";
            this.EmployeeInfo.Size = new System.Drawing.Size(794, 390);
            this.EmployeeInfo.TabIndex = 3;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
            this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
            this.btnBack.Location = new System.Drawing.Point(60, 532);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 91;
            // 
            // btnExecute
            // 
            this.btnExecute.BackColor = System.Drawing.Color.Transparent;
            this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
            this.btnExecute.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageHover")));
            this.btnExecute.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageNormal")));
            this.btnExecute.Location = new System.Drawing.Point(744, 532);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(0);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(138, 43);
            this.btnExecute.TabIndex = 92;
            // 
            // FBSPROP0211
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.EmployeeInfo);
            this.Controls.Add(this.picWhiteBack);
            this.Name = "FBSPROP0211";
            this.ShowIcon = true;
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).EndInit();
            this.picWhiteBack.ResumeLayout(false);
            this.picWhiteBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Result of the registration: on success the done screen (FBSPROP0212) takes this screen's place.
        /// </summary>
        private void MyNumberCreateEmployee_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            this.hideProcessingScreen();
            // On failure the form stays visible, because it is hidden only after a success, so the
            // user can press Execute again or go back.
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0211.cs", "MyNumberCreateEmployee_OnAsyncRequestResultRetrieved"))
            {
                return;
            }
            this.Hide();
            FBSPROP0212 frmDone = new FBSPROP0212();
            frmDone.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }
    }

}
