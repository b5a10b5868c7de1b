using System;
using System.Drawing;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.VELRINIX;
using Bratadex.Delegate;

namespace VELRINIX
{
    public partial class FBSPROM0000_FolderInfoInput
    {
        private Label lblFolderName;
        private Label lblCapacityLimit;
        private Label lblMember;
        private Label lblMessage;
        private TextBox txtFolderName;
        private FBSPROM0000_CapacityLimitBox clbCapacityLimit;
        private FBSPROM0000_TextBox txtMessage;
        private VELRINIXPictureBox imgRequired1;
        private VELRINIXPictureBox imgRequired2;
        private VELRINIXPictureBox imgRequired3;
        private Label lblSupplement1;
        private Label lblSupplement2;
        private Label lblSupplement3;
        private Label lblSupplement4;
        private FBSPROP0050_ImageButton btnAdd;
        private FBSPROP0050_ImageButton btnHistory;
        private FBSPROP0050_ImageButton btnDel;
        private FBSPROM0000_Grid grdSyncMember;
        private ImageList iAddMember;
        private System.ComponentModel.IContainer components;

        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        //  　機　能    ： コンストラクタ
        //  　説　明    ： 
        //　　引　数    ： なし
        //　　戻り値    ： なし
        //　　機能説明  ： なし
        //－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－＋－－－－－－－－
        public FBSPROM0000_FolderInfoInput()
        {
            //例外が発生した場合
            bool ret = false;
            try
            {
                //デザイナ初期化
                InitializeComponent();

                btnAdd.Command += new ButtonCommandHandler(this.btnAdd_OnCommand);
                btnHistory.Command += new ButtonCommandHandler(this.btnHistory_OnCommand);
                btnDel.Command += new ButtonCommandHandler(this.btnDel_OnCommand);

                txtFolderName.TextChanged += new System.EventHandler(this.Controls_OnChanged);
                clbCapacityLimit.ValueChanged += new System.EventHandler(this.Controls_OnChanged);
                clbCapacityLimit.Layout += new System.EventHandler(this.clbCapacityLimit_OnLayout);

                grdSyncMember.GridRowLayouted += this.OnGridRowLayouted;
                grdSyncMember.GridRowCommanded += this.OnGridRowCommanded;
                //例外が発生しなかった場合
                ret = true;
            }
            finally
            {
                //リターン値がFalseの場合
                if (!ret)
                {
                    //メモリリソースを解放しインスタンスを破棄
                    base.Dispose(true);
                }
            }
        }

