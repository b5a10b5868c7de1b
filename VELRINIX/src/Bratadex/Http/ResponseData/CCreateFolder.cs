/*
 * Holds the single file_id from a create-folder XML response rooted at <response>, mapped through
 * XmlSerializer attributes, and prints it as two text lines.
 */
using System;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	[XmlRoot("response")]
	public class CCreateFolder
	{
		private String m_strFileId = null;
		[XmlElement("file_id")]
		public String FileId {
			get {
				return m_strFileId;
			}
			set {
				m_strFileId = value;
			}
		}

		public override String ToString()
		{
			String strRet = null;
			strRet = null;
			strRet += "response:\n";
			strRet += String.Format("file_id: {0}\n", m_strFileId);
			return strRet;
		}
	}
}
