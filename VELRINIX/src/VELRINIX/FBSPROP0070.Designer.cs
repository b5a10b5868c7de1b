using System;
using System.Collections.Generic;
using System.Drawing;

namespace VELRINIX
{
	public partial class FBSPROP0070 : VELRINIXExForm
	{
		private System.Windows.Forms.PictureBox picWhiteBack;

		private System.Windows.Forms.Label lblTitle;

		private System.Windows.Forms.Label lblAttention;

		private System.Windows.Forms.PictureBox picAttention;

		private FBSPROP0050_ImageButton btnNext;

		private FBSPROP0050_ImageButton btnBack;

		private FBSPROP0070_EmployeeInfo EmployeeInfo;

		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private string m_strEmployeeId;

		private VELRINIXExForm m_frmBackTo;

		private Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployee m_MyNumberGetEmployee;

		private global::System.ComponentModel.Container components = null;

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool Show1(string strSessionId, string strTerminalAuthId, string strEmployeeId, VELRINIXExForm frmBackTo)
		{
			bool result;
			if (string.IsNullOrEmpty(strSessionId))
			{
				result = false;
			}
			else if (string.IsNullOrEmpty(strEmployeeId))
			{
				result = false;
			}
			else
			{
				if (frmBackTo != null)
				{
					this.m_frmBackTo = frmBackTo;
				}
				this.m_strSessionId = strSessionId;
				this.m_strTerminalAuthId = strTerminalAuthId;
				this.m_strEmployeeId = strEmployeeId;
				if (!this.EmployeeInfo.SetConnectSettings(this.m_strSessionId, this.m_strTerminalAuthId))
				{
					Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
					result = false;
				}
				else
				{
					this.btnBack.Enabled = true;
					this.btnNext.Enabled = false;
					if (frmBackTo != null && !frmBackTo.IsDisposed)
					{
						base.Location = frmBackTo.Location;
						System.Drawing.Point location = base.Location;
						this.setLocation(location);
					}
					base.Show();
					base.Activate();
					result = true;
				}
			}
			return result;
		}

		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool GetEmployee()
		{
			bool result;
			if (string.IsNullOrEmpty(this.m_strSessionId))
			{
				result = false;
			}
			else if (string.IsNullOrEmpty(this.m_strEmployeeId))
			{
				result = false;
			}
			else
			{
				base.dispProcessingScreen("取得中", true);
				this.m_MyNumberGetEmployee.EmployeeId = this.m_strEmployeeId;
				this.m_MyNumberGetEmployee.SessionId = this.m_strSessionId;
				this.m_MyNumberGetEmployee.TerminalAuthId = this.m_strTerminalAuthId;
				this.m_MyNumberGetEmployee.AsyncRequest();
				this.m_MyNumberGetEmployee.WaitForAsyncCompleted();
				result = true;
			}
			return result;
		}

		private void Form_Load(object sender, EventArgs e)
		{
			if (!this.GetEmployee())
			{
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
			}
		}

		private void Form_Shown(object sender, EventArgs e)
		{
		}

		private void btnBack_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			if (sender.GetType() != null)
			{
				if (sender.GetType() == typeof(FBSPROP0050_ImageButton))
				{
					if (!Module1.ahem(Bratadex.VELRINIXMessageCode.MWPCP119, null))
					{
						return;
					}
				}
			}
			if (this.m_frmBackTo != null)
			{
				if (!this.m_frmBackTo.IsDisposed)
				{
					if (this.m_frmBackTo.GetType() == typeof(FBSPROP0050))
					{
						(this.m_frmBackTo as FBSPROP0050).Search(false);
					}
					Point p = this.Location;
					this.m_frmBackTo.setLocation(p);
					Point location = this.Location;
					this.m_frmBackTo.Location = location;
					this.m_frmBackTo.Show();
					this.m_frmBackTo.Activate();
					base.Close();
				}
			}
		}

