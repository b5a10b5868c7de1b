/*
 * Runs one CInterface request on a BackgroundWorker and reports its outcome through
 * OnRequestResultRetrieved. AsyncDo hands the interface to OnDoWork, which calls the blocking
 * SyncRequest off the calling thread. OnRunWorkerCompleted turns the outcome into a
 * CRequestResult, building a failed one when the work threw, and raises the event. Cancel only
 * sets a flag that OnDoWork checks before and after the request.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Bratadex.Http.VELRINIX;

namespace Bratadex.Http.Thread
{
    public class CInterfaceThread
    {
        #region Fields

        private BackgroundWorker m_bw;

        #endregion

        #region Events

        public event RequestResultRetrievedHandler OnRequestResultRetrieved;

        #endregion

        #region Constructors

        public CInterfaceThread()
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
        public bool AsyncDo(Object objInterface)
        {
            CInterface interf = null;

            // A non-CInterface argument becomes null, and OnDoWork then fails; the error reaches
            // subscribers as a failed request when the work completes.
            interf = objInterface as CInterface;
            // RunWorkerAsync throws InvalidOperationException while a previous run is still busy,
            // so callers check IsBusy first; otherwise the method returns true.
            m_bw.RunWorkerAsync(interf);

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsBusy()
        {
            if (m_bw == null) return false;
            return m_bw.IsBusy;
        }

        public void Cancel()
        {
            if (this.IsBusy() == false) return;
            m_bw.CancelAsync();
        }

        public void WaitForCompleted()
        {
            if (m_bw == null) return;
            // Pumps window messages with Application.DoEvents while waiting, so the completion
            // handler and other UI events can still run on this thread before it returns.
            while (m_bw.IsBusy == true)
                Application.DoEvents();
        }

        #endregion

        #region Handlers

        protected virtual void OnDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker workerThread = null;
            CRequestResult RequestResult = null;
            CInterface interf = null;

            workerThread = (BackgroundWorker)sender;
            interf = e.Argument as CInterface;

            if (workerThread.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // SyncRequest blocks the worker thread; a cancel requested meanwhile does not
            // interrupt it, but the check below then discards its result.
            RequestResult = interf.SyncRequest();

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

            // A request that threw reaches subscribers as a failed request, with the exception
            // as CHttpClient gives a transport failure; a cancelled one ends here without notice.
            if (e.Error != null)
            {
                RequestResult = new CRequestResult();
                RequestResult.RequestStatus = RequestStatus.ExtraException;
                RequestResult.CatchedException = (e.Error is WebException) ? e.Error : new WebException(e.Error.Message, e.Error);
            }
            else if (e.Cancelled == true)
            {
                return;
            }
            else
            {
                // Result is read only on this path, because RunWorkerCompletedEventArgs.Result
                // rethrows when the work failed or was cancelled.
                RequestResult = e.Result as CRequestResult;
            }

            eventArgs = new CRequestResultRetrievedEventArgs(RequestResult);
            // Copying the delegate first means an unsubscribe on another thread between the null
            // test and the call cannot lead to calling null.
            RequestResultRetrievedHandler handler = this.OnRequestResultRetrieved;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
