// The storage service stand-in's MS Office Online endpoints: a new empty Word, Excel or
// PowerPoint file, the edit address with its context token and the exclusive-control state, the
// sign-in page the token opens, the list of files taken into MS Office Online and their saving or
// deleting. The online editor itself is an outside host: its address answers with a plain page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace StorageService
{
    public static class OfficeHandlers
    {
        private static readonly string[] Editable = { "docx", "xlsx", "pptx" };

        public static void Register(Server server)
        {
            server.Add("POST", "/office/new", New);
            server.Add("POST", "/office/edit", Edit);
            server.Add("GET", "/office/contexttoken", ContextToken);
            server.Add("GET", "/office/contexttoken/signin", SignIn, false);
            server.Add("GET", "/office/contexttoken/office_completion", Page("サインインしました。"), false);
            server.Add("GET", "/office/contexttoken/office_error", Page("サインインできませんでした。"), false);
            server.Add("GET", "/office/editor/{id}", Page("MS Office Online（外部サービス）の編集画面です。"), false);
            server.Add("GET", "/office/update/list", UpdateList);
            server.Add("POST", "/office/update", Update);
        }

        /// <summary>An empty file of the kind (docx, xlsx or pptx) in the folder; the name may not be taken.</summary>
        private static void New(Call call)
        {
            Node parent = call.Store.Get(call.Account, call.Form["parent_file_id"]);
            string name = call.Form["file_name"] ?? "";
            if (parent == null || !parent.IsFolder)
            {
                call.Error(404, 1109, "no such folder");
                return;
            }
            if (!Editable.Contains(call.Form["extension"]) || name.Trim().Length == 0 || name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
            {
                call.Error(400, 1106, "bad name or kind");
                return;
            }
            if (call.Store.Sibling(parent, name) != null)
            {
                call.Error(409, 1302, "the name is in use");
                return;
            }
            Node node = call.Store.AddFileBytes(parent, name, new byte[0]);
            call.Xml(new XElement("file_id", node.Id), new XElement("file_name", node.Name));
        }

        private static string BaseUrl(Call call)
        {
            return call.Request.Url.GetLeftPart(UriPartial.Authority) + "/service/velrinix/office";
        }

        /// <summary>
        /// edit_type 0 edits the file, 1 a copy of it beside it. status 1: another account has it
        /// in MS Office Online (nickname); 2: the caller has; 3: not a docx, xlsx or pptx; 0: it is
        /// taken in for the caller, with the editor address and a context token to sign in with.
        /// </summary>
        private static void Edit(Call call)
        {
            Node node = call.Store.Get(call.Account, call.Form["file_id"]);
            if (node == null || node.IsFolder)
            {
                call.Error(404, 1109, "no such file");
                return;
            }
            if (!Editable.Contains(node.Extension))
            {
                call.Xml(new XElement("status", 3), new XElement("file_id", node.Id), new XElement("file_name", node.Name));
                return;
            }
            if (call.Form["edit_type"] == "1")
            {
                Node parent = call.Store.Get(call.Account, node.ParentId);
                string stem = System.IO.Path.GetFileNameWithoutExtension(node.Name);
                node = call.Store.Copy(node, parent, call.Store.FreeName(parent, stem + "のコピー." + node.Extension));
            }
            lock (call.Store.Lock)
            {
                List<OfficeEdit> edits = call.Store.OfficeEdits();
                OfficeEdit edit = edits.FirstOrDefault(e => e.FileId == node.Id);
                string url = BaseUrl(call) + "/editor/" + node.Id;
                if (edit != null && edit.AccountId != call.Account.AccountId)
                {
                    Account other = call.Store.AccountById(edit.AccountId);
                    call.Xml(new XElement("status", 1), new XElement("file_id", node.Id), new XElement("file_name", node.Name),
                        new XElement("nickname", other == null ? "" : other.Nickname));
                    return;
                }
                if (edit != null)
                {
                    call.Xml(new XElement("status", 2), new XElement("file_id", node.Id), new XElement("file_name", node.Name), new XElement("access_url", url));
                    return;
                }
                edit = new OfficeEdit { FileId = node.Id, AccountId = call.Account.AccountId, Token = Guid.NewGuid().ToString("N"), Start = Store.Now() };
                edits.Add(edit);
                call.Store.SaveOfficeEdits(edits);
                call.Xml(new XElement("status", 0), new XElement("file_id", node.Id), new XElement("file_name", node.Name),
                    new XElement("access_url", url), new XElement("context_token", edit.Token));
            }
        }

        /// <summary>A context token for the caller's files in MS Office Online (empty when there are none).</summary>
        private static void ContextToken(Call call)
        {
            OfficeEdit edit = call.Store.OfficeEdits().FirstOrDefault(e => e.AccountId == call.Account.AccountId);
            call.Xml(new XElement("context_token", edit == null ? "" : edit.Token));
        }

        /// <summary>The token's sign-in page: on to office_completion for a known token, office_error otherwise.</summary>
        private static void SignIn(Call call)
        {
            string token = call.Query["context_token"];
            bool known = !string.IsNullOrEmpty(token) && call.Store.OfficeEdits().Any(e => e.Token == token);
            call.Response.Redirect(BaseUrl(call) + "/contexttoken/" + (known ? "office_completion" : "office_error"));
            call.Bytes(302, new byte[0], "text/html; charset=UTF-8");
        }

        private static Handler Page(string text)
        {
            return call => call.Bytes(200, Encoding.UTF8.GetBytes("<html><head><meta charset=\"UTF-8\"></head><body>" + text + "</body></html>"), "text/html; charset=UTF-8");
        }

        /// <summary>
        /// The caller's files taken into MS Office Online, with the folders they are in. exclusion 1:
        /// another account has the file in MS Office Online too; overlap 1: a file of that name was
        /// saved into its folder after the edit began, and save_type 1 then offers to delete the
        /// edit rather than save over it.
        /// </summary>
        private static void UpdateList(Call call)
        {
            List<OfficeEdit> edits = call.Store.OfficeEdits();
            Dictionary<string, OfficeEdit> mine = edits.Where(e => e.AccountId == call.Account.AccountId).GroupBy(e => e.FileId).ToDictionary(g => g.Key, g => g.First());
            List<Node> files = mine.Keys.Select(id => call.Store.Get(call.Account, id)).Where(n => n != null).ToList();
            Func<Node, int> overlap = n => string.CompareOrdinal(n.SaveTime, mine[n.Id].Start) > 0 ? 1 : 0;
            List<Node> folders = files.Select(n => call.Store.Get(call.Account, n.ParentId)).Where(n => n != null).GroupBy(n => n.Id).Select(g => g.First()).ToList();
            call.Xml(new XElement("folders", new XAttribute("count", folders.Count), folders.Select(f => new XElement("folder",
                    new XElement("file_id", f.Id), new XElement("file_path", call.Store.PathOf(f, false)), new XElement("file_name", f.Name)))),
                new XElement("files", new XAttribute("count", files.Count), files.Select(n => new XElement("file",
                    new XElement("unique_id", n.Id), new XElement("file_path", call.Store.PathOf(call.Store.Get(call.Account, n.ParentId), false)),
                    new XElement("file_id", n.Id), new XElement("file_name", n.Name), new XElement("created_time", n.SaveTime),
                    new XElement("modified_time", n.ModifiedTime), new XElement("thumb_url", ""), new XElement("overlap", overlap(n)),
                    new XElement("exclusion", edits.Any(e => e.FileId == n.Id && e.AccountId != call.Account.AccountId) ? 1 : 0),
                    new XElement("save_type", overlap(n))))));
        }

        /// <summary>
        /// file[] = "unique id,save type,folder id": 0 saves the edited file (as a new generation,
        /// moved into the folder when one is given), 1 deletes the edit and keeps the file as it
        /// was; either way the file leaves MS Office Online.
        /// </summary>
        private static void Update(Call call)
        {
            lock (call.Store.Lock)
            {
                List<OfficeEdit> edits = call.Store.OfficeEdits();
                foreach (string entry in call.Form.GetValues("file[]") ?? new string[0])
                {
                    string[] f = entry.Split(',');
                    OfficeEdit edit = edits.FirstOrDefault(e => e.FileId == f[0] && e.AccountId == call.Account.AccountId);
                    Node node = call.Store.Get(call.Account, f[0]);
                    if (edit == null || node == null)
                    {
                        call.Error(404, 1109, "not in MS Office Online: " + f[0]);
                        return;
                    }
                    if (f.Length > 1 && f[1] == "0")
                    {
                        Node folder = (f.Length > 2 && f[2].Length > 0) ? call.Store.Get(call.Account, f[2]) : null;
                        if (folder != null && folder.IsFolder && folder.Id != node.ParentId)
                        {
                            call.Store.Move(node, folder, call.Store.FreeName(folder, node.Name));
                        }
                        byte[] content = node.Generations.Count == 0 ? new byte[0] : System.IO.File.ReadAllBytes(call.Store.BlobPath(node, node.Generations.Count));
                        call.Store.AddFileBytes(call.Store.Get(call.Account, node.ParentId), node.Name, content);
                    }
                    edits.Remove(edit);
                }
                call.Store.SaveOfficeEdits(edits);
            }
            call.Xml();
        }
    }
}
