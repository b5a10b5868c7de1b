using System.ComponentModel;

using VELRINIX;


namespace Bratadex.VELRINIXBackup
{
	public partial class CBratadexBackup
	{
		/// <summary>
		/// Runs the backup of the target status form on this worker (VELRINIXBackupState2Form.execAutobackup).
		/// </summary>
		public void bwAutobackup_DoWork(object sender, DoWorkEventArgs e)
		{
			((VELRINIXBackupState2Form)this.m_frmTarget).execAutobackup((BackgroundWorker)sender, e);
		}
	}
}
