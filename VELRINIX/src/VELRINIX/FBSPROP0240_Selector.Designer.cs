namespace VELRINIX
{
    partial class FBSPROP0240_Selector
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region コンポーネント デザイナで生成されたコード 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を編集しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0240_Selector));
            this.pnlRight = new System.Windows.Forms.Panel();
            this.lbxSelected = new VELRINIX.FBSPROP0240_ListBox();
            this.btnDelete = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnDown = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnUp = new VELRINIX.FBSPROP0050_ImageButton();
            this.lblOrder = new System.Windows.Forms.Label();
            this.btnAdd = new VELRINIX.FBSPROP0050_ImageButton();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lbxUnselected = new VELRINIX.FBSPROP0240_ListBox();
            this.chkPrintTitle = new System.Windows.Forms.CheckBox();
            this.pnlRight.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pnlRight.Controls.Add(this.lbxSelected);
            this.pnlRight.Controls.Add(this.btnDelete);
            this.pnlRight.Controls.Add(this.btnDown);
            this.pnlRight.Controls.Add(this.btnUp);
            this.pnlRight.Controls.Add(this.lblOrder);
            this.pnlRight.Location = new System.Drawing.Point(362, 25);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(200, 270);
            this.pnlRight.TabIndex = 3;
            // 
            // lbxSelected
            // 
            this.lbxSelected.AutoScroll = true;
            this.lbxSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lbxSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbxSelected.Location = new System.Drawing.Point(14, 13);
            this.lbxSelected.Name = "lbxSelected";
            this.lbxSelected.Size = new System.Drawing.Size(160, 160);
            this.lbxSelected.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageHover")));
            this.btnDelete.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageNormal")));
            this.btnDelete.Location = new System.Drawing.Point(76, 217);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(46, 24);
            this.btnDelete.TabIndex = 4;
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageHover")));
            this.btnDown.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDown.ImageNormal")));
            this.btnDown.Location = new System.Drawing.Point(128, 188);
            this.btnDown.Margin = new System.Windows.Forms.Padding(0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(46, 24);
            this.btnDown.TabIndex = 3;
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageHover")));
            this.btnUp.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnUp.ImageNormal")));
            this.btnUp.Location = new System.Drawing.Point(76, 188);
            this.btnUp.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(46, 24);
            this.btnUp.TabIndex = 2;
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.BackColor = System.Drawing.Color.Transparent;
            this.lblOrder.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOrder.Location = new System.Drawing.Point(12, 194);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(47, 12);
            this.lblOrder.TabIndex = 1;
            this.lblOrder.Text = "表示順：";
            this.lblOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageHover")));
            this.btnAdd.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageNormal")));
            this.btnAdd.Location = new System.Drawing.Point(250, 129);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 43);
            this.btnAdd.TabIndex = 2;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pnlLeft.Controls.Add(this.lbxUnselected);
            this.pnlLeft.Location = new System.Drawing.Point(10, 25);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(200, 270);
            this.pnlLeft.TabIndex = 1;
            // 
            // lbxUnselected
            // 
            this.lbxUnselected.AutoScroll = true;
            this.lbxUnselected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.lbxUnselected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbxUnselected.Location = new System.Drawing.Point(12, 13);
            this.lbxUnselected.Name = "lbxUnselected";
            this.lbxUnselected.Size = new System.Drawing.Size(160, 228);
            this.lbxUnselected.TabIndex = 0;
            // 
            // chkPrintTitle
            // 
            this.chkPrintTitle.AutoSize = true;
            this.chkPrintTitle.Location = new System.Drawing.Point(205, 3);
            this.chkPrintTitle.Name = "chkPrintTitle";
            this.chkPrintTitle.Size = new System.Drawing.Size(123, 16);
            this.chkPrintTitle.TabIndex = 0;
            this.chkPrintTitle.Text = "タイトル行を出力する";
            this.chkPrintTitle.UseVisualStyleBackColor = true;
            // 
            // FBSPROP0240_Selector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.chkPrintTitle);
            this.Name = "FBSPROP0240_Selector";
            this.Size = new System.Drawing.Size(600, 316);
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FBSPROP0050_ImageButton btnAdd;
        private FBSPROP0050_ImageButton btnUp;
        private System.Windows.Forms.Label lblOrder;
        private FBSPROP0050_ImageButton btnDelete;
        private FBSPROP0050_ImageButton btnDown;
        private System.Windows.Forms.Panel pnlLeft;
        private FBSPROP0240_ListBox lbxUnselected;
        private System.Windows.Forms.Panel pnlRight;
        private FBSPROP0240_ListBox lbxSelected;
        private System.Windows.Forms.CheckBox chkPrintTitle;
    }
}