		private void btnNext_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			List<string> messageParams = null;
			Bratadex.Data.CEmployee employee = null;
			FBSPROP0071 frmConfirm = null;
			messageParams = new List<string>();
			Bratadex.VELRINIXMessageCode messageCode = this.EmployeeInfo.ValidLength(ref messageParams);
			if (messageCode != 0)
			{
				Module1.ahel(messageCode, messageParams);
			}
			else
			{
				messageCode = this.EmployeeInfo.ValidFormat(ref messageParams);
				if (messageCode != 0)
				{
					Module1.ahel(messageCode, messageParams);
				}
				else
				{
					employee = new Bratadex.Data.CEmployee();
					if (!this.EmployeeInfo.GetEdit(employee))
					{
						Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
					}
					else
					{
						base.Hide();
						frmConfirm = new FBSPROP0071();
						frmConfirm.Show1(this.m_strSessionId, this.m_strTerminalAuthId, employee, this);
					}
				}
			}
		}

		private void EmployeeInfo_OnEditChanged(object sender, EventArgs e)
		{
			this.btnNext.Enabled = this.EmployeeInfo.ValidRequired();
		}

		private void EmployeeInfo_OnEmailConfirmationPasteKeyPressed(object sender, EventArgs e)
		{
			List<string> messageParams = null;
			messageParams = new List<string>();
			messageParams.Add("確認用のメールアドレス");
			Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP108, messageParams);
		}

		private void EmployeeInfo_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e)
		{
			Module1.ahel(e.VELRINIXMessageCode, e.MessageParam);
		}

		private void EmployeeInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
		{
			FBSPROP0280 frmImage = null;
			FBSPROP0290 frmFile = null;
			System.Windows.Forms.PictureBox pictureBox = null;
			System.Windows.Forms.PictureBox pictureBox2 = null;
			SourceLocation sourceLocation = e.SourceLocation;
			if ((int)sourceLocation > 0)
			{
				if ((int)sourceLocation <= 2)
				{
					if (e.IsPreviewFile)
					{
						frmFile = new FBSPROP0290();
						frmFile.Show1(this.m_strSessionId, this.m_strTerminalAuthId, e.FileId, null, e.SourceLocation, this);
					}
					else
					{
						pictureBox = (sender as System.Windows.Forms.PictureBox);
						frmImage = new FBSPROP0280();
						frmImage.SetSource(pictureBox.Image, e.SourceLocation);
						frmImage.Show1(this.m_strSessionId, this.m_strTerminalAuthId);
					}
				}
				else if (sourceLocation == SourceLocation.Local)
				{
					pictureBox2 = (sender as System.Windows.Forms.PictureBox);
					frmImage = new FBSPROP0280();
					frmImage.SetSource(pictureBox2.Image, e.SourceLocation);
					frmImage.Show1(this.m_strSessionId, this.m_strTerminalAuthId);
				}
			}
		}

		public VELRINIXExForm BackTo
		{
			get
			{
				return this.m_frmBackTo;
			}
		}

		public string SessionId
		{
			get
			{
				return this.m_strSessionId;
			}
			set
			{
				this.m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return this.m_strTerminalAuthId;
			}
			set
			{
				this.m_strTerminalAuthId = value;
			}
		}

		public string EmployeeId
		{
			get
			{
				return this.m_strEmployeeId;
			}
			set
			{
				this.m_strEmployeeId = value;
			}
		}

		public FBSPROP0070()
		{
			bool succeeded = false;
			try
			{
				this.m_strSessionId = null;
				this.m_strTerminalAuthId = null;
				this.m_strEmployeeId = null;
				this.m_frmBackTo = null;
				this.m_MyNumberGetEmployee = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployee();
				this.InitializeComponent();
				base.Load += new EventHandler(this.Form_Load);
				base.Shown += new EventHandler(this.Form_Shown);
				this.m_MyNumberGetEmployee.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberGetEmployee_OnAsyncRequestResultRetrieved);
				this.btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnBack_OnCommand);
				this.btnNext.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnNext_OnCommand);
				this.EmployeeInfo.EditChanged += new EventHandler(this.EmployeeInfo_OnEditChanged);
				this.EmployeeInfo.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(this.EmployeeInfo_OnVELRINIXMessage);
				this.EmployeeInfo.EmailConfirmationPasteKeyPressed += new EventHandler(this.EmployeeInfo_OnEmailConfirmationPasteKeyPressed);
				this.EmployeeInfo.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(this.EmployeeInfo_OnVELRINIXFileLinkClicked);
				this.EmployeeInfo.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(this.EmployeeInfo_OnPreviewFile);
				succeeded = true;
			}
			finally
			{
				if (!succeeded)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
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
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070));
			this.picWhiteBack = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picAttention = new System.Windows.Forms.PictureBox();
			this.lblAttention = new System.Windows.Forms.Label();
			this.btnNext = new FBSPROP0050_ImageButton();
			this.btnBack = new FBSPROP0050_ImageButton();
			this.EmployeeInfo = new FBSPROP0070_EmployeeInfo();
			((global::System.ComponentModel.ISupportInitialize)this.picWhiteBack).BeginInit();
			this.picWhiteBack.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.picAttention).BeginInit();
			base.SuspendLayout();
			this.picWhiteBack.BackColor = global::System.Drawing.Color.Transparent;
			this.picWhiteBack.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("picWhiteBack.BackgroundImage");
			this.picWhiteBack.Controls.Add(this.lblTitle);
			this.picWhiteBack.Controls.Add(this.picAttention);
			this.picWhiteBack.Controls.Add(this.lblAttention);
			this.picWhiteBack.Location = new global::System.Drawing.Point(64, 30);
			this.picWhiteBack.Name = "picWhiteBack";
			this.picWhiteBack.Size = new global::System.Drawing.Size(816, 500);
			this.picWhiteBack.TabIndex = 0;
			this.picWhiteBack.TabStop = false;
			this.lblTitle.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblTitle.Location = new global::System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new global::System.Drawing.Size(129, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "マイナンバー情報　編集";
			this.lblTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.picAttention.BackColor = global::System.Drawing.Color.White;
			this.picAttention.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("picAttention.Image");
			this.picAttention.Location = new global::System.Drawing.Point(21, 39);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new global::System.Drawing.Size(32, 32);
			this.picAttention.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 5;
			this.picAttention.TabStop = false;
			this.lblAttention.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblAttention.ForeColor = global::System.Drawing.Color.Red;
			this.lblAttention.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			this.lblAttention.Location = new global::System.Drawing.Point(61, 40);
			this.lblAttention.Name = "lblAttention";
			this.lblAttention.Size = new global::System.Drawing.Size(476, 24);
			this.lblAttention.TabIndex = 6;
			this.lblAttention.Text = "※従業員の家族情報を追加登録する場合は、画面下部の「家族情報を追加する」ボタンを押下し、\r\n\u3000 家族人数分の入力欄を表示させてください。";
			this.lblAttention.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.BackColor = global::System.Drawing.Color.Transparent;
			this.btnNext.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("btnNext.Image");
			this.btnNext.ImageHover = (global::System.Drawing.Image)componentResourceManager.GetObject("btnNext.ImageHover");
			this.btnNext.ImageNormal = (global::System.Drawing.Image)componentResourceManager.GetObject("btnNext.ImageNormal");
			this.btnNext.Location = new global::System.Drawing.Point(744, 532);
			this.btnNext.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new global::System.Drawing.Size(138, 43);
			this.btnNext.TabIndex = 92;
			this.btnBack.BackColor = global::System.Drawing.Color.Transparent;
			this.btnBack.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("btnBack.Image");
			this.btnBack.ImageHover = (global::System.Drawing.Image)componentResourceManager.GetObject("btnBack.ImageHover");
			this.btnBack.ImageNormal = (global::System.Drawing.Image)componentResourceManager.GetObject("btnBack.ImageNormal");
			this.btnBack.Location = new global::System.Drawing.Point(60, 532);
			this.btnBack.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new global::System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 91;
			this.EmployeeInfo.AutoScroll = true;
			this.EmployeeInfo.BackColor = global::System.Drawing.Color.White;
			this.EmployeeInfo.Location = new global::System.Drawing.Point(72, 119);
			this.EmployeeInfo.Name = "EmployeeInfo";
			this.EmployeeInfo.Size = new global::System.Drawing.Size(800, 406);
			this.EmployeeInfo.TabIndex = 11;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("$this.BackgroundImage");
			base.ClientSize = new global::System.Drawing.Size(944, 602);
			base.Controls.Add(this.EmployeeInfo);
			base.Controls.Add(this.btnNext);
			base.Controls.Add(this.btnBack);
			base.Controls.Add(this.picWhiteBack);
			base.Name = "FBSPROP0070";
			this.ShowIcon = true;
			((global::System.ComponentModel.ISupportInitialize)this.picWhiteBack).EndInit();
			this.picWhiteBack.ResumeLayout(false);
			this.picWhiteBack.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.picAttention).EndInit();
			base.ResumeLayout(false);
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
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

		/// <summary>
		/// 社員情報取得の結果: the record fills the edit fields; 次へ follows the required fields.
		/// </summary>
		private void MyNumberGetEmployee_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
		{
			Bratadex.Http.ResponseData.CMyNumberEmployeeRoot xmlRoot = null;

			base.hideProcessingScreen();
			if (!MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0070.cs", "MyNumberGetEmployee_OnAsyncRequestResultRetrieved"))
			{
				return;
			}
			xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberEmployeeRoot;
			if (xmlRoot == null || !this.EmployeeInfo.SetEdit(new Bratadex.Data.CEmployee(xmlRoot)))
			{
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				return;
			}
			this.btnNext.Enabled = this.EmployeeInfo.ValidRequired();
		}

		private void EmployeeInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
		{
			MyNumberFileLink.Open(this.m_strSessionId, this.m_strTerminalAuthId, e, this);
		}
	}
}
