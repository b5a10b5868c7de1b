/*
 * A tree node that wraps one entry of a remote listing (a folder or a file) or nothing, which is
 * the root. Expand builds a CFBSFileSystem with this node's credentials and requests the listing
 * under the node's own file id, or under null for the root. It then replaces the children with new
 * nodes, folders first and then files, and each child carries the same session and terminal ids.
 * One Expand adds a single level; deeper levels need Expand on each child. ToString walks the tree
 * the node has built so far.
 */
namespace Bratadex.VELRINIX
{
	using System;
	using System.Collections.Generic;
	using Bratadex.Http;
	using Bratadex.Http.ResponseData;

	public class CFBSFileSystemNode
	{
		private String m_strSessionId = null;
		private String m_strTerminalAuthId = null;
		/// <summary>
		/// Holds a CFileFolderListFile, a CFileFolderListFolder or null. Readers compare exact
		/// types, so an instance of a subclass is treated like null.
		/// </summary>
		private object m_objXmlItem = null;
		/// <summary>
		/// Null means never expanded, while an empty list means the node was expanded and the
		/// listing had no entries.
		/// </summary>
		private List<CFBSFileSystemNode> m_lstChildren = null;

		public CFBSFileSystemNode(String strSessionId, String strTerminalAuthId, CFileFolderListFile xmlFileFolderListFile)
		{
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_objXmlItem = xmlFileFolderListFile;
			m_lstChildren = null;
		}

		public CFBSFileSystemNode(String strSessionId, String strTerminalAuthId, CFileFolderListFolder xmlFileFolderListFolder)
		{
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_objXmlItem = xmlFileFolderListFolder;
			m_lstChildren = null;
		}

		/// <summary>
		/// A root node with no item, so Expand lists from a null parent id.
		/// </summary>
		public CFBSFileSystemNode(String strSessionId, String strTerminalAuthId)
		{
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_objXmlItem = null;
			m_lstChildren = null;
		}

		/// <summary>
		/// Returns the FileId of either item type, or null for the root or for any other item type.
		/// </summary>
		public String GetFileId()
		{
			String strFileId = null;
			CFileFolderListFile objFileFolderListFile = null;
			CFileFolderListFolder objFileFolderListFolder = null;

			objFileFolderListFile = null;
			strFileId = null;

			if (m_objXmlItem == null)
			{
				return null;
			}

			if (m_objXmlItem.GetType() == typeof(CFileFolderListFolder))
			{
				objFileFolderListFolder = m_objXmlItem as CFileFolderListFolder;
				strFileId = objFileFolderListFolder.FileId;
			}
			else if (m_objXmlItem.GetType() == typeof(CFileFolderListFile))
			{
				objFileFolderListFile = m_objXmlItem as CFileFolderListFile;
				strFileId = objFileFolderListFile.FileId;
			}

			return strFileId;
		}

