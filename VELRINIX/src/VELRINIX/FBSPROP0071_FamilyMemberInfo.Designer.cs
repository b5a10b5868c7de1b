using Bratadex.Data;

namespace VELRINIX
{
    public partial class FBSPROP0071_FamilyMemberInfo : System.Windows.Forms.UserControl
    {
        // コンポーネント一覧をクリーンアップするために dispose を上書きします。
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #region コンポーネント デザイナで生成されたコード

        // InitializeComponent() メソッドは変更しないでください。
        // コード エディタで変更すると、コンポーネント デザイナでは
        // サポートできない状態になる場合があります。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0071_FamilyMemberInfo));
            this.lblTitle = new System.Windows.Forms.Label();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.lblFullName = new System.Windows.Forms.Label();
            this.txtFullName = new Bratadex.Ctrl.CDragableTextBox();
            this.lblFullNameKana = new System.Windows.Forms.Label();
            this.txtFullNameKana = new Bratadex.Ctrl.CDragableTextBox();
            this.lblMyNumber = new System.Windows.Forms.Label();
            this.lblMyNumberValue = new System.Windows.Forms.Label();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.lblBirthdayValue = new System.Windows.Forms.Label();
            this.picLine2 = new System.Windows.Forms.PictureBox();
            this.lblMyNumberFile = new System.Windows.Forms.Label();
            this.fibMyNumberFile = new VELRINIX.FBSPROP0070_FileImageBox();
            this.lblIdentityFile = new System.Windows.Forms.Label();
            this.fibIdentityFile = new VELRINIX.FBSPROP0070_FileImageBox();
            this.lblRelationFile = new System.Windows.Forms.Label();
            this.rfbRelationFile = new VELRINIX.FBSPROP0070_RelationFileBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(36, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(64, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "家族情報1";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLine1
            // 
            this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new System.Drawing.Point(36, 38);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(730, 2);
            this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 269;
            this.picLine1.TabStop = false;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = System.Drawing.Color.Transparent;
            this.lblFullName.Location = new System.Drawing.Point(262, 53);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 1;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFullName
            // 
            this.txtFullName.BackColor = System.Drawing.Color.Transparent;
            this.txtFullName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFullName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFullName.Location = new System.Drawing.Point(413, 52);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.ReadOnly = true;
            this.txtFullName.Size = new System.Drawing.Size(300, 14);
            this.txtFullName.TabIndex = 2;
            this.txtFullName.TabStop = false;
            this.txtFullName.Text = "氏名表示";
            // 
            // lblFullNameKana
            // 
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKana.Location = new System.Drawing.Point(262, 81);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 3;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFullNameKana
            // 
            this.txtFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.txtFullNameKana.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFullNameKana.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFullNameKana.Location = new System.Drawing.Point(413, 80);
            this.txtFullNameKana.Name = "txtFullNameKana";
            this.txtFullNameKana.ReadOnly = true;
            this.txtFullNameKana.Size = new System.Drawing.Size(300, 14);
            this.txtFullNameKana.TabIndex = 4;
            this.txtFullNameKana.TabStop = false;
            this.txtFullNameKana.Text = "氏名カナ表示";
            // 
            // lblMyNumber
            // 
            this.lblMyNumber.AutoSize = true;
            this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumber.Location = new System.Drawing.Point(262, 109);
            this.lblMyNumber.Name = "lblMyNumber";
            this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
            this.lblMyNumber.TabIndex = 5;
            this.lblMyNumber.Text = "個人番号";
            this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumberValue
            // 
            this.lblMyNumberValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberValue.Location = new System.Drawing.Point(411, 108);
            this.lblMyNumberValue.Name = "lblMyNumberValue";
            this.lblMyNumberValue.Size = new System.Drawing.Size(300, 14);
            this.lblMyNumberValue.TabIndex = 6;
            this.lblMyNumberValue.Text = "個人番号表示";
            this.lblMyNumberValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthday.Location = new System.Drawing.Point(262, 137);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(53, 12);
            this.lblBirthday.TabIndex = 7;
            this.lblBirthday.Text = "生年月日";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBirthdayValue
            // 
            this.lblBirthdayValue.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthdayValue.Location = new System.Drawing.Point(411, 136);
            this.lblBirthdayValue.Name = "lblBirthdayValue";
            this.lblBirthdayValue.Size = new System.Drawing.Size(300, 14);
            this.lblBirthdayValue.TabIndex = 8;
            this.lblBirthdayValue.Text = "生年月日表示";
            this.lblBirthdayValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLine2
            // 
            this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
            this.picLine2.Location = new System.Drawing.Point(261, 165);
            this.picLine2.Name = "picLine2";
            this.picLine2.Size = new System.Drawing.Size(505, 2);
            this.picLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine2.TabIndex = 274;
            this.picLine2.TabStop = false;
            // 
            // lblMyNumberFile
            // 
            this.lblMyNumberFile.AutoSize = true;
            this.lblMyNumberFile.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberFile.Location = new System.Drawing.Point(40, 55);
            this.lblMyNumberFile.Name = "lblMyNumberFile";
            this.lblMyNumberFile.Size = new System.Drawing.Size(123, 12);
            this.lblMyNumberFile.TabIndex = 11;
            this.lblMyNumberFile.Text = "個人番号確認用ファイル";
            this.lblMyNumberFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fibMyNumberFile
            // 
            this.fibMyNumberFile.BackColor = System.Drawing.Color.Transparent;
            this.fibMyNumberFile.Dirty = false;
            this.fibMyNumberFile.DispType = DispType.Show;
            this.fibMyNumberFile.DispVisible = true;
            this.fibMyNumberFile.ExpandVisible = true;
            this.fibMyNumberFile.FileId = null;
            this.fibMyNumberFile.FilePath = null;
            this.fibMyNumberFile.LocalFileData = null;
            this.fibMyNumberFile.Location = new System.Drawing.Point(16, 64);
            this.fibMyNumberFile.Mode = m_enumMode;
            this.fibMyNumberFile.Name = "fibMyNumberFile";
            this.fibMyNumberFile.PreviewSupport = false;
            this.fibMyNumberFile.SessionId = null;
            this.fibMyNumberFile.Size = new System.Drawing.Size(225, 138);
            this.fibMyNumberFile.SourceLocation = SourceLocation.Default;
            this.fibMyNumberFile.TabIndex = 12;
            this.fibMyNumberFile.TerminalAuthId = null;
            this.fibMyNumberFile.Type = VELRINIX.FileImageBoxType.MyNumberFile;
            this.fibMyNumberFile.XVisible = false;
            // 
            // lblIdentityFile
            // 
            this.lblIdentityFile.AutoSize = true;
            this.lblIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.lblIdentityFile.Location = new System.Drawing.Point(40, 215);
            this.lblIdentityFile.Name = "lblIdentityFile";
            this.lblIdentityFile.Size = new System.Drawing.Size(99, 12);
            this.lblIdentityFile.TabIndex = 13;
            this.lblIdentityFile.Text = "身元確認用ファイル";
            this.lblIdentityFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fibIdentityFile
            // 
            this.fibIdentityFile.BackColor = System.Drawing.Color.Transparent;
            this.fibIdentityFile.Dirty = false;
            this.fibIdentityFile.DispType = DispType.Show;
            this.fibIdentityFile.DispVisible = true;
            this.fibIdentityFile.ExpandVisible = true;
            this.fibIdentityFile.FileId = null;
            this.fibIdentityFile.FilePath = null;
            this.fibIdentityFile.LocalFileData = null;
            this.fibIdentityFile.Location = new System.Drawing.Point(16, 224);
            this.fibIdentityFile.Mode = m_enumMode;
            this.fibIdentityFile.Name = "fibIdentityFile";
            this.fibIdentityFile.PreviewSupport = false;
            this.fibIdentityFile.SessionId = null;
            this.fibIdentityFile.Size = new System.Drawing.Size(225, 138);
            this.fibIdentityFile.SourceLocation = SourceLocation.Default;
            this.fibIdentityFile.TabIndex = 14;
            this.fibIdentityFile.TerminalAuthId = null;
            this.fibIdentityFile.Type = VELRINIX.FileImageBoxType.IdentityFile;
            this.fibIdentityFile.XVisible = false;
            // 
            // lblRelationFile
            // 
            this.lblRelationFile.AutoSize = true;
            this.lblRelationFile.BackColor = System.Drawing.Color.Transparent;
            this.lblRelationFile.Location = new System.Drawing.Point(262, 183);
            this.lblRelationFile.Name = "lblRelationFile";
            this.lblRelationFile.Size = new System.Drawing.Size(110, 12);
            this.lblRelationFile.TabIndex = 9;
            this.lblRelationFile.Text = "関連ファイル／フォルダ";
            this.lblRelationFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rfbRelationFile
            // 
            this.rfbRelationFile.Location = new System.Drawing.Point(332, 174);
            this.rfbRelationFile.Name = "rfbRelationFile";
            this.rfbRelationFile.SessionId = null;
            this.rfbRelationFile.Size = new System.Drawing.Size(432, 54);
            this.rfbRelationFile.TabIndex = 10;
            this.rfbRelationFile.TerminalAuthId = null;
            // 
            // FBSPROP0071_FamilyMemberInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblBirthdayValue);
            this.Controls.Add(this.lblMyNumberValue);
            this.Controls.Add(this.txtFullNameKana);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.lblIdentityFile);
            this.Controls.Add(this.lblRelationFile);
            this.Controls.Add(this.lblMyNumberFile);
            this.Controls.Add(this.picLine2);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblMyNumber);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rfbRelationFile);
            this.Controls.Add(this.fibIdentityFile);
            this.Controls.Add(this.fibMyNumberFile);
            this.Name = "FBSPROP0071_FamilyMemberInfo";
            this.Size = new System.Drawing.Size(770, 369);
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picLine1;
        private System.Windows.Forms.Label lblFullName;
        private Bratadex.Ctrl.CDragableTextBox txtFullName;
        private System.Windows.Forms.Label lblFullNameKana;
        private Bratadex.Ctrl.CDragableTextBox txtFullNameKana;
        private System.Windows.Forms.Label lblMyNumber;
        private System.Windows.Forms.Label lblMyNumberValue;
        private System.Windows.Forms.Label lblBirthdayValue;
        private System.Windows.Forms.Label lblBirthday;
        private System.Windows.Forms.PictureBox picLine2;
        private System.Windows.Forms.Label lblMyNumberFile;
        private FBSPROP0070_FileImageBox fibMyNumberFile;
        private System.Windows.Forms.Label lblIdentityFile;
        private FBSPROP0070_FileImageBox fibIdentityFile;
        private System.Windows.Forms.Label lblRelationFile;
        private FBSPROP0070_RelationFileBox rfbRelationFile;
        private System.ComponentModel.Container components;
    }
}
