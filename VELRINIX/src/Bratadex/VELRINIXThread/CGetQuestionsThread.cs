/*
 * Runs the question-list request on a BackgroundWorker. AsyncDo starts it, bwDoWork fetches the
 * questions and converts them, and stores the sorted result in m_QuestionList.
 * bwRunWorkerCompleted then turns either that list or the thrown error code into a single
 * OnQuestionListComposed call. Error codes travel as exception messages holding the number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXEventHandler;
using Bratadex.VELRINIXEventArgs;

namespace Bratadex.VELRINIXThread
{
    /// <summary>
    /// 秘密の質問一覧取得スレッド（新規会員登録画面）
    /// Fetches /question/list in the background and hands the questions, sorted by display
    /// number, to OnQuestionListComposed on the thread that started it.
    /// </summary>
    public class CGetQuestionsThread
    {
        BackgroundWorker m_bw;
        /// <summary>
        /// Written by the worker in bwDoWork and read in the completion handler; it is not reset on
        /// failure, but a failure passes null instead.
        /// </summary>
        List<global::Bratadex.VELRINIXData.CQuestion> m_QuestionList;

        public CGetQuestionsThread()
        {
            m_QuestionList = null;

            m_bw = new BackgroundWorker();
            m_bw.WorkerReportsProgress = true;
            m_bw.WorkerSupportsCancellation = true;
            m_bw.DoWork += new DoWorkEventHandler(bwDoWork);
            m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwRunWorkerCompleted);
        }

        public event QuestionListComposedHandler OnQuestionListComposed;

        /// <summary>
        /// Returns false without starting anything if a pointer is null or a run is in progress.
        /// </summary>
        unsafe public bool AsyncDo(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData)
        {
            if (pConnectSettings == null || pClientData == null || pLoginData == null)
            {
                return false;
            }
            // Allows one run at a time; a second call while busy returns false instead of letting
            // RunWorkerAsync throw.
            if (m_bw.IsBusy)
            {
                return false;
            }
            m_bw.RunWorkerAsync();
            return true;
        }

        public void bwDoWork(object sender, DoWorkEventArgs e)
        {
            CInterfaceGetQuestionList cGetQuestionList = new CInterfaceGetQuestionList();
            CRequestResult rr = cGetQuestionList.SyncRequest();
            int nRC = CRequestResultCode.Of(rr);
            CQuestionRoot cRoot = null;
            List<global::Bratadex.VELRINIXData.CQuestion> lstQuestion = new List<global::Bratadex.VELRINIXData.CQuestion>();

            if (nRC != 0)
            {
                // BackgroundWorker hands this exception to the completion handler as e.Error.
                throw new Exception(nRC.ToString());
            }
            cRoot = rr.XmlData as CQuestionRoot;
            // A reply without the Questions nodes still succeeds, with an empty list.
            if (cRoot != null && cRoot.Questions != null && cRoot.Questions.Question != null)
            {
                foreach (global::Bratadex.Http.ResponseData.CQuestion q in cRoot.Questions.Question)
                {
                    lstQuestion.Add(new global::Bratadex.VELRINIXData.CQuestion(q.QuestionId, q.QuestionTitle, q.DisplayNo));
                }
            }
            // For example, display numbers 3, 1, 2 become 1, 2, 3; List.Sort is not stable, so
            // entries with equal numbers may change order.
            lstQuestion.Sort((a, b) => a.DisplayNo.CompareTo(b.DisplayNo));
            m_QuestionList = lstQuestion;
        }

        public void bwRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int nRC = 0;

            if (e.Error != null)
            {
                // Any exception whose message is not a number makes Convert.ToInt32 throw inside
                // this handler.
                nRC = System.Convert.ToInt32(e.Error.Message);
            }

            // Copied to a local so that a handler removed between the check and the call cannot
            // cause a null call.
            var ev = OnQuestionListComposed;
            if (ev != null)
            {
                ev(this, new CQuestionListComposedEventArgs(nRC, nRC == 0 ? m_QuestionList : null));
            }
        }
    }
}