		public Boolean Expand(Bratadex.Http.VELRINIX.Kind enumKind)
		{
			List<CFileFolderListFolder> lstFileFolderListFolder = null;
			List<CFileFolderListFile> lstFileFolderListFile = null;
			Boolean boolResult = false;

			CFileFolderListFolder objFolderListFolder = null;
			CFBSFileSystemNode objFileSystemNodeFolder = null;
			CFileFolderListFile objFolderListFile = null;
			CFBSFileSystemNode objFileSystemNodeFile = null;

			lstFileFolderListFolder = null;
			objFolderListFolder = null;
			objFileSystemNodeFolder = null;
			lstFileFolderListFile = null;
			objFolderListFile = null;
			objFileSystemNodeFile = null;

			String strParentFileId = null;
			CFBSFileSystem objFileSystem = null;
			// Checked before any request is built, so a node without a session never touches the
			// network.
			if (String.IsNullOrEmpty(m_strSessionId))
			{
				return false;
			}
			objFileSystem = new CFBSFileSystem();
			objFileSystem.SessionId = m_strSessionId;
			objFileSystem.TerminalAuthId = m_strTerminalAuthId;

			// For the root this is null, and the request then asks for the top-level listing.
			strParentFileId = GetFileId();
			boolResult = objFileSystem.Expand(strParentFileId, enumKind);
			// On failure the existing children, including any grandchildren already expanded, are
			// left as they were.
			if (boolResult == false)
			{
				return false;
			}

			// Replaced only after a successful request, so expanding again drops every subtree
			// already expanded below this node.
			m_lstChildren = new List<CFBSFileSystemNode>();

			// Either list may be null; a missing section just adds no children of that kind.
			lstFileFolderListFolder = objFileSystem.GetFolderList();
			if (lstFileFolderListFolder != null)
			{
				int nFilFolderListFolderCount = lstFileFolderListFolder.Count;
				for (int i = 0; i < nFilFolderListFolderCount; i++)
				{
					objFolderListFolder = lstFileFolderListFolder[i];
					objFileSystemNodeFolder = new CFBSFileSystemNode(m_strSessionId, m_strTerminalAuthId, objFolderListFolder);
					m_lstChildren.Add(objFileSystemNodeFolder);
				}
			}

			lstFileFolderListFile = objFileSystem.GetFileList();
			if (lstFileFolderListFile != null)
			{
				int nFileFolderListFileCount = lstFileFolderListFile.Count;
				for (int i = 0; i < nFileFolderListFileCount; i++)
				{
					objFolderListFile = lstFileFolderListFile[i];
					objFileSystemNodeFile = new CFBSFileSystemNode(m_strSessionId, m_strTerminalAuthId, objFolderListFile);
					m_lstChildren.Add(objFileSystemNodeFile);
				}
			}

			return true;
		}

		/// <summary>
		/// Renders this node on one line and then each child recursively, depth first and without
		/// indentation. strResult starts as null, and += treats null as empty. For example, an
		/// expanded root with one folder child gives "### [CFBSFileSystemNode] \n" followed by "###
		/// [CFBSFileSystemNode] file_id: X, path: P, folder: F\n".
		/// </summary>
		public override String ToString()
		{
			String strResult = null;

			CFileFolderListFile objFileFolderListFile = null;
			CFileFolderListFolder objFileFolderListFolder = null;
			objFileFolderListFile = null;
			CFBSFileSystemNode objFileSystemNode = null;

			strResult = null;

			strResult += "### [CFBSFileSystemNode] ";
			if (m_objXmlItem != null)
			{
				if (m_objXmlItem.GetType() == typeof(CFileFolderListFolder))
				{
					objFileFolderListFolder = m_objXmlItem as CFileFolderListFolder;
					strResult += "file_id: " + objFileFolderListFolder.FileId + ", ";
					strResult += "path: " + objFileFolderListFolder.FilePath + ", ";
					strResult += "folder: " + objFileFolderListFolder.FolderName;
				}
				else if (m_objXmlItem.GetType() == typeof(CFileFolderListFile))
				{
					objFileFolderListFile = m_objXmlItem as CFileFolderListFile;
					strResult += "file_id: " + objFileFolderListFile.FileId + ", ";
					strResult += "path: " + objFileFolderListFile.FilePath + ", ";
					strResult += "file: " + objFileFolderListFile.FileName;
				}
			}
			strResult += "\n";

			// A node that was never expanded contributes only its own line.
			if (m_lstChildren != null)
			{
				int nLstChildrenCount = m_lstChildren.Count;
				for (int i = 0; i < nLstChildrenCount; i++)
				{
					objFileSystemNode = m_lstChildren[i];
					strResult += objFileSystemNode.ToString();
				}

			}

			return strResult;
		}

		public String SessionId
		{
			set { m_strSessionId = value; }
			get { return m_strSessionId; }
		}
		public String TerminalAuthId
		{
			set { m_strTerminalAuthId = value; }
			get { return m_strTerminalAuthId; }
		}

		public object XmlItem
		{
			get { return m_objXmlItem; }
		}

		public List<CFBSFileSystemNode> Children
		{
			get { return m_lstChildren; }
		}
	}
}
