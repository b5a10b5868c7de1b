using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// Confirming the tag input screen, and picking tags from the tag select screen.
    /// </summary>
    public unsafe partial class VELRINIXTagInputForm : VELRINIXExForm
    {
        /// <summary>
        /// Takes the typed tags and closes with the confirm flag. On an upload, the check box
        /// "don't set tags on each upload" is kept in the widget settings.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            this.m_sTags = this.txtTag.Text.Trim();
            if (MODE_UPLOAD == this.m_iMode && null != this.m_p_cWidgetSettings)
            {
                this.m_p_cWidgetSettings->UploadFlg = this.chkNoDialog.Checked ? '2' : '1';
                this.m_p_cWidgetSettings->TagInputSetting = this.chkNoDialog.Checked ? '0' : '1';
                VELRINIXCommon.saveWidgetSettings(this.m_p_cWidgetSettings);
            }
            this.m_bExecFlg = true;
            this.closeSelf(false);
        }

        /// <summary>Opens the tag select screen over this one; its chosen tags are added to the text.</summary>
        private void openTagSelectForm()
        {
            if (null != this.m_p_cTagSelectScreen)
            {
                this.m_p_cTagSelectScreen.activateSelf();
                return;
            }
            this.m_p_cTagSelectScreen = new VELRINIXTagSelectForm();
            this.m_p_cTagSelectScreen.setLocation(new Point(this.Location.X + (this.Width - this.m_p_cTagSelectScreen.Width) / 2, this.Location.Y + (this.Height - this.m_p_cTagSelectScreen.Height) / 2));
            this.m_p_cTagSelectScreen.setLoginData(this.m_p_cLoginData);
            this.m_p_cTagSelectScreen.setConnectSettings(this.m_p_cConnectSettings);
            this.m_p_cTagSelectScreen.setForceLogout(this.m_p_bForceLogout);
            this.m_p_cTagSelectScreen.setSelectTagList(NativeMemory.New<TagList>());
            this.m_p_cTagSelectScreen.FormClosed += new FormClosedEventHandler(this.closedTagSelectForm);
            this.m_p_cTagSelectScreen.showSelf();
        }

        private void closedTagSelectForm(object sender, FormClosedEventArgs e)
        {
            VELRINIXTagSelectForm screen = this.m_p_cTagSelectScreen;
            this.m_p_cTagSelectScreen = null;
            if (this.IsDisposed || null == screen)
            {
                return;
            }
            if (screen.isAdded())
            {
                foreach (string sTag in screen.getSelectedTags())
                {
                    string sText = this.txtTag.Text.Trim();
                    if (Array.IndexOf(sText.Split(','), sTag) < 0)
                    {
                        this.txtTag.Text = (0 == sText.Length) ? sTag : sText + "," + sTag;
                    }
                }
            }
            screen.Dispose();
            this.showSelf();
            this.activateSelf();
        }
    }
}
