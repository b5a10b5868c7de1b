/*
 * Dispatches to one of four sync-related child forms chosen by the form id, then stays hidden as
 * their back form. Show1 records the id, a file data pointer and the form to return to, centres
 * this borderless form over that form and shows it. The Shown handler reads the id and kind from
 * the file data, opens the matching child with this form as its back reference and hides itself.
 * Any other id closes it. Closing it closes the sync folder forms and refreshes the main form.
 */
namespace VELRINIX
{
	using Bratadex.Form;
	using VELRINIX.Sync;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public class FBSPROM0000 : VELRINIXExForm
	{
		private int m_nFormId;

		/// <summary>
		/// Only overwritten when Show1 gets a non-null pointer, so a later call with null keeps the
		/// earlier one. Form_Shown reads the id and kind through it.
		/// </summary>
		private unsafe FileData* m_p_cFileData;

		private VELRINIXExForm m_frmBackTo;

		private UpdateType m_eUpdateType;

		private string m_strFileId;

		private string m_strFolderName;

		private object m_objItem;

		private bool m_bIsOemPlanStorageOnly;

		private Container components;

		public FBSPROM0000()
		{
			bool flag = false;
			try
			{
				this.InitializeComponent();
				this.m_eUpdateType = UpdateType.None;
				this.m_objItem = null;
				flag = true;
			}
			finally
			{
				// flag is still false only when the try threw, and the base form is then disposed
				// before the exception leaves the constructor.
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool UpdateSyncFolderList()
		{
			// The as-cast yields null when no folder list form is open, and nothing is updated in
			// that case.
			VELRINIXFolderListForm form = Module1.GetOpenForm(typeof(VELRINIXFolderListForm)) as VELRINIXFolderListForm;
			if (form == null)
			{
				return false;
			}
			form.updateSyncFolderList();
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Show1(int iFormId, FileData* p_cFileData, VELRINIXExForm frmBackTo)
		{
			if (frmBackTo != null)
			{
				this.m_frmBackTo = frmBackTo;
			}
			this.m_nFormId = iFormId;
			if (p_cFileData != null)
			{
				this.m_p_cFileData = p_cFileData;
			}
			if (frmBackTo != null)
			{
				if (!frmBackTo.IsDisposed)
				{
					Size size2 = this.Size;
					Point location = frmBackTo.Location;
					Size size = frmBackTo.Size;
					// Centres over the back form. For example, with the back form at X 100 and 800
					// wide and this form 850 wide, X = 100 + (800 - 850) / 2 = 75.
					Point point = new Point(frmBackTo.Location.X + ((size.Width - size2.Width) / 2), location.Y + ((size.Height - size2.Height) / 2));
					this.Location = point;
					this.setLocation(point);
				}
			}
			base.Show();
			return true;
		}

		public void activateSelf()
		{
			Module1.RefreshMainForm();
			// Forms are tried in this order, and the chain stops at the first visible one. Only
			// when none is open and this form is not yet disposed does it close, which runs
			// Form_Closed.
			if (!this.SyncFormActivate(typeof(FBSPROM0101)) && (!this.SyncFormActivate(typeof(FBSPROM0111)) && (!this.SyncFormActivate(typeof(FBSPROM0140)) && (!this.SyncFormActivate(typeof(FBSPROM0110)) && (!this.SyncFormActivate(typeof(FBSPROM0120)) && (!this.SyncFormActivate(typeof(FBSPROM0100)) && (!this.SyncFormActivate(typeof(FBSPROM0130)) && !this.IsDisposed)))))))
			{
				this.Close();
			}
		}

		public int FormId
		{
			get
			{
				return this.m_nFormId;
			}
			set
			{
				this.m_nFormId = value;
			}
		}

		public UpdateType UpdateType
		{
			get
			{
				return this.m_eUpdateType;
			}
			set
			{
				this.m_eUpdateType = value;
			}
		}

		public string FileId
		{
			get
			{
				return this.m_strFileId;
			}
			set
			{
				this.m_strFileId = value;
			}
		}

		public string FolderName
		{
			get
			{
				return this.m_strFolderName;
			}
			set
			{
				this.m_strFolderName = value;
			}
		}

		public object Item
		{
			get
			{
				return this.m_objItem;
			}
			set
			{
				this.m_objItem = value;
			}
		}

		public void setIsOemPlanStorageOnly([In, MarshalAs(UnmanagedType.U1)] bool isOemPlanStorageOnly)
		{
			this.m_bIsOemPlanStorageOnly = isOemPlanStorageOnly;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool SyncFormActivate([In] Type typForm)
		{
			Form form;
			form = Module1.GetOpenForm(typForm);
			if (form != null && !form.IsDisposed && form.Visible)
			{
				form.Activate();
				return true;
			}
			return false;
		}

		private void InitializeComponent()
		{
			ComponentResourceManager manager = new ComponentResourceManager(typeof(FBSPROM0000));
			this.SuspendLayout();
			this.AutoScaleMode = AutoScaleMode.None;
			base.BackColor = Color.WhiteSmoke;
			base.ClientSize = new Size(850, 0x237);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "FBSPROM0000";
			base.ShowIcon = true;
			base.FormClosed += new FormClosedEventHandler(this.Form_Closed);
			base.Shown += new EventHandler(this.Form_Shown);
			this.ResumeLayout(false);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([In, MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.components != null)
					{
						this.components.Dispose();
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

		private void Form_Closed(object sender, FormClosedEventArgs e)
		{
			CSyncFolderFormManager manager = new CSyncFolderFormManager();
			manager.CloseAll();
			Module1.RefreshMainForm();
		}

		private unsafe void Form_Shown(object sender, EventArgs e)
		{
			bool flag = false;
			string item = null;
			if (this.m_p_cFileData != null)
			{
				item = new string(Module1.GetFileDataId(this.m_p_cFileData));
				// Only FBSPROM0130 uses flag, which is true only when the kind character is '0'.
				// Without file data, item stays null and flag false.
				flag = Module1.GetFileDataKind(this.m_p_cFileData) == '0';
			}
			// FormId 0x53 gives case 0 (FBSPROM0100), 0x54 case 1, 0x55 case 2 and 0x56 case 3.
			// Any other id, such as 0x57 giving 4, falls through to Close.
			switch ((this.m_nFormId - 0x53))
			{
				case 0:
				{
					FBSPROM0100 form5 = new FBSPROM0100();
					form5.updateIsOemPlanStorageOnly(this.m_bIsOemPlanStorageOnly);
					form5.Show1(this);
					// The child keeps this form as its back form, so this one is hidden rather
					// than closed and stays available to activateSelf.
					this.Hide();
					return;
				}
				case 1:
				{
					FBSPROM0110 form = new FBSPROM0110();
					form.Show1(item, this);
					this.Hide();
					return;
				}
				case 2:
				{
					FBSPROM0120 form2 = new FBSPROM0120();
					form2.Show1(item, this);
					this.Hide();
					return;
				}
				case 3:
				{
					FBSPROM0130 form3 = new FBSPROM0130();
					form3.Show1(item, flag, this);
					this.Hide();
					return;
				}
			}
			this.Close();
		}
	}
}
