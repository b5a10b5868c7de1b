/*
 * Shows one family member's record: name and kana name, a masked MyNumber value with a reveal
 * button, birthday, one MyNumber file box, a downward-growing stack of identity file boxes and a
 * read-only relation-file box. A caller passes session values to SetConnectSettings and fills the
 * panel with SetEdit. The reveal button needs both, because GetMyNumber sends the stored session
 * and family ID in an asynchronous request whose result handler swaps the label text and button
 * images. Panel height tracks the lowest child box, and each recalculation raises this control's
 * Layout event. Preview, file-link and request-failure messages are forwarded outward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Ctrl;
using Bratadex.Delegate;
using Bratadex.Http;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.EventArgs;
using Bratadex.Message;
using Bratadex.Data;

namespace VELRINIX
{
    public class FBSPROP0060_FamilyMemberInfo : UserControl
    {
        /// <summary>
        /// Hides the inherited Control.Layout event with a plain EventHandler. Its subscribers are
        /// called only through raise_Layout, from AddIdentityFile and rfbRelationFile_OnLayout, and
        /// not by ordinary WinForms layout passes.
        /// </summary>
        public event EventHandler Layout;
        /// <summary>
        /// The delegate is copied to a local before the null check, so a handler removed between
        /// the check and the call cannot cause a null invocation. The other three raise methods
        /// follow the same pattern.
        /// </summary>
        protected void raise_Layout(Object value0, EventArgs value1)
        {
            EventHandler e = Layout;

            if (e != null)
            {
                e(value0, value1);
            }
        }

        /// <summary>
        /// Carries message codes out of the reveal-result handler when the request itself fails, so
        /// the host can show them.
        /// </summary>
        public event VELRINIXMessageHandler VELRINIXMessage;
        protected void raise_VELRINIXMessage(Object value0, CFBSMessageEventArgs value1)
        {
            VELRINIXMessageHandler e = VELRINIXMessage;

            if (e != null)
            {
                e(value0, value1);
            }
        }

        /// <summary>
        /// Re-raised unchanged from the relation-file box, keeping that box's sender.
        /// </summary>
        public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;
        protected void raise_VELRINIXFileLinkClicked(object value0, CFBSFileLinkClickedEventArgs value1)
        {
            VELRINIXFileLinkClickedHandler e = VELRINIXFileLinkClicked;

            if (e != null)
            {
                e(value0, value1);
            }
        }

        /// <summary>
        /// Re-raised from the MyNumber box and from every identity box, including those created
        /// later by AddIdentityFile.
        /// </summary>
        public event PreviewFileHandler PreviewFile;
        protected void raise_PreviewFile(Object value0, CPreviewFileEventArgs value1)
        {
            PreviewFileHandler e = PreviewFile;

            if (e != null)
            {
                e(value0, value1);
            }
        }

        private Label lblFullName;
        private CDragableTextBox txtFullName;
        private Label lblFullNameKana;
        private CDragableTextBox txtFullNameKana;
        /// <summary>
        /// fibIdentityFile is the designer-placed first identity box and is always element 0 of
        /// m_lstIdentityFile. The constructor puts it there before any other box can be added.
        /// </summary>
        private FBSPROP0070_FileImageBox fibMyNumberFile;
        private FBSPROP0070_FileImageBox fibIdentityFile;
        private FBSPROP0070_RelationFileBox rfbRelationFile;
        private PictureBox picLine1;
        private Label lblTitle;
        private Label lblRelationFile;
        private FBSPROP0050_ImageButton btnShowMyNumber;
        private PictureBox picLine2;
        private Label lblBirthdayValue;
        private Label lblMyNumberValue;
        private Label lblBirthday;
        private Label lblMyNumber;
        private Label lblIdentityFile;
        /// <summary>
        /// The handlers index this list by position. Slots 0 and 1 give the show look and slots 2
        /// and 3 the hide look, so changing the order in InitializeComponent swaps the wrong
        /// images.
        /// </summary>
        private ImageList ilShowMyNumber;
        private Label lblMyNumberFile;

        private int m_nIndex;

        /// <summary>
        /// Identity boxes in top-to-bottom order, with the designer box at index 0. In the shown
        /// code, entries are only ever appended.
        /// </summary>
        private List<FBSPROP0070_FileImageBox> m_lstIdentityFile;

        /// <summary>
        /// The session pair comes from SetConnectSettings and is copied into the file boxes and
        /// into every reveal request.
        /// </summary>
        private String m_strSessionId;
        private String m_strTerminalAuthId;
        /// <summary>
        /// Set by SetEdit. GetMyNumber refuses to send while it is null or empty.
        /// </summary>
        private String m_strFamilyId;

        /// <summary>
        /// Names the button's next action. Only the result handler sets it to Hide, and only the
        /// button handler sets it back to Show.
        /// </summary>
        private DispType m_enumShowMyNumber;

        /// <summary>
        /// One request object is reused for every reveal. It is created in the constructor, and its
        /// result event is wired there once.
        /// </summary>
        private CInterfaceMyNumberMyNumber m_MyNumberMyNumber;

        private IContainer components = null;

        /// <summary>
        /// An empty session ID is rejected and the previous values are kept. A null terminal auth
        /// ID is accepted as is. The values are pushed to the My Number box and every identity box
        /// created so far.
        /// </summary>
        public bool SetConnectSettings(String strSessionId, String strTerminalAuthId)
        {
            FBSPROP0070_FileImageBox fibIdentityFile;
            int i;

            if (String.IsNullOrEmpty(strSessionId))
            {
                return false;
            }
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            fibMyNumberFile.SessionId = m_strSessionId;
            fibMyNumberFile.TerminalAuthId = m_strTerminalAuthId;

            if (m_lstIdentityFile != null)
            {
                for (i = 0; i < m_lstIdentityFile.Count; i++)
                {
                    fibIdentityFile = m_lstIdentityFile[i];

                    fibIdentityFile.SessionId = m_strSessionId;
                    fibIdentityFile.TerminalAuthId = m_strTerminalAuthId;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills the panel from one family record. The first identity file goes into the designer
        /// box and each later one gets a new box. Any SetSource or AddFile failure returns false at
        /// once, leaving the panel partly filled.
        /// </summary>
        public bool SetEdit(CEmployeeFamily Family)
        {
            int i;

            CEmployeeFile IdentityFile = null;
            CEmployeeRelationFile RelationFile = null;

            if (Family == null)
            {
                return false;
            }

            // Stored before any child box is filled, so GetMyNumber can still work when a later
            // step fails and SetEdit returns false.
            m_strFamilyId = Family.FamilyId;

            // String.Concat treats null as empty, so missing name parts give "Last First", "Last
            // ", " First" or a single space.
            this.txtFullName.Text = String.Concat(String.Concat(Family.LastName, " "), Family.FirstName);
            this.txtFullNameKana.Text = String.Concat(String.Concat(Family.LastNameKana, " "), Family.FirstNameKana);
            // The real number is never shown here. A non-empty value only means there is something
            // to reveal, so the button appears.
            if (String.IsNullOrEmpty(Family.MyNumber))
            {
                lblMyNumberValue.Text = "";

                btnShowMyNumber.Visible = false;
			}
            else
            {
                lblMyNumberValue.Text = "************";

				btnShowMyNumber.Visible = true;
            }
            // The birthday string is shown exactly as the record holds it, with no parsing or
            // formatting.
            lblBirthdayValue.Text = Family.Birthday;

            // Mode and Type are assigned before Initialize, and Initialize runs even when the
            // record has no MyNumberFile. The box is therefore initialized whether or not a file
            // follows.
            fibMyNumberFile.Mode = FileImageBoxMode.Detail;
            fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;

            fibMyNumberFile.Initialize();

            if (Family.MyNumberFile != null)
            {
                if (fibMyNumberFile.SetSource(Family.MyNumberFile) == false)
                {
                    return false;
                }
            }

            // The designer sets this box to Edit mode, so it is switched to Detail here to match
            // the boxes AddIdentityFile creates.
            fibIdentityFile.Mode = FileImageBoxMode.Detail;
            fibIdentityFile.Type = FileImageBoxType.IdentityFile;

            fibIdentityFile.Initialize();

            if (Family.IdentityFileList != null)
            {
                // With three identity files, index 0 fills the designer box and indices 1 and 2
                // each call AddIdentityFile. That leaves three stacked boxes and recomputes the
                // height twice.
                for (i = 0; i < Family.IdentityFileList.Count; i++)
                {
                    IdentityFile = Family.IdentityFileList[i];

                    if (i == 0)
                    {
                        if (fibIdentityFile.SetSource(IdentityFile) == false)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (AddIdentityFile(IdentityFile) == false)
                        {
                            return false;
                        }
                    }
                }
            }

            if (Family.RelationFileList != null)
            {
                // Each relation file is passed to AddFile in list order, and the first failure
                // stops the loop.
                for (i = 0; i < Family.RelationFileList.Count; i++)
                {
                    RelationFile = Family.RelationFileList[i];

                    if (rfbRelationFile.AddFile(RelationFile) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Appends one identity image box below the current last one and grows the control.
        /// m_lstIdentityFile must hold at least one box, which the constructor guarantees by adding
        /// the designer box.
        /// </summary>
        public bool AddIdentityFile(CEmployeeFile IdentityFile)
        {
            FBSPROP0070_FileImageBox fibIdentityFile = null;

            int nBottom;
            int nCnt;

            FBSPROP0070_FileImageBox fib = null;
            FBSPROP0070_FileImageBox fibLast = null;

            fib = null;
            fibLast = null;

            nCnt = m_lstIdentityFile.Count;

            // The previous last box must be read before the new box is added, because the new
            // box's Top is taken from its Bottom.
            fib = m_lstIdentityFile[nCnt - 1];

            // The new box goes into Controls and the list before it is positioned or filled, so it
            // is already the list's last element when the height is computed below.
            fibIdentityFile = new FBSPROP0070_FileImageBox();

            this.Controls.Add(fibIdentityFile);

            m_lstIdentityFile.Add(fibIdentityFile);

            // nCnt is re-read after the Add, so nCnt - 1 now points at the new box rather than the
            // previous last one.
            nCnt = m_lstIdentityFile.Count;

            fibIdentityFile.Mode = FileImageBoxMode.Detail;
            fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            // Boxes created here miss the loop in SetConnectSettings, so the current session
            // values are copied in directly.
            fibIdentityFile.SessionId = m_strSessionId;
            fibIdentityFile.TerminalAuthId = m_strTerminalAuthId;

            fibIdentityFile.Left = this.fibIdentityFile.Left;
            // The box sits flush under the previous last box with no gap. For example, the
            // designer box at Top 227 and height 138 has Bottom 365, so the second box gets Top
            // 365.
            fibIdentityFile.Top = fib.Bottom;

            // This box shares the designer box's preview handler, so previews from every identity
            // box reach the same PreviewFile event.
            fibIdentityFile.PreviewFile += new PreviewFileHandler(fibIdentityFile_OnPreviewFile);

            // A null file still leaves an empty box in place and still grows the panel.
            if (IdentityFile != null)
            {
                if (fibIdentityFile.SetSource(IdentityFile) == false)
                {
                    return false;
                }
            }

            // The height is the larger of the relation-file box bottom and the last identity box
            // bottom. For example, 220 and 503 give a height of 503. The Layout event then lets
            // the parent re-stack panels.
            nBottom = rfbRelationFile.Bottom;

            fibLast = m_lstIdentityFile[nCnt - 1];

            nBottom = Math.Max(nBottom, fibLast.Bottom);

            this.Height = nBottom;

            raise_Layout(this, new EventArgs());

            return true;
        }

        /// <summary>
        /// Needs both a session (SetConnectSettings) and a family ID (SetEdit). Otherwise it
        /// returns false and sends nothing. The result arrives later in
        /// MyNumberMyNumber_OnAsyncRequestResultRetrieved.
        /// </summary>
        public bool GetMyNumber()
        {
            if (String.IsNullOrEmpty(m_strSessionId))
            {
                return false;
            }

            if (String.IsNullOrEmpty(m_strFamilyId))
            {
                return false;
            }

            // The credentials and ID are copied at send time, so a later SetConnectSettings call
            // takes effect on the next request.
            m_MyNumberMyNumber.SessionId = m_strSessionId;
            m_MyNumberMyNumber.TerminalAuthId = m_strTerminalAuthId;

            m_MyNumberMyNumber.Id = m_strFamilyId;
            m_MyNumberMyNumber.IdType = 2;

            m_MyNumberMyNumber.AsyncRequest();

            return true;
        }
        /// <summary>
        /// Same height rule as in AddIdentityFile, rerun whenever the relation-file box resizes
        /// itself.
        /// </summary>
        public void rfbRelationFile_OnLayout(object sender, EventArgs e)
        {
            FBSPROP0070_FileImageBox fibIdentityFile;

            int nBottom;
            int nCnt;

            nBottom = rfbRelationFile.Bottom;

            nCnt = m_lstIdentityFile.Count;

            fibIdentityFile = m_lstIdentityFile[nCnt - 1];

            nBottom = Math.Max(nBottom, fibIdentityFile.Bottom);

            this.Height = nBottom;

            raise_Layout(this, new EventArgs());
        }

        public void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
        {
            raise_VELRINIXFileLinkClicked(sender, e);
        }

        /// <summary>
        /// The state names the next action. Show means the number is masked and a click fetches it.
        /// Hide means it is visible and a click masks it again.
        /// </summary>
        public void btnShowMyNumber_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            // Any DispType value other than Show or Hide matches neither case, so the click does
            // nothing.
            switch (m_enumShowMyNumber)
            {
                case DispType.Show:
                    {
                        // Skips the click while a request is in flight, so repeated clicks send
                        // only one request. The state flips only in the result handler, not here.
                        if (m_MyNumberMyNumber.IsAsyncBusy() == false)
                        {
                            this.GetMyNumber();
                        }
                        break;
                    }
                case DispType.Hide:
                    {
                        // Images 0 and 1 ("imgBtnMyNoDisp" / "imgBtnMyNoDispOv") restore the
                        // show-button look. Masking is local and needs no server call.
                        btnShowMyNumber.Image = ilShowMyNumber.Images[1];
                        btnShowMyNumber.ImageHover = ilShowMyNumber.Images[1];
                        btnShowMyNumber.ImageNormal = ilShowMyNumber.Images[0];

                        // The mask is always twelve asterisks, whatever the real number's length.
                        // The real value is never kept in this control once masked.
                        lblMyNumberValue.Text = "************";

                        m_enumShowMyNumber = DispType.Show;
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs when the reveal request finishes. Every failure path leaves the label masked and
        /// m_enumShowMyNumber unchanged, so the next click asks again.
        /// </summary>
        public void MyNumberMyNumber_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            CRequestResult RequestResult = null;

            int nCodeType;
            VELRINIXMessageCode nMessageCode;

            CMyNumberMyNumberRoot MyNumberMyNumber;
            CFBSMessageEventArgs fmea = null;

            String strMyNumber;

            CFBSMessageEventArgs fmea1 = null;

            MyNumberMyNumber = null;

            strMyNumber = null;

            // The handler checks transport failure first, then a non-200 status, and only then the
            // parsed body. Each of the first two paths returns early.
            RequestResult = e.RequestResult;

            if (RequestResult.RequestStatus != RequestStatus.Success)
            {
                // A 401 whose description is exactly "Trust Failure" (case-sensitive) gets its own
                // message MEPCZ126. Every other transport failure, 401 or not, gets MEPCZ903.
                if (RequestResult.ResponseStatusCode == (int)HttpStatusCode.Unauthorized)
                {
                    if (String.Compare(RequestResult.ResponseStatusDescription, "Trust Failure", false) == 0)
                    {
                        fmea = new CFBSMessageEventArgs("FBSPROP0060_FamilyMemberInfo.cpp", 275, VELRINIXMessageCode.MEPCZ126, null);

                        raise_VELRINIXMessage(this, fmea);
                    }
                    else
                    {
                        fmea1 = new CFBSMessageEventArgs("FBSPROP0060_FamilyMemberInfo.cpp", 284, VELRINIXMessageCode.MEPCZ903, null);

                        raise_VELRINIXMessage(this, fmea1);
                    }
                }
                else
                {
                    fmea1 = new CFBSMessageEventArgs("FBSPROP0060_FamilyMemberInfo.cpp", 284, VELRINIXMessageCode.MEPCZ903, null);

                    raise_VELRINIXMessage(this, fmea1);
                }
                return;
            }

            // The request succeeded, but the status is not 200. The status code and header-derived
            // type are mapped to a message code, and only a non-default code is reported.
            if (RequestResult.ResponseStatusCode != (int)HttpStatusCode.OK)
            {
                nCodeType = Module1.ahiw(RequestResult.ResponseHeader);

                nMessageCode = Module1.ahic(RequestResult.ResponseStatusCode, nCodeType);

                if (nMessageCode != default(VELRINIXMessageCode))
                {
                    // This path only hands the source name, method name, status code and
                    // header-derived type to Module1.ahid. Unlike the transport-failure path, it
                    // raises no VELRINIXMessage event.
                    Module1.ahid("FBSPROP0060_FamilyMemberInfo.cpp", "VELRINIX::FBSPROP0060_FamilyMemberInfo::MyNumberMyNumber_OnAsyncRequestResultRetrieved", 296, RequestResult.ResponseStatusCode, nCodeType);
                }
                return;
            }

            // Only a parsed body reveals the number and switches to the Hide state. A null XmlData
            // only writes the raw response to debug output, so the number stays masked.
            if (RequestResult.XmlData != null)
            {
                MyNumberMyNumber = RequestResult.XmlData as CMyNumberMyNumberRoot;

                strMyNumber = MyNumberMyNumber.MyNumber;

                // Images 2 and 3 ("imgBtnMyNoHd" / "imgBtnMyNoHdOv") turn the button into a hide
                // button while the number is visible.
                btnShowMyNumber.Image = ilShowMyNumber.Images[3];
                btnShowMyNumber.ImageHover = ilShowMyNumber.Images[3];
                btnShowMyNumber.ImageNormal = ilShowMyNumber.Images[2];

                // The number is shown exactly as the server returned it, without the fixed
                // twelve-character length of the mask.
                lblMyNumberValue.Text = strMyNumber;

                m_enumShowMyNumber = DispType.Hide;
            }
            else
            {
                Debug.WriteLine(RequestResult.XmlString);
            }

            return;
        }

        /// <summary>
        /// Both preview handlers forward the child box as sender, so the host can tell which box
        /// asked for a preview.
        /// </summary>
        public void fibMyNumberFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            raise_PreviewFile(sender, e);
        }

        public void fibIdentityFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
        {
            raise_PreviewFile(sender, e);
        }

        /// <summary>
        /// Reads and writes lblTitle.Text directly with no stored copy, so the designer text stays
        /// until a caller sets Title.
        /// </summary>
        public String Title
        {
            get
            {
                String strTitle = this.lblTitle.Text;

                return strTitle;
            }
            set
            {
                this.lblTitle.Text = value;
            }
        }

        /// <summary>
        /// If anything here throws, the finally block disposes the half-built control before the
        /// exception propagates.
        /// </summary>
        public FBSPROP0060_FamilyMemberInfo()
        {
            bool flag = false;
            try
            {
                // ResizeRedraw makes the whole control repaint when the height-recalculation paths
                // change its size.
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);

                // The list and request object are created before InitializeComponent and the event
                // wiring below, because the wiring subscribes to the request and the seeding step
                // appends to the list.
                this.m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();

                this.m_MyNumberMyNumber = new CInterfaceMyNumberMyNumber();

                InitializeComponent();

                this.rfbRelationFile.Layout += new EventHandler(rfbRelationFile_OnLayout);
                this.rfbRelationFile.VELRINIXFileLinkClicked += new VELRINIXFileLinkClickedHandler(rfbRelationFile_OnVELRINIXFileLinkClicked);

                this.btnShowMyNumber.Command += new ButtonCommandHandler(btnShowMyNumber_OnCommand);

                this.m_MyNumberMyNumber.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberMyNumber_OnAsyncRequestResultRetrieved);

                this.fibMyNumberFile.PreviewFile += new PreviewFileHandler(fibMyNumberFile_OnPreviewFile);
                this.fibIdentityFile.PreviewFile += new PreviewFileHandler(fibIdentityFile_OnPreviewFile);

                // Seeds the list with the designer box so AddIdentityFile and the layout handler
                // always find a last element.
                m_lstIdentityFile.Add(this.fibIdentityFile);

                // The relation-file box is made non-editable here, so this panel only displays
                // relation files.
                rfbRelationFile.SetEditable(false);

                // The flag is set last, so an exception at any earlier step leaves it false and
                // triggers the disposal below.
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

        #region Component Designer generated code

        /// <summary>
        /// The designer container owns ilShowMyNumber, which was created with it. Child controls
        /// are disposed separately through base.Dispose.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Disposes the designer container first, then the base control, even if the container's
        /// disposal throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, only the base path runs and the designer container is left
            // alone.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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

        /// <summary>
        /// The designer places the MyNumber box at (14,73) and the first identity box at (14,227),
        /// both 225 by 138. The relation box sits at (336,166), 430 by 54, and the panel starts at
        /// 780 by 367. AddIdentityFile and the layout handler read these positions, so moving boxes
        /// changes where new boxes stack and how tall the panel grows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0060_FamilyMemberInfo));
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblRelationFile = new System.Windows.Forms.Label();
            this.btnShowMyNumber = new VELRINIX.FBSPROP0050_ImageButton();
            this.picLine2 = new System.Windows.Forms.PictureBox();
            this.lblBirthdayValue = new System.Windows.Forms.Label();
            this.lblMyNumberValue = new System.Windows.Forms.Label();
            this.txtFullNameKana = new Bratadex.Ctrl.CDragableTextBox();
            this.txtFullName = new Bratadex.Ctrl.CDragableTextBox();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.lblMyNumber = new System.Windows.Forms.Label();
            this.lblFullNameKana = new System.Windows.Forms.Label();
            this.lblFullName = new System.Windows.Forms.Label();
            this.lblIdentityFile = new System.Windows.Forms.Label();
            this.lblMyNumberFile = new System.Windows.Forms.Label();
            this.fibMyNumberFile = new VELRINIX.FBSPROP0070_FileImageBox();
            this.fibIdentityFile = new VELRINIX.FBSPROP0070_FileImageBox();
            this.rfbRelationFile = new VELRINIX.FBSPROP0070_RelationFileBox();
            this.ilShowMyNumber = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
            this.SuspendLayout();
            // 
            // picLine1
            // 
            this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new System.Drawing.Point(36, 38);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(730, 2);
            this.picLine1.TabIndex = 79;
            this.picLine1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(36, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(64, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "家族情報1";
            // 
            // lblRelationFile
            // 
            this.lblRelationFile.AutoSize = true;
            this.lblRelationFile.BackColor = System.Drawing.Color.Transparent;
            this.lblRelationFile.Location = new System.Drawing.Point(275, 174);
            this.lblRelationFile.Name = "lblRelationFile";
            this.lblRelationFile.Size = new System.Drawing.Size(110, 12);
            this.lblRelationFile.TabIndex = 10;
            this.lblRelationFile.Text = "関連ファイル／フォルダ";
            this.lblRelationFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnShowMyNumber
            // 
            this.btnShowMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnShowMyNumber.Image = ((System.Drawing.Image)(resources.GetObject("btnShowMyNumber.Image")));
            this.btnShowMyNumber.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnShowMyNumber.ImageHover")));
            this.btnShowMyNumber.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnShowMyNumber.ImageNormal")));
            this.btnShowMyNumber.Location = new System.Drawing.Point(550, 95);
            this.btnShowMyNumber.Margin = new System.Windows.Forms.Padding(0);
            this.btnShowMyNumber.Name = "btnShowMyNumber";
            this.btnShowMyNumber.Size = new System.Drawing.Size(72, 30);
            this.btnShowMyNumber.TabIndex = 7;
            // 
            // picLine2
            // 
            this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
            this.picLine2.Location = new System.Drawing.Point(261, 159);
            this.picLine2.Name = "picLine2";
            this.picLine2.Size = new System.Drawing.Size(505, 2);
            this.picLine2.TabIndex = 113;
            this.picLine2.TabStop = false;
            // 
            // lblBirthdayValue
            // 
            this.lblBirthdayValue.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthdayValue.Location = new System.Drawing.Point(398, 130);
            this.lblBirthdayValue.Name = "lblBirthdayValue";
            this.lblBirthdayValue.Size = new System.Drawing.Size(300, 14);
            this.lblBirthdayValue.TabIndex = 8;
            this.lblBirthdayValue.Text = "生年月日";
            this.lblBirthdayValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumberValue
            // 
            this.lblMyNumberValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberValue.Location = new System.Drawing.Point(398, 105);
            this.lblMyNumberValue.Name = "lblMyNumberValue";
            this.lblMyNumberValue.Size = new System.Drawing.Size(300, 14);
            this.lblMyNumberValue.TabIndex = 6;
            this.lblMyNumberValue.Text = "個人番号";
            this.lblMyNumberValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFullNameKana
            // 
            this.txtFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.txtFullNameKana.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFullNameKana.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFullNameKana.Location = new System.Drawing.Point(398, 80);
            this.txtFullNameKana.Name = "txtFullNameKana";
            this.txtFullNameKana.ReadOnly = true;
            this.txtFullNameKana.Size = new System.Drawing.Size(300, 14);
            this.txtFullNameKana.TabIndex = 4;
            this.txtFullNameKana.TabStop = false;
            this.txtFullNameKana.Text = "氏名カナ";
            // 
            // txtFullName
            // 
            this.txtFullName.BackColor = System.Drawing.Color.Transparent;
            this.txtFullName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFullName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFullName.Location = new System.Drawing.Point(398, 55);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.ReadOnly = true;
            this.txtFullName.Size = new System.Drawing.Size(300, 14);
            this.txtFullName.TabIndex = 2;
            this.txtFullName.TabStop = false;
            this.txtFullName.Text = "氏名";
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthday.Location = new System.Drawing.Point(275, 130);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(53, 12);
            this.lblBirthday.TabIndex = 7;
            this.lblBirthday.Text = "生年月日";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumber
            // 
            this.lblMyNumber.AutoSize = true;
            this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumber.Location = new System.Drawing.Point(275, 105);
            this.lblMyNumber.Name = "lblMyNumber";
            this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
            this.lblMyNumber.TabIndex = 5;
            this.lblMyNumber.Text = "個人番号";
            this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullNameKana
            // 
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKana.Location = new System.Drawing.Point(275, 80);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 3;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = System.Drawing.Color.Transparent;
            this.lblFullName.Location = new System.Drawing.Point(275, 55);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 1;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIdentityFile
            // 
            this.lblIdentityFile.AutoSize = true;
            this.lblIdentityFile.Location = new System.Drawing.Point(40, 212);
            this.lblIdentityFile.Name = "lblIdentityFile";
            this.lblIdentityFile.Size = new System.Drawing.Size(99, 12);
            this.lblIdentityFile.TabIndex = 14;
            this.lblIdentityFile.Text = "身元確認用ファイル";
            // 
            // lblMyNumberFile
            // 
            this.lblMyNumberFile.AutoSize = true;
            this.lblMyNumberFile.Location = new System.Drawing.Point(40, 57);
            this.lblMyNumberFile.Name = "lblMyNumberFile";
            this.lblMyNumberFile.Size = new System.Drawing.Size(123, 12);
            this.lblMyNumberFile.TabIndex = 12;
            this.lblMyNumberFile.Text = "個人番号確認用ファイル";
            // 
            // fibMyNumberFile
            // 
            this.fibMyNumberFile.BackColor = System.Drawing.Color.Transparent;
            this.fibMyNumberFile.Dirty = false;
            this.fibMyNumberFile.DispType = DispType.Show;
            this.fibMyNumberFile.DispVisible = false;
            this.fibMyNumberFile.ExpandVisible = false;
            this.fibMyNumberFile.FileId = null;
            this.fibMyNumberFile.FilePath = null;
            this.fibMyNumberFile.LocalFileData = null;
            this.fibMyNumberFile.Location = new System.Drawing.Point(14, 73);
            this.fibMyNumberFile.Mode = FileImageBoxMode.Detail;
            this.fibMyNumberFile.Name = "fibMyNumberFile";
            this.fibMyNumberFile.PreviewSupport = false;
            this.fibMyNumberFile.SessionId = null;
            this.fibMyNumberFile.Size = new System.Drawing.Size(225, 138);
            this.fibMyNumberFile.SourceLocation = SourceLocation.Default;
            this.fibMyNumberFile.TabIndex = 12;
            this.fibMyNumberFile.TerminalAuthId = null;
            this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
            this.fibMyNumberFile.XVisible = false;
            // 
            // fibIdentityFile
            // 
            this.fibIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.fibIdentityFile.Dirty = false;
            this.fibIdentityFile.DispType = DispType.Show;
            this.fibIdentityFile.DispVisible = false;
            this.fibIdentityFile.ExpandVisible = false;
            this.fibIdentityFile.FileId = null;
            this.fibIdentityFile.FilePath = null;
            this.fibIdentityFile.LocalFileData = null;
            this.fibIdentityFile.Location = new System.Drawing.Point(14, 227);
            this.fibIdentityFile.Mode = FileImageBoxMode.Edit;
            this.fibIdentityFile.Name = "fibIdentityFile";
            this.fibIdentityFile.PreviewSupport = false;
            this.fibIdentityFile.SessionId = null;
            this.fibIdentityFile.Size = new System.Drawing.Size(225, 138);
            this.fibIdentityFile.SourceLocation = SourceLocation.Default;
            this.fibIdentityFile.TabIndex = 14;
            this.fibIdentityFile.TerminalAuthId = null;
            this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
            this.fibIdentityFile.XVisible = false;
            // 
            // rfbRelationFile
            // 
            this.rfbRelationFile.Location = new System.Drawing.Point(336, 166);
            this.rfbRelationFile.Name = "rfbRelationFile";
            this.rfbRelationFile.SessionId = null;
            this.rfbRelationFile.Size = new System.Drawing.Size(430, 54);
            this.rfbRelationFile.TabIndex = 10;
            this.rfbRelationFile.TerminalAuthId = null;
            // 
            // ilShowMyNumber
            // 
            this.ilShowMyNumber.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilShowMyNumber.ImageStream")));
            this.ilShowMyNumber.TransparentColor = System.Drawing.Color.Transparent;
            this.ilShowMyNumber.Images.SetKeyName(0, "imgBtnMyNoDisp.png");
            this.ilShowMyNumber.Images.SetKeyName(1, "imgBtnMyNoDispOv.png");
            this.ilShowMyNumber.Images.SetKeyName(2, "imgBtnMyNoHd.png");
            this.ilShowMyNumber.Images.SetKeyName(3, "imgBtnMyNoHdOv.png");
            // 
            // FBSPROP0060_FamilyMemberInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fibIdentityFile);
            this.Controls.Add(this.lblRelationFile);
            this.Controls.Add(this.btnShowMyNumber);
            this.Controls.Add(this.picLine2);
            this.Controls.Add(this.lblBirthdayValue);
            this.Controls.Add(this.lblMyNumberValue);
            this.Controls.Add(this.txtFullNameKana);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblMyNumber);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.lblIdentityFile);
            this.Controls.Add(this.lblMyNumberFile);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.fibMyNumberFile);
            this.Controls.Add(this.rfbRelationFile);
            this.Name = "FBSPROP0060_FamilyMemberInfo";
            this.Size = new System.Drawing.Size(780, 367);
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