        #region Dispose
        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        ((IDisposable)this.components).Dispose();
                    }
                }
                finally
                {
                    // 基底クラスが破棄する
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
        #endregion
        #region Windows フォーム デザイナで生成されたコード
        #region InitializeComponent 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROM0000_FolderInfoInput));
            this.lblFolderName = new System.Windows.Forms.Label();
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.lblCapacityLimit = new System.Windows.Forms.Label();
            this.lblMember = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtMessage = new FBSPROM0000_TextBox();
            this.lblSupplement1 = new System.Windows.Forms.Label();
            this.lblSupplement2 = new System.Windows.Forms.Label();
            this.lblSupplement3 = new System.Windows.Forms.Label();
            this.lblSupplement4 = new System.Windows.Forms.Label();
            this.btnAdd = new FBSPROP0050_ImageButton();
            this.btnHistory = new FBSPROP0050_ImageButton();
            this.btnDel = new FBSPROP0050_ImageButton();
            this.imgRequired1 = new VELRINIXPictureBox();
            this.imgRequired2 = new VELRINIXPictureBox();
            this.imgRequired3 = new VELRINIXPictureBox();
            this.clbCapacityLimit = new FBSPROM0000_CapacityLimitBox();
            this.grdSyncMember = new FBSPROM0000_Grid();
            this.iAddMember = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFolderName
            // 
            this.lblFolderName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFolderName.Location = new System.Drawing.Point(20, 9);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(120, 21);
            this.lblFolderName.TabIndex = 11;
            this.lblFolderName.Text = "同期フォルダ名";
            this.lblFolderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFolderName
            // 
            this.txtFolderName.Location = new System.Drawing.Point(166, 9);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(450, 19);
            this.txtFolderName.TabIndex = 12;
            // 
            // lblCapacityLimit
            // 
            this.lblCapacityLimit.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCapacityLimit.Location = new System.Drawing.Point(20, 79);
            this.lblCapacityLimit.Name = "lblCapacityLimit";
            this.lblCapacityLimit.Size = new System.Drawing.Size(120, 21);
            this.lblCapacityLimit.TabIndex = 13;
            this.lblCapacityLimit.Text = "容量の上限設定";
            this.lblCapacityLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMember
            // 
            this.lblMember.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMember.Location = new System.Drawing.Point(20, 159);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(120, 21);
            this.lblMember.TabIndex = 21;
            this.lblMember.Text = "メンバー";
            this.lblMember.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(20, 389);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(120, 21);
            this.lblMessage.TabIndex = 23;
            this.lblMessage.Text = "メッセージ";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(166, 389);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(450, 100);
            this.txtMessage.TabIndex = 24;
            // 
            // lblSupplement1
            // 
            this.lblSupplement1.BackColor = System.Drawing.Color.White;
            this.lblSupplement1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupplement1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblSupplement1.Location = new System.Drawing.Point(166, 30);
            this.lblSupplement1.Name = "lblSupplement1";
            this.lblSupplement1.Size = new System.Drawing.Size(200, 14);
            this.lblSupplement1.TabIndex = 31;
            this.lblSupplement1.Text = "255文字以内";
            this.lblSupplement1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplement2
            // 
            this.lblSupplement2.BackColor = System.Drawing.Color.White;
            this.lblSupplement2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupplement2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblSupplement2.Location = new System.Drawing.Point(166, 44);
            this.lblSupplement2.Name = "lblSupplement2";
            this.lblSupplement2.Size = new System.Drawing.Size(200, 14);
            this.lblSupplement2.TabIndex = 32;
            this.lblSupplement2.Text = "使用不可文字( \\ / : * ? \" < > | )";
            this.lblSupplement2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplement3
            // 
            this.lblSupplement3.BackColor = System.Drawing.Color.White;
            this.lblSupplement3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupplement3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblSupplement3.Location = new System.Drawing.Point(166, 58);
            this.lblSupplement3.Name = "lblSupplement3";
            this.lblSupplement3.Size = new System.Drawing.Size(200, 14);
            this.lblSupplement3.TabIndex = 33;
            this.lblSupplement3.Text = "フォルダの先頭に(.)は使用できません。";
            this.lblSupplement3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplement4
            // 
            this.lblSupplement4.BackColor = System.Drawing.Color.White;
            this.lblSupplement4.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupplement4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblSupplement4.Location = new System.Drawing.Point(166, 501);
            this.lblSupplement4.Name = "lblSupplement4";
            this.lblSupplement4.Size = new System.Drawing.Size(200, 14);
            this.lblSupplement4.TabIndex = 34;
            this.lblSupplement4.Text = "200文字以内";
            this.lblSupplement4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageHover")));
            this.btnAdd.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageNormal")));
            this.btnAdd.Location = new System.Drawing.Point(163, 153);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(108, 30);
            this.btnAdd.TabIndex = 16;
            // 
            // btnHistory
            // 
            this.btnHistory.AutoSize = true;
            this.btnHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnHistory.BackColor = System.Drawing.Color.Transparent;
            this.btnHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnHistory.ImageHover")));
            this.btnHistory.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnHistory.ImageNormal")));
            this.btnHistory.Location = new System.Drawing.Point(281, 153);
            this.btnHistory.Margin = new System.Windows.Forms.Padding(0);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(108, 30);
            this.btnHistory.TabIndex = 17;
            // 
            // btnDel
            // 
            this.btnDel.AutoSize = true;
            this.btnDel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.Enabled = false;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnDel.ImageHover")));
            this.btnDel.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDel.ImageNormal")));
            this.btnDel.Location = new System.Drawing.Point(495, 353);
            this.btnDel.Margin = new System.Windows.Forms.Padding(0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(72, 30);
            this.btnDel.TabIndex = 18;
            // 
            // imgRequired1
            // 
            this.imgRequired1.BackColor = System.Drawing.Color.White;
            this.imgRequired1.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired1.Image")));
            this.imgRequired1.Location = new System.Drawing.Point(99, 11);
            this.imgRequired1.Name = "imgRequired1";
            this.imgRequired1.Size = new System.Drawing.Size(31, 16);
            this.imgRequired1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgRequired1.TabIndex = 41;
            this.imgRequired1.TabStop = false;
            // 
            // imgRequired2
            // 
            this.imgRequired2.BackColor = System.Drawing.Color.White;
            this.imgRequired2.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired2.Image")));
            this.imgRequired2.Location = new System.Drawing.Point(110, 80);
            this.imgRequired2.Name = "imgRequired2";
            this.imgRequired2.Size = new System.Drawing.Size(31, 16);
            this.imgRequired2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgRequired2.TabIndex = 42;
            this.imgRequired2.TabStop = false;
            // 
            // imgRequired3
            // 
            this.imgRequired3.BackColor = System.Drawing.Color.White;
            this.imgRequired3.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired3.Image")));
            this.imgRequired3.Location = new System.Drawing.Point(67, 161);
            this.imgRequired3.Name = "imgRequired3";
            this.imgRequired3.Size = new System.Drawing.Size(31, 16);
            this.imgRequired3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgRequired3.TabIndex = 43;
            this.imgRequired3.TabStop = false;
            // 
            // clbCapacityLimit
            // 
            this.clbCapacityLimit.LimitCapacity = false;
            this.clbCapacityLimit.Location = new System.Drawing.Point(166, 78);
            this.clbCapacityLimit.Name = "clbCapacityLimit";
            this.clbCapacityLimit.Size = new System.Drawing.Size(367, 80);
            this.clbCapacityLimit.TabIndex = 14;
            this.clbCapacityLimit.UsedCapacity = "";
            // 
            // grdSyncMember
            // 
            this.grdSyncMember.BackColor = System.Drawing.Color.Transparent;
            this.grdSyncMember.GridMode = VELRINIX.Sync.FolderGridMode.Author;
            this.grdSyncMember.Location = new System.Drawing.Point(166, 185);
            this.grdSyncMember.Name = "grdSyncMember";
            this.grdSyncMember.Size = new System.Drawing.Size(417, 166);
            this.grdSyncMember.TabIndex = 22;
            // 
            // iAddMember
            // 
            this.iAddMember.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iAddMember.ImageStream")));
            this.iAddMember.TransparentColor = System.Drawing.Color.Transparent;
            this.iAddMember.Images.SetKeyName(0, "imgBtnRgtNew.png");
            this.iAddMember.Images.SetKeyName(1, "imgBtnRgtNewOv.png");
            this.iAddMember.Images.SetKeyName(2, "imgBtnAddRgt.png");
            this.iAddMember.Images.SetKeyName(3, "imgBtnAddRgtOv.png");
            // 
            // FBSPROM0000_FolderInfoInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.imgRequired1);
            this.Controls.Add(this.imgRequired2);
            this.Controls.Add(this.imgRequired3);
            this.Controls.Add(this.lblFolderName);
            this.Controls.Add(this.txtFolderName);
            this.Controls.Add(this.lblCapacityLimit);
            this.Controls.Add(this.clbCapacityLimit);
            this.Controls.Add(this.lblMember);
            this.Controls.Add(this.grdSyncMember);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.lblSupplement1);
            this.Controls.Add(this.lblSupplement2);
            this.Controls.Add(this.lblSupplement3);
            this.Controls.Add(this.lblSupplement4);
            this.Name = "FBSPROM0000_FolderInfoInput";
            this.Size = new System.Drawing.Size(682, 550);
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgRequired3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
