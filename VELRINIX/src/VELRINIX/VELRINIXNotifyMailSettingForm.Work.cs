/*
 * Edits the notification-mail settings and allows saving only after a test mail sent with the
 * typed values has gone out. _LoadPreference fills the fields and clears _canSave.
 * readNotifyMailBody asks the service for the test mail text, and its retrieved handler splits
 * that text into subject and body. The handler then starts _backgroundWorker with a native
 * settings copy from _makeSettings. SendNotifyMail_DoWork sends the mail, sets _canSave and frees
 * that copy. btnComplete_Click builds a fresh copy from the fields and saves it.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Bratadex.Http.Thread;
using Bratadex.VELRINIXThread;

namespace VELRINIX
{
    public partial class VELRINIXNotifyMailSettingForm
    {
        /// <summary>Where the service keeps the text of the test mail (first line: subject).</summary>
        private const string NOTIFY_MAIL_BODY_URI = "/service/velrinix/notify_mail/body";

        /// <summary>Shows the saved settings; saving waits for a test mail sent with them.</summary>
        private unsafe void _LoadPreference()
        {
            NotifyMailSettings* p = NativeSettingsStore.LoadNotifyMailSettings();
            try
            {
                txtHost.Text = new string(p->Host);
                txtUserId.Text = new string(p->UserId);
                txtPassword.Text = new string(p->Password);
                txtMailFrom.Text = new string(p->MailFrom);
                txtMailTo1.Text = new string(p->MailTo1);
                txtMailTo2.Text = new string(p->MailTo2);
                // A stored port of zero or less is shown as 25.
                txtPort.Text = (0 < p->Port) ? p->Port.ToString() : "25";
                _changeUseSsl(p->UseSsl);
            }
            finally
            {
                // The native struct is freed even if filling a text box throws.
                NativeMemory.Free(p);
            }
            // Every load resets _canSave, so completing needs a new successful test.
            _canSave = false;
            changeCompleteButtonState();
        }

        /// <summary>The settings as typed on the screen (the on/off switch is kept as saved).</summary>
        private unsafe NotifyMailSettings* _makeSettings()
        {
            // Starting from the stored struct keeps Enabled, and any field not edited here, as
            // saved.
            NotifyMailSettings* p = NativeSettingsStore.LoadNotifyMailSettings();
            int iPort = 0;
            // An empty or non-numeric port leaves iPort at 0, and that 0 is stored.
            int.TryParse(txtPort.Text.Trim(), out iPort);
            p->Port = iPort;
            p->UseSsl = _isUseSsl;
            // Each text is written into a 256-wide field. Host and the addresses are trimmed,
            // while user id and password keep their spaces.
            NativeMemory.Set(p->Host, 256, txtHost.Text.Trim());
            NativeMemory.Set(p->UserId, 256, txtUserId.Text);
            NativeMemory.Set(p->Password, 256, txtPassword.Text);
            NativeMemory.Set(p->MailFrom, 256, txtMailFrom.Text.Trim());
            NativeMemory.Set(p->MailTo1, 256, txtMailTo1.Text.Trim());
            NativeMemory.Set(p->MailTo2, 256, txtMailTo2.Text.Trim());
            // The caller owns the returned struct and must free it with NativeMemory.Free.
            // btnComplete_Click does so directly, and the send path does so in the worker's
            // finally block.
            return p;
        }

        /// <summary>Fetches the text of the test mail; the mail is sent once it has arrived.</summary>
        private unsafe void readNotifyMailBody()
        {
            // The request goes to NOTIFY_MAIL_BODY_URI, with the strings from Module1.acxg and
            // Module1.ahvv as SessionId and TerminalAuthId. The reply arrives in
            // NotifyMailBodyDownloaderAsyncRequestRetrieved.
            m_NotifyMailBodyDownaloder.ThumbUrl = NOTIFY_MAIL_BODY_URI;
            m_NotifyMailBodyDownaloder.SessionId = new string(Module1.acxg(m_p_cLoginData));
            m_NotifyMailBodyDownaloder.TerminalAuthId = new string(Module1.ahvv(m_p_cConnectSettings));
            m_NotifyMailBodyDownaloder.AsyncRequest();
        }

        private unsafe void NotifyMailBodyDownloaderAsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // The reply can arrive after the screen is closed, and then nothing is touched.
            if (IsDisposed)
            {
                return;
            }
            int nRC = CRequestResultCode.Of(e.RequestResult);
            // A request error and a cancel both end the sending state, but only a request error
            // shows a message.
            if (0 != nRC || _isSendCancel)
            {
                hideProcessingScreen();
                _isSending = false;
                if (0 != nRC)
                {
                    VELRINIXCommon.displayError(nRC);
                }
                return;
            }
            // Null data counts as empty text. For example, "Test\r\nHello" gives subject "Test",
            // since the trim also drops the \r, and body "Hello". Text with no newline becomes the
            // whole subject with an empty body.
            string sText = (null == e.RequestResult.ByteData) ? "" : Encoding.UTF8.GetString(e.RequestResult.ByteData.ToArray());
            int iNewLine = sText.IndexOf('\n');
            NotifyMailParam param = new NotifyMailParam();
            param.subject = ((iNewLine < 0) ? sText : sText.Substring(0, iNewLine)).Trim();
            param.body = (iNewLine < 0) ? "" : sText.Substring(iNewLine + 1);
            param.mailFrom = txtMailFrom.Text.Trim();
            // The native copy goes to the worker, which frees it whether or not the send succeeds.
            param.settings = _makeSettings();
            _backgroundWorker.RunWorkerAsync(param);
        }

        /// <summary>
        /// Sends the test mail; only a mail that went out lets the settings be saved. A failure is
        /// shown on the screen.
        /// </summary>
        private unsafe void SendNotifyMail_DoWork(object sender, DoWorkEventArgs e)
        {
            NotifyMailParam param = (NotifyMailParam)e.Argument;
            try
            {
                NotifyMail.Send(param);
                // This line is reached only when Send returned without throwing.
                _canSave = true;
            }
            catch (Exception ex)
            {
                _canSave = false;
                Module1.WriteLog("VELRINIXNotifyMailSettingForm", "SendNotifyMail_DoWork", 0, ex.Message);
                // DoWork runs on a worker thread, so the error message is marshalled to the UI
                // thread with BeginInvoke.
                BeginInvoke(new MethodInvoker(delegate { VELRINIXCommon.displayError("テストメールを送信できませんでした。設定を確認してください。"); }));
            }
            finally
            {
                NativeMemory.Free(param.settings);
                // Nulling the field leaves the param no longer pointing at freed memory.
                param.settings = null;
            }
        }

        /// <summary>[設定完了]: keeps the tested settings and goes back.</summary>
        private unsafe void btnComplete_Click(object sender, EventArgs e)
        {
            // The settings are rebuilt from the fields at click time, because the tested copy has
            // already been freed by the worker.
            NotifyMailSettings* p = _makeSettings();
            int iRet = NativeSettingsStore.SaveNotifyMailSettings(p);
            NativeMemory.Free(p);
            if (0 != iRet)
            {
                VELRINIXCommon.displayError("設定を保存できませんでした。");
                return;
            }
            // The screen closes only after a successful save. A failed save keeps it open.
            this.closeSelf(false);
        }
    }
}
