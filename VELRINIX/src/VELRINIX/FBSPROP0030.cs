/*
 * Menu screen that opens three child screens, passing on the session and terminal IDs and handing
 * itself over as the back-to form. Show1 stores the IDs, applies the global settings and shows the
 * form. Showing the form raises Load, which sends a one-row employee-list request and blocks until
 * it completes. The result handler enables the FBSPROP0050 and FBSPROP0090 buttons only when the
 * server reports at least one employee. The FBSPROP0040 button is never disabled here.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;
using Bratadex;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.EventArgs;
using Bratadex.Data;
using Bratadex.Delegate;

namespace VELRINIX
{
    public partial class FBSPROP0030 : VELRINIXExForm
    {
        private PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private FBSPROP0050_ImageButton btnClose;
        private FBSPROP0050_ImageButton btnOpen0090;
        private FBSPROP0050_ImageButton btnOpen0050;
        private FBSPROP0050_ImageButton btnOpen0040;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Cached child forms stay null until their first click. This class never clears them, so
        /// later clicks reuse the same instances.
        /// </summary>
        private VELRINIXExForm m_frm0050 = null;
        private VELRINIXExForm m_frm0090 = null;
        /// <summary>
        /// Replaced only by a non-null Show1 argument or through the BackTo setter.
        /// </summary>
        private VELRINIXExForm m_frmBackTo = null;

        /// <summary>
        /// Form_Load and every button handler read these IDs, so they must be set by Show1 or the
        /// properties before the form first loads.
        /// </summary>
        private string m_strSessionId = null;
        private string m_strTerminalAuthId = null;

        /// <summary>
        /// Created in the constructor and reused for every request, with its result event bound
        /// there once.
        /// </summary>
        CInterfaceMyNumberGetEmployeeList m_MyNumberGetEmployeeList = null;

        private void Form_Load(object sender, EventArgs e)
        {
            // The processing screen is shown before the blocking employee-list request, so it is
            // visible while the call waits.
            dispProcessingScreen("取得中", true);

            // Show1 stores the IDs before it calls Show, so they are already set when Load runs
            // here.
            m_MyNumberGetEmployeeList.SessionId = m_strSessionId;
            m_MyNumberGetEmployeeList.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberGetEmployeeList.Offset = 0;
            // The result handler reads only Employees.Total, so a single row is enough to learn
            // whether any employee exists.
            m_MyNumberGetEmployeeList.Limit = 1;
            // Asks for an offset of 0 and a limit of 1 with ListDisable set to 1. The result is
            // handled by MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved, and the call
            // blocks until the request completes.
            m_MyNumberGetEmployeeList.ListDisable = 1;

            m_MyNumberGetEmployeeList.AsyncRequest();
            m_MyNumberGetEmployeeList.WaitForAsyncCompleted();
        }

        private void btnClose_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            closeSelf(true);
        }

        /// <summary>
        /// The FBSPROP0090 form is created once and reused on later clicks, so it keeps its state
        /// between visits. This menu is hidden and passed to it as the back-to form.
        /// </summary>
        private void btnOpen0090_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            FBSPROP0090 oForm = null;

            // Created lazily on the first click, so a menu that is never used creates no
            // FBSPROP0090.
            if (this.m_frm0090 == null)
            {
                this.m_frm0090 = new FBSPROP0090();
            }

            this.Hide();

            oForm = m_frm0090 as FBSPROP0090;
            oForm.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }
        /// <summary>
        /// The FBSPROP0050 form is cached and reused in the same way as the FBSPROP0090 form.
        /// </summary>
        private void btnOpen0050_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            FBSPROP0050 oForm = null;

            if (this.m_frm0050 == null)
            {
                this.m_frm0050 = new FBSPROP0050();
            }
            this.Hide();

            oForm = m_frm0050 as FBSPROP0050;
            oForm.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }

        /// <summary>
        /// Unlike the other two screens, FBSPROP0040 is created fresh on every click.
        /// </summary>
        private void btnOpen0040_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            FBSPROP0040 oForm = null;

            this.Hide();

            oForm = new FBSPROP0040();
            oForm.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }

        /// <summary>
        /// Lets a caller set the session without Show1. Form_Load and the button handlers read this
        /// same field.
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
        /// Unlike Show1, this setter also accepts null and clears the back-to form.
        /// </summary>
        public VELRINIXExForm BackTo
        {
            get { return m_frmBackTo; }
            set { m_frmBackTo = value; }
        }

        /// <summary>
        /// Both buttons are disabled before the session check, so they stay disabled even when this
        /// returns false. An empty session ID returns false without showing the form. A null
        /// frmBackTo keeps the earlier back-to form.
        /// </summary>
        public unsafe bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            bool bRtn;

            // Both buttons start disabled. Only the employee-list result handler turns them back
            // on, after checking the total.
            btnOpen0050.Enabled = false;//閉じるの権限ないので使用不可
            btnOpen0090.Enabled = false;//閉じるの権限ないので使用不可

            // On an empty session the method jumps to the end and returns false, leaving the IDs
            // and the back-to form unchanged.
            if (String.IsNullOrEmpty(strSessionId) == true)
            {
                bRtn = false;
                goto proc_end;
            }

            if (null != frmBackTo)
            {
                m_frmBackTo = frmBackTo;
            }

            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            // The connection, client and login settings come from CParam and are applied before
            // Show, so they are already set when Load sends its request.
            this.setConnectSettings(CParam.m_p_cConnectSettings);
            this.setClientData(CParam.m_p_cClientData);
            this.setLoginData(CParam.m_p_cLoginData);
            // The check uses the argument rather than m_frmBackTo, so a kept earlier back-to form
            // does not move this one.
            if((frmBackTo != null) && (frmBackTo.IsDisposed == false))
            {
                this.Location = frmBackTo.Location;
                this.setLocation(Location);
            }
            // Show raises Load on the first display, and Activate then brings the form to the
            // front.
            this.Show();
            Activate();
            bRtn = true;

        proc_end:
            return(bRtn);
        }

        public FBSPROP0030()
        {
            bool bOk = false;

            // Both IDs are cleared before the controls are built. If any step throws, bOk stays
            // false and the form is disposed.
            try
            {
                // The IDs are cleared before InitializeComponent, so a Load raised before Show1
                // sends null IDs.
                m_strSessionId = null;
                m_strTerminalAuthId = null;

                InitializeComponent();

                // Created after the designer controls exist, and before the handler below is bound
                // to it.
                m_MyNumberGetEmployeeList = new CInterfaceMyNumberGetEmployeeList();

                //-- Bind to delegates
                this.btnClose.Command += new ButtonCommandHandler(btnClose_OnCommand);
                this.btnOpen0090.Command += new ButtonCommandHandler(btnOpen0090_OnCommand);
                this.btnOpen0050.Command += new ButtonCommandHandler(btnOpen0050_OnCommand);
                this.btnOpen0040.Command += new ButtonCommandHandler(btnOpen0040_OnCommand);

                // The handler is bound once here, so repeated loads of this form do not add
                // duplicate handlers.
                ((Bratadex.Http.VELRINIX.CInterface)m_MyNumberGetEmployeeList).OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved);
                bOk = true;
            }
            finally
            {
                // base.Dispose(true) releases what the base form holds, and the exception still
                // propagates to the caller.
                if (!bOk)
                {
                    base.Dispose(true);
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing only the local components runs first. The finally block makes sure
            // base.Dispose(true) runs even if that throws.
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
        /// The designer code shown here never assigns components, so this null check is what keeps
        /// disposal from failing.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIX.FBSPROP0030));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.btnClose = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnOpen0090 = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnOpen0050 = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnOpen0040 = new VELRINIX.FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Location = new System.Drawing.Point(64, 114);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 290);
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
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "マイナンバー管理メニュー";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHover")));
            this.btnClose.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageNormal")));
            this.btnClose.Location = new System.Drawing.Point(60, 416);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 91;
            // 
            // btnOpen0090
            // 
            this.btnOpen0090.BackColor = System.Drawing.Color.White;
            this.btnOpen0090.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0090.Image")));
            this.btnOpen0090.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0090.ImageHover")));
            this.btnOpen0090.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0090.ImageNormal")));
            this.btnOpen0090.Location = new System.Drawing.Point(619, 181);
            this.btnOpen0090.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0090.Name = "btnOpen0090";
            this.btnOpen0090.Size = new System.Drawing.Size(216, 186);
            this.btnOpen0090.TabIndex = 13;
            // 
            // btnOpen0050
            // 
            this.btnOpen0050.BackColor = System.Drawing.Color.White;
            this.btnOpen0050.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.Image")));
            this.btnOpen0050.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageHover")));
            this.btnOpen0050.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageNormal")));
            this.btnOpen0050.Location = new System.Drawing.Point(364, 181);
            this.btnOpen0050.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0050.Name = "btnOpen0050";
            this.btnOpen0050.Size = new System.Drawing.Size(216, 186);
            this.btnOpen0050.TabIndex = 12;
            // 
            // btnOpen0040
            // 
            this.btnOpen0040.BackColor = System.Drawing.Color.White;
            this.btnOpen0040.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.Image")));
            this.btnOpen0040.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageHover")));
            this.btnOpen0040.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageNormal")));
            this.btnOpen0040.Location = new System.Drawing.Point(109, 181);
            this.btnOpen0040.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0040.Name = "btnOpen0040";
            this.btnOpen0040.Size = new System.Drawing.Size(216, 186);
            this.btnOpen0040.TabIndex = 11;
            // 
            // FBSPROP0030
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOpen0090);
            this.Controls.Add(this.btnOpen0050);
            this.Controls.Add(this.btnOpen0040);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0030";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The employee list and the collection menu open only once an employee is registered: both
        /// buttons follow the total of the one-row list request.
        /// </summary>
        private void MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            Bratadex.Http.ResponseData.CMyNumberEmployeeListRoot xmlRoot = null;
            bool bExists = false;

            // On a failed request, bExists stays false and both buttons remain disabled.
            if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0030.cs", "MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved"))
            {
                xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberEmployeeListRoot;
                bExists = (xmlRoot != null && xmlRoot.Employees != null && xmlRoot.Employees.Total > 0);
            }
            // Both buttons are set on every result, so a later zero total disables them again.
            btnOpen0050.Enabled = bExists;
            btnOpen0090.Enabled = bExists;
            // The processing screen from Form_Load is hidden on every path, whether the request
            // succeeds or fails.
            hideProcessingScreen();
        }
    }
}
