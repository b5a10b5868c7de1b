/*
 * Shows a statement in an embedded browser that the user must agree to before continuing. The
 * continue button opens VELRINIXRegistrationForm2 at this form's position and hides this one. When
 * that form closes, this form moves to its position and then either closes or shows itself again.
 * Closing this form with m_bAppExit set may first ask to stop a busy compressor, then exits the
 * application. Absolute http or https links clicked in the statement are passed to Process.Start.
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
	public partial class VELRINIXRegistrationForm1 : VELRINIX.VELRINIXExForm
	{


	#region  From_Parent
	#endregion

	#region  My_Local_Variables
		/// <summary>
		/// Shared with the next form through ZipThread; FormClosing reads it to decide whether a
		/// running compression must be confirmed.
		/// </summary>
		public VELRINIXCompressor m_AfxZipThread;
		/// <summary>
		/// Cached next form. openRegistrationForm2 fills it and closedRegistrationForm2 disposes
		/// and clears it, so normally each visit builds a fresh one.
		/// </summary>
		public VELRINIXExForm m_frm2;
		public bool m_bAppExit;
		/// <summary>
		/// When not null it must be a VELRINIXApp, since FormClosing casts it to that type.
		/// </summary>
		public ApplicationContext m_ac;
	#endregion

	#region  From_Child
	#endregion

	#region  Overrides
	#endregion

	#region  Event_Handlers
	#endregion

	#region  Constructors

		public VELRINIXRegistrationForm1() : base()
		{
			bool bException = false;

			try {
				InitializeComponent();

#region  int Code
				// Runs after InitializeComponent, which leaves ImageNormal and ImageHover null.
				// Image and ImageNormal load the same resource.
				this.btnClose.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly ().GetManifestResourceStream ("btnClose.png"));
				this.btnClose.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream ("btnCloseOver.png"));
				this.btnClose.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream ("btnClose.png"));
#endregion

				m_AfxZipThread = null;
				m_frm2 = null;
				// True by default so closing this form exits the application; cleared when the
				// next form asks this one to close as part of a screen change.
				m_bAppExit = true;

				this.FormClosing += VELRINIXRegistrationForm1_FormClosing;
				this.Shown       += VELRINIXRegistrationForm1_Shown;

				// The click hook is attached per loaded document, because each navigation replaces
				// the Document object.
				this.wbStatement.DocumentCompleted += OnDocumentCompleted;

				// Marks success; if anything above throws, the finally block disposes the
				// half-built form.
				bException = true;
			}
			finally {
				if (bException == false) {
					base.Dispose(true);
				}
			}
		}
	#endregion

	#region  Properties

		public ApplicationContext ApplicationContext
		{
			get {
				return m_ac;
			}
			set {
				m_ac = value;
			}
		}

		public VELRINIXCompressor ZipThread
		{
			get {
				return m_AfxZipThread;
			}
			set {
				m_AfxZipThread = value;
			}
		}

		public VELRINIXExForm Form2
		{
			get {
				return m_frm2;
			}
			set {
				m_frm2 = value;
			}
		}

	#endregion

	#region  Methods

		/// <summary>
		/// Reuses a cached next form if present, otherwise creates it; it receives this form's
		/// position, settings, compressor and application context before being shown.
		/// </summary>
		public unsafe void openRegistrationForm2()
		{
			VELRINIXRegistrationForm2 frm2 = null;
			frm2 = null;

			if ((object)m_frm2 == null) {
				frm2 = new VELRINIXRegistrationForm2();
				m_frm2 = frm2;
			}

			// The cast requires that a form set through Form2 is a VELRINIXRegistrationForm2.
			frm2 = (VELRINIXRegistrationForm2)m_frm2;

			// The handler is added on each call, so a reused form gets it again;
			// closedRegistrationForm2 disposes and clears the form to stop that piling up.
			frm2.FormClosed += closedRegistrationForm2;

			// The base class's settings and data are passed on before showSelf, so the next form
			// has them when it appears.
			Point pt = Location;
			frm2.setLocation(pt);
			frm2.setLoginSettings(m_p_cLoginSettings);
			frm2.setLoginData(m_p_cLoginData);
			frm2.setBackupSettings(m_p_cBackupSettings);
			frm2.setWidgetSettings(m_p_cWidgetSettings);
			frm2.setNoticeSettings(m_p_cNoticeSettings);
			frm2.setConnectSettings(m_p_cConnectSettings);
			frm2.setClientData(m_p_cClientData);
			frm2.setForceLogout(m_p_bForceLogout);
			// Lets the next form reach back to this form and share the same compressor.
			frm2.Form1 = this;
			frm2.ZipThread = m_AfxZipThread;
			frm2.ApplicationContext = this.m_ac;
			frm2.showSelf();

		}
	#endregion

	#region  Event_Handlers
		protected void VELRINIXRegistrationForm1_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{

			VELRINIXApp app = null;
			app = null;

			// A close started by the next form's flow must not stop compression or exit the
			// application.
			if (!this.m_bAppExit)
				return;

			// Prompts only while a compressor exists and reports busy; with none, or an idle one,
			// the close goes straight to exit.
			if ((object)m_AfxZipThread != null && m_AfxZipThread.IsBusy()) {

				string strMsg = null;
#region  int Code


				strMsg = "収集処理を中断しますか？";
				// Answering no cancels the close, so the form stays open and the compression keeps
				// running.
				if (!VELRINIXCommon.displayWarningConfirm(strMsg)) {
					e.Cancel = true;
					return;
				}
				m_AfxZipThread.Cancel();
#endregion

			}

			// An application context set through ApplicationContext handles the exit; otherwise
			// the base class's exitApplication is used.
			if ((object)m_ac != null) {

#region  int Code
				app = (VELRINIXApp)m_ac;
				app.exitApplication();
#endregion

			}
			else {
				exitApplication();
			}

		}
		/// <summary>
		/// Agreement gates the continue button, which starts disabled.
		/// </summary>
		protected void chkAgree_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			btnClose.Enabled = chkAgree.Checked;
		}
		protected void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			// The next form takes this form's Location before this form is hidden.
			openRegistrationForm2();
			hideSelf();
		}
		protected void closedRegistrationForm2(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// A disposed form ignores the event, and m_frm2 is then left as it is.
			if (this.IsDisposed) return;

			// Returns to wherever the user moved the next form.
			Point pt = m_frm2.getLocation();
			Location = pt;

			// m_bAppExit is cleared before closeSelf, so FormClosing skips the compression prompt
			// and the application exit.
			if (m_frm2.getParentClose ()) {
				m_bAppExit = false;

				// A nonzero id names the screen to open next; zero closes with the flag set to
				// true instead.
				if (m_frm2.getOpenFormId() != 0) {
					// For example, an open-form id of 5 calls closeSelf(false, 5).
					closeSelf (false, m_frm2.getOpenFormId ());
				}
				else {
					closeSelf (true);
				}
			}
			else {
				showSelf();
			}

			// Runs after closeSelf or showSelf, so the next form's values are read before it is
			// disposed. Clearing the field makes the next openRegistrationForm2 build a new form.
			if (!System.Object.ReferenceEquals (null, m_frm2)) {
				m_frm2.Dispose ();
				m_frm2 = null;
			}

		}
	#endregion


	#region  WebBrowser
		protected void OnDocumentCompleted (object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{

			if (wbStatement.Document == null)
				return;

			wbStatement.Document.Click += OnDocumentClick;
		}

		protected void OnDocumentClick (object sender, System.Windows.Forms.HtmlElementEventArgs e) {

			System.Windows.Forms.HtmlElement elm = null;
			HtmlElement elmTarget = null;
			string strTargetUrl = null;
			Exception ex = null;

			elm = null;
			elmTarget = null;
			strTargetUrl = null;
			ex = null;

			// The clicked element and the tag "a" go to GlobalFunctions.FindParentElement. A null
			// result ends the handler without touching ReturnValue.
			elm = wbStatement.Document.GetElementFromPoint ( e.MousePosition );
			elmTarget = GlobalFunctions.FindParentElement ("a", elm);

			if (elmTarget == null)
				return;

			strTargetUrl = elmTarget.GetAttribute ("href");

			if (strTargetUrl == null)
				return;
			else if (strTargetUrl.Length <= 0)
				return;

			Uri uriTarget = null;
			// Only absolute http or https links leave for the browser; relative, script and other
			// schemes are ignored.
			if (!Uri.TryCreate (strTargetUrl, UriKind.Absolute, out uriTarget))
				return;
			if (uriTarget.Scheme != Uri.UriSchemeHttp && uriTarget.Scheme != Uri.UriSchemeHttps)
				return;

			try {
				System.Diagnostics.Process.Start (uriTarget.AbsoluteUri);
				// Stops the embedded control from following the link itself, and is reached only
				// when the browser process started.
				e.ReturnValue = false;
			}
			catch (Exception _ex) {
				// A failure to start the process is only written to debug output. ReturnValue
				// stays unchanged, so the control still handles the click itself.
				ex = _ex;
				System.Diagnostics.Debug.WriteLine (ex.StackTrace);
			}

		}


	#endregion

	#region  Generated_by_Windows_Form_Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.WebBrowser wbStatement;
		private System.Windows.Forms.PictureBox picBack;
		private System.Windows.Forms.PictureBox picAttention;
		private System.Windows.Forms.Label lblAttention;
		private System.Windows.Forms.Label lblReadThis;
		private System.Windows.Forms.CheckBox chkAgree;
		private VELRINIX.VELRINIXImageButton btnClose;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXRegistrationForm1));
			this.wbStatement = new System.Windows.Forms.WebBrowser();
			this.picBack = new System.Windows.Forms.PictureBox();
			this.picAttention = new System.Windows.Forms.PictureBox();
			this.lblAttention = new System.Windows.Forms.Label();
			this.lblReadThis = new System.Windows.Forms.Label();
			this.chkAgree = new System.Windows.Forms.CheckBox();
			this.btnClose = new VELRINIX.VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
			this.SuspendLayout();
			// 
			// wbStatement
			// 
			this.wbStatement.Location = new System.Drawing.Point(74, 130);
			this.wbStatement.MinimumSize = new System.Drawing.Size(20, 20);
			this.wbStatement.Name = "wbStatement";
			this.wbStatement.Size = new System.Drawing.Size(530, 160);
			this.wbStatement.TabIndex = 2;
			// 
			// picBack
			// 
			this.picBack.BackColor = System.Drawing.Color.Transparent;
			this.picBack.Image = ((System.Drawing.Image)(resources.GetObject("picBack.Image")));
			this.picBack.Location = new System.Drawing.Point(64, 80);
			this.picBack.Name = "picBack";
			this.picBack.Size = new System.Drawing.Size(550, 222);
			this.picBack.TabIndex = 1;
			this.picBack.TabStop = false;
			// 
			// picAttention
			// 
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			this.picAttention.Location = new System.Drawing.Point(76, 97);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(18, 18);
			this.picAttention.TabIndex = 2;
			this.picAttention.TabStop = false;
			// 
			// lblAttention
			// 
			this.lblAttention.AutoSize = true;
			this.lblAttention.BackColor = System.Drawing.Color.White;
			this.lblAttention.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention.ForeColor = System.Drawing.Color.Red;
			this.lblAttention.Location = new System.Drawing.Point(100, 99);
			this.lblAttention.Name = "lblAttention";
			this.lblAttention.Size = new System.Drawing.Size(72, 16);
			this.lblAttention.TabIndex = 0;
			this.lblAttention.Text = "注意事項";
			// 
			// lblReadThis
			// 
			this.lblReadThis.AutoSize = true;
			this.lblReadThis.BackColor = System.Drawing.Color.White;
			this.lblReadThis.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblReadThis.Location = new System.Drawing.Point(178, 99);
			this.lblReadThis.Name = "lblReadThis";
			this.lblReadThis.Size = new System.Drawing.Size(97, 16);
			this.lblReadThis.TabIndex = 1;
			this.lblReadThis.Text = "ご確認ください";
			// 
			// chkAgree
			// 
			this.chkAgree.AutoSize = true;
			this.chkAgree.BackColor = System.Drawing.Color.Transparent;
			this.chkAgree.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkAgree.Location = new System.Drawing.Point(258, 320);
			this.chkAgree.Name = "chkAgree";
			this.chkAgree.Size = new System.Drawing.Size(162, 20);
			this.chkAgree.TabIndex = 3;
			this.chkAgree.Text = "上記内容に同意する";
			this.chkAgree.UseVisualStyleBackColor = false;
			this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
			// 
			// btnClose
			// 
			this.btnClose.AutoSize = true;
			this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.Enabled = false;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.ImageHover = null;

#region  WIP_int_Code
			this.btnClose.ImageInvalid = null;
			this.btnClose.ImageNormal = null;
#endregion

			this.btnClose.Location = new System.Drawing.Point(235, 347);
			this.btnClose.Margin = new System.Windows.Forms.Padding(0);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(208, 43);
			this.btnClose.TabIndex = 4;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// VELRINIXRegistrationForm1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));

#region  WIP_int_Code
this.ClientSize = new System.Drawing.Size(678, 420);
#endregion

			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.chkAgree);
			this.Controls.Add(this.lblReadThis);
			this.Controls.Add(this.lblAttention);
			this.Controls.Add(this.picAttention);
			this.Controls.Add(this.wbStatement);
			this.Controls.Add(this.picBack);

			this.Name = "VELRINIXRegistrationForm1";
			this.ShowIcon = true;
			((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]

		protected override void Dispose(bool isDisposing)
		{

			// Designer components are released only when disposing explicitly. The finally block
			// still runs base disposal if that throws.
			if (isDisposing) {

				try {

					if ((object)components != null)
						components.Dispose();

				}
				finally {

					base.Dispose(true);

				}

			}
			else {
				base.Dispose(false);
			}

		}
	#endregion



	}

}
