// The storage service stand-in's sync folder endpoints: update notices, member check and history,
// create, detail, edit, delete and withdrawal.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace StorageService
{
    public static class SyncHandlers
    {
        public static void Register(Server server)
        {
            server.Add("GET", "/sync/update", Update);
            server.Add("POST", "/sync/id/check", CheckId);
            server.Add("GET", "/sync/history/list", History);
            server.Add("POST", "/sync", Create);
            server.Add("POST", "/sync/delete", Delete);
            server.Add("POST", "/sync/withdrawal", Withdrawal);
            server.Add("GET", "/sync/{id}", Detail);
            server.Add("PUT", "/sync/{id}", Edit);
        }

        /// <summary>
        /// The caller's sync folders changed since its last look; mark_read=1 makes this the last look.
        /// </summary>
        private static void Update(Call call)
        {
            List<SyncFolder> updated = call.Store.SyncUpdates(call.Account, call.Query["mark_read"] == "1");
            call.Xml(new XElement("folders", new XAttribute("count", updated.Count), updated.Select(s => new XElement("folder",
                FolderFields(call, s), new XElement("create_date", s.CreateDate), new XElement("update_date", call.Store.SyncChanged(s).Substring(0, 19)),
                new XElement("thumb_url", ""), new XElement("sync_configuration", 1)))));
        }

        /// <summary>
        /// The account with this login id and mail address; none (or the caller) is refused with 1501.
        /// </summary>
        private static void CheckId(Call call)
        {
            Account account = call.Store.FindAccount(call.Form["login_id"]);
            if (account == null || !string.Equals(account.Email, call.Form["email"], StringComparison.OrdinalIgnoreCase) || account.AccountId == call.Account.AccountId)
            {
                call.Error(404, 1501, "no such member");
                return;
            }
            call.Xml(new XElement("account_id", account.AccountId));
        }

        /// <summary>
        /// Everyone who shares a sync folder with the caller, newest folder first.
        /// </summary>
        private static void History(Call call)
        {
            List<string> ids = call.Store.SyncFoldersOf(call.Account).OrderByDescending(s => s.CreateDate)
                .SelectMany(s => new[] { s.AuthorId }.Concat(s.Members)).Where(id => id != call.Account.AccountId).Distinct()
                .Take(call.QueryInt("limit", 99)).ToList();
            call.Xml(new XElement("members", new XAttribute("count", ids.Count), ids.Select(id => Member(call, id, true))));
        }

        private static void Create(Call call)
        {
            string name = call.Form["folder_name"];
            if (string.IsNullOrEmpty(name) || !Members(call))
            {
                call.Error(400, 1502, "folder name or member is not valid");
                return;
            }
            if (call.Store.Sibling(call.Store.Area(call.Account, "my"), name) != null)
            {
                call.Error(409, 1302, "the name is in use");
                return;
            }
            SyncFolder s = call.Store.CreateSyncFolder(call.Account, name, Limit(call), Used(call), MemberIds(call), call.Form["message"]);
            call.Xml(FileElement(call, s));
        }

        private static void Edit(Call call)
        {
            SyncFolder s = Authored(call, call.Args["id"]);
            if (s == null) return;
            if (string.IsNullOrEmpty(call.Form["folder_name"]) || !Members(call))
            {
                call.Error(400, 1502, "folder name or member is not valid");
                return;
            }
            call.Store.EditSyncFolder(s, call.Form["folder_name"], Limit(call), Used(call), MemberIds(call), call.Form["message"]);
            call.Xml(FileElement(call, s));
        }

        private static void Delete(Call call)
        {
            SyncFolder s = Authored(call, call.Form["file_id"]);
            if (s == null) return;
            XElement file = FileElement(call, s);
            call.Store.DeleteSyncFolder(s);
            call.Xml(file);
        }

        /// <summary>
        /// A member leaves the folder; its author can't (1504).
        /// </summary>
        private static void Withdrawal(Call call)
        {
            SyncFolder s = call.Store.SyncFolderOf(call.Account, call.Form["file_id"]);
            if (s == null || s.AuthorId == call.Account.AccountId)
            {
                call.Error(s == null ? 404 : 403, s == null ? 1503 : 1504, s == null ? "no such sync folder" : "the author can't withdraw");
                return;
            }
            XElement file = FileElement(call, s);
            call.Store.Withdraw(s, call.Account);
            call.Xml(file);
        }

        private static void Detail(Call call)
        {
            SyncFolder s = call.Store.SyncFolderOf(call.Account, call.Args["id"]);
            if (s == null)
            {
                call.Error(404, 1503, "no such sync folder");
                return;
            }
            Account author = call.Store.AccountById(s.AuthorId);
            call.Xml(new XElement("file", FolderFields(call, s),
                new XElement("limit_capacity", s.LimitCapacity), new XElement("used_capacity", s.UsedCapacity), new XElement("message", s.Message),
                new XElement("create_date", s.CreateDate), new XElement("update_date", call.Store.SyncChanged(s).Substring(0, 19)), new XElement("thumb_url", ""),
                new XElement("sync_configuration", 1), new XElement("account_id", author.AccountId), new XElement("login_id", author.LoginId),
                new XElement("email", author.Email),
                new XElement("members", new XAttribute("count", s.Members.Count), s.Members.Select(id => Member(call, id, true)))));
        }

        /// <summary>
        /// The caller's own sync folder, or null after a 404 (none) or 403 (not its author, 1505).
        /// </summary>
        private static SyncFolder Authored(Call call, string id)
        {
            SyncFolder s = call.Store.SyncFolderOf(call.Account, id);
            if (s == null) call.Error(404, 1503, "no such sync folder");
            else if (s.AuthorId != call.Account.AccountId) call.Error(403, 1505, "only the author may change the sync folder");
            else return s;
            return null;
        }

        private static List<string> MemberIds(Call call)
        {
            return (call.Form.GetValues("account_id[]") ?? new string[0]).ToList();
        }

        private static bool Members(Call call)
        {
            return MemberIds(call).All(id => call.Store.AccountById(id) != null);
        }

        private static int Limit(Call call)
        {
            return call.Form["limit_capacity"] == "1" ? 1 : 0;
        }

        private static decimal Used(Call call)
        {
            decimal used;
            return decimal.TryParse(call.Form["used_capacity"], out used) ? used : 0;
        }

        private static XElement Member(Call call, string accountId, bool withId)
        {
            Account a = call.Store.AccountById(accountId);
            return new XElement("member", withId ? new XElement("account_id", a.AccountId) : null, new XElement("login_id", a.LoginId), new XElement("email", a.Email));
        }

        private static IEnumerable<XElement> FolderFields(Call call, SyncFolder s)
        {
            Node node = call.Store.NodeById(s.Id);
            return new[]
            {
                new XElement("file_id", s.Id), new XElement("file_path", call.Store.PathOf(node, false)),
                new XElement("file_id_path", call.Store.PathOf(node, true)), new XElement("file_type", node.FileType),
                new XElement("parent_file_type", "1"), new XElement("storage_sub_folder", "0"),
                new XElement("storage_folder", node.StorageFolder), new XElement("folder_name", node.Name),
            };
        }

        /// <summary>
        /// The file element of the create, edit, delete and withdrawal replies.
        /// </summary>
        private static XElement FileElement(Call call, SyncFolder s)
        {
            return new XElement("file", new XElement("file_id", s.Id), new XElement("folder_name", call.Store.NodeById(s.Id).Name),
                new XElement("limit_capacity", s.LimitCapacity), new XElement("used_capacity", s.UsedCapacity), new XElement("message", s.Message),
                new XElement("members", new XAttribute("count", s.Members.Count), s.Members.Select(id => Member(call, id, false))));
        }
    }
}
