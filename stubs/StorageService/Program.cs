// Stand-in for the cloud storage service that VELRINIX talks to, which can't be had: a small
// HTTP server written from the client's own request classes (Bratadex/Http/VELRINIX). It listens on
// 127.0.0.1, keeps accounts, folders, files, generations and tags as plain files in a data folder,
// and computes every reply from what it holds. Start: mono StorageService.exe <port> <data folder> [version]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace StorageService
{
    public delegate void Handler(Call call);

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: StorageService <port> <data folder>");
                return 2;
            }
            Server server = new Server(int.Parse(args[0]), args[1]);
            if (args.Length > 2) server.Version = args[2];
            server.Start();
            Console.WriteLine("StorageService listening on {0}", server.BaseAddress);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    /// <summary>
    /// Routes each request by method and path to one handler; each endpoint group registers its
    /// handlers in its Register method. Every route but login checks X-VELRINIX-Session-id, and a
    /// request with an X-VELRINIX-Terminal-auth-id never issued is refused as 401 Trust Failure.
    /// </summary>
    public class Server
    {
        private class Route
        {
            public string Method;
            public Regex Pattern;
            public bool NeedsSession;
            public Handler Handler;
        }

        private readonly HttpListener m_listener = new HttpListener();
        private readonly List<Route> m_routes = new List<Route>();
        public readonly Store Store;
        public readonly string BaseAddress;
        /// <summary>The newest version of the tool, as the version check answers it.</summary>
        public string Version = "1.0.0.0";

        public Server(int port, string dataFolder)
        {
            Store = new Store(dataFolder);
            BaseAddress = "http://127.0.0.1:" + port;
            m_listener.Prefixes.Add(BaseAddress + "/");
            AccountHandlers.Register(this);
            FolderHandlers.Register(this);
            TransferHandlers.Register(this);
            FileOpHandlers.Register(this);
            PreviewHandlers.Register(this);
            ImageAuthHandlers.Register(this);
            BrowseHandlers.Register(this);
            CoreHandlers.Register(this);
            SyncHandlers.Register(this);
            OfficeHandlers.Register(this);
            AutoDeleteHandlers.Register(this);
            MyNumberHandlers.Register(this, dataFolder);
        }

        /// <summary>
        /// pattern is a path under /service/velrinix with {name} for one path segment.
        /// </summary>
        public void Add(string method, string pattern, Handler handler, bool needsSession = true)
        {
            string regex = "^/service/velrinix" + Regex.Replace(pattern, @"\{(\w+)\}", "(?<$1>[^/]+)") + "$";
            m_routes.Add(new Route { Method = method, Pattern = new Regex(regex), NeedsSession = needsSession, Handler = handler });
        }

        public void Start()
        {
            m_listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        private void Listen()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = m_listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(delegate { Dispatch(context); });
            }
        }

        private void Dispatch(HttpListenerContext context)
        {
            Call call = new Call(this, context);
            try
            {
                string path = context.Request.Url.AbsolutePath;
                foreach (Route route in m_routes)
                {
                    Match match = route.Pattern.Match(path);
                    if (!match.Success || route.Method != context.Request.HttpMethod) continue;
                    foreach (string name in route.Pattern.GetGroupNames())
                    {
                        call.Args[name] = Uri.UnescapeDataString(match.Groups[name].Value);
                    }
                    string terminal = call.Header("X-VELRINIX-Terminal-auth-id");
                    if (terminal != null && !CoreHandlers.IsIssued(call, terminal))
                    {
                        call.StatusDescription = "Trust Failure";
                        call.Error(401, 1299, "the terminal auth id was never issued");
                        return;
                    }
                    if (route.NeedsSession)
                    {
                        call.Account = Store.AccountOfSession(call.Header("X-VELRINIX-Session-id"));
                        if (call.Account == null)
                        {
                            call.Error(401, 1101, "session is not valid");
                            return;
                        }
                    }
                    route.Handler(call);
                    return;
                }
                call.Error(404, 9404, "no such endpoint");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { call.Error(500, 9500, ex.Message); } catch (Exception) { }
            }
            finally
            {
                try { context.Response.Close(); } catch (Exception) { }
            }
        }
    }

    /// <summary>
    /// One request and its reply: query, form and multipart fields, and the reply helpers.
    /// </summary>
    public class Call
    {
        public readonly Server Server;
        public readonly HttpListenerRequest Request;
        public readonly HttpListenerResponse Response;
        public readonly Dictionary<string, string> Args = new Dictionary<string, string>();
        public readonly NameValueCollection Query;
        public Account Account;
        /// <summary>The reply's status text, when not the status code's own.</summary>
        public string StatusDescription;
        private NameValueCollection m_form;
        private List<Part> m_parts;

        public Call(Server server, HttpListenerContext context)
        {
            Server = server;
            Request = context.Request;
            Response = context.Response;
            Query = HttpUtility.ParseQueryString(Request.Url.Query, Encoding.UTF8);
        }

        public Store Store { get { return Server.Store; } }

        public string Header(string name)
        {
            return Request.Headers[name];
        }

        public long HeaderLong(string name, long defaultValue)
        {
            long value;
            return long.TryParse(Header(name), out value) ? value : defaultValue;
        }

        public int QueryInt(string name, int defaultValue)
        {
            int value;
            return int.TryParse(Query[name], out value) ? value : defaultValue;
        }

        /// <summary>
        /// Fields of an application/x-www-form-urlencoded body; "name[]" fields repeat.
        /// </summary>
        public NameValueCollection Form
        {
            get
            {
                if (m_form == null)
                {
                    string body = Encoding.UTF8.GetString(ReadBody());
                    m_form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
                }
                return m_form;
            }
        }

        /// <summary>
        /// Parts of a multipart/form-data body.
        /// </summary>
        public List<Part> Parts
        {
            get
            {
                if (m_parts == null) m_parts = Part.Parse(ReadBody(), Request.ContentType);
                return m_parts;
            }
        }

        private byte[] ReadBody()
        {
            MemoryStream ms = new MemoryStream();
            Request.InputStream.CopyTo(ms);
            return ms.ToArray();
        }

        /// <summary>A reply of success: result code 0 in its global part, then the content.</summary>
        public void Xml(params object[] content)
        {
            Reply(200, 0, content);
        }

        /// <summary>
        /// An error reply: the status code, the error code and text headers, and in the body result
        /// code 1 and the error part the client reads (terminal error kind 6, an error of the
        /// service's application, with the error code and the text as its instruction), then any
        /// content of the error.
        /// </summary>
        public void Error(int status, int errorCode, string text, params object[] content)
        {
            Response.Headers["X-VELRINIX-Error-Code"] = errorCode.ToString();
            Response.Headers["X-VELRINIX-Error-String"] = Uri.EscapeDataString(text);
            Reply(status, 1, new XElement("param", new XElement("error",
                new XElement("terminal_error_kind", 6), new XElement("error_items", ""), new XElement("terminal_error_instruction", text),
                new XElement("error_disp", new XElement("error_code", errorCode)), new XElement("error_instruction", text))), content);
        }

        private void Reply(int status, int resultCode, params object[] content)
        {
            XDocument doc = new XDocument(new XDeclaration("1.0", "UTF-8", null),
                new XElement("response", new XElement("global", new XElement("result_code", resultCode)), content));
            Bytes(status, Encoding.UTF8.GetBytes(doc.Declaration + "\n" + doc.Root), "application/xml; charset=UTF-8");
        }

        public void Bytes(int status, byte[] body, string contentType)
        {
            Response.StatusCode = status;
            if (StatusDescription != null) Response.StatusDescription = StatusDescription;
            Response.ContentType = contentType;
            Response.ContentLength64 = body.Length;
            Response.OutputStream.Write(body, 0, body.Length);
        }
    }

    /// <summary>
    /// One part of a multipart/form-data body.
    /// </summary>
    public class Part
    {
        public string Name;
        public string FileName;
        public byte[] Data;

        public string Text { get { return Encoding.UTF8.GetString(Data); } }

        public static List<Part> Parse(byte[] body, string contentType)
        {
            List<Part> parts = new List<Part>();
            int at = (contentType ?? "").IndexOf("boundary=");
            if (at < 0) return parts;
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + contentType.Substring(at + 9).Trim('"', ' '));
            int pos = IndexOf(body, delimiter, 0);
            while (pos >= 0)
            {
                int start = pos + delimiter.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-') break;
                int headEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                int next = IndexOf(body, delimiter, headEnd);
                if (headEnd < 0 || next < 0) break;
                string head = Encoding.UTF8.GetString(body, start, headEnd - start);
                Part part = new Part();
                Match name = Regex.Match(head, "name=\"([^\"]*)\"");
                Match file = Regex.Match(head, "filename=\"([^\"]*)\"");
                part.Name = name.Success ? name.Groups[1].Value : "";
                part.FileName = file.Success ? file.Groups[1].Value : null;
                int dataStart = headEnd + 4;
                part.Data = new byte[Math.Max(0, next - 2 - dataStart)];
                Array.Copy(body, dataStart, part.Data, 0, part.Data.Length);
                parts.Add(part);
                pos = next;
            }
            return parts;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            if (from < 0) return -1;
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }
    }
}
