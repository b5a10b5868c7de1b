using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Delegate;
using Bratadex.Message;

namespace VELRINIX
{
	public class FBSPROP0070_FamilyInfo : System.Windows.Forms.UserControl
	{
		private PictureBox picLine1;

		private PictureBox picLine2;

		private Label lblTitle;

		private FBSPROP0050_ImageButton btnAddFamilyInfo;

		private Label lblFamilyCountValue;

		private Label lblFamilyCount;

		private System.EventHandler LayoutEvent;

		private System.EventHandler RemoveEvent;

		private System.EventHandler EditChangedEvent;

		private VELRINIXMessageHandler VELRINIXMessageEvent;

		private VELRINIXFileLinkClickedHandler VELRINIXFileLinkClickedEvent;

		private PreviewFileHandler PreviewFileEvent;

		private System.EventHandler ScrollLockEvent;

		private System.EventHandler ScrollUnlockEvent;

		private System.Collections.Generic.List<FBSPROP0070_FamilyMemberInfo> m_lstFamilyMemberInfo;

		private string m_strSessionId;

		private string m_strTerminalAuthId;

		private System.ComponentModel.Container components;

		////_____________________________________________________________________________
		//// FIUNCTION ::SetConnectSettings
		////_____________________________________________________________________________
		public bool SetConnectSettings( string strSessionId, string strTerminalAuthId)
		{
			bool blnRetValue=false;
			FBSPROP0070_FamilyMemberInfo ctlFamilyMemberInfo=null;

			do
			{
				if (string.IsNullOrEmpty(strSessionId))
				{
					break;
				}

				this.m_strSessionId = strSessionId;
				this.m_strTerminalAuthId = strTerminalAuthId;

				if (this.m_lstFamilyMemberInfo != null)
				{
					for(int i=0;i<this.m_lstFamilyMemberInfo.Count;i++)
					{
						ctlFamilyMemberInfo = (FBSPROP0070_FamilyMemberInfo)this.m_lstFamilyMemberInfo[i];
						ctlFamilyMemberInfo.SetConnectSettings(this.m_strSessionId, this.m_strTerminalAuthId);
					}
				}

				blnRetValue = true;
			}
			while(false);

			return blnRetValue;
		}

		////_____________________________________________________________________________
		//// FIUNCTION ::LayoutControls
		////_____________________________________________________________________________
		public void LayoutControls()
		{
			FBSPROP0070_FamilyMemberInfo ctlFamilyMemberInfo = null;
			int intTop=this.lblFamilyCount.Bottom;
			int intCount=0;
			bool blnEnabled=false;

			// 家族情報を縦に並べる
			intCount = this.m_lstFamilyMemberInfo.Count;
			for(int i=0;i<intCount;i++)
			{
				ctlFamilyMemberInfo = (FBSPROP0070_FamilyMemberInfo)this.m_lstFamilyMemberInfo[i];
				ctlFamilyMemberInfo.ControlIndex = i;
				ctlFamilyMemberInfo.Location = new System.Drawing.Point(0, intTop);
				ctlFamilyMemberInfo.Title = "家族情報" + (i + 1).ToString();
				intTop = ctlFamilyMemberInfo.Bottom;
			}

			// 仕切り線
			this.picLine2.Top = intTop + 20;

			// 登録ボタン
			this.btnAddFamilyInfo.Top = this.picLine2.Top + 5;

			// サイズ
			this.Height = this.btnAddFamilyInfo.Bottom + 20;

			// 家族数件
			this.lblFamilyCountValue.Text = "" + intCount + "人" + " ／ " + "10人";

			// 登録ボタン
			blnEnabled = (intCount == 10) ? false : true;
			this.btnAddFamilyInfo.Enabled = blnEnabled;

			// Layoutイベント
			this.raise_Layout(this, new System.EventArgs());
		}

