/*
 * Shows a growing list of related files as rows, each with a link label and a remove button,
 * capped at 50 rows. Rows come from a selection dialog or from AddFile calls and are removed
 * through their remove buttons. Three lists hold the links, the buttons and the file records; one
 * index names the same row in all three, and every add or remove step keeps them in line. After
 * each change the control raises its own events (ScrollLock, AddLink or RemoveLink, Layout) so the
 * host can react, and LayoutControls restacks the rows and resizes the control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.Web;

using Bratadex.VELRINIX;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.Delegate;


namespace VELRINIX
{
	public class FBSPROP0070_RelationFileBox : UserControl
	{
    private ImageList ilRemove;
    private FBSPROP0050_ImageButton btnAddRelationFile;
    private ToolTip ttDisableLink;
    private Control ctrlToolTip;
    private System.ComponentModel.IContainer components;
    private string m_strSessionId;
    private string m_strTerminalAuthId;
    /// <summary>
    /// Row links, in row order. The link at index i belongs to m_lstButton[i] and
    /// m_lstRelationFile[i].
    /// </summary>
    private List<LinkLabel> m_lstLink;
    private List<FBSPROP0050_ImageButton> m_lstButton;
    /// <summary>
    /// File records in the same row order as the links and buttons. RelationFileList hands this
    /// list out by reference.
    /// </summary>
    private List<CEmployeeRelationFile> m_lstRelationFile;
    /// <summary>
    /// Controls whether remove buttons and the add button are shown. It starts true in the
    /// constructor and is changed by SetEditable.
    /// </summary>
    private bool m_bEditable;
    
    /// <summary>
    /// Case-insensitive linear search by file id. An empty id or a missing list gives false.
    /// AddFile uses this to refuse duplicate rows.
    /// </summary>
    public bool ContainsFileId(string strFileId)
		{
      bool bResult;
      CEmployeeRelationFile relationFile = null;
      if (string.IsNullOrEmpty(strFileId))
      {
        bResult = false;
      }
      else if (m_lstRelationFile==null)
      {
        bResult = false;
      }
      else
      {
        bResult = false;
        int nCount = m_lstRelationFile.Count;
        for (int i = 0; i < nCount; i++)
        {
          relationFile = m_lstRelationFile[i];
          if (string.Compare(relationFile.FileId, strFileId, true) == 0)
          {
            bResult = true;
            break;
          }
        }
      }
      return bResult;
		}

		/// <summary>
		/// Turns a stored path into the text shown to the user. A path that does not start with the
		/// security-folder prefix is returned unchanged. A null or empty path gives null. Authority
		/// '0' picks the administrator variant of each mapping, and the login id is put in
		/// parentheses after that folder name. For example, with authority '1',
		/// "//セキュリティフォルダ/a.txt" becomes "//自動バックアップ/a.txt".
		/// </summary>
		public string ComposeClientFilePath(char cLoginDataAuthority,
      string strLoginDataLoginId,
      string strLoginDataAccountId,
      string strFilePath)
		{
			string strClientPath = null;
			string strResult = null;
			if (string.IsNullOrEmpty(strFilePath))
			{
				strResult = null;
			}
			else
			{
				strClientPath = null;
				if (strFilePath.IndexOf("//セキュリティフォルダ") != 0)
				{
					strClientPath = strFilePath;
					strResult = strClientPath;
				}
				else
				{
					// The manual-backup prefix is tested before the general mapping, so those
					// paths keep their own folder names rather than being moved under the
					// automatic-backup root.
					if (strFilePath.IndexOf("//セキュリティフォルダ/【手動バックアップ】") == 0)
					{
						if (cLoginDataAuthority == '0')
						{
							strClientPath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/管理者フォルダ", "//手動バックアップ/管理者フォルダ(" + strLoginDataLoginId + ")");
						}
						else
						{
							strClientPath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ", "//手動バックアップ/利用者フォルダ(" + strLoginDataLoginId + ")");
						}
					}
					else if (strFilePath.IndexOf("//自動バックアップ") != 0)
					{
						if (cLoginDataAuthority == '0')
						{
							strClientPath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ/管理者フォルダ(" + strLoginDataLoginId + ")");
						}
						else
						{
							strClientPath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ");
						}
					}
					strResult = strClientPath;
				}
			}
			return strResult;
		}
    
    /// <summary>
    /// Adds one row only when the path and id are non-empty, fewer than 50 rows exist and the id is
    /// not already present. Otherwise it returns false and adds nothing. It reads the login data
    /// through a raw pointer, which is why the method is unsafe. It places the new controls but
    /// does not arrange them; callers run LayoutControls afterwards.
    /// </summary>
    public unsafe bool AddFile(string strLoginId,
			string strFilePath,
			string strFileIdPath,
			string strFileId,
			string strStorageFolder,
			bool bFolder,
			bool bPreviewSupport)
		{
			LinkLabel llRelationFile;
			FBSPROP0050_ImageButton btnRemove;
			string strOwnerId;
			CEmployeeRelationFile relationFile;
			string strText;
			char cAuthority;
			string strLoginDataLoginId, strLoginDataAccountId, strClientPath;
			strLoginDataLoginId = null;
			strLoginDataAccountId = null;
			strClientPath = null;
			llRelationFile = null;
			String sAdminString = "【管理者ID】";
			strText = null;
			relationFile = null;
			strOwnerId = null;
			btnRemove = null;
			bool bResult;
			if (string.IsNullOrEmpty(strFilePath))
			{
				bResult = false;
			}
			else if (string.IsNullOrEmpty(strFileId))
			{
				bResult = false;
			}
			else if (m_lstRelationFile==null)
			{
				bResult = false;
			}
			else if (m_lstRelationFile.Count >= 50)
			{
				bResult = false;
			}
			else if (ContainsFileId(strFileId))
			{
				bResult = false;
			}
			else
			{
				int nHeight;
				Color colBack, colLink, colActive;
				cAuthority = CParam.m_p_cLoginData->cAuthority;
				strLoginDataLoginId = new string(CParam.m_p_cLoginData->szLoginId);
				strLoginDataAccountId = new string(CParam.m_p_cLoginData->szAccountId);
				strClientPath = ComposeClientFilePath(cAuthority, strLoginDataLoginId, strLoginDataAccountId, strFilePath);
				llRelationFile = new LinkLabel();
				strOwnerId = null;
				strText = strClientPath;
				// Storage folder "2" marks an administrator-owned file. The label then carries the
				// fixed administrator tag instead of a login id.
				if (!string.IsNullOrEmpty(strStorageFolder) && string.Compare(strStorageFolder, "2", true) == 0)
				{
					strOwnerId = sAdminString;
					strText = strOwnerId + ":" + strClientPath;
				}
				else
				{
					if (!string.IsNullOrEmpty(strLoginId))
					{
						strOwnerId = strLoginId;
					}
					else if (!string.IsNullOrEmpty(CParam.LoginId))
					{
						strOwnerId = CParam.LoginId;
					}
					// The owner prefix is skipped when the shown path already starts with that
					// owner text, so the id does not appear twice.
					if (!string.IsNullOrEmpty(strOwnerId) && strText.IndexOf(strOwnerId) != 0)
					{
						strText = strOwnerId + ":" + strClientPath;
					}
				}
				// Long labels are cut to keep the label text bounded. A 1005-character text
				// becomes its first 1000 characters plus "…", which is 1001 characters.
				if (strText.Length > 1000)
				{
					strText = strText.Substring(0, 1000) + "…";
				}
				llRelationFile.Text = strText;
				colActive = Color.Red;
				llRelationFile.ActiveLinkColor = colActive;
				llRelationFile.Cursor = Cursors.Hand;
				llRelationFile.LinkBehavior = LinkBehavior.SystemDefault;
				colLink = Color.FromArgb(12,67,186);
				llRelationFile.LinkColor = colLink;
				llRelationFile.AutoEllipsis = true;
				llRelationFile.AutoSize = false;
				llRelationFile.Width = 250;
				llRelationFile.Height = 22;
				// A row without an id path gets a disabled link that cannot be clicked.
				// UserControl_OnMouseMove shows a tooltip for such links when their text does not
				// fit.
				if (string.IsNullOrEmpty(strFileIdPath))
				{
					llRelationFile.Enabled = false;
				}
				else
				{
					llRelationFile.Enabled = true;
				}
				llRelationFile.LinkClicked += new LinkLabelLinkClickedEventHandler(llRelationFile_OnLinkClicked);
				this.Controls.Add(llRelationFile);
				m_lstLink.Add(llRelationFile);
				btnRemove = new FBSPROP0050_ImageButton();
				colBack = Color.Transparent;
				btnRemove.BackColor = colBack;
				btnRemove.Image = ilRemove.Images[0];
				btnRemove.ImageHover = ilRemove.Images[1];
				btnRemove.ImageNormal = ilRemove.Images[0];
        btnRemove.Visible = m_bEditable;
        btnRemove.Command += new ButtonCommandHandler(btnRemove_OnCommand);
				this.Controls.Add(btnRemove);
				m_lstButton.Add(btnRemove);
				// The height is provisional. LayoutControls recomputes position and height once
				// the caller lays out the rows.
				nHeight = btnRemove.Bottom + 20;
				this.Height = nHeight;
				relationFile = new CEmployeeRelationFile();
				relationFile.LoginId = strOwnerId;
				relationFile.FileId = strFileId;
				relationFile.FilePath = strFilePath;
				relationFile.FileIdPath = strFileIdPath;
				relationFile.Folder = bFolder;
				relationFile.PreviewSupportFile = bPreviewSupport;
				// The record is appended last, after the link and button, so all three lists grow
				// to the same length together.
				m_lstRelationFile.Add(relationFile);
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// Adds a saved record as a new row. It passes a null storage folder, so the administrator
		/// tag is never used here. ScrollLock is raised first. On failure it is matched by
		/// ScrollUnlock; on success AddLink and the layout events follow instead.
		/// </summary>
		public bool AddFile(CEmployeeRelationFile EmployeeRelationFile)
		{
			bool bResult;
			if (EmployeeRelationFile == null)
			{
				bResult = false;
			}
			else
			{
				raise_ScrollLock(this, new System.EventArgs());
				if (!AddFile(EmployeeRelationFile.LoginId, EmployeeRelationFile.FilePath, EmployeeRelationFile.FileIdPath, EmployeeRelationFile.FileId, null, EmployeeRelationFile.Folder, EmployeeRelationFile.PreviewSupportFile))
				{
					raise_ScrollUnlock(this, new System.EventArgs());
					bResult = false;
				}
				else
				{
					raise_AddLink(this, new System.EventArgs());
					LayoutControls(true);
          bResult = true;
				}
			}
			return bResult;
		}

		/// <summary>
		/// Stacks rows top to bottom. Row i's top is link height × i + 10; with 22-pixel links that
		/// gives 10, 32, 54. Links start 50 pixels right of the add button, which is at x 0 and 46
		/// wide, so they start at 96. Each link stretches to 8 pixels short of its remove button,
		/// and the button sits 8 pixels from the right edge.
		/// </summary>
		public void LayoutControls(bool bFireEvent)
		{
			FBSPROP0050_ImageButton btnRemove;
			LinkLabel llRelationFile = null;
			btnRemove = null;
			int nTop, nBottom;
			int nCount = m_lstLink.Count;
			nBottom = 0;
			for (int i = 0; i < nCount; i++)
			{
				llRelationFile = m_lstLink[i];
				nTop = llRelationFile.Height * i + 10;
        llRelationFile.Location = new Point(btnAddRelationFile.Right + 50, nTop);
				btnRemove = m_lstButton[i];
				btnRemove.Left = this.Width - (btnRemove.Width + 8);
				btnRemove.Top = nTop - 10;
				btnRemove.Visible = m_bEditable;
				llRelationFile.Width = btnRemove.Left - llRelationFile.Left - 8;
				nBottom = btnRemove.Bottom;
			}
			// The control is never shorter than the add button plus margin. With the button's
			// bottom at 53, the minimum height is 73.
			this.Height = System.Math.Max(nBottom + 20, btnAddRelationFile.Bottom + 20);
			// Disabling the add button at 50 rows matches the limit that AddFile enforces.
			if (nCount >= 50)
			{
				btnAddRelationFile.Enabled = false;
			}
			else
			{
				btnAddRelationFile.Enabled = true;
			}
			if (bFireEvent)
			{
				raise_Layout(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Fills the caller's list with field-by-field copies of each record, after clearing it.
		/// Later changes to the caller's list or its items do not touch this control's rows. A null
		/// list returns false.
		/// </summary>
		public bool GetEdit(List<CEmployeeRelationFile> lstEmployeeRelationFileList)
		{
			CEmployeeRelationFile copy;
			CEmployeeRelationFile relationFile = null;
			copy = null;
			bool bResult;
			if (lstEmployeeRelationFileList == null)
			{
				bResult = false;
			}
			else
			{
				lstEmployeeRelationFileList.Clear();
				int nCount = m_lstRelationFile.Count;
				for (int i = 0; i < nCount; i++)
				{
					relationFile = m_lstRelationFile[i];
					copy = new CEmployeeRelationFile();
					copy.FileId = relationFile.FileId;
					copy.FilePath = relationFile.FilePath;
					copy.FileIdPath = relationFile.FileIdPath;
					copy.PreviewSupportFile = relationFile.PreviewSupportFile;
					copy.Folder = relationFile.Folder;
					copy.LoginId = relationFile.LoginId;
					lstEmployeeRelationFileList.Add(copy);
				}
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// Applies to existing rows right away. Rows added later read m_bEditable in AddFile and
		/// LayoutControls.
		/// </summary>
		public void SetEditable(bool bEditable)
		{
      FBSPROP0050_ImageButton btnRemove = null;
			m_bEditable = bEditable;
			btnAddRelationFile.Visible = m_bEditable;
			int nCount = m_lstButton.Count;
			for (int i = 0; i < nCount; i++)
			{
				btnRemove = m_lstButton[i];
				btnRemove.Visible = m_bEditable;
			}
		}
		
    public List<CEmployeeRelationFile> RelationFileList
		{
			get
			{
				List<CEmployeeRelationFile> lstResult = m_lstRelationFile;
				return lstResult;
			}
		}

		public string SessionId
		{
			get
			{
				string strResult = m_strSessionId;
				return strResult;
			}
			set
			{
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				string strResult = m_strTerminalAuthId;
				return strResult;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}

		public event EventHandler AddLink;

		protected void raise_AddLink(object sender, System.EventArgs e)
		{
			EventHandler handler = null;
			handler = AddLink;
			if (handler != null)
			{
				handler.Invoke(sender, e);
			}
		}

		public event EventHandler RemoveLink;

		protected void raise_RemoveLink(object sender, System.EventArgs e)
		{
			EventHandler handler = null;
			handler = RemoveLink;
			if (handler != null)
			{
				handler.Invoke(sender, e);
			}
		}

		public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

		protected void raise_VELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
		{
			VELRINIXFileLinkClickedHandler handler = null;
			handler = VELRINIXFileLinkClicked;
			if (handler != null)
			{
				handler.Invoke(sender, e);
			}
		}

		/// <summary>
		/// Declared with new, so it hides the inherited Layout event. Code that subscribes through
		/// this type gets only the event raised by LayoutControls.
		/// </summary>
		public new event EventHandler Layout;

		protected void raise_Layout(object sender, System.EventArgs e)
		{
			EventHandler handler = null;
			handler = Layout;
			if (handler != null)
			{
				handler.Invoke(sender, e);
			}
		}

		public event EventHandler ScrollLock;

		protected void raise_ScrollLock(object sender, System.EventArgs e)
		{
			EventHandler handler = null;
			handler = ScrollLock;
			if (handler != null)
			{
				handler.Invoke(sender, e);
			}
		}

		public event EventHandler ScrollUnlock;

		protected void raise_ScrollUnlock(object sender, System.EventArgs e)
		{
			EventHandler handler = null;
			handler = ScrollUnlock;
			if (handler != null)
			{
				handler.Invoke(sender, e);
			}
		}

		/// <summary>
		/// Hides the parent form, shows the selection dialog at the parent's position, then shows
		/// the parent again. The dialog receives the session values, the current row count and the
		/// live record list. Each selected entry is a string array: path, id, type, preview flag,
		/// id path and storage folder.
		/// </summary>
		public void btnAddRelationFile_OnCommand(Object sender, CButtonCommandEventArgs e)
		{
			string[] arrSelectData;
			VELRINIXExForm frmParent = null;
			FBSPROP0230 frmSelect = null;
			object[] arrSelectDatas = null;
			arrSelectData = null;
		
			string strFileIdPath, strPreview, strFileType, strFileId, strFilePath, strStorageFolder;
			string strLoginId = null;
			strFilePath = null;
			strFileId = null;
			strFileType = null;
			strPreview = null;
			strFileIdPath = null;
			strStorageFolder = null;
			raise_ScrollLock(this, new System.EventArgs());
			frmParent = this.FindForm() as VELRINIXExForm;
			frmParent.Hide();
			frmSelect = new FBSPROP0230();
			frmSelect.Location = frmParent.Location;
			frmSelect.setLocation(frmSelect.Location);
			// The parent form is hidden while the selection dialog is open and is shown again
			// when the dialog closes.
			if (!frmSelect.ShowDialog2(m_strSessionId, m_strTerminalAuthId, m_lstLink.Count, m_lstRelationFile))
			{
				if (frmParent != null && !frmParent.IsDisposed)
				{
					frmParent.Show();
					frmParent.Activate();
				}
				raise_ScrollUnlock(this, new System.EventArgs());
			}
			else
			{
				if (frmParent != null)
				{
					if (!frmParent.IsDisposed)
					{
						frmParent.Show();
						frmParent.Activate();
						arrSelectDatas = frmSelect.GetSelectDatas();
						// An empty selection only releases the scroll lock. No AddLink or layout
						// event is raised.
						if (arrSelectDatas == null || arrSelectDatas.Length < 1)
						{
							raise_ScrollUnlock(this, new System.EventArgs());
						}
						else
						{
							int nCount = arrSelectDatas.Length;
							for (int i = 0; i < nCount; i++)
							{
								arrSelectData = arrSelectDatas[i] as string[];
                strLoginId = CParam.LoginId;
                Boolean bFolder;
                Boolean bPreview;
                strFilePath = arrSelectData[0];
								strFileId = arrSelectData[1];
								strFileType = arrSelectData[2];
								strPreview = arrSelectData[3];
								strFileIdPath = arrSelectData[4];
								strStorageFolder = arrSelectData[5];
								int nResult = 0;
								// A type or preview value that is not a number stops the loop.
								// Rows already added stay in place, but AddLink and layout are not
								// run for them.
								if (!Int32.TryParse(strFileType, out nResult))
								{
									raise_ScrollUnlock(this, new System.EventArgs());
									return;
								}
								int nPreview = 0;
								if (!Int32.TryParse(strPreview, out nPreview))
								{
									raise_ScrollUnlock(this, new System.EventArgs());
									return;
								}
								// Types 1 and 3 are treated as folders; every other type is a
								// file.
								switch (nResult)
								{
									case 1:
									case 3:
										bFolder = true;
										break;
									default:
										bFolder = false;
										break;
								}
								if (nPreview == 0)
								{
                  bPreview = false;
                }
								else
								{
									bPreview = true;
								}
								// The result is ignored. Duplicates or entries past the 50-row
								// limit are simply not added.
								AddFile(strLoginId, strFilePath, strFileIdPath, strFileId, strStorageFolder, 
									bFolder, 
									bPreview);
							}
							raise_AddLink(this, new System.EventArgs());
							LayoutControls(true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Finds the clicked link's index and uses it to fetch the record at the same index. It
		/// then raises VELRINIXFileLinkClicked with that record's path, id, folder flag and preview
		/// flag.
		/// </summary>
		public void llRelationFile_OnLinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
		{
			CEmployeeRelationFile relationFile;
			LinkLabel llRelationFile = null;
			relationFile = null;
			CFBSFileLinkClickedEventArgs args = null;
			llRelationFile = sender as LinkLabel;
			llRelationFile.LinkVisited = true;
			int nIndex = m_lstLink.IndexOf(llRelationFile);
			relationFile = m_lstRelationFile[nIndex];
			args = new CFBSFileLinkClickedEventArgs(relationFile.FilePath, relationFile.FileId, relationFile.Folder, relationFile.PreviewSupportFile);
			raise_VELRINIXFileLinkClicked(sender, args);
		}

		/// <summary>
		/// Takes the row index from the button list and removes the button, link and record at that
		/// index. This keeps the three lists aligned before RemoveLink and the relayout run.
		/// </summary>
		public void btnRemove_OnCommand(Object sender, CButtonCommandEventArgs e)
		{
			FBSPROP0050_ImageButton btnRemove;
			LinkLabel llRelationFile;
			raise_ScrollLock(this, new System.EventArgs());
			btnRemove = sender as FBSPROP0050_ImageButton;
			int nIndex = m_lstButton.IndexOf(btnRemove);
			llRelationFile = m_lstLink[nIndex];
			this.Controls.Remove(btnRemove);
			this.Controls.Remove(llRelationFile);
			m_lstButton.Remove(btnRemove);
			m_lstLink.Remove(llRelationFile);
			m_lstRelationFile.RemoveAt(nIndex);
			raise_RemoveLink(this, new System.EventArgs());
			LayoutControls(true);
		}

		/// <summary>
		/// Each pass raises the remove path's ScrollLock, RemoveLink and Layout events once, so
		/// clearing n rows fires each of them n times.
		/// </summary>
		public void RemoveAllFiles()
		{
			// Every row is taken off as its remove button takes it off.
			while (m_lstButton.Count > 0)
			{
				// Passing the first button each time works because every call shortens m_lstButton
				// by one.
				btnRemove_OnCommand(m_lstButton[0], null);
			}
		}

		/// <summary>
		/// Shows the full text of a disabled link whose measured text is wider than its client
		/// area. ctrlToolTip remembers which link is showing a tooltip, so it is not shown again on
		/// every move. The tooltip is hidden and forgotten once the pointer is over no child
		/// control.
		/// </summary>
		public void UserControl_OnMouseMove(Object sender, MouseEventArgs e)
		{
			Control ctrlChild = null;
			string strText;
			
			ctrlChild = this.GetChildAtPoint(e.Location);
			if (ctrlChild != null)
			{
				// 表示領域を超えているかチェック
				if (!ctrlChild.Enabled
					&& ctrlToolTip == null
					&& ctrlChild.GetType() == typeof(LinkLabel))
				{
					strText = ctrlChild.Text;
					Size szText = TextRenderer.MeasureText(ctrlChild.Text, ctrlChild.Font);
					if (szText.Width > ctrlChild.ClientSize.Width)
					{
						ttDisableLink.Show(strText, ctrlChild, ctrlChild.Width / 2, ctrlChild.Height / 2);
						ctrlToolTip = ctrlChild;
					}
				}
			}
			else
			{
				if (ctrlToolTip != null)
					ttDisableLink.Hide(ctrlToolTip);
				ctrlToolTip = null;
			}
		}
		
    /// <summary>
    /// Creates the three row lists before InitializeComponent and hooks up the add-button and
    /// mouse-move handlers. If any step throws, the finally block disposes the control, since
    /// bInitialized is still false.
    /// </summary>
    public FBSPROP0070_RelationFileBox()
		{
      bool bInitialized = false;
			try
			{
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.ResizeRedraw, true);
        m_bEditable = true;
				m_lstLink = new List<LinkLabel>();
				m_lstButton = new List<FBSPROP0050_ImageButton>();
				m_lstRelationFile = new List<CEmployeeRelationFile>();
        InitializeComponent();
        (this.btnAddRelationFile).Command += new ButtonCommandHandler(btnAddRelationFile_OnCommand);
				this.MouseMove += new MouseEventHandler(UserControl_OnMouseMove);
        bInitialized = true;
      }
			finally
			{
				if (bInitialized == false)
          base.Dispose(true);
			}
		}
		
    private void DisposeComponents()
		{
			IDisposable disposable;
			if (components != null)
			{
        disposable = components;
        if (disposable != null)
        {
          disposable.Dispose();
        }
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = null;
			this.components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_RelationFileBox));
			this.btnAddRelationFile = new FBSPROP0050_ImageButton();
			this.ttDisableLink = new System.Windows.Forms.ToolTip();
			this.ilRemove = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// btnAddRelationFile
			// 
			this.btnAddRelationFile.BackColor = System.Drawing.Color.Transparent;
			this.btnAddRelationFile.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRelationFile.Image")));
			this.btnAddRelationFile.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAddRelationFile.ImageHover")));
			this.btnAddRelationFile.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddRelationFile.ImageNormal")));
			this.btnAddRelationFile.Location = new System.Drawing.Point(0, 29);
			this.btnAddRelationFile.Margin = new System.Windows.Forms.Padding(0);
			this.btnAddRelationFile.Name = "btnAddRelationFile";
			this.btnAddRelationFile.Size = new System.Drawing.Size(46, 24);
			this.btnAddRelationFile.TabIndex = 0;
			this.ilRemove.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilRemove.ImageStream")));
			this.ilRemove.TransparentColor = System.Drawing.Color.Transparent;
			this.ilRemove.Images.SetKeyName(0, "imgBtnRlseRltn.png");
			this.ilRemove.Images.SetKeyName(1, "imgBtnRlseRltnOv.png");
			// 
			// FBSPROP0070_RelationFileBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnAddRelationFile);
			this.Name = "FBSPROP0070_RelationFileBox";
			this.Size = new System.Drawing.Size(269, 54);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// When disposing, this frees the components container, which owns the remove-button image
		/// list. The base disposal runs in the finally block even if that step throws.
		/// </summary>
		protected override void Dispose(bool disposing)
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
        return;
			}
			base.Dispose(false);
		}
	}
}
