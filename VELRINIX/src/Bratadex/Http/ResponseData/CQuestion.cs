/*
 * Maps, for XmlSerializer, a response element holding a questions element with a count attribute
 * and repeated question elements, each with an id, a title and a display number. The ToString
 * methods produce labelled plain-text lines, not XML: the root adds a "response:" heading, the
 * list adds its heading and count, and then each question follows in list order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    [XmlRoot("response")]
    public class CQuestionRoot
    {
        private CQuestions m_Questions = null;

        [XmlElement("questions")]
        public CQuestions Questions
        {
            get { return m_Questions; }
            set { m_Questions = value; }
        }

        public override string ToString()
        {
            string strRet;

            strRet = null;
            // m_Questions is dereferenced without a check, so it must be set before this is
            // called.
            strRet += string.Format("response:\n{0}", m_Questions.ToString());
            
            return strRet;
        }
    }

    public class CQuestions
    {
        private decimal m_nCount;
        private List<CQuestion> m_lstQuestion;

        [XmlAttribute("count")]
        public decimal Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }

        [XmlElement("question")]
        public List<CQuestion> Question
        {
            get { return m_lstQuestion; }
            set { m_lstQuestion = value; }
        }

        public override string ToString()
        {
            string strRet = null;
            CQuestion question = null;
            int i;

            strRet = null;
            strRet += "questions:\n";
            // Prints the count attribute as it was read, not the list size; three question
            // elements with count="5" print "count: 5".
            strRet += string.Format("count: {0}\n", m_nCount);

            // The list is not null-checked, so it must exist before ToString is called.
            for (i = 0; i < m_lstQuestion.Count; i++)
            {
                question = m_lstQuestion[i];
                strRet += question.ToString();
            }

            return strRet;
        }
    }

    public class CQuestion
    {
        private string m_strQuestionId = null;
        private string m_strQuestionTitle = null;
        private int m_nDisplayNo;

        [XmlElement("question_id")]
        public string QuestionId
        {
            get { return m_strQuestionId; }
            set { m_strQuestionId = value; }
        }

        [XmlElement("question_title")]
        public string QuestionTitle
        {
            get { return m_strQuestionTitle; }
            set { m_strQuestionTitle = value; }
        }

        /// <summary>
        /// display_no text must parse as an integer for deserialization to succeed; if the element
        /// is missing, the value stays 0.
        /// </summary>
        [XmlElement("display_no")]
        public int DisplayNo
        {
            get { return m_nDisplayNo; }
            set { m_nDisplayNo = value; }
        }

        public override string ToString()
        {
            string strRet;

            strRet = null;
            strRet += "question:\n";
            strRet += string.Format("question_id: {0}\n", m_strQuestionId);
            strRet += string.Format("question_title: {0}\n", m_strQuestionTitle);
            strRet += string.Format("display_no: {0}\n", m_nDisplayNo);

            return strRet;
        }
    }
}
