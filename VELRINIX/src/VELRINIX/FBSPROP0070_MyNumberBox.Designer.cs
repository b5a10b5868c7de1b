using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class FBSPROP0070_MyNumberBox
	{
		private FBSPROP0050_ImageButton btnVisibleInput;

		private Label lblMyNumberComment;

		private TextBox txtMyNumber;

		private RadioButton rdoChange2;

		private RadioButton rdoChange1;

		private FBSPROP0050_ImageButton btnShowMyNumber;

		private Label lblMyNumberValue;

		private Label lblMyNumber;

		private ImageList ilVisibleInput;

		private ImageList ilShowMyNumber;

		private IContainer components;

		/// <summary>
		/// Builds the child controls; the image lists are owned by components, so disposing
		/// components frees them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager ComponentResourceManager = new ComponentResourceManager(typeof(FBSPROP0070_MyNumberBox));
			this.lblMyNumberComment = new Label();
			this.txtMyNumber = new TextBox();
			this.rdoChange2 = new RadioButton();
			this.rdoChange1 = new RadioButton();
			this.lblMyNumberValue = new Label();
			this.lblMyNumber = new Label();
			this.ilVisibleInput = new ImageList(this.components);
			this.ilShowMyNumber = new ImageList(this.components);
			this.btnVisibleInput = new FBSPROP0050_ImageButton();
			this.btnShowMyNumber = new FBSPROP0050_ImageButton();
			base.SuspendLayout();
			this.lblMyNumberComment.AutoSize = true;
			this.lblMyNumberComment.BackColor = Color.Transparent;
			this.lblMyNumberComment.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.lblMyNumberComment.ForeColor = Color.FromArgb(221, 40, 127);
			this.lblMyNumberComment.Location = new Point(156, 62);
			this.lblMyNumberComment.Name = "lblMyNumberComment";
			this.lblMyNumberComment.Size = new Size(39, 11);
			this.lblMyNumberComment.TabIndex = 6;
			this.lblMyNumberComment.Text = "12文字";
			this.lblMyNumberComment.TextAlign = ContentAlignment.MiddleLeft;
			this.txtMyNumber.Location = new Point(4, 58);
			this.txtMyNumber.Name = "txtMyNumber";
			this.txtMyNumber.Size = new Size(140, 19);
			this.txtMyNumber.TabIndex = 5;
			this.rdoChange2.AutoSize = true;
			this.rdoChange2.Checked = true;
			this.rdoChange2.Location = new Point(104, 30);
			this.rdoChange2.Name = "rdoChange2";
			this.rdoChange2.Size = new Size(76, 16);
			this.rdoChange2.TabIndex = 4;
			this.rdoChange2.TabStop = true;
			this.rdoChange2.Text = "変更しない";
			this.rdoChange2.UseVisualStyleBackColor = true;
			this.rdoChange1.AutoSize = true;
			this.rdoChange1.Location = new Point(13, 30);
			this.rdoChange1.Name = "rdoChange1";
			this.rdoChange1.Size = new Size(66, 16);
			this.rdoChange1.TabIndex = 3;
			this.rdoChange1.Text = "変更する";
			this.rdoChange1.UseVisualStyleBackColor = true;
			this.lblMyNumberValue.AutoSize = true;
			this.lblMyNumberValue.BackColor = Color.Transparent;
			this.lblMyNumberValue.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.lblMyNumberValue.ForeColor = Color.Black;
			this.lblMyNumberValue.Location = new Point(132, 6);
			this.lblMyNumberValue.Name = "lblMyNumberValue";
			this.lblMyNumberValue.Size = new Size(77, 12);
			this.lblMyNumberValue.TabIndex = 1;
			this.lblMyNumberValue.Text = "************";
			this.lblMyNumberValue.TextAlign = ContentAlignment.MiddleLeft;
			this.lblMyNumber.AutoSize = true;
			this.lblMyNumber.BackColor = Color.Transparent;
			this.lblMyNumber.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.lblMyNumber.ForeColor = Color.Black;
			this.lblMyNumber.Location = new Point(4, 6);
			this.lblMyNumber.Name = "lblMyNumber";
			this.lblMyNumber.Size = new Size(99, 12);
			this.lblMyNumber.TabIndex = 0;
			this.lblMyNumber.Text = "設定中の個人番号";
			this.lblMyNumber.TextAlign = ContentAlignment.MiddleLeft;
			this.ilVisibleInput.ImageStream = (ImageListStreamer)ComponentResourceManager.GetObject("ilVisibleInput.ImageStream");
			this.ilVisibleInput.TransparentColor = Color.Transparent;
			this.ilVisibleInput.Images.SetKeyName(0, "imgBtnInpWhDisp.png");
			this.ilVisibleInput.Images.SetKeyName(1, "imgBtnInpWhDispOv.png");
			this.ilVisibleInput.Images.SetKeyName(2, "imgBtnInpWhHide.png");
			this.ilVisibleInput.Images.SetKeyName(3, "imgBtnInpWhHideOv.png");
			this.ilShowMyNumber.ImageStream = (ImageListStreamer)ComponentResourceManager.GetObject("ilShowMyNumber.ImageStream");
			this.ilShowMyNumber.TransparentColor = Color.Transparent;
			this.ilShowMyNumber.Images.SetKeyName(0, "imgBtnMyNoDisp.png");
			this.ilShowMyNumber.Images.SetKeyName(1, "imgBtnMyNoDispOv.png");
			this.ilShowMyNumber.Images.SetKeyName(2, "imgBtnMyNoHd.png");
			this.ilShowMyNumber.Images.SetKeyName(3, "imgBtnMyNoHdOv.png");
			this.btnVisibleInput.BackColor = Color.Transparent;
			this.btnVisibleInput.Image = (Image)ComponentResourceManager.GetObject("btnVisibleInput.Image");
			this.btnVisibleInput.ImageHover = (Image)ComponentResourceManager.GetObject("btnVisibleInput.ImageHover");
			this.btnVisibleInput.ImageNormal = (Image)ComponentResourceManager.GetObject("btnVisibleInput.ImageNormal");
			this.btnVisibleInput.Location = new Point(227, 52);
			this.btnVisibleInput.Margin = new Padding(0);
			this.btnVisibleInput.Name = "btnVisibleInput";
			this.btnVisibleInput.Size = new Size(138, 30);
			this.btnVisibleInput.TabIndex = 7;
			this.btnShowMyNumber.BackColor = Color.Transparent;
			this.btnShowMyNumber.Image = (Image)ComponentResourceManager.GetObject("btnShowMyNumber.Image");
			this.btnShowMyNumber.ImageHover = (Image)ComponentResourceManager.GetObject("btnShowMyNumber.ImageHover");
			this.btnShowMyNumber.ImageNormal = (Image)ComponentResourceManager.GetObject("btnShowMyNumber.ImageNormal");
			this.btnShowMyNumber.Location = new Point(232, -3);
			this.btnShowMyNumber.Margin = new Padding(0);
			this.btnShowMyNumber.Name = "btnShowMyNumber";
			this.btnShowMyNumber.Size = new Size(72, 30);
			this.btnShowMyNumber.TabIndex = 2;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.btnVisibleInput);
			base.Controls.Add(this.lblMyNumberComment);
			base.Controls.Add(this.txtMyNumber);
			base.Controls.Add(this.rdoChange2);
			base.Controls.Add(this.rdoChange1);
			base.Controls.Add(this.btnShowMyNumber);
			base.Controls.Add(this.lblMyNumberValue);
			base.Controls.Add(this.lblMyNumber);
			base.Name = "FBSPROP0070_MyNumberBox";
			base.Size = new Size(367, 84);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
