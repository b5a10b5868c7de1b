namespace VELRINIX
{
    partial class FBSPROP0110
    {
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0110));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.lblHeadTitle = new System.Windows.Forms.Label();
            this.txtItemTitle = new System.Windows.Forms.TextBox();
            this.lblHeadPurpose = new System.Windows.Forms.Label();
            this.txtItemPurpose = new System.Windows.Forms.TextBox();
            this.lblHeadCollectSubject = new System.Windows.Forms.Label();
            this.lblItemSubject = new System.Windows.Forms.Label();
            this.lblHeadCollectPeriod = new System.Windows.Forms.Label();
            this.lblItemPeriodBefore = new System.Windows.Forms.Label();
            this.lblSeparator1 = new System.Windows.Forms.Label();
            this.lblItemPeriodAfter = new System.Windows.Forms.Label();
            this.lblHeadStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblHeadMakeDate = new System.Windows.Forms.Label();
            this.lblItemMakeDate = new System.Windows.Forms.Label();
            this.lblHeadComment = new System.Windows.Forms.Label();
            this.txtItemComment = new System.Windows.Forms.RichTextBox();
            this.txtItemPurpose2 = new System.Windows.Forms.TextBox();
            this.btnDropList = new VELRINIXImageLabelButton();
            this.pgPaging = new FBSPROP0050_Page();
            this.btnBack = new VELRINIXImageButton();
            this.btnMyNumberCancel = new VELRINIXImageButton();
            this.btnMyNumberEditing = new VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // pictureBox1
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
            this.pictureBox1.Controls.Add(this.lblHeadTitle);
            this.pictureBox1.Controls.Add(this.txtItemTitle);
            this.pictureBox1.Controls.Add(this.lblHeadPurpose);
            this.pictureBox1.Controls.Add(this.txtItemPurpose);
            this.pictureBox1.Controls.Add(this.lblHeadCollectSubject);
            this.pictureBox1.Controls.Add(this.lblItemSubject);
            this.pictureBox1.Controls.Add(this.lblHeadCollectPeriod);
            this.pictureBox1.Controls.Add(this.lblItemPeriodBefore);
            this.pictureBox1.Controls.Add(this.lblSeparator1);
            this.pictureBox1.Controls.Add(this.lblItemPeriodAfter);
            this.pictureBox1.Controls.Add(this.lblHeadStatus);
            this.pictureBox1.Controls.Add(this.cmbStatus);
            this.pictureBox1.Controls.Add(this.lblHeadMakeDate);
            this.pictureBox1.Controls.Add(this.lblItemMakeDate);
            this.pictureBox1.Controls.Add(this.lblHeadComment);
            this.pictureBox1.Controls.Add(this.txtItemComment);
            this.pictureBox1.Controls.Add(this.txtItemPurpose2);
            this.pictureBox1.Controls.Add(this.btnDropList);
            this.pictureBox1.Location = new System.Drawing.Point(64, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 500);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // lblTitle
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(682, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "タイトル別進捗状況管理";
            // lblMessage1
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblMessage1.Location = new System.Drawing.Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(670, 12);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "各収集対象者のステータスを変更する場合は、「開く」ボタンを選択し、従業員別詳細画面で実施してください。";
            // lblHeadTitle
            this.lblHeadTitle.BackColor = System.Drawing.Color.White;
            this.lblHeadTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblHeadTitle.Location = new System.Drawing.Point(44, 65);
            this.lblHeadTitle.Name = "lblHeadTitle";
            this.lblHeadTitle.Size = new System.Drawing.Size(120, 21);
            this.lblHeadTitle.TabIndex = 11;
            this.lblHeadTitle.Text = "タイトル";
            this.lblHeadTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtItemTitle
            this.txtItemTitle.BackColor = System.Drawing.Color.White;
            this.txtItemTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtItemTitle.Location = new System.Drawing.Point(190, 69);
            this.txtItemTitle.Name = "txtItemTitle";
            this.txtItemTitle.ReadOnly = true;
            this.txtItemTitle.Size = new System.Drawing.Size(608, 12);
            this.txtItemTitle.TabIndex = 12;
            this.txtItemTitle.TabStop = false;
            this.txtItemTitle.Text = "タイトルです";
            this.txtItemTitle.WordWrap = false;
            // lblHeadPurpose
            this.lblHeadPurpose.BackColor = System.Drawing.Color.White;
            this.lblHeadPurpose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblHeadPurpose.Location = new System.Drawing.Point(44, 88);
            this.lblHeadPurpose.Name = "lblHeadPurpose";
            this.lblHeadPurpose.Size = new System.Drawing.Size(120, 21);
            this.lblHeadPurpose.TabIndex = 13;
            this.lblHeadPurpose.Text = "利用の目的";
            this.lblHeadPurpose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtItemPurpose
            this.txtItemPurpose.BackColor = System.Drawing.Color.White;
            this.txtItemPurpose.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemPurpose.ForeColor = System.Drawing.Color.Red;
            this.txtItemPurpose.Location = new System.Drawing.Point(190, 92);
            this.txtItemPurpose.Multiline = true;
            this.txtItemPurpose.Name = "txtItemPurpose";
            this.txtItemPurpose.ReadOnly = true;
            this.txtItemPurpose.Size = new System.Drawing.Size(470, 12);
            this.txtItemPurpose.TabIndex = 14;
            this.txtItemPurpose.TabStop = false;
            this.txtItemPurpose.Text = "利用の目的です。";
            this.txtItemPurpose.WordWrap = true;
            // lblHeadCollectSubject
            this.lblHeadCollectSubject.BackColor = System.Drawing.Color.White;
            this.lblHeadCollectSubject.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblHeadCollectSubject.Location = new System.Drawing.Point(44, 111);
            this.lblHeadCollectSubject.Name = "lblHeadCollectSubject";
            this.lblHeadCollectSubject.Size = new System.Drawing.Size(120, 21);
            this.lblHeadCollectSubject.TabIndex = 18;
            this.lblHeadCollectSubject.Text = "収集対象者";
            this.lblHeadCollectSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblItemSubject
            this.lblItemSubject.BackColor = System.Drawing.Color.White;
            this.lblItemSubject.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblItemSubject.Location = new System.Drawing.Point(190, 111);
            this.lblItemSubject.Name = "lblItemSubject";
            this.lblItemSubject.Size = new System.Drawing.Size(240, 21);
            this.lblItemSubject.TabIndex = 20;
            this.lblItemSubject.Text = "収集対象者一覧";
            this.lblItemSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblHeadCollectPeriod
            this.lblHeadCollectPeriod.BackColor = System.Drawing.Color.White;
            this.lblHeadCollectPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblHeadCollectPeriod.Location = new System.Drawing.Point(44, 407);
            this.lblHeadCollectPeriod.Name = "lblHeadCollectPeriod";
            this.lblHeadCollectPeriod.Size = new System.Drawing.Size(120, 21);
            this.lblHeadCollectPeriod.TabIndex = 21;
            this.lblHeadCollectPeriod.Text = "収集期間";
            this.lblHeadCollectPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblItemPeriodBefore
            this.lblItemPeriodBefore.BackColor = System.Drawing.Color.White;
            this.lblItemPeriodBefore.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblItemPeriodBefore.Location = new System.Drawing.Point(190, 407);
            this.lblItemPeriodBefore.Name = "lblItemPeriodBefore";
            this.lblItemPeriodBefore.Size = new System.Drawing.Size(65, 21);
            this.lblItemPeriodBefore.TabIndex = 22;
            this.lblItemPeriodBefore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblSeparator1
            this.lblSeparator1.BackColor = System.Drawing.Color.White;
            this.lblSeparator1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblSeparator1.Location = new System.Drawing.Point(253, 407);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size(20, 21);
            this.lblSeparator1.TabIndex = 23;
            this.lblSeparator1.Text = "〜";
            this.lblSeparator1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblItemPeriodAfter
            this.lblItemPeriodAfter.BackColor = System.Drawing.Color.White;
            this.lblItemPeriodAfter.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblItemPeriodAfter.Location = new System.Drawing.Point(270, 407);
            this.lblItemPeriodAfter.Name = "lblItemPeriodAfter";
            this.lblItemPeriodAfter.Size = new System.Drawing.Size(65, 21);
            this.lblItemPeriodAfter.TabIndex = 24;
            this.lblItemPeriodAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblHeadStatus
            this.lblHeadStatus.BackColor = System.Drawing.Color.White;
            this.lblHeadStatus.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblHeadStatus.Location = new System.Drawing.Point(571, 111);
            this.lblHeadStatus.Name = "lblHeadStatus";
            this.lblHeadStatus.Size = new System.Drawing.Size(100, 21);
            this.lblHeadStatus.TabIndex = 16;
            this.lblHeadStatus.Text = "ステータス ";
            this.lblHeadStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // cmbStatus
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
                "すべて",
                "収集依頼済み",
                "未確認",
                "差し戻し",
                "承認済み",
                "拒否"});
            this.cmbStatus.Location = new System.Drawing.Point(672, 111);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(108, 20);
            this.cmbStatus.TabIndex = 17;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // lblHeadMakeDate
            this.lblHeadMakeDate.BackColor = System.Drawing.Color.White;
            this.lblHeadMakeDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblHeadMakeDate.Location = new System.Drawing.Point(44, 430);
            this.lblHeadMakeDate.Name = "lblHeadMakeDate";
            this.lblHeadMakeDate.Size = new System.Drawing.Size(120, 21);
            this.lblHeadMakeDate.TabIndex = 25;
            this.lblHeadMakeDate.Text = "作成日時";
            this.lblHeadMakeDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblItemMakeDate
            this.lblItemMakeDate.BackColor = System.Drawing.Color.White;
            this.lblItemMakeDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblItemMakeDate.Location = new System.Drawing.Point(190, 430);
            this.lblItemMakeDate.Name = "lblItemMakeDate";
            this.lblItemMakeDate.Size = new System.Drawing.Size(120, 21);
            this.lblItemMakeDate.TabIndex = 26;
            this.lblItemMakeDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblHeadComment
            this.lblHeadComment.BackColor = System.Drawing.Color.White;
            this.lblHeadComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblHeadComment.Location = new System.Drawing.Point(44, 453);
            this.lblHeadComment.Name = "lblHeadComment";
            this.lblHeadComment.Size = new System.Drawing.Size(120, 21);
            this.lblHeadComment.TabIndex = 27;
            this.lblHeadComment.Text = "コメント";
            this.lblHeadComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtItemComment
            this.txtItemComment.BackColor = System.Drawing.Color.White;
            this.txtItemComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.txtItemComment.Location = new System.Drawing.Point(190, 453);
            this.txtItemComment.Name = "txtItemComment";
            this.txtItemComment.ReadOnly = true;
            this.txtItemComment.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtItemComment.Size = new System.Drawing.Size(500, 33);
            this.txtItemComment.TabIndex = 28;
            this.txtItemComment.TabStop = false;
            this.txtItemComment.Text = "コメント表示欄です";
            // txtItemPurpose2
            this.txtItemPurpose2.BackColor = System.Drawing.Color.White;
            this.txtItemPurpose2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtItemPurpose2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtItemPurpose2.ForeColor = System.Drawing.Color.Red;
            this.txtItemPurpose2.Location = new System.Drawing.Point(190, 88);
            this.txtItemPurpose2.MaxLength = 4;
            this.txtItemPurpose2.Multiline = true;
            this.txtItemPurpose2.Name = "txtItemPurpose2";
            this.txtItemPurpose2.ReadOnly = true;
            this.txtItemPurpose2.Size = new System.Drawing.Size(480, 180);
            this.txtItemPurpose2.TabIndex = 29;
            this.txtItemPurpose2.TabStop = false;
            this.txtItemPurpose2.Visible = false;
            // btnDropList
            this.btnDropList.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnDropList.BackColor = System.Drawing.Color.White;
            this.btnDropList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDropList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDropList.Image = ((System.Drawing.Image)(resources.GetObject("btnDropList.Image")));
            this.btnDropList.ImageHover = null;
            this.btnDropList.ImageInvalid = null;
            this.btnDropList.ImageNormal = null;
            this.btnDropList.Location = new System.Drawing.Point(672, 88);
            this.btnDropList.Margin = new System.Windows.Forms.Padding(0);
            this.btnDropList.Name = "btnDropList";
            this.btnDropList.Size = new System.Drawing.Size(25, 25);
            this.btnDropList.TabIndex = 30;
            // pgPaging
            this.pgPaging.BackColor = System.Drawing.Color.White;
            this.pgPaging.CurrPage = 1;
            this.pgPaging.LastPage = 1;
            this.pgPaging.Location = new System.Drawing.Point(460, 406);
            this.pgPaging.Name = "pgPaging";
            this.pgPaging.Size = new System.Drawing.Size(383, 31);
            this.pgPaging.TabIndex = 31;
            this.pgPaging.TabStop = false;
            // btnBack
            this.btnBack.AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = null;
            this.btnBack.ImageInvalid = null;
            this.btnBack.ImageNormal = null;
            this.btnBack.Location = new System.Drawing.Point(60, 532);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 91;
            this.btnBack.UseVisualStyleBackColor = false;
            // btnMyNumberCancel
            this.btnMyNumberCancel.AutoSize = true;
            this.btnMyNumberCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMyNumberCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMyNumberCancel.FlatAppearance.BorderSize = 0;
            this.btnMyNumberCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMyNumberCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnMyNumberCancel.Image")));
            this.btnMyNumberCancel.ImageHover = null;
            this.btnMyNumberCancel.ImageInvalid = null;
            this.btnMyNumberCancel.ImageNormal = null;
            this.btnMyNumberCancel.Location = new System.Drawing.Point(724, 532);
            this.btnMyNumberCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnMyNumberCancel.Name = "btnMyNumberCancel";
            this.btnMyNumberCancel.Size = new System.Drawing.Size(158, 43);
            this.btnMyNumberCancel.TabIndex = 92;
            this.btnMyNumberCancel.UseVisualStyleBackColor = false;
            // btnMyNumberEditing
            this.btnMyNumberEditing.AutoSize = true;
            this.btnMyNumberEditing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMyNumberEditing.BackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberEditing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMyNumberEditing.FlatAppearance.BorderSize = 0;
            this.btnMyNumberEditing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberEditing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMyNumberEditing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMyNumberEditing.Image = ((System.Drawing.Image)(resources.GetObject("btnMyNumberEditing.Image")));
            this.btnMyNumberEditing.ImageHover = null;
            this.btnMyNumberEditing.ImageInvalid = null;
            this.btnMyNumberEditing.ImageNormal = null;
            this.btnMyNumberEditing.Location = new System.Drawing.Point(560, 532);
            this.btnMyNumberEditing.Margin = new System.Windows.Forms.Padding(0);
            this.btnMyNumberEditing.Name = "btnMyNumberEditing";
            this.btnMyNumberEditing.Size = new System.Drawing.Size(158, 43);
            this.btnMyNumberEditing.TabIndex = 93;
            this.btnMyNumberEditing.UseVisualStyleBackColor = false;
            // FBSPROP0110
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.pgPaging);
            this.Controls.Add(this.btnMyNumberEditing);
            this.Controls.Add(this.btnMyNumberCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0110";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private System.Windows.Forms.Label lblHeadTitle;
        private System.Windows.Forms.Label lblHeadPurpose;
        private System.Windows.Forms.Label lblHeadCollectSubject;
        private System.Windows.Forms.Label lblHeadStatus;
        private System.Windows.Forms.Label lblHeadCollectPeriod;
        private System.Windows.Forms.Label lblHeadMakeDate;
        private System.Windows.Forms.Label lblHeadComment;
        private System.Windows.Forms.TextBox txtItemTitle;
        private System.Windows.Forms.TextBox txtItemPurpose;
        private System.Windows.Forms.Label lblItemSubject;
        private System.Windows.Forms.Label lblItemPeriodBefore;
        private System.Windows.Forms.Label lblSeparator1;
        private System.Windows.Forms.Label lblItemPeriodAfter;
        private System.Windows.Forms.Label lblItemMakeDate;
        private System.Windows.Forms.RichTextBox txtItemComment;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.TextBox txtItemPurpose2;
        private VELRINIXImageLabelButton btnDropList;
        private FBSPROP0050_Page pgPaging;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnMyNumberEditing;
        private VELRINIXImageButton btnMyNumberCancel;
    }
}
