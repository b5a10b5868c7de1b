/*
 * Load pushes the saved server file check and diff delete flags through their change methods and
 * mirrors the monthly flag onto the two timing radio buttons; checkBackupExec reports false when
 * no backup management object is set.
 */
using System;

namespace VELRINIX
{
	public partial class VELRINIXCompDiffOnBackupSettingForm
	{
		/// <summary>Shows the saved diff upload / diff delete choices.</summary>
		private unsafe void VELRINIXCompDiffOnBackupSettingForm_Load(object sender, EventArgs e)
		{
			changeServerFileExistsCheckFlg(Module1.getServerFileExistsCheckFlg(this.m_p_cBackupSettings));
			changeIsUseDiffDelete(this.m_p_cBackupSettings->DiffDeleteFlg);
			m_bIsDiffDeleteMonthly = this.m_p_cBackupSettings->DiffDeleteMonthly;
			rdoDiffDeleteTimingMonthly.Checked = m_bIsDiffDeleteMonthly;
			rdoDiffDeleteTimingEveryBackup.Checked = !m_bIsDiffDeleteMonthly;
		}

		private bool checkBackupExec()
		{
			return (null != m_p_cBackupManagement) && m_p_cBackupManagement.checkBackupExec();
		}
	}
}
