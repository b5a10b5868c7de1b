using System;
using System.ComponentModel;
using System.Diagnostics;

namespace VELRINIX
{
    public partial class VELRINIXForm
    {
        public unsafe void setLoginData(LoginData* p_cLoginData)
        {
            // The pointer is owned by the application and is never freed by this form.
            m_p_cLoginData = p_cLoginData;
        }

        /// <summary>
        /// Opens the stored URL in the default browser.
        /// </summary>
        private void bwLaunchIe_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            if (string.IsNullOrEmpty(m_p_sIeUrl))
            {
                return;
            }
            try
            {
                Process.Start(m_p_sIeUrl);
            }
            catch (Exception ex)
            {
                // No browser could be started (on Linux: no xdg-open); only logged.
                Debug.WriteLine(ex);
            }
        }
    }
}
