namespace VELRINIX
{
	/// <summary>
	/// The settings bridge VELRINIXCompDiffOnBackupSettingForm calls (it was native): the diff upload
	/// and diff delete choices of the backup settings, saved with them.
	/// </summary>
	internal static unsafe class fbscli
	{
		/// <summary>1 while existing backup settings are being changed (not the first setup).</summary>
		public static int fbscli_is_modify_synchronization_mode(BackupSettings* p_cBackupSettings)
		{
			return (p_cBackupSettings->Initialized && !p_cBackupSettings->isEmptyData()) ? 1 : 0;
		}

		public static void fbscli_set_diff_upload_flg(BackupSettings* p_cBackupSettings, bool bServerFileExistsCheckFlg)
		{
			Module1.setServerFileExistsCheckFlg(p_cBackupSettings, bServerFileExistsCheckFlg);
		}

		public static void fbscli_set_diff_delete_flg(BackupSettings* p_cBackupSettings, bool bIsUseDiffDelete)
		{
			p_cBackupSettings->DiffDeleteFlg = bIsUseDiffDelete;
		}

		public static void fbscli_set_diff_delete_timing(BackupSettings* p_cBackupSettings, bool bIsDiffDeleteMonthly)
		{
			p_cBackupSettings->DiffDeleteMonthly = bIsDiffDeleteMonthly;
		}

		/// <summary>Marks the settings as changed and saves them.</summary>
		public static int fbscli_set_home_config_modify_flag(BackupSettings* p_cBackupSettings)
		{
			p_cBackupSettings->HomeConfigModified = true;
			return Module1.saveBackupSettings(p_cBackupSettings);
		}
	}

	/// <summary>Message texts the native bridge named (Messages.txt).</summary>
	internal static unsafe class FBSMSGDEF
	{
		public static string VELRINIX_MSG_SETTING_BACKUP_DIFF_UPLOAD_CHANGE { get { return new string(Module1.getMessage(1204)); } }
	}
}
