/*
 * Completion screen shown after a successful registration. Show1 stores the session and terminal
 * auth ids and opens where the previous form was. Each of the three buttons hides this screen and
 * opens another one with the same ids, showing the MEPCZ903 message if that screen's Show1 returns
 * false. The 0040 and 0210 buttons first call Module1.ResetForms and take the 0040 form from
 * Module1.GetForm, while the 0050 button creates a new form.
 */
#pragma warning disable 109

namespace VELRINIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Bratadex.EventArgs;


    /// <summary>
    /// 従業員・個人事業主情報[完了]
    /// </summary>
    public class FBSPROP0212 : VELRINIXExForm
    {

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMessage;
        private FBSPROP0050_ImageButton btnOpen0040;
        private FBSPROP0050_ImageButton btnOpen0050;
        private FBSPROP0050_ImageButton btnOpen0210;
        private VELRINIXExForm m_frmBackTo;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private System.ComponentModel.Container components;

        public FBSPROP0212() : base()
        {
            // All three values stay null until Show1 sets them.
            m_frmBackTo = null;

            m_strSessionId = null;

            m_strTerminalAuthId = null;

            //この呼び出しはデザイナー コンポーザーで必要です。
            this.InitializeComponent();

            //InitializeComponent() の呼び出しの後に初期化の処理を追加します。
            this.Load += new System.EventHandler(Form_Load);
            btnOpen0040.Command += new Bratadex.Delegate.ButtonCommandHandler(btnOpen0040_OnCommand);
            btnOpen0050.Command += new Bratadex.Delegate.ButtonCommandHandler(btnOpen0050_OnCommand);
            btnOpen0210.Command += new Bratadex.Delegate.ButtonCommandHandler(btnOpen0210_OnCommand);
        }

        /// <summary>
        /// Only an empty session id returns false; otherwise the form is always shown and true is
        /// returned. A null frmBackTo keeps any back-to form set earlier.
        /// </summary>
        public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
        {

            if(string.IsNullOrEmpty(strSessionId)) return false;

            if(frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }

            m_strSessionId = strSessionId;

            m_strTerminalAuthId = strTerminalAuthId;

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

            // No control starts focused when the screen appears.
            this.ActiveControl = null;

            return true;

        }

        /// <summary>
        /// Changing the ids here after Show1 changes what the buttons pass to the next screen.
        /// </summary>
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

        private void Form_Load(object sender, System.EventArgs e)
        {

        }

        private void btnOpen0040_OnCommand(object sender, CButtonCommandEventArgs e)
        {

            FBSPROP0040 frmFBSPROP0040 = null;

            Module1.ResetForms();

            // This form is hidden before the next screen is shown, so an error message appears
            // with this screen already gone.
            this.Hide();

            frmFBSPROP0040 = Module1.GetForm(typeof(FBSPROP0040)) as FBSPROP0040;

            if(frmFBSPROP0040.Show1(m_strSessionId, m_strTerminalAuthId, null) == false)
            {
                Module1.ShowVELRINIXMessageBox(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        private void btnOpen0050_OnCommand(object sender, CButtonCommandEventArgs e)
        {

            FBSPROP0050 frmFBSPROP0050 = null;

            this.Hide();

            frmFBSPROP0050 = new FBSPROP0050();

            // This screen is passed as the new form's back-to form, unlike the other two buttons.
            if(frmFBSPROP0050.Show1(m_strSessionId, m_strTerminalAuthId, this) == false)
            {
                Module1.ShowVELRINIXMessageBox(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        private void btnOpen0210_OnCommand(object sender, CButtonCommandEventArgs e)
        {

            FBSPROP0210 frmFBSPROP0210 = null;
            FBSPROP0040 frmFBSPROP0040 = null;

            Module1.ResetForms();

            this.Hide();

            // The 0040 form returned by Module1.GetForm after ResetForms becomes the back-to form
            // of the new 0210 screen, in place of this screen.
            frmFBSPROP0040 = Module1.GetForm(typeof(FBSPROP0040)) as FBSPROP0040;
            frmFBSPROP0210 = new FBSPROP0210();
            if(frmFBSPROP0210.Show1(m_strSessionId, m_strTerminalAuthId, frmFBSPROP0040) == false)
            {
                Module1.ShowVELRINIXMessageBox(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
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
        /// The buttons start at y 343, just below the message panel, which ends at y 336 (196 +
        /// 140).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0212));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOpen0040 = new FBSPROP0050_ImageButton();
            this.btnOpen0050 = new FBSPROP0050_ImageButton();
            this.btnOpen0210 = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage);
            this.pictureBox1.Location = new System.Drawing.Point(64, 196);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 140);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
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
            this.lblTitle.Text = "従業員・個人事業主情報\u3000新規登録\u3000完了";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.White;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(21, 37);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(233, 12);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "従業員・個人事業主情報登録が完了しました。";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpen0040
            // 
            this.btnOpen0040.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen0040.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.Image")));
            this.btnOpen0040.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageHover")));
            this.btnOpen0040.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageNormal")));
            this.btnOpen0040.Location = new System.Drawing.Point(60, 343);
            this.btnOpen0040.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0040.Name = "btnOpen0040";
            this.btnOpen0040.Size = new System.Drawing.Size(158, 43);
            this.btnOpen0040.TabIndex = 2;
            // 
            // btnOpen0050
            // 
            this.btnOpen0050.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen0050.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.Image")));
            this.btnOpen0050.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageHover")));
            this.btnOpen0050.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageNormal")));
            this.btnOpen0050.Location = new System.Drawing.Point(544, 343);
            this.btnOpen0050.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0050.Name = "btnOpen0050";
            this.btnOpen0050.Size = new System.Drawing.Size(158, 43);
            this.btnOpen0050.TabIndex = 3;
            // 
            // btnOpen0210
            // 
            this.btnOpen0210.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen0210.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0210.Image")));
            this.btnOpen0210.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0210.ImageHover")));
            this.btnOpen0210.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0210.ImageNormal")));
            this.btnOpen0210.Location = new System.Drawing.Point(704, 343);
            this.btnOpen0210.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0210.Name = "btnOpen0210";
            this.btnOpen0210.Size = new System.Drawing.Size(178, 43);
            this.btnOpen0210.TabIndex = 4;
            // 
            // FBSPROP0212
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnOpen0210);
            this.Controls.Add(this.btnOpen0050);
            this.Controls.Add(this.btnOpen0040);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0212";
            this.ShowIcon = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);
        }

    }

}
