/*
 * Stores an application context, connection settings and a title, and Create subscribes
 * SystemEvents_PowerModeChanged to the system's power-mode event. Create returns false and
 * subscribes nothing when the context is null.
 */
using System.Windows.Forms;

public partial class CAfxPcSleep
{

    #region フィールド

    private System.Windows.Forms.ApplicationContext m_ac;

    private ConnectSettings connectSettings;

    private string title;

    #endregion

    #region コンストラクタ

    public CAfxPcSleep()
    {
    }

    #endregion

    #region パブリック・メソッド

    public void SetApplicationContext(ApplicationContext ac)
    {

        m_ac = ac;

    }

    public bool Create(System.Windows.Forms.ApplicationContext ac)
    {

        if (ac == null)
        {
            return false;
        }

        SetApplicationContext(ac);

        // SystemEvents.PowerModeChanged is a static event, so this instance stays referenced until
        // the handler is removed.
        Microsoft.Win32.SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
        return true;

    }

    public void setConnectSettings(ref ConnectSettings settings)
    {

        connectSettings = settings;

    }

    public void setTitle(string title)
    {

        this.title = title;

    }

    #endregion

}
