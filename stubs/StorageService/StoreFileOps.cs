// The storage service stand-in's data changes for rename, move, copy and delete.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace StorageService
{
    public partial class Store
    {
        /// <summary>
        /// A name free in the folder: the name itself, else "name (2).ext", "name (3).ext" ...
        /// </summary>
        public string FreeName(Node parent, string name)
        {
            lock (Lock)
            {
                string stem = Path.GetFileNameWithoutExtension(name), ext = Path.GetExtension(name);
                string candidate = name;
                for (int i = 2; m_nodes.Values.Any(n => n.ParentId == parent.Id && n.Name == candidate); i++)
                {
                    candidate = stem + " (" + i + ")" + ext;
                }
                return candidate;
            }
        }

        public Node Sibling(Node parent, string name)
        {
            lock (Lock) return m_nodes.Values.FirstOrDefault(n => n.ParentId == parent.Id && n.Name == name);
        }

        public bool IsInside(Node node, Node folder)
        {
            lock (Lock)
            {
                for (Node n = folder; n != null; n = (n.ParentId == null) ? null : m_nodes[n.ParentId])
                {
                    if (n.Id == node.Id) return true;
                }
                return false;
            }
        }

        public void Rename(Node node, string name)
        {
            lock (Lock)
            {
                node.Name = name;
                if (!node.IsFolder)
                {
                    string ext = Path.GetExtension(name).TrimStart('.').ToLowerInvariant();
                    node.FileType = ExtensionTypes.Where(e => e.StartsWith(ext + ":")).Select(e => e.Substring(e.IndexOf(':') + 1)).FirstOrDefault() ?? "0";
                }
                node.ModifiedTime = Now();
                Save();
            }
        }

        public void Move(Node node, Node folder, string name)
        {
            lock (Lock)
            {
                node.ParentId = folder.Id;
                node.Name = name;
                foreach (Node n in Subtree(node)) n.StorageFolder = folder.StorageFolder;
                Save();
            }
        }

        /// <summary>
        /// A copy of the node (and everything under a folder) in folder under name, with the
        /// same tags and the blobs of every generation.
        /// </summary>
        public Node Copy(Node node, Node folder, string name)
        {
            lock (Lock)
            {
                Node copy = NewNode(folder.AccountId, folder.Id, name, node.IsFolder, node.FileType, folder.StorageFolder);
                copy.Tags.AddRange(node.Tags);
                foreach (Generation g in node.Generations)
                {
                    copy.Generations.Add(new Generation { Number = g.Number, Date = g.Date, Size = g.Size });
                    File.Copy(BlobPath(node, g.Number), BlobPath(copy, g.Number), true);
                }
                foreach (Node child in m_nodes.Values.Where(n => n.ParentId == node.Id).ToList())
                {
                    Copy(child, copy, child.Name);
                }
                Save();
                return copy;
            }
        }

        /// <summary>Removes the node, everything under it and their blobs.</summary>
        public void Delete(Node node)
        {
            lock (Lock)
            {
                foreach (Node n in Subtree(node))
                {
                    foreach (Generation g in n.Generations) File.Delete(BlobPath(n, g.Number));
                    m_nodes.Remove(n.Id);
                }
                Save();
            }
        }

        private List<Node> Subtree(Node node)
        {
            List<Node> all = new List<Node> { node };
            for (int i = 0; i < all.Count; i++)
            {
                string id = all[i].Id;
                all.AddRange(m_nodes.Values.Where(n => n.ParentId == id));
            }
            return all;
        }
    }
}
