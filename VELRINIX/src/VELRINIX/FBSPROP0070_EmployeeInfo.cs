/*
 * Hosts an FBSPROP0070_SelfInfo control above an FBSPROP0070_FamilyInfo control in one
 * auto-scrolling panel, and keeps the second control's Top equal to the first control's Bottom
 * whenever the first lays out. Events from both children are re-raised as this control's own
 * events. A single scroll-lock flag is set and cleared by either child's events, and while it is
 * set ScrollToControl keeps the current scroll position. The data calls (SetConnectSettings,
 * SetEdit, GetEdit and the Valid* checks) go to si and then fi, and return at the first failure.
 * SetEdit shows fi only when the employee is being inserted.
 */
#define DEBUG

using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace VELRINIX
{
	/// <summary>
	/// FBSPROP0070_EmployeeInfo の概要の説明です。
	/// </summary>
public class FBSPROP0070_EmployeeInfo : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Created in InitializeComponent at (0,0) with size 770x450; fi starts at Top 450, directly
	/// below it.
	/// </summary>
	FBSPROP0070_SelfInfo si;
	FBSPROP0070_FamilyInfo fi;

	/// <summary>
	/// 必要なデザイナ変数です。
	/// </summary>
	private System.ComponentModel.Container components;

	/// <summary>
	/// Stored by SetConnectSettings and handed on unchanged to both children.
	/// </summary>
	private string m_strSessionId;
	private string m_strTerminalAuthId;

	
	/// <summary>
	/// Shared by both children: either one's ScrollLock sets it, and either one's ScrollUnlock or a
	/// relayed Layout clears it, so one child can clear a lock taken by the other.
	/// </summary>
	private bool m_bScrollLock = false;

	/// <summary>
	/// The returned point becomes the new AutoScrollPosition, which WinForms expresses as negative
	/// offsets. Negating the current scroll values therefore leaves the view where it is. For
	/// example, VerticalScroll.Value 120 returns (0,-120), so focusing a control does not jump the
	/// panel.
	/// </summary>
	protected override System.Drawing.Point ScrollToControl(Control ctrlActive)
		{
			if (m_bScrollLock)
			{
				// These Debug.WriteLine calls are compiled in because DEBUG is defined at the top
				// of the file.
				Debug.WriteLine("### not allowed auto scorll.");
				Point ptScroll = new System.Drawing.Point(
					-this.HorizontalScroll.Value,
					-this.VerticalScroll.Value);
				return ptScroll;
			}
			else
			{
				Debug.WriteLine("### allowed auto scorll.");
				return base.ScrollToControl(ctrlActive);
			}	
		}



	public FBSPROP0070_EmployeeInfo()
	{
		// Stays true unless every step below completes; if any step throws, the finally block
		// disposes the half-built control before the exception propagates.
		bool bDisposeFlag = true;

		try
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);	//Dock=Fillなら不要

			// Must run before the subscriptions below because it is what creates si and fi;
			// subscribing earlier would dereference null fields.
			InitializeComponent();

			si.Layout += new EventHandler(this.SelfInfo_OnLayout);
			si.EmailConfirmationPasteKeyPressed += new EventHandler(this.SelfInfo_OnEmailConfirmationPasteKeyPressed);
			si.EditChanged += new EventHandler(this.SelfInfo_OnEditChanged);
			si.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(this.SelfInfo_OnVELRINIXMessage);
			si.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(this.SelfInfo_OnVELRINIXFileLinkClicked);
			si.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(this.SelfInfo_OnPreviewFile);
			si.ScrollLock += new EventHandler(this.SelfInfo_OnScrollLock);
			si.ScrollUnlock += new EventHandler(this.SelfInfo_OnScrollUnlock);

			fi.Layout += new EventHandler(this.FamilyInfo_OnLayout);
			fi.EditChanged += new EventHandler(this.FamilyInfo_OnEditChanged);
			fi.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(this.FamilyInfo_OnVELRINIXMessage);
			fi.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(this.FamilyInfo_OnVELRINIXFileLinkClicked);
			fi.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(this.FamilyInfo_OnPreviewFile);
			fi.ScrollLock += new EventHandler(this.FamilyInfo_OnScrollLock);
			fi.ScrollUnlock += new EventHandler(this.FamilyInfo_OnScrollUnlock);
			
			// Runs after all handlers are attached, so any Layout event raised here already
			// reaches SelfInfo_OnLayout and positions fi.
			si.Expand();
			fi.LayoutControls();

			bDisposeFlag = false;
		}
		finally
		{
			if (bDisposeFlag)
			{
				//コンストラクター内で失敗した
				base.Dispose(true);
			}
		}
	}

	/// <summary> 
	/// 使用されているリソースに後処理を実行します。
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Designer components are released only on explicit disposal; the finally ensures
		// base.Dispose runs even if that release throws.
		if( disposing )
		{
			try
			{
				if(components != null){
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}
		else
		{
			base.Dispose( disposing );
		}
	}

	#region Windows フォーム デザイナで生成されたコード 
	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.fi = new FBSPROP0070_FamilyInfo();
		this.si = new FBSPROP0070_SelfInfo();
		this.SuspendLayout();
		// 
		// si
		// 
		this.si.BackColor = System.Drawing.Color.Transparent;
		this.si.Location = new System.Drawing.Point(0, 0);
		this.si.MyNumber = null;
		this.si.Name = "si";
		this.si.NewMyNumber = "";
		this.si.Size = new System.Drawing.Size(770, 450);
		this.si.TabIndex = 0;

		// 
		// fi
		// 
		this.fi.BackColor = System.Drawing.Color.Transparent;
		this.fi.Location = new System.Drawing.Point(0, 450);
		this.fi.Name = "fi";
		this.fi.Size = new System.Drawing.Size(770, 140);
		this.fi.TabIndex = 1;

		// 
		// FBSPROP0070_EmployeeInfo
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoScroll = true;
		this.BackColor = System.Drawing.Color.White;
		this.Controls.Add(this.si);
		this.Controls.Add(this.fi);
		this.Name = "FBSPROP0070_EmployeeInfo";
		this.Size = new System.Drawing.Size(701, 477);
		this.ResumeLayout(false);

	}
	#endregion


	#region 公開メソッド

	/// <summary>
	/// Hides Control.Layout; raised with this as sender after either child reports a layout.
	/// </summary>
	public new event EventHandler Layout;

	public event EventHandler EditChanged;


	public event EventHandler EmailConfirmationPasteKeyPressed;


	/// <summary>
	/// This event and the two below are relayed with the child's original sender, whereas
	/// EditChanged and Layout use this as sender.
	/// </summary>
	public event Bratadex.Message.VELRINIXMessageHandler VELRINIXMessage;

	public event Bratadex.Delegate.VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

	public event Bratadex.Delegate.PreviewFileHandler PreviewFile;


	
	/// <summary>
	/// Layoutイベントが通知された時点で有効。
	/// これから表示しようとしているコントロールの位置から残りのコントロールの
	/// 位置を再計算する必要がある場合にイベントハンドラーの中から呼び出す。
	/// Scroll先の再計算はしない。
	/// </summary>
	public void SelfInfo_OnLayout(Object sender, EventArgs e)
	{
		// Moves fi to si.Bottom, so if si grows to 520 pixels tall fi moves to Top 520. It then
		// re-raises Layout and clears the scroll lock so later focus changes scroll normally
		// again.
		Debug.WriteLine(String.Format("### {0}", "void __clrcall VELRINIX::FBSPROP0070_EmployeeInfo::SelfInfo_OnLayout(class System::Object ^,class System::EventArgs ^)"));

			//
			//どうしてもDockだと自動計算してくれないのでSelfInfoの下に
			//配置させる
			//
			fi.Top = si.Bottom;

			//Layoutの再通知
			if (Layout != null)
			{
				// Raised only after fi has been moved, so listeners see final child positions.
				Layout(this, new EventArgs());
			}

		//Scrollロック解除
		m_bScrollLock = false;
	}

	public void SelfInfo_OnEmailConfirmationPasteKeyPressed(Object sender, EventArgs e)
	{
		if (EmailConfirmationPasteKeyPressed != null)
		{
			EmailConfirmationPasteKeyPressed(this, new EventArgs());
		}
	}
	public void SelfInfo_OnEditChanged(Object sender, EventArgs e)
	{
		if (EditChanged != null)
		{
			EditChanged(this, new EventArgs());
		}
	}
	public void SelfInfo_OnVELRINIXMessage(Object sender, Bratadex.Message.CFBSMessageEventArgs e)
	{
		if (VELRINIXMessage != null)
		{
			VELRINIXMessage(sender, e);
		}
	}

	public void SelfInfo_OnVELRINIXFileLinkClicked(Object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
	{
		if (VELRINIXFileLinkClicked != null)
		{
			VELRINIXFileLinkClicked(sender, e);
		}
	}

	public void SelfInfo_OnPreviewFile(Object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
	{
		if (PreviewFile != null)
		{
			PreviewFile(sender, e);
		}
	}

	/// <summary>
	/// Set before a child rearranges itself, so the focus changes that follow do not auto-scroll
	/// the panel.
	/// </summary>
	public void SelfInfo_OnScrollLock(Object sender, EventArgs e)
	{
		//Scrollロック
		m_bScrollLock = true;
	}

	public void SelfInfo_OnScrollUnlock(Object sender, EventArgs e)
	{
		//Scrollロック解除
		m_bScrollLock = false;
	}	
	
	public void FamilyInfo_OnLayout(Object sender, EventArgs e)
	{
		// Nothing is repositioned here because fi is the lower control; it only relays Layout and
		// clears the scroll lock.
		Debug.WriteLine(String.Format("### {0}", "void __clrcall VELRINIX::FBSPROP0070_EmployeeInfo::FamilyInfo_OnLayout(class System::Object ^,class System::EventArgs ^)"));

		//
		//Layoutの再通知
		//
		if (Layout != null)
		{
			Layout(this, new EventArgs());
		}

		//Scrollロック解除
		m_bScrollLock = false;
	}

	public void FamilyInfo_OnEditChanged(Object sender, EventArgs e)
	{
		if (EditChanged != null)
		{
			EditChanged(this, new EventArgs());
		}
	}

	public void FamilyInfo_OnVELRINIXMessage(Object sender, Bratadex.Message.CFBSMessageEventArgs e)
	{
		if (VELRINIXMessage != null)
		{
			VELRINIXMessage(sender, e);
		}
	}
	
	public void FamilyInfo_OnVELRINIXFileLinkClicked(Object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
	{
		if (VELRINIXFileLinkClicked != null)
		{
			VELRINIXFileLinkClicked(sender, e);
		}
	}

	public void FamilyInfo_OnPreviewFile(Object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
	{
		if (PreviewFile != null)
		{
			PreviewFile(sender, e);
		}
	}

	public void FamilyInfo_OnScrollLock(Object sender, EventArgs e)
	{
		//Scrollロック
		m_bScrollLock = true;
	}

	public void FamilyInfo_OnScrollUnlock(Object sender, EventArgs e)
	{
		//Scrollロック解除
		m_bScrollLock = false;
	}	


	/// <summary>
	/// A null or empty session id returns false before anything is stored; the terminal auth id is
	/// not checked. If si rejects the settings, fi is not configured, although the fields already
	/// hold the new values.
	/// </summary>
	public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
	{
		if (string.IsNullOrEmpty(strSessionId))
		{
			return false;
		}

		m_strSessionId = strSessionId;
		m_strTerminalAuthId = strTerminalAuthId;

		if (!si.SetConnectSettings(m_strSessionId, m_strTerminalAuthId))
		{
			return false;
		}

        if (!fi.SetConnectSettings(m_strSessionId, m_strTerminalAuthId))
        {
			return false;
		}

		return true;
	}


	/// <summary>
	/// Returns false for null. fi is made visible and loaded only when ControlType is CTRL_INSERT;
	/// for any other type it is hidden and SetEdit is not called on it.
	/// </summary>
	public bool SetEdit(Bratadex.Data.CEmployee Employee)
	{
		if (Employee == null)
		{
			return false;
		}

		if (!si.SetEdit(Employee))
		{
			return false;
		}

		if (Employee.ControlType == Bratadex.Data.EEmpControlType.CTRL_INSERT)
		{
			fi.Visible = true;
			if (!fi.SetEdit(Employee))
			{
				return false;
			}			
		}
		else
		{
			fi.Visible = false;
		}

		return true;
	}


	/// <summary>
	/// Copies the edited values back into the caller's Employee object, si first and then fi, and
	/// calls fi whether or not it is visible.
	/// </summary>
	public bool GetEdit(Bratadex.Data.CEmployee Employee)
	{
		if (Employee == null)
		{
			return false;
		}

		if (!si.GetEdit(Employee))
		{
			return false;
		}

		if (!fi.GetEdit(Employee))
		{
			return false;
		}

		return true;
	}


	/// <summary>
	/// Same order as the other checks: si then fi, stopping at the first section that reports a
	/// missing required value.
	/// </summary>
	public bool ValidRequired()
	{
		/* 必須入力チェック */
		if (!si.ValidRequired())
		{
			return false;
		}
		if (!fi.ValidRequired())
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Both sections share lstMessageParam; the first non-zero code wins and fi is only checked
	/// when si returns VELRINIX_NO_ERROR.
	/// </summary>
	public Bratadex.VELRINIXMessageCode ValidLength(ref List<String> lstMessageParam)
	{
		Bratadex.VELRINIXMessageCode code;

		/* ValidLength */
		code = si.ValidLength(ref lstMessageParam);
		if (code != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR)
		{
			return code;
		}

		/* ValidLength */
		code = fi.ValidLength(ref lstMessageParam);
		if (code != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR)
		{
			return code;
		}

		return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
	}

	/// <summary>
	/// Mirrors ValidLength: si and fi append to the same lstMessageParam, and fi is checked only
	/// when si returns VELRINIX_NO_ERROR.
	/// </summary>
	public Bratadex.VELRINIXMessageCode ValidFormat(ref List<String> lstMessageParam)
	{
		Bratadex.VELRINIXMessageCode code;

		/* ValidFormat */
		code = si.ValidFormat(ref lstMessageParam);
		if (code != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR)
		{
			return code;
		}

		/* ValidFormat */
		code = fi.ValidFormat(ref lstMessageParam);
		if (code != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR)
		{
			return code;
		}

		return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
	}

	#endregion
}
}
