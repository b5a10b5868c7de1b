// The storage service stand-in's browsing endpoints: default folder, folder lists, file details,
// folder creation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace StorageService
{
    public static class FolderHandlers
    {
        public static void Register(Server server)
        {
            server.Add("GET", "/defaultfolder", DefaultFolder);
            server.Add("GET", "/folder/list", List);
            server.Add("GET", "/folder/{id}/list", List);
            server.Add("GET", "/folder//list", List); // an empty parent id (the file picker's root entries) lists the top level
            server.Add("POST", "/folder/{id}", CreateFolder);
            server.Add("GET", "/file/{id}", File);
            server.Add("GET", "/file/info/{id}", File);
        }

        /// <summary>
        /// The node named by the route's {id}, or null after a 404 reply.
        /// </summary>
        public static Node Target(Call call, bool mustBeFolder)
        {
            string id;
            call.Args.TryGetValue("id", out id);
            Node node = call.Store.Get(call.Account, id);
            if (node == null || (mustBeFolder && !node.IsFolder))
            {
                call.Error(404, 1301, "no such " + (mustBeFolder ? "folder" : "file"));
                return null;
            }
            return node;
        }

        private static void DefaultFolder(Call call)
        {
            call.Xml(new XElement("file_id", call.Store.Area(call.Account, call.Query["target_folder"] ?? "my").Id));
        }

        /// <summary>
        /// The children of the folder (the account's areas without an id), listed and paged as
        /// BrowseHandlers.Page does, after parent_view_only.
        /// </summary>
        private static void List(Call call)
        {
            Node parent = null;
            if (call.Args.ContainsKey("id") && (parent = Target(call, true)) == null) return;
            BrowseHandlers.Page(call, call.Store.Children(call.Account, parent), n => ListElement(call, n), new XElement("parent_view_only", 0));
        }

        /// <summary>
        /// folder_name is optional (a free "新しいフォルダ" name is chosen); an existing name is a
        /// 409 unless exists_flg is 1, which answers the existing folder's id.
        /// </summary>
        private static void CreateFolder(Call call)
        {
            Node parent = Target(call, true);
            if (parent == null) return;
            List<Node> children = call.Store.Children(call.Account, parent);
            string name = call.Form["folder_name"];
            if (string.IsNullOrEmpty(name))
            {
                name = "新しいフォルダ";
                for (int i = 2; children.Any(n => n.Name == name); i++) name = "新しいフォルダ (" + i + ")";
            }
            Node existing = children.FirstOrDefault(n => n.Name == name);
            if (existing != null && (call.Form["exists_flg"] != "1" || !existing.IsFolder))
            {
                call.Error(409, 1302, "the name is in use");
                return;
            }
            Node folder = existing ?? call.Store.CreateFolder(parent, name, (call.Form.GetValues("tag[]") ?? new string[0]).ToList(), call.Form["mtime"]);
            call.Xml(new XElement("file_id", folder.Id));
        }

        /// <summary>
        /// /file/{id} and /file/info/{id}: the node with its tags, generations and auto-delete state.
        /// </summary>
        private static void File(Call call)
        {
            Node node = Target(call, false);
            if (node == null) return;
            string parentType = (node.ParentId == null) ? "" : call.Store.NodeById(node.ParentId).FileType;
            call.Xml(new XElement("file",
                Common(call, node, parentType),
                new XElement("folder_flg", node.IsFolder ? 1 : 0), new XElement("file_name", node.Name),
                new XElement("save_time", node.SaveTime), new XElement("modified_time", node.ModifiedTime),
                new XElement("file_size", node.Size), new XElement("extension", node.Extension),
                new XElement("thumb_url", ThumbUrl(node)), new XElement("preview_url", PreviewHandlers.Url(node)),
                new XElement("share_status", 0), new XElement("attachment", 0), new XElement("exclusion", 0), new XElement("view_only", 0),
                new XElement("office_support_file", 0), new XElement("preview_support_file", PreviewHandlers.Supports(node) ? 1 : 0),
                new XElement("file_placement_limit", ""), new XElement("auto_delete_propriety", 0),
                AutoDeleteHandlers.State(call, node, call.Store.AutoDeleteSettings()), new XElement("sync_configuration", ""),
                new XElement("tags", new XAttribute("count", node.Tags.Count), node.Tags.Select(t => new XElement("tag", new XElement("tag_name", t)))),
                new XElement("generations", new XAttribute("count", node.Generations.Count), node.Generations.Select(g => new XElement("generation",
                    new XElement("target_date", g.Date), new XElement("generation_number", g.Number), new XElement("file_size", g.Size))))));
        }

        public static string ThumbUrl(Node node)
        {
            return node.IsImage ? "/service/velrinix/thumb/" + node.Id : "";
        }

        private static IEnumerable<XElement> Common(Call call, Node node, string parentType)
        {
            return new[]
            {
                new XElement("file_id", node.Id), new XElement("file_path", call.Store.PathOf(node, false, call.Account)),
                new XElement("file_id_path", call.Store.PathOf(node, true, call.Account)), new XElement("file_type", node.FileType),
                new XElement("parent_file_type", parentType), new XElement("storage_sub_folder", "0"),
                new XElement("storage_folder", node.StorageFolder),
            };
        }

        public static XElement ListElement(Call call, Node n)
        {
            string parentType = (n.ParentId == null) ? "" : call.Store.NodeById(n.ParentId).FileType;
            XElement[] autoDelete =
            {
                new XElement("auto_delete_propriety", 0), new XElement("sync_configuration", ""),
            };
            XElement[] state = AutoDeleteHandlers.State(call, n, call.Store.AutoDeleteSettings());
            if (n.IsFolder)
            {
                return new XElement("folder", Common(call, n, parentType), new XElement("folder_name", n.Name),
                    new XElement("save_time", n.SaveTime), new XElement("thumb_url", ""), new XElement("share_status", 0),
                    new XElement("view_only", 0), state, new XElement("file_placement_limit", ""), autoDelete);
            }
            return new XElement("file", Common(call, n, parentType), new XElement("file_name", n.Name),
                new XElement("save_time", n.SaveTime), new XElement("modified_time", n.ModifiedTime), new XElement("file_size", n.Size),
                new XElement("extension", n.Extension), new XElement("thumb_url", ThumbUrl(n)), new XElement("preview_url", PreviewHandlers.Url(n)),
                new XElement("share_status", 0), new XElement("attachment", 0), new XElement("exclusion", 0), new XElement("view_only", 0),
                state, new XElement("file_placement_limit", ""), new XElement("office_support_file", 0),
                new XElement("preview_support_file", PreviewHandlers.Supports(n) ? 1 : 0), autoDelete);
        }
    }
}
