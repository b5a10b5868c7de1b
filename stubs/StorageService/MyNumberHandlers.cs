// The storage service stand-in's My Number endpoints: handling rights, the employee register
// (employees with their families, numbers and identity files), collection requests with their
// targets, and the CSV import and export. The register is kept in mynumber.xml and the files in
// mynumber_files/ of the data folder; every reply is computed from them. Only accounts holding
// the My Number rights (mynumber_auth 1 in accounts.txt) are served (403, error code 1401).
// The targets' own collection page is the service's web page: POST /mynumber/collect/{request}/{employee}
// (password, mynumber) stands for it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace StorageService
{
    public class MnFile
    {
        public string FileId, Name;
    }

    public class MnRelation
    {
        public string FileId, FilePath, FileIdPath, AccountId, LoginId;
        public int Folder, Preview;
    }

    /// <summary>An employee or sole proprietor (FamilyId empty) or one of an employee's family.</summary>
    public class MnPerson
    {
        public string FamilyId = "", LastName, FirstName, LastNameKana, FirstNameKana, MyNumber, MyNumberDate, Birthday;
        public MnFile MyNumberFile;
        public List<MnFile> IdentityFiles = new List<MnFile>();
        public List<MnRelation> Relations = new List<MnRelation>();
    }

    public class MnEmployee : MnPerson
    {
        public string EmployeeId, ControlNumber, Department, Email, Address, RemandDate, RemandComment;
        public int ControlType;
        public List<MnPerson> Families = new List<MnPerson>();
    }

    /// <summary>A target of a request: 0 not sent in, 1 sent in, 2 sent back, 3 approved, 4 denied.</summary>
    public class MnTarget
    {
        public string EmployeeId, Password;
        public int Status;
    }

    public class MnRequest
    {
        public string RequestId, Title, Purpose, RequestStart, RequestEnd, Comment, CreateDate;
        public int Cancel;
        public List<MnTarget> Targets = new List<MnTarget>();
    }

    public class MnData
    {
        public int NextId = 1;
        public string CsvDataId = "control_number,name,mynumber";
        public List<MnEmployee> Employees = new List<MnEmployee>();
        public List<MnRequest> Requests = new List<MnRequest>();
    }

    public static class MyNumberHandlers
    {
        /// <summary>The default purpose of use a new collection request starts with.</summary>
        public const string DefaultPurpose = "源泉徴収票作成事務\n健康保険・厚生年金保険届出事務\n雇用保険届出事務";

        private static readonly object s_lock = new object();
        private static string s_folder;
        private static MnData s_data;

        public static void Register(Server server, string dataFolder)
        {
            s_folder = dataFolder;
            Directory.CreateDirectory(Path.Combine(dataFolder, "mynumber_files"));
            string path = Path.Combine(dataFolder, "mynumber.xml");
            s_data = File.Exists(path) ? (MnData)new XmlSerializer(typeof(MnData)).Deserialize(new StringReader(File.ReadAllText(path))) : new MnData();

            server.Add("GET", "/mynumber/mynumber_auth/list", Guard(AuthList));
            server.Add("POST", "/mynumber/mynumber_auth", Guard(SetAuth));
            server.Add("GET", "/mynumber/employee/list", Guard(EmployeeList));
            server.Add("GET", "/mynumber/employee/subject/list", Guard(SubjectList));
            server.Add("GET", "/mynumber/employee/csv/list", Guard(CsvList));
            server.Add("POST", "/mynumber/employee/csv/import", Guard(CsvImport));
            server.Add("POST", "/mynumber/employee/csv/download", Guard(CsvDownload));
            server.Add("POST", "/mynumber/employee/tatsuzin_csv/download", Guard(TatsuzinDownload));
            server.Add("GET", "/mynumber/employee/{id}", Guard(GetEmployee));
            server.Add("POST", "/mynumber/employee", Guard(CreateEmployee));
            server.Add("POST", "/mynumber/employee/{id}", Guard(EditEmployee));
            server.Add("DELETE", "/mynumber/employee/{id}", Guard(DeleteEmployee));
            server.Add("POST", "/mynumber/employee/{request}/{id}", Guard(Review));
            server.Add("GET", "/mynumber/request/list", Guard(RequestList));
            server.Add("GET", "/mynumber/request/purpose", Guard(Purpose));
            server.Add("GET", "/mynumber/request/{id}", Guard(GetRequest));
            server.Add("POST", "/mynumber/request", Guard(CreateRequest));
            server.Add("PUT", "/mynumber/request/{id}", Guard(EditRequest));
            server.Add("DELETE", "/mynumber/request/{id}", Guard(CancelRequest));
            server.Add("POST", "/mynumber/request/reset/{request}/{id}", Guard(ResetPassword));
            server.Add("POST", "/mynumber/collect/{request}/{id}", Collect, false);
            server.Add("GET", "/mynumber/preview/{id}/download", Guard(Preview));
            server.Add("GET", "/mynumber/{id}/download", Guard(Download));
            server.Add("GET", "/mynumber/{id}", Guard(RevealNumber));
        }

        /// <summary>Serves the handler under the lock, only to an account with the My Number rights.</summary>
        private static Handler Guard(Handler handler)
        {
            return call =>
            {
                if (call.Account.MyNumberAuth != 1)
                {
                    call.Error(403, 1401, "このアカウントにはマイナンバーの利用権限がありません。");
                    return;
                }
                lock (s_lock) handler(call);
            };
        }

        private static void Save()
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(MnData)).Serialize(writer, s_data);
            File.WriteAllText(Path.Combine(s_folder, "mynumber.xml"), writer.ToString());
        }

        private static string NewId(string prefix)
        {
            return prefix + (s_data.NextId++).ToString("D6");
        }

        private static string Today() { return DateTime.Now.ToString("yyyy/MM/dd"); }

        /// <summary>A page of a list: limit 0 is all of it.</summary>
        private static List<T> Page<T>(Call call, List<T> all, int defaultLimit)
        {
            int limit = call.QueryInt("limit", defaultLimit);
            int offset = Math.Max(0, call.QueryInt("offset", 0));
            IEnumerable<T> page = all.Skip(offset);
            return (limit > 0 ? page.Take(limit) : page).ToList();
        }

        private static MnEmployee FindEmployee(Call call, string id)
        {
            MnEmployee employee = s_data.Employees.FirstOrDefault(e => e.EmployeeId == id);
            if (employee == null) call.Error(404, 1402, "no such employee");
            return employee;
        }

        private static MnRequest FindRequest(Call call, string id)
        {
            MnRequest request = s_data.Requests.FirstOrDefault(r => r.RequestId == id);
            if (request == null) call.Error(404, 1403, "no such request");
            return request;
        }

        #region rights

        private static void AuthList(Call call)
        {
            List<Account> accounts = call.Store.Accounts.OrderBy(a => a.LoginId, StringComparer.Ordinal).ToList();
            if (call.Query["order_by"] == "desc") accounts.Reverse();
            List<Account> page = Page(call, accounts, 100);
            call.Xml(new XElement("users", new XAttribute("count", page.Count), new XAttribute("total", accounts.Count),
                page.Select(a => new XElement("user", new XElement("account_id", a.AccountId), new XElement("login_id", a.LoginId),
                    new XElement("email", a.Email), new XElement("nickname", a.Nickname), new XElement("mynumber_auth", a.MyNumberAuth)))));
        }

        /// <summary>mynumber_auth[] = "account_id,allocation|release", one per changed account.</summary>
        private static void SetAuth(Call call)
        {
            string[] values = call.Form.GetValues("mynumber_auth[]") ?? new string[0];
            List<Account> accounts = call.Store.Accounts;
            foreach (string value in values)
            {
                string[] f = value.Split(',');
                Account account = accounts.FirstOrDefault(a => a.AccountId == f[0]);
                if (f.Length != 2 || account == null || (f[1] != "allocation" && f[1] != "release"))
                {
                    call.Error(400, 1404, "bad mynumber_auth: " + value);
                    return;
                }
            }
            foreach (string value in values)
            {
                string[] f = value.Split(',');
                accounts.First(a => a.AccountId == f[0]).MyNumberAuth = (f[1] == "allocation") ? 1 : 0;
            }
            call.Store.SaveAccounts();
            call.Xml();
        }

        #endregion

        #region employees

        /// <summary>One row per person: the employee (control_kind 0) and each family member (1).</summary>
        private class Row
        {
            public MnEmployee Employee;
            public MnPerson Person;
            public bool Family { get { return Person != Employee; } }
        }

        private static bool Has(string value, string part)
        {
            return string.IsNullOrEmpty(part) || (value ?? "").Contains(part);
        }

        private static void EmployeeList(Call call)
        {
            var q = call.Query;
            List<Row> rows = new List<Row>();
            foreach (MnEmployee e in s_data.Employees)
            {
                rows.Add(new Row { Employee = e, Person = e });
                rows.AddRange(e.Families.Select(f => new Row { Employee = e, Person = f }));
            }
            int controlType = call.QueryInt("control_type", -1), status = call.QueryInt("mynumber_status", -1);
            int fileStatus = call.QueryInt("mynumber_file_status", -1), identityStatus = call.QueryInt("identity_file_status", -1);
            string from = q["from_date"], to = q["to_date"];
            rows = rows.Where(r => (controlType == -1 || r.Employee.ControlType == controlType)
                && Has(r.Employee.ControlNumber, q["control_number"]) && Has(r.Employee.Department, q["department"])
                && Has(r.Person.LastName, q["last_name"]) && Has(r.Person.FirstName, q["first_name"])
                && Has(r.Person.LastNameKana, q["last_name_kana"]) && Has(r.Person.FirstNameKana, q["first_name_kana"])
                && Has(r.Employee.Address, q["address"])
                && (status == -1 || status == (string.IsNullOrEmpty(r.Person.MyNumber) ? 0 : 1))
                && (fileStatus == -1 || fileStatus == (r.Person.MyNumberFile == null ? 0 : 1))
                && (identityStatus == -1 || identityStatus == (r.Person.IdentityFiles.Count == 0 ? 0 : 1))
                && (string.IsNullOrEmpty(from) || string.CompareOrdinal(r.Person.MyNumberDate ?? "", DateKey(from)) >= 0)
                && (string.IsNullOrEmpty(to) || (r.Person.MyNumberDate != null && string.CompareOrdinal(r.Person.MyNumberDate, DateKey(to)) <= 0))).ToList();
            rows = Sort(rows, q["sort_by"], r => r.Employee, q["order_by"] == "desc");
            bool noNumber = q["mynumber_disable"] == "1", noFamilyNumber = q["family_mynumber_disable"] == "1";
            List<Row> page = (q["list_disable"] == "1") ? new List<Row>() : Page(call, rows, 100);
            call.Xml(new XElement("employees", new XAttribute("count", page.Count), new XAttribute("total", rows.Count),
                page.Select(r => new XElement("employee",
                    new XElement("employee_id", r.Employee.EmployeeId), new XElement("family_id", r.Person.FamilyId),
                    new XElement("control_type", r.Employee.ControlType), new XElement("control_kind", r.Family ? 1 : 0),
                    Names(r.Person),
                    new XElement("mynumber", (r.Family ? noFamilyNumber : noNumber) ? "" : r.Person.MyNumber ?? ""),
                    new XElement("mynumber_status", string.IsNullOrEmpty(r.Person.MyNumber) ? 0 : 1),
                    new XElement("mynumber_date", r.Person.MyNumberDate ?? ""),
                    new XElement("mynumber_file", r.Person.MyNumberFile == null ? 0 : 1),
                    new XElement("identity_file", r.Person.IdentityFiles.Count == 0 ? 0 : 1),
                    new XElement("control_number", r.Employee.ControlNumber), new XElement("department", r.Employee.Department ?? ""),
                    new XElement("address", r.Employee.Address ?? ""), new XElement("email", r.Employee.Email ?? ""),
                    new XElement("employee_last_name", r.Employee.LastName), new XElement("employee_first_name", r.Employee.FirstName)))));
        }

        /// <summary>A date of a search ("2024/1/5" or "2024-01-05") in the register's yyyy/MM/dd form.</summary>
        private static string DateKey(string date)
        {
            DateTime value;
            return DateTime.TryParse(date, out value) ? value.ToString("yyyy/MM/dd") : date;
        }

        private static List<T> Sort<T>(List<T> rows, string sortBy, Func<T, MnEmployee> employee, bool desc)
        {
            Func<T, string> key;
            switch (sortBy)
            {
                case "department": key = r => employee(r).Department ?? ""; break;
                case "last_name_kana": key = r => employee(r).LastNameKana ?? ""; break;
                case "first_name_kana": key = r => employee(r).FirstNameKana ?? ""; break;
                case "control_type": key = r => employee(r).ControlType + "\t" + employee(r).ControlNumber; break;
                default: key = r => employee(r).ControlNumber ?? ""; break;
            }
            List<T> sorted = rows.Select((r, i) => new { r, i }).OrderBy(x => key(x.r), StringComparer.Ordinal).ThenBy(x => x.i).Select(x => x.r).ToList();
            if (desc) sorted.Reverse();
            return sorted;
        }

        private static object[] Names(MnPerson p)
        {
            return new object[] { new XElement("last_name", p.LastName ?? ""), new XElement("first_name", p.FirstName ?? ""),
                new XElement("last_name_kana", p.LastNameKana ?? ""), new XElement("first_name_kana", p.FirstNameKana ?? "") };
        }

        /// <summary>The employees themselves (not their families): the targets a request can have.</summary>
        private static void SubjectList(Call call)
        {
            List<MnEmployee> all = Sort(s_data.Employees, call.Query["sort_by"], e => e, call.Query["order_by"] == "desc");
            List<MnEmployee> page = Page(call, all, 100);
            call.Xml(new XElement("employees", new XAttribute("count", page.Count), new XAttribute("total", all.Count),
                page.Select(e => new XElement("employee", SubjectFields(e)))));
        }

        private static object[] SubjectFields(MnEmployee e)
        {
            return new object[] { new XElement("employee_id", e.EmployeeId), new XElement("control_type", e.ControlType),
                new XElement("control_number", e.ControlNumber), new XElement("department", e.Department ?? ""), Names(e),
                new XElement("email", e.Email ?? "") };
        }

        private static object[] PersonFiles(MnPerson p)
        {
            List<MnFile> myNumber = p.MyNumberFile == null ? new List<MnFile>() : new List<MnFile> { p.MyNumberFile };
            return new object[] {
                new XElement("mynumbers_files", new XAttribute("count", myNumber.Count), myNumber.Select(f => new XElement("mynumber_file",
                    new XElement("file_id", f.FileId), new XElement("preview_support_file", IsImage(f.Name) ? 1 : 0)))),
                new XElement("identitys_files", new XAttribute("count", p.IdentityFiles.Count), p.IdentityFiles.Select(f => new XElement("identity_file",
                    new XElement("file_id", f.FileId), new XElement("preview_support_file", IsImage(f.Name) ? 1 : 0)))),
                new XElement("relations_files", new XAttribute("count", p.Relations.Count), p.Relations.Select(r => new XElement("relation_file",
                    new XElement("file_id", r.FileId), new XElement("preview_support_file", r.Preview), new XElement("folder_flg", r.Folder),
                    new XElement("file_path", r.FilePath ?? ""), new XElement("file_id_path", r.FileIdPath ?? ""),
                    new XElement("account_id", r.AccountId ?? ""), new XElement("login_id", r.LoginId ?? "")))) };
        }

        private static void GetEmployee(Call call)
        {
            MnEmployee e = FindEmployee(call, call.Args["id"]);
            if (e == null) return;
            bool noNumber = call.Query["mynumber_disable"] == "1", noFamilyNumber = call.Query["family_mynumber_disable"] == "1";
            MnRequest request = s_data.Requests.FirstOrDefault(r => r.RequestId == call.Query["request_id"]);
            MnTarget target = (request == null) ? null : request.Targets.FirstOrDefault(t => t.EmployeeId == e.EmployeeId);
            call.Xml(new XElement("employee",
                new XElement("employee_id", e.EmployeeId), new XElement("control_type", e.ControlType),
                new XElement("control_number", e.ControlNumber), new XElement("department", e.Department ?? ""), Names(e),
                new XElement("mynumber", noNumber ? "" : e.MyNumber ?? ""), new XElement("email", e.Email ?? ""),
                new XElement("address", e.Address ?? ""), new XElement("birthday", e.Birthday ?? ""), PersonFiles(e),
                new XElement("families", new XAttribute("count", e.Families.Count), e.Families.Select(f => new XElement("family",
                    new XElement("family_id", f.FamilyId), Names(f), new XElement("mynumber", noFamilyNumber ? "" : f.MyNumber ?? ""),
                    new XElement("birthday", f.Birthday ?? ""), PersonFiles(f)))),
                new XElement("employee_status", target == null ? "" : target.Status.ToString()),
                new XElement("remand_date", e.RemandDate ?? ""), new XElement("remand_comment", e.RemandComment ?? "")));
        }

        /// <summary>
        /// The checks of a person's fields as the client's forms make them; the name of the first
        /// field that fails, or null. Numbers are 12 digits with the check digit of the first 11.
        /// </summary>
        public static string Invalid(MnPerson p, bool self)
        {
            if (string.IsNullOrEmpty(p.LastName) || string.IsNullOrEmpty(p.FirstName)) return "name";
            if (string.IsNullOrEmpty(p.LastNameKana) || string.IsNullOrEmpty(p.FirstNameKana)) return "name_kana";
            if (!string.IsNullOrEmpty(p.MyNumber) && !ValidMyNumber(p.MyNumber)) return "mynumber";
            DateTime birthday;
            if (!string.IsNullOrEmpty(p.Birthday) && (!DateTime.TryParse(p.Birthday, out birthday) || birthday > DateTime.Now)) return "birthday";
            MnEmployee e = p as MnEmployee;
            if (self && e != null)
            {
                if (string.IsNullOrEmpty(e.ControlNumber)) return "control_number";
                if (e.ControlType != 0 && e.ControlType != 1) return "control_type";
                if (string.IsNullOrEmpty(e.Email) || !Regex.IsMatch(e.Email, @"^[^@\s+]+@[^@\s]+\.[^@\s]+$")) return "email";
            }
            return null;
        }

        public static bool ValidMyNumber(string number)
        {
            if (number == null || !Regex.IsMatch(number, "^[0-9]{12}$")) return false;
            int sum = 0;
            for (int n = 1; n <= 11; n++)
            {
                int digit = number[11 - n] - '0';
                sum += digit * (n <= 6 ? n + 1 : n - 5);
            }
            int remainder = sum % 11;
            return number[11] - '0' == (remainder <= 1 ? 0 : 11 - remainder);
        }

        private static void CreateEmployee(Call call)
        {
            var form = call.Form;
            MnEmployee e = new MnEmployee
            {
                ControlType = int.Parse(form["control_type"] ?? "0"), ControlNumber = form["control_number"], Department = form["department"],
                LastName = form["last_name"], FirstName = form["first_name"], LastNameKana = form["last_name_kana"],
                FirstNameKana = form["first_name_kana"], Email = form["email"], Address = form["address"], Birthday = form["birthday"],
            };
            for (int i = 1; i <= 10 && form["last_name_" + i] != null; i++)
            {
                e.Families.Add(new MnPerson { LastName = form["last_name_" + i], FirstName = form["first_name_" + i],
                    LastNameKana = form["last_name_kana_" + i], FirstNameKana = form["first_name_kana_" + i], Birthday = form["birthday_" + i] });
            }
            if (!Add(call, e)) return;
            Save();
            call.Xml(new XElement("employee_id", e.EmployeeId));
        }

        /// <summary>Adds a checked employee; a control number already registered is refused (409).</summary>
        private static bool Add(Call call, MnEmployee e)
        {
            string invalid = Invalid(e, true) ?? e.Families.Select(f => Invalid(f, false)).FirstOrDefault(x => x != null);
            if (invalid != null)
            {
                call.Error(400, 1405, "invalid " + invalid);
                return false;
            }
            if (s_data.Employees.Any(x => x.ControlNumber == e.ControlNumber))
            {
                call.Error(409, 1406, "the control number is registered");
                return false;
            }
            if (e.ControlType != 0) e.Families.Clear();
            e.EmployeeId = NewId("E");
            foreach (MnPerson f in e.Families) f.FamilyId = NewId("F");
            Stamp(e);
            s_data.Employees.Add(e);
            return true;
        }

        /// <summary>The date a number was registered, for each person that has one now.</summary>
        private static void Stamp(MnEmployee e)
        {
            foreach (MnPerson p in new[] { (MnPerson)e }.Concat(e.Families))
            {
                if (string.IsNullOrEmpty(p.MyNumber)) p.MyNumberDate = null;
                else if (p.MyNumberDate == null) p.MyNumberDate = Today();
            }
        }

        /// <summary>
        /// The multipart edit: the fields replace the record's; a number is kept unless one is sent;
        /// files are sent by id ("id,space": 0 one of the record's files, 1 a file of the online
        /// storage, copied in) or as uploads; families by family_id_i (new ones without).
        /// </summary>
        private static void EditEmployee(Call call)
        {
            MnEmployee old = FindEmployee(call, call.Args["id"]);
            if (old == null) return;
            Dictionary<string, List<Part>> parts = call.Parts.GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.ToList());
            Func<string, string> text = name => parts.ContainsKey(name) ? parts[name][0].Text : null;

            MnEmployee e = new MnEmployee
            {
                EmployeeId = old.EmployeeId, ControlType = old.ControlType, ControlNumber = text("control_number"),
                Department = text("department"), Email = text("email"), Address = text("address"),
                RemandDate = old.RemandDate, RemandComment = old.RemandComment,
            };
            string error = ReadPerson(call, parts, e, old, "");
            for (int i = 1; error == null && parts.ContainsKey("last_name_" + i); i++)
            {
                string familyId = text("family_id_" + i);
                MnPerson oldFamily = old.Families.FirstOrDefault(f => !string.IsNullOrEmpty(familyId) && f.FamilyId == familyId);
                MnPerson family = new MnPerson { FamilyId = oldFamily != null ? oldFamily.FamilyId : NewId("F") };
                error = ReadPerson(call, parts, family, oldFamily, "_" + i);
                e.Families.Add(family);
            }
            error = error ?? Invalid(e, true) ?? e.Families.Select(f => Invalid(f, false)).FirstOrDefault(x => x != null);
            if (error == null && s_data.Employees.Any(x => x != old && x.ControlNumber == e.ControlNumber)) error = "control_number";
            if (error != null)
            {
                call.Error(400, 1405, "invalid " + error);
                return;
            }
            Stamp(e);
            s_data.Employees[s_data.Employees.IndexOf(old)] = e;
            Save();
            call.Xml();
        }

        /// <summary>One person's fields and files of the edit (suffix "" or "_i"); an error text or null.</summary>
        private static string ReadPerson(Call call, Dictionary<string, List<Part>> parts, MnPerson p, MnPerson old, string suffix)
        {
            Func<string, string> text = name => parts.ContainsKey(name) ? parts[name][0].Text : null;
            p.LastName = text("last_name" + suffix);
            p.FirstName = text("first_name" + suffix);
            p.LastNameKana = text("last_name_kana" + suffix);
            p.FirstNameKana = text("first_name_kana" + suffix);
            p.Birthday = text("birthday" + suffix);
            p.MyNumber = text("mynumber" + suffix) ?? (old == null ? null : old.MyNumber);
            if (old != null && p.MyNumber == old.MyNumber) p.MyNumberDate = old.MyNumberDate;
            string error;
            p.MyNumberFile = ReadFile(call, parts, "mynumber_file" + suffix, out error);
            for (int n = 1; error == null && n <= 99; n++)
            {
                string name = string.Format("identity_file{0}_{1:D2}", suffix, n);
                MnFile file = ReadFile(call, parts, name, out error);
                if (file != null) p.IdentityFiles.Add(file);
            }
            foreach (Part part in parts.ContainsKey("relations_file_id" + suffix + "[]") ? parts["relations_file_id" + suffix + "[]"] : new List<Part>())
            {
                Node node = call.Store.Get(call.Account, part.Text);
                if (node == null) return "relation file";
                p.Relations.Add(new MnRelation { FileId = node.Id, FilePath = call.Store.PathOf(node, false), FileIdPath = call.Store.PathOf(node, true),
                    Folder = node.IsFolder ? 1 : 0, Preview = PreviewHandlers.Supports(node) ? 1 : 0, AccountId = node.AccountId, LoginId = call.Account.LoginId });
            }
            return error;
        }

        /// <summary>A file of the edit by upload (name) or by id (name_id = "id,space").</summary>
        private static MnFile ReadFile(Call call, Dictionary<string, List<Part>> parts, string name, out string error)
        {
            error = null;
            string folder = Path.Combine(s_folder, "mynumber_files");
            string idName = name.Replace("_file", "_file_id");
            if (parts.ContainsKey(name))
            {
                Part part = parts[name][0];
                MnFile file = new MnFile { FileId = NewId("M"), Name = Path.GetFileName(part.FileName ?? "file") };
                File.WriteAllBytes(Path.Combine(folder, file.FileId), part.Data);
                return file;
            }
            if (!parts.ContainsKey(idName)) return null;
            string[] f = parts[idName][0].Text.Split(',');
            if (f.Length > 1 && f[1] == "1")
            {
                Node node = call.Store.Get(call.Account, f[0]);
                if (node == null || node.IsFolder || node.Generations.Count == 0)
                {
                    error = "online file";
                    return null;
                }
                MnFile file = new MnFile { FileId = NewId("M"), Name = node.Name };
                File.Copy(call.Store.BlobPath(node, node.Generations[node.Generations.Count - 1].Number), Path.Combine(folder, file.FileId));
                return file;
            }
            MnFile kept = AllFiles().FirstOrDefault(x => x.FileId == f[0]);
            if (kept == null) error = "file " + f[0];
            return kept;
        }

        private static IEnumerable<MnFile> AllFiles()
        {
            foreach (MnEmployee e in s_data.Employees)
            {
                foreach (MnPerson p in new[] { (MnPerson)e }.Concat(e.Families))
                {
                    if (p.MyNumberFile != null) yield return p.MyNumberFile;
                    foreach (MnFile f in p.IdentityFiles) yield return f;
                }
            }
        }

        private static void DeleteEmployee(Call call)
        {
            MnEmployee e = FindEmployee(call, call.Args["id"]);
            if (e == null) return;
            s_data.Employees.Remove(e);
            foreach (MnRequest r in s_data.Requests) r.Targets.RemoveAll(t => t.EmployeeId == e.EmployeeId);
            Save();
            call.Xml();
        }

        /// <summary>Review of a sent-in target: authentication 1 approves, 2 denies, 0 sends back with remand_comment.</summary>
        private static void Review(Call call)
        {
            MnRequest request = FindRequest(call, call.Args["request"]);
            if (request == null) return;
            MnTarget target = request.Targets.FirstOrDefault(t => t.EmployeeId == call.Args["id"]);
            MnEmployee e = FindEmployee(call, call.Args["id"]);
            if (e == null) return;
            int authentication;
            if (target == null || !int.TryParse(call.Form["authentication"], out authentication) || authentication < 0 || authentication > 2)
            {
                call.Error(400, 1407, "bad review");
                return;
            }
            string comment = call.Form["remand_comment"];
            if (authentication == 0 && (string.IsNullOrEmpty(comment) || comment.Length > 200))
            {
                call.Error(400, 1408, "a send-back needs a reason of up to 200 characters");
                return;
            }
            target.Status = (authentication == 1) ? 3 : (authentication == 2) ? 4 : 2;
            if (authentication == 0)
            {
                e.RemandDate = Today();
                e.RemandComment = comment;
            }
            Save();
            call.Xml();
        }

        /// <summary>The number of an employee (id_type 1) or a family member (id_type 2).</summary>
        private static void RevealNumber(Call call)
        {
            string id = call.Args["id"];
            MnPerson person = (call.Query["id_type"] == "2")
                ? s_data.Employees.SelectMany(e => e.Families).FirstOrDefault(f => f.FamilyId == id)
                : s_data.Employees.FirstOrDefault(e => e.EmployeeId == id);
            if (person == null)
            {
                call.Error(404, 1402, "no such person");
                return;
            }
            call.Xml(new XElement("mynumber", person.MyNumber ?? ""));
        }

        private static bool IsImage(string name)
        {
            return new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tif", ".tiff" }.Contains(Path.GetExtension(name ?? "").ToLowerInvariant());
        }

        private static MnFile FindFile(Call call)
        {
            MnFile file = AllFiles().FirstOrDefault(f => f.FileId == call.Args["id"]);
            if (file == null) call.Error(404, 1409, "no such file");
            return file;
        }

        private static void Download(Call call)
        {
            MnFile file = FindFile(call);
            if (file == null) return;
            byte[] data = File.ReadAllBytes(Path.Combine(s_folder, "mynumber_files", file.FileId));
            call.Response.Headers["X-VELRINIX-File-Size"] = data.Length.ToString();
            call.Bytes(200, data, IsImage(file.Name) ? "image/" + Path.GetExtension(file.Name).TrimStart('.').ToLowerInvariant() : "application/octet-stream");
        }

        /// <summary>
        /// The pages of an image file as PNG (every frame of a multi-page TIFF or GIF is a page),
        /// limit (default 2) from offset; next_page is the offset of the next batch, 0 at the end.
        /// </summary>
        private static void Preview(Call call)
        {
            MnFile file = FindFile(call);
            if (file == null) return;
            if (!IsImage(file.Name))
            {
                call.Error(415, 1410, "the file has no preview");
                return;
            }
            List<byte[]> pages = new List<byte[]>();
            using (Image image = Image.FromFile(Path.Combine(s_folder, "mynumber_files", file.FileId)))
            {
                FrameDimension dimension = image.FrameDimensionsList.Length > 0 ? new FrameDimension(image.FrameDimensionsList[0]) : FrameDimension.Page;
                int frames = image.GetFrameCount(dimension);
                for (int i = 0; i < frames; i++)
                {
                    image.SelectActiveFrame(dimension, i);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        new Bitmap(image).Save(ms, ImageFormat.Png);
                        pages.Add(ms.ToArray());
                    }
                }
            }
            int limit = call.QueryInt("limit", 2), offset = Math.Max(0, call.QueryInt("offset", 0));
            List<int> batch = Enumerable.Range(offset, Math.Max(0, Math.Min(limit, pages.Count - offset))).ToList();
            call.Response.Headers["X-VELRINIX-Result-Count"] = pages.Count.ToString();
            call.Xml(new XElement("pages", new XAttribute("count", batch.Count), batch.Select(i => new XElement("page",
                    new XElement("page_no", i + 1), new XElement("preview", new XAttribute("base64", "true"), Convert.ToBase64String(pages[i]))))),
                new XElement("next_page", offset + limit < pages.Count ? offset + limit : 0));
        }

        #endregion

        #region collection requests

        private static int Step(MnRequest r)
        {
            DateTime start;
            return (DateTime.TryParse(r.RequestStart, out start) && start.Date > DateTime.Today) ? 1 : 2;
        }

        private static void RequestList(Call call)
        {
            string title = call.Query["title"];
            List<MnRequest> all = s_data.Requests.Where(r => Has(r.Title, title)).OrderBy(r => r.RequestId, StringComparer.Ordinal).ToList();
            if (call.Query["order_by"] != "asc") all.Reverse();
            List<MnRequest> page = Page(call, all, 100);
            call.Xml(new XElement("requests", new XAttribute("count", page.Count), new XAttribute("total", all.Count),
                page.Select(r => new XElement("request", new XElement("request_id", r.RequestId), new XElement("request_step", Step(r)),
                    new XElement("title", r.Title), new XElement("purpose", r.Purpose), new XElement("request_start", r.RequestStart),
                    new XElement("request_end", r.RequestEnd), new XElement("create_date", r.CreateDate),
                    new XElement("registration_count", r.Targets.Count(t => t.Status == 1 || t.Status == 3)),
                    new XElement("request_count", r.Targets.Count), new XElement("cancel", r.Cancel),
                    new XElement("cancel_propriety", r.Cancel == 0 ? 1 : 0)))));
        }

        private static void Purpose(Call call)
        {
            call.Bytes(200, Encoding.UTF8.GetBytes(DefaultPurpose), "text/plain; charset=UTF-8");
        }

        private static object[] RequestFields(MnRequest r)
        {
            return new object[] { new XElement("title", r.Title), new XElement("purpose", r.Purpose), new XElement("request_start", r.RequestStart),
                new XElement("request_end", r.RequestEnd), new XElement("comment", r.Comment ?? "") };
        }

        private static object TargetsXml(MnRequest r, bool total)
        {
            List<MnEmployee> employees = r.Targets.Select(t => s_data.Employees.First(e => e.EmployeeId == t.EmployeeId)).ToList();
            return new XElement("employees", new XAttribute("count", employees.Count), total ? new XAttribute("total", employees.Count) : null,
                employees.Select(e => new XElement("employee", SubjectFields(e))));
        }

        /// <summary>A request with its targets (filters[] = statuses), sorted and paged.</summary>
        private static void GetRequest(Call call)
        {
            MnRequest r = FindRequest(call, call.Args["id"]);
            if (r == null) return;
            string[] filters = call.Query.GetValues("filters[]") ?? new string[0];
            var targets = r.Targets.Where(t => filters.Length == 0 || filters.Contains(t.Status.ToString()))
                .Select(t => new { t, e = s_data.Employees.First(e => e.EmployeeId == t.EmployeeId) }).ToList();
            targets = Sort(targets, call.Query["sort_by"], x => x.e, call.Query["order_by"] == "desc");
            var page = Page(call, targets, 100);
            call.Xml(RequestFields(r), new XElement("create_date", r.CreateDate), new XElement("request_step", Step(r)),
                new XElement("employees", new XAttribute("count", page.Count), new XAttribute("total", targets.Count),
                    page.Select(x => new XElement("employee", new XElement("employee_id", x.e.EmployeeId), new XElement("control_type", x.e.ControlType),
                        new XElement("employee_status", x.t.Status), new XElement("control_number", x.e.ControlNumber),
                        new XElement("department", x.e.Department ?? ""), Names(x.e), new XElement("email", x.e.Email ?? "")))),
                new XElement("cancel", r.Cancel), new XElement("cancel_propriety", r.Cancel == 0 ? 1 : 0));
        }

        /// <summary>The request fields as the create and edit screens check them; an error text or null.</summary>
        private static string ReadRequest(Call call, MnRequest r, bool create)
        {
            var form = call.Form;
            if (create)
            {
                r.Title = form["title"];
                r.Purpose = form["purpose"];
                if (string.IsNullOrEmpty(r.Title) || r.Title.Length > 50) return "title";
                if (string.IsNullOrEmpty(r.Purpose) || r.Purpose.Length > 1000) return "purpose";
            }
            DateTime start, end;
            if (!DateTime.TryParse(form["request_start"], out start) || !DateTime.TryParse(form["request_end"], out end) || end < start) return "period";
            r.RequestStart = start.ToString("yyyy/MM/dd");
            r.RequestEnd = end.ToString("yyyy/MM/dd");
            r.Comment = form["comment"];
            if (r.Comment != null && r.Comment.Length > 200) return "comment";
            string[] ids = form.GetValues("employee_id[]") ?? new string[0];
            if (ids.Length == 0 || ids.Any(id => !s_data.Employees.Any(e => e.EmployeeId == id))) return "employee_id";
            List<MnTarget> targets = ids.Distinct().Select(id => r.Targets.FirstOrDefault(t => t.EmployeeId == id)
                ?? new MnTarget { EmployeeId = id, Password = NewPassword() }).ToList();
            r.Targets = targets;
            return null;
        }

        private static string NewPassword()
        {
            byte[] random = new byte[6];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(random);
            return Convert.ToBase64String(random).Replace('+', 'x').Replace('/', 'y');
        }

        private static void CreateRequest(Call call)
        {
            MnRequest r = new MnRequest { CreateDate = Today() };
            string error = ReadRequest(call, r, true);
            if (error != null)
            {
                call.Error(400, 1411, "invalid " + error);
                return;
            }
            r.RequestId = NewId("R");
            s_data.Requests.Add(r);
            Save();
            call.Xml(RequestFields(r), TargetsXml(r, false));
        }

        private static void EditRequest(Call call)
        {
            MnRequest r = FindRequest(call, call.Args["id"]);
            if (r == null) return;
            MnRequest edited = new MnRequest { RequestId = r.RequestId, Title = r.Title, Purpose = r.Purpose, CreateDate = r.CreateDate, Targets = r.Targets };
            string error = (r.Cancel != 0) ? "cancelled request" : ReadRequest(call, edited, false);
            if (error != null)
            {
                call.Error(400, 1411, "invalid " + error);
                return;
            }
            s_data.Requests[s_data.Requests.IndexOf(r)] = edited;
            Save();
            call.Xml(RequestFields(edited), TargetsXml(edited, false));
        }

        private static void CancelRequest(Call call)
        {
            MnRequest r = FindRequest(call, call.Args["id"]);
            if (r == null) return;
            if (r.Cancel != 0)
            {
                call.Error(409, 1412, "the request is cancelled");
                return;
            }
            r.Cancel = 1;
            Save();
            call.Xml(RequestFields(r), TargetsXml(r, false));
        }

        /// <summary>A new collection password for a target that has not sent in (status 0) or was sent back (2).</summary>
        private static void ResetPassword(Call call)
        {
            MnRequest r = FindRequest(call, call.Args["request"]);
            if (r == null) return;
            MnTarget target = r.Targets.FirstOrDefault(t => t.EmployeeId == call.Args["id"]);
            if (target == null || r.Cancel != 0 || (target.Status != 0 && target.Status != 2))
            {
                call.Error(409, 1413, "the target's password cannot be reset");
                return;
            }
            target.Password = NewPassword();
            Save();
            call.Xml();
        }

        /// <summary>The target's collection page: with the request's password, the number is sent in.</summary>
        private static void Collect(Call call)
        {
            lock (s_lock)
            {
                MnRequest r = s_data.Requests.FirstOrDefault(x => x.RequestId == call.Args["request"]);
                MnTarget target = (r == null) ? null : r.Targets.FirstOrDefault(t => t.EmployeeId == call.Args["id"]);
                if (target == null || r.Cancel != 0 || target.Password != call.Form["password"] || (target.Status != 0 && target.Status != 2))
                {
                    call.Error(403, 1414, "the collection is closed");
                    return;
                }
                if (!ValidMyNumber(call.Form["mynumber"]))
                {
                    call.Error(400, 1405, "invalid mynumber");
                    return;
                }
                MnEmployee e = s_data.Employees.First(x => x.EmployeeId == target.EmployeeId);
                e.MyNumber = call.Form["mynumber"];
                e.MyNumberDate = Today();
                target.Status = 1;
                Save();
                call.Xml();
            }
        }

        #endregion

        #region CSV

        private static readonly string[] CsvIds = { "control_number", "department", "name", "name_kana", "mynumber", "address", "birthday",
            "family_name", "family_name_kana", "family_mynumber", "family_birthday" };
        private static readonly string[] CsvTitles = { "社員・管理番号", "部署", "氏名", "氏名カナ", "個人番号", "住所", "生年月日",
            "家族氏名", "家族氏名カナ", "家族個人番号", "家族生年月日" };

        /// <summary>The columns of each export format: 0 弥生, 1 OBC, 2 the manual layout (data_id).</summary>
        private static readonly string[][] FormatColumns = {
            new[] { "control_number", "name", "name_kana", "mynumber", "birthday", "family_name", "family_name_kana", "family_mynumber", "family_birthday" },
            new[] { "control_number", "department", "name", "mynumber", "address", "family_name", "family_mynumber" },
        };

        private static void CsvList(Call call)
        {
            call.Xml(new XElement("data_id", s_data.CsvDataId));
        }

        private class ImportError
        {
            public int Line, ControlKind, Kind = -1, Status, Family;
        }

        /// <summary>
        /// Imports the lines of the file (区分,管理番号,部署,姓,名,セイ,メイ,個人番号,メール,住所,生年月日 and
        /// six columns per family member, at most 10): new control numbers are added, known ones
        /// replaced. Any error leaves the register as it was and answers the errors.
        /// </summary>
        private static void CsvImport(Call call)
        {
            Part part = call.Parts.FirstOrDefault(p => p.Name == "file");
            string[] lines = part == null ? new string[0] : DecodeCsv(part.Data).Replace("\r\n", "\n").Split('\n').Where(l => l.Trim().Length > 0).ToArray();
            List<ImportError> errors = new List<ImportError>();
            List<MnEmployee> imported = new List<MnEmployee>();
            if (lines.Length == 0 || lines.Length > 5000) errors.Add(new ImportError { Line = lines.Length == 0 ? 0 : 5001, Kind = 11, Status = 13 });
            for (int n = 0; errors.Count == 0 || lines.Length <= 5000; n++)
            {
                if (n >= lines.Length) break;
                ImportError error = ParseLine(lines[n], n + 1, imported);
                if (error != null) errors.Add(error);
            }
            int total = s_data.Employees.Count + imported.Count(e => !s_data.Employees.Any(x => x.ControlNumber == e.ControlNumber));
            if (errors.Count == 0 && total > 10000) errors.Add(new ImportError { Line = lines.Length, Kind = 12, Status = 15 });
            if (errors.Count == 0)
            {
                foreach (MnEmployee e in imported)
                {
                    MnEmployee old = s_data.Employees.FirstOrDefault(x => x.ControlNumber == e.ControlNumber);
                    e.EmployeeId = old != null ? old.EmployeeId : NewId("E");
                    foreach (MnPerson f in e.Families) f.FamilyId = NewId("F");
                    Stamp(e);
                    if (old != null) s_data.Employees[s_data.Employees.IndexOf(old)] = e;
                    else s_data.Employees.Add(e);
                }
                Save();
            }
            call.Xml(new XElement("errors", new XAttribute("count", errors.Count), errors.Select(x => new XElement("error",
                new XElement("error_line", x.Line), new XElement("control_kind", x.ControlKind), new XElement("error_kind", x.Kind < 0 ? "" : x.Kind.ToString()),
                new XElement("error_status", x.Status), new XElement("family_num", x.Family == 0 ? "" : x.Family.ToString())))));
        }

        private static string DecodeCsv(byte[] data)
        {
            try { return new UTF8Encoding(false, true).GetString(data).TrimStart('\uFEFF'); }
            catch (DecoderFallbackException) { return Encoding.GetEncoding(932).GetString(data); }
        }

        /// <summary>One line of the import; the first error of it, or null with the employee added to imported.</summary>
        private static ImportError ParseLine(string line, int number, List<MnEmployee> imported)
        {
            string[] f = line.Split(',');
            Func<int, int, int, ImportError> err = (kind, status, family) => new ImportError { Line = number, ControlKind = family == 0 ? 0 : 1, Kind = kind, Status = status, Family = family };
            if (f.Length < 11 || (f.Length - 11) % 6 != 0 || (f.Length - 11) / 6 > 10) return err(11, 13, 0);
            if (f[0] != "1" && f[0] != "2") return err(0, string.IsNullOrEmpty(f[0]) ? 0 : 1, 0);
            if (f[1].Length == 0) return err(1, 0, 0);
            if (f[1].Length > 50) return err(1, 3, 0);
            if (imported.Any(x => x.ControlNumber == f[1])) return err(1, 5, 0);
            if (f[2].Length > 50) return err(10, 3, 0);
            MnEmployee e = new MnEmployee { ControlType = f[0] == "1" ? 0 : 1, ControlNumber = f[1], Department = f[2], Email = f[8], Address = f[9] };
            ImportError personError = ReadCsvPerson(f, 3, e, 0, err);
            if (personError != null) return personError;
            if (f[8].Length == 0) return err(7, 0, 0);
            if (f[8].Length > 256) return err(7, 3, 0);
            if (!Regex.IsMatch(f[8], @"^[^@\s+]+@[^@\s]+\.[^@\s]+$")) return err(7, 14, 0);
            if (f[9].Length > 200) return err(8, 3, 0);
            for (int i = 0; 11 + i * 6 < f.Length; i++)
            {
                if (e.ControlType != 0) return err(12, 15, 0);
                MnPerson family = new MnPerson();
                personError = ReadCsvPerson(f, 11 + i * 6, family, i + 1, err);
                if (personError != null) return personError;
                e.Families.Add(family);
            }
            imported.Add(e);
            return null;
        }

        /// <summary>Name, kana, number and birthday from column at (the self columns skip mail and address).</summary>
        private static ImportError ReadCsvPerson(string[] f, int at, MnPerson p, int family, Func<int, int, int, ImportError> err)
        {
            int birthdayAt = family == 0 ? 10 : at + 5;
            p.LastName = f[at]; p.FirstName = f[at + 1]; p.LastNameKana = f[at + 2]; p.FirstNameKana = f[at + 3]; p.MyNumber = f[at + 4]; p.Birthday = f[birthdayAt];
            string[] values = { p.LastName, p.FirstName, p.LastNameKana, p.FirstNameKana };
            for (int k = 0; k < 4; k++)
            {
                if (values[k].Length == 0) return err(2 + k, 0, family);
                if (values[k].Length > 50) return err(2 + k, 3, family);
            }
            if (p.MyNumber.Length > 0 && !Regex.IsMatch(p.MyNumber, "^[0-9]{12}$")) return err(6, 3, family);
            if (p.MyNumber.Length > 0 && !ValidMyNumber(p.MyNumber)) return err(6, 8, family);
            if (p.MyNumber.Length == 0) p.MyNumber = null;
            DateTime birthday;
            if (p.Birthday.Length > 0 && !DateTime.TryParse(p.Birthday, out birthday)) return err(12, 15, family);
            if (p.Birthday.Length > 0 && DateTime.Parse(p.Birthday) > DateTime.Now) return err(9, 11, family);
            return null;
        }

        /// <summary>The chosen persons: user[] = "id,1" an employee (with its family), "id,2" a family member; none is all.</summary>
        private static List<Row> ChosenRows(Call call)
        {
            string[] users = call.Form.GetValues("user[]") ?? new string[0];
            List<Row> rows = new List<Row>();
            foreach (MnEmployee e in s_data.Employees)
            {
                bool self = users.Length == 0 || users.Contains(e.EmployeeId + ",1");
                List<MnPerson> families = e.Families.Where(f => self || users.Contains(f.FamilyId + ",2")).ToList();
                if (self || families.Count > 0)
                {
                    rows.Add(new Row { Employee = e, Person = self ? (MnPerson)e : null });
                    rows.AddRange(families.Select(f => new Row { Employee = e, Person = f }));
                }
            }
            return rows;
        }

        private static string Cell(Row row, MnPerson family, string id)
        {
            MnEmployee e = row.Employee;
            switch (id)
            {
                case "control_number": return e.ControlNumber;
                case "department": return e.Department;
                case "name": return e.LastName + " " + e.FirstName;
                case "name_kana": return e.LastNameKana + " " + e.FirstNameKana;
                case "mynumber": return e.MyNumber;
                case "address": return e.Address;
                case "birthday": return e.Birthday;
                case "family_name": return family == null ? "" : family.LastName + " " + family.FirstName;
                case "family_name_kana": return family == null ? "" : family.LastNameKana + " " + family.FirstNameKana;
                case "family_mynumber": return family == null ? "" : family.MyNumber;
                case "family_birthday": return family == null ? "" : family.Birthday;
            }
            return "";
        }

        /// <summary>The export as CSV lines: one line per employee and chosen family member, in the format's columns.</summary>
        private static string ExportCsv(List<Row> rows, string[] columns, bool titles)
        {
            StringBuilder csv = new StringBuilder();
            if (titles) csv.Append(string.Join(",", columns.Select(c => CsvTitles[Array.IndexOf(CsvIds, c)]))).Append("\r\n");
            foreach (Row row in rows)
            {
                bool familyRow = row.Person != null && row.Person != row.Employee;
                if (row.Person == null) continue;
                csv.Append(string.Join(",", columns.Select(c => (c.StartsWith("family_") || c == "control_number" || !familyRow) ? (Cell(row, familyRow ? row.Person : null, c) ?? "").Replace(",", " ") : ""))).Append("\r\n");
            }
            return csv.ToString();
        }

        private static void CsvDownload(Call call)
        {
            int outputType;
            int.TryParse(call.Form["output_type"], out outputType);
            string[] columns = outputType == 2 ? (call.Form["data_id"] ?? "").Split(',').Where(c => CsvIds.Contains(c)).ToArray()
                : outputType >= 0 && outputType < 2 ? FormatColumns[outputType] : new string[0];
            if (columns.Length == 0)
            {
                call.Error(400, 1415, "no columns");
                return;
            }
            if (outputType == 2)
            {
                s_data.CsvDataId = string.Join(",", columns);
                Save();
            }
            byte[] body = Encoding.GetEncoding(932).GetBytes(ExportCsv(ChosenRows(call), columns, call.Form["title_output"] == "1"));
            call.Bytes(200, body, "text/csv; charset=Shift_JIS");
        }

        private static readonly Dictionary<string, string> s_tatsuzinExports = new Dictionary<string, string>();

        /// <summary>
        /// The 達人 export: export_warning=1 checks the chosen persons (names over 17, addresses over 41
        /// characters are cut) and answers the export's id; export_warning=0 sends that export as a
        /// .tze file: "TZE1", a 16-byte salt and the CSV encrypted with AES from the password (PBKDF2).
        /// </summary>
        private static void TatsuzinDownload(Call call)
        {
            string[] columns = { "control_number", "name", "name_kana", "mynumber", "address", "birthday", "family_name", "family_name_kana", "family_mynumber", "family_birthday" };
            if (call.Form["export_warning"] == "1")
            {
                List<Row> rows = ChosenRows(call).Where(r => r.Person != null).ToList();
                MnEmployee missing = rows.Select(r => r.Employee).FirstOrDefault(e => string.IsNullOrEmpty(e.MyNumber));
                if (missing != null)
                {
                    call.Error(409, 146, "管理番号" + missing.ControlNumber + "の個人番号が登録されていません。", new XElement("control_number", missing.ControlNumber));
                    return;
                }
                List<XElement> warnings = new List<XElement>();
                foreach (Row r in rows)
                {
                    int family = r.Person == r.Employee ? 0 : r.Employee.Families.IndexOf(r.Person) + 1;
                    if ((r.Person.LastName + r.Person.FirstName).Length > 17) warnings.Add(Warning(r.Employee, "1", family));
                    if ((r.Person.LastNameKana + r.Person.FirstNameKana).Length > 17) warnings.Add(Warning(r.Employee, "2", family));
                    if (family == 0 && (r.Employee.Address ?? "").Length > 41) warnings.Add(Warning(r.Employee, "3", 0));
                }
                string id = NewId("T");
                s_tatsuzinExports[id] = ExportCsv(rows, columns, true);
                call.Xml(new XElement("request_id", id), new XElement("warnings", new XAttribute("count", warnings.Count), warnings));
                return;
            }
            string csv;
            string password = call.Form["password"];
            if (!s_tatsuzinExports.TryGetValue(call.Form["request_id"] ?? "", out csv) || string.IsNullOrEmpty(password))
            {
                call.Error(400, 1416, "no such export");
                return;
            }
            s_tatsuzinExports.Remove(call.Form["request_id"]);
            call.Bytes(200, EncryptTze(Encoding.GetEncoding(932).GetBytes(csv), password), "application/octet-stream");
        }

        private static XElement Warning(MnEmployee e, string item, int family)
        {
            return new XElement("warning", new XElement("control_number", e.ControlNumber), new XElement("item_name", item),
                new XElement("family_num", family == 0 ? "" : family.ToString()));
        }

        public static byte[] EncryptTze(byte[] data, string password)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(password, salt, 10000))
            using (Aes aes = Aes.Create())
            using (MemoryStream ms = new MemoryStream())
            {
                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);
                ms.Write(Encoding.ASCII.GetBytes("TZE1"), 0, 4);
                ms.Write(salt, 0, salt.Length);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write)) cs.Write(data, 0, data.Length);
                return ms.ToArray();
            }
        }

        #endregion
    }
}
