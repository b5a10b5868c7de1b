using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Reply of the notice list: notices/notice{...}.
    /// </summary>
    [XmlRoot("response")]
    public class CNoticeListRoot
    {
        private List<CNotice> m_lstNotice;

        /// <summary>
        /// お知らせ一覧
        /// </summary>
        [XmlArray("notices")]
        [XmlArrayItem("notice")]
        public List<CNotice> Notices
        {
            get { return m_lstNotice; }
            set { m_lstNotice = value; }
        }
    }

    /// <summary>
    /// One notice: func '1' is skipped unless skip is above 0 or display is forced; checkbox 1
    /// offers "don't show again".
    /// </summary>
    public class CNotice
    {
        private string m_strNoticeId;
        private string m_strFunc;
        private int m_nSkip;
        private string m_strChangePlanUrl;
        private string m_strImageUrl;
        private string m_strLinkUrl;
        private int m_nCheckbox;

        /// <summary>
        /// お知らせID
        /// </summary>
        [XmlElement("notice_id")]
        public string NoticeId
        {
            get { return m_strNoticeId; }
            set { m_strNoticeId = value; }
        }

        /// <summary>
        /// 機能
        /// </summary>
        [XmlElement("func")]
        public string Func
        {
            get { return m_strFunc; }
            set { m_strFunc = value; }
        }

        /// <summary>
        /// スキップ
        /// </summary>
        [XmlElement("skip")]
        public int Skip
        {
            get { return m_nSkip; }
            set { m_nSkip = value; }
        }

        /// <summary>
        /// プラン変更URL
        /// </summary>
        [XmlElement("change_plan_url")]
        public string ChangePlanUrl
        {
            get { return m_strChangePlanUrl; }
            set { m_strChangePlanUrl = value; }
        }

        /// <summary>
        /// 画像URL
        /// </summary>
        [XmlElement("image_url")]
        public string ImageUrl
        {
            get { return m_strImageUrl; }
            set { m_strImageUrl = value; }
        }

        /// <summary>
        /// リンクURL
        /// </summary>
        [XmlElement("link_url")]
        public string LinkUrl
        {
            get { return m_strLinkUrl; }
            set { m_strLinkUrl = value; }
        }

        /// <summary>
        /// チェックボックス
        /// </summary>
        [XmlElement("checkbox")]
        public int Checkbox
        {
            get { return m_nCheckbox; }
            set { m_nCheckbox = value; }
        }
    }

    /// <summary>
    /// Reply of the capacity: bytes used and the account's total, as the service computes them.
    /// </summary>
    [XmlRoot("response")]
    public class CCapacityRoot
    {
        private long m_nUsedCapacity;
        private long m_nTotalCapacity;

        /// <summary>
        /// 使用容量
        /// </summary>
        [XmlElement("used_capacity")]
        public long UsedCapacity
        {
            get { return m_nUsedCapacity; }
            set { m_nUsedCapacity = value; }
        }

        /// <summary>
        /// 契約容量
        /// </summary>
        [XmlElement("total_capacity")]
        public long TotalCapacity
        {
            get { return m_nTotalCapacity; }
            set { m_nTotalCapacity = value; }
        }
    }
}
