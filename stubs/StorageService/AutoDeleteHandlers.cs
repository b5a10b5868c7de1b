// The storage service stand-in's auto-delete endpoints (setting, detail, list, pre-deletion mail,
// CSV of the settings), its address book, and the text of the notification test mail. A file's
// deletion date follows from the setting on it or on the nearest folder above it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace StorageService
{
    public static class AutoDeleteHandlers
    {
        public static void Register(Server server)
        {
            server.Add("POST", "/auto_delete", Set);
            server.Add("POST", "/auto_delete/file/", Detail);
            server.Add("GET", "/auto_delete/list", List);
            server.Add("POST", "/auto_delete/mail", SetMail);
            server.Add("GET", "/auto_delete/mail/user/list", MailUsers);
            server.Add("POST", "/auto_delete/csv/{id}", Csv);
            server.Add("GET", "/auto_delete/csv/update", CsvUpdate);
            server.Add("GET", "/auto_delete/csv/download", CsvDownload);
            server.Add("GET", "/adr", AddressBook);
            server.Add("POST", "/adr", AddAddress);
            server.Add("GET", "/adrgroup", Groups);
            server.Add("POST", "/adrgroup", AddGroup);
            server.Add("GET", "/notify_mail/body", NotifyMailBody);
        }

        private static List<Node> Nodes(Call call)
        {
            return (call.Form.GetValues("file_id[]") ?? new string[0]).Select(id => call.Store.Get(call.Account, id)).ToList();
        }

        /// <summary>
        /// Sets auto-delete on the folders and files (auto_delete=0 takes it off); the period must
        /// be 1 to 8 years or 1 to 3000 days, and a set start date must be a date.
        /// </summary>
        private static void Set(Call call)
        {
            List<Node> nodes = Nodes(call);
            if (nodes.Count == 0 || nodes.Contains(null))
            {
                call.Error(404, 1109, "no such file");
                return;
            }
            AutoDeleteSetting setting = null;
            if (call.Form["auto_delete"] == "1")
            {
                int unit, period, set;
                int.TryParse(call.Form["retention_period_unit"], out unit);
                int.TryParse(call.Form["retention_period"], out period);
                int.TryParse(call.Form["count_start_date_set"], out set);
                DateTime start;
                if (period < 1 || period > (unit == 0 ? Store.AutoDeleteYearsLimit : Store.AutoDeleteDaysLimit) ||
                    (set == 1 && !DateTime.TryParse(call.Form["count_start_date"], out start)))
                {
                    call.Error(400, 1106, "bad retention period or start date");
                    return;
                }
                setting = new AutoDeleteSetting
                {
                    Warning = call.Form["auto_delete_warning"] == "1" ? 1 : 0, CountStartDateSet = set,
                    CountStartDate = (set == 1) ? call.Form["count_start_date"] : "", Unit = unit, Period = period,
                };
            }
            call.Store.SetAutoDelete(nodes, setting);
            call.Xml();
        }

        /// <summary>The settings of the given folders and files, whether all, some or none have auto-delete on.</summary>
        private static void Detail(Call call)
        {
            List<Node> nodes = Nodes(call);
            if (nodes.Count == 0 || nodes.Contains(null))
            {
                call.Error(404, 1109, "no such file");
                return;
            }
            Dictionary<string, AutoDeleteSetting> all = call.Store.AutoDeleteSettings();
            int on = nodes.Count(n => call.Store.AutoDeleteOf(n, all) != null);
            List<KeyValuePair<string, string>> recipients = new List<KeyValuePair<string, string>>();
            bool notification = call.Store.MailSettings(call.Account, recipients);
            call.Xml(new XElement("auto_delete_years_limit", Store.AutoDeleteYearsLimit), new XElement("auto_delete_days_limit", Store.AutoDeleteDaysLimit),
                new XElement("auto_delete_setting_status", on == 0 ? 0 : on == nodes.Count ? 1 : 2),
                new XElement("notification", notification ? 1 : 0),
                new XElement("folders", new XAttribute("count", nodes.Count(n => n.IsFolder)), nodes.Where(n => n.IsFolder).Select(n => Entry(call, n, all, "folder"))),
                new XElement("files", new XAttribute("count", nodes.Count(n => !n.IsFolder)), nodes.Where(n => !n.IsFolder).Select(n => Entry(call, n, all, "file"))));
        }

        /// <summary>
        /// auto_delete, auto_delete_date and auto_delete_state of a folder or file: on when a setting
        /// applies to it; a file's date from that setting, and state 1 once the day has come (the
        /// file waits for its deletion).
        /// </summary>
        public static XElement[] State(Call call, Node n, Dictionary<string, AutoDeleteSetting> all)
        {
            AutoDeleteSetting s = call.Store.AutoDeleteOf(n, all);
            DateTime? date = (s == null || n.IsFolder) ? null : s.DeleteDate(n);
            return new[]
            {
                new XElement("auto_delete", s == null ? 0 : 1), new XElement("auto_delete_date", date.HasValue ? date.Value.ToString("yyyy/MM/dd") : ""),
                new XElement("auto_delete_state", date.HasValue && date.Value <= DateTime.Today ? 1 : 0),
            };
        }

        private static XElement Entry(Call call, Node n, Dictionary<string, AutoDeleteSetting> all, string name)
        {
            AutoDeleteSetting s = call.Store.AutoDeleteOf(n, all);
            DateTime? date = (s == null || n.IsFolder) ? null : s.DeleteDate(n);
            XElement[] state = State(call, n, all);
            return new XElement(name,
                new XElement("file_id", n.Id), new XElement("file_path", call.Store.PathOf(n, false)), new XElement("file_id_path", call.Store.PathOf(n, true)),
                new XElement("file_type", n.FileType), new XElement("storage_folder", n.StorageFolder),
                new XElement(n.IsFolder ? "folder_name" : "file_name", n.Name), new XElement("save_time", n.ModifiedTime),
                new XElement("thumb_url", FolderHandlers.ThumbUrl(n)),
                state[0], new XElement("auto_delete_propriety", 1),
                new XElement("count_start_date_set", s == null ? 0 : s.CountStartDateSet), new XElement("count_start_date", s == null ? "" : s.CountStartDate),
                state[1], state[2],
                new XElement("retention_period_unit", s == null ? 0 : s.Unit), new XElement("retention_period", s == null ? 0 : s.Period),
                new XElement("auto_delete_days", date.HasValue ? (int)(date.Value - DateTime.Today).TotalDays : 0));
        }

        /// <summary>
        /// Everything due within a year, at most 1000, soonest first: folders with their own
        /// setting counted from the save date (type 0) or a set date (1), files with their own
        /// setting likewise (2, 3); with file_id, the files under that folder.
        /// </summary>
        private static void List(Call call)
        {
            Dictionary<string, AutoDeleteSetting> all = call.Store.AutoDeleteSettings();
            List<Node> everything = new[] { "my", "group" }.SelectMany(a => call.Store.Descendants(call.Account, call.Store.Area(call.Account, a))).ToList();
            string type = call.Query["auto_delete_type"] ?? "0";
            List<Node> result;
            if (!string.IsNullOrEmpty(call.Query["file_id"]))
            {
                Node folder = call.Store.Get(call.Account, call.Query["file_id"]);
                if (folder == null)
                {
                    call.Error(404, 1109, "no such folder");
                    return;
                }
                result = call.Store.Descendants(call.Account, folder).Where(n => !n.IsFolder).ToList();
            }
            else
            {
                bool folders = (type == "0" || type == "1");
                int set = (type == "0" || type == "2") ? 0 : 1;
                result = everything.Where(n => n.IsFolder == folders && all.ContainsKey(n.Id) && all[n.Id].CountStartDateSet == set).ToList();
            }
            Func<Node, DateTime> due = n => n.IsFolder ? DateTime.MinValue : (call.Store.AutoDeleteOf(n, all)?.DeleteDate(n) ?? DateTime.MaxValue);
            result = result.Where(n => n.IsFolder || due(n) <= DateTime.Today.AddYears(1)).OrderBy(due).Take(1000).ToList();
            call.Xml(new XElement("folders", new XAttribute("count", result.Count(n => n.IsFolder)), result.Where(n => n.IsFolder).Select(n => Entry(call, n, all, "folder"))),
                new XElement("files", new XAttribute("count", result.Count(n => !n.IsFolder)), result.Where(n => !n.IsFolder).Select(n => Entry(call, n, all, "file"))));
        }

        /// <summary>notification 0|1 and address[] = "mail address,name" (at most 5).</summary>
        private static void SetMail(Call call)
        {
            List<KeyValuePair<string, string>> recipients = (call.Form.GetValues("address[]") ?? new string[0]).Select(a =>
            {
                int comma = a.IndexOf(',');
                return comma < 0 ? new KeyValuePair<string, string>(a, "") : new KeyValuePair<string, string>(a.Substring(0, comma), a.Substring(comma + 1));
            }).ToList();
            if (recipients.Count > 5 || recipients.Any(r => !r.Key.Contains("@")))
            {
                call.Error(400, 1106, "bad recipients");
                return;
            }
            call.Store.SetMailSettings(call.Account, call.Form["notification"] == "1", recipients);
            call.Xml();
        }

        private static void MailUsers(Call call)
        {
            List<KeyValuePair<string, string>> recipients = new List<KeyValuePair<string, string>>();
            bool notification = call.Store.MailSettings(call.Account, recipients);
            IEnumerable<KeyValuePair<string, string>> sorted = recipients.OrderBy(r => r.Value, StringComparer.Ordinal);
            if (call.Query["order_by"] == "desc") sorted = sorted.Reverse();
            List<KeyValuePair<string, string>> page = Page(call, sorted, 5);
            call.Xml(new XElement("notification", notification ? 1 : 0), new XElement("users", new XAttribute("count", page.Count),
                page.Select(r => new XElement("user", new XElement("user_name", r.Value), new XElement("email", r.Key)))));
        }

        private static List<T> Page<T>(Call call, IEnumerable<T> items, int defaultLimit)
        {
            int limit = call.QueryInt("limit", defaultLimit), offset = call.QueryInt("offset", 0);
            items = items.Skip(offset);
            return (limit > 0 ? items.Take(limit) : items).ToList();
        }

        /// <summary>The CSV of every file with auto-delete, one line each.</summary>
        private static byte[] CsvBytes(Call call)
        {
            Dictionary<string, AutoDeleteSetting> all = call.Store.AutoDeleteSettings();
            StringBuilder sb = new StringBuilder("ファイル名,場所,最終保存日時,カウント開始日,自動削除予定日\r\n");
            foreach (Node n in new[] { "my", "group" }.SelectMany(a => call.Store.Descendants(call.Account, call.Store.Area(call.Account, a))).Where(n => !n.IsFolder))
            {
                AutoDeleteSetting s = call.Store.AutoDeleteOf(n, all);
                if (s == null) continue;
                DateTime? date = s.DeleteDate(n);
                sb.AppendFormat("\"{0}\",\"{1}\",{2},{3},{4}\r\n", n.Name, call.Store.PathOf(n, false), n.ModifiedTime,
                    s.CountStartDateSet == 1 ? s.CountStartDate : n.ModifiedTime, date.HasValue ? date.Value.ToString("yyyy/MM/dd") : "");
            }
            return new UTF8Encoding(true).GetPreamble().Concat(Encoding.UTF8.GetBytes(sb.ToString())).ToArray();
        }

        /// <summary>Writes the CSV into the folder at once; the request is then done.</summary>
        private static void Csv(Call call)
        {
            Node folder = FolderHandlers.Target(call, true);
            if (folder == null) return;
            string name = call.Store.FreeName(folder, "autodelinfo_" + DateTime.Now.ToString("yyyyMMddHHmm") + ".csv");
            Node saved = call.Store.AddFileBytes(folder, name, CsvBytes(call));
            string[] request = call.Store.AddCsvRequest(call.Account, folder, saved);
            call.Xml(new XElement("request_id", request[0]), new XElement("file_name", saved.Name));
        }

        private static void CsvUpdate(Call call)
        {
            List<string[]> requests = call.Store.CsvRequests(call.Account);
            if (!string.IsNullOrEmpty(call.Query["request_id"])) requests = requests.Where(r => r[0] == call.Query["request_id"]).ToList();
            List<string[]> page = Page(call, requests, 100);
            call.Xml(new XElement("requests", new XAttribute("count", page.Count), new XAttribute("total", requests.Count), page.Select(r =>
            {
                Node saved = call.Store.Get(call.Account, r[4]);
                return new XElement("request", new XElement("request_id", r[0]), new XElement("save_file_id", r[2]), new XElement("save_file_path", r[3]),
                    new XElement("save_file_id_path", saved == null ? "" : call.Store.PathOf(saved, true)), new XElement("file_id", r[4]),
                    new XElement("file_name", r[5]), new XElement("create_date", r[6]), new XElement("status", saved == null ? 2 : 1),
                    new XElement("error_status", saved == null ? 1 : ""));
            })));
        }

        /// <summary>The CSV in a zip, as the list screen saves it.</summary>
        private static void CsvDownload(Call call)
        {
            MemoryStream ms = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                byte[] csv = CsvBytes(call);
                using (Stream s = zip.CreateEntry("autodelinfo_" + DateTime.Now.ToString("yyyyMMddHHmm") + ".csv").Open()) s.Write(csv, 0, csv.Length);
            }
            call.Bytes(200, ms.ToArray(), "application/zip");
        }

        /// <summary>First letters of the kana rows あ か さ た な は ま や ら わ (small letters included).</summary>
        private static readonly int[] KanaRowStarts = { 0x3041, 0x304B, 0x3055, 0x305F, 0x306A, 0x306F, 0x307E, 0x3083, 0x3089, 0x308E };
        private static readonly string[] KanaNames = { "a", "ka", "sa", "ta", "na", "ha", "ma", "ya", "ra", "wa" };

        /// <summary>The kana row of a reading's first letter (katakana read as hiragana), "other" for the rest.</summary>
        public static string KanaRow(string furigana)
        {
            if (string.IsNullOrEmpty(furigana)) return "other";
            char c = furigana.Normalize(NormalizationForm.FormKC)[0];
            if (c >= 'ァ' && c <= 'ヶ') c = (char)(c - 0x60);
            if (c < 0x3041 || c > 0x3093) return "other";
            int row = 0;
            for (int i = 0; i < KanaRowStarts.Length; i++) if (c >= KanaRowStarts[i]) row = i;
            return KanaNames[row];
        }

        /// <summary>The address book, by kana row (filter) and group, sorted by name, paged.</summary>
        private static void AddressBook(Call call)
        {
            Dictionary<string, string> groups = call.Store.AddressGroups(call.Account).ToDictionary(g => g[0], g => g[2]);
            IEnumerable<string[]> rows = call.Store.AddressBook(call.Account);
            string filter = call.Query["filter"];
            if (!string.IsNullOrEmpty(filter)) rows = rows.Where(r => KanaRow(r[3]) == filter);
            string group = call.Query["group"];
            if (!string.IsNullOrEmpty(group)) rows = rows.Where(r => r[5].Split(',').Contains(group));
            rows = rows.OrderBy(r => r[3], StringComparer.Ordinal);
            if (call.Query["order_by"] == "desc") rows = rows.Reverse();
            List<string[]> page = Page(call, rows, 0);
            call.Xml(new XElement("address_list", new XAttribute("count", page.Count), page.Select(r =>
            {
                string[] emails = r[4].Split(',').Where(e => e.Length > 0).ToArray();
                string[] ids = r[5].Split(',').Where(g => groups.ContainsKey(g)).ToArray();
                return new XElement("adr", new XElement("adr_id", r[0]), new XElement("user_name", r[2]), new XElement("furigana", r[3]),
                    new XElement("emails", new XAttribute("count", emails.Length), emails.Select(e => new XElement("email", e))),
                    new XElement("groups", new XAttribute("count", ids.Length), ids.Select(g => new XElement("group", new XElement("group_id", g), new XElement("group_name", groups[g])))));
            })));
        }

        /// <summary>New entries from the XML body; each needs a name and a well-formed first address.</summary>
        private static void AddAddress(Call call)
        {
            XDocument doc;
            using (StreamReader reader = new StreamReader(call.Request.InputStream, Encoding.UTF8)) doc = XDocument.Parse(reader.ReadToEnd());
            List<XElement> entries = doc.Descendants("address").ToList();
            if (entries.Count == 0 || entries.Any(a => string.IsNullOrWhiteSpace((string)a.Element("user_name")) ||
                !a.Descendants("email").Any(e => ((string)e).Contains("@"))))
            {
                call.Error(400, 1106, "no name or address");
                return;
            }
            foreach (XElement a in entries)
            {
                call.Store.AddAddress(call.Account, ((string)a.Element("user_name")).Trim(), ((string)a.Element("furigana") ?? "").Trim(),
                    a.Descendants("email").Select(e => ((string)e).Trim()).Where(e => e.Length > 0),
                    a.Descendants("group_id").Select(g => (string)g).Where(g => !string.IsNullOrEmpty(g)));
            }
            call.Xml();
        }

        private static void Groups(Call call)
        {
            IEnumerable<string[]> groups = call.Store.AddressGroups(call.Account);
            groups = call.Query["sort_by"] == "name" ? groups.OrderBy(g => g[2], StringComparer.Ordinal) : groups.OrderBy(g => g[3], StringComparer.Ordinal);
            if (call.Query["order_by"] == "desc") groups = groups.Reverse();
            List<string[]> page = Page(call, groups, 0);
            call.Xml(new XElement("groups", new XAttribute("count", page.Count),
                page.Select(g => new XElement("group", new XElement("group_id", g[0]), new XElement("group_name", g[2])))));
        }

        private static void AddGroup(Call call)
        {
            string name = (call.Form["group_name"] ?? "").Trim();
            if (name.Length == 0 || call.Store.AddressGroups(call.Account).Any(g => g[2] == name))
            {
                call.Error(400, 1106, "no group name, or in use");
                return;
            }
            call.Xml(new XElement("group_id", call.Store.AddAddressGroup(call.Account, name)));
        }

        /// <summary>The test notification mail: the subject on the first line, then the body.</summary>
        private static void NotifyMailBody(Call call)
        {
            string text = "【テスト】バックアップ通知メール\n" + call.Account.Nickname + " 様\n\nこのメールは通知メール設定のテスト送信です。\n送信日時: " + Store.Now() + "\n";
            call.Bytes(200, Encoding.UTF8.GetBytes(text), "text/plain; charset=UTF-8");
        }
    }
}
