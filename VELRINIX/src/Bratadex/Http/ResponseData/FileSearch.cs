using System;
using System.Collections.Generic;
using System.Xml.Serialization;

/*
 <response>
   <folders count="1">
     <folder>
       <file_id>50ced6f409e7739613fe3aef86e50cff</file_id>
       <file_path/>
       <file_id_path/>
       <file_type>share_folder</file_type>
       <parent_file_type>my_folder</parent_file_type>
       <storage_sub_folder>38/00/d7/9d</storage_sub_folder>
       <storage_folder>00000000000001</storage_folder>
       <folder_name>hoge</folder_name>
       <save_time>2011-09-29 16:37:40</save_time>
       <thumb_url/>
       <share_status>0</share_status>
       <attachment>0</attachment>
       <view_only>0</view_only>
       <auto_delete/>
       <file_placement_limit/>
       <auto_delete_propriety>0</auto_delete_propriety>
       <auto_delete_date/>
       <auto_delete_state/>
       <sync_configuration/>
     </folder>
   </folders>
   <files count="0">
   </files>
 </response>
 */

namespace Bratadex.Http.ResponseData
{
	/// <summary>
	/// Wraps a count attribute and the repeated &lt;generation&gt; children. It declares no
	/// XmlRoot, so if serialized on its own the root element name defaults to the class name.
	/// </summary>
	public class CFileFileGenerations
	{

		/// <summary>
		/// Decimal holds the count attribute exactly as parsed; nothing here compares it with the
		/// number of generation entries.
		/// </summary>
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

		/// <summary>
		/// Has no initializer, so it stays null until the serializer adds one CFileFileGeneration
		/// per &lt;generation&gt; element.
		/// </summary>
		private List<CFileFileGeneration> m_lstGeneration;
		[XmlElement("generation")]
		public List<CFileFileGeneration> Generation{
			get {
				return m_lstGeneration;
			}
			set {
				m_lstGeneration = value;
			}
		}

		/// <summary>
		/// Produces &lt;generations count="N"&gt; ... &lt;/generations&gt;, with N taken from the
		/// stored Count and not from the list length; the list must be non-null, because its Count
		/// is read unguarded.
		/// </summary>
		public override String ToString()
		{
			// In C#, concatenating onto a null string yields just the right-hand operand, so
			// building from null works the same as building from an empty string; every ToString
			// here relies on this.
			String strRet = null;
			strRet = null;
			strRet += String.Format("<generations count = \"{0}\">\n", m_nCount);
			for(int nCnt = 0; nCnt < m_lstGeneration.Count; nCnt ++){
				CFileFileGeneration oGeneration = m_lstGeneration[nCnt];
				strRet += oGeneration.ToString();
			}
			strRet += "</generations>\n";
			return strRet;
		}

	}

	/// <summary>
	/// One generation entry; all three values, file_size included, stay raw strings, so no numeric
	/// parsing happens here, unlike the decimal FileSize of CFileSearchFile.
	/// </summary>
	public class CFileFileGeneration
	{

		private String m_strTargetDate = null;
		[XmlElement("target_date")]
		public String TargetDate {
			get {
				return m_strTargetDate;
			}
			set {
				m_strTargetDate = value;
			}
		}

		private String m_strGenerationNumber = null;
		[XmlElement("generation_number")]
		public String GenerationNumber {
			get {
				return m_strGenerationNumber;
			}
			set {
				m_strGenerationNumber = value;
			}
		}

		private String m_strFileSize = null;
		[XmlElement("file_size")]
		public String FileSize {
			get {
				return m_strFileSize;
			}
			set {
				m_strFileSize = value;
			}
		}

