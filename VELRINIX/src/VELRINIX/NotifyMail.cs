using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace VELRINIX
{
    /// <summary>
    /// The notification mail: its settings are kept in NotifyMailSettings.txt of the data folder,
    /// and a mail goes out by SMTP to the server the settings name.
    /// </summary>
    internal static unsafe partial class NativeSettingsStore
    {
        public static int SaveNotifyMailSettings(NotifyMailSettings* p)
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            Add(lst, "Enabled", p->Enabled);
            Add(lst, "UseSsl", p->UseSsl);
            Add(lst, "Port", p->Port);
            Add(lst, "Host", p->Host);
            Add(lst, "UserId", p->UserId);
            Add(lst, "Password", p->Password);
            Add(lst, "MailFrom", p->MailFrom);
            Add(lst, "MailTo1", p->MailTo1);
            Add(lst, "MailTo2", p->MailTo2);
            return Write("NotifyMailSettings", lst);
        }

        /// <summary>The saved settings; all empty (and off) before the first save.</summary>
        public static NotifyMailSettings* LoadNotifyMailSettings()
        {
            Dictionary<string, string> dic = Read("NotifyMailSettings");
            NotifyMailSettings* p = NativeMemory.New<NotifyMailSettings>();
            p->Enabled = GetBool(dic, "Enabled");
            p->UseSsl = GetBool(dic, "UseSsl");
            p->Port = GetInt(dic, "Port");
            NativeMemory.Set(p->Host, 256, Get(dic, "Host"));
            NativeMemory.Set(p->UserId, 256, Get(dic, "UserId"));
            NativeMemory.Set(p->Password, 256, Get(dic, "Password"));
            NativeMemory.Set(p->MailFrom, 256, Get(dic, "MailFrom"));
            NativeMemory.Set(p->MailTo1, 256, Get(dic, "MailTo1"));
            NativeMemory.Set(p->MailTo2, 256, Get(dic, "MailTo2"));
            return p;
        }
    }

    public static unsafe class NotifyMail
    {
        /// <summary>
        /// Sends the mail of the parameter to the addresses of its settings through their SMTP
        /// server (SSL, user and password when set). Throws what SmtpClient throws.
        /// </summary>
        public static void Send(NotifyMailParam param)
        {
            NotifyMailSettings* p = param.settings;
            using (MailMessage cMessage = new MailMessage())
            {
                cMessage.From = new MailAddress(string.IsNullOrEmpty(param.mailFrom) ? new string(p->MailFrom) : param.mailFrom);
                foreach (string sTo in new string[] { new string(p->MailTo1), new string(p->MailTo2) })
                {
                    if (!string.IsNullOrWhiteSpace(sTo))
                    {
                        cMessage.To.Add(sTo.Trim());
                    }
                }
                cMessage.Subject = param.subject;
                cMessage.Body = param.body;
                cMessage.SubjectEncoding = Encoding.UTF8;
                cMessage.BodyEncoding = Encoding.UTF8;
                using (SmtpClient cClient = new SmtpClient(new string(p->Host), (0 < p->Port) ? p->Port : 25))
                {
                    cClient.EnableSsl = p->UseSsl;
                    string sUser = new string(p->UserId);
                    if (0 < sUser.Length)
                    {
                        cClient.Credentials = new NetworkCredential(sUser, new string(p->Password));
                    }
                    cClient.Send(cMessage);
                }
            }
        }

        /// <summary>
        /// The notice after a backup run, when the notice mail is switched on and set up: the
        /// title names the run, the body its outcome. Returns false when nothing was sent.
        /// </summary>
        public static bool SendBackupNotice(string sTitle, string sBody)
        {
            NotifyMailSettings* p = NativeSettingsStore.LoadNotifyMailSettings();
            try
            {
                if (!p->Enabled || 0 == new string(p->Host).Length)
                {
                    return false;
                }
                NotifyMailParam param = new NotifyMailParam();
                param.subject = sTitle;
                param.body = sBody;
                param.mailFrom = new string(p->MailFrom);
                param.settings = p;
                Send(param);
                return true;
            }
            catch (Exception ex)
            {
                Module1.WriteLog("NotifyMail.cs", "SendBackupNotice", 0, ex.Message);
                return false;
            }
            finally
            {
                NativeMemory.Free(p);
            }
        }
    }
}
