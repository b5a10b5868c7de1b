// The other names under which callers reach the HTTP transport; each hands on to CHttpClient.RequestMessage.
namespace Bratadex.Http
{
    /// <summary>
    /// Request and SendRequest can be used in place of each other, because both return the
    /// transport's result unchanged.
    /// </summary>
    public class CHttp
    {
        public static CRequestResult Request(CRequestParam rp)
        {
            return CHttpClient.RequestMessage(rp);
        }

        public static CRequestResult SendRequest(CRequestParam rp)
        {
            return CHttpClient.RequestMessage(rp);
        }
    }

    public class CHttpRequest
    {
        public static CRequestResult SyncRequest(CRequestParam rp)
        {
            return CHttpClient.RequestMessage(rp);
        }
    }

    public class CHttpManager
    {
        /// <summary>
        /// This is created once, when the type is initialized. It holds no state, so ExecRequest
        /// behaves just as the static calls do.
        /// </summary>
        private static readonly CHttpManager m_Instance = new CHttpManager();

        public static CHttpManager Instance
        {
            get { return m_Instance; }
        }

        public CRequestResult ExecRequest(CRequestParam rp)
        {
            return CHttpClient.RequestMessage(rp);
        }
    }

    public class Request
    {
        /// <summary>
        /// Despite its name, this method does not force GET: CreateRequest takes the method from
        /// rp.RequestMethod, so a parameter set to POST is sent as POST.
        /// </summary>
        public static CRequestResult GET(CRequestParam rp)
        {
            return CHttpClient.RequestMessage(rp);
        }
    }
}
