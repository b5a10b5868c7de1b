using System.Collections.Generic;

using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	/// <summary>
	/// Holds one folder listing: a count attribute plus every &lt;folder&gt; child element.
	/// ToString prints a "folders:" header, the count, then each folder's block in list order.
	/// </summary>
	public class CFileFolderListFolders
	{	//-------------------------------------------------------------------------
		#region members...
		//-------------------------------------------------------------------------
		private decimal m_nCount;
		/// <summary>
		/// Read from the count attribute of the element this object maps to, not worked out from
		/// the list, so nothing keeps it equal to m_lstFolder.Count. XmlSerializer parses the text
		/// as decimal: a missing attribute leaves 0, and non-numeric text makes Deserialize throw
		/// InvalidOperationException.
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get { return m_nCount; }
			set { m_nCount = value; }
		}
		//-------------------------------------------------------------------------
		private List<CFileFolderListFolder> m_lstFolder;
		/// <summary>
		/// XmlElement on a List maps each &lt;folder&gt; child straight to one entry with no
		/// wrapping element, so three sibling &lt;folder&gt; elements become a list of three in
		/// document order.
		/// </summary>
		[XmlElement("folder")]
		public List<CFileFolderListFolder> Folder
		{
			get { return m_lstFolder; }
			set { m_lstFolder = value; }
		}
		//-------------------------------------------------------------------------
		#endregion members...
		//-------------------------------------------------------------------------
		public override string ToString()
		{	string s =null;
			{
				// C# string concatenation treats a null operand as empty, so after the next line s
				// holds just "folders:\n".
				s = null;
				s += "folders:"	+"\n";
				// Decimal formatting follows the current culture, so a count of 3 prints "count:
				// 3\n", but a fractional value could use a comma as the separator in some
				// cultures.
				s += string.Format("count: {0}\n",m_nCount);
				{
					// Reads m_lstFolder.Count directly, so the list must be set before ToString is
					// called. Each child block starts with its own "folder:" line, which is what
					// separates one entry from the next.
					for( int i=0;i<m_lstFolder.Count;i++)
					{
						CFileFolderListFolder obj = m_lstFolder[i];
						s += obj.ToString();
					};
				};
			};
			// With an empty list the result is only the header and count lines, e.g.
			// "folders:\ncount: 0\n".
			return s;
		}
	}//	public class CFileFolderListFolders

	public class CFileFolderListFiles
	{	//-------------------------------------------------------------------------
		#region members...
		//-------------------------------------------------------------------------
		private decimal m_nCount;
		/// <summary>
		/// Taken from the count attribute, parsed as decimal, and never checked against the list
		/// length. A missing attribute leaves 0.
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get { return m_nCount; }
			set { m_nCount = value; }
		}
		//-------------------------------------------------------------------------
		private List<CFileFolderListFile> m_lstFile;
		[XmlElement("file")]
		public List<CFileFolderListFile> File
		{
			get { return m_lstFile; }
			set { m_lstFile = value; }
		}
		//-------------------------------------------------------------------------
		#endregion members...
		//-------------------------------------------------------------------------
		public override string ToString()
		{	string s =null;
			{
				s = null;
				s += "files:"	+"\n";
				// Prints the attribute value, not the list length, so the two can disagree in the
				// output.
				s += string.Format("count: {0}\n",m_nCount);
				{
					// The list must be non-null here. Every element is printed through
					// CFileFolderListFile.ToString, whose block starts with "file:".
					for( int i=0;i<m_lstFile.Count;i++)
					{
						CFileFolderListFile obj = m_lstFile[i];
						s += obj.ToString();
					};
				};
			};
			// An empty list yields only "files:\n" and the count line.
			return s;
		}
	}//	public class CFileFolderListFiles

	/// <summary>
	/// One folder entry in a listing. Each value is a direct child element whose text is copied
	/// into the matching field, and ToString prints one "name: value" line per field under a
	/// "folder:" header.
	/// </summary>
	public class CFileFolderListFolder
	{	//-------------------------------------------------------------------------
		#region members...
		//-------------------------------------------------------------------------
		private string m_strFileId;
		/// <summary>
		/// Element names must match the response exactly, including case. XmlSerializer ignores a
		/// child element with another name, and the field stays null.
		/// </summary>
		[XmlElement("file_id")]
		public string FileId
		{
			get { return m_strFileId; }
			set { m_strFileId = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFilePath;
		[XmlElement("file_path")]
		public string FilePath
		{
			get { return m_strFilePath; }
			set { m_strFilePath = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFileIdPath;
		/// <summary>
		/// Kept as text exactly as received, next to file_path. Nothing here splits or checks
		/// either path.
		/// </summary>
		[XmlElement("file_id_path")]
		public string FileIdPath
		{
			get { return m_strFileIdPath; }
			set { m_strFileIdPath = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFileType;
		[XmlElement("file_type")]
		public string FileType
		{
			get { return m_strFileType; }
			set { m_strFileType = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strParentFileType;
		[XmlElement("parent_file_type")]
		public string ParentFileType
		{
			get { return m_strParentFileType; }
			set { m_strParentFileType = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strStorageSubFolder;
		[XmlElement("storage_sub_folder")]
		public string StorageSubFolder
		{
			get { return m_strStorageSubFolder; }
			set { m_strStorageSubFolder = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strStorageFolder;
		[XmlElement("storage_folder")]
		public string StorageFolder
		{
			get { return m_strStorageFolder; }
			set { m_strStorageFolder = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFolderName;
		[XmlElement("folder_name")]
		public string FolderName
		{
			get { return m_strFolderName; }
			set { m_strFolderName = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strSaveTime;
		/// <summary>
		/// Stored as raw text with no date parsing, so its format is whatever the response sends,
		/// and callers must convert it themselves.
		/// </summary>
		[XmlElement("save_time")]
		public string SaveTime
		{
			get { return m_strSaveTime; }
			set { m_strSaveTime = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strThumbUrl;
		[XmlElement("thumb_url")]
		public string ThumbUrl
		{
			get { return m_strThumbUrl; }
			set { m_strThumbUrl = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nShareStatus;
		/// <summary>
		/// Elements mapped to int are parsed as integers. A missing element leaves 0, but an empty
		/// or non-numeric one makes the whole Deserialize call throw InvalidOperationException.
		/// </summary>
		[XmlElement("share_status")]
		public int ShareStatus
		{
			get { return m_nShareStatus; }
			set { m_nShareStatus = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nViewOnly;
		[XmlElement("view_only")]
		public int ViewOnly
		{
			get { return m_nViewOnly; }
			set { m_nViewOnly = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strAutoDelete;
		/// <summary>
		/// auto_delete is kept as raw text, while auto_delete_propriety below is parsed as int. Any
		/// content is accepted here, but not there.
		/// </summary>
		[XmlElement("auto_delete")]
		public string AutoDelete
		{
			get { return m_strAutoDelete; }
			set { m_strAutoDelete = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFilePlacementLimit;
		/// <summary>
		/// Kept as a string, so a numeric-looking limit is not range-checked or converted.
		/// </summary>
		[XmlElement("file_placement_limit")]
		public string FilePlacementLimit
		{
			get { return m_strFilePlacementLimit; }
			set { m_strFilePlacementLimit = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nAutoDeletePropriety;
		/// <summary>
		/// Parsed as int like the other integer fields. An absent element reads as 0 and cannot be
		/// told apart from an explicit 0.
		/// </summary>
		[XmlElement("auto_delete_propriety")]
		public int AutoDeletePropriety
		{
			get { return m_nAutoDeletePropriety; }
			set { m_nAutoDeletePropriety = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strAutoDeleteDate;
		/// <summary>
		/// Like save_time, this stays unparsed text.
		/// </summary>
		[XmlElement("auto_delete_date")]
		public string AutoDeleteDate
		{
			get { return m_strAutoDeleteDate; }
			set { m_strAutoDeleteDate = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strAutoDeleteState;
		[XmlElement("auto_delete_state")]
		public string AutoDeleteState
		{
			get { return m_strAutoDeleteState; }
			set { m_strAutoDeleteState = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strSyncConfiguration;
		[XmlElement("sync_configuration")]
		public string SyncConfiguration
		{
			get { return m_strSyncConfiguration; }
			set { m_strSyncConfiguration = value; }
		}
		//-------------------------------------------------------------------------
		#endregion members...
		//-------------------------------------------------------------------------
		public override string ToString()
		{	string s =null;
			{
				// Null base again, so the first += yields just "folder:\n".
				s = null;
				s += "folder:"	+"\n";
				// string.Format writes a null argument as empty text, so a missing file_id prints
				// "file_id: " with nothing after the colon, and no exception is thrown.
				s += string.Format("file_id: {0}\n",m_strFileId);
				s += string.Format("file_path: {0}\n",m_strFilePath);
				s += string.Format("file_id_path: {0}\n",m_strFileIdPath);
				s += string.Format("file_type: {0}\n",m_strFileType);
				s += string.Format("parent_file_type: {0}\n",m_strParentFileType);
				s += string.Format("storage_sub_folder: {0}\n",m_strStorageSubFolder);
				s += string.Format("storage_folder: {0}\n",m_strStorageFolder);
				s += string.Format("folder_name: {0}\n",m_strFolderName);
				s += string.Format("save_time: {0}\n",m_strSaveTime);
				s += string.Format("thumb_url: {0}\n",m_strThumbUrl);
				// Integer fields always print a number, so a missing share_status shows as
				// "share_status: 0".
				s += string.Format("share_status: {0}\n",m_nShareStatus);
				s += string.Format("view_only: {0}\n",m_nViewOnly);
				s += string.Format("auto_delete: {0}\n",m_strAutoDelete);
				s += string.Format("file_placement_limit: {0}\n",m_strFilePlacementLimit);
				s += string.Format("auto_delete_propriety: {0}\n",m_nAutoDeletePropriety);
				s += string.Format("auto_delete_date: {0}\n",m_strAutoDeleteDate);
				s += string.Format("auto_delete_state: {0}\n",m_strAutoDeleteState);
				s += string.Format("sync_configuration: {0}\n",m_strSyncConfiguration);
			};
			// Lines appear in declaration order, one per field, each ending in "\n".
			return s;
		}
	}//	public class CFileFolderListFolder

	/// <summary>
	/// One file entry in a listing. It carries the same values as a folder entry, with file_name
	/// instead of folder_name, and adds size, modified time, extension, preview URL and integer
	/// flags. ToString prints them under a "file:" header.
	/// </summary>
	public class CFileFolderListFile
	{	//-------------------------------------------------------------------------
		#region members...
		//-------------------------------------------------------------------------
		private string m_strFileId;
		[XmlElement("file_id")]
		public string FileId
		{
			get { return m_strFileId; }
			set { m_strFileId = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFilePath;
		[XmlElement("file_path")]
		public string FilePath
		{
			get { return m_strFilePath; }
			set { m_strFilePath = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFileIdPath;
		[XmlElement("file_id_path")]
		public string FileIdPath
		{
			get { return m_strFileIdPath; }
			set { m_strFileIdPath = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFileType;
		[XmlElement("file_type")]
		public string FileType
		{
			get { return m_strFileType; }
			set { m_strFileType = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strParentFileType;
		[XmlElement("parent_file_type")]
		public string ParentFileType
		{
			get { return m_strParentFileType; }
			set { m_strParentFileType = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strStorageSubFolder;
		[XmlElement("storage_sub_folder")]
		public string StorageSubFolder
		{
			get { return m_strStorageSubFolder; }
			set { m_strStorageSubFolder = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strStorageFolder;
		[XmlElement("storage_folder")]
		public string StorageFolder
		{
			get { return m_strStorageFolder; }
			set { m_strStorageFolder = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFileName;
		/// <summary>
		/// The name element differs from the folder entry's folder_name, so the same XML element
		/// cannot fill both classes' name fields.
		/// </summary>
		[XmlElement("file_name")]
		public string FileName
		{
			get { return m_strFileName; }
			set { m_strFileName = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strSaveTime;
		[XmlElement("save_time")]
		public string SaveTime
		{
			get { return m_strSaveTime; }
			set { m_strSaveTime = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strModifiedTime;
		[XmlElement("modified_time")]
		public string ModifiedTime
		{
			get { return m_strModifiedTime; }
			set { m_strModifiedTime = value; }
		}
		//-------------------------------------------------------------------------
		private decimal m_nFileSize;
		/// <summary>
		/// Parsed as decimal, so sizes beyond the int range, such as 5000000000, are held exactly.
		/// A missing element leaves 0.
		/// </summary>
		[XmlElement("file_size")]
		public decimal FileSize
		{
			get { return m_nFileSize; }
			set { m_nFileSize = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strExtension;
		[XmlElement("extension")]
		public string Extension
		{
			get { return m_strExtension; }
			set { m_strExtension = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strThumbUrl;
		[XmlElement("thumb_url")]
		public string ThumbUrl
		{
			get { return m_strThumbUrl; }
			set { m_strThumbUrl = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strPreviewUrl;
		[XmlElement("preview_url")]
		public string PreviewUrl
		{
			get { return m_strPreviewUrl; }
			set { m_strPreviewUrl = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nShareStatus;
		[XmlElement("share_status")]
		public int ShareStatus
		{
			get { return m_nShareStatus; }
			set { m_nShareStatus = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nAttachment;
		/// <summary>
		/// Parsed as int here, while CFileFile maps the same attachment element to a string. A
		/// non-integer attachment value loads fine in CFileFile but makes a listing fail to
		/// deserialize.
		/// </summary>
		[XmlElement("attachment")]
		public int Attachment
		{
			get { return m_nAttachment; }
			set { m_nAttachment = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nExclusion;
		[XmlElement("exclusion")]
		public int Exclusion
		{
			get { return m_nExclusion; }
			set { m_nExclusion = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nViewOnly;
		[XmlElement("view_only")]
		public int ViewOnly
		{
			get { return m_nViewOnly; }
			set { m_nViewOnly = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strAutoDelete;
		[XmlElement("auto_delete")]
		public string AutoDelete
		{
			get { return m_strAutoDelete; }
			set { m_strAutoDelete = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFilePlacementLimit;
		[XmlElement("file_placement_limit")]
		public string FilePlacementLimit
		{
			get { return m_strFilePlacementLimit; }
			set { m_strFilePlacementLimit = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nOfficeSupportFile;
		/// <summary>
		/// Also int here but string in CFileFile, and the same holds for preview_support_file
		/// below. The two classes therefore accept different text for these elements.
		/// </summary>
		[XmlElement("office_support_file")]
		public int OfficeSupportFile
		{
			get { return m_nOfficeSupportFile; }
			set { m_nOfficeSupportFile = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nPreviewSupportFile;
		[XmlElement("preview_support_file")]
		public int PreviewSupportFile
		{
			get { return m_nPreviewSupportFile; }
			set { m_nPreviewSupportFile = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nAutoDeletePropriety;
		[XmlElement("auto_delete_propriety")]
		public int AutoDeletePropriety
		{
			get { return m_nAutoDeletePropriety; }
			set { m_nAutoDeletePropriety = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strAutoDeleteDate;
		[XmlElement("auto_delete_date")]
		public string AutoDeleteDate
		{
			get { return m_strAutoDeleteDate; }
			set { m_strAutoDeleteDate = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strAutoDeleteState;
		[XmlElement("auto_delete_state")]
		public string AutoDeleteState
		{
			get { return m_strAutoDeleteState; }
			set { m_strAutoDeleteState = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strSyncConfiguration;
		/// <summary>
		/// Stored as raw text, with no structure parsed out of it.
		/// </summary>
		[XmlElement("sync_configuration")]
		public string SyncConfiguration
		{
			get { return m_strSyncConfiguration; }
			set { m_strSyncConfiguration = value; }
		}
		//-------------------------------------------------------------------------
		#endregion members...
		//-------------------------------------------------------------------------
		public override string ToString()
		{	string s =null;
			{
				// Null start again; the block opens with "file:\n".
				s = null;
				s += "file:"	+"\n";
				s += string.Format("file_id: {0}\n",m_strFileId);
				s += string.Format("file_path: {0}\n",m_strFilePath);
				s += string.Format("file_id_path: {0}\n",m_strFileIdPath);
				s += string.Format("file_type: {0}\n",m_strFileType);
				s += string.Format("parent_file_type: {0}\n",m_strParentFileType);
				s += string.Format("storage_sub_folder: {0}\n",m_strStorageSubFolder);
				s += string.Format("storage_folder: {0}\n",m_strStorageFolder);
				s += string.Format("file_name: {0}\n",m_strFileName);
				s += string.Format("save_time: {0}\n",m_strSaveTime);
				s += string.Format("modified_time: {0}\n",m_strModifiedTime);
				// Decimal output follows the current culture, e.g. a size of 1048576 prints
				// "file_size: 1048576".
				s += string.Format("file_size: {0}\n",m_nFileSize);
				s += string.Format("extension: {0}\n",m_strExtension);
				s += string.Format("thumb_url: {0}\n",m_strThumbUrl);
				s += string.Format("preview_url: {0}\n",m_strPreviewUrl);
				s += string.Format("share_status: {0}\n",m_nShareStatus);
				s += string.Format("attachment: {0}\n",m_nAttachment);
				s += string.Format("exclusion: {0}\n",m_nExclusion);
				s += string.Format("view_only: {0}\n",m_nViewOnly);
				s += string.Format("auto_delete: {0}\n",m_strAutoDelete);
				s += string.Format("file_placement_limit: {0}\n",m_strFilePlacementLimit);
				// Prints the integer value, so a missing element shows 0.
				s += string.Format("office_support_file: {0}\n",m_nOfficeSupportFile);
				s += string.Format("preview_support_file: {0}\n",m_nPreviewSupportFile);
				s += string.Format("auto_delete_propriety: {0}\n",m_nAutoDeletePropriety);
				s += string.Format("auto_delete_date: {0}\n",m_strAutoDeleteDate);
				s += string.Format("auto_delete_state: {0}\n",m_strAutoDeleteState);
				s += string.Format("sync_configuration: {0}\n",m_strSyncConfiguration);
			};
			// The result has one line per field and a header line, with nothing after the last
			// field.
			return s;
		}
	}//	public class CFileFolderListFile

	/// <summary>
	/// XmlRoot makes XmlSerializer(typeof(CFileRoot)) expect a root element named &lt;response&gt;.
	/// A document with another root name makes Deserialize throw InvalidOperationException.
	/// </summary>
	[XmlRoot("response")]
	public class CFileRoot
	{	//-------------------------------------------------------------------------
		#region members...
		//-------------------------------------------------------------------------
		private CFileFile m_File;
		[XmlElement("file")]
		public CFileFile File
		{
			get { return m_File; }
			set { m_File = value; }
		}
		//-------------------------------------------------------------------------
		#endregion members...
		//-------------------------------------------------------------------------
		public override string ToString()
		{	string s =null;
			{
				// Null start, then the file block is wrapped between "<response>" and
				// "</response>" lines.
				s = null;
				s +="<response>\n";
				// m_File is dereferenced without a check, unlike CFileFile's own nested blocks, so
				// File must be set before this ToString is called.
				s += m_File.ToString();
				s +="</response>\n";
			};
			return s;
		}
	};//	public class CFileRoot

	public class CFileFile
	{	//-------------------------------------------------------------------------
		#region members...
		//-------------------------------------------------------------------------
		private string m_strFileId;
		[XmlElement("file_id")]
		public string FileId
		{
			get { return m_strFileId; }
			set { m_strFileId = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFilePath;
		[XmlElement("file_path")]
		public string FilePath
		{
			get { return m_strFilePath; }
			set { m_strFilePath = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFileIdPath;
		[XmlElement("file_id_path")]
		public string FileIdPath
		{
			get { return m_strFileIdPath; }
			set { m_strFileIdPath = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFileType;
		[XmlElement("file_type")]
		public string FileType
		{
			get { return m_strFileType; }
			set { m_strFileType = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strParentFileType;
		[XmlElement("parent_file_type")]
		public string ParentFileType
		{
			get { return m_strParentFileType; }
			set { m_strParentFileType = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strStorageSubFolder;
		[XmlElement("storage_sub_folder")]
		public string StorageSubFolder
		{
			get { return m_strStorageSubFolder; }
			set { m_strStorageSubFolder = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strStorageFolder;
		[XmlElement("storage_folder")]
		public string StorageFolder
		{
			get { return m_strStorageFolder; }
			set { m_strStorageFolder = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nFolderFlg;
		/// <summary>
		/// Parsed as int. An absent element leaves 0, and non-numeric text fails the whole
		/// Deserialize call.
		/// </summary>
		[XmlElement("folder_flg")]
		public int FolderFlg
		{
			get { return m_nFolderFlg; }
			set { m_nFolderFlg = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFileName;
		[XmlElement("file_name")]
		public string FileName
		{
			get { return m_strFileName; }
			set { m_strFileName = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strSaveTime;
		[XmlElement("save_time")]
		public string SaveTime
		{
			get { return m_strSaveTime; }
			set { m_strSaveTime = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strModifiedTime;
		[XmlElement("modified_time")]
		public string ModifiedTime
		{
			get { return m_strModifiedTime; }
			set { m_strModifiedTime = value; }
		}
		//-------------------------------------------------------------------------
		private decimal m_nFileSize;
		/// <summary>
		/// Decimal, as in the listing entries, so large sizes parse exactly.
		/// </summary>
		[XmlElement("file_size")]
		public decimal FileSize
		{
			get { return m_nFileSize; }
			set { m_nFileSize = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strExtension;
		[XmlElement("extension")]
		public string Extension
		{
			get { return m_strExtension; }
			set { m_strExtension = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strThumbUrl;
		[XmlElement("thumb_url")]
		public string ThumbUrl
		{
			get { return m_strThumbUrl; }
			set { m_strThumbUrl = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strPreviewUrl;
		[XmlElement("preview_url")]
		public string PreviewUrl
		{
			get { return m_strPreviewUrl; }
			set { m_strPreviewUrl = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nShareStatus;
		[XmlElement("share_status")]
		public int ShareStatus
		{
			get { return m_nShareStatus; }
			set { m_nShareStatus = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strAttachment;
		/// <summary>
		/// Text here, unlike the int attachment in CFileFolderListFile, so any content is accepted.
		/// </summary>
		[XmlElement("attachment")]
		public string Attachment
		{
			get { return m_strAttachment; }
			set { m_strAttachment = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nExclusion;
		[XmlElement("exclusion")]
		public int Exclusion
		{
			get { return m_nExclusion; }
			set { m_nExclusion = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nViewOnly;
		[XmlElement("view_only")]
		public int ViewOnly
		{
			get { return m_nViewOnly; }
			set { m_nViewOnly = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strAutoDelete;
		[XmlElement("auto_delete")]
		public string AutoDelete
		{
			get { return m_strAutoDelete; }
			set { m_strAutoDelete = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strOfficeSupportFile;
		/// <summary>
		/// Also text here, as is preview_support_file below, whereas the listing entry parses both
		/// as int.
		/// </summary>
		[XmlElement("office_support_file")]
		public string OfficeSupportFile
		{
			get { return m_strOfficeSupportFile; }
			set { m_strOfficeSupportFile = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strPreviewSupportFile;
		[XmlElement("preview_support_file")]
		public string PreviewSupportFile
		{
			get { return m_strPreviewSupportFile; }
			set { m_strPreviewSupportFile = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strFilePlacementLimit;
		[XmlElement("file_placement_limit")]
		public string FilePlacementLimit
		{
			get { return m_strFilePlacementLimit; }
			set { m_strFilePlacementLimit = value; }
		}
		//-------------------------------------------------------------------------
		private int m_nAutoDeletePropriety;
		[XmlElement("auto_delete_propriety")]
		public int AutoDeletePropriety
		{
			get { return m_nAutoDeletePropriety; }
			set { m_nAutoDeletePropriety = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strAutoDeleteDate;
		[XmlElement("auto_delete_date")]
		public string AutoDeleteDate
		{
			get { return m_strAutoDeleteDate; }
			set { m_strAutoDeleteDate = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strAutoDeleteState;
		[XmlElement("auto_delete_state")]
		public string AutoDeleteState
		{
			get { return m_strAutoDeleteState; }
			set { m_strAutoDeleteState = value; }
		}
		//-------------------------------------------------------------------------
		private string m_strSyncConfiguration;
		[XmlElement("sync_configuration")]
		public string SyncConfiguration
		{
			get { return m_strSyncConfiguration; }
			set { m_strSyncConfiguration = value; }
		}
		//-------------------------------------------------------------------------
		private CFileFileTags m_Tags;
		/// <summary>
		/// A &lt;tags&gt; child maps to CFileFileTags. If absent, this stays null and ToString
		/// leaves the tags block out.
		/// </summary>
		[XmlElement("tags")]
		public CFileFileTags Tags
		{
			get { return m_Tags; }
			set { m_Tags = value; }
		}
		//-------------------------------------------------------------------------
		private CFileFileGenerations m_Generations;
		/// <summary>
		/// Stays null when no &lt;generations&gt; element is present, and ToString then skips it.
		/// </summary>
		[XmlElement("generations")]
		public CFileFileGenerations Generations
		{
			get { return m_Generations; }
			set { m_Generations = value; }
		}
		//-------------------------------------------------------------------------
		private CExif m_Exif;
		/// <summary>
		/// Stays null without an &lt;exif&gt; element. When present, its own ToString output is
		/// appended.
		/// </summary>
		[XmlElement("exif")]
		public CExif Exif
		{
			get { return m_Exif; }
			set { m_Exif = value; }
		}
		//-------------------------------------------------------------------------
		#endregion members...
		//-------------------------------------------------------------------------
		public override string ToString()
		{	string s =null;
			{
				s = null;
				// Values are inserted by string.Format without change, so characters such as < or
				// & in a name appear as is between the tags.
				s += "<file>\n";
				s += string.Format("<file_id>{0}</file_id>\n",m_strFileId);
				s += string.Format("<file_path>{0}</file_path>\n",m_strFilePath);
				s += string.Format("<file_id_path>{0}</file_id_path>\n",m_strFileIdPath);
				s += string.Format("<file_type>{0}</file_type>\n",m_strFileType);
				s += string.Format("<parent_file_type>{0}</parent_file_type>\n",m_strParentFileType);
				s += string.Format("<storage_sub_folder>{0}</storage_sub_folder>\n",m_strStorageSubFolder);
				s += string.Format("<storage_folder>{0}</storage_folder>\n",m_strStorageFolder);
				s += string.Format("<folder_flg>{0}</folder_flg>\n",m_nFolderFlg);
				s += string.Format("<file_name>{0}</file_name>\n",m_strFileName);
				s += string.Format("<save_time>{0}</save_time>\n",m_strSaveTime);
				s += string.Format("<modified_time>{0}</modified_time>\n",m_strModifiedTime);
				// Decimal printed with current-culture formatting, e.g.
				// <file_size>2048</file_size>.
				s += string.Format("<file_size>{0}</file_size>\n",m_nFileSize);
				s += string.Format("<extension>{0}</extension>\n",m_strExtension);
				s += string.Format("<thumb_url>{0}</thumb_url>\n",m_strThumbUrl);
				s += string.Format("<preview_url>{0}</preview_url>\n",m_strPreviewUrl);
				s += string.Format("<share_status>{0}</share_status>\n",m_nShareStatus);
				// Attachment prints its raw text. A missing element gives an empty
				// <attachment></attachment>.
				s += string.Format("<attachment>{0}</attachment>\n",m_strAttachment);
				s += string.Format("<exclusion>{0}</exclusion>\n",m_nExclusion);
				s += string.Format("<view_only>{0}</view_only>\n",m_nViewOnly);
				s += string.Format("<auto_delete>{0}</auto_delete>\n",m_strAutoDelete);
				s += string.Format("<office_support_file>{0}</office_support_file>\n",m_strOfficeSupportFile);
				s += string.Format("<preview_support_file>{0}</preview_support_file>\n",m_strPreviewSupportFile);
				s += string.Format("<file_placement_limit>{0}</file_placement_limit>\n",m_strFilePlacementLimit);
				s += string.Format("<auto_delete_propriety>{0}</auto_delete_propriety>\n",m_nAutoDeletePropriety);
				s += string.Format("<auto_delete_date>{0}</auto_delete_date>\n",m_strAutoDeleteDate);
				s += string.Format("<auto_delete_state>{0}</auto_delete_state>\n",m_strAutoDeleteState);
				s += string.Format("<sync_configuration>{0}</sync_configuration>\n",m_strSyncConfiguration);
				// The nested blocks are optional. Each null check stops a file without tags,
				// generations or exif from throwing, and blocks that are present are appended in
				// the fixed order tags, generations, exif.
				if(m_Tags!= null)
				{
					s += m_Tags.ToString();
				};
				if(m_Generations!= null)
				{
					s += m_Generations.ToString();
				};
				if(m_Exif!= null)
				{
					s += m_Exif.ToString();
				};
				// The closing tag comes after every nested block, so they all sit inside the file
				// element of the output.
				s += "</file>\n";
			};
			return s;
		}
	}//	public class CFileFile

	/// <summary>
	/// Tag container. It pairs a count attribute with the repeated &lt;tag&gt; children, and
	/// ToString wraps the tags between a &lt;tags count = "n"&gt; line and &lt;/tags&gt;.
	/// </summary>
	public class CFileFileTags
	{	//-------------------------------------------------------------------------
		#region members...
		//-------------------------------------------------------------------------
		private decimal m_nCount;
		/// <summary>
		/// Taken from the count attribute and parsed as decimal, independent of how many tags the
		/// list holds.
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get { return m_nCount; }
			set { m_nCount = value; }
		}
		//-------------------------------------------------------------------------
		private List<CFileFileTag> m_lstTag;
		/// <summary>
		/// Each &lt;tag&gt; child becomes one CFileFileTag, in document order, with no extra
		/// wrapper.
		/// </summary>
		[XmlElement("tag")]
		public List<CFileFileTag> Tag
		{
			get { return m_lstTag; }
			set { m_lstTag = value; }
		}
		//-------------------------------------------------------------------------
		#endregion members...
		//-------------------------------------------------------------------------
		public override string ToString()
		{	string s =null;
			{
				s = null;
				// The opening line keeps spaces around the equals sign. For example, count 2 gives
				// <tags count = "2"> followed by the two tag blocks.
				s +=string.Format("<tags count = \"{0}\">\n",m_nCount);
				{
					// Reads m_lstTag.Count directly, so the list must be set whenever CFileFile
					// finds a non-null Tags and calls this method.
					for( int i=0;i<m_lstTag.Count;i++)
					{
						CFileFileTag obj = m_lstTag[i];
						s += obj.ToString();
					};
				};
				// Closes the container after every tag, so an empty list gives just the opening
				// line and </tags>.
				s +="</tags>\n";
			};
			return s;
		}
	}//	public class CFileFileTags

	/// <summary>
	/// A single tag, whose only value is its name.
	/// </summary>
	public class CFileFileTag
	{	//-------------------------------------------------------------------------
		#region members...
		//-------------------------------------------------------------------------
		private string m_strTagName;
		/// <summary>
		/// The name is a child element inside &lt;tag&gt;, not an attribute, so a &lt;tag
		/// tag_name="..."/&gt; form would leave it null.
		/// </summary>
		[XmlElement("tag_name")]
		public string TagName
		{
			get { return m_strTagName; }
			set { m_strTagName = value; }
		}
		//-------------------------------------------------------------------------
		#endregion members...
		//-------------------------------------------------------------------------
		public override string ToString()
		{	string s =null;
			{
				s = null;
				// For example, TagName "work" renders three lines: <tag>,
				// <tag_name>work</tag_name>, </tag>. A null name gives <tag_name></tag_name>.
				s += "<tag>\n";
				s += string.Format("<tag_name>{0}</tag_name>\n",m_strTagName);
				s += "</tag>\n";
			};
			return s;
		}
	}//	public class CFileFileTag
}//	namespace Bratadex.Http.ResponseData
