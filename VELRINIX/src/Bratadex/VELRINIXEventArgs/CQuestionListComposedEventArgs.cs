/*
 * Carries the result of the question-list fetch to listeners; the delegate below is the handler
 * type of CGetQuestionsThread.OnQuestionListComposed. That thread passes a null list whenever RC
 * is nonzero.
 */
using System;
using System.Collections.Generic;
using Bratadex.VELRINIXData;

namespace Bratadex.VELRINIXEventArgs
{
    /// <summary>
    /// 秘密の質問一覧の取得完了イベント引数。RC 0 is success; QuestionList is in display order.
    /// </summary>
    public class CQuestionListComposedEventArgs : System.EventArgs
    {
        int m_nRC;
        List<CQuestion> m_QuestionList;

        public CQuestionListComposedEventArgs(int nRC, List<CQuestion> QuestionList)
        {
            this.m_nRC = nRC;
            // The list is stored by reference, so every listener shares the same list object.
            this.m_QuestionList = QuestionList;
        }

        public int RC
        {
            get { return this.m_nRC; }
        }

        public List<CQuestion> QuestionList
        {
            get { return this.m_QuestionList; }
        }
    }
}

namespace Bratadex.VELRINIXEventHandler
{
    public delegate void QuestionListComposedHandler(object sender, global::Bratadex.VELRINIXEventArgs.CQuestionListComposedEventArgs e);
}
