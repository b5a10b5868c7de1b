// The storage service stand-in's account endpoints: login, user info, terms agreement, mail address.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace StorageService
{
    public static class AccountHandlers
    {
        public static void Register(Server server)
        {
            server.Add("POST", "/image_auth/login", Login, false);
            server.Add("GET", "", UserInfo);
            server.Add("POST", "/agreement", Agreement);
            server.Add("POST", "/email", Email);
        }

        /// <summary>
        /// A wrong login id or password is a 401 with error code 1002; a locked account a 403 with
        /// 1004, the minutes left and the time its lock ends (Unix seconds, as the client keeps it in
        /// an int). A login of the image-auth screen (with image_auth_id) whose text is not the
        /// image's code is a 401 with 1005. The session id comes back in X-VELRINIX-Session-id.
        /// </summary>
        private static void Login(Call call)
        {
            Account account = call.Store.FindAccount(call.Form["login_id"]);
            if (account == null || account.Password != call.Form["password"])
            {
                call.Error(401, 1002, "login id or password is wrong");
                return;
            }
            if (call.Form["image_auth_id"] != null && !ImageAuthHandlers.Check(call.Form["image_auth_id"], call.Form["image_auth_text"]))
            {
                call.Error(401, 1005, "image auth text is wrong");
                return;
            }
            DateTime? release = call.Store.LockRelease(account);
            if (release != null)
            {
                call.Response.Headers["X-VELRINIX-Account-Release-Time"] = new DateTimeOffset(release.Value).ToUnixTimeSeconds().ToString();
                call.Response.Headers["X-VELRINIX-Account-Remaining-Time"] = Math.Ceiling((release.Value - DateTime.Now).TotalMinutes).ToString();
                call.Error(403, 1004, "account is locked");
                return;
            }
            call.Response.Headers["X-VELRINIX-Session-id"] = call.Store.NewSession(account);
            call.Xml(UserFields(account, true));
        }

        private static void UserInfo(Call call)
        {
            call.Xml(UserFields(call.Account, false));
        }

        private static void Agreement(Call call)
        {
            call.Account.Registration = 1;
            call.Store.SaveAccounts();
            call.Xml(new XElement("nickname", call.Account.Nickname), new XElement("registration", call.Account.Registration));
        }

        private static void Email(Call call)
        {
            string email = call.Form["email"];
            if (string.IsNullOrEmpty(email) || !email.Contains("@"))
            {
                call.Error(400, 1201, "mail address is not valid");
                return;
            }
            call.Account.Email = email;
            call.Store.SaveAccounts();
            call.Xml(new XElement("nickname", call.Account.Nickname), new XElement("email", call.Account.Email));
        }

        /// <summary>
        /// The enterprise code the service keeps for an account once its mail address is
        /// registered (the stand-in uses the account id); empty before, which sends the client to
        /// its mail registration screen.
        /// </summary>
        private static string OemCode(Account a)
        {
            return string.IsNullOrEmpty(a.Email) ? "" : a.AccountId;
        }

        /// <summary>
        /// The user fields of the login and user info replies; the login reply adds PRO_type and
        /// function_group.
        /// </summary>
        private static List<XElement> UserFields(Account a, bool login)
        {
            List<XElement> fields = new List<XElement>
            {
                new XElement("account_id", a.AccountId), new XElement("login_id", a.LoginId), new XElement("nickname", a.Nickname),
                new XElement("email", a.Email), new XElement("registration", a.Registration), new XElement("authority", a.Authority),
                new XElement("twitter", 0), new XElement("facebook", 0), new XElement("user_status", 1), new XElement("plan", 1),
            };
            if (login) fields.AddRange(new[] { new XElement("PRO_type", ""), new XElement("function_group", "") });
            fields.AddRange(new[]
            {
                new XElement("share", 1), new XElement("contest", 0), new XElement("profile", 0), new XElement("office_license", 0),
                new XElement("security_folder_access", a.SecurityFolderAccess), new XElement("oem_enterprise_code", OemCode(a)), new XElement("service_identifier", ""),
                new XElement("mynumber_auth", a.MyNumberAuth),
            });
            return fields;
        }
    }
}
