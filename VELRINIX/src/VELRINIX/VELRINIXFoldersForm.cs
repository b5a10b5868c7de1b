/*
 * Shows a waiting image and label while bwFolders, started from the Load handler, runs in the
 * background, then closes itself with a result picked from the worker's outcome. On error, the
 * code carried in the exception message is displayed, and codes 9006, 1132 and 1133 close with
 * closeSelf(true, 5). Any other outcome closes with 10 when backup settings are absent or hold
 * data, and with 19 otherwise.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// VELRINIXFoldersForm ÇÃäTóvÇÃê‡ñæÇ≈Ç∑ÅB
	/// </summary>
	public partial class VELRINIXFoldersForm : VELRINIXExForm
	{
		private System.ComponentModel.BackgroundWorker bwFolders;
		private System.Windows.Forms.PictureBox picRetrieving;
		private System.Windows.Forms.Label lblRetrieving;
		/// <summary>
		/// ïKóvÇ»ÉfÉUÉCÉiÇ≈Ç∑ÅB
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VELRINIXFoldersForm()
		{
			//
			// Windows íHframe Deæéw,fü OfzOsvðXp
			//
			//
			// InitializeComponent() ðÄo µ·éÌÈÄ ¾adãÉñRXgN^R[hÇÁàC
			//
			try {
				InitializeComponent();
			} catch(Exception) {
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// égópÇ≥ÇÍÇƒÇ¢ÇÈÉäÉ\Å[ÉXÇÉNÉäÅ[ÉìÉAÉbÉvÇµÇ‹Ç∑ÅB
		/// </summary>
		private void uninitMemberVariable()
		{
			IDisposable disp;

			if( components != null ){
				disp = components as IDisposable;
				if(disp != null){
					disp.Dispose();
				}
			}
		}

		#region Windows Form ÉfÉUÉCÉiÇ≈ê∂ê¨Ç≥ÇÍÇΩÉRÅ[Éh
		/// <summary>
		/// ÉfÉUÉCÉi ÉTÉ|Å[ÉgÇ…ïKóvÇ»ÉÅÉ\ÉbÉhÇ≈Ç∑ÅBÅiÇ±ÇÃÉÅÉ\ÉbÉhÇÃì‡óeÇ
		/// ÉRÅ[Éhï“èWÉGÉfÉBÉ^Ç≈ïœçXÇÌÇ»Ç¢Ç≈Ç≠ÇæÇ≥Ç¢ÅB
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VELRINIXFoldersForm));
            this.bwFolders = new System.ComponentModel.BackgroundWorker();
            this.picRetrieving = new System.Windows.Forms.PictureBox();
            this.lblRetrieving = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picRetrieving)).BeginInit();
            this.SuspendLayout();
            // 
            // bwFolders
            // 
            this.bwFolders.WorkerReportsProgress = true;
            this.bwFolders.WorkerSupportsCancellation = true;
            this.bwFolders.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFolders_DoWork);
            this.bwFolders.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwFolders_ProgressChanged);
            this.bwFolders.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFolders_RunWorkerCompleted);
            // 
            // picRetrieving
            // 
            this.picRetrieving.Image = ((System.Drawing.Image)(resources.GetObject("picRetrieving.Image")));
            this.picRetrieving.Location = new System.Drawing.Point(305, 140);
            this.picRetrieving.Name = "picRetrieving";
            this.picRetrieving.Size = new System.Drawing.Size(80, 80);
            this.picRetrieving.TabIndex = 1;
            this.picRetrieving.TabStop = false;
            // 
            // lblRetrieving
            // 
            this.lblRetrieving.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblRetrieving.Location = new System.Drawing.Point(305, 250);
            this.lblRetrieving.Name = "lblRetrieving";
            this.lblRetrieving.Size = new System.Drawing.Size(80, 16);
            this.lblRetrieving.TabIndex = 2;
            this.lblRetrieving.Text = "取得中";
            this.lblRetrieving.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VELRINIXFoldersForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.lblRetrieving);
            this.Controls.Add(this.picRetrieving);
            this.Name = "VELRINIXFoldersForm";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.VELRINIXFoldersForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picRetrieving)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		unsafe private void VELRINIXFoldersForm_Load(object sender, System.EventArgs e)
		{
			asyncFolders();
		}
		
		/**
		 * Å°Å°Å°asyncFolders()
		 * ÉXÉåÉbÉhã§óLïœêîé¿çsÉvÉçÉZÉXÇÇ»ÇµÇ‹Ç∑ÅB
		 */
		private void asyncFolders()
		{
			// RunWorkerAsync throws on a busy worker, so a call made while a run is in progress is
			// ignored instead of starting a second run.
			if ( bwFolders.IsBusy )
			{
				// é¿çsíÜÇ»ÇÁÉXÉãÅ[
				return;
			}
			bwFolders.RunWorkerAsync();
		}
		
		/* ÉoÉbÉNÉOÉâÉEÉìÉhâ ï\é¶ÉCÉxÉìÉgÉnÉìÉhÉâ */
		unsafe private void bwFolders_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			if ( this.IsDisposed )
			{
				return;
			}
		}
		
		unsafe private void bwFolders_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			int iRet;

			if ( this.IsDisposed )
			{
				return;
			}

			if ( e.Error != null )
			{
				iRet = Convert.ToInt32(e.Error.Message);

				// The error dialog is skipped only when the code is 9006 and the shared
				// force-logout flag is set; the close below happens either way.
				if((iRet != 9006) || (*this.m_p_bForceLogout != true)){
					VELRINIXCommon.displayError((int)iRet);
				}
				if(iRet == 9006){
					closeSelf(true, 5);
					return;
				}else if(iRet == 1132){
					closeSelf(true, 5);
					return;
				}else if(iRet == 1133){
					closeSelf(true, 5);
					return;
				}
			}
	
			// Errors other than the three codes above also reach this point, so they end with
			// closeSelf(false, 10) or 19, just like a normal run.
			if((this.m_p_cBackupSettings == null) || (this.m_p_cBackupSettings->isEmptyData() == false)) {
				closeSelf(false, 10);
			} else {
				closeSelf(false, 19);
			}
		}
	}
}