		////_____________________________________________________________________________
		//// FIUNCTION ::GetEdit
		////_____________________________________________________________________________
		public bool GetEdit( Bratadex.Data.CEmployee Employee)
		{
			FBSPROP0070_FamilyMemberInfo ctlFamilyMemberInfo = null;
			Bratadex.Data.CEmployeeFamily Family=null;
			int intCount=0;
			bool blnRetValue=false;

			do
			{
				if (Employee == null)
				{
					break;
				}
				if (this.m_lstFamilyMemberInfo == null)
				{
					break;
				}

				intCount = this.m_lstFamilyMemberInfo.Count;
				if (intCount > 0)
				{
					Employee.Families = new System.Collections.Generic.List<Bratadex.Data.CEmployeeFamily>();
				}

				for(int i=0;i<intCount;i++)
				{
					ctlFamilyMemberInfo = (FBSPROP0070_FamilyMemberInfo)this.m_lstFamilyMemberInfo[i];
					Family = new Bratadex.Data.CEmployeeFamily();
					if (ctlFamilyMemberInfo.GetEdit(Family) == false)
					{
						continue;
					}
					Employee.Families.Add(Family);
				}

				blnRetValue = true;
			}
			while(false);

			return blnRetValue;
		}

		////_____________________________________________________________________________
		//// FIUNCTION ::SetEdit
		////_____________________________________________________________________________
		public bool SetEdit( Bratadex.Data.CEmployee Employee)
		{
			Bratadex.Data.CEmployeeFamily Family = null;
			int intCount=0;
			bool blnRetValue=false;

			do
			{
				if (Employee == null)
				{
					break;
				}

				// A null Families (an employee with no family) counts as none; the members shown
				// so far are replaced, also by none.
				intCount = (Employee.Families == null) ? 0 : Employee.Families.Count;
				foreach (FBSPROP0070_FamilyMemberInfo ctlOldFamilyMemberInfo in this.m_lstFamilyMemberInfo)
				{
					this.Controls.Remove(ctlOldFamilyMemberInfo);
				}
				this.m_lstFamilyMemberInfo = new System.Collections.Generic.List<FBSPROP0070_FamilyMemberInfo>();
				this.LayoutControls();

				for(int i=0;i<intCount;i++)
				{
					Family = (Bratadex.Data.CEmployeeFamily)Employee.Families[i];
					if (this.AddFamilyInfo(Family) == false)
					{
						return false;
					}
				}
				blnRetValue = true;
			}
			while(false);

			return blnRetValue;
		}

		////_____________________________________________________________________________
		//// FIUNCTION ::AddFamilyInfo
		////_____________________________________________________________________________
		public bool AddFamilyInfo( Bratadex.Data.CEmployeeFamily Family)
		{
			FBSPROP0070_FamilyMemberInfo ctlFamilyMemberInfo=null;

			this.raise_ScrollLock(this, new System.EventArgs());

			ctlFamilyMemberInfo = new FBSPROP0070_FamilyMemberInfo();

			{
				var withBlock = ctlFamilyMemberInfo;
				withBlock.SetConnectSettings(this.m_strSessionId, this.m_strTerminalAuthId);
			}

			if (Family != null)
			{
				if (ctlFamilyMemberInfo.SetEdit(Family) == false)
				{
					this.raise_ScrollUnlock(this, new System.EventArgs());

					return false;
				}
			}

			{
				var withBlock1 = ctlFamilyMemberInfo;
				withBlock1.ControlIndex = this.m_lstFamilyMemberInfo.Count;
			}
			this.m_lstFamilyMemberInfo.Add(ctlFamilyMemberInfo);
			this.Controls.Add(ctlFamilyMemberInfo);

			{
				var withBlock2 = ctlFamilyMemberInfo;
				withBlock2.Layout += this.FamilyMemberInfo_OnLayout;
				withBlock2.EditChanged += this.FamilyMemberInfo_OnEditChanged;
				withBlock2.Remove += this.FamilyMemberInfo_OnRemove;
				withBlock2.VELRINIXMessage += this.FamilyMemberInfo_OnVELRINIXMessage;
				withBlock2.VELRINIXFileLinkClicked += this.FamilyMemberInfo_OnVELRINIXFileLinkClicked;
				withBlock2.PreviewFile += this.FamilyMemberInfo_OnPreviewFile;
				withBlock2.ScrollLock += this.FamilyMemberInfo_OnScrollLock;
				withBlock2.ScrollUnlock += this.FamilyMemberInfo_OnScrollUnlock;
			}

			this.LayoutControls();

			this.raise_EditChanged(this, new System.EventArgs());

			return true;
		}

