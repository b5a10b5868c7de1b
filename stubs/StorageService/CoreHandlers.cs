// The storage service stand-in's endpoints for the core screens: secret questions and the
// registration of a provisional account, the tool's version and installer, notices, terminal
// authentication keys and the account's capacity. The data files live in the data folder:
// questions.txt (copied when the list is first asked), notices.txt, terminal_keys.txt and installer.exe as
// the tester puts them there; registrations.txt and terminals.txt are written here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StorageService
{
    public static class CoreHandlers
    {
        /// <summary>The account's total capacity when capacity.txt names none: 5 GB.</summary>
        public const long DefaultTotalCapacity = 5L * 1024 * 1024 * 1024;

        public static void Register(Server server)
        {
            server.Add("GET", "/question/list", Questions, false);
            server.Add("POST", "/registration", Registration);
            server.Add("GET", "/version", Version, false);
            server.Add("GET", "/version/installer", Installer, false);
            server.Add("GET", "/notice/list", Notices);
            server.Add("POST", "/terminal/auth", TerminalAuth, false);
            server.Add("GET", "/capacity", Capacity);
        }

        /// <summary>The tab-separated lines of a data file, without comments; none when it is absent.</summary>
        private static List<string[]> Lines(Call call, string name)
        {
            string path = call.Store.DataPath(name);
            if (!File.Exists(path) && File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name)))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), path);
            }
            return File.Exists(path)
                ? File.ReadAllLines(path).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t')).ToList()
                : new List<string[]>();
        }

        private static void Questions(Call call)
        {
            List<string[]> questions = Lines(call, "questions.txt");
            call.Xml(new XElement("questions", new XAttribute("count", questions.Count), questions.Select((q, i) => new XElement("question",
                new XElement("question_id", q[0]), new XElement("question_title", q[1]), new XElement("display_no", i + 1)))));
        }

        /// <summary>
        /// The logged-in provisional account takes its own login id, password and mail address; a
        /// login id in use is 409 (3315), an unknown or repeated question 400 (3316).
        /// </summary>
        private static void Registration(Call call)
        {
            string loginId = call.Form["login_id"];
            List<string> questionIds = Lines(call, "questions.txt").Select(q => q[0]).ToList();
            Account other = call.Store.FindAccount(loginId);
            if (other != null && other.AccountId != call.Account.AccountId)
            {
                call.Error(409, 3315, "the login id is in use");
                return;
            }
            if (!questionIds.Contains(call.Form["question_id1"]) || !questionIds.Contains(call.Form["question_id2"]) || call.Form["question_id1"] == call.Form["question_id2"])
            {
                call.Error(400, 3316, "the secret questions are not valid");
                return;
            }
            call.Account.LoginId = loginId;
            call.Account.Password = call.Form["password"];
            call.Account.Email = call.Form["email"];
            call.Store.SaveAccounts();
            File.AppendAllText(call.Store.DataPath("registrations.txt"), string.Join("\t", call.Account.AccountId, call.Form["question_id1"],
                Uri.EscapeDataString(call.Form["answer1"] ?? ""), call.Form["question_id2"], Uri.EscapeDataString(call.Form["answer2"] ?? "")) + Environment.NewLine);
            call.Xml(new XElement("login_id", call.Account.LoginId), new XElement("email", call.Account.Email));
        }

        private static void Version(Call call)
        {
            call.Xml(new XElement("version", call.Server.Version));
        }

        private static void Installer(Call call)
        {
            string path = call.Store.DataPath("installer.exe");
            if (!File.Exists(path))
            {
                call.Error(404, 1601, "no installer");
                return;
            }
            call.Bytes(200, File.ReadAllBytes(path), "application/octet-stream");
        }

        /// <summary>
        /// notices.txt: notice_id, func, skip, change_plan_url, image_url, link_url, checkbox.
        /// </summary>
        private static void Notices(Call call)
        {
            List<string[]> notices = Lines(call, "notices.txt").Where(n => n.Length >= 7).ToList();
            call.Xml(new XElement("notices", new XAttribute("count", notices.Count), notices.Select(n => new XElement("notice",
                new XElement("notice_id", n[0]), new XElement("func", n[1]), new XElement("skip", n[2]), new XElement("change_plan_url", n[3]),
                new XElement("image_url", n[4]), new XElement("link_url", n[5]), new XElement("checkbox", n[6])))));
        }

        /// <summary>Whether the terminal auth id is one that TerminalAuth issued.</summary>
        public static bool IsIssued(Call call, string id)
        {
            return Lines(call, "terminals.txt").Any(t => t[0] == id);
        }

        /// <summary>
        /// A key listed in terminal_keys.txt gives a new terminal auth id (kept in terminals.txt);
        /// any other key is 400 (1401).
        /// </summary>
        private static void TerminalAuth(Call call)
        {
            string key = call.Form["auth_key"];
            if (string.IsNullOrEmpty(key) || !Lines(call, "terminal_keys.txt").Any(k => k[0] == key))
            {
                call.Error(400, 1401, "the terminal auth key is not valid");
                return;
            }
            string id = Guid.NewGuid().ToString("N");
            File.AppendAllText(call.Store.DataPath("terminals.txt"), string.Join("\t", id, key, call.Form["terminal_name"] ?? "") + Environment.NewLine);
            call.Xml(new XElement("terminal_auth_id", id));
        }

        /// <summary>
        /// The bytes of every generation the account holds, and its total from capacity.txt
        /// (account_id, bytes) or the default.
        /// </summary>
        private static void Capacity(Call call)
        {
            long total = Lines(call, "capacity.txt").Where(c => c[0] == call.Account.AccountId).Select(c => long.Parse(c[1])).DefaultIfEmpty(DefaultTotalCapacity).First();
            call.Xml(new XElement("used_capacity", call.Store.UsedBytes(call.Account)), new XElement("total_capacity", total));
        }
    }
}