		/// <summary>
		/// Emits one &lt;generation&gt; block with a line per element; String.Format prints a null
		/// argument as nothing, so a missing file_size gives &lt;file_size&gt;&lt;/file_size&gt;.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			strRet = null;
			strRet += "<generation>\n";
			strRet += String.Format("<target_date>{0}</target_date>\n", m_strTargetDate);
			strRet += String.Format("<generation_number>{0}</generation_number>\n", m_strGenerationNumber);
			strRet += String.Format("<file_size>{0}</file_size>\n", m_strFileSize);
			strRet += "</generation>\n";
			return strRet;
		}
	}

	/// <summary>
	/// XmlRoot("response") lets XmlSerializer read the document element shown in the sample, and
	/// its folders and files children fill the two properties below.
	/// </summary>
	[XmlRoot("response")]
	public class CFileSearchRoot
	{

		/// <summary>
		/// Stays null until a &lt;folders&gt; element is read.
		/// </summary>
		private CFileSearchFolders m_Folders = null;
		[XmlElement("folders")]
		public CFileSearchFolders Folders {
			get {
				return m_Folders;
			}
			set {
				m_Folders = value;
			}
		}

		private CFileSearchFiles m_Files = null;
		[XmlElement("files")]
		public CFileSearchFiles Files {
			get {
				return m_Files;
			}
			set {
				m_Files = value;
			}
		}

		/// <summary>
		/// Folders and Files must both be non-null, since their ToString is called directly. Each
		/// child dump repeats its own heading, so with one folder the output begins
		/// "response:\nfolders:\nfolders:\ncount: 1\n".
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			strRet = null;
			strRet += "response:\n";
			strRet += String.Format("folders:\n{0}", m_Folders.ToString());
			strRet += String.Format("files:\n{0}", m_Files.ToString());
			return strRet;
		}
	}

	/// <summary>
	/// Container for &lt;folders count="..."&gt;: the attribute goes to Count, and each repeated
	/// &lt;folder&gt; child, with no wrapper element, becomes one list entry.
	/// </summary>
	public class CFileSearchFolders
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

		/// <summary>
		/// Because XmlElement is placed on a List property, the &lt;folder&gt; elements sit
		/// directly under &lt;folders&gt; rather than inside another wrapper tag.
		/// </summary>
		private List<CFileSearchFolder> m_lstFolder = null;
		[XmlElement("folder")]
		public List<CFileSearchFolder> Folder {
			get {
				return m_lstFolder;
			}
			set {
				m_lstFolder = value;
			}
		}

		/// <summary>
		/// Prints the stored count and then each folder's dump in list order; Folder must be
		/// non-null, as its Count is read without a check.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			strRet = null;
			strRet += "folders:\n";
			strRet += String.Format("count: {0}\n", m_nCount);
			for(int nCnt = 0; nCnt < m_lstFolder.Count; nCnt ++){
				CFileSearchFolder oFolder = m_lstFolder[nCnt];
				strRet += oFolder.ToString();
			}
			return strRet;
		}

	}

	public class CFileSearchFiles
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

		private List<CFileSearchFile> m_lstFile = null;
		[XmlElement("file")]
		public List<CFileSearchFile> File {
			get {
				return m_lstFile;
			}
			set {
				m_lstFile = value;
			}
		}

		/// <summary>
		/// A files heading, the count attribute value, then each CFileSearchFile dump in order; the
		/// loop variable oFolder holds a file, and File must be non-null.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			strRet = null;
			strRet += "files:\n";
			strRet += String.Format("count: {0}\n", m_nCount);
			for(int nCnt = 0; nCnt < m_lstFile.Count; nCnt ++){
				CFileSearchFile oFolder = m_lstFile[nCnt];
				strRet += oFolder.ToString();
			}
			return strRet;
		}

	}

	/// <summary>
	/// One &lt;folder&gt; entry. String properties receive element text as it stands, while
	/// share_status, attachment, view_only and auto_delete_propriety are parsed to int.
	/// </summary>
	public class CFileSearchFolder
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

		private String m_strFilePath;
		[XmlElement("file_path")]
		public String FilePath {
			get {
				return m_strFilePath;
			}
			set {
				m_strFilePath = value;
			}
		}

		private String m_strFileIdPath;
		[XmlElement("file_id_path")]
		public String FileIdPath {
			get {
				return m_strFileIdPath;
			}
			set {
				m_strFileIdPath = value;
			}
		}

		private String m_strFileType;
		[XmlElement("file_type")]
		public String FileType {
			get {
				return m_strFileType;
			}
			set {
				m_strFileType = value;
			}
		}

		private String m_strParentFileType;
		[XmlElement("parent_file_type")]
		public String ParentFileType {
			get {
				return m_strParentFileType;
			}
			set {
				m_strParentFileType = value;
			}
		}

		private String m_strStorageSubFolder;
		[XmlElement("storage_sub_folder")]
		public String StorageSubFolder {
			get {
				return m_strStorageSubFolder;
			}
			set {
				m_strStorageSubFolder = value;
			}
		}

		private String m_strStorageFolder;
		[XmlElement("storage_folder")]
		public String StorageFolder {
			get {
				return m_strStorageFolder;
			}
			set {
				m_strStorageFolder = value;
			}
		}

		private String m_strFolderName;
		[XmlElement("folder_name")]
		public String FolderName {
			get {
				return m_strFolderName;
			}
			set {
				m_strFolderName = value;
			}
		}

		private String m_strSaveTime;
		[XmlElement("save_time")]
		public String SaveTime {
			get {
				return m_strSaveTime;
			}
			set {
				m_strSaveTime = value;
			}
		}

		private String m_strThumbUrl;
		[XmlElement("thumb_url")]
		public String ThumbUrl {
			get {
				return m_strThumbUrl;
			}
			set {
				m_strThumbUrl = value;
			}
		}

		/// <summary>
		/// XmlSerializer parses this as an int, so the element text must be an integer such as the
		/// 0 in the sample.
		/// </summary>
		private int m_nShareStatus = 0;
		[XmlElement("share_status")]
		public int ShareStatus {
			get {
				return m_nShareStatus;
			}
			set {
				m_nShareStatus = value;
			}
		}

		private int m_nAttachment = 0;
		[XmlElement("attachment")]
		public int Attachment {
			get {
				return m_nAttachment;
			}
			set {
				m_nAttachment = value;
			}
		}

		private int m_nViewOnly = 0;
		[XmlElement("view_only")]
		public int ViewOnly {
			get {
				return m_nViewOnly;
			}
			set {
				m_nViewOnly = value;
			}
		}

		private String m_strAutoDelete;
		[XmlElement("auto_delete")]
		public String AutoDelete {
			get {
				return m_strAutoDelete;
			}
			set {
				m_strAutoDelete = value;
			}
		}

		private String m_strFilePlacementLimit;
		[XmlElement("file_placement_limit")]
		public String FilePlacementLimit {
			get {
				return m_strFilePlacementLimit;
			}
			set {
				m_strFilePlacementLimit = value;
			}
		}

		/// <summary>
		/// Parsed to int like the other flag fields; the auto_delete, auto_delete_date and
		/// auto_delete_state elements stay strings.
		/// </summary>
		private int m_nAutoDeletePropriety = 0;
		[XmlElement("auto_delete_propriety")]
		public int AutoDeletePropriety {
			get {
				return m_nAutoDeletePropriety;
			}
			set {
				m_nAutoDeletePropriety = value;
			}
		}

		private String m_strAutoDeleteDate;
		[XmlElement("auto_delete_date")]
		public String AutoDeleteDate {
			get {
				return m_strAutoDeleteDate;
			}
			set {
				m_strAutoDeleteDate = value;
			}
		}

		private String m_strAutoDeleteState;
		[XmlElement("auto_delete_state")]
		public String AutoDeleteState {
			get {
				return m_strAutoDeleteState;
			}
			set {
				m_strAutoDeleteState = value;
			}
		}

		private String m_strSyncConfiguration;
		[XmlElement("sync_configuration")]
		public String SyncConfiguration {
			get {
				return m_strSyncConfiguration;
			}
			set {
				m_strSyncConfiguration = value;
			}
		}

		/// <summary>
		/// Writes one "name: value" line per mapped element, in element order. An empty or absent
		/// string prints as nothing after the colon, e.g. "file_path: \n" for the sample's
		/// &lt;file_path/&gt;.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			strRet = null;

			strRet += "folder:\n";
			strRet += String.Format("file_id: {0}\n", m_strFileId);
			strRet += String.Format("file_path: {0}\n", m_strFilePath);
			strRet += String.Format("file_id_path: {0}\n", m_strFileIdPath);
			strRet += String.Format("file_type: {0}\n", m_strFileType);
			strRet += String.Format("parent_file_type: {0}\n", m_strParentFileType);
			strRet += String.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
			strRet += String.Format("storage_folder: {0}\n", m_strStorageFolder);
			strRet += String.Format("folder_name: {0}\n", m_strFolderName);
			strRet += String.Format("save_time: {0}\n", m_strSaveTime);
			strRet += String.Format("thumb_url: {0}\n", m_strThumbUrl);
			strRet += String.Format("share_status: {0}\n", m_nShareStatus);
			strRet += String.Format("attachment: {0}\n", m_nAttachment);
			strRet += String.Format("view_only: {0}\n", m_nViewOnly);
			strRet += String.Format("auto_delete: {0}\n", m_strAutoDelete);
			strRet += String.Format("file_placement_limit: {0}\n", m_strFilePlacementLimit);
			strRet += String.Format("auto_delete_propriety: {0}\n", m_nAutoDeletePropriety);
			strRet += String.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
			strRet += String.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);
			strRet += String.Format("sync_configuration: {0}\n", m_strSyncConfiguration);

			return strRet;
		}
	}

	/*
	 * <file>
       <file_id>4d4b11dc830a52b85bfead3ddc4785f6</file_id>
       <file_path/>
       <file_id_path/>
       <file_type>share_file</file_type>
       <parent_file_type>my_folder</parent_file_type>
       <storage_sub_folder>1a/6f/cd/19</storage_sub_folder>
       <storage_folder>00000000000001</storage_folder>
       <file_name>test.docx</file_name>
       <save_time>2012-02-08 11:52:00</save_time>
       <modified_time>2012-03-05 22:12:38</modified_time>
       <file_size>14640</file_size>
       <extension>docx</extension>
       <thumb_url/>
       <attachment>0</attachment>
       <exclusion/>
       <share_status>0</share_status>
       <view_only>0</view_only>
       <auto_delete/>
       <file_placement_limit/>
       <office_support_file>0</office_support_file>
       <preview_support_file>0</preview_support_file>
       <auto_delete_propriety>0</auto_delete_propriety>
       <auto_delete_date/>
       <auto_delete_state/>
       <sync_configuration/>
	 * </file>
	 */

	public class CFileSearchFile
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

		private String m_strFilePath;
		[XmlElement("file_path")]
		public String FilePath {
			get {
				return m_strFilePath;
			}
			set {
				m_strFilePath = value;
			}
		}

		private String m_strFileIdPath;
		[XmlElement("file_id_path")]
		public String FileIdPath {
			get {
				return m_strFileIdPath;
			}
			set {
				m_strFileIdPath = value;
			}
		}

		private String m_strFileType;
		[XmlElement("file_type")]
		public String FileType {
			get {
				return m_strFileType;
			}
			set {
				m_strFileType = value;
			}
		}

		private String m_strParentFileType;
		[XmlElement("parent_file_type")]
		public String ParentFileType {
			get {
				return m_strParentFileType;
			}
			set {
				m_strParentFileType = value;
			}
		}

		private String m_strStorageSubFolder;
		[XmlElement("storage_sub_folder")]
		public String StorageSubFolder {
			get {
				return m_strStorageSubFolder;
			}
			set {
				m_strStorageSubFolder = value;
			}
		}

		private String m_strStorageFolder;
		[XmlElement("storage_folder")]
		public String StorageFolder {
			get {
				return m_strStorageFolder;
			}
			set {
				m_strStorageFolder = value;
			}
		}

		private String m_strFileName;
		[XmlElement("file_name")]
		public String FileName {
			get {
				return m_strFileName;
			}
			set {
				m_strFileName = value;
			}
		}

		private String m_strSaveTime;
		[XmlElement("save_time")]
		public String SaveTime {
			get {
				return m_strSaveTime;
			}
			set {
				m_strSaveTime = value;
			}
		}

		private String m_strModifiedTime;
		[XmlElement("modified_time")]
		public String ModifiedTime {
			get {
				return m_strModifiedTime;
			}
			set {
				m_strModifiedTime = value;
			}
		}

		/// <summary>
		/// Decimal rather than string, so file_size text such as 14640 is parsed as a number, and
		/// ToString later prints it back as 14640.
		/// </summary>
		private decimal m_nFileSize = 0;
		[XmlElement("file_size")]
		public decimal FileSize {
			get {
				return m_nFileSize;
			}
			set {
				m_nFileSize = value;
			}
		}

		private String m_strExtension;
		[XmlElement("extension")]
		public String Extension {
			get {
				return m_strExtension;
			}
			set {
				m_strExtension = value;
			}
		}

		private String m_strThumbUrl;
		[XmlElement("thumb_url")]
		public String ThumbUrl {
			get {
				return m_strThumbUrl;
			}
			set {
				m_strThumbUrl = value;
			}
		}

		/// <summary>
		/// preview_url is not in the sample; when the element is missing, this stays null and
		/// ToString prints "preview_url: " with no value.
		/// </summary>
		private String m_strPreviewUrl;
		[XmlElement("preview_url")]
		public String PreviewUrl {
			get {
				return m_strPreviewUrl;
			}
			set {
				m_strPreviewUrl = value;
			}
		}

		private int m_nShareStatus = 0;
		[XmlElement("share_status")]
		public int ShareStatus {
			get {
				return m_nShareStatus;
			}
			set {
				m_nShareStatus = value;
			}
		}

		private int m_nAttachment = 0;
		[XmlElement("attachment")]
		public int Attachment {
			get {
				return m_nAttachment;
			}
			set {
				m_nAttachment = value;
			}
		}

		/// <summary>
		/// An int like the other flags, so the element text has to parse as an integer.
		/// </summary>
		private int m_nExclusion = 0;
		[XmlElement("exclusion")]
		public int Exclusion {
			get {
				return m_nExclusion;
			}
			set {
				m_nExclusion = value;
			}
		}

		private int m_nViewOnly = 0;
		[XmlElement("view_only")]
		public int ViewOnly {
			get {
				return m_nViewOnly;
			}
			set {
				m_nViewOnly = value;
			}
		}

		private String m_strAutoDelete;
		[XmlElement("auto_delete")]
		public String AutoDelete {
			get {
				return m_strAutoDelete;
			}
			set {
				m_strAutoDelete = value;
			}
		}

		private String m_strFilePlacementLimit;
		[XmlElement("file_placement_limit")]
		public String FilePlacementLimit {
			get {
				return m_strFilePlacementLimit;
			}
			set {
				m_strFilePlacementLimit = value;
			}
		}

		/// <summary>
		/// Parsed to int, as is preview_support_file below.
		/// </summary>
		private int m_nOfficeSupportFile = 0;
		[XmlElement("office_support_file")]
		public int OfficeSupportFile {
			get {
				return m_nOfficeSupportFile;
			}
			set {
				m_nOfficeSupportFile = value;
			}
		}

		private int m_nPreviewSupportFile = 0;
		[XmlElement("preview_support_file")]
		public int PreviewSupportFile {
			get {
				return m_nPreviewSupportFile;
			}
			set {
				m_nPreviewSupportFile = value;
			}
		}

		private int m_nAutoDeletePropriety = 0;
		[XmlElement("auto_delete_propriety")]
		public int AutoDeletePropriety {
			get {
				return m_nAutoDeletePropriety;
			}
			set {
				m_nAutoDeletePropriety = value;
			}
		}

		private String m_strAutoDeleteDate;
		[XmlElement("auto_delete_date")]
		public String AutoDeleteDate {
			get {
				return m_strAutoDeleteDate;
			}
			set {
				m_strAutoDeleteDate = value;
			}
		}

		private String m_strAutoDeleteState;
		[XmlElement("auto_delete_state")]
		public String AutoDeleteState {
			get {
				return m_strAutoDeleteState;
			}
			set {
				m_strAutoDeleteState = value;
			}
		}

		private String m_strSyncConfiguration;
		[XmlElement("sync_configuration")]
		public String SyncConfiguration {
			get {
				return m_strSyncConfiguration;
			}
			set {
				m_strSyncConfiguration = value;
			}
		}

		/// <summary>
		/// Same line format as CFileSearchFolder.ToString, with the file-only fields in their
		/// element order; file_size goes through decimal formatting, and the int flags print as
		/// plain numbers.
		/// </summary>
		public override String ToString()
		{
			String strRet = null;
			strRet = null;

			strRet += "file:\n";
			strRet += String.Format("file_id: {0}\n", m_strFileId);
			strRet += String.Format("file_path: {0}\n", m_strFilePath);
			strRet += String.Format("file_id_path: {0}\n", m_strFileIdPath);
			strRet += String.Format("file_type: {0}\n", m_strFileType);
			strRet += String.Format("parent_file_type: {0}\n", m_strParentFileType);
			strRet += String.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
			strRet += String.Format("storage_folder: {0}\n", m_strStorageFolder);
			strRet += String.Format("file_name: {0}\n", m_strFileName);
			strRet += String.Format("save_time: {0}\n", m_strSaveTime);
			strRet += String.Format("modified_time: {0}\n", m_strModifiedTime);
			strRet += String.Format("file_size: {0}\n", m_nFileSize);
			strRet += String.Format("extension: {0}\n", m_strExtension);
			strRet += String.Format("thumb_url: {0}\n", m_strThumbUrl);
			strRet += String.Format("preview_url: {0}\n", m_strPreviewUrl);
			strRet += String.Format("share_status: {0}\n", m_nShareStatus);
			strRet += String.Format("attachment: {0}\n", m_nAttachment);
			strRet += String.Format("exclusion: {0}\n", m_nExclusion);
			strRet += String.Format("view_only: {0}\n", m_nViewOnly);
			strRet += String.Format("auto_delete: {0}\n", m_strAutoDelete);
			strRet += String.Format("file_placement_limit: {0}\n", m_strFilePlacementLimit);
			strRet += String.Format("office_support_file: {0}\n", m_nOfficeSupportFile);
			strRet += String.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);
			strRet += String.Format("auto_delete_propriety: {0}\n", m_nAutoDeletePropriety);
			strRet += String.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
			strRet += String.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);
			strRet += String.Format("sync_configuration: {0}\n", m_strSyncConfiguration);

			return strRet;
		}
	}
}
