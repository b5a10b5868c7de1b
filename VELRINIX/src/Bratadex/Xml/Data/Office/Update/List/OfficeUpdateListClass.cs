/*
 * XmlSerializer data classes for a "response" document that holds a folders section and a files
 * section. Each section has a count attribute and repeated child elements. Each class also
 * overrides ToString to render indented XML-like text. Indentation works through ToStringIndent: a
 * parent saves a child's indent, sets it to its own indent plus one, renders the child, and then
 * restores the saved value. A child's own setting is therefore unchanged after a parent renders
 * it.
 */
namespace Bratadex.Xml.Data.Office.Update.List
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Collections.Generic;

	[XmlRoot(ElementName = "response")]
	public class Root
	{
		/// <summary>
		/// The number of leading tabs used by ToString. It is a public read/write property with no
		/// XmlIgnore, so XmlSerializer also maps it to a ToStringIndent element; when that element
		/// is absent from the input, the value stays 0.
		/// </summary>
		private int m_nToStringIndent;
		private Folders m_Folders;
		private Files m_Files;

		public override string ToString()
		{
			string strResult = null;
			string indent = null;

			// A negative indent makes the string constructor throw ArgumentOutOfRangeException.
			indent = new string('\t', m_nToStringIndent);
			strResult = String.Empty;
			strResult += indent + "<response>\n";

			if (m_Folders != null)
			{
				// Save, set, render, restore. For example, Root at indent 0 renders folders at 1
				// tab, and Folders then renders each folder at 2 tabs.
				int nTmpIndent = m_Folders.ToStringIndent;
				m_Folders.ToStringIndent = m_nToStringIndent + 1;
				strResult += m_Folders.ToString();
				m_Folders.ToStringIndent = nTmpIndent;
			}
			if (m_Files != null)
			{
				int nTmpIndent = m_Files.ToStringIndent;
				m_Files.ToStringIndent = m_nToStringIndent + 1;
				strResult += m_Files.ToString();
				m_Files.ToStringIndent = nTmpIndent;
			}

			strResult += indent + "</response>\n";

			return strResult;
		}

		public int ToStringIndent
		{
			get { return m_nToStringIndent; }
			set
			{
				m_nToStringIndent = value;
			}
		}

		[XmlElement("folders")]
		public Folders Folders
		{
			get { return m_Folders; }
			set { m_Folders = value; }
		}

		[XmlElement("files")]
		public Files Files
		{
			get { return m_Files; }
			set { m_Files = value; }
		}
	}

	public class Folders
	{
		private int m_nToStringIndent;
		/// <summary>
		/// Read from the count attribute as it is and never checked against the number of folder
		/// elements actually parsed.
		/// </summary>
		private decimal m_nCount;
		private List<Folder> m_lstFolder;

		public override string ToString()
		{
			string strResult = null;
			Folder folder = null;
			int i;
			string indent = null;

			indent = new string('\t', m_nToStringIndent);
			strResult = String.Empty;
			// The decimal is formatted with the current culture, so a fractional count may print
			// with a comma.
			strResult += indent + String.Format("<folders count=\"{0}\">\n", m_nCount);

			if (m_lstFolder != null)
			{
				for (i = 0; i < m_lstFolder.Count; i++)
				{
					folder = m_lstFolder[i];
					// Null entries are skipped rather than rendered, while the printed count is
					// unchanged.
					if (folder == null)
					{
						continue;
					}

					{
						int nTmpIndent = folder.ToStringIndent;
						folder.ToStringIndent = m_nToStringIndent + 1;
						strResult += folder.ToString();
						folder.ToStringIndent = nTmpIndent;
					}

				}
			}

			strResult += indent + "</folders>\n";

			return strResult;
		}

		public int ToStringIndent
		{
			get { return m_nToStringIndent; }
			set
			{
				m_nToStringIndent = value;
			}
		}

		[XmlAttribute("count")]
		public decimal Count
		{
			get { return m_nCount; }
			set { m_nCount = value; }
		}

		/// <summary>
		/// With XmlElement on a list, folder elements sit directly under folders with no wrapper
		/// element. When none are present the list can be null, which the null check in ToString
		/// handles.
		/// </summary>
		[XmlElement("folder")]
		public List<Folder> FolderList
		{
			get { return m_lstFolder; }
			set { m_lstFolder = value; }
		}
	}

	public class Files
	{
		private int m_nToStringIndent;
		private decimal m_nCount;
		private List<File> m_lstFile;

		public override string ToString()
		{
			string strResult = null;
			File file = null;
			int i;
			string indent = null;

			indent = new string('\t', m_nToStringIndent);
			strResult = String.Empty;
			// Same save/set/restore scheme as Folders, applied to each file.
			strResult += indent + String.Format("<files count=\"{0}\">\n", m_nCount);

			if (m_lstFile != null)
			{
				for (i = 0; i < m_lstFile.Count; i++)
				{
					file = m_lstFile[i];
					if (file == null)
					{
						continue;
					}

					{
						int nTmpIndent = file.ToStringIndent;
						file.ToStringIndent = m_nToStringIndent + 1;
						strResult += file.ToString();
						file.ToStringIndent = nTmpIndent;
					}
				}
			}

			strResult += indent + "</files>\n";

			return strResult;
		}

		public int ToStringIndent
		{
			get { return m_nToStringIndent; }
			set
			{
				m_nToStringIndent = value;
			}
		}

		[XmlAttribute("count")]
		public decimal Count
		{
			get { return m_nCount; }
			set { m_nCount = value; }
		}

		[XmlElement("file")]
		public List<File> FileList
		{
			get { return m_lstFile; }
			set { m_lstFile = value; }
		}
	}

	/// <summary>
	/// Every field is kept as raw text, and times are not parsed.
	/// </summary>
	public class File
	{
		private int m_nToStringIndent;
		private string m_strUniqueId;
		private string m_strFilePath;
		private string m_strFileId;
		private string m_strFileName;
		private string m_strCreatedTime;
		private string m_strModifiedTime;
		private string m_strThumbUrl;
		private string m_strOverlap;
		private string m_strExclusion;
		private string m_strSaveType;

		/// <summary>
		/// Values are inserted unchanged, and a null field renders as an empty element, for example
		/// "&lt;thumb_url&gt;&lt;/thumb_url&gt;".
		/// </summary>
		public override string ToString()
		{
			string strResult = null;
			string indent = null;

			indent = new string('\t', m_nToStringIndent);
			strResult = String.Empty;
			strResult += indent + "<file>\n";

			// Each inner line gets the file's indent plus the one extra tab built into the format
			// string.
			strResult += indent + String.Format("\t<unique_id>{0}</unique_id>\n", m_strUniqueId);
			strResult += indent + String.Format("\t<file_path>{0}</file_path>\n", m_strFilePath);
			strResult += indent + String.Format("\t<file_id>{0}</file_id>\n", m_strFileId);
			strResult += indent + String.Format("\t<file_name>{0}</file_name>\n", m_strFileName);
			strResult += indent + String.Format("\t<created_time>{0}</created_time>\n", m_strCreatedTime);
			strResult += indent + String.Format("\t<modified_time>{0}</modified_time>\n", m_strModifiedTime);
			strResult += indent + String.Format("\t<thumb_url>{0}</thumb_url>\n", m_strThumbUrl);
			strResult += indent + String.Format("\t<overlap>{0}</overlap>\n", m_strOverlap);
			strResult += indent + String.Format("\t<exclusion>{0}</exclusion>\n", m_strExclusion);
			strResult += indent + String.Format("\t<save_type>{0}</save_type>\n", m_strSaveType);

			strResult += indent + "</file>\n";

			return strResult;
		}

		public int ToStringIndent
		{
			get { return m_nToStringIndent; }
			set
			{
				m_nToStringIndent = value;
			}
		}

		[XmlElement("unique_id")]
		public string UniqueId
		{
			get { return m_strUniqueId; }
			set { m_strUniqueId = value; }
		}
		[XmlElement("file_path")]
		public string FilePath
		{
			get { return m_strFilePath; }
			set { m_strFilePath = value; }
		}
		[XmlElement("file_id")]
		public string FileId
		{
			get { return m_strFileId; }
			set { m_strFileId = value; }
		}
		[XmlElement("file_name")]
		public string FileName
		{
			get { return m_strFileName; }
			set { m_strFileName = value; }
		}
		[XmlElement("created_time")]
		public string CreatedTime
		{
			get { return m_strCreatedTime; }
			set { m_strCreatedTime = value; }
		}
		[XmlElement("modified_time")]
		public string ModifiedTime
		{
			get { return m_strModifiedTime; }
			set { m_strModifiedTime = value; }
		}
		[XmlElement("thumb_url")]
		public string ThumbUrl
		{
			get { return m_strThumbUrl; }
			set { m_strThumbUrl = value; }
		}
		[XmlElement("overlap")]
		public string Overlap
		{
			get { return m_strOverlap; }
			set { m_strOverlap = value; }
		}
		[XmlElement("exclusion")]
		public string Exclusion
		{
			get { return m_strExclusion; }
			set { m_strExclusion = value; }
		}
		[XmlElement("save_type")]
		public string SaveType
		{
			get { return m_strSaveType; }
			set { m_strSaveType = value; }
		}
	}
}
