/*
 * Shows license terms loaded from a caller-supplied URL in a fixed-size window that does not
 * appear in the taskbar. A checkbox must be ticked before the close button is enabled. The button
 * carries DialogResult.OK, so when the form is shown with ShowDialog, clicking it closes the form
 * with OK. hideCheckBox makes the terms read-only: the checkbox disappears, the button is enabled,
 * and a click also hides the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Security.Permissions;
using System.Windows.Forms;

namespace VELRINIX
{
    public class VELRINIXTermOfService : Form
    {
        private System.Windows.Forms.WebBrowser wbStatement;
        private System.Windows.Forms.CheckBox chkDoui;
        private VELRINIXImageButton btnClose;
        private System.Windows.Forms.PictureBox picBack;
        private System.Windows.Forms.Label lblReadThis1;
        private System.Windows.Forms.Label lblReadThis2;
        private System.ComponentModel.Container components = null;

        private bool m_isCalledFromAbout;
        
        /// <summary>
        /// url must point to a null-terminated UTF-16 string. additionalComponent copies it into a
        /// managed string, so the pointer only has to stay valid during construction.
        /// </summary>
        public unsafe VELRINIXTermOfService(char* url)
        {
            InitializeComponent();
            additionalComponent(url);
            this.m_isCalledFromAbout = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXTermOfService));
            this.wbStatement = new System.Windows.Forms.WebBrowser();
            this.chkDoui = new System.Windows.Forms.CheckBox();
            this.btnClose = new VELRINIXImageButton();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.lblReadThis1 = new System.Windows.Forms.Label();
            this.lblReadThis2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.SuspendLayout();
            // 
            // wbStatement
            // 
            this.wbStatement.Location = new System.Drawing.Point(82, 130);
            this.wbStatement.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbStatement.Name = "wbStatement";
            this.wbStatement.Size = new System.Drawing.Size(530, 160);
            this.wbStatement.TabIndex = 5;
            // 
            // chkDoui
            // 
            this.chkDoui.AutoSize = true;
            this.chkDoui.BackColor = System.Drawing.Color.Transparent;
            this.chkDoui.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkDoui.Location = new System.Drawing.Point(258, 320);
            this.chkDoui.Name = "chkDoui";
            this.chkDoui.Size = new System.Drawing.Size(162, 20);
            this.chkDoui.TabIndex = 6;
            this.chkDoui.Text = "上記内容に同意する";
            this.chkDoui.UseVisualStyleBackColor = false;
            this.chkDoui.CheckedChanged += new System.EventHandler(this.evtCheckChanged);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Enabled = false;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = null;
            this.btnClose.ImageInvalid = null;
            this.btnClose.ImageNormal = null;
            this.btnClose.Location = new System.Drawing.Point(235, 350);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(210, 45);
            this.btnClose.TabIndex = 7;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.Transparent;
            this.picBack.Location = new System.Drawing.Point(72, 80);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(550, 222);
            this.picBack.TabIndex = 8;
            this.picBack.TabStop = false;
            // 
            // lblReadThis1
            // 
            this.lblReadThis1.AutoSize = true;
            this.lblReadThis1.BackColor = System.Drawing.Color.White;
            this.lblReadThis1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReadThis1.Location = new System.Drawing.Point(89, 88);
            this.lblReadThis1.Name = "lblReadThis1";
            this.lblReadThis1.Size = new System.Drawing.Size(104, 16);
            this.lblReadThis1.TabIndex = 10;
            this.lblReadThis1.Text = "使用許諾契約";
            // 
            // lblReadThis2
            // 
            this.lblReadThis2.AutoSize = true;
            this.lblReadThis2.BackColor = System.Drawing.Color.White;
            this.lblReadThis2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReadThis2.Location = new System.Drawing.Point(99, 108);
            this.lblReadThis2.Name = "lblReadThis2";
            this.lblReadThis2.Size = new System.Drawing.Size(316, 16);
            this.lblReadThis2.TabIndex = 10;
            this.lblReadThis2.Text = "次の使用許諾契約書を注意深くお読みください。";
            // 
            // VELRINIXTermOfService
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.lblReadThis2);
            this.Controls.Add(this.lblReadThis1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkDoui);
            this.Controls.Add(this.wbStatement);
            this.Controls.Add(this.picBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELRINIXTermOfService";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.evtFormClosed);
            this.Load += new System.EventHandler(this.evtLoad);
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private unsafe void additionalComponent(char* url)
        {
            string urlOfstatement = null;
            Icon iconOfWindow = null;

            // Layout is suspended while the icon and images change and resumed in finally, so it
            // resumes even if loading a resource throws.
            SuspendLayout();

            try
            {
                // The window icon is replaced only when getIconOfWindow reports success; otherwise
                // the default icon stays.
                if (VELRINIXCommon.getIconOfWindow(ref iconOfWindow) == true)
                {
                    Icon = iconOfWindow;
                }
            
                
                this.BackgroundImage = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("bgForm.png"));
                this.picBack.Image   = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("bgAttention.png"));
                this.btnClose.Image       = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
                this.btnClose.ImageHover  = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCloseOver.png"));
                this.btnClose.ImageNormal = new System.Drawing.Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
                               
                urlOfstatement = new string(url);
                // Navigate starts loading asynchronously, so the terms appear after the
                // constructor has returned.
                wbStatement.Navigate(urlOfstatement);
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        private void evtFormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void evtCheckChanged(object sender, EventArgs e)
        {
            // The button follows the checkbox, so the terms cannot be accepted until the box is
            // ticked.
            this.btnClose.Enabled = this.chkDoui.Checked == true ? true : false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // In read-only mode the form is hidden here. Otherwise the button's DialogResult alone
            // does the closing.
            if (this.m_isCalledFromAbout == true)
            {
                this.Hide();
            }
        }

        private void evtLoad(object sender, System.EventArgs e)
        {
        }

        public void hideCheckBox()
        {
            this.m_isCalledFromAbout = true;
            this.chkDoui.Visible = false;
            this.btnClose.Enabled = true;
        }
    }
}
