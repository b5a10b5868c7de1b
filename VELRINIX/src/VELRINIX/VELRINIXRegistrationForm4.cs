/*
 * Final registration-complete screen that shows the login id, the password masked as asterisks,
 * the mail address, and two hint questions with their answers. The caller sets Registration and
 * then calls UpdateCtrlValue before showing the form, because the values are copied into the
 * labels only by that call. Clicking the close button hands control to the inherited closeSelf.
 * Any close of the form also sets the inherited m_bParentClose flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Reflection;
using Bratadex;
using Bratadex.VELRINIXData;

namespace VELRINIX
{
    public partial class VELRINIXRegistrationForm4 : VELRINIXExForm
    {
        public CRegistration m_Registration;
        public VELRINIXExForm m_frm3;

        public VELRINIXRegistrationForm4()
        {
            try
            {
                InitializeComponent();

                // The resource names must match the embedded names exactly, or
                // GetManifestResourceStream gives null and the Bitmap constructor throws into the
                // catch below.
                btnClose.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
                btnClose.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCloseOver.png"));
                btnClose.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));

                m_Registration = null;
                m_frm3 = null;

                // イベント追加
                this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXRegistrationForm4_FormClosing);
                this.Shown += new EventHandler(VELRINIXRegistrationForm4_Shown);

            }
            catch
            {
                // Disposes the partly built form before rethrowing so its controls and bitmaps are
                // released.
                this.Dispose(true);
                throw;
            }
        }

        public CRegistration Registration
        {
            get { return m_Registration; }
            set { m_Registration = value; }
        }

        public VELRINIXExForm Form3
        {
            get { return m_frm3; }
            set { m_frm3 = value; }
        }

        /// <summary>
        /// Copies the current registration into the read-only labels; calling it again after
        /// changing Registration refreshes them.
        /// </summary>
        public void UpdateCtrlValue()
        {
            string strPassword = null;

            // With no registration every value label is cleared, replacing the designer's
            // placeholder text.
            if (m_Registration == null)
            {
                this.lblNewLoginIdValue.Text = "";
                this.lblNewPasswordValue.Text = "";
                this.lblMailAddressValue.Text = "";
                this.lblHint1Value.Text = "";
                this.lblAnswer1Value.Text = "";
                this.lblHint2Value.Text = "";
                this.lblAnswer2Value.Text = "";
            }
            else
            {
                this.lblNewLoginIdValue.Text = m_Registration.NewLoginId;
                // Only the length of the password is shown, so an 8-character password appears as
                // "********".
                strPassword = "".PadLeft(m_Registration.NewPassword.Length,'*');
                this.lblNewPasswordValue.Text = strPassword;
                this.lblMailAddressValue.Text = m_Registration.MailAddress;
                // A missing question leaves its hint label empty, while the answer text is still
                // copied as given.
                if (m_Registration.Question1 != null)
                {
                    this.lblHint1Value.Text = m_Registration.Question1.Title;
                }else
                {
                    this.lblHint1Value.Text = "";
                }
                this.lblAnswer1Value.Text = m_Registration.Answer1;
                if (m_Registration.Question2 != null)
                {
                    this.lblHint2Value.Text = m_Registration.Question2.Title;
                }else
                {
                    this.lblHint2Value.Text = "";
                }
                this.lblAnswer2Value.Text = m_Registration.Answer2;                
            }                     
        }        

        protected void VELRINIXRegistrationForm4_Shown(object sender, EventArgs e)
        {
            
        }

        protected void VELRINIXRegistrationForm4_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the window's own close box, not only on the button.
            m_bParentClose = true;
        }

        protected void btnClose_Click(object sender, EventArgs e)
        {
            // The true argument is passed through to the inherited closeSelf, whose handling lives
            // in the base form.
            this.closeSelf(true);
        }
    }
}