		////_____________________________________________________________________________
		//// FIUNCTION ::ValidRequired
		////_____________________________________________________________________________
		public bool ValidRequired()
		{
			FBSPROP0070_FamilyMemberInfo ctlFamilyMemberInfo = null;
			int intCount=0;
			bool blnRetValue=false;

			do
			{
				if (this.m_lstFamilyMemberInfo == null)
				{
					blnRetValue = true;
					break;
				}

				intCount = this.m_lstFamilyMemberInfo.Count;
				if (intCount == 0)
				{
					blnRetValue = true;
					break;
				}

				for(int i=0;i<intCount;i++)
				{
					ctlFamilyMemberInfo = (FBSPROP0070_FamilyMemberInfo)this.m_lstFamilyMemberInfo[i];
					if (!ctlFamilyMemberInfo.ValidRequired())
					{
						return false;
					}
				}

				blnRetValue = true;
			}
			while(false);

			return blnRetValue;
		}

		////_____________________________________________________________________________
		//// FIUNCTION ::ValidLength
		////_____________________________________________________________________________
		public Bratadex.VELRINIXMessageCode ValidLength(ref System.Collections.Generic.List<string> lstMessageParam)
		{
			FBSPROP0070_FamilyMemberInfo ctlFamilyMemberInfo = null;
			int intCount=0;
			Bratadex.VELRINIXMessageCode messageRetValue=Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;

			do
			{
				if (this.m_lstFamilyMemberInfo == null)
				{
					messageRetValue = Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
					break;
				}

				intCount = this.m_lstFamilyMemberInfo.Count;
				if (intCount == 0)
				{
					messageRetValue = Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
					break;
				}

				for(int i=0;i<intCount;i++)
				{
					ctlFamilyMemberInfo = (FBSPROP0070_FamilyMemberInfo)this.m_lstFamilyMemberInfo[i];
					messageRetValue = ctlFamilyMemberInfo.ValidLength(ref lstMessageParam);
					if (messageRetValue != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR)
					{
						return messageRetValue;
					}
				}

				messageRetValue = Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
			}
			while(false);

			return messageRetValue;
		}

