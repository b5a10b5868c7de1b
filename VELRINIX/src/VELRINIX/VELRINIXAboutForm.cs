/*
 * Shows the about window: product labels, the running executable's file version, links that open
 * guide, terms and notices windows, and a button that checks for a newer version and then
 * downloads it. The button runs bwVersion first; once m_bNeedUpdate is true, the same button runs
 * bwUpdate instead. A successful download launches the installer at m_pa_chInstallerPath and exits
 * the application. Child windows are created on demand, one at a time, and are closed and disposed
 * together with this form. The native version data and installer path buffers are released only
 * through Dispose(true).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Policy;

namespace VELRINIX
{
	public partial class VELRINIXAboutForm : VELRINIXExForm
	{
		private VELRINIXLabel label1;

		private VELRINIXLabel label2;

		private LinkLabel lnkToWeb;

		private LinkLabel lnkToTerms;

		private LinkLabel lnkToAttention;

		private VELRINIXLabel lblAppliVersion;

		private VELRINIXLabel lblVersion;

		private BackgroundWorker bwVersion;

		private VELRINIXImageButton btnCheckVersion;

		private BackgroundWorker bwUpdate;

		private PictureBox pictureBox1;
		private PictureBox pictureBox3;
		private PictureBox pictureBoxArrow2;
		private PictureBox pictureBoxArrow3;

		private Container components;

		/// <summary>
		/// Native pointer owned by this form. It starts null and is released in DisposeResources
		/// through Module1.DeleteVersionData.
		/// </summary>
		private unsafe VersionData* m_p_cVersionData;

		/// <summary>
		/// Selects what btnCheckVersion_Click starts. The constructor sets it false, so the first
		/// click always checks the version.
		/// </summary>
		private bool m_bNeedUpdate;

		/// <summary>
		/// Native char buffer read as the installer path when bwUpdate completes successfully, and
		/// freed with Module1.free on disposal.
		/// </summary>
		private unsafe char* m_pa_chInstallerPath;

		/// <summary>
		/// Holds at most one notices window; it is null whenever no such window is open.
		/// </summary>
		private FBSPROA0180 m_p_cFBSPROA0180;

		/// <summary>
		/// Holds at most one terms window; VELRINIXTermOfServiceForm_FormClosed and this form's
		/// FormClosed dispose it and reset it to null.
		/// </summary>
		private VELRINIXTermOfService m_p_cVELRINIXTermOfService;

		private Label label3;

		public unsafe VELRINIXAboutForm()
		{
			bool flag = false;
			try
			{
				this.InitializeComponent();
				this.m_p_cVersionData = null;
				this.m_bNeedUpdate = false;
				this.m_pa_chInstallerPath = null;
				this.m_iFormGroup = 1;
				// The button images must be embedded under these exact resource names. If a stream
				// is missing, the Bitmap constructor throws and the finally block disposes the
				// form.
				this.btnCheckVersion.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCheckVersion.png"));
				this.btnCheckVersion.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCheckVersionOver.png"));
				flag = true;
			}
			finally
			{
				// If construction throws, the partly built form is disposed before the exception
				// propagates.
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Called only from Dispose(true).
		/// </summary>
		private unsafe void DisposeResources()
		{
			// The native buffers are freed once and then set to null, so a repeated Dispose call
			// skips them.
			if (this.m_p_cVersionData != null)
			{
				Module1.DeleteVersionData(this.m_p_cVersionData, 1u);
				this.m_p_cVersionData = null;
			}
			if (this.m_pa_chInstallerPath != null)
			{
				Module1.free(this.m_pa_chInstallerPath);
				this.m_pa_chInstallerPath = null;
			}
			if (this.components != null)
			{
				IDisposable disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(VELRINIXAboutForm));
			this.label1 = new VELRINIXLabel();
			this.label2 = new VELRINIXLabel();
			this.lnkToWeb = new LinkLabel();
			this.lnkToTerms = new LinkLabel();
			this.lnkToAttention = new LinkLabel();
			this.lblAppliVersion = new VELRINIXLabel();
			this.lblVersion = new VELRINIXLabel();
			this.bwVersion = new BackgroundWorker();
			this.bwUpdate = new BackgroundWorker();
			this.btnCheckVersion = new VELRINIXImageButton();
			this.pictureBox1 = new PictureBox();
			this.pictureBox3 = new PictureBox();
			this.pictureBoxArrow2 = new PictureBox();
			this.pictureBoxArrow3 = new PictureBox();
			this.label3 = new Label();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxArrow2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxArrow3).BeginInit();
			SuspendLayout();
			this.label1.BackColor = Color.Transparent;
			this.label1.BorderStyle = BorderStyle.None;
			this.label1.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.label1.Location = new Point(94, 100);
			this.label1.Name = "label1";
			this.label1.ReadOnly = true;
			this.label1.Size = new Size(106, 12);
			this.label1.TabIndex = 5;
			this.label1.TabStop = false;
			this.label1.Text = "TALNEMEX";
			this.label2.BackColor = Color.Transparent;
			this.label2.BorderStyle = BorderStyle.None;
			this.label2.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.label2.Location = new Point(94, 118);
			this.label2.Name = "label2";
			this.label2.ReadOnly = true;
			this.label2.Size = new Size(337, 12);
			this.label2.TabIndex = 6;
			this.label2.TabStop = false;
			this.label2.Text = "ralnotix・あずけ〜る　専用ツール";
			this.lnkToWeb.AutoSize = true;
			this.lnkToWeb.BackColor = Color.White;
			this.lnkToWeb.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.lnkToWeb.LinkColor = Color.FromArgb(12, 67, 186);
			this.lnkToWeb.Location = new Point(111, 141);
			this.lnkToWeb.Name = "lnkToWeb";
			this.lnkToWeb.Size = new Size(163, 12);
			this.lnkToWeb.TabIndex = 7;
			this.lnkToWeb.TabStop = true;
			this.lnkToWeb.Text = "専用ツールのご案内";
			this.lnkToWeb.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkToWeb_LinkClicked);
			this.lblAppliVersion.BackColor = Color.Transparent;
			this.lblAppliVersion.BorderStyle = BorderStyle.None;
			this.lblAppliVersion.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.lblAppliVersion.Location = new Point(94, 208);
			this.lblAppliVersion.Name = "lblAppliVersion";
			this.lblAppliVersion.ReadOnly = true;
			this.lblAppliVersion.Size = new Size(136, 12);
			this.lblAppliVersion.TabIndex = 8;
			this.lblAppliVersion.TabStop = false;
			this.lblAppliVersion.Text = "ツールバージョン：";
			this.lnkToTerms.AutoSize = true;
			this.lnkToTerms.BackColor = Color.White;
			this.lnkToTerms.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.lnkToTerms.LinkColor = Color.FromArgb(12, 67, 186);
			this.lnkToTerms.Location = new Point(111, 161);
			this.lnkToTerms.Name = "lnkToTerms";
			this.lnkToTerms.Size = new Size(163, 12);
			this.lnkToTerms.TabIndex = 7;
			this.lnkToTerms.TabStop = true;
			this.lnkToTerms.Text = "利用規約";
			this.lnkToTerms.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkToTerms_LinkClicked);
			this.lnkToTerms.Visible = true;
			this.lnkToAttention.AutoSize = true;
			this.lnkToAttention.BackColor = Color.White;
			this.lnkToAttention.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.lnkToAttention.LinkColor = Color.FromArgb(12, 67, 186);
			this.lnkToAttention.Location = new Point(111, 181);
			this.lnkToAttention.Name = "lnkToAttention";
			this.lnkToAttention.Size = new Size(163, 12);
			this.lnkToAttention.TabIndex = 7;
			this.lnkToAttention.TabStop = true;
			this.lnkToAttention.Text = "注意事項";
			this.lnkToAttention.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkToAttention_LinkClicked);
			this.lnkToAttention.Visible = true;
			this.lblVersion.BackColor = Color.Transparent;
			this.lblVersion.BorderStyle = BorderStyle.None;
			this.lblVersion.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.lblVersion.Location = new Point(180, 208);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.ReadOnly = true;
			this.lblVersion.Size = new Size(71, 12);
			this.lblVersion.TabIndex = 9;
			this.lblVersion.TabStop = false;
			this.lblVersion.Text = "v1.0.0.0";
			this.bwVersion.WorkerReportsProgress = true;
			this.bwVersion.WorkerSupportsCancellation = true;
			this.bwVersion.DoWork += new DoWorkEventHandler(this.bwVersion_DoWork);
			this.bwVersion.ProgressChanged += new ProgressChangedEventHandler(this.bwVersion_ProgressChanged);
			this.bwVersion.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwVersion_RunWorkerCompleted);
			this.bwUpdate.WorkerReportsProgress = true;
			this.bwUpdate.WorkerSupportsCancellation = true;
			this.bwUpdate.DoWork += new DoWorkEventHandler(this.bwUpdate_DoWork);
			this.bwUpdate.ProgressChanged += new ProgressChangedEventHandler(this.bwUpdate_ProgressChanged);
			this.bwUpdate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwUpdate_RunWorkerCompleted);
			this.btnCheckVersion.AutoSize = true;
			this.btnCheckVersion.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btnCheckVersion.BackColor = Color.White;
			this.btnCheckVersion.Cursor = Cursors.Hand;
			this.btnCheckVersion.FlatAppearance.BorderSize = 0;
			this.btnCheckVersion.FlatAppearance.MouseDownBackColor = Color.White;
			this.btnCheckVersion.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnCheckVersion.FlatStyle = FlatStyle.Flat;
			this.btnCheckVersion.Image = (Image)componentResourceManager.GetObject("btnCheckVersion.Image");
			this.btnCheckVersion.ImageInvalid = null;
			this.btnCheckVersion.Location = new Point(257, 193);
			this.btnCheckVersion.Margin = new Padding(0);
			this.btnCheckVersion.Name = "btnCheckVersion";
			this.btnCheckVersion.Size = new Size(228, 43);
			this.btnCheckVersion.TabIndex = 16;
			this.btnCheckVersion.UseVisualStyleBackColor = false;
			this.btnCheckVersion.Click += new EventHandler(this.btnCheckVersion_Click);
			this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(64, 80);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(550, 251);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 38;
			this.pictureBox1.TabStop = false;
			this.pictureBox3.Image = (Image)componentResourceManager.GetObject("pictureBox3.Image");
			this.pictureBox3.Location = new Point(94, 142);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(11, 11);
			this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 60;
			this.pictureBox3.TabStop = false;
			this.pictureBoxArrow2.Image = (Image)componentResourceManager.GetObject("pictureBox3.Image");
			this.pictureBoxArrow2.Location = new Point(94, 162);
			this.pictureBoxArrow2.Name = "pictureBoxArrow2";
			this.pictureBoxArrow2.Size = new Size(11, 11);
			this.pictureBoxArrow2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBoxArrow2.TabIndex = 60;
			this.pictureBoxArrow2.TabStop = false;
			this.pictureBoxArrow3.Image = (Image)componentResourceManager.GetObject("pictureBox3.Image");
			this.pictureBoxArrow3.Location = new Point(94, 182);
			this.pictureBoxArrow3.Name = "pictureBoxArrow3";
			this.pictureBoxArrow3.Size = new Size(11, 11);
			this.pictureBoxArrow3.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBoxArrow3.TabIndex = 60;
			this.pictureBoxArrow3.TabStop = false;
			this.label3.BackColor = Color.White;
			this.label3.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.label3.Location = new Point(92, 300);
			this.label3.Name = "label3";
			this.label3.Size = new Size(500, 14);
			this.label3.TabIndex = 61;
			this.label3.Text = "Copyright(C) pelvelio株式会社";
			this.label3.TextAlign = ContentAlignment.TopCenter;
			base.BackColor = Color.FromArgb(238, 238, 238);
			this.BackgroundImage = (Image)componentResourceManager.GetObject("$this.BackgroundImage");
			base.ClientSize = new Size(678, 420);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.pictureBox3);
			base.Controls.Add(this.pictureBoxArrow2);
			base.Controls.Add(this.pictureBoxArrow3);
			base.Controls.Add(this.lblVersion);
			base.Controls.Add(this.btnCheckVersion);
			base.Controls.Add(this.lblAppliVersion);
			base.Controls.Add(this.lnkToWeb);
			base.Controls.Add(this.lnkToTerms);
			base.Controls.Add(this.lnkToAttention);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.pictureBox1);
			base.Name = "VELRINIXAboutForm";
			base.ShowIcon = true;
			base.FormClosed += new FormClosedEventHandler(this.VELRINIXAboutForm_FormClosed);
			base.Load += new EventHandler(this.VELRINIXAboutForm_Load);
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBox3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxArrow2).EndInit();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}

		private void VELRINIXAboutForm_Load(object sender, EventArgs e)
		{
			// FileVersion is read from the running executable, so it replaces the placeholder text
			// set by the designer.
			lblVersion.Text = "v" + FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
		}

		private void VELRINIXAboutForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// CancelAsync only requests a stop. The completed handlers still run later and must
			// cope with a disposed form.
			if (null != bwVersion && bwVersion.IsBusy)
			{
				bwVersion.CancelAsync();
			}
			if (null != bwUpdate && bwUpdate.IsBusy)
			{
				bwUpdate.CancelAsync();
			}
			// Close can raise the child's Closed event, whose handler already disposes the child
			// and nulls the field. The local copy is then null, so Dispose is skipped rather than
			// run twice.
			if (null != m_p_cVELRINIXTermOfService)
			{
				m_p_cVELRINIXTermOfService.Close();
				IDisposable disposable = m_p_cVELRINIXTermOfService;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				m_p_cVELRINIXTermOfService = null;
			}
			if (null != m_p_cFBSPROA0180)
			{
				m_p_cFBSPROA0180.Close();
				IDisposable disposable2 = m_p_cFBSPROA0180;
				if (disposable2 != null)
				{
					disposable2.Dispose();
				}
				m_p_cFBSPROA0180 = null;
			}
		}

		private void VELRINIXTermOfServiceForm_FormClosed(object sender, EventArgs e)
		{
			IDisposable disposable = m_p_cVELRINIXTermOfService;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			m_p_cVELRINIXTermOfService = null;
		}

		/// <summary>
		/// Wired to the notices window's Closed event, so closing it lets the next link click build
		/// a new one.
		/// </summary>
		private void VELRINIXAttentionForm_FormClosed(object sender, EventArgs e)
		{
			IDisposable disposable = m_p_cFBSPROA0180;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			m_p_cFBSPROA0180 = null;
		}

		private unsafe void lnkToAttention_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Only one notices window exists at a time. Its Closed handler clears the field, so
			// the next click builds a fresh one.
			if (m_p_cFBSPROA0180 == null)
			{
				m_p_cFBSPROA0180 = new FBSPROA0180();
				m_p_cFBSPROA0180.Closed += new System.EventHandler(VELRINIXAttentionForm_FormClosed);
				// The new window receives this form's location and the same settings and session
				// objects, so it works on shared state and not on copies made here.
				m_p_cFBSPROA0180.setLocation(m_pointLocation);
				m_p_cFBSPROA0180.setLoginSettings(m_p_cLoginSettings);
				m_p_cFBSPROA0180.setLoginData(m_p_cLoginData);
				m_p_cFBSPROA0180.setBackupSettings(m_p_cBackupSettings);
				m_p_cFBSPROA0180.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cFBSPROA0180.setConnectSettings(m_p_cConnectSettings);
				m_p_cFBSPROA0180.setActiveTime(m_p_cActiveTime);
				m_p_cFBSPROA0180.setClientData(m_p_cClientData);
				m_p_cFBSPROA0180.setForceLogout(m_p_bForceLogout);
				m_p_cFBSPROA0180.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cFBSPROA0180.hideCheckBox();
			}
			// Runs for both a new and an existing window, so a second click brings the open window
			// forward instead of opening another.
			m_p_cFBSPROA0180.showSelf();
			m_p_cFBSPROA0180.Activate();
		}

		private void btnCheckVersion_Click(object sender, EventArgs e)
		{
			// The same button first checks the version and then, once m_bNeedUpdate is set, starts
			// the download.
			if (!m_bNeedUpdate)
			{
				asyncLoadVersion();
			}
			else
			{
				asyncUpdate();
			}
		}

		private void bwVersion_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			IsDisposed.ToString();
		}

		private void bwUpdate_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			IsDisposed.ToString();
		}

		private unsafe void bwUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The form may already be disposed after closing, since FormClosed only requests
			// cancellation and does not wait for the worker.
			if (IsDisposed)
			{
				return;
			}
			int num = 0;
			if (null != e.Error)
			{
				num = Convert.ToInt32(e.Error.Message);
				// Error codes arrive as the exception message text, so Convert.ToInt32 throws if a
				// worker error carries a non-numeric message. Code 9006 skips the dialog only when
				// the force-logout flag byte is 1.
				if (9006 != num || 1 != *(byte*)m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(num);
				}
				// Codes 9006, 1132 and 1133 close this window after the error is handled; any
				// other code leaves it open.
				if (9006 == num)
				{
					closeSelf(true, 5);
				}
				else if (1132 == num)
				{
					closeSelf(true, 5);
				}
				else if (1133 == num)
				{
					closeSelf(true, 5);
				}
			}
			else if (!e.Cancelled)
			{
				// Only a successful, uncancelled run launches the installer, and the application
				// exits right after. The worker must have filled m_pa_chInstallerPath by then,
				// because a null pointer here would fail.
				Process.Start(new string(m_pa_chInstallerPath));
				exitApplication();
			}
			// The processing screen is hidden on every path except the early return for a disposed
			// form.
			hideProcessingScreen();
		}

		/// <summary>
		/// A click while a check is already running is ignored instead of queuing a second run.
		/// </summary>
		private void asyncLoadVersion()
		{
			if (!bwVersion.IsBusy)
			{
				bwVersion.RunWorkerAsync();
			}
		}

		private void asyncUpdate()
		{
			if (!bwUpdate.IsBusy)
			{
				// The processing screen is shown only when a new run actually starts, so a second
				// click during a download does not stack another screen.
				dispProcessingScreen("ダウンロード中", false);
				bwUpdate.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Native buffers are released only when disposing is true; a call with false goes straight
		/// to the base class.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeResources();
				}
				finally
				{
					// The base class is disposed even if freeing the native buffers throws.
					base.Dispose(true);
				}
				// Returning here keeps the base class from being disposed a second time with
				// false.
				return;
			}
			base.Dispose(false);
		}
	}
}
