/*
 * Displays a fixed completion notice for a collection password reset: three read-only labels over
 * a background picture, and one image button. A caller opens it through Show1, which stores the
 * session values and back-target, moves the form onto the previous screen's position and shows it.
 * The button hands control to the base class's closeSelf.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using System.Drawing;
using Bratadex.Zip;
namespace VELRINIX
{
	/// <summary>
	/// Screen confirming the collection password reset; its only action returns to the title via
	/// closeSelf.
	/// </summary>
	public class FBSPROP0261 : VELRINIX.VELRINIXExForm
	{


	#region  From_Parent
	#endregion

	#region  My_Local_Variables
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private VELRINIXExForm m_frmBackTo;
	#endregion

	#region  From_Child
	#endregion

	#region  Overrides
		/// <summary>
		/// Returns true whenever the form was shown. The session id is the only argument checked,
		/// so an empty terminal auth id is still accepted.
		/// </summary>
		public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIX.VELRINIXExForm frmBackTo)
		{

#region  05-06-06 My_WIP_Implementation
			// A missing session id refuses to show the form and returns false, so the caller can
			// tell it was not displayed.
			if (string.IsNullOrEmpty(strSessionId))
				return false;

			// A null frmBackTo keeps any earlier back-target rather than clearing it.
			if (frmBackTo != null)
				m_frmBackTo = frmBackTo;

			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			// Takes the previous form's position so the screen change happens in place; skipped if
			// that form is already disposed.
			if (frmBackTo != null && !frmBackTo.IsDisposed) {
				Location = frmBackTo.Location;
				Point p;
				p = Location;
				// The point is also passed to the base class's setLocation, with the same value
				// just assigned to Location.
				setLocation(p);
			}

			this.Show ();
			// Activate brings the form to the front and gives it focus, so it does not open behind
			// other windows.
			this.Activate();

			return true;
#endregion

		}
	#endregion

	#region  Event_Handlers
		private void Form_Load(System.Object sender, System.EventArgs e)
		{
		}
		private void btnBackTitle_Click(System.Object sender, System.EventArgs e)
		{
			closeSelf(false,60,false);
		}
	#endregion

	#region  Constructors

		public FBSPROP0261() : base()
		{
			bool bException = false;

			try {
				InitializeComponent();

				// These replace the null ImageNormal and ImageHover set by InitializeComponent, so
				// they must stay after it.
				btnBackTitle.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream ("imgBtnClcSitMgtByTtl.png"));
				btnBackTitle.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream ("imgBtnClcSitMgtByTtlOv.png"));

				// Set only once every step above has run; if any throws, the finally block
				// disposes the half-built form before the exception propagates.
				bException = true;
			}
			finally {
				if (bException == false) {
					base.Dispose(true);
				}
			}
		}
	#endregion

	#region  Generated_by_Windows_Form_Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private VELRINIX.VELRINIXLabel lblTitle;
		private VELRINIX.VELRINIXLabel lblMessage1;
		private VELRINIX.VELRINIXLabel lblMessage2;
		private VELRINIX.VELRINIXImageButton btnBackTitle;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0261));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIX.VELRINIXLabel();
			this.lblMessage1 = new VELRINIX.VELRINIXLabel();
			this.lblMessage2 = new VELRINIX.VELRINIXLabel();
			this.btnBackTitle = new VELRINIX.VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			this.pictureBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Controls.Add(this.lblTitle);
			this.pictureBox1.Controls.Add(this.lblMessage1);
			this.pictureBox1.Controls.Add(this.lblMessage2);
			this.pictureBox1.Location = new System.Drawing.Point(64, 200);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(816, 140);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			//
			//lblTitle
			//
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(682, 12);
			this.lblTitle.TabIndex = 2;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "収集パスワードリセット　完了";
			//
			//lblMessage1
			//
			this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblMessage1.Location = new System.Drawing.Point(21, 37);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.ReadOnly = true;
			this.lblMessage1.Size = new System.Drawing.Size(670, 12);
			this.lblMessage1.TabIndex = 3;
			this.lblMessage1.TabStop = false;
			this.lblMessage1.Text = "収集パスワードをリセットしました";
			//
			//lblMessage2
			//
			this.lblMessage2.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblMessage2.Location = new System.Drawing.Point(21, 60);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.ReadOnly = true;
			this.lblMessage2.Size = new System.Drawing.Size(670, 12);
			this.lblMessage2.TabIndex = 4;
			this.lblMessage2.TabStop = false;
			this.lblMessage2.Text = "新しいパスワードがメール通知されます。";
			// 
			// btnBackTitle
			// 
			this.btnBackTitle.AutoSize = true;
			this.btnBackTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBackTitle.BackColor = System.Drawing.Color.Transparent;
			this.btnBackTitle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBackTitle.FlatAppearance.BorderSize = 0;
			this.btnBackTitle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBackTitle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBackTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBackTitle.Image = ((System.Drawing.Image)(resources.GetObject("btnBackTitle.Image")));
			this.btnBackTitle.ImageHover = null;

#region  WIP_int_Code
			this.btnBackTitle.ImageInvalid = null;
			this.btnBackTitle.ImageNormal = null;
#endregion

			this.btnBackTitle.Location = new System.Drawing.Point(60, 343);
			this.btnBackTitle.Margin = new System.Windows.Forms.Padding(0);
			this.btnBackTitle.Name = "btnBackTitle";
			this.btnBackTitle.Size = new System.Drawing.Size(138, 43);
			this.btnBackTitle.TabIndex = 91;
			this.btnBackTitle.UseVisualStyleBackColor = false;
			this.btnBackTitle.Click += new System.EventHandler(this.btnBackTitle_Click);
			// 
			// FBSPROP0261
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));

#region  WIP_int_Code
			 this.ClientSize = new System.Drawing.Size(944, 602);
#endregion

			this.Controls.Add(this.btnBackTitle);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FBSPROP0261";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]

		protected override void Dispose(bool isDisposing)
		{

			// Designer components are released only on the explicit disposing path. The finally
			// block makes sure base disposal still runs if that throws.
			if (isDisposing) {

				try {

					if (components != null)
						components.Dispose();

				}
				finally {

					base.Dispose(true);

				}

			}
			else {
				// The finalizer path skips components, since other managed objects may already
				// have been finalized.
				base.Dispose(false);
			}

		}
	#endregion



	}

}
