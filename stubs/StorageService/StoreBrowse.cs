// The storage service stand-in's store: what the browsing endpoints need (walking an
// account's tree, setting a file's tags).
using System.Collections.Generic;
using System.Linq;

namespace StorageService
{
    public partial class Store
    {
        /// <summary>Every node under a folder (the account's whole tree for null), depth first.</summary>
        public List<Node> Descendants(Account account, Node folder)
        {
            List<Node> result = new List<Node>();
            foreach (Node child in Children(account, folder))
            {
                result.Add(child);
                if (child.IsFolder) result.AddRange(Descendants(account, child));
            }
            return result;
        }

        public void SetTags(Node node, IEnumerable<string> tags)
        {
            lock (Lock)
            {
                node.Tags.Clear();
                node.Tags.AddRange(tags.Where(t => !string.IsNullOrEmpty(t)).Distinct());
                node.ModifiedTime = Now();
                Save();
            }
        }
    }
}
