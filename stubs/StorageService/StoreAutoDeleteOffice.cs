// The storage service stand-in's auto-delete and MS Office Online state, kept as tab-separated
// tables in the data folder: autodelete.txt (the setting of each folder or file), mail.txt (each
// account's pre-deletion mail switch and recipients), adr.txt / adrgroup.txt (address book),
// csv.txt (CSV requests) and office.txt (files being edited in MS Office Online).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace StorageService
{
    /// <summary>The auto-delete setting of a folder or file.</summary>
    public class AutoDeleteSetting
    {
        public string NodeId, CountStartDate = "";
        public int Warning, CountStartDateSet, Unit, Period;

        /// <summary>
        /// The day a file goes: from its last save (or the set start date), the period in years
        /// (unit 0) or days (unit 1), plus one day; null when the start can't be read.
        /// </summary>
        public DateTime? DeleteDate(Node file)
        {
            DateTime start;
            if (!DateTime.TryParse(CountStartDateSet == 1 ? CountStartDate : file.ModifiedTime, out start)) return null;
            DateTime date = (Unit == 0) ? start.Date.AddYears(Period) : start.Date.AddDays(Period);
            return date.AddDays(1);
        }
    }

    /// <summary>A file taken into MS Office Online by an account, until it is saved or deleted there.</summary>
    public class OfficeEdit
    {
        public string FileId, AccountId, Token, Start;
    }

    public partial class Store
    {
        public const int AutoDeleteYearsLimit = 8, AutoDeleteDaysLimit = 3000;

        private List<string[]> Table(string name)
        {
            string file = Path.Combine(m_folder, name + ".txt");
            if (!File.Exists(file)) return new List<string[]>();
            return File.ReadAllLines(file).Where(l => l.Length > 0).Select(l => l.Split('\t').Select(Uri.UnescapeDataString).ToArray()).ToList();
        }

        private void SaveTable(string name, IEnumerable<string[]> rows)
        {
            File.WriteAllLines(Path.Combine(m_folder, name + ".txt"), rows.Select(r => string.Join("\t", r.Select(Uri.EscapeDataString))));
        }

        /// <summary>An id for an address-book entry, group or CSV request.</summary>
        public static string NewId()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 16);
        }

        // ---- auto-delete settings ----

        public Dictionary<string, AutoDeleteSetting> AutoDeleteSettings()
        {
            lock (Lock)
            {
                return Table("autodelete").Select(f => new AutoDeleteSetting
                {
                    NodeId = f[0], Warning = int.Parse(f[1]), CountStartDateSet = int.Parse(f[2]), CountStartDate = f[3],
                    Unit = int.Parse(f[4]), Period = int.Parse(f[5]),
                }).ToDictionary(s => s.NodeId);
            }
        }

        /// <summary>Sets (or with null removes) the setting of each node.</summary>
        public void SetAutoDelete(IEnumerable<Node> nodes, AutoDeleteSetting setting)
        {
            lock (Lock)
            {
                Dictionary<string, AutoDeleteSetting> all = AutoDeleteSettings();
                foreach (Node n in nodes)
                {
                    all.Remove(n.Id);
                    if (setting != null)
                    {
                        all[n.Id] = new AutoDeleteSetting
                        {
                            NodeId = n.Id, Warning = setting.Warning, CountStartDateSet = setting.CountStartDateSet,
                            CountStartDate = setting.CountStartDate, Unit = setting.Unit, Period = setting.Period,
                        };
                    }
                }
                SaveTable("autodelete", all.Values.Select(s => new[] { s.NodeId, s.Warning.ToString(), s.CountStartDateSet.ToString(),
                    s.CountStartDate ?? "", s.Unit.ToString(), s.Period.ToString() }));
            }
        }

        /// <summary>The setting that applies to a node: its own, else that of the nearest folder above it.</summary>
        public AutoDeleteSetting AutoDeleteOf(Node node, Dictionary<string, AutoDeleteSetting> all)
        {
            lock (Lock)
            {
                for (Node n = node; n != null; n = (n.ParentId == null) ? null : m_nodes[n.ParentId])
                {
                    AutoDeleteSetting s;
                    if (all.TryGetValue(n.Id, out s)) return s;
                }
                return null;
            }
        }

        // ---- pre-deletion mail ----

        /// <summary>The account's mail switch and its recipients (address, name).</summary>
        public bool MailSettings(Account account, List<KeyValuePair<string, string>> recipients)
        {
            lock (Lock)
            {
                string[] row = Table("mail").FirstOrDefault(f => f[0] == account.AccountId);
                if (row == null) return false;
                for (int i = 2; i + 1 < row.Length; i += 2) recipients.Add(new KeyValuePair<string, string>(row[i], row[i + 1]));
                return row[1] == "1";
            }
        }

        public void SetMailSettings(Account account, bool notification, IEnumerable<KeyValuePair<string, string>> recipients)
        {
            lock (Lock)
            {
                List<string[]> rows = Table("mail").Where(f => f[0] != account.AccountId).ToList();
                rows.Add(new[] { account.AccountId, notification ? "1" : "0" }.Concat(recipients.SelectMany(r => new[] { r.Key, r.Value })).ToArray());
                SaveTable("mail", rows);
            }
        }

        // ---- address book: adr_id, account, user_name, furigana, emails (comma), group ids (comma) ----

        public List<string[]> AddressBook(Account account)
        {
            lock (Lock) return Table("adr").Where(f => f[1] == account.AccountId).ToList();
        }

        public string AddAddress(Account account, string userName, string furigana, IEnumerable<string> emails, IEnumerable<string> groups)
        {
            lock (Lock)
            {
                string id = NewId();
                List<string[]> rows = Table("adr");
                rows.Add(new[] { id, account.AccountId, userName ?? "", furigana ?? "", string.Join(",", emails), string.Join(",", groups) });
                SaveTable("adr", rows);
                return id;
            }
        }

        /// <summary>group_id, account, group_name, created time.</summary>
        public List<string[]> AddressGroups(Account account)
        {
            lock (Lock) return Table("adrgroup").Where(f => f[1] == account.AccountId).ToList();
        }

        public string AddAddressGroup(Account account, string name)
        {
            lock (Lock)
            {
                string id = NewId();
                List<string[]> rows = Table("adrgroup");
                rows.Add(new[] { id, account.AccountId, name, DateTime.Now.ToString(TimeFormat + ".fff") });
                SaveTable("adrgroup", rows);
                return id;
            }
        }

        // ---- CSV requests: request_id, account, folder id, folder path, saved file id, file name, created ----

        public string[] AddCsvRequest(Account account, Node folder, Node saved)
        {
            lock (Lock)
            {
                string[] row = { NewId(), account.AccountId, folder.Id, PathOf(folder, false), saved.Id, saved.Name, Now() };
                List<string[]> rows = Table("csv");
                rows.Add(row);
                SaveTable("csv", rows);
                return row;
            }
        }

        public List<string[]> CsvRequests(Account account)
        {
            lock (Lock) return Table("csv").Where(f => f[1] == account.AccountId).ToList();
        }

        /// <summary>A new file in the folder holding these bytes (a new generation when the name is taken).</summary>
        public Node AddFileBytes(Node parent, string name, byte[] data)
        {
            string temp = Path.Combine(m_folder, "uploads", Guid.NewGuid().ToString("N") + ".tmp");
            File.WriteAllBytes(temp, data);
            try
            {
                return AddFile(parent, name, new List<string>(), temp);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        // ---- MS Office Online edits ----

        public List<OfficeEdit> OfficeEdits()
        {
            lock (Lock) return Table("office").Select(f => new OfficeEdit { FileId = f[0], AccountId = f[1], Token = f[2], Start = f[3] }).ToList();
        }

        public void SaveOfficeEdits(IEnumerable<OfficeEdit> edits)
        {
            lock (Lock) SaveTable("office", edits.Select(e => new[] { e.FileId, e.AccountId, e.Token, e.Start }));
        }

        /// <summary>The node with this id whoever owns it (for the lock check).</summary>
        public Node AnyNode(string id)
        {
            lock (Lock)
            {
                Node node;
                return (id != null && m_nodes.TryGetValue(id, out node)) ? node : null;
            }
        }
    }
}
