using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;

namespace Bratadex.Http
{
    /// <summary>
    /// Performs the HTTP request a CRequestParam describes and returns its CRequestResult. Every
    /// other name the callers use (CHttp, CHttpRequest, CHttpManager, Request) hands on to
    /// RequestMessage.
    /// </summary>
    public class CHttpClient
    {
        /// <summary>
        /// Boundary used for multipart bodies when the content-type header names none.
        /// </summary>
        private const string MultipartBoundary = "----------ThIs_Is_tHe_bouNdaRY";

        /// <summary>
        /// Mono's GetResponse waits for a task that needs a free pool thread, so a page of
        /// thumbnail downloads, each blocking a pool thread, left none to finish any request.
        /// </summary>
        static CHttpClient()
        {
            int nWorker, nPort;
            System.Threading.ThreadPool.GetMinThreads(out nWorker, out nPort);
            System.Threading.ThreadPool.SetMinThreads(Math.Max(nWorker, 200), nPort);
        }

        public static CRequestResult RequestSync(CRequestParam rp)
        {
            return CHttpClient.RequestMessage(rp);
        }

        /// <summary>
        /// An HTTP error reply is still Success with its status code. A failure to get any reply
        /// is ExtraException with a WebException in CatchedException, and so is a 401 whose reason
        /// is "Trust Failure" (terminal trust refused), which keeps its status code and reason for
        /// the callers that test them.
        /// </summary>
        public static CRequestResult RequestMessage(CRequestParam rp)
        {
            CRequestResult rr = new CRequestResult();
            if (rp == null || !rp.IsAvailable())
            {
                rr.RequestStatus = RequestStatus.InvalidArgment;
                return rr;
            }

            HttpWebResponse res = null;
            WebException exReply = null;
            try
            {
                HttpWebRequest req = CHttpClient.CreateRequest(rp);
                // A GET carries no body.
                byte[] body = (rp.RequestMethod == RequestMethod.GET) ? null : CHttpClient.BuildBody(rp, req);
                if (body != null)
                {
                    req.ContentLength = body.Length;
                    using (Stream s = req.GetRequestStream())
                    {
                        s.Write(body, 0, body.Length);
                    }
                }
                else if (rp.RequestMethod == RequestMethod.POST || rp.RequestMethod == RequestMethod.PUT)
                {
                    req.ContentLength = 0;
                }

                try
                {
                    res = (HttpWebResponse)req.GetResponse();
                }
                catch (WebException ex)
                {
                    res = ex.Response as HttpWebResponse;
                    if (res == null) throw;
                    exReply = ex;
                }

                rr.ResponseUri = res.ResponseUri.ToString();
                rr.ResponseStatusCode = (int)res.StatusCode;
                rr.ResponseStatusDescription = res.StatusDescription;
                rr.ResponseHeader = new Hashtable();
                if (rp.ResponseHeaderKey != null)
                {
                    foreach (string strKey in rp.ResponseHeaderKey)
                    {
                        string strValue = (strKey == null) ? null : res.Headers[strKey];
                        if (strValue != null) rr.ResponseHeader[strKey] = strValue;
                    }
                }

                CHttpClient.ReadBody(rp, rr, res);
                rr.RequestStatus = RequestStatus.Success;
                if (rr.ResponseStatusCode == 401 && rr.ResponseStatusDescription == "Trust Failure")
                {
                    rr.RequestStatus = RequestStatus.ExtraException;
                    rr.CatchedException = exReply;
                }
            }
            catch (Exception ex)
            {
                rr.RequestStatus = RequestStatus.ExtraException;
                rr.CatchedException = (ex is WebException) ? ex : new WebException(ex.Message, ex);
            }
            finally
            {
                if (res != null) res.Close();
            }
            return rr;
        }

