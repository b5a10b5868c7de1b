// The storage service stand-in's file operations: rename, move, copy and delete of a file or a
// folder, computed on the store.
using System.Xml.Linq;

namespace StorageService
{
    public static class FileOpHandlers
    {
        public static void Register(Server server)
        {
            server.Add("PUT", "/file/{id}", Rename);
            server.Add("POST", "/file/{id}/move", Move);
            server.Add("POST", "/file/{id}/copy", Copy);
            server.Add("DELETE", "/file/{id}", Delete);
        }

        /// <summary>
        /// file_name is the new name; a name used by another entry of the same folder is a 409.
        /// The area folders can't be renamed.
        /// </summary>
        private static void Rename(Call call)
        {
            Node node = FolderHandlers.Target(call, false);
            if (node == null) return;
            string name = call.Form["file_name"];
            if (string.IsNullOrEmpty(name) || node.ParentId == null)
            {
                call.Error(400, 1311, "no name, or an area folder");
                return;
            }
            Node parent = call.Store.Get(call.Account, node.ParentId);
            Node other = call.Store.Sibling(parent, name);
            if (other != null && other.Id != node.Id)
            {
                call.Error(409, 1302, "the name is in use");
                return;
            }
            call.Store.Rename(node, name);
            call.Xml(new XElement("file_id", node.Id));
        }

        private static void Move(Call call) { Transfer(call, false); }

        private static void Copy(Call call) { Transfer(call, true); }

        /// <summary>
        /// Moves or copies the node into to_folder_id. An entry of the same name there is a 409
        /// when exists_flg is 0, is replaced when 1, and the node takes a free name when 2. A
        /// folder can't go into itself; moving into the folder it is in changes nothing.
        /// </summary>
        private static void Transfer(Call call, bool copy)
        {
            Node node = FolderHandlers.Target(call, false);
            if (node == null) return;
            Node folder = call.Store.Get(call.Account, call.Form["to_folder_id"]);
            if (folder == null || !folder.IsFolder || node.ParentId == null)
            {
                call.Error(404, 1301, "no such folder");
                return;
            }
            if (call.Store.IsInside(node, folder))
            {
                call.Error(400, 1312, "a folder can't go into itself");
                return;
            }
            if (!copy && node.ParentId == folder.Id)
            {
                call.Xml(new XElement("file_id", node.Id));
                return;
            }
            string name = node.Name;
            Node existing = call.Store.Sibling(folder, name);
            if (existing != null)
            {
                switch (call.Form["exists_flg"])
                {
                    case "1": call.Store.Delete(existing); break;
                    case "2": name = call.Store.FreeName(folder, name); break;
                    default: call.Error(409, 1302, "the name is in use"); return;
                }
            }
            Node result = node;
            if (copy) result = call.Store.Copy(node, folder, name);
            else call.Store.Move(node, folder, name);
            call.Xml(new XElement("file_id", result.Id));
        }

        private static void Delete(Call call)
        {
            Node node = FolderHandlers.Target(call, false);
            if (node == null) return;
            if (node.ParentId == null)
            {
                call.Error(400, 1313, "an area folder can't be deleted");
                return;
            }
            call.Store.Delete(node);
            call.Xml(new XElement("file_id", node.Id));
        }
    }
}
