using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXNotifyMailSettingForm
    {
        /// <summary>
        /// メールアドレスが有効かを調査する
        /// </summary>
        /// <param name="mailAddr"></param>
        /// <returns></returns>
        private bool _IsValidMailAddress(string mailAddr)
        {
            return VELRINIXUtility.AxMail.IsValidMailAddress(mailAddr, true);
        }

        /// <summary>
        /// SSLの状態を表示します
        /// </summary>
        /// <param name="isUseSsl"></param>
        /// <returns>0:表示OK</returns>
        private int _changeUseSsl(bool isUseSsl)
        {
            if (true == isUseSsl)
            {
                // SSLを：使用する

                btnSslOnOff.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchOnOffOn.png"));

            }
            else
            {
                btnSslOnOff.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchOnOffOff.png"));
            }

            _isUseSsl = isUseSsl;
            // Any change to SSL disables the complete button until _canSave is set true again.
            _canSave = false;
            changeCompleteButtonState();

            return 0;
        }

        private void changeCompleteButtonState()
        {
            btnComplete.Enabled = _canSave;
        }

        private void VELRINIXNotifyMailSettingForm_Load(object sender, EventArgs e)
        {

            _LoadPreference();

            // ワーカ
            _backgroundWorker = new System.ComponentModel.BackgroundWorker();
            // The worker and its handlers are created each time the form loads.
            _backgroundWorker.DoWork += new DoWorkEventHandler(SendNotifyMail_DoWork);
            _backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(SendNotifyMail_RunWorkerCompleted);

            btnSendTestMail.Enabled = true;
            // The complete button always starts disabled.
            btnComplete.Enabled = false;
        }

        private void VELRINIXNotifyMailSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (true == _isSending)
            {
                // Closing is refused while a test mail is sending. The processing screen is hidden
                // and the cancel flag is set instead.
                e.Cancel = true;
                hideProcessingScreen();
                _isSendCancel = true;
            }
        }

        private void btnSslOnOff_Click(object sender, EventArgs e)
        {

            // SSLの使用状態をトグルする
            _changeUseSsl(_isUseSsl == true ? false : true);

        }

        private void btnSendTestMail_Click(object sender, EventArgs e)
        {
            // Rules: From, To1 and To2 must each be valid when filled, and at least one of To1 or
            // To2 must be filled. A blank From passes. Text of only spaces counts as blank.
            if ((false == String.IsNullOrWhiteSpace(this.txtMailFrom.Text) && false == _IsValidMailAddress(this.txtMailFrom.Text)) ||
                (false == String.IsNullOrWhiteSpace(this.txtMailTo1.Text) && false == _IsValidMailAddress(this.txtMailTo1.Text)) ||
                 (false == String.IsNullOrWhiteSpace(this.txtMailTo2.Text) && false == _IsValidMailAddress(this.txtMailTo2.Text)) ||
                 (String.IsNullOrWhiteSpace(this.txtMailTo1.Text) && String.IsNullOrWhiteSpace(this.txtMailTo2.Text)))
            {
                VELRINIXCommon.displayError(2111);
                return;
            }


            // Set before sending starts, so a close attempt during the send is refused.
            _isSending = true;
            _isSendCancel = false;

            dispProcessingScreen("テストメール送信中", true);
            readNotifyMailBody();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.closeSelf(false);
        }

        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            // Editing any of the bound text boxes disables the complete button again.
            _canSave = false;
            changeCompleteButtonState();
        }

        private void SendNotifyMail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            hideProcessingScreen();
            // The complete button is re-applied from _canSave once sending ends.
            changeCompleteButtonState();
            // Cleared last, so the form can be closed again only after the processing screen is
            // hidden.
            _isSending = false;
            _isSendCancel = true;
        }
    }
}
