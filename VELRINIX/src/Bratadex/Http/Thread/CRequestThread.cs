/*
 * Runs one request through Request.GET on a BackgroundWorker and raises OnRequestResultRetrieved
 * with the result when it finishes. Unlike CInterfaceThread, a run that threw or was cancelled
 * raises nothing, so subscribers hear only of requests that completed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Bratadex.Http.Thread
{
    public class CRequestThread
    {
        #region Fields

        private BackgroundWorker m_bw;

        #endregion

        #region Events

        public event RequestResultRetrievedHandler OnRequestResultRetrieved;

        #endregion

        #region Constructors

        public CRequestThread()
        {
            m_bw = new BackgroundWorker();
            m_bw.WorkerReportsProgress = true;
            m_bw.WorkerSupportsCancellation = true;
            m_bw.DoWork += new DoWorkEventHandler(this.OnDoWork);
            m_bw.ProgressChanged += new ProgressChangedEventHandler(this.OnProgressChanged);
            m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnRunWorkerCompleted);
        }

        #endregion

        #region Methods

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AsyncDo(CRequestParam rp)
        {
            // Throws InvalidOperationException while a previous run is busy; rp is then used on
            // the worker thread during Request.GET.
            m_bw.RunWorkerAsync(rp);

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsBusy()
        {
            if (m_bw == null) return false;
            return m_bw.IsBusy;
        }

        public void WaitForCompleted()
        {
            if (m_bw == null) return;
            // Application.DoEvents keeps messages flowing so the completion handler can run on
            // this thread during the wait.
            while (m_bw.IsBusy == true)
                Application.DoEvents();
        }

        #endregion

        #region Handlers

        protected virtual void OnDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker workerThread = null;
            CRequestResult RequestResult = null;
            CRequestParam rp = null;

            workerThread = (BackgroundWorker)sender;
            rp = e.Argument as CRequestParam;

            if (workerThread.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // Request.GET blocks the worker thread; cancellation is checked only before and after
            // it.
            RequestResult = Request.GET(rp);

            e.Result = RequestResult;

            if (workerThread.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
        }

        protected virtual void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        protected virtual void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CRequestResultRetrievedEventArgs eventArgs = null;
            CRequestResult RequestResult = null;

            // Errors end here without notice, and Result is never read on this path, since it
            // would rethrow the error.
            if (e.Error != null)
            {
                return;
            }

            if (e.Cancelled == true)
            {
                return;
            }

            RequestResult = e.Result as CRequestResult;

            eventArgs = new CRequestResultRetrievedEventArgs(RequestResult);
            // Copying the delegate first keeps a concurrent unsubscribe from turning the call into
            // a null call.
            RequestResultRetrievedHandler handler = this.OnRequestResultRetrieved;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
