/*
 * Builds the restore point selection screen from a native list of restore points. Next creates the
 * folder selection form, gives it this form's position and every shared setting, shows it and
 * hides this form. When that child closes, this form either closes as well, passing on the child's
 * requested form id, or reappears where the child was. The child is then disposed and the field
 * cleared. The field also keeps at most one child alive at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// 復元設定画面（復元ポイントの選択）。選んだ日時で復元先フォルダの選択画面
	/// （VELRINIXRestoreSettings3Form）へ進む。
	/// </summary>
	public partial class VELRINIXRestoreSettings2Form : VELRINIXExForm
	{
		private VELRINIXLabel label1;
		private VELRINIXLabel lblFromFile;
		private ComboBox cmbRestorePoint;
		private VELRINIXImageButton btnNext;
		private VELRINIXImageButton btnPrev;
		private System.ComponentModel.Container components = null;

		private string m_p_sFromFileId;
		private string m_p_sFromFilePath;
		private char m_chFolderFlg;
		private VELRINIXRestoreSettings3Form m_p_cRestoreSettings3Form;

		public unsafe VELRINIXRestoreSettings2Form(string p_sFromFileId, string p_sFromFilePath, char chFolderFlg, RestorePointList* p_cRestorePointList)
		{
			try
			{
				InitializeComponent();
				this.m_iFormGroup = 1;
				this.m_p_sFromFileId = p_sFromFileId;
				this.m_p_sFromFilePath = p_sFromFilePath;
				this.m_chFolderFlg = chFolderFlg;
				this.m_p_cRestoreSettings3Form = null;
				this.lblFromFile.Text = p_sFromFilePath;
				// The null test sits in the loop condition, so a null list just leaves the combo
				// box empty; each item pointer is read as a zero-terminated UTF-16 string.
				for (int i = 0; null != p_cRestorePointList && i < p_cRestorePointList->m_cItems.m_nCount; i++)
				{
					this.cmbRestorePoint.Items.Add(new string((char*)p_cRestorePointList->m_cItems.Get(i)));
				}
				// With no restore points nothing is selected, and Next then passes a null
				// SelectedItem as the target date.
				if (0 < this.cmbRestorePoint.Items.Count)
				{
					this.cmbRestorePoint.SelectedIndex = 0;
				}
				this.btnNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
				this.btnNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
				this.btnPrev.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				this.btnPrev.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
				this.btnNext.Image = this.btnNext.ImageNormal;
				this.btnPrev.Image = this.btnPrev.ImageNormal;
			}
			catch (Exception)
			{
				// Disposes the partly built form before rethrowing, because the caller never
				// receives an instance it could dispose.
				base.Dispose(true);
				throw;
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new VELRINIXLabel();
			this.lblFromFile = new VELRINIXLabel();
			this.cmbRestorePoint = new ComboBox();
			this.btnNext = new VELRINIXImageButton();
			this.btnPrev = new VELRINIXImageButton();
			this.SuspendLayout();
			this.label1.BackColor = Color.White;
			this.label1.BorderStyle = BorderStyle.None;
			this.label1.Font = new Font("MS UI Gothic", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(128)));
			this.label1.Location = new Point(94, 117);
			this.label1.ReadOnly = true;
			this.label1.Size = new Size(480, 14);
			this.label1.TabStop = false;
			this.label1.Text = "復元する日時を選択してください。";
			this.lblFromFile.BackColor = Color.White;
			this.lblFromFile.BorderStyle = BorderStyle.None;
			this.lblFromFile.Location = new Point(94, 147);
			this.lblFromFile.ReadOnly = true;
			this.lblFromFile.Size = new Size(490, 19);
			this.lblFromFile.TabStop = false;
			this.cmbRestorePoint.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbRestorePoint.Location = new Point(94, 180);
			this.cmbRestorePoint.Name = "cmbRestorePoint";
			this.cmbRestorePoint.Size = new Size(300, 20);
			this.btnNext.BackColor = Color.Transparent;
			this.btnNext.FlatStyle = FlatStyle.Flat;
			this.btnNext.FlatAppearance.BorderSize = 0;
			this.btnNext.Location = new Point(476, 273);
			this.btnNext.Size = new Size(138, 43);
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.btnPrev.BackColor = Color.Transparent;
			this.btnPrev.FlatStyle = FlatStyle.Flat;
			this.btnPrev.FlatAppearance.BorderSize = 0;
			this.btnPrev.Location = new Point(64, 273);
			this.btnPrev.Size = new Size(138, 43);
			this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
			this.BackColor = Color.FromArgb(238, 238, 238);
			this.ClientSize = new Size(678, 420);
			this.Controls.AddRange(new Control[] { this.btnPrev, this.btnNext, this.cmbRestorePoint, this.lblFromFile, this.label1 });
			this.Name = "VELRINIXRestoreSettings2Form";
			this.ShowIcon = true;
			this.FormClosed += new FormClosedEventHandler(this.VELRINIXRestoreSettings2Form_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
			closeSelf(false);
		}

		private unsafe void btnNext_Click(object sender, EventArgs e)
		{
			// A second press while a child exists does nothing, so only one folder selection form
			// can be open from this screen.
			if (null != this.m_p_cRestoreSettings3Form)
			{
				return;
			}
			this.m_p_cRestoreSettings3Form = new VELRINIXRestoreSettings3Form(this.m_p_sFromFileId, this.m_p_sFromFilePath, this.m_chFolderFlg, (string)this.cmbRestorePoint.SelectedItem);
			this.m_p_cRestoreSettings3Form.FormClosed += new FormClosedEventHandler(this.closedRestoreSettings3Form);
			// The child receives this form's position and all shared settings before showSelf;
			// this form hides only after the child has been shown.
			this.m_p_cRestoreSettings3Form.setLocation(this.Location);
			this.m_p_cRestoreSettings3Form.setLoginData(this.m_p_cLoginData);
			this.m_p_cRestoreSettings3Form.setBackupSettings(this.m_p_cBackupSettings);
			this.m_p_cRestoreSettings3Form.setWidgetSettings(this.m_p_cWidgetSettings);
			this.m_p_cRestoreSettings3Form.setNoticeSettings(this.m_p_cNoticeSettings);
			this.m_p_cRestoreSettings3Form.setConnectSettings(this.m_p_cConnectSettings);
			this.m_p_cRestoreSettings3Form.setActiveTime(this.m_p_cActiveTime);
			this.m_p_cRestoreSettings3Form.setClientData(this.m_p_cClientData);
			this.m_p_cRestoreSettings3Form.setForceLogout(this.m_p_bForceLogout);
			this.m_p_cRestoreSettings3Form.setBackupHistoryList(this.m_p_cBackupHistoryList);
			this.m_p_cRestoreSettings3Form.setRestoreHistoryList(this.m_p_cRestoreHistoryList);
			this.m_p_cRestoreSettings3Form.setBackupManagement(this.m_p_cBackupManagement);
			this.m_p_cRestoreSettings3Form.setRestoreManagement(this.m_p_cRestoreManagement);
			this.m_p_cRestoreSettings3Form.showSelf();
			hideSelf();
		}

		private void closedRestoreSettings3Form(object sender, FormClosedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Copies the child's position back, so a window moved on the next screen keeps its
			// place when this one reappears or closes.
			this.Location = this.m_p_cRestoreSettings3Form.Location;
			// 復元を始めたか、画面の切り替えを指示されたら親も閉じる
			if (this.m_p_cRestoreSettings3Form.getParentClose())
			{
				closeSelf(true, this.m_p_cRestoreSettings3Form.getOpenFormId());
			}
			else
			{
				showSelf();
			}
			// closeSelf raises this form's FormClosed, which already disposes the child and clears the field.
			if (null != this.m_p_cRestoreSettings3Form)
			{
				this.m_p_cRestoreSettings3Form.Dispose();
				this.m_p_cRestoreSettings3Form = null;
			}
		}

		private void VELRINIXRestoreSettings2Form_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (null != this.m_p_cRestoreSettings3Form)
			{
				// Unhooks the handler before disposing, so closedRestoreSettings3Form cannot run
				// for the child while this form is closing.
				this.m_p_cRestoreSettings3Form.FormClosed -= new FormClosedEventHandler(this.closedRestoreSettings3Form);
				this.m_p_cRestoreSettings3Form.Dispose();
				this.m_p_cRestoreSettings3Form = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && null != components)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
