/*
 * Shows a yes/no choice for a capacity limit, with a box for the limit in MB, and raises
 * ValueChanged on each change. Layout1 shows or hides the entry and its two notes, sets the
 * control's height, then raises Layout so a host can reflow around it. The constructor never runs
 * Layout1, so a host calls Initialize or sets LimitCapacity first; until then every part is
 * visible at the design height of 80.
 */
using Bratadex;
using Bratadex.Message;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public class FBSPROM0000_CapacityLimitBox : UserControl
    {
        public FBSPROM0000_CapacityLimitBox()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            InitializeComponent();
            // Only the first button is wired. Both buttons share one container, so checking either
            // one flips rdoSetting1, and this single handler sees every switch.
            rdoSetting1.CheckedChanged += rdoSetting1_OnCheckedChanged;
            txtUsedCapacity.TextChanged += txtUsedCapacity_OnTextChanged;
        }

        private RadioButton rdoSetting1;
        private RadioButton rdoSetting2;
        private TextBox txtUsedCapacity;
        private Label lblUnit;
        private Label lblComment1;
        private Label lblComment2;

        public event EventHandler ValueChanged;
        protected void raise_ValueChanged(object value0, EventArgs value1)
        {
	        EventHandler handler = null;
	        handler = this.ValueChanged;
	        if (handler != null)
		        handler(value0, value1);
        }

        public event EventHandler Layout;
        protected void raise_Layout(object value0, EventArgs value1)
        {
	        EventHandler handler = null;
	        handler = this.Layout;
	        if (handler != null)
		        handler(value0, value1);
        }
        public event VELRINIXMessageHandler VELRINIXMessage;
        protected void raise_VELRINIXMessage(object value0, CFBSMessageEventArgs value1)
        {
	        VELRINIXMessageHandler handler = null;
	        handler = this.VELRINIXMessage;
	        if (handler != null)
		        handler(value0, value1);
        }

        string m_strCapacity;
        private System.ComponentModel.IContainer components;

        public void Initialize()
        {
            Layout1();
        }

        public void Layout1()
        {
            if (rdoSetting1.Checked)
            {
                txtUsedCapacity.Visible = true;
                lblUnit.Visible = true;
                lblComment1.Visible = true;
                lblComment2.Visible = true;

                // Designer values give 60 + 14 + 6 = 80, the design height.
                this.Height = lblComment2.Bottom + 6;
            }
            else
            {
                txtUsedCapacity.Visible = false;
                lblUnit.Visible = false;
                lblComment1.Visible = false;
                lblComment2.Visible = false;

                // Designer values give 3 + 16 + 6 = 25, though AutoSize may change the button
                // height.
                this.Height = rdoSetting1.Bottom + 6;
            }

            raise_Layout(this, new EventArgs());
        }

        public void rdoSetting1_OnCheckedChanged(object sender, EventArgs e)
        {
            Layout1();

            raise_ValueChanged(this, new EventArgs());
        }

        public void txtUsedCapacity_OnTextChanged(object sender, EventArgs e)
        {
            raise_ValueChanged(this, new EventArgs());
        }

        public bool LimitCapacity
        {
            get { return rdoSetting1.Checked; }
            // If the value differs, the Checked change already runs Layout1 and raises
            // ValueChanged, so Layout1 runs twice. If it matches, only this call runs and no
            // ValueChanged is raised.
            set { rdoSetting1.Checked = value; Layout1(); }
        }
        public string UsedCapacity
        {
            // Returns the raw text. MaxLength 9 limits typing only, not values set here, and a set
            // that changes the text raises ValueChanged through TextChanged.
            get { return txtUsedCapacity.Text; }
            set { txtUsedCapacity.Text = value; }
        }

        private void InitializeComponent()
        {
            this.rdoSetting1 = new RadioButton();
            this.rdoSetting2 = new RadioButton();
            this.txtUsedCapacity = new TextBox();
            this.lblUnit = new Label();
            this.lblComment1 = new Label();
            this.lblComment2 = new Label();
            this.SuspendLayout();
            // 
            // rdoSetting1
            // 
            this.rdoSetting1.AutoSize = true;
            this.rdoSetting1.Location = new Point(3, 3);
            this.rdoSetting1.Name = "rdoSetting1";
            this.rdoSetting1.Size = new Size(66, 16);
            this.rdoSetting1.TabIndex = 3;
            this.rdoSetting1.TabStop = true;
            this.rdoSetting1.Text = "設定する";
            this.rdoSetting1.UseVisualStyleBackColor = true;
            // 
            // rdoSetting2
            // 
            this.rdoSetting2.AutoSize = true;
            this.rdoSetting2.Checked = true;
            this.rdoSetting2.Location = new Point(94, 3);
            this.rdoSetting2.Name = "rdoSetting2";
            this.rdoSetting2.Size = new Size(76, 16);
            this.rdoSetting2.TabIndex = 4;
            this.rdoSetting2.TabStop = true;
            this.rdoSetting2.Text = "設定しない";
            this.rdoSetting2.UseVisualStyleBackColor = true;
            // 
            // txtUsedCapacity
            // 
            this.txtUsedCapacity.Location = new Point(0, 25);
            this.txtUsedCapacity.MaxLength = 9;
            this.txtUsedCapacity.Name = "txtUsedCapacity";
            this.txtUsedCapacity.Size = new Size(100, 19);
            this.txtUsedCapacity.TabIndex = 5;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new Point(106, 28);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(22, 12);
            this.lblUnit.TabIndex = 9;
            this.lblUnit.Text = "MB";
            // 
            // lblComment1
            // 
            this.lblComment1.BackColor = Color.Transparent;
            this.lblComment1.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblComment1.ForeColor = Color.FromArgb(221, 40, 127);
            this.lblComment1.Location = new Point(0, 46);
            this.lblComment1.Name = "lblComment1";
            this.lblComment1.Size = new Size(131, 14);
            this.lblComment1.TabIndex = 6;
            this.lblComment1.Text = "※1GBは1024MBとなります。";
            this.lblComment1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblComment2
            // 
            this.lblComment2.BackColor = Color.Transparent;
            this.lblComment2.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblComment2.ForeColor = Color.FromArgb(221, 40, 127);
            this.lblComment2.Location = new Point(0, 60);
            this.lblComment2.Name = "lblComment2";
            this.lblComment2.Size = new Size(286, 14);
            this.lblComment2.TabIndex = 7;
            this.lblComment2.Text = "※容量の上限値を設定しても、空き容量以上に利用できません。";
            this.lblComment2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FBSPROM0000_CapacityLimitBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblComment2);
            this.Controls.Add(this.lblComment1);
            this.Controls.Add(this.txtUsedCapacity);
            this.Controls.Add(this.rdoSetting2);
            this.Controls.Add(this.rdoSetting1);
            this.Name = "FBSPROM0000_CapacityLimitBox";
            this.Size = new Size(367, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