        private static HttpWebRequest CreateRequest(CRequestParam rp)
        {
            string strUrl = rp.Domain + rp.InterfaceUri;
            if (rp.Query != null && rp.Query.Count > 0)
            {
                strUrl += "?" + string.Join("&", rp.Query);
            }

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(strUrl);
            req.Method = (rp.RequestMethod == RequestMethod.DELETE_) ? "DELETE" : rp.RequestMethod.ToString();
            req.Timeout = rp.TimeoutMilliSec;
            req.ReadWriteTimeout = rp.TimeoutMilliSec;
            req.UserAgent = rp.UserAgent;
            req.ServicePoint.Expect100Continue = false;
            req.Proxy = string.IsNullOrEmpty(rp.ProxyName) ? null : new WebProxy(rp.ProxyName);

            foreach (DictionaryEntry de in rp.RequestHeader)
            {
                string strKey = (string)de.Key;
                string strValue = de.Value as string;
                if (strValue == null) continue;
                // Headers that HttpWebRequest keeps as properties can't be added by name.
                if (string.Compare(strKey, "content-type", true) == 0) req.ContentType = strValue;
                else if (string.Compare(strKey, "user-agent", true) == 0) req.UserAgent = strValue;
                else if (string.Compare(strKey, "accept", true) == 0) req.Accept = strValue;
                else req.Headers[strKey] = strValue;
            }
            return req;
        }

        /// <summary>
        /// Returns the body to send in the request's body mode, or null when there is none.
        /// </summary>
        private static byte[] BuildBody(CRequestParam rp, HttpWebRequest req)
        {
            switch (rp.RequestBodyMode)
            {
                case RequestBodyMode.UploadString:
                    return (rp.RequestBodyString == null) ? null : Encoding.UTF8.GetBytes(rp.RequestBodyString);

                case RequestBodyMode.UploadData:
                case RequestBodyMode.UploadFile:
                    return CHttpClient.BuildMultipart(rp, req);

                default:
                    if (rp.RequestBody == null || rp.RequestBody.Count == 0) return null;
                    List<string> lstPair = new List<string>();
                    foreach (object obj in rp.RequestBody)
                    {
                        if (obj is string) lstPair.Add((string)obj);
                    }
                    return Encoding.UTF8.GetBytes(string.Join("&", lstPair));
            }
        }

        /// <summary>
        /// UploadData sends the CMultipartFormData* parts of RequestBody; UploadFile sends the
        /// next chunk of at most FileSizePerRequest bytes of RequestBodyFileStream as the part
        /// "file", followed by the tags as "tag[]".
        /// </summary>
        private static byte[] BuildMultipart(CRequestParam rp, HttpWebRequest req)
        {
            string strBoundary = MultipartBoundary;
            int nPos = (req.ContentType == null) ? -1 : req.ContentType.IndexOf("boundary=");
            if (nPos >= 0) strBoundary = req.ContentType.Substring(nPos + 9).Trim('"', ' ');
            else req.ContentType = "multipart/form-data; boundary=" + strBoundary;

            MemoryStream ms = new MemoryStream();
            if (rp.RequestBodyMode == RequestBodyMode.UploadFile)
            {
                FileStream fs = rp.RequestBodyFileStream;
                byte[] buf = new byte[Math.Max(0, Math.Min(rp.FileSizePerRequest, fs.Length - fs.Position))];
                int nRead = 0;
                while (nRead < buf.Length)
                {
                    int n = fs.Read(buf, nRead, buf.Length - nRead);
                    if (n <= 0) break;
                    nRead += n;
                }
                string strFileName = Path.GetFileName(string.IsNullOrEmpty(rp.RequestBodyFilePath) ? fs.Name : rp.RequestBodyFilePath);
                CHttpClient.WritePart(ms, strBoundary, "file", strFileName, buf, nRead);
                if (rp.Tag != null)
                {
                    foreach (string strTag in rp.Tag)
                    {
                        byte[] tag = Encoding.UTF8.GetBytes(strTag ?? "");
                        CHttpClient.WritePart(ms, strBoundary, "tag[]", null, tag, tag.Length);
                    }
                }
            }
            else if (rp.RequestBody != null)
            {
                foreach (object obj in rp.RequestBody)
                {
                    CMultipartFormDataString mfdString = obj as CMultipartFormDataString;
                    CMultipartFormDataFile mfdFile = obj as CMultipartFormDataFile;
                    if (mfdString != null && mfdString.Name != null)
                    {
                        byte[] val = Encoding.UTF8.GetBytes(mfdString.Value ?? "");
                        CHttpClient.WritePart(ms, strBoundary, mfdString.Name, null, val, val.Length);
                    }
                    else if (mfdFile != null && mfdFile.Name != null)
                    {
                        byte[] val = (mfdFile.ByteList == null) ? new byte[0] : mfdFile.ByteList.ToArray();
                        CHttpClient.WritePart(ms, strBoundary, mfdFile.Name, mfdFile.FileName ?? "", val, val.Length);
                    }
                }
            }
            byte[] end = Encoding.UTF8.GetBytes("--" + strBoundary + "--\r\n");
            ms.Write(end, 0, end.Length);
            return ms.ToArray();
        }

