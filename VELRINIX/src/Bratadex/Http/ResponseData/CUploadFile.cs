/*
 * Maps the one file_id element of an upload <response>, like the sample below, onto a string
 * property through XmlSerializer attributes; ToString prints "response:" and then "file_id: <id>"
 * on separate lines.
 */
using System;
using System.Xml.Serialization;

/*
    <response>
        <file_id>c6353e985f4bebc4214f77f9c3c903f7</file_id>
    </response>
 */

namespace Bratadex.Http.ResponseData
{
	[XmlRoot("response")]
	public class CUploadFile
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
