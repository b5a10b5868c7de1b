/*
 * Registers a terminal auth key. The register button is enabled only while the trimmed key is not
 * empty. A click runs bwAuth, which sends the session id, the key and the machine name, and keeps
 * the returned terminal auth id. On completion that id goes into the connection settings, which
 * are written out, and into the client data. The completed screen then opens while this one hides,
 * and this one closes once that screen closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// 端末認証キー入力画面 (PROG0290): the key is sent to the service, the terminal auth id it
	/// returns is kept in the connection settings, and the completed screen follows.
	/// </summary>
	public class VELRINIXTerminalAuthKeyInputForm : VELRINIXExForm
	{
		private VELRINIXLabel lblMessage;
		private TextBox txtAuthKey;
		private VELRINIXImageButton btnRegist;
		private BackgroundWorker bwAuth;
		private Container components;
		/// <summary>
		/// Read on the UI thread before the worker starts, so the worker never touches the text
		/// box.
		/// </summary>
		private string m_strAuthKey;
		/// <summary>
		/// Set by the worker and read in the completion handler.
		/// </summary>
		private string m_strTerminalAuthId;

		public VELRINIXTerminalAuthKeyCompletedForm m_p_cCompletedForm;

		public VELRINIXTerminalAuthKeyInputForm()
		{
			bool bSuccess = false;

			try
			{
				InitializeComponent();
				m_p_cCompletedForm = null;
				bSuccess = true;
			}
			finally
			{
				// If InitializeComponent throws, the base form is disposed before the exception
				// leaves the constructor.
				if (!bSuccess)
				{
					base.Dispose(true);
				}
			}
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.lblMessage = new VELRINIXLabel();
			this.txtAuthKey = new TextBox();
			this.btnRegist = new VELRINIXImageButton();
			this.bwAuth = new BackgroundWorker();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblMessage.Location = new System.Drawing.Point(140, 150);
			this.lblMessage.Multiline = true;
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.ReadOnly = true;
			this.lblMessage.Size = new System.Drawing.Size(400, 14);
			this.lblMessage.TabStop = false;
			this.lblMessage.Text = "端末認証キーを入力してください。";
			// 
			// txtAuthKey
			// 
			this.txtAuthKey.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtAuthKey.Location = new System.Drawing.Point(140, 180);
			this.txtAuthKey.MaxLength = 64;
			this.txtAuthKey.Name = "txtAuthKey";
			this.txtAuthKey.Size = new System.Drawing.Size(400, 19);
			this.txtAuthKey.TabIndex = 1;
			this.txtAuthKey.TextChanged += new System.EventHandler(this.txtAuthKey_TextChanged);
			// 
			// btnRegist
			// 
			this.btnRegist.AutoSize = true;
			this.btnRegist.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnRegist.BackColor = System.Drawing.Color.Transparent;
			this.btnRegist.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRegist.FlatAppearance.BorderSize = 0;
			this.btnRegist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRegist.Enabled = false;
			this.btnRegist.Location = new System.Drawing.Point(236, 260);
			this.btnRegist.Name = "btnRegist";
			this.btnRegist.Size = new System.Drawing.Size(208, 43);
			this.btnRegist.TabIndex = 2;
			this.btnRegist.UseVisualStyleBackColor = false;
			this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
			// 
			// bwAuth
			// 
			this.bwAuth.WorkerSupportsCancellation = true;
			this.bwAuth.DoWork += new DoWorkEventHandler(this.bwAuth_DoWork);
			this.bwAuth.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwAuth_RunWorkerCompleted);
			// 
			// VELRINIXTerminalAuthKeyInputForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.ClientSize = new System.Drawing.Size(678, 420);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.txtAuthKey);
			this.Controls.Add(this.btnRegist);
			this.Name = "VELRINIXTerminalAuthKeyInputForm";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(this.VELRINIXTerminalAuthKeyInputForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void VELRINIXTerminalAuthKeyInputForm_Load(object sender, EventArgs e)
		{
			this.btnRegist.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
			this.btnRegist.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
			this.btnRegist.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistOver.png"));
		}

		private void txtAuthKey_TextChanged(object sender, EventArgs e)
		{
			// Text that is only spaces keeps the button disabled.
			this.btnRegist.Enabled = (0 < this.txtAuthKey.Text.Trim().Length);
		}

		private void btnRegist_Click(object sender, EventArgs e)
		{
			// A second click while the request is running is ignored.
			if (this.bwAuth.IsBusy)
			{
				return;
			}
			m_strAuthKey = this.txtAuthKey.Text.Trim();
			dispProcessingScreen("処理中", true);
			this.bwAuth.RunWorkerAsync();
		}

		/// <summary>
		/// Sends the key; a key the service refuses comes back as its error code.
		/// </summary>
		private unsafe void bwAuth_DoWork(object sender, DoWorkEventArgs e)
		{
			CInterfaceTerminalAuthKey cAuth = new CInterfaceTerminalAuthKey();
			CRequestResult rr = null;
			CTerminalAuthRoot cRoot = null;
			int nRC = 0;

			// Without login data, the request carries a null session id.
			cAuth.SessionId = (m_p_cLoginData == null) ? null : new string(m_p_cLoginData->SessionId);
			cAuth.AuthKey = m_strAuthKey;
			cAuth.TerminalName = Environment.MachineName;
			rr = cAuth.SyncRequest();
			nRC = Bratadex.VELRINIXThread.CRequestResultCode.Of(rr);
			if (nRC != 0)
			{
				// The error code travels as the exception message; the completion handler parses
				// it back with Convert.ToInt32.
				throw new Exception(nRC.ToString());
			}
			cRoot = rr.XmlData as CTerminalAuthRoot;
			m_strTerminalAuthId = (cRoot == null) ? null : cRoot.TerminalAuthId;
		}

		private unsafe void bwAuth_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The form may have been disposed while the request ran; if so, nothing more is done.
			if (IsDisposed)
			{
				return;
			}
			hideProcessingScreen();
			if (null != e.Error)
			{
				VELRINIXCommon.displayError(Convert.ToInt32(e.Error.Message));
				return;
			}
			if (e.Cancelled)
			{
				return;
			}
			if (m_p_cConnectSettings != null)
			{
				// The id is copied into the fixed-size native field, bounded by NativeMemory.NAME,
				// before the settings are written out.
				NativeMemory.Set(m_p_cConnectSettings->TerminalAuthId, NativeMemory.NAME, m_strTerminalAuthId);
				NativeMethods.writeConnectSettings(m_p_cConnectSettings);
			}
			if (m_p_cClientData != null)
			{
				NativeMemory.Set(m_p_cClientData->TerminalAuthId, NativeMemory.NAME, m_strTerminalAuthId);
			}
			openCompletedForm();
		}

		/// <summary>
		/// 端末認証キー登録完了画面を開く; this screen closes with it.
		/// </summary>
		private void openCompletedForm()
		{
			m_p_cCompletedForm = new VELRINIXTerminalAuthKeyCompletedForm();
			m_p_cCompletedForm.FormClosed += new FormClosedEventHandler(closedCompletedForm);
			// The completed screen opens at this screen's position.
			m_p_cCompletedForm.setLocation(Location);
			m_p_cCompletedForm.showSelf();
			hideSelf();
		}

		private void closedCompletedForm(object sender, FormClosedEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			// The position is copied back from the completed screen, so a move made there carries
			// over.
			Location = m_p_cCompletedForm.getLocation();
			m_p_cCompletedForm.Dispose();
			m_p_cCompletedForm = null;
			closeSelf(true);
		}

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
					// The base form is disposed even if disposing the components throws.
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
