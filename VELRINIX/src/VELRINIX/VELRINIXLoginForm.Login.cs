using System;
using System.ComponentModel;
using System.Windows.Forms;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
	public partial class VELRINIXLoginForm
	{
		/// <summary>
		/// Logs in with the typed id and password. A failure is thrown as its numeric code, which
		/// bwLogin_RunWorkerCompleted reads back; on success the id and password are kept for the
		/// automatic login of the next start.
		/// </summary>
		private unsafe void bwLogin_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bw = (BackgroundWorker)sender;
			if (bw.CancellationPending) {
				e.Cancel = true;
				return;
			}
			string strLoginId = (string)this.Invoke(new Func<string>(() => this.txtLoginId.Text));
			string strLoginPass = (string)this.Invoke(new Func<string>(() => this.txtLoginPass.Text));
			int iRet = FIL.login(this.m_p_cLoginData, strLoginId, strLoginPass, null, null, out this.m_iAccountRemainingTime, out this.m_iAccountReleaseTime);
			if (0 != iRet) {
				throw new Exception(Convert.ToString(iRet));
			}
			FIL.saveLoginSettings(this.m_p_cLoginSettings, strLoginId, strLoginPass);
			if (bw.CancellationPending) {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The IPv6 settings check before the login; there is nothing on this machine to check
		/// beyond a cancellation, so the login follows.
		/// </summary>
		private void bwCheckIpv6Settings_DoWork(object sender, DoWorkEventArgs e)
		{
			if (((BackgroundWorker)sender).CancellationPending) {
				e.Cancel = true;
			}
		}

		private void lnkForgot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.launchIe(CInterface.Domain, null, null, null, null);
		}

		private void lnkRegist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.launchIe(CInterface.Domain, null, null, null, null);
		}

		/// <summary>Shows the western line's login page in the acting form; this form waits hidden.</summary>
		private unsafe void showWestLineActing(string strLoginId, string strLoginPass)
		{
			if (null == this.m_urlListData) {
				this.m_urlListData = new UrlListData();
			}
			VELRINIXActingForm cActingForm;
			fixed (char* pUrl = CInterface.Domain ?? string.Empty) {
				cActingForm = new VELRINIXActingForm(pUrl, this.m_urlListData, this.m_bIsOemPlanStorageOnly, this.m_p_cLoginData,
					strLoginId, strLoginPass, this.succeededAuth4WestLine, this.showSelf);
			}
			cActingForm.Show();
			this.hideSelf();
		}
	}
}
