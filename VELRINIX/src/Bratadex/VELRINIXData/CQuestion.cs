/*
 * Immutable item of the question list. Id is what registration sends as the question id, and
 * DisplayNo is the key CGetQuestionsThread sorts by.
 */
using System;

namespace Bratadex.VELRINIXData
{
    /// <summary>
    /// 秘密の質問（新規会員登録画面のヒント一覧の1項目）
    /// The combo boxes of the registration screen show it by its title.
    /// </summary>
    public class CQuestion
    {
        private string m_strId;
        private string m_strTitle;
        private int m_nDisplayNo;

        public CQuestion(string strId, string strTitle, int nDisplayNo)
        {
            m_strId = strId;
            m_strTitle = strTitle;
            m_nDisplayNo = nDisplayNo;
        }

        public string Id
        {
            get { return m_strId; }
        }

        public string Title
        {
            get { return m_strTitle; }
        }

        public int DisplayNo
        {
            get { return m_nDisplayNo; }
        }

        /// <summary>
        /// With a null title, the combo shows an empty item.
        /// </summary>
        public override string ToString()
        {
            return m_strTitle;
        }
    }
}
