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
        [XmlArray("notices")]
        [XmlArrayItem("notice")]
        public List<CNotice> Notices { get; set; }
    }

    /// <summary>
    /// One notice: func '1' is skipped unless skip is above 0 or display is forced; checkbox 1
    /// offers "don't show again".
    /// </summary>
    public class CNotice
    {
        [XmlElement("notice_id")]
        public string NoticeId { get; set; }

        [XmlElement("func")]
        public string Func { get; set; }

        [XmlElement("skip")]
        public int Skip { get; set; }

        [XmlElement("change_plan_url")]
        public string ChangePlanUrl { get; set; }

        [XmlElement("image_url")]
        public string ImageUrl { get; set; }

        [XmlElement("link_url")]
        public string LinkUrl { get; set; }

        [XmlElement("checkbox")]
        public int Checkbox { get; set; }
    }

    /// <summary>
    /// Reply of the capacity: bytes used and the account's total, as the service computes them.
    /// </summary>
    [XmlRoot("response")]
    public class CCapacityRoot
    {
        [XmlElement("used_capacity")]
        public long UsedCapacity { get; set; }

        [XmlElement("total_capacity")]
        public long TotalCapacity { get; set; }
    }
}
