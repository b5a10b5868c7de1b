/*
 * Maps a paged preview-image reply. The <response> root holds a <pages> list and a next_page
 * number, and each page has a page number and a <preview> element whose text content is the image
 * data, flagged by a base64 attribute. XmlSerializer fills the tree, and ToString descends from
 * root to pages to page to preview, each level appending its lines. The data stays as the raw
 * element text and is not decoded in these classes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    [XmlRoot("response")]
    public class CMyNumberPreviewImageRoot
    {
        private CMyNumberPreviewImagePages m_Pages;

        [XmlElement("pages")]
        public CMyNumberPreviewImagePages Pages
        {
            get
            {
                return m_Pages;
            }
            set
            {
                m_Pages = value;
            }
        }

        /// <summary>
        /// next_page is an int, so an absent element leaves 0 and non-integer text makes
        /// Deserialize throw.
        /// </summary>
        private int m_nNextPage;

        [XmlElement("next_page")]
        public int NextPage
        {
            get
            {
                return m_nNextPage;
            }
            set
            {
                m_nNextPage = value;
            }
        }

        /// <summary>
        /// Pages text comes before next_page. m_Pages.ToString() is called directly, so Pages must
        /// be set first.
        /// </summary>
        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "response:\n";
            strData += string.Format("pages:\n{0}", m_Pages.ToString());
            strData += string.Format("next_page: {0}\n", m_nNextPage);

            return strData;
        }
    }

    public class CMyNumberPreviewImagePages
    {
        /// <summary>
        /// count is the decimal attribute value from the reply and is not recomputed from the page
        /// list.
        /// </summary>
        private decimal m_nCount;
        private List<CMyNumberPreviewImagePage> m_lstPage;

        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return m_nCount;
            }
            set
            {
                m_nCount = value;
            }
        }

        [XmlElement("page")]
        public List<CMyNumberPreviewImagePage> Page
        {
            get
            {
                return m_lstPage;
            }
            set
            {
                m_lstPage = value;
            }
        }

        /// <summary>
        /// The loop reads m_lstPage.Count without a null check, so Page must be set. Pages print in
        /// document order.
        /// </summary>
        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData = strData + string.Format("count: {0}\n", m_nCount);
            for (int i = 0; i < m_lstPage.Count; i++)
            {
                CMyNumberPreviewImagePage page = m_lstPage[i];
                strData = strData + page.ToString();
            }
            return strData;
        }
    }

    public class CMyNumberPreviewImagePage
    {
        private int m_nPageNo;

        [XmlElement("page_no")]
        public int PageNo
        {
            get
            {
                return m_nPageNo;
            }
            set
            {
                m_nPageNo = value;
            }
        }

        private CMyNumberPreviewImagePagePreview m_Preview;

        [XmlElement("preview")]
        public CMyNumberPreviewImagePagePreview Preview
        {
            get
            {
                return m_Preview;
            }
            set
            {
                m_Preview = value;
            }
        }

        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "page:\n";
            strData += string.Format("page_no: {0}\n", m_nPageNo);
            // Preview's ToString is called directly, so every page must carry a <preview> element
            // before printing.
            strData = strData + m_Preview.ToString();
            return strData;
        }
    }

    public class CMyNumberPreviewImagePagePreview
    {
        private bool m_bBase64;

        /// <summary>
        /// XmlSerializer reads the attribute as xs:boolean, accepting true, false, 1 or 0, and an
        /// absent attribute leaves false. ToString prints it with bool formatting, so base64="1"
        /// comes out as "True".
        /// </summary>
        [XmlAttribute("base64")]
        public bool Base64
        {
            get
            {
                return m_bBase64;
            }
            set
            {
                m_bBase64 = value;
            }
        }

        private string m_strData;

        /// <summary>
        /// XmlText binds the element's character content, so &lt;preview
        /// base64="true"&gt;XYZ&lt;/preview&gt; gives Base64 true and Data "XYZ", stored undecoded.
        /// </summary>
        [XmlText()]
        public string Data
        {
            get
            {
                return m_strData;
            }
            set
            {
                m_strData = value;
            }
        }

        public override string ToString()
        {
            string strData = null;
            strData = null;
            strData += "preview:\n";
            strData += string.Format("base64: {0}\n", m_bBase64);
            strData += string.Format("data: {0}\n", m_strData);
            return strData;
        }
    }
}
