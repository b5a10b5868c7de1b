// The storage service stand-in's search, tag and security-space endpoints. The security space
// shows the account's backup area (the "8" area folder and what it holds) with
// storage_folder 3 and the owner's account, nickname and login id on each entry.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace StorageService
{
    public static class BrowseHandlers
    {
        public static void Register(Server server)
        {
            server.Add("GET", "/filesearch", Search);
            server.Add("GET", "/tag", Tags);
            server.Add("PUT", "/file/{id}/tag", SetTags);
            server.Add("GET", "/securitybackup/folder/list", SecurityList);
            server.Add("GET", "/securitybackup/folder/{id}/list", SecurityList);
            server.Add("GET", "/securitybackup/file/{id}", SecurityFile);
            server.Add("GET", "/securitybackup/file/info/{id}", SecurityFile);
        }

        /// <summary>
        /// Entries whose name matches the keyword (search_type: partial, forward, backward or
        /// exact) and that carry every tag[] given, under target_folder_id or in the
        /// target_folder[] areas (all areas by default); a keyword or a tag is required.
        /// </summary>
        private static void Search(Call call)
        {
            string keyword = call.Query["keyword"] ?? "";
            List<string> tags = (call.Query.GetValues("tag[]") ?? new string[0]).Where(t => t.Length > 0).ToList();
            if (keyword.Length == 0 && tags.Count == 0)
            {
                call.Error(400, 1201, "a keyword or a tag is required");
                return;
            }
            List<Node> scope;
            string targetId = call.Query["target_folder_id"];
            if (!string.IsNullOrEmpty(targetId))
            {
                Node folder = call.Store.Get(call.Account, targetId);
                if (folder == null || !folder.IsFolder)
                {
                    call.Error(404, 1301, "no such folder");
                    return;
                }
                scope = call.Store.Descendants(call.Account, folder);
            }
            else
            {
                string[] areas = call.Query.GetValues("target_folder[]") ?? new[] { "my", "group", "backup" };
                scope = areas.Select(a => call.Store.Area(call.Account, a)).SelectMany(a => call.Store.Descendants(call.Account, a)).ToList();
            }
            Func<string, bool> matches;
            switch (call.Query["search_type"])
            {
                case "forward_match": matches = name => name.StartsWith(keyword, StringComparison.OrdinalIgnoreCase); break;
                case "backward_match": matches = name => name.EndsWith(keyword, StringComparison.OrdinalIgnoreCase); break;
                case "exact_match": matches = name => string.Equals(name, keyword, StringComparison.OrdinalIgnoreCase); break;
                default: matches = name => name.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0; break;
            }
            List<Node> found = scope.Where(n => matches(n.Name) && tags.All(t => n.Tags.Contains(t))).ToList();
            Page(call, found, n => FolderHandlers.ListElement(call, n));
        }

        /// <summary>
        /// Folders, then files, filtered by kind, sorted by sort_by and order_by, paged by offset
        /// and limit (100 by default), with the count headers.
        /// </summary>
        internal static void Page(Call call, List<Node> nodes, Func<Node, XElement> element, XElement head = null)
        {
            string kind = call.Query["kind"];
            Func<Node, string> key;
            switch (call.Query["sort_by"])
            {
                case "extension": key = n => n.Extension; break;
                case "modified_time": key = n => n.ModifiedTime; break;
                case "save_time": key = n => n.SaveTime; break;
                default: key = n => n.Name; break;
            }
            bool desc = call.Query["order_by"] == "desc";
            Func<IEnumerable<Node>, IEnumerable<Node>> sort = list => desc
                ? list.OrderByDescending(key, StringComparer.OrdinalIgnoreCase).ThenByDescending(n => n.Name)
                : list.OrderBy(key, StringComparer.OrdinalIgnoreCase).ThenBy(n => n.Name);
            IEnumerable<Node> folders = (string.IsNullOrEmpty(kind) || kind == "folder") ? sort(nodes.Where(n => n.IsFolder)) : new Node[0];
            IEnumerable<Node> files = (kind == "folder") ? new Node[0] : sort(nodes.Where(n => !n.IsFolder && (kind != "photo" || n.IsImage)));
            List<Node> all = folders.Concat(files).ToList();
            List<Node> page = all.Skip(call.QueryInt("offset", 0)).Take(call.QueryInt("limit", 100)).ToList();
            call.Response.Headers["X-VELRINIX-Result-Count"] = page.Count.ToString();
            call.Response.Headers["X-VELRINIX-Result-All-Count"] = all.Count.ToString();
            List<Node> pageFolders = page.Where(n => n.IsFolder).ToList();
            List<Node> pageFiles = page.Where(n => !n.IsFolder).ToList();
            call.Xml(head, new XElement("folders", new XAttribute("count", pageFolders.Count), pageFolders.Select(element)),
                new XElement("files", new XAttribute("count", pageFiles.Count), pageFiles.Select(element)));
        }

        /// <summary>
        /// The account's tags, each with the last time an entry carrying it changed; sort_by
        /// name or use_time, ascending when order_by is asc.
        /// </summary>
        private static void Tags(Call call)
        {
            var tags = call.Store.Descendants(call.Account, null)
                .SelectMany(n => n.Tags.Select(t => new { Name = t, Time = n.ModifiedTime }))
                .GroupBy(t => t.Name)
                .Select(g => new { Name = g.Key, Time = g.Max(t => t.Time) });
            bool asc = call.Query["order_by"] == "asc";
            tags = (call.Query["sort_by"] == "use_time")
                ? (asc ? tags.OrderBy(t => t.Time) : tags.OrderByDescending(t => t.Time))
                : (asc ? tags.OrderBy(t => t.Name, StringComparer.Ordinal) : tags.OrderByDescending(t => t.Name, StringComparer.Ordinal));
            var list = tags.ToList();
            call.Response.Headers["X-VELRINIX-Result-Count"] = list.Count.ToString();
            call.Xml(new XElement("tags", new XAttribute("count", list.Count),
                list.Select(t => new XElement("tag", new XElement("tag_name", t.Name), new XElement("use_time", t.Time)))));
        }

        /// <summary>The file's tags become the form's tag[] list.</summary>
        private static void SetTags(Call call)
        {
            Node node = FolderHandlers.Target(call, false);
            if (node == null) return;
            call.Store.SetTags(node, call.Form.GetValues("tag[]") ?? new string[0]);
            call.Xml(new XElement("file_id", node.Id));
        }

        /// <summary>A node of the security space (the backup area or below), or null after a 404.</summary>
        private static Node SecurityTarget(Call call)
        {
            Node node = FolderHandlers.Target(call, false);
            if (node == null) return null;
            Node area = call.Store.Area(call.Account, "backup");
            if (node.Id != area.Id && !call.Store.IsInside(area, node))
            {
                call.Error(404, 1301, "not in the security space");
                return null;
            }
            return node;
        }

        /// <summary>A list entry of the security space: storage_folder 3 and the owner's names.</summary>
        private static XElement SecurityElement(Call call, Node n)
        {
            XElement element = FolderHandlers.ListElement(call, n);
            element.Element("storage_folder").Value = "3";
            element.AddFirst(new XElement("account_id", call.Account.AccountId));
            element.Add(new XElement("file_path_with_nickname", "/" + call.Account.Nickname + call.Store.PathOf(n, false)),
                new XElement("nickname", call.Account.Nickname), new XElement("login_id", call.Account.LoginId));
            return element;
        }

        /// <summary>The top level is the backup area itself; a folder lists its children.</summary>
        private static void SecurityList(Call call)
        {
            List<Node> nodes;
            if (call.Args.ContainsKey("id"))
            {
                Node folder = SecurityTarget(call);
                if (folder == null) return;
                nodes = call.Store.Children(call.Account, folder);
            }
            else
            {
                nodes = new List<Node> { call.Store.Area(call.Account, "backup") };
            }
            Page(call, nodes, n => SecurityElement(call, n));
        }

        /// <summary>/securitybackup/file/{id} and .../file/info/{id}: the entry with its tags and generations.</summary>
        private static void SecurityFile(Call call)
        {
            Node node = SecurityTarget(call);
            if (node == null) return;
            XElement element = SecurityElement(call, node);
            element.Name = "file";
            if (element.Element("folder_name") != null)
            {
                element.Element("folder_name").Name = "file_name";
            }
            element.Add(new XElement("folder_flg", node.IsFolder ? 1 : 0),
                new XElement("tags", new XAttribute("count", node.Tags.Count), node.Tags.Select(t => new XElement("tag", new XElement("tag_name", t)))),
                new XElement("generations", new XAttribute("count", node.Generations.Count), node.Generations.Select(g => new XElement("generation",
                    new XElement("target_date", g.Date), new XElement("generation_number", g.Number), new XElement("file_size", g.Size)))));
            call.Xml(element);
        }
    }
}
