/*
 * Runs one HTTP API call with retries, either on the caller's thread or through a worker thread.
 * SyncRequest starts each attempt with a fresh result and lets the virtual OnRequest fill the
 * shared CRequestParam. The base version fills the headers common to every call, and subclasses
 * add the URI, method, query and body. SyncRequest then checks the parameters with IsAvailable,
 * sends them through CHttpClient.RequestMessage and hands the result to OnRequestResultRetrieved.
 * AsyncRequest passes the object to CInterfaceThread, whose completion event comes back through
 * InterfaceThread_OnRequestResultRetrieved. The static UserAgent, Domain, Protocol and ProxyName
 * are shared by all instances and are read again on each request.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

using Bratadex.Http;
using Bratadex.Http.Thread;

namespace Bratadex.Http.VELRINIX
{
    public class CInterface
    {
        public event RequestResultRetrievedHandler OnAsyncRequestResultRetrieved;
        /// <summary>
        /// Number of attempts, not extra retries: 3 means at most three sends. At zero or below the
        /// loop in SyncRequest never runs, so it returns m_RequestResult unchanged, which is null
        /// on a new object.
        /// </summary>
        protected int m_nRetryRequest;
        /// <summary>
        /// Milliseconds passed to Thread.Sleep between attempts; 5000 is five seconds.
        /// </summary>
        protected int m_nRetryWait;
        /// <summary>
        /// One parameter object is reused across attempts and calls. OnRequest resets its query,
        /// headers and body each time, so entries from an earlier attempt do not carry over.
        /// </summary>
        protected CRequestParam m_RequestParam;
        protected CInterfaceThread m_InterfaceThread;
        protected RequestBodyMode m_enumRequestBodyMode;
        protected ResponseBodyMode m_enumResponseBodyMode;
        /// <summary>
        /// Result of the latest attempt. It is null until the first request and is overwritten by
        /// each attempt and by the worker thread's completion event.
        /// </summary>
        protected CRequestResult m_RequestResult;
        public static string UserAgent;
        public static string Domain;
        /// <summary>
        /// OnRequest reads this on every call: '1' copies ProxyName into the request, '2' clears
        /// the proxy, and any other value leaves the request's proxy as it was.
        /// </summary>
        public static char Protocol;
        public static string ProxyName;

        public CInterface()
        {
            this.m_nRetryRequest = 3;
            this.m_nRetryWait = 5000;

            this.m_RequestParam = new CRequestParam();
            this.m_RequestParam.Sender = this;
            this.m_InterfaceThread = new CInterfaceThread();
            // Routes the worker thread's completion into this instance, where it updates
            // m_RequestResult and raises OnAsyncRequestResultRetrieved.
            this.m_InterfaceThread.OnRequestResultRetrieved += new RequestResultRetrievedHandler(this.InterfaceThread_OnRequestResultRetrieved);
            this.m_RequestResult = null;
        }

        public int RetryRequest
        {
            get
            {
                int retryRequest = this.m_nRetryRequest;
                return retryRequest;
            }
            set
            {
                this.m_nRetryRequest = value;
            }
        }

        public int RetryWait
        {
            get
            {
                int retryWait = this.m_nRetryWait;
                return retryWait;
            }
            set
            {
                this.m_nRetryWait = value;
            }
        }

        public CRequestParam RequestParam
        {
            get
            {
                CRequestParam requestParam = this.m_RequestParam;
                return requestParam;
            }
            set
            {
                this.m_RequestParam = value;
            }
        }

        public RequestBodyMode RequestBodyMode
        {
            get
            {
                RequestBodyMode requestBodyMode = this.m_enumRequestBodyMode;
                return requestBodyMode;
            }
            set
            {
                this.m_enumRequestBodyMode = value;
            }
        }

        public ResponseBodyMode ResponseBodeyMode
        {
            get
            {
                ResponseBodyMode responseBodyMode = this.m_enumResponseBodyMode;
                return responseBodyMode;
            }
            set
            {
                this.m_enumResponseBodyMode = value;
            }
        }

        public CRequestResult RequestResult
        {
            get
            {
                CRequestResult requestResult = this.m_RequestResult;
                return requestResult;
            }
            set
            {
                this.m_RequestResult = value;
            }
        }

        public virtual CRequestResult SyncRequest()
        {
            CRequestResult requestResult;

            // Each pass is one attempt. A new CRequestResult is made first so that a status
            // OnRequest sets on rejection lands in a fresh object.
            for (int index = 0; index < this.m_nRetryRequest; index = index + 1)
            {
                this.m_RequestResult = new CRequestResult();

                // When OnRequest returns false the call ends without a retry and returns the
                // result as OnRequest left it. The base never rejects; subclasses set
                // InvalidArgment before returning false.
                if (!this.OnRequest())
                {
                    requestResult = this.m_RequestResult;

                    return requestResult;
                }

                // Incomplete parameters also end the call at once with InvalidArgment, and nothing
                // is sent.
                if (!this.m_RequestParam.IsAvailable())
                {
                    this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                    requestResult = this.m_RequestResult;

                    return requestResult;
                }

                this.m_RequestResult = CHttpClient.RequestMessage(this.m_RequestParam);

                this.OnRequestResultRetrieved(this.m_RequestResult);

                // A transport-level failure waits and tries again. The sleep also happens after
                // the last attempt, and that failed result is then returned.
                if (this.m_RequestResult.RequestStatus != RequestStatus.Success)
                {
                    System.Threading.Thread.Sleep(this.m_nRetryWait);
                    continue;
                }

                // This holds for every status except 408, so 200, 404 or 500 all end the loop with
                // that result. Only 408 goes on to the sleep and another attempt: with three
                // attempts all answering 408, the third 408 result is returned.
                if (this.m_RequestResult.ResponseStatusCode == 200 || this.m_RequestResult.ResponseStatusCode != 408)
                    break;

                {
                    System.Threading.Thread.Sleep(this.m_nRetryWait);
                }
            }

            requestResult = this.m_RequestResult;

            return requestResult;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool AsyncRequest()
        {
            bool flag;

            if (this.m_InterfaceThread == null)
            {
                flag = false;
            }
            else
            {
                // Waits for any running asynchronous call first, so one worker handles one request
                // at a time.
                this.m_InterfaceThread.WaitForCompleted();
                // Returns true once the work is handed over, not when it finishes; use
                // WaitForAsyncCompleted or the event for the result.
                this.m_InterfaceThread.AsyncDo(this);
                flag = true;
            }

            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsAsyncBusy()
        {
            bool flag;

            if (this.m_InterfaceThread == null)
            {
                flag = false;
            }
            else
            {
                flag = this.m_InterfaceThread.IsBusy();
            }

            return flag;
        }

        /// <summary>
        /// Cancels only when the worker reports that it is busy.
        /// </summary>
        public void AsyncCancel()
        {
            if (this.m_InterfaceThread.IsBusy())
            {
                this.m_InterfaceThread.Cancel();
            }
        }

        /// <summary>
        /// Blocks until the worker finishes, then returns the result the completion handler stored.
        /// Returns null when there is no worker.
        /// </summary>
        public CRequestResult WaitForAsyncCompleted()
        {
            CRequestResult requestResult;

            if (this.m_InterfaceThread == null)
            {
                requestResult = null;
            }
            else
            {
                this.m_InterfaceThread.WaitForCompleted();
                requestResult = this.m_RequestResult;
            }

            return requestResult;
        }

        /// <summary>
        /// Ignores rr and returns the type set by the latest OnRequest. The base sets it to null,
        /// so it stays null unless a subclass assigns one.
        /// </summary>
        public virtual Type GetResponseBodyType(CRequestResult rr)
        {
            Type type = this.m_RequestParam.ResponseDataType;
            return type;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected virtual bool OnRequest()
        {
            Debug.WriteLine("Afx::Http::VELRINIX::CInterface::Protocol: {0}", CInterface.Protocol);

            switch ( CInterface.Protocol )
            {
                case '1':
                    this.m_RequestParam.ProxyName = CInterface.ProxyName;
                    break;

                case '2':
                    this.m_RequestParam.ProxyName = null;
                    break;
            }

            this.m_RequestParam.UserAgent = CInterface.UserAgent;
            this.m_RequestParam.Domain = CInterface.Domain;
            // Clears the per-call fields before subclasses set their own. The Init calls below
            // empty the query, headers, body and header keys of the reused parameter object.
            this.m_RequestParam.InterfaceUri = null;
            this.m_RequestParam.RequestMethod = RequestMethod.Default;
            this.m_RequestParam.ResponseDataType = null;
            this.m_RequestParam.RequestBodyMode = this.m_enumRequestBodyMode;
            this.m_RequestParam.ResponseBodyMode = this.m_enumResponseBodyMode;
            this.m_RequestParam.InitQuery();
            this.m_RequestParam.InitRequestHeader();

            // These two headers are added to every call of every subclass.
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Company-id", "<company-id>");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Service-id", "<service-id>");

            this.m_RequestParam.InitRequestBody();
            this.m_RequestParam.InitResponseHeaderKey();

            // Response headers captured for every call; subclasses add more keys after calling the
            // base.
            this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Error-Code");
            this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Error-String");

            // The base always accepts; only subclass checks make OnRequest return false.
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected virtual bool OnRequestResultRetrieved(CRequestResult rr)
        {
            return true;
        }

        protected virtual void InterfaceThread_OnRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            Debug.WriteLine(string.Format("#fire InterfaceThread_OnRequestResultRetrieved of [{0}]", this.GetType().Name));

            // Stores the worker's result before raising the public event, so handlers and
            // WaitForAsyncCompleted see the same object.
            this.m_RequestResult = e.RequestResult;

            if (this.OnAsyncRequestResultRetrieved == null)
                return;

            this.OnAsyncRequestResultRetrieved(this, e);
        }
    }
}