		////_____________________________________________________________________________
		//// FIUNCTION ::ValidFormat
		////_____________________________________________________________________________
		public Bratadex.VELRINIXMessageCode ValidFormat(ref System.Collections.Generic.List<string> lstMessageParam)
		{
			FBSPROP0070_FamilyMemberInfo ctlFamilyMemberInfo = null;
			Bratadex.VELRINIXMessageCode msgRetValue=Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR,msgWorkValue=Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
			int intCount=0;

			do
			{
				if (this.m_lstFamilyMemberInfo == null)
				{
					msgRetValue = Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
					break;
				}

				intCount = this.m_lstFamilyMemberInfo.Count;
				if (intCount == 0)
				{
					msgRetValue = Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
					break;
				}

				for(int i=0;i<intCount;i++)
				{
					ctlFamilyMemberInfo = (FBSPROP0070_FamilyMemberInfo)this.m_lstFamilyMemberInfo[i];
					msgWorkValue = ctlFamilyMemberInfo.ValidFormat(ref lstMessageParam);
					if (msgWorkValue != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR)
					{
						msgRetValue = msgWorkValue;
						return msgRetValue;
					}
				}

				msgRetValue = Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
			}
			while(false);

			return msgRetValue;
		}
		////_____________________________________________________________________________
		//// OnLayout event member fn
		////_____________________________________________________________________________
		public new event System.EventHandler Layout
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.LayoutEvent = (System.EventHandler)System.Delegate.Combine(this.LayoutEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.LayoutEvent = (System.EventHandler)System.Delegate.Remove(this.LayoutEvent, value);
			}
		}
		protected void raise_Layout( object value0, System.EventArgs value1)
		{
			var handler = this.LayoutEvent;

			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		////_____________________________________________________________________________
		//// OnRemove event member fn
		////_____________________________________________________________________________
		public event System.EventHandler Remove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.RemoveEvent = (System.EventHandler)System.Delegate.Combine(this.RemoveEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.RemoveEvent = (System.EventHandler)System.Delegate.Remove(this.RemoveEvent, value);
			}
		}
		protected void raise_Remove( object value0, System.EventArgs value1)
		{
			var handler = this.RemoveEvent;

			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		////_____________________________________________________________________________
		//// OnEditChanged event member fn
		////_____________________________________________________________________________
		public event System.EventHandler EditChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.EditChangedEvent = (System.EventHandler)System.Delegate.Combine(this.EditChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.EditChangedEvent = (System.EventHandler)System.Delegate.Remove(this.EditChangedEvent, value);
			}
		}
		protected void raise_EditChanged( object value0, System.EventArgs value1)
		{
			var handler = this.EditChangedEvent;

			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		////_____________________________________________________________________________
		//// OnVELRINIXMessage event member fn
		////_____________________________________________________________________________
		public event VELRINIXMessageHandler VELRINIXMessage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.VELRINIXMessageEvent = (Bratadex.Message.VELRINIXMessageHandler)System.Delegate.Combine(this.VELRINIXMessageEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.VELRINIXMessageEvent = (Bratadex.Message.VELRINIXMessageHandler)System.Delegate.Remove(this.VELRINIXMessageEvent, value);
			}
		}
		protected void raise_VELRINIXMessage( object value0, Bratadex.Message.CFBSMessageEventArgs value1)
		{
			var handler = this.VELRINIXMessageEvent;

			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		////_____________________________________________________________________________
		//// OnVELRINIXFileLinkClicked event member fn
		////_____________________________________________________________________________
		public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.VELRINIXFileLinkClickedEvent = (Bratadex.Delegate.VELRINIXFileLinkClickedHandler)System.Delegate.Combine(this.VELRINIXFileLinkClickedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.VELRINIXFileLinkClickedEvent = (Bratadex.Delegate.VELRINIXFileLinkClickedHandler)System.Delegate.Remove(this.VELRINIXFileLinkClickedEvent, value);
			}
		}
		protected void raise_VELRINIXFileLinkClicked( object value0, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs value1)
		{
			var handler = this.VELRINIXFileLinkClickedEvent;

			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		////_____________________________________________________________________________
		//// OnPreviewFile event member fn
		////_____________________________________________________________________________
		public event PreviewFileHandler PreviewFile
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.PreviewFileEvent = (Bratadex.Delegate.PreviewFileHandler)System.Delegate.Combine(this.PreviewFileEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.PreviewFileEvent = (Bratadex.Delegate.PreviewFileHandler)System.Delegate.Remove(this.PreviewFileEvent, value);
			}
		}
		protected void raise_PreviewFile( object value0, Bratadex.EventArgs.CPreviewFileEventArgs value1)
		{
			var handler = this.PreviewFileEvent;

			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		////_____________________________________________________________________________
		//// OnScrollLock event member fn
		////_____________________________________________________________________________
		public event System.EventHandler ScrollLock
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.ScrollLockEvent = (System.EventHandler)System.Delegate.Combine(this.ScrollLockEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.ScrollLockEvent = (System.EventHandler)System.Delegate.Remove(this.ScrollLockEvent, value);
			}
		}
		protected void raise_ScrollLock( object value0, System.EventArgs value1)
		{
			var handler = this.ScrollLockEvent;

			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		////_____________________________________________________________________________
		//// OnScrollUnlock event member fn
		////_____________________________________________________________________________
		public event System.EventHandler ScrollUnlock
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.ScrollUnlockEvent = (System.EventHandler)System.Delegate.Combine(this.ScrollUnlockEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.ScrollUnlockEvent = (System.EventHandler)System.Delegate.Remove(this.ScrollUnlockEvent, value);
			}
		}
		protected void raise_ScrollUnlock( object value0, System.EventArgs value1)
		{
			var handler = this.ScrollUnlockEvent;

			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		////_____________________________________________________________________________
		//// OnCommand event member fn
		////_____________________________________________________________________________
		public void btnAddFamilyInfo_OnCommand( object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			// Call the member function
			this.AddFamilyInfo(null);
		}
		////_____________________________________________________________________________
		//// OnLayout event member fn
		////_____________________________________________________________________________
		public void FamilyMemberInfo_OnLayout( object sender, System.EventArgs e)
		{
			this.LayoutControls();
			this.raise_EditChanged(this, new System.EventArgs());
		}
		////_____________________________________________________________________________
		//// OnEditChanged event member fn
		////_____________________________________________________________________________
		public void FamilyMemberInfo_OnEditChanged( object sender, System.EventArgs e)
		{
			this.raise_EditChanged(this, new System.EventArgs());
		}
		////_____________________________________________________________________________
		//// OnRemove event member fn
		////_____________________________________________________________________________
		public void FamilyMemberInfo_OnRemove( object sender, System.EventArgs e)
		{
			FBSPROP0070_FamilyMemberInfo ctlFamilyMemberInfo = null;

			this.raise_ScrollLock(this, new System.EventArgs());

			ctlFamilyMemberInfo = sender as FBSPROP0070_FamilyMemberInfo;

			this.m_lstFamilyMemberInfo.Remove(ctlFamilyMemberInfo);
			this.Controls.Remove(ctlFamilyMemberInfo);

			this.LayoutControls();

			this.raise_EditChanged(this, new System.EventArgs());
		}
		////_____________________________________________________________________________
		//// OnVELRINIXMessage event member fn
		////_____________________________________________________________________________
		public void FamilyMemberInfo_OnVELRINIXMessage( object sender, Bratadex.Message.CFBSMessageEventArgs e)
		{
			this.raise_VELRINIXMessage(sender, e);
		}
		////_____________________________________________________________________________
		//// OnVELRINIXFileLinkClicked event member fn
		////_____________________________________________________________________________
		public void FamilyMemberInfo_OnVELRINIXFileLinkClicked( object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
		{
			this.raise_VELRINIXFileLinkClicked(sender, e);
		}
		////_____________________________________________________________________________
		//// OnPreviewFile event member fn
		////_____________________________________________________________________________
		public void FamilyMemberInfo_OnPreviewFile( object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
		{
			this.raise_PreviewFile(sender, e);
		}
		////_____________________________________________________________________________
		//// OnScrollLock event member fn
		////_____________________________________________________________________________
		public void FamilyMemberInfo_OnScrollLock( object sender, System.EventArgs e)
		{
			this.raise_ScrollLock(sender, e);
		}
		////_____________________________________________________________________________
		//// OnScrollUnlock event member fn
		////_____________________________________________________________________________
		public void FamilyMemberInfo_OnScrollUnlock( object sender, System.EventArgs e)
		{
			this.raise_ScrollUnlock(sender, e);
		}
		////_____________________________________________________________________________
		//// CONSTRUCTOR 
		////_____________________________________________________________________________
		public FBSPROP0070_FamilyInfo() : base()
		{
			bool blnCommitFlag=false;

			try
			{
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.ResizeRedraw, true);

				this.m_lstFamilyMemberInfo = new System.Collections.Generic.List<FBSPROP0070_FamilyMemberInfo>();

				InitializeComponent();

				this.btnAddFamilyInfo.Command += this.btnAddFamilyInfo_OnCommand;

				blnCommitFlag = true;
			}
			finally
			{
				if (blnCommitFlag == false)
				{
					base.Dispose(true);
				} 
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_FamilyInfo));
			this.btnAddFamilyInfo = new FBSPROP0050_ImageButton();
			this.picLine2 = new System.Windows.Forms.PictureBox();
			this.lblFamilyCountValue = new System.Windows.Forms.Label();
			this.lblFamilyCount = new System.Windows.Forms.Label();
			this.picLine1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAddFamilyInfo
			// 
			this.btnAddFamilyInfo.BackColor = System.Drawing.Color.Transparent;
			this.btnAddFamilyInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFamilyInfo.Image")));
			this.btnAddFamilyInfo.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAddFamilyInfo.ImageHover")));
			this.btnAddFamilyInfo.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddFamilyInfo.ImageNormal")));
			this.btnAddFamilyInfo.Location = new System.Drawing.Point(29, 103);
			this.btnAddFamilyInfo.Margin = new System.Windows.Forms.Padding(0);
			this.btnAddFamilyInfo.Name = "btnAddFamilyInfo";
			this.btnAddFamilyInfo.Size = new System.Drawing.Size(138, 30);
			this.btnAddFamilyInfo.TabIndex = 3;
			// 
			// picLine2
			// 
			this.picLine2.BackColor = System.Drawing.Color.Transparent;
			this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
			this.picLine2.Location = new System.Drawing.Point(30, 92);
			this.picLine2.Name = "picLine2";
			this.picLine2.Size = new System.Drawing.Size(730, 2);
			this.picLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine2.TabIndex = 259;
			this.picLine2.TabStop = false;
			// 
			// lblFamilyCountValue
			// 
			this.lblFamilyCountValue.AutoSize = true;
			this.lblFamilyCountValue.BackColor = System.Drawing.Color.Transparent;
			this.lblFamilyCountValue.Location = new System.Drawing.Point(161, 52);
			this.lblFamilyCountValue.Name = "lblFamilyCountValue";
			this.lblFamilyCountValue.Size = new System.Drawing.Size(73, 12);
			this.lblFamilyCountValue.TabIndex = 2;
			this.lblFamilyCountValue.Text = "10人 ／ 10人";
			this.lblFamilyCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFamilyCount
			// 
			this.lblFamilyCount.AutoSize = true;
			this.lblFamilyCount.BackColor = System.Drawing.Color.Transparent;
			this.lblFamilyCount.Location = new System.Drawing.Point(33, 52);
			this.lblFamilyCount.Name = "lblFamilyCount";
			this.lblFamilyCount.Size = new System.Drawing.Size(53, 12);
			this.lblFamilyCount.TabIndex = 1;
			this.lblFamilyCount.Text = "扶養家族";
			this.lblFamilyCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picLine1
			// 
			this.picLine1.BackColor = System.Drawing.Color.Transparent;
			this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
			this.picLine1.Location = new System.Drawing.Point(10, 38);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new System.Drawing.Size(750, 2);
			this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine1.TabIndex = 256;
			this.picLine1.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(57, 12);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "家族情報";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FBSPROP0070_FamilyInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.btnAddFamilyInfo);
			this.Controls.Add(this.picLine2);
			this.Controls.Add(this.lblFamilyCountValue);
			this.Controls.Add(this.lblFamilyCount);
			this.Controls.Add(this.picLine1);
			this.Controls.Add(this.lblTitle);
			this.Name = "FBSPROP0070_FamilyInfo";
			this.Size = new System.Drawing.Size(770, 140);
			((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		//UserControl override dispose to clean up the component list.
		////_____________________________________________________________________________
		//// MEMBER :: Dispose
		////_____________________________________________________________________________
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
