/*
 * Maps a tag-list <response> through XmlSerializer: CTagRoot holds one tags element, CTags holds a
 * count attribute and repeated <tag> children, and each CTag holds two string elements. ToString
 * on each level prints a plain-text dump by calling the next level's ToString.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	[XmlRoot("response")]
	public class CTagRoot
	{

		private CTags m_Tags = null;
		[XmlElement("tags")]
		public CTags Tags {
			get {
				return m_Tags;
			}
			set {
				m_Tags = value;
			}
		}

		/// <summary>
		/// Tags must be non-null, as its ToString is called directly.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			strRet = null;
			strRet += String.Format("response:\n{0}", m_Tags.ToString());
			return strRet;
		}
	}

	public class CTags
	{

		private decimal m_nCount = 0;
		[XmlAttribute("count")]
		public decimal Count {
			get {
				return m_nCount;
			}
			set {
				m_nCount = value;
			}
		}

		private List<CTag> m_lstTag = null;
		[XmlElement("tag")]
		public List<CTag> Tag {
			get {
				return m_lstTag;
			}
			set {
				m_lstTag = value;
			}
		}

		public override String ToString()
		{
			String strRet = null;
			strRet = null;
			strRet += "tags:\n";
			strRet += String.Format("count: {0}\n", m_nCount);
			// The null check sits in the loop condition, so a response with no <tag> elements
			// still prints the heading and the stored count.
			for(int nCnt = 0; m_lstTag != null && nCnt < m_lstTag.Count; nCnt ++){
				CTag oTag = m_lstTag[nCnt];
				strRet += oTag.ToString();
			}
			return strRet;
		}

	}

	public class CTag
	{
		private String m_strTagName = null;
		/// <summary>
		/// The tag_name element is exposed as TagId and use_time as TagTitle, and ToString labels
		/// them tag_id and tag_title.
		/// </summary>
		[XmlElement("tag_name")]
		public String TagId {
			get {
				return m_strTagName;
			}
			set {
				m_strTagName = value;
			}
		}

		private String m_strUseTime;
		[XmlElement("use_time")]
		public String TagTitle {
			get {
				return m_strUseTime;
			}
			set {
				m_strUseTime = value;
			}
		}

		public override String ToString()
		{
			String strRet = null;
			strRet = null;

			strRet += "tag:\n";
			strRet += String.Format("tag_id: {0}\n", m_strTagName);
			strRet += String.Format("tag_title: {0}\n", m_strUseTime);

			return strRet;
		}
	}
}
