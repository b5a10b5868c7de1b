// The storage service stand-in's shared sync folders: a sync folder is a folder in its author's
// area with members and a capacity limit, kept in sync.txt; each member's last look is kept so
// that an update is a change in the folder (an edit, or a file saved in it) since then.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace StorageService
{
    public class SyncFolder
    {
        public string Id, AuthorId, Message = "", CreateDate, UpdateDate;
        public int LimitCapacity;
        public decimal UsedCapacity;
        public List<string> Members = new List<string>();
        public Dictionary<string, string> LastSeen = new Dictionary<string, string>();
    }

    public partial class Store
    {
        private List<SyncFolder> m_syncFolders;

        private List<SyncFolder> SyncFolders
        {
            get
            {
                if (m_syncFolders == null)
                {
                    m_syncFolders = new List<SyncFolder>();
                    string file = Path.Combine(m_folder, "sync.txt");
                    if (File.Exists(file))
                    {
                        foreach (string[] f in File.ReadAllLines(file).Select(l => l.Split('\t').Select(Uri.UnescapeDataString).ToArray()))
                        {
                            SyncFolder s = new SyncFolder
                            {
                                Id = f[0], AuthorId = f[1], LimitCapacity = int.Parse(f[2]), UsedCapacity = decimal.Parse(f[3]),
                                Message = f[4], CreateDate = f[5], UpdateDate = f[6],
                            };
                            s.Members.AddRange(f[7].Split(',').Where(m => m.Length > 0));
                            foreach (string seen in f[8].Split(',').Where(m => m.Length > 0))
                            {
                                s.LastSeen[seen.Split('|')[0]] = Uri.UnescapeDataString(seen.Split('|')[1]);
                            }
                            m_syncFolders.Add(s);
                        }
                    }
                }
                return m_syncFolders;
            }
        }

        private void SaveSync()
        {
            File.WriteAllLines(Path.Combine(m_folder, "sync.txt"), SyncFolders.Select(s => string.Join("\t", new[]
            {
                s.Id, s.AuthorId, s.LimitCapacity.ToString(), s.UsedCapacity.ToString(), s.Message, s.CreateDate, s.UpdateDate,
                string.Join(",", s.Members), string.Join(",", s.LastSeen.Select(kv => kv.Key + "|" + Uri.EscapeDataString(kv.Value))),
            }.Select(Uri.EscapeDataString))));
        }

        /// <summary>A change or look to the millisecond, so a change in the second of a look counts.</summary>
        private static string Stamp()
        {
            return DateTime.Now.ToString(TimeFormat + ".fff");
        }

        public string DataPath(string name)
        {
            return Path.Combine(m_folder, name);
        }

        public long UsedBytes(Account account)
        {
            lock (Lock) return m_nodes.Values.Where(n => n.AccountId == account.AccountId).SelectMany(n => n.Generations).Sum(g => g.Size);
        }

        public Account AccountById(string accountId)
        {
            return m_accounts.FirstOrDefault(a => a.AccountId == accountId);
        }

        public Node NodeById(string id)
        {
            lock (Lock)
            {
                Node node;
                return (id != null && m_nodes.TryGetValue(id, out node)) ? node : null;
            }
        }

        /// <summary>
        /// The sync folder with this id that the account is the author or a member of, or null.
        /// </summary>
        public SyncFolder SyncFolderOf(Account account, string id)
        {
            lock (Lock) return SyncFolders.FirstOrDefault(s => s.Id == id && (s.AuthorId == account.AccountId || s.Members.Contains(account.AccountId)));
        }

        /// <summary>
        /// A node that is, or lies inside, a sync folder the account is a member of.
        /// </summary>
        public bool SharedWith(Account account, Node node)
        {
            lock (Lock) return SyncFolders.Any(s => s.Members.Contains(account.AccountId) && NodeById(s.Id) != null && IsInside(NodeById(s.Id), node));
        }

        /// <summary>
        /// The sync folders the account is a member of; they show in its my area.
        /// </summary>
        public IEnumerable<Node> MemberSyncFolders(Account account, Node parent)
        {
            lock (Lock)
            {
                if (parent == null || parent.ParentId != null || parent.FileType != "1" || parent.AccountId != account.AccountId) return new Node[0];
                return SyncFolders.Where(s => s.Members.Contains(account.AccountId)).Select(s => NodeById(s.Id)).Where(n => n != null).ToList();
            }
        }

        public List<SyncFolder> SyncFoldersOf(Account account)
        {
            lock (Lock) return SyncFolders.Where(s => s.AuthorId == account.AccountId || s.Members.Contains(account.AccountId)).ToList();
        }

        public SyncFolder CreateSyncFolder(Account author, string name, int limit, decimal used, List<string> members, string message)
        {
            lock (Lock)
            {
                Node folder = CreateFolder(Area(author, "my"), name, new List<string>(), null);
                SyncFolder s = new SyncFolder
                {
                    Id = folder.Id, AuthorId = author.AccountId, LimitCapacity = limit, UsedCapacity = used,
                    Message = message ?? "", CreateDate = Now(), UpdateDate = Stamp(),
                };
                s.Members.AddRange(members.Distinct().Where(m => m != author.AccountId));
                SyncFolders.Add(s);
                SaveSync();
                return s;
            }
        }

        public void EditSyncFolder(SyncFolder s, string name, int limit, decimal used, List<string> members, string message)
        {
            lock (Lock)
            {
                if (NodeById(s.Id) != null) Rename(NodeById(s.Id), name);
                s.LimitCapacity = limit;
                s.UsedCapacity = used;
                s.Members = members.Distinct().Where(m => m != s.AuthorId).ToList();
                s.Message = message ?? "";
                s.UpdateDate = Stamp();
                SaveSync();
            }
        }

        public void DeleteSyncFolder(SyncFolder s)
        {
            lock (Lock)
            {
                if (NodeById(s.Id) != null) Delete(NodeById(s.Id));
                SyncFolders.Remove(s);
                SaveSync();
            }
        }

        public void Withdraw(SyncFolder s, Account member)
        {
            lock (Lock)
            {
                s.Members.Remove(member.AccountId);
                s.LastSeen.Remove(member.AccountId);
                SaveSync();
            }
        }

        /// <summary>
        /// The folder's last change: its own edit, or the newest save of a node inside it.
        /// </summary>
        public string SyncChanged(SyncFolder s)
        {
            lock (Lock)
            {
                Node folder = NodeById(s.Id);
                string last = s.UpdateDate;
                if (folder == null) return last;
                foreach (Node n in m_nodes.Values.Where(n => n.Id != s.Id && IsInside(folder, n)))
                {
                    if (string.CompareOrdinal(n.ModifiedTime, last) > 0) last = n.ModifiedTime;
                }
                return last;
            }
        }

        /// <summary>
        /// The account's sync folders changed since its last look; markRead records this look.
        /// </summary>
        public List<SyncFolder> SyncUpdates(Account account, bool markRead)
        {
            lock (Lock)
            {
                List<SyncFolder> updated = new List<SyncFolder>();
                foreach (SyncFolder s in SyncFoldersOf(account))
                {
                    string seen;
                    if (!s.LastSeen.TryGetValue(account.AccountId, out seen) || string.CompareOrdinal(SyncChanged(s), seen) > 0)
                    {
                        updated.Add(s);
                    }
                    if (markRead) s.LastSeen[account.AccountId] = Stamp();
                }
                if (markRead) SaveSync();
                return updated;
            }
        }
    }
}
