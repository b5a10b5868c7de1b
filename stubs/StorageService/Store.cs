// The storage service stand-in's data: accounts, sessions, folders and files with their generations
// and tags, kept as plain files in the data folder (accounts.txt, nodes.txt, blobs/, uploads/).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace StorageService
{
    public class Account
    {
        public string LoginId, Password, AccountId, Nickname, Email;
        public int Registration, Locked, MyNumberAuth, Authority, SecurityFolderAccess;

        public static Account Parse(string line)
        {
            string[] f = line.Split('\t');
            return new Account
            {
                LoginId = f[0], Password = f[1], AccountId = f[2], Nickname = f[3], Email = f[4],
                Registration = int.Parse(f[5]), Locked = int.Parse(f[6]), MyNumberAuth = int.Parse(f[7]), Authority = int.Parse(f[8]),
                SecurityFolderAccess = int.Parse(f[9]),
            };
        }

        public override string ToString()
        {
            return string.Join("\t", LoginId, Password, AccountId, Nickname, Email, Registration, Locked, MyNumberAuth, Authority, SecurityFolderAccess);
        }
    }

    public class Generation
    {
        public int Number;
        public string Date;
        public long Size;
    }

    /// <summary>
    /// A folder or a file. Top-level folders (no parent) are the account's areas; FileType is the
    /// client's type code (areas "1" my, "2" group, "8" backup; files by extension).
    /// </summary>
    public class Node
    {
        public string Id, AccountId, ParentId, Name, FileType, StorageFolder, SaveTime, ModifiedTime;
        public bool IsFolder;
        public List<string> Tags = new List<string>();
        public List<Generation> Generations = new List<Generation>();

        public long Size { get { return Generations.Count == 0 ? 0 : Generations[Generations.Count - 1].Size; } }
        public string Extension { get { return IsFolder ? "" : Path.GetExtension(Name).TrimStart('.').ToLowerInvariant(); } }
        public bool IsImage { get { return new[] { "jpg", "jpeg", "png", "gif", "bmp" }.Contains(Extension); } }
    }

    public partial class Store
    {
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly string[] ExtensionTypes = { "txt:1", "doc:2", "docx:3", "jpg:4", "jpeg:4", "xls:7", "xlsx:a", "gif:b", "png:c", "pdf:d" };

        public readonly object Lock = new object();
        private readonly string m_folder;
        private readonly List<Account> m_accounts = new List<Account>();
        private readonly Dictionary<string, string> m_sessions = new Dictionary<string, string>();
        private readonly Dictionary<string, Node> m_nodes = new Dictionary<string, Node>();
        private readonly Dictionary<string, DateTime> m_lockReleases = new Dictionary<string, DateTime>();
        private int m_nextId = 1001;

        public Store(string folder)
        {
            m_folder = folder;
            Directory.CreateDirectory(Path.Combine(folder, "blobs"));
            Directory.CreateDirectory(Path.Combine(folder, "uploads"));
            string accounts = Path.Combine(folder, "accounts.txt");
            if (!File.Exists(accounts))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt"), accounts);
            }
            foreach (string line in File.ReadAllLines(accounts))
            {
                if (line.Length > 0 && !line.StartsWith("#")) m_accounts.Add(Account.Parse(line));
            }
            string nodes = Path.Combine(folder, "nodes.txt");
            if (File.Exists(nodes))
            {
                foreach (string line in File.ReadAllLines(nodes)) AddLoaded(line);
            }
        }

        public static string Now() { return DateTime.Now.ToString(TimeFormat); }

        /// <summary>A copy of the list of accounts (the accounts themselves, not copies).</summary>
        public List<Account> Accounts
        {
            get { lock (Lock) return m_accounts.ToList(); }
        }

        public Account FindAccount(string loginId)
        {
            return m_accounts.FirstOrDefault(a => a.LoginId == loginId);
        }

        public string NewSession(Account account)
        {
            lock (Lock)
            {
                string session = Guid.NewGuid().ToString("N");
                m_sessions[session] = account.AccountId;
                EnsureAreas(account.AccountId);
                return session;
            }
        }

        public Account AccountOfSession(string session)
        {
            lock (Lock)
            {
                string accountId;
                if (session == null || !m_sessions.TryGetValue(session, out accountId)) return null;
                return m_accounts.First(a => a.AccountId == accountId);
            }
        }

        /// <summary>
        /// The end of a locked account's lock: a lock lasts 30 minutes from the first login it
        /// refused. Past its end the lock is lifted (and saved) and null comes back, as for an
        /// account that is not locked.
        /// </summary>
        public DateTime? LockRelease(Account account)
        {
            lock (Lock)
            {
                if (account.Locked != 1) return null;
                DateTime release;
                if (!m_lockReleases.TryGetValue(account.AccountId, out release))
                {
                    m_lockReleases[account.AccountId] = release = DateTime.Now.AddMinutes(30);
                }
                if (release > DateTime.Now) return release;
                m_lockReleases.Remove(account.AccountId);
                account.Locked = 0;
                SaveAccounts();
                return null;
            }
        }

        public void SaveAccounts()
        {
            lock (Lock)
            {
                string header = "# login_id\tpassword\taccount_id\tnickname\temail\tregistration\tlocked\tmynumber_auth\tauthority\tsecurity_folder_access";
                File.WriteAllLines(Path.Combine(m_folder, "accounts.txt"), new[] { header }.Concat(m_accounts.Select(a => a.ToString())));
            }
        }

        /// <summary>
        /// The account's node (or one in a sync folder it is a member of) with this id, or null when there is none.
        /// </summary>
        public Node Get(Account account, string id)
        {
            lock (Lock)
            {
                Node node;
                return (id != null && m_nodes.TryGetValue(id, out node) && (node.AccountId == account.AccountId || SharedWith(account, node))) ? node : null;
            }
        }

        /// <summary>
        /// The children of a folder (the my area adds the sync folders the account is a member of), or the account's areas when parent is null.
        /// </summary>
        public List<Node> Children(Account account, Node parent)
        {
            lock (Lock)
            {
                string parentId = (parent == null) ? null : parent.Id;
                return m_nodes.Values.Where(n => n.ParentId == parentId && (n.AccountId == account.AccountId || SharedWith(account, n))).Concat(MemberSyncFolders(account, parent)).ToList();
            }
        }

        /// <summary>
        /// The area folder: "my", "group" or "backup".
        /// </summary>
        public Node Area(Account account, string area)
        {
            string type = (area == "group") ? "2" : (area == "backup") ? "8" : "1";
            return Children(account, null).First(n => n.FileType == type);
        }

        /// <summary>
        /// The node's names (or ids) from its area down; to a member (viewer) a sync folder lies in
        /// the member's own my area, where its listing shows it.
        /// </summary>
        public string PathOf(Node node, bool ids, Account viewer = null)
        {
            lock (Lock)
            {
                string path = "";
                for (Node n = node; n != null; n = (viewer != null && n.AccountId != viewer.AccountId && SyncFolderOf(viewer, n.Id) != null) ? Area(viewer, "my")
                    : (n.ParentId == null) ? null : m_nodes[n.ParentId])
                {
                    path = "/" + (ids ? n.Id : n.Name) + path;
                }
                return path;
            }
        }

        public Node CreateFolder(Node parent, string name, List<string> tags, string modifiedTime)
        {
            lock (Lock)
            {
                Node node = NewNode(parent.AccountId, parent.Id, name, true, "0", parent.StorageFolder);
                node.Tags.AddRange(tags);
                if (!string.IsNullOrEmpty(modifiedTime)) node.ModifiedTime = modifiedTime;
                Save();
                return node;
            }
        }

        /// <summary>
        /// Stores a finished upload as the file's next generation, creating the file when the
        /// folder holds none of that name.
        /// </summary>
        public Node AddFile(Node parent, string name, List<string> tags, string uploadedPath)
        {
            lock (Lock)
            {
                Node node = Children(new Account { AccountId = parent.AccountId }, parent).FirstOrDefault(n => !n.IsFolder && n.Name == name);
                if (node == null)
                {
                    string ext = Path.GetExtension(name).TrimStart('.').ToLowerInvariant();
                    string type = ExtensionTypes.Where(e => e.StartsWith(ext + ":")).Select(e => e.Substring(e.IndexOf(':') + 1)).FirstOrDefault() ?? "0";
                    node = NewNode(parent.AccountId, parent.Id, name, false, type, parent.StorageFolder);
                }
                foreach (string tag in tags) if (!node.Tags.Contains(tag)) node.Tags.Add(tag);
                Generation generation = new Generation { Number = node.Generations.Count + 1, Date = Now(), Size = new FileInfo(uploadedPath).Length };
                File.Copy(uploadedPath, BlobPath(node, generation.Number), true);
                node.Generations.Add(generation);
                node.SaveTime = node.ModifiedTime = generation.Date;
                Save();
                return node;
            }
        }

        public string BlobPath(Node node, int generation)
        {
            return Path.Combine(m_folder, "blobs", node.Id + "." + generation);
        }

        /// <summary>
        /// The file a chunked upload is gathered in, one per account, folder and file name.
        /// </summary>
        public string UploadPath(Node parent, string fileName)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(parent.Id + "\n" + fileName));
            return Path.Combine(m_folder, "uploads", BitConverter.ToString(hash).Replace("-", "") + ".part");
        }

        private void EnsureAreas(string accountId)
        {
            if (m_nodes.Values.Any(n => n.AccountId == accountId && n.ParentId == null)) return;
            NewNode(accountId, null, "マイフォルダ", true, "1", "1");
            NewNode(accountId, null, "グループフォルダ", true, "2", "2");
            NewNode(accountId, null, "バックアップ", true, "8", "1");
            Save();
        }

        private Node NewNode(string accountId, string parentId, string name, bool isFolder, string fileType, string storageFolder)
        {
            Node node = new Node
            {
                Id = (m_nextId++).ToString(), AccountId = accountId, ParentId = parentId, Name = name, IsFolder = isFolder,
                FileType = fileType, StorageFolder = storageFolder, SaveTime = Now(), ModifiedTime = Now(),
            };
            m_nodes[node.Id] = node;
            return node;
        }

        private void Save()
        {
            List<string> lines = new List<string>();
            foreach (Node n in m_nodes.Values)
            {
                string tags = string.Join(",", n.Tags.Select(Uri.EscapeDataString));
                string generations = string.Join(",", n.Generations.Select(g => g.Number + "|" + Uri.EscapeDataString(g.Date) + "|" + g.Size));
                lines.Add(string.Join("\t", new[] { n.Id, n.AccountId, n.ParentId ?? "", n.IsFolder ? "1" : "0", n.Name, n.FileType,
                    n.StorageFolder, n.SaveTime, n.ModifiedTime, tags, generations }.Select(Uri.EscapeDataString)));
            }
            File.WriteAllLines(Path.Combine(m_folder, "nodes.txt"), lines);
        }

        private void AddLoaded(string line)
        {
            string[] f = line.Split('\t').Select(Uri.UnescapeDataString).ToArray();
            Node n = new Node
            {
                Id = f[0], AccountId = f[1], ParentId = (f[2].Length == 0) ? null : f[2], IsFolder = f[3] == "1", Name = f[4],
                FileType = f[5], StorageFolder = f[6], SaveTime = f[7], ModifiedTime = f[8],
            };
            if (f[9].Length > 0) n.Tags.AddRange(f[9].Split(',').Select(Uri.UnescapeDataString));
            if (f[10].Length > 0)
            {
                foreach (string[] g in f[10].Split(',').Select(s => s.Split('|')))
                {
                    n.Generations.Add(new Generation { Number = int.Parse(g[0]), Date = Uri.UnescapeDataString(g[1]), Size = long.Parse(g[2]) });
                }
            }
            m_nodes[n.Id] = n;
            m_nextId = Math.Max(m_nextId, int.Parse(n.Id) + 1);
        }
    }
}
