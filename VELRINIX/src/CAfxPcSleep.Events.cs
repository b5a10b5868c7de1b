using Microsoft.Win32;

public partial class CAfxPcSleep
{
    /// <summary>Set once the main screen is shown: from then on a suspend ends the application.</summary>
    private bool m_bNotifyToBeSuspended;

    /// <summary>Arms the monitor (the data list screen calls it when it is first shown).</summary>
    public void NotifyToBeSuspended()
    {
        m_bNotifyToBeSuspended = true;
    }

    /// <summary>
    /// A blocked network read would hang after the PC wakes up, so an armed monitor ends the
    /// application's message loop when the PC goes to sleep.
    /// </summary>
    private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
    {
        if (e.Mode != PowerModes.Suspend || !m_bNotifyToBeSuspended || m_ac == null)
        {
            return;
        }
        m_ac.ExitThread();
    }
}
