/*
 * Shows a family section: a title, a divider, a count label and a vertical stack of per-member
 * child controls built from an employee's family list. SetConnectSettings stores the session and
 * terminal ids and pushes them into the members already present, and AddFamilyInfo hands the
 * stored ids to each member it creates, so members only get ids set before they are added. SetEdit
 * clears the stack and adds one member per family. After every change, LayoutControls restacks and
 * renumbers the members, sets the count and height, and raises this control's Layout event. Each
 * member's Layout event triggers a relayout, and its message, file-link and preview events are
 * re-raised from this control unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using Bratadex;
using Bratadex.Data;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Ctrl;
using Bratadex.Message;
using Bratadex.EventArgs;
using Bratadex.Delegate;

namespace VELRINIX
{
	public class FBSPROP0060_FamilyInfo : System.Windows.Forms.UserControl
	{
		public FBSPROP0060_FamilyInfo() : base()
		{
			// If any step below throws, ok stays false and the finally disposes the base control
			// before the exception propagates, so a half-built control is not left behind.
			bool ok = false;
			try
			{
				this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
				this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
				this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);

				//注意: InitializeComponent() 呼び出しは、'フォームデザイナ' に必要です。
				m_lstFamilyMemberInfo = new System.Collections.Generic.List<FBSPROP0060_FamilyMemberInfo>();
				// The member list is created before InitializeComponent, so it exists before any
				// public method can be called.
				InitializeComponent();
				ok = true;
			}
			finally
			{
				if (!ok) base.Dispose(true);
			}
		}
		// ///////////////////////////////////////////////////////////////////////

		private System.Windows.Forms.Label lblFamilyCountValue;
		private System.Windows.Forms.Label lblFamilyCount;
		private System.Windows.Forms.PictureBox picLine1;
		private System.Windows.Forms.Label lblTitle;
		// ///////////////////////////////////////////////////////////////////////

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// With disposing true, the designer container is disposed first and the base is
			// disposed even if that throws; with false, only the base is disposed.
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						if (components != null)
						{
							components.Dispose();
						}
					}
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

		private System.ComponentModel.Container components = null;

		// メモ : 以下のプロシージャは、Windows フォーム デザイナで必要です。
		// Windows フォーム デザイナを使って変更してください。 
		// コード エディタは使用しないでください。
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0060_FamilyInfo));
			this.lblFamilyCountValue = new System.Windows.Forms.Label();
			this.lblFamilyCount = new System.Windows.Forms.Label();
			this.picLine1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
			this.SuspendLayout();
			//
			//lblFamilyCountValue
			//
			this.lblFamilyCountValue.AutoSize = true;
			this.lblFamilyCountValue.BackColor = System.Drawing.Color.White;
			this.lblFamilyCountValue.Location = new System.Drawing.Point(176, 48);
			this.lblFamilyCountValue.Name = "lblFamilyCountValue";
			this.lblFamilyCountValue.Size = new System.Drawing.Size(41, 12);
			this.lblFamilyCountValue.TabIndex = 79;
			this.lblFamilyCountValue.Text = "１００人";
			this.lblFamilyCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblFamilyCount
			//
			this.lblFamilyCount.BackColor = System.Drawing.Color.White;
			this.lblFamilyCount.Location = new System.Drawing.Point(27, 48);
			this.lblFamilyCount.Name = "lblFamilyCount";
			this.lblFamilyCount.Size = new System.Drawing.Size(94, 14);
			this.lblFamilyCount.TabIndex = 78;
			this.lblFamilyCount.Text = "扶養家族";
			this.lblFamilyCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//picLine1
			//
			this.picLine1.Image = (System.Drawing.Image)(resources.GetObject("picLine1.Image"));
			this.picLine1.Location = new System.Drawing.Point(16, 32);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new System.Drawing.Size(750, 2);
			this.picLine1.TabIndex = 77;
			this.picLine1.TabStop = false;
			//
			//lblTitle
			//
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(16, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(57, 14);
			this.lblTitle.TabIndex = 76;
			this.lblTitle.Text = "家族情報";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//FBSPROP0060_FamilyInfo
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblFamilyCountValue);
			this.Controls.Add(this.lblFamilyCount);
			this.Controls.Add(this.picLine1);
			this.Controls.Add(this.lblTitle);
			this.Name = "FBSPROP0060_FamilyInfo";
			this.Size = new System.Drawing.Size(780, 380);
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
			this.ResumeLayout(false);
		}

		// ///////////////////////////////////////////////////////////////////////

		private List<FBSPROP0060_FamilyMemberInfo> m_lstFamilyMemberInfo = null;
		/// <summary>
		/// The session id and terminal id stay null until SetConnectSettings succeeds;
		/// AddFamilyInfo passes them, null or not, to every member it creates.
		/// </summary>
		private string m_strSessionId = null;
		private string m_strTerminalAuthId = null;

		/// <summary>
		/// Returns false and changes nothing when the session id is null or empty. Otherwise it
		/// stores both ids, accepting the terminal id even when it is null, forwards them to each
		/// current member and returns true. The members' own return values are not checked.
		/// </summary>
		public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
		{
			bool bRet = false;
			FBSPROP0060_FamilyMemberInfo FamilyMemberInfo = null;
			int i = 0;
			
			int iCount = 0;
			//セッションIDが無い場合
			if (string.IsNullOrEmpty(strSessionId))
			{
				//戻り値を設定
				bRet = false;
			}
			else
			{
				//セッションIDを保持
				m_strSessionId = strSessionId;

				//管理者様端末IDを保持
				m_strTerminalAuthId = strTerminalAuthId;

				if (m_lstFamilyMemberInfo != null)
				{
					//一覧の件数を取得
					iCount = m_lstFamilyMemberInfo.Count;
					//家族情報一覧の件数分繰り返す
					for (i = 0; i < iCount; i++)
					{
						//家族情報を取得
						FamilyMemberInfo = m_lstFamilyMemberInfo[i];
						//家族情報に接続情報をセット
						FamilyMemberInfo.SetConnectSettings(m_strSessionId, m_strTerminalAuthId);
					}
				}
				//戻り値を設定
				bRet = true;
			}
			return bRet;
		}
		// ///////////////////////////////////////////////////////////////////////
		//　PublicMethod
		/// <summary>
		/// コントロールのレイアウトを行います。
		/// </summary>
		public void LayoutControls()
		{
			// Stacks the members top to bottom starting at the count label's bottom (48 + 14 =
			// 62), with each member's top set to the previous member's bottom. For example, two
			// members 100 px tall sit at 62 and 162, and the height becomes 262 + 20 = 282. Titles
			// are renumbered from 1 on every call, so numbering stays contiguous after a change.
			int i = 0;
			FBSPROP0060_FamilyMemberInfo ctrlFamilyMemberInfo = null;
			
			//最大位置(下端)を取得
			int iBottom = lblFamilyCount.Bottom;

			//家族情報一覧の件数取得
			int iFamilyMemberInfoCnt = m_lstFamilyMemberInfo.Count;
			//家族情報一覧の件数分繰り返す
			for (i = 0; i < iFamilyMemberInfoCnt; i++)
			{
				//家族情報を取得
				ctrlFamilyMemberInfo = m_lstFamilyMemberInfo[i];

				//位置を設定
				ctrlFamilyMemberInfo.Location = new Point(0, iBottom);

				//家族情報のタイトルを設定
				ctrlFamilyMemberInfo.Title = string.Format("家族情報{0}", (i + 1));

				//最大位置を取得
				iBottom = ctrlFamilyMemberInfo.Bottom;
			}

			// Leaves a 20 px bottom margin; with no members the height is 62 + 20 = 82, which
			// replaces the designer's 380.
			this.Height = iBottom + 20;

			//家族数を設定
			this.lblFamilyCountValue.Text = string.Format("{0}人", iFamilyMemberInfoCnt);

			//Layoutイベント
			raise_Layout(this, new System.EventArgs());
		}
		// LayoutControls
		// ///////////////////////////////////////////////////////////////////////
		//　PublicMethod
		/// <summary>
		/// 編集内容を表示する。
		/// </summary>
		/// <param name="Employee">	社員情報 </param>
		public bool SetEdit(CEmployee Employee)
		{
			// A null employee returns false and leaves the current members untouched. Otherwise
			// the stack is rebuilt from scratch, so calling it twice does not duplicate members.
			bool SetEdit = false;
			int i = 0;
			CEmployeeFamily EmployeeFamily = null;
			

			//社員情報がなかった場合はリターン
			if (Employee == null)
			{
				SetEdit = false;
			}
			else
			{
				// A null Families, as an employee with no family is read, counts as none.
				int iCount = (Employee.Families == null) ? 0 : Employee.Families.Count;
				//家族情報一覧のインスタンスを生成
				// The members already shown are taken off the panel and replaced, also by none;
				// the count and height follow.
				foreach (FBSPROP0060_FamilyMemberInfo OldMemberInfo in m_lstFamilyMemberInfo)
				{
					// Handlers are detached before Dispose so a removed member can no longer
					// trigger a relayout or forward events through this control.
					OldMemberInfo.Layout -= FamilyMemberInfo_OnLayout;
					OldMemberInfo.VELRINIXMessage -= FamilyMemberInfo_OnVELRINIXMessage;
					OldMemberInfo.VELRINIXFileLinkClicked -= FamilyMemberInfo_OnVELRINIXFileLinkClicked;
					OldMemberInfo.PreviewFile -= FamilyMemberInfo_OnPreviewFile;
					this.Controls.Remove(OldMemberInfo);
					OldMemberInfo.Dispose();
				}
				m_lstFamilyMemberInfo = new System.Collections.Generic.List<FBSPROP0060_FamilyMemberInfo>();
				// Laying out the empty list already shows "0人" and the 82 px height, which is the
				// final state when there are no families.
				LayoutControls();

				//件数分繰り返しコンテンツエリアに追加
				for (i = 0; i < iCount; i++)
				{
					//家族情報取得
					EmployeeFamily = Employee.Families[i];

					//家族情報追加に失敗した場合
					if (! this.AddFamilyInfo(EmployeeFamily))
					{
						//戻り値を設定し終了
						SetEdit = false;
						// Stops at the first family that fails; the members added before it stay
						// on the panel.
						return SetEdit;
					}
				}
				//戻り値を設定
				SetEdit = true;
			}
			return SetEdit;
		}
		// SetEdit


		// ///////////////////////////////////////////////////////////////////////
		//　PublicMethod
		/// <summary>
		/// 家族情報を追加する。
		/// </summary>
		/// <param name="Family">	家族 </param>
		public bool AddFamilyInfo(CEmployeeFamily Family)
		{
			// A null family still adds a blank member, because SetEdit is only skipped. If the
			// member's SetEdit fails, false is returned and the member is never added to the list
			// or the panel. Every successful add relays out all members, so SetEdit with n
			// families runs LayoutControls n + 1 times.
			bool AddFamilyInfo = false;
			FBSPROP0060_FamilyMemberInfo FamilyMemberInfo = null;
			

			//$開発要求 No.370
			//家族コンテンツを作成
			FamilyMemberInfo = new FBSPROP0060_FamilyMemberInfo();

			//作成したコンテンツに接続情報をセット
			FamilyMemberInfo.SetConnectSettings(m_strSessionId, m_strTerminalAuthId);

			//家族情報エリアを作成
			if (Family != null)
			{
				if (! FamilyMemberInfo.SetEdit(Family))
				{
					AddFamilyInfo = false;
					return AddFamilyInfo;
				}
			}

			//$開発要求 No.370
			//家族情報一覧に追加
			this.m_lstFamilyMemberInfo.Add(FamilyMemberInfo);
			//コントロールに追加
			this.Controls.Add(FamilyMemberInfo);
			//イベントを作成
			FamilyMemberInfo.Layout += FamilyMemberInfo_OnLayout;
			FamilyMemberInfo.VELRINIXMessage += FamilyMemberInfo_OnVELRINIXMessage;
			FamilyMemberInfo.VELRINIXFileLinkClicked += FamilyMemberInfo_OnVELRINIXFileLinkClicked;
			FamilyMemberInfo.PreviewFile += FamilyMemberInfo_OnPreviewFile;
			//レイアウトを行う
			LayoutControls();

			//戻り値を設定
			AddFamilyInfo = true;

			return AddFamilyInfo;
		}
		//AddFamilyInfo

		// ///////////////////////////////////////////////////////////////////////
		//　Events

		// Layoutイベント
		public event System.EventHandler Layout;
		/// <summary>
		/// The handler is copied to a local before the null check so it cannot change between check
		/// and call; the while loop always breaks after one pass, so it acts as an if.
		/// </summary>
		protected void raise_Layout(object value0, System.EventArgs value1)
		{
			System.EventHandler wkEventDelegate = null;
			wkEventDelegate = Layout;
			while ((wkEventDelegate != null))
			{
				wkEventDelegate(value0, value1);
				break;
			}
		}
		// VELRINIXMessageイベント
		public event Bratadex.Message.VELRINIXMessageHandler VELRINIXMessage;
		/// <summary>
		/// Uses the same copy, check and single-call pattern as raise_Layout; the other raise
		/// methods follow it too.
		/// </summary>
		protected void raise_VELRINIXMessage(object value0, Bratadex.Message.CFBSMessageEventArgs value1)
		{
			Bratadex.Message.VELRINIXMessageHandler wkEventDelegate = null;
			wkEventDelegate = VELRINIXMessage;
			while ((wkEventDelegate != null))
			{
				wkEventDelegate(value0, value1);
				break;
			}
		}
		// VELRINIXFileLinkClicked
		public event Bratadex.Delegate.VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;
		protected void raise_VELRINIXFileLinkClicked(object value0, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs value1)
		{
			Bratadex.Delegate.VELRINIXFileLinkClickedHandler wkEventDelegate = null;
			wkEventDelegate = VELRINIXFileLinkClicked;
			while ((wkEventDelegate != null))
			{
				wkEventDelegate(value0, value1);
				break;
			}
		}
		// PreviewFileイベント
		public event Bratadex.Delegate.PreviewFileHandler PreviewFile;
		protected void raise_PreviewFile(object value0, Bratadex.EventArgs.CPreviewFileEventArgs value1)
		{
			Bratadex.Delegate.PreviewFileHandler wkEventDelegate = null;
			wkEventDelegate = PreviewFile;
			while ((wkEventDelegate != null))
			{
				wkEventDelegate(value0, value1);
				break;
			}
		}
		// ///////////////////////////////////////////////////////////////////////

		// 家族情報Layoutイベント
		public void FamilyMemberInfo_OnLayout(object sender, System.EventArgs e)
		{
			//レイアウトを行う
			LayoutControls();
		}
		//FamilyMemberInfo_OnLayout

		// 家族情報FBSMessageイベント
		public void FamilyMemberInfo_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e)
		{
			//メッセージをそのまま伝える
			raise_VELRINIXMessage(sender, e);
		}
		//FamilyMemberInfo_OnVELRINIXMessage

		// 家族情報FBSFileLinkClickedイベント
		public void FamilyMemberInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
		{
			//メッセージをそのまま伝える
			raise_VELRINIXFileLinkClicked(sender, e);
		}
		//FamilyMemberInfo_OnVELRINIXFileLinkClicked

		// 家族情報PreviewFileイベント
		public void FamilyMemberInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
		{
			//メッセージをそのまま伝える
			raise_PreviewFile(sender, e);
		}
		//FamilyMemberInfo_OnPreviewFile
	}
	//FBSPROP0060_FamilyInfo
}
//namespace
