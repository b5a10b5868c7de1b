/*
 * Shows a fixed screen saying that terminal authentication key registration has completed, with a
 * picture, a read-only message and an image close button. The constructor builds the layout
 * through InitializeComponent. The Load handler then gives the button its normal and hover bitmaps
 * from embedded resources, and a click passes true to the inherited closeSelf. Disposal releases
 * the components container before the base form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace VELRINIX
{
	/// <summary>
	/// VELRINIXTerminalAuthKeyCompletedFormの概要の説明です
	/// </summary>
	public class VELRINIXTerminalAuthKeyCompletedForm : VELRINIXExForm
	{
		private VELRINIXLabel lblMessage;
		private VELRINIXImageButton btnClose;
        private PictureBox pictureBox1;

		private Container components;
		public VELRINIXTerminalAuthKeyCompletedForm()
		{
			// If InitializeComponent throws, the half-built form is disposed before the exception
			// leaves the constructor.
			bool bSuccess = false;

			try
			{
				InitializeComponent();

                bSuccess = true;
			}
			finally
			{
				if ( !bSuccess )
				{
					base.Dispose(true);
				}
			}

		}

		/// <summary>
		/// A null components is tolerated, so disposal still succeeds when no container was
		/// created.
		/// </summary>
		void DisposeComponents()
		{
			if (components != null)
			{
                IDisposable disposeObj = components;
                if (disposeObj != null)
                {
                    disposeObj.Dispose();
                }
			}
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXTerminalAuthKeyCompletedForm));
            this.lblMessage = new VELRINIXLabel();
            this.btnClose = new VELRINIXImageButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(236, 183);
            this.lblMessage.Multiline = true;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ReadOnly = true;
            this.lblMessage.Size = new System.Drawing.Size(210, 14);
            this.lblMessage.TabIndex = 48;
            this.lblMessage.TabStop = false;
            this.lblMessage.Text = "端末認証キーの登録が完了しました。";
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = null;
            this.btnClose.ImageNormal = null;
            this.btnClose.Location = new System.Drawing.Point(236, 260);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(208, 43);
            this.btnClose.TabIndex = 47;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(64, 120);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(550, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 46;
            this.pictureBox1.TabStop = false;
            // 
            // VELRINIXTerminalAuthKeyCompletedForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.Name = "VELRINIXTerminalAuthKeyCompletedForm";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.VELRINIXTerminalAuthKeyCompletedForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}



		private void VELRINIXTerminalAuthKeyCompletedForm_Load(object sender, EventArgs e)
		{
			// The hover images come from embedded resources at load time; a missing resource
			// stream makes the Bitmap constructor throw.
			this.btnClose.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
			this.btnClose.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCloseOver.png"));
			this.btnClose.Enabled = true;
		}
		
		/// <summary>
		/// Wired to btnClose.Click in InitializeComponent.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			closeSelf(true);
		}
		
		/// <summary>
		/// When disposing is false, the managed components are not touched and only base cleanup
		/// runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The finally makes sure the base form is disposed even when releasing the
					// components fails.
					DisposeComponents();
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
	}
}
