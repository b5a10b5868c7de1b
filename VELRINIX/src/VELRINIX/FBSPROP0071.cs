/*
 * Confirmation step of an employee edit. Show1 stores the session ids and the edited CEmployee,
 * puts the info control in confirmation mode and shows the form non-modally at the edit screen's
 * position. Execute copies every field into the one CInterfaceMyNumberEditEmployee built in the
 * constructor, turning the record's files and each family member's files into request items, and
 * starts an asynchronous request. On success the result handler hides this form and opens
 * FBSPROP0072. File links and previews are handed on with the stored session ids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// 従業員・個人事業主情報 編集 確認. Shows the edited record (FBSPROP0071_EmployeeInfo in
    /// confirmation mode) and on execute sends it with CInterfaceMyNumberEditEmployee; the done
    /// screen is FBSPROP0072. Back returns to the edit screen (FBSPROP0070) with its fields kept.
    /// </summary>
    public class FBSPROP0071 : VELRINIXExForm
    {
        /// <summary>
        /// Passed with the handler name to MyNumberRequestResult.IsSuccess when the result is
        /// checked.
        /// </summary>
        private const string SOURCE_FILE_NAME = "FBSPROP0071.cs";

        /// <summary>Save space of a file that is already one of the record's files (kept as it is).</summary>
        private const int SAVE_SPACE_MYNUMBER = 0;
        /// <summary>Save space of a file picked from the online storage.</summary>
        private const int SAVE_SPACE_ONLINE = 1;

        private System.Windows.Forms.PictureBox picWhiteBack;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblAttention;
        private FBSPROP0071_EmployeeInfo EmployeeInfo;
        private FBSPROP0050_ImageButton btnBack;
        private FBSPROP0050_ImageButton btnExecute;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set by Show1 and reused by the edit request and by every screen opened from here.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Execute reads this record field by field when building the request.
        /// </summary>
        private CEmployee m_Employee;
        /// <summary>
        /// Stays null when Show1 is given no form, in which case Back only closes.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        private CInterfaceMyNumberEditEmployee m_MyNumberEditEmployee;

        public FBSPROP0071() : base()
        {
            // Guards the finally: if any step throws, the partly built form is disposed and the
            // exception still propagates.
            bool bCompleted = false;
            try
            {
                m_MyNumberEditEmployee = new CInterfaceMyNumberEditEmployee();

                this.InitializeComponent();

                btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
                btnExecute.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnExec.png"));
                btnExecute.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnExecOv.png"));
                // Image is set directly so each button shows its normal picture before any hover.
                btnBack.Image = btnBack.ImageNormal;
                btnExecute.Image = btnExecute.ImageNormal;

                btnExecute.Command += new Bratadex.Delegate.ButtonCommandHandler(btnExecute_OnCommand);
                btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
                EmployeeInfo.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(EmployeeInfo_OnVELRINIXFileLinkClicked);
                EmployeeInfo.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(EmployeeInfo_OnPreviewFile);
                m_MyNumberEditEmployee.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberEditEmployee_OnAsyncRequestResultRetrieved);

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

        /// <summary>
        /// Shows the edited employee; false when the session or the employee is missing or the
        /// record cannot be shown.
        /// </summary>
        public bool Show1(string strSessionId, string strTerminalAuthId, CEmployee Employee, VELRINIXExForm frmBackTo)
        {
            // Checked before anything is stored, so a refused call leaves the form unchanged; a
            // null terminal id is accepted.
            if (string.IsNullOrEmpty(strSessionId)) return false;
            if (Employee == null) return false;

            // A null frmBackTo keeps any back form from an earlier call instead of clearing it.
            if (frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_Employee = Employee;

            EmployeeInfo.SetConnectSettings(m_strSessionId, m_strTerminalAuthId);
            EmployeeInfo.Mode = FileImageBoxMode.Confirmation;
            // When the control cannot take the record, MEPCZ903 is reported through Module1.ahel
            // and the form is not shown.
            if (EmployeeInfo.SetEdit(m_Employee) == false)
            {
                Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
                return false;
            }

            if (frmBackTo != null && frmBackTo.IsDisposed == false)
            {
                // Takes the back form's exact position rather than centring, so the screens swap
                // in place; with no live back form the default position stays.
                this.Location = frmBackTo.Location;
                setLocation(this.Location);
            }
            Show();
            Activate();
            // Leaves no field focused when the screen appears.
            this.ActiveControl = null;
            return true;
        }

        /// <summary>
        /// The request form of one file of the record: a file of this PC is uploaded, a file of the
        /// online storage or one the record already holds is sent by its id. Null when there is none.
        /// </summary>
        private static CInterfaceDataMyNumberEmployeeFile ToRequestFile(CEmployeeFile file)
        {
            CInterfaceDataMyNumberEmployeeFile data = null;

            if (file == null) return null;
            data = new CInterfaceDataMyNumberEmployeeFile();
            // A Local file with loaded data is uploaded by name and bytes. Any other file must
            // have a FileId and is sent by id, with save space 1 for Online and 0 otherwise; so a
            // Local file without data but with an id goes by id with save space 0.
            if (file.SourceLocation == SourceLocation.Local && file.LocalFileData != null)
            {
                // Only the name part of the path is sent; for example, folder\card.png becomes
                // card.png.
                data.FileName = Path.GetFileName(file.FilePath);
                data.FileData = file.LocalFileData;
                return data;
            }
            // A file with neither data to upload nor an id yields null and is dropped by the
            // callers.
            if (string.IsNullOrEmpty(file.FileId)) return null;
            data.FileId = file.FileId;
            data.SaveSpace = (file.SourceLocation == SourceLocation.Online) ? SAVE_SPACE_ONLINE : SAVE_SPACE_MYNUMBER;
            return data;
        }

        private static List<CInterfaceDataMyNumberEmployeeFile> ToRequestFiles(List<CEmployeeFile> lstFile)
        {
            List<CInterfaceDataMyNumberEmployeeFile> lstData = new List<CInterfaceDataMyNumberEmployeeFile>();
            // A null input gives an empty list, so these list fields are never null in the
            // request.
            if (lstFile == null) return lstData;
            foreach (CEmployeeFile file in lstFile)
            {
                CInterfaceDataMyNumberEmployeeFile data = ToRequestFile(file);
                // Files that ToRequestFile rejects are left out, so the request can list fewer
                // files than the record holds.
                if (data != null) lstData.Add(data);
            }
            return lstData;
        }

        private static List<CInterfaceDataMyNumberEmployeeFile> ToRequestRelationFiles(List<CEmployeeRelationFile> lstFile)
        {
            List<CInterfaceDataMyNumberEmployeeFile> lstData = new List<CInterfaceDataMyNumberEmployeeFile>();
            if (lstFile == null) return lstData;
            foreach (CEmployeeRelationFile file in lstFile)
            {
                // Relation files are sent by id only, with no save space; entries without an id
                // are skipped.
                if (file == null || string.IsNullOrEmpty(file.FileId)) continue;
                CInterfaceDataMyNumberEmployeeFile data = new CInterfaceDataMyNumberEmployeeFile();
                data.FileId = file.FileId;
                lstData.Add(data);
            }
            return lstData;
        }

        private void btnExecute_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            if (m_Employee == null) return;
            // A press while a request is in flight is ignored; the button itself stays enabled.
            if (m_MyNumberEditEmployee.IsAsyncBusy()) return;

            // Shown before the fields are copied; the result handler hides it whatever the
            // outcome.
            this.dispProcessingScreen("処理中", true);

            m_MyNumberEditEmployee.SessionId = m_strSessionId;
            m_MyNumberEditEmployee.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberEditEmployee.EmployeeId = m_Employee.EmployeeId;
            m_MyNumberEditEmployee.ControlNumber = m_Employee.ControlNumber;
            m_MyNumberEditEmployee.Department = m_Employee.Department;
            m_MyNumberEditEmployee.LastName = m_Employee.LastName;
            m_MyNumberEditEmployee.FirstName = m_Employee.FirstName;
            m_MyNumberEditEmployee.LastNameKana = m_Employee.LastNameKana;
            m_MyNumberEditEmployee.FirstNameKana = m_Employee.FirstNameKana;
            // An unchanged My Number is not sent; the service keeps the one it holds.
            m_MyNumberEditEmployee.MyNumber = m_Employee.MyNumberDirty ? m_Employee.NewMyNumber : null;
            m_MyNumberEditEmployee.Email = m_Employee.Email;
            m_MyNumberEditEmployee.Address = m_Employee.Address;
            m_MyNumberEditEmployee.Birthday = m_Employee.Birthday;
            m_MyNumberEditEmployee.MyNumberFile = ToRequestFile(m_Employee.MyNumberFile);
            m_MyNumberEditEmployee.IdentityFileList = ToRequestFiles(m_Employee.IdentityFileList);
            m_MyNumberEditEmployee.RelationFileList = ToRequestRelationFiles(m_Employee.RelationFileList);

            // Every family member is sent with its own file lists; a null Families sends an empty
            // list.
            List<CInterfaceDataMyNumberEmployeeFamily> lstFamily = new List<CInterfaceDataMyNumberEmployeeFamily>();
            if (m_Employee.Families != null)
            {
                foreach (CEmployeeFamily family in m_Employee.Families)
                {
                    CInterfaceDataMyNumberEmployeeFamily data = new CInterfaceDataMyNumberEmployeeFamily();
                    data.FamilyId = family.FamilyId;
                    data.LastName = family.LastName;
                    data.FirstName = family.FirstName;
                    data.LastNameKana = family.LastNameKana;
                    data.FirstNameKana = family.FirstNameKana;
                    // As for the employee, a member's My Number is null unless it was changed.
                    data.MyNumber = family.MyNumberDirty ? family.NewMyNumber : null;
                    data.Birthday = family.Birthday;
                    data.MyNumberFile = ToRequestFile(family.MyNumberFile);
                    data.IdentityFileList = ToRequestFiles(family.IdentityFileList);
                    data.RelationFileList = ToRequestRelationFiles(family.RelationFileList);
                    lstFamily.Add(data);
                }
            }
            m_MyNumberEditEmployee.FamilyList = lstFamily;

            m_MyNumberEditEmployee.AsyncRequest();
        }

        private void btnBack_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            // Hidden before the back form is shown so the two never appear together; this form is
            // closed afterwards in either case.
            this.Hide();
            if (m_frmBackTo != null && m_frmBackTo.IsDisposed == false)
            {
                // The back form moves to wherever this form now stands, in case it was dragged.
                m_frmBackTo.setLocation(this.Location);
                m_frmBackTo.Location = this.Location;
                m_frmBackTo.Show();
                m_frmBackTo.Activate();
            }
            this.Close();
        }

        /// <summary>
        /// Result of the edit: on success the done screen (FBSPROP0072) opens in this screen's place.
        /// </summary>
        private void MyNumberEditEmployee_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            this.hideProcessingScreen();
            // On failure this form stays open with its data, so Execute can be pressed again.
            if (!MyNumberRequestResult.IsSuccess(e.RequestResult, SOURCE_FILE_NAME, "MyNumberEditEmployee_OnAsyncRequestResultRetrieved"))
            {
                return;
            }
            // Hidden rather than closed, because FBSPROP0072 is given this form.
            this.Hide();
            FBSPROP0072 frmDone = new FBSPROP0072();
            frmDone.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }

        private void EmployeeInfo_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            MyNumberFileLink.Open(m_strSessionId, m_strTerminalAuthId, e, this);
        }

        /// <summary>
        /// A preview of an image of the record: images in the box open in FBSPROP0280, stored preview
        /// files in FBSPROP0290.
        /// </summary>
        private void EmployeeInfo_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            // A stored preview file is fetched by FileId and needs no sender; an in-box image
            // needs the PictureBox sender for its Image, and nothing opens without one.
            PictureBox picImage = sender as PictureBox;
            if (e.IsPreviewFile)
            {
                FBSPROP0290 frmFile = new FBSPROP0290();
                frmFile.Show1(m_strSessionId, m_strTerminalAuthId, e.FileId, null, e.SourceLocation, this);
            }
            else if (picImage != null)
            {
                FBSPROP0280 frmImage = new FBSPROP0280();
                frmImage.SetSource(picImage.Image, e.SourceLocation);
                frmImage.Show1(m_strSessionId, m_strTerminalAuthId);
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
        /// A white panel holds the title and messages, the info control sits below it, and Back and
        /// Execute sit at the bottom corners of the 944×602 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.picWhiteBack = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblAttention = new System.Windows.Forms.Label();
            this.EmployeeInfo = new FBSPROP0071_EmployeeInfo();
            this.btnBack = new FBSPROP0050_ImageButton();
            this.btnExecute = new FBSPROP0050_ImageButton();
            this.picWhiteBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // picWhiteBack
            // 
            this.picWhiteBack.BackColor = System.Drawing.Color.White;
            this.picWhiteBack.Controls.Add(this.lblTitle);
            this.picWhiteBack.Controls.Add(this.lblMessage);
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
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "従業員・個人事業主情報\u3000編集\u3000確認";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Location = new System.Drawing.Point(21, 37);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "以下の内容で従業員・個人事業主情報を変更します。";
            // 
            // lblAttention
            // 
            this.lblAttention.AutoSize = true;
            this.lblAttention.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention.ForeColor = System.Drawing.Color.Red;
            this.lblAttention.Location = new System.Drawing.Point(21, 71);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.TabIndex = 3;
            this.lblAttention.Text = "処理を実行してよろしいですか？";
            // 
            // EmployeeInfo
            // 
            this.EmployeeInfo.AutoScroll = true;
            this.EmployeeInfo.BackColor = System.Drawing.Color.White;
            this.EmployeeInfo.Location = new System.Drawing.Point(80, 135);
            this.EmployeeInfo.Name = "EmployeeInfo";
            this.EmployeeInfo.Size = new System.Drawing.Size(794, 390);
            this.EmployeeInfo.TabIndex = 4;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Location = new System.Drawing.Point(60, 532);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 91;
            // 
            // btnExecute
            // 
            this.btnExecute.BackColor = System.Drawing.Color.Transparent;
            this.btnExecute.Location = new System.Drawing.Point(744, 532);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(0);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(138, 43);
            this.btnExecute.TabIndex = 92;
            // 
            // FBSPROP0071
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.EmployeeInfo);
            this.Controls.Add(this.picWhiteBack);
            this.Name = "FBSPROP0071";
            this.ShowIcon = true;
            this.picWhiteBack.ResumeLayout(false);
            this.picWhiteBack.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
