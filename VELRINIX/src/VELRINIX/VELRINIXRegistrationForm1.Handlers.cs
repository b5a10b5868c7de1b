using System;

namespace VELRINIX
{
	public partial class VELRINIXRegistrationForm1
	{
		/// <summary>
		/// Shows the service's notes for new members; the continue button waits for the agreement.
		/// </summary>
		protected void VELRINIXRegistrationForm1_Shown(System.Object sender, System.EventArgs e)
		{
			btnClose.Enabled = chkAgree.Checked;
			wbStatement.Navigate(Bratadex.Http.VELRINIX.CInterface.Domain + "/service/velrinix/attention");
		}
	}
}