        private static void WritePart(MemoryStream ms, string strBoundary, string strName, string strFileName, byte[] data, int nLength)
        {
            string strHead = "--" + strBoundary + "\r\nContent-Disposition: form-data; name=\"" + strName + "\"";
            if (strFileName != null)
            {
                strHead += "; filename=\"" + strFileName + "\"\r\nContent-Type: application/octet-stream";
            }
            strHead += "\r\n\r\n";
            byte[] head = Encoding.UTF8.GetBytes(strHead);
            ms.Write(head, 0, head.Length);
            ms.Write(data, 0, nLength);
            ms.Write(new byte[] { 13, 10 }, 0, 2);
        }

        /// <summary>
        /// BinaryData: a 200 body goes to ResponseBodyFileStream (at its position) or
        /// ResponseBodyByteList, which ByteData then holds; any other reply's body is kept as text
        /// in XmlString. XmlData: XmlString holds the text and XmlData the object of the type the
        /// sender's GetResponseBodyType names for this reply, on error replies too.
        /// </summary>
        private static void ReadBody(CRequestParam rp, CRequestResult rr, HttpWebResponse res)
        {
            MemoryStream ms = new MemoryStream();
            using (Stream s = res.GetResponseStream())
            {
                s.CopyTo(ms);
            }
            byte[] body = ms.ToArray();
            Encoding enc = rp.ResponseStringEncoding ?? Encoding.UTF8;

            if (rp.ResponseBodyMode == ResponseBodyMode.BinaryData && rr.ResponseStatusCode == 200)
            {
                if (rp.ResponseBodyFileStream != null)
                {
                    rp.ResponseBodyFileStream.Write(body, 0, body.Length);
                    rp.ResponseBodyFileStream.Flush();
                }
                else
                {
                    if (rp.ResponseBodyByteList == null) rp.ResponseBodyByteList = new List<byte>();
                    rp.ResponseBodyByteList.AddRange(body);
                    rr.ByteData = rp.ResponseBodyByteList;
                }
                return;
            }

            rr.XmlString = enc.GetString(body);
            if (rp.ResponseBodyMode != ResponseBodyMode.XmlData) return;

            global::Bratadex.Http.VELRINIX.CInterface sender = rp.Sender as global::Bratadex.Http.VELRINIX.CInterface;
            Type typ = (sender != null) ? sender.GetResponseBodyType(rr) : rp.ResponseDataType;
            if (typ == null || rr.XmlString.Trim().Length == 0) return;
            try
            {
                rr.XmlData = new XmlSerializer(typ).Deserialize(new StringReader(rr.XmlString));
            }
            catch (InvalidOperationException ex)
            {
                // A reply that is not the expected XML leaves XmlData null; the reply itself arrived.
                rr.CatchedException = ex;
            }
        }
    }
}
