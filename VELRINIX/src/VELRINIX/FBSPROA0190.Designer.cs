using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Security;

namespace VELRINIX
{
    partial class FBSPROA0190
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        [HandleProcessCorruptedStateExceptions]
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROA0190));
            this.picBack = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblAttention = new System.Windows.Forms.Label();
            this.lblMailAddress = new System.Windows.Forms.Label();
            this.picRequired = new System.Windows.Forms.PictureBox();
            this.txtMailAddress = new System.Windows.Forms.TextBox();
            this.lblMailAddressComment = new System.Windows.Forms.Label();
            this.txtMailAddressConfirmation = new Bratadex.Ctrl.CBlockPasteTextBox();
            this.lblMailAddressConfirmationComment = new System.Windows.Forms.Label();
            this.btnRegist = new VELRINIX.VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRequired)).BeginInit();
            this.SuspendLayout();
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.Transparent;
            this.picBack.Image = ((System.Drawing.Image)(resources.GetObject("picBack.Image")));
            this.picBack.Location = new System.Drawing.Point(24, 128);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(650, 160);
            this.picBack.TabIndex = 0;
            this.picBack.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(32, 140);
            this.lblTitle.Name = "lblAttention";
            this.lblTitle.Size = new System.Drawing.Size(124, 14);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "メールアドレス登録";
            // 
            // lblAttention
            // 
            this.lblAttention.AutoSize = true;
            this.lblAttention.BackColor = System.Drawing.Color.White;
            this.lblAttention.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention.Location = new System.Drawing.Point(51, 168);
            this.lblAttention.Name = "lblReadThis";
            this.lblAttention.Size = new System.Drawing.Size(480, 14);
            this.lblAttention.TabIndex = 2;
            this.lblAttention.Text = "本サービスを利用するために、メールアドレスの登録が必要となります。";
            // 
            // lblMailAddress
            // 
            this.lblMailAddress.AutoSize = true;
            this.lblMailAddress.BackColor = System.Drawing.Color.White;
            this.lblMailAddress.Font = new System.Drawing.Font("MS UI Gothic", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMailAddress.Location = new System.Drawing.Point(51, 211);
            this.lblMailAddress.Name = "lblMailAddress";
            this.lblMailAddress.Size = new System.Drawing.Size(71, 12);
            this.lblMailAddress.TabIndex = 3;
            this.lblMailAddress.Text = "メールアドレス";
            // 
            // picRequired
            // 
            this.picRequired.Image = ((System.Drawing.Image)(resources.GetObject("picRequired.Image")));
            this.picRequired.Location = new System.Drawing.Point(130, 209);
            this.picRequired.Name = "picRequired";
            this.picRequired.Size = new System.Drawing.Size(31, 16);
            this.picRequired.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picRequired.TabIndex = 4;
            this.picRequired.TabStop = false;
            // 
            // txtMailAddress
            // 
            this.txtMailAddress.Location = new System.Drawing.Point(171, 207);
            this.txtMailAddress.Name = "txtMailAddress";
            this.txtMailAddress.Size = new System.Drawing.Size(300, 22);
            this.txtMailAddress.TabIndex = 5;
            // 
            // lblMailAddressComment
            // 
            this.lblMailAddressComment.AutoSize = true;
            this.lblMailAddressComment.BackColor = System.Drawing.Color.White;
            this.lblMailAddressComment.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMailAddressComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblMailAddressComment.Location = new System.Drawing.Point(477, 212);
            this.lblMailAddressComment.Name = "lblMailAddressComment";
            this.lblMailAddressComment.Size = new System.Drawing.Size(180, 12);
            this.lblMailAddressComment.TabIndex = 6;
            this.lblMailAddressComment.Text = "メールアドレス形式256文字以内";
            // 
            // txtMailAddressConfirmation
            // 
            this.txtMailAddressConfirmation.Location = new System.Drawing.Point(171, 240);
            this.txtMailAddressConfirmation.Name = "txtMailAddressConfirmation";
            this.txtMailAddressConfirmation.ShortcutsEnabled = false;
            this.txtMailAddressConfirmation.Size = new System.Drawing.Size(300, 22);
            this.txtMailAddressConfirmation.TabIndex = 7;
            // 
            // lblMailAddressConfirmationComment
            // 
            this.lblMailAddressConfirmationComment.AutoSize = true;
            this.lblMailAddressConfirmationComment.BackColor = System.Drawing.Color.White;
            this.lblMailAddressConfirmationComment.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMailAddressConfirmationComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblMailAddressConfirmationComment.Location = new System.Drawing.Point(477, 245);
            this.lblMailAddressConfirmationComment.Name = "lblMailAddressConfirmationComment";
            this.lblMailAddressConfirmationComment.Size = new System.Drawing.Size(180, 12);
            this.lblMailAddressConfirmationComment.TabIndex = 8;
            this.lblMailAddressConfirmationComment.Text = "確認のため再度入力してください。";
            // 
            // btnRegist
            // 
            this.btnRegist.AutoSize = true;
            this.btnRegist.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRegist.BackColor = System.Drawing.Color.Transparent;
            this.btnRegist.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegist.Enabled = false;
            this.btnRegist.FlatAppearance.BorderSize = 0;
            this.btnRegist.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRegist.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRegist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegist.Image = ((System.Drawing.Image)(resources.GetObject("btnRegist.Image")));
            this.btnRegist.ImageHover = null;
            this.btnRegist.ImageInvalid = null;
            this.btnRegist.ImageNormal = null;
            this.btnRegist.Location = new System.Drawing.Point(538, 293);
            this.btnRegist.Margin = new System.Windows.Forms.Padding(0);
            this.btnRegist.Name = "btnClose";
            this.btnRegist.Size = new System.Drawing.Size(208, 43);
            this.btnRegist.TabIndex = 9;
            this.btnRegist.UseVisualStyleBackColor = false;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // FBSPROA0190
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(694, 458);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.lblMailAddressConfirmationComment);
            this.Controls.Add(this.txtMailAddressConfirmation);
            this.Controls.Add(this.lblMailAddressComment);
            this.Controls.Add(this.txtMailAddress);
            this.Controls.Add(this.picRequired);
            this.Controls.Add(this.lblMailAddress);
            this.Controls.Add(this.lblAttention);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picBack);
            this.Name = "FBSPROA0190";
            this.ShowIcon = true;
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRequired)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picBack;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAttention;
        private System.Windows.Forms.Label lblMailAddress;
        private System.Windows.Forms.PictureBox picRequired;
        private System.Windows.Forms.TextBox txtMailAddress;
        private System.Windows.Forms.Label lblMailAddressComment;
        private Bratadex.Ctrl.CBlockPasteTextBox txtMailAddressConfirmation;
        private System.Windows.Forms.Label lblMailAddressConfirmationComment;
        private VELRINIX.VELRINIXImageButton btnRegist;
    }
}
