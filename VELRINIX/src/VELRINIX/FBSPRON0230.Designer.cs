namespace VELRINIX
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.ExceptionServices;
	using Microsoft.VisualBasic.CompilerServices;
	
	using VELRINIX;
	using Bratadex;
	using Bratadex.EventArgs;
	using Bratadex.Delegate;
	using Bratadex.Data;
	
	using System.Drawing.Imaging;

    // 自動削除事前メール通知 連絡先追加
    public class FBSPRON0230 : VELRINIXExForm 
    {

        private System.Windows.Forms.PictureBox pictureBox1;
		// Controls
		private VELRINIXLabel lblTitle;
		private System.Windows.Forms.Panel pnlDisplayList;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtEmail;
		private VELRINIXPictureBox imgRequired1;
		private VELRINIXPictureBox imgRequired2;
		private System.Windows.Forms.Label lblSupplement1;
		private System.Windows.Forms.Label lblSupplement2;
		private FBSPROP0050_ImageButton btnClose;
		private FBSPROP0050_ImageButton btnAdd;

		private VELRINIXExForm m_frmBackTo;

        private System.ComponentModel.Container components;



        public bool ShowDialog1(VELRINIXExForm frmBackTo)
        {
			if (frmBackTo == null) {
				return false;
			}

			if (frmBackTo != null) {
				m_frmBackTo = frmBackTo;
			}

			if (frmBackTo != null && !frmBackTo.IsDisposed) {
				this.Location = frmBackTo.Location;
				this.setLocation(this.Location);
			}

			this.ShowDialog();
			return true;
		}



        private bool CheckValidation()
        {
			List<string> messageParams = null;
			string targetValue = null;

			messageParams = new List<string>();

			txtName.Text = txtName.Text.Trim(new Char[]{' '});
			txtEmail.Text = txtEmail.Text.Trim(new Char[]{' '});

			//	氏名
			targetValue = txtName.Text;
			if (targetValue.Length > 1024) {
				messageParams.Add("氏名");
				messageParams.Add(Convert.ToString(1024));
				Module1.ShowErrorMessage(Bratadex.VELRINIXMessageCode.MEPCN005, messageParams);	// ************** エラーメッセージ表示 **************
				return false;
			}

			//	メールアドレス
			targetValue = txtEmail.Text;
			if (!Module1.IsMailAddress(targetValue, true)) {
				messageParams.Add("メールアドレス");
				Module1.ShowErrorMessage(Bratadex.VELRINIXMessageCode.MEPCN006, messageParams);	// ************** エラーメッセージ表示 **************
				return false;
			}
			if (targetValue.Length > 256) {
				messageParams.Add("メールアドレス");
				messageParams.Add(Convert.ToString(256));
				Module1.ShowErrorMessage(Bratadex.VELRINIXMessageCode.MEPCN005, messageParams);	// ************** エラーメッセージ表示 **************
				return false;
			}

			return true;
        }



        private bool AddMember(CAutoDeleteNotification cNotification)
        {
			FBSPRON0200 frmPRON0200 = null;

			frmPRON0200 = Module1.GetForm(typeof(FBSPRON0200)) as FBSPRON0200;

			return frmPRON0200.AddMember(cNotification);
        }



        private void btnClose_OnCommand(object sender, CButtonCommandEventArgs e)
        {
			closeSelf();
        }



        private void btnAdd_OnCommand(object sender, CButtonCommandEventArgs e)
        {
			CAutoDeleteNotification cNotification = null;

			if (!CheckValidation()) {
				return;
			}

			cNotification = new CAutoDeleteNotification();

			cNotification.UserName = this.txtName.Text;
			cNotification.Email = this.txtEmail.Text;

			if (AddMember(cNotification)) {
				closeSelf();
			}
        }



		private void Controls_OnChanged(object sender, System.EventArgs e) {
			if (!(string.IsNullOrEmpty(this.txtName.Text.Trim(new char[]{' '}))) & !(string.IsNullOrEmpty(this.txtEmail.Text.Trim(new char[]{' '})))) {
				this.btnAdd.Enabled = true;
			}
			else {
				this.btnAdd.Enabled = false;
			}
		}



        public FBSPRON0230()
        {
        	try {

				InitializeComponent();

				this.btnClose.Command += this.btnClose_OnCommand;
				this.btnAdd.Command += this.btnAdd_OnCommand;

				this.txtName.TextChanged += Controls_OnChanged;
				this.txtEmail.TextChanged += Controls_OnChanged;

			} catch {
				this.Dispose(true);
				throw;
        	}
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                try {
                    if (components != null) {
                        components.Dispose();
                    }
                } finally {
                    base.Dispose(disposing);
               }
            }
            else {
                base.Dispose(disposing);
            }
        }



        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPRON0230));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIXLabel();
			this.pnlDisplayList = new System.Windows.Forms.Panel();
			this.imgRequired1 = new VELRINIXPictureBox();
			this.imgRequired2 = new VELRINIXPictureBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblSupplement1 = new System.Windows.Forms.Label();
			this.lblSupplement2 = new System.Windows.Forms.Label();
			this.btnClose = new FBSPROP0050_ImageButton();
			this.btnAdd = new FBSPROP0050_ImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pictureBox1.SuspendLayout();
			this.pnlDisplayList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Controls.Add(this.lblTitle);
			this.pictureBox1.Location = new System.Drawing.Point(64, 157);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(706, 160);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(128));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(682, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "自動削除事前メール通知　連絡先追加";
			// 
			// pnlDisplayList
			// 
			this.pnlDisplayList.AutoScroll = true;
			this.pnlDisplayList.AutoScrollMinSize = new System.Drawing.Size(0, 70);
			this.pnlDisplayList.BackColor = System.Drawing.Color.White;
			this.pnlDisplayList.Controls.Add(this.imgRequired1);
			this.pnlDisplayList.Controls.Add(this.imgRequired2);
			this.pnlDisplayList.Controls.Add(this.lblName);
			this.pnlDisplayList.Controls.Add(this.txtName);
			this.pnlDisplayList.Controls.Add(this.lblEmail);
			this.pnlDisplayList.Controls.Add(this.txtEmail);
			this.pnlDisplayList.Controls.Add(this.lblSupplement1);
			this.pnlDisplayList.Controls.Add(this.lblSupplement2);
			this.pnlDisplayList.Location = new System.Drawing.Point(80, 200);
			this.pnlDisplayList.Name = "pnlDisplayList";
			this.pnlDisplayList.Size = new System.Drawing.Size(680, 110);
			this.pnlDisplayList.TabIndex = 10;
			// 
			// imgRequired1
			// 
			this.imgRequired1.BackColor = System.Drawing.Color.White;
			this.imgRequired1.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired1.Image")));
			this.imgRequired1.Location = new System.Drawing.Point(50, 11);
			this.imgRequired1.Name = "imgRequired1";
			this.imgRequired1.Size = new System.Drawing.Size(31, 16);
			this.imgRequired1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired1.TabIndex = 15;
			this.imgRequired1.TabStop = false;
			// 
			// imgRequired2
			// 
			this.imgRequired2.BackColor = System.Drawing.Color.White;
			this.imgRequired2.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired2.Image")));
			this.imgRequired2.Location = new System.Drawing.Point(89, 61);
			this.imgRequired2.Name = "imgRequired2";
			this.imgRequired2.Size = new System.Drawing.Size(31, 16);
			this.imgRequired2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired2.TabIndex = 16;
			this.imgRequired2.TabStop = false;
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(128));
			this.lblName.Location = new System.Drawing.Point(20, 9);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(100, 21);
			this.lblName.TabIndex = 11;
			this.lblName.Text = "氏名";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(166, 9);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(480, 19);
			this.txtName.TabIndex = 12;
			// 
			// lblEmail
			// 
			this.lblEmail.Font = new System.Drawing.Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(128));
			this.lblEmail.Location = new System.Drawing.Point(20, 59);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(100, 21);
			this.lblEmail.TabIndex = 13;
			this.lblEmail.Text = "メールアドレス";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(166, 59);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(480, 19);
			this.txtEmail.TabIndex = 14;
			// 
			// lblSupplement1
			// 
			this.lblSupplement1.BackColor = System.Drawing.Color.White;
			this.lblSupplement1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(128));
			this.lblSupplement1.ForeColor = Color.FromArgb(221, 40, 127);
			this.lblSupplement1.Location = new System.Drawing.Point(166, 30);
			this.lblSupplement1.Name = "lblSupplement1";
			this.lblSupplement1.Size = new System.Drawing.Size(200, 14);
			this.lblSupplement1.TabIndex = 31;
			this.lblSupplement1.Text = "1024文字以内";
			this.lblSupplement1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSupplement2
			// 
			this.lblSupplement2.BackColor = System.Drawing.Color.White;
			this.lblSupplement2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(128));
			this.lblSupplement2.ForeColor = Color.FromArgb(221, 40, 127);
			this.lblSupplement2.Location = new System.Drawing.Point(166, 80);
			this.lblSupplement2.Name = "lblSupplement2";
			this.lblSupplement2.Size = new System.Drawing.Size(200, 14);
			this.lblSupplement2.TabIndex = 32;
			this.lblSupplement2.Text = "メールアドレス形式256文字以内";
			this.lblSupplement2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClose
			// 
			this.btnClose.AutoSize = true;
			this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHover")));
			this.btnClose.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageNormal")));
			this.btnClose.Location = new System.Drawing.Point(60, 322);
			this.btnClose.Margin = new System.Windows.Forms.Padding(0);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(138, 43);
			this.btnClose.TabIndex = 91;
			// 
			// btnAdd
			// 
			this.btnAdd.AutoSize = true;
			this.btnAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnAdd.BackColor = System.Drawing.Color.Transparent;
			this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAdd.Enabled = false;
			this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageHover")));
			this.btnAdd.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageNormal")));
			this.btnAdd.Location = new System.Drawing.Point(634, 322);
			this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(138, 43);
			this.btnAdd.TabIndex = 93;
			// 
			// FBSPRON0230
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(834, 520);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.pnlDisplayList);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FBSPRON0230";
			this.ShowIcon = true;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			this.pnlDisplayList.ResumeLayout(false);
			this.pnlDisplayList.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        #endregion
    }
	
}
