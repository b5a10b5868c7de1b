/*
 * Shows and toggles the notice switch and the notification-mail switch, reading the mail state
 * from NativeSettingsStore each time it is drawn. Load sets the notice switch from the native
 * notice settings and then calls dispNotifyMailState. The toggle handler and the return from the
 * mail settings screen call that method again to redraw. m_bIsEnableMail holds the state last
 * shown, and the toggle stores its inverse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXNoticeSettingsForm
    {
        /// <summary>Shows the notice switch and the notification-mail switch and state as saved.</summary>
        private unsafe void VELRINIXNoticeSettingsForm_Load(object sender, EventArgs e)
        {
            // A null m_p_cNoticeSettings counts as off, so the switch shows the off image instead
            // of reading through the pointer.
            m_bNoticeFlg = (null != m_p_cNoticeSettings) && m_p_cNoticeSettings->NoticeFlg;
            this.btnNoticeOnOff.Image = switchImage(m_bNoticeFlg);
            dispNotifyMailState();
        }

        private static Bitmap switchImage(bool bOn)
        {
            // The flag picks one of two resource names, and each call decodes a new Bitmap from
            // that manifest stream.
            return new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(bOn ? "imgSwitchOnOffOn.png" : "imgSwitchOnOffOff.png"));
        }

        /// <summary>The mail switch, and whether a sending server has been set.</summary>
        private unsafe void dispNotifyMailState()
        {
            NotifyMailSettings* p = NativeSettingsStore.LoadNotifyMailSettings();
            m_bIsEnableMail = p->Enabled;
            // Configured only means that Host holds at least one character. Port, user and
            // addresses are not checked.
            bool bConfigured = 0 < new string(p->Host).Length;
            // The struct is freed right after the two values are copied out, so nothing below
            // reads p.
            NativeMemory.Free(p);
            this.btnNotifyMailOnOff.Image = switchImage(m_bIsEnableMail);
            this.labelNotifyMailPreferenceStatus.Text = bConfigured ? "設定済み" : "未設定";
        }

        /// <summary>Turns the notification mail on or off and keeps the choice.</summary>
        private unsafe void btnNotifyMailOnOff_Click(object sender, EventArgs e)
        {
            NotifyMailSettings* p = NativeSettingsStore.LoadNotifyMailSettings();
            // Only Enabled changes, and every other field is written back as loaded. The new value
            // is the inverse of the state last shown.
            p->Enabled = !m_bIsEnableMail;
            int iRet = NativeSettingsStore.SaveNotifyMailSettings(p);
            NativeMemory.Free(p);
            // On a failed save the screen is not redrawn, so the switch still shows the old state.
            if (0 != iRet)
            {
                VELRINIXCommon.displayError("設定を保存できませんでした。");
                return;
            }
            dispNotifyMailState();
        }

        /// <summary>Back from the mail settings: this screen shows again with the new state.</summary>
        private void closedNotifyMailSettingForm(object sender, FormClosedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            VELRINIXNotifyMailSettingForm cForm = this.notifyMailSettingForm;
            // The field is cleared first, and cForm keeps the form for the reads below. It is
            // disposed last, after its location, close request and form id have been taken.
            this.notifyMailSettingForm = null;
            m_pointLocation = cForm.getLocation();
            if (cForm.getParentClose())
            {
                closeSelf(true, cForm.getOpenFormId());
            }
            else
            {
                dispNotifyMailState();
                showSelf();
            }
            cForm.Dispose();
        }
    }
}
