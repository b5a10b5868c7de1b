/*
 * Finds and names the current user's manual-backup folder in online storage, reading the session,
 * terminal, login, account and authority values that must be set on the instance before any call.
 * GetRoot sorts the top-level folders by type code and derives the security-area path.
 * GetManualBackupFolder first searches the backup area for the role folder. Only when that is
 * missing does it search for 【手動バックアップ】, request a folder and a role folder inside it, and fetch
 * that role folder's backup-file record. The six-argument overload rewrites the found path to end
 * in the caller's own folder name and fills two parallel lists. For a non-administrator they hold
 * the own folder; for an administrator they come from a recursive walk of the security area
 * through FetchSecurityBackupFileList and OnFetchSecurityBackupFileList.
 */
using System.IO;
using System.Windows.Forms;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;

namespace Bratadex
{
	namespace VELRINIX
	{
		public class CFolder
		{
			/// <summary>
			/// Session and terminal credentials copied onto every request or file-system object
			/// this class creates.
			/// </summary>
			private string m_strSessionId;
			private string m_strTerminalAuthId;
			/// <summary>
			/// Login ID shown in parentheses in composed folder names, e.g. 利用者フォルダ(u1).
			/// </summary>
			private string m_strLoginId;
			/// <summary>
			/// Own account ID, compared case-sensitively with folder account IDs to tell the user's
			/// own security folder from other accounts' folders.
			/// </summary>
			private string m_strAccountId;
			/// <summary>
			/// True selects the 管理者フォルダ label and makes the six-argument GetManualBackupFolder walk
			/// the whole security area instead of returning only the own folder.
			/// </summary>
			private bool m_bAuthority;

			private System.ComponentModel.BackgroundWorker m_bw;

			public CFolder()
			{
			}

			//オンラインストレージのセキュリティ領域のパスを作成する。
			public string ComposeSelfManualBackupFolderName()
			{
				string strTemp = null;
				string strFolderName = null;

				strTemp = null;
				strFolderName = null;

				// The label depends only on Authority, not on any folder data: with Authority
				// false and LoginId u1 the result is 利用者フォルダ(u1), and a null LoginId formats as
				// 利用者フォルダ().
				if (m_bAuthority)
				{
					strTemp = "管理者フォルダ";
				}
				else
				{
					strTemp = "利用者フォルダ";
				}

				strFolderName = string.Format("{0}({1})", strTemp, m_strLoginId);

				string str = strFolderName;
				return str;
			}

			//オンラインストレージのセキュリティ領域のパスを作成する。
			public string ComposeSecurityFolderName(string strFileAccountId, string strFileLoginId)
			{
				string strSecurityFolderName = null;
				string strTemp = null;

				strSecurityFolderName = null;
				strTemp = null;

				// Here the label comes from whether the folder's account matches AccountId, not
				// from Authority, so an administrator looking at another account's folder still
				// gets 利用者フォルダ; two null IDs compare equal and give 管理者フォルダ.
				if (string.Compare(m_strAccountId, strFileAccountId, false) == 0)
				{
					strSecurityFolderName = "管理者フォルダ";
				}
				else
				{
					strSecurityFolderName = "利用者フォルダ";
				}

				strTemp = string.Format("{0}({1})", strSecurityFolderName, strFileLoginId);

				string str = strTemp;
				return str;
			}

			//暫定実装。
			public bool Test()
			{
				int iLoop;
				int iCount;


				CFileSearchFolder xmlManualBackupFolder1 = null;
				CSecuritybackupFileFile xmlManualBackupFolder2 = null;

				string strManualBackupFolderName = null;
				string strManualBackupFolderPath = null;

				System.Collections.Generic.List<object> lstManualBackupFolder = null;
				System.Collections.Generic.List<string> lstManualBackupFolderName = null;


				strManualBackupFolderName = null;
				strManualBackupFolderPath = null;

				lstManualBackupFolder = new System.Collections.Generic.List<object>();
				lstManualBackupFolderName = new System.Collections.Generic.List<string>();

				xmlManualBackupFolder1 = null;
				xmlManualBackupFolder2 = null;

				// Runs the full six-argument lookup with fresh empty lists, then dumps every
				// output through Debug.WriteLine, which only emits in builds with DEBUG defined;
				// the lookup's result is returned unchanged.
				bool b = GetManualBackupFolder(ref xmlManualBackupFolder1, ref xmlManualBackupFolder2, ref strManualBackupFolderName, ref strManualBackupFolderPath, lstManualBackupFolder, lstManualBackupFolderName);
				if (xmlManualBackupFolder1 != null)
				{
					System.Diagnostics.Debug.WriteLine("### xmlManualBackupFolder1");
					System.Diagnostics.Debug.WriteLine(xmlManualBackupFolder1.ToString());
				}
				if (xmlManualBackupFolder2 != null)
				{
					System.Diagnostics.Debug.WriteLine("### xmlManualBackupFolder2");
					System.Diagnostics.Debug.WriteLine(xmlManualBackupFolder2.ToString());
				}
				System.Diagnostics.Debug.WriteLine(string.Format("### strManualBackupFolderName: {0}", strManualBackupFolderName));
				System.Diagnostics.Debug.WriteLine(string.Format("### strManualBackupFolderPath: {0}", strManualBackupFolderPath));
				iCount = lstManualBackupFolder.Count;
				for (iLoop = 0; iLoop < iCount; iLoop++)
				{
					object o = lstManualBackupFolder[iLoop];
					System.Diagnostics.Debug.WriteLine(string.Format("### lstManualBackupFolder[{0}]:\n{1}", iLoop, o.ToString()));
				}
				iCount = lstManualBackupFolderName.Count;
				for (iLoop = 0; iLoop < iCount; iLoop++)
				{
					string str = lstManualBackupFolderName[iLoop];
					System.Diagnostics.Debug.WriteLine(string.Format("### lstManualBackupFolderName[{0}]: {1}", iLoop, str));
				}

				return b;
			}


			//マイフォルダ，お友達と共有フォルダ，共有フォルダ，セキュリティ領域フォルダを送受信する。
			public bool GetRoot(ref CFileFolderListFolder xmlMyFolder, ref CFileFolderListFolder xmlGroupFolder, ref CFileFolderListFolder xmlSyncFolder, ref CFileFolderListFolder xmlSecurityFolder , ref string strSecurityFolderPath )
			{
				CFileFolderListFolder xmlFolder = null;
				CFBSFileSystem cfs = null;
				System.Collections.Generic.List<CFileFolderListFolder> lstFolder = null;

				int iLoop;
				int iCount;

				xmlFolder = null;


				//オンラインストレージのフォルダを表示する。
				cfs = new CFBSFileSystem();
				cfs.SessionId = m_strSessionId;
				cfs.TerminalAuthId = m_strTerminalAuthId;
				// On an Expand failure or a null folder list, the ref outputs keep the caller's
				// values.
				bool b = cfs.Expand(null, Bratadex.Http.VELRINIX.Kind.Folder);
				if (!b)
				{
					return false;
				}

				lstFolder = cfs.GetFolderList();
				if (lstFolder == null)
				{
					return false;
				}

				iCount = lstFolder.Count;
				for (iLoop = 0; iLoop < iCount; iLoop++)
				{
					xmlFolder = lstFolder[iLoop];
					// FileType codes are compared case-insensitively: 1, 2, d and 3 go to the four
					// outputs in order, and other codes are skipped. A code seen twice keeps the
					// last folder, and a code never seen leaves its output untouched while true is
					// still returned.
					if (string.Compare(xmlFolder.FileType, "1", true) == 0)
					{
						xmlMyFolder = xmlFolder;
					}
					else if (string.Compare(xmlFolder.FileType, "2", true) == 0)
					{
						xmlGroupFolder = xmlFolder;
					}
					else if (string.Compare(xmlFolder.FileType, "d", true) == 0)
					{
						xmlSyncFolder = xmlFolder;
					}
					else if (string.Compare(xmlFolder.FileType, "3", true) == 0)
					{
						string strA = null;
						string strB = null;
						string strC = null;
						string strD = null;

						xmlSecurityFolder = xmlFolder;
						strA = this.ComposeSelfManualBackupFolderName();
						strB = xmlSecurityFolder.FolderName;
						strC = xmlSecurityFolder.FilePath;
						// Cuts as many trailing characters as FolderName has, without checking
						// that they match, and appends the own folder name. For example, FilePath
						// /top/sec with FolderName sec gives /top/管理者フォルダ(a1) for an administrator
						// with LoginId a1. Substring throws if FolderName is longer than FilePath.
						strD = strC.Substring(0, strC.Length - strB.Length);
						strSecurityFolderPath = strD + strA;
					}
				}
				return true;
			}

			//暫定実装。
			public bool SearchFolder(string strKeyword, ref CFileSearchFolder xmlManulalBackupFolder)
			{
				CInterfaceFileSearch cihFileSearch = null;
				CRequestResult crrs = null;

				int iLoop;
				int iCount;

				CFileSearchRoot xmlRoot = null;
				CFileSearchFolder xmlFolder = null;

				System.Collections.Generic.List<CFileSearchFolder> lstFileSearchFolder = null;


				xmlFolder = null;


				cihFileSearch = new CInterfaceFileSearch();
				cihFileSearch.SessionId = m_strSessionId;
				cihFileSearch.TerminalAuthId = m_strTerminalAuthId;
				cihFileSearch.FromDatetime = null;
				cihFileSearch.ToDatetime = null;
				cihFileSearch.Kind = Bratadex.Http.VELRINIX.Kind.Folder;
				cihFileSearch.Keyword = strKeyword;
				cihFileSearch.TargetFolderDisable = 1;
				cihFileSearch.TargetFolder = new System.Collections.Generic.List<FolderType>();
				cihFileSearch.TargetFolder.Add(Http.VELRINIX.FolderType.Backup);
				cihFileSearch.TargetFolderId = null;
				cihFileSearch.SecretDisable = 0;
				cihFileSearch.ViewOnlyDisable = 0;
				cihFileSearch.FilePlacementViewOnlyDisable = 0;
				cihFileSearch.SearchType = Http.VELRINIX.SearchType.ExactMatch;
				crrs = cihFileSearch.SyncRequest();
				// A transport failure, a non-200 status or an empty body each return false, so
				// true only means the search ran.
				if (crrs.RequestStatus != RequestStatus.Success)
				{
					return false;
				}
				if (crrs.ResponseStatusCode != 200)
				{
					return false;
				}
				if (crrs.XmlData == null)
				{
					return false;
				}

				xmlRoot = crrs.XmlData as CFileSearchRoot;
				if (xmlRoot.Folders != null)
				{
					if (xmlRoot.Folders.Folder != null)
					{
						lstFileSearchFolder = xmlRoot.Folders.Folder;

						iCount = lstFileSearchFolder.Count;
						for (iLoop = 0; iLoop < iCount; iLoop++)
						{
							xmlFolder = lstFileSearchFolder[iLoop];
							// Only a folder whose parent type code is 8 is accepted, and the first
							// such match wins. If none matches, the ref output keeps the caller's
							// value and true is still returned; GetManualBackupFolder passes in
							// null so it can read that as not found.
							if (string.Compare(xmlFolder.ParentFileType, "8", true) != 0)
							{
								continue;
							}
							xmlManulalBackupFolder = xmlFolder;
							break;
						}
					}
				}

				return true;
			}

			//戻り値がfalseの場合，認証エラー，通信失敗等が発生。
			//戻り値がtrueの場合，第１引数か，第２引数の値が設定される。
			public bool GetManualBackupFolder(ref CFileSearchFolder xmlManualBackupFolder1, ref CSecuritybackupFileFile xmlManualBackupFolder2)
			{
				string strTemp = null;
				string strManualBackupFolderName = null;

				CInterfaceUploadFolder cihUploadFolder = null;
				CRequestResult crrsUploadFolder = null;
				CInterfaceCreateFolder cihCreateFolder = null;
				CRequestResult crrsCreateFolder = null;
				CInterfaceSecuritybackupFile cihSecuritybackupFile = null;
				CRequestResult crrsSecuritybackupFile = null;

				CUploadFolder xmlMyFolder = null;
				CCreateFolder xmlMyFolder2 = null;
				CSecuritybackupFileRoot xmlSecuritybackupFileRoot = null;

				CFileSearchFolder xmlFolder1 = null;
				CFileSearchFolder xmlFolder2 = null;

				xmlMyFolder = null;
				crrsUploadFolder = null;
				xmlMyFolder2 = null;
				crrsCreateFolder = null;
				xmlSecuritybackupFileRoot = null;
				xmlFolder1 = null;
				xmlFolder2 = null;

				//まず、通常の【手動バックアップ】フォルダを取得する。
				if (m_bAuthority)
				{
					strTemp = "管理者フォルダ";
				}
				else
				{
					strTemp = "利用者フォルダ";
				}
				strManualBackupFolderName = "【手動バックアップ】";
				// The role label is the exact-match keyword, so an administrator looks for 管理者フォルダ
				// and anyone else for 利用者フォルダ.
				bool b = this.SearchFolder(strTemp, ref xmlFolder1);
				if (!b)
				{
					return false;
				}
				// xmlFolder1 starts null and SearchFolder assigns it only on a match, so non-null
				// here means the role folder exists and nothing is created.
				if ((b) && (xmlFolder1 != null))
				{
					//管理者，両者に【手動バックアップ】がある場合。
					//利用者に【手動バックアップ】がある場合。
					//管理者に【手動バックアップ】がある場合。
					xmlManualBackupFolder1 = xmlFolder1;
				}
				else
				{
					// This branch is only reached when the role folder was not found. If the
					// manual-backup search fails, false is returned. If the folder is only
					// missing, both outputs stay null and the method still returns true.
					b = this.SearchFolder(strManualBackupFolderName, ref xmlFolder2);
					if (!b)
					{
						return false;
					}
					if ((b) && (xmlFolder2 != null))
					{
						//管理者に【手動バックアップ】があるだけの場合。
						//管理者に【手動バックアップ】がなく，利用者に【手動バックアップ】がない場合。

						//手動バックアップフォルダを作成する。
						cihUploadFolder = new CInterfaceUploadFolder();
						// The three requests are chained: the first response's FileId is the
						// parent for the role folder, and the role folder's FileId is what the
						// backup-file lookup asks for. Each of the first two must therefore return
						// a non-empty FileId before the next can run.
						cihUploadFolder.SessionId = m_strSessionId;
						cihUploadFolder.TerminalAuthId = m_strTerminalAuthId;
						cihUploadFolder.ModelNumber = strManualBackupFolderName;
						cihUploadFolder.TargetFolder = FolderType.Backup;
						crrsUploadFolder = cihUploadFolder.SyncRequest();
						if (crrsUploadFolder.RequestStatus != RequestStatus.Success)
						{
							return false;
						}
						if (crrsUploadFolder.ResponseStatusCode != 200)
						{
							return false;
						}
						if (crrsUploadFolder.XmlData == null)
						{
							return false;
						}

						xmlMyFolder = crrsUploadFolder.XmlData as CUploadFolder;
						if (string.IsNullOrEmpty(xmlMyFolder.FileId))
						{
							return false;
						}

						//利用者フォルダを作成する。
						cihCreateFolder = new CInterfaceCreateFolder();
						cihCreateFolder.SessionId = m_strSessionId;
						cihCreateFolder.TerminalAuthId = m_strTerminalAuthId;
						cihCreateFolder.FileId = xmlMyFolder.FileId;
						cihCreateFolder.FolderName = strTemp;
						cihCreateFolder.ExistsFlg = 1;
						crrsCreateFolder = cihCreateFolder.SyncRequest();
						if (crrsCreateFolder.RequestStatus != RequestStatus.Success)
						{
							return false;
						}
						if (crrsCreateFolder.ResponseStatusCode != 200)
						{
							return false;
						}
						if (crrsCreateFolder.XmlData == null)
						{
							return false;
						}

						xmlMyFolder2 = crrsCreateFolder.XmlData as CCreateFolder;
						if (string.IsNullOrEmpty(xmlMyFolder2.FileId))
						{
							return false;
						}

						//手動バックアップを取得する
						cihSecuritybackupFile = new CInterfaceSecuritybackupFile();
						cihSecuritybackupFile.SessionId = m_strSessionId;
						cihSecuritybackupFile.TerminalAuthId = m_strTerminalAuthId;
						cihSecuritybackupFile.FileId = xmlMyFolder2.FileId;
						crrsSecuritybackupFile = cihSecuritybackupFile.SyncRequest();
						if (crrsSecuritybackupFile.RequestStatus != RequestStatus.Success)
						{
							return false;
						}
						if (crrsSecuritybackupFile.ResponseStatusCode != 200)
						{
							return false;
						}
						if (crrsSecuritybackupFile.XmlData == null)
						{
							return false;
						}

						xmlSecuritybackupFileRoot = crrsSecuritybackupFile.XmlData as CSecuritybackupFileRoot;
						// Only this path sets xmlManualBackupFolder2, and it takes File as the
						// response gives it.
						xmlManualBackupFolder2 = xmlSecuritybackupFileRoot.File;
					}
				}

				return true;
			}

			//戻り値がfalseの場合，認証エラー，通信失敗等が発生。
			//戻り値がtrueの場合，第１引数か，第２引数の値が設定される。
			public bool GetManualBackupFolder(ref CFileSearchFolder xmlManualBackupFolder1, ref CSecuritybackupFileFile xmlManualBackupFolder2, ref string strManualBackupFolderName, ref string strManualBackupFolderPath, System.Collections.Generic.List<object> lstManualBackupFolder, System.Collections.Generic.List<string> lstManualBackupFolderName)
			{
				int iLoop;
				int iCount;

				object obj = null;
				string strTemp = null;
				string strRootPath = null;

				string strFolderName = null;


				obj = null;
				strTemp = null;


				// A true result can leave both folders null. In that case
				// strManualBackupFolderPath keeps its incoming value, and false is returned
				// below if that value is null.
				bool b = this.GetManualBackupFolder(ref xmlManualBackupFolder1, ref xmlManualBackupFolder2);
				if (b == false)
				{
					return false;
				}

				strFolderName = ComposeSelfManualBackupFolderName();
				// The search result is preferred over the created folder, and each is used only
				// with a non-empty FilePath. The name taken with it (FolderName or FileName) must
				// be the path's last segment for the cut below to give the parent path.
				if (xmlManualBackupFolder1 != null && !string.IsNullOrEmpty(xmlManualBackupFolder1.FilePath))
				{
					strManualBackupFolderPath = xmlManualBackupFolder1.FilePath;
					strManualBackupFolderName = xmlManualBackupFolder1.FolderName;
					System.Diagnostics.Debug.WriteLine("### ManualBackupFolder:\n" + xmlManualBackupFolder1.ToString());
				}
				else if (xmlManualBackupFolder2 != null && !string.IsNullOrEmpty(xmlManualBackupFolder2.FilePath))
				{
					strManualBackupFolderPath = xmlManualBackupFolder2.FilePath;
					strManualBackupFolderName = xmlManualBackupFolder2.FileName;
					System.Diagnostics.Debug.WriteLine("### ManualBackupFolder:\n" + xmlManualBackupFolder2.ToString());
				}

				if (strManualBackupFolderPath == null || strManualBackupFolderName == null)
				{
					return false;
				}
				// Example: path /top/利用者フォルダ with name 利用者フォルダ leaves /top/, and with LoginId u1
				// the outputs become 利用者フォルダ(u1) and /top/利用者フォルダ(u1).
				strRootPath = strManualBackupFolderPath.Substring(0, strManualBackupFolderPath.Length - strManualBackupFolderName.Length);
				strManualBackupFolderName = strFolderName;
				strManualBackupFolderPath = strRootPath + strFolderName;
				System.Diagnostics.Debug.WriteLine("### ManualBackupFolderName: " + strManualBackupFolderName);
				System.Diagnostics.Debug.WriteLine("### ManualBackupFolderPath: " + strManualBackupFolderPath);

				//管理者と，それ以外で処理を変える。
				if (this.m_bAuthority)
				{
					//管理者の場合。
					//セキュリティ領域以下のすべてのフォルダとファイルを取得する。
					FetchSecurityBackupFileList(null, Http.VELRINIX.Kind.All, null, xmlManualBackupFolder1, xmlManualBackupFolder2, strManualBackupFolderName, lstManualBackupFolder, lstManualBackupFolderName);
				}
				else
				{
					//管理者以外の場合。
					//「利用者フォルダ」を取得する。
					if (xmlManualBackupFolder1 != null)
					{
						//両者に【手動バックアップ】がある場合。
						//利用者に【手動バックアップ】がある場合。
						//管理者に【手動バックアップ】がある場合。
						lstManualBackupFolder.Add(xmlManualBackupFolder1);
					}
					else if (xmlManualBackupFolder2 != null)
					{
						//管理者に【手動バックアップ】があるだけの場合。
						//管理者に【手動バックアップ】がなく，利用者に【手動バックアップ】がない場合。
						lstManualBackupFolder.Add(xmlManualBackupFolder2);
					}
					// For a non-administrator exactly one name is added, the composed own folder
					// name.
					lstManualBackupFolderName.Add(strManualBackupFolderName);
				}

				// The lists are appended to and never cleared, so entries the caller passed in
				// stay at the front. For an administrator the new entries are whatever the walk
				// from the security root collected, and that walk's return value is not read.
				iCount = lstManualBackupFolder.Count;
				for (iLoop = 0; iLoop < iCount; iLoop++)
				{
					obj = lstManualBackupFolder[iLoop];
					System.Diagnostics.Debug.WriteLine(string.Format("### ManualBackupFolder[{0}]:\n{1}", iLoop, obj.ToString()));
				}
				iCount = lstManualBackupFolderName.Count;
				for (iLoop = 0; iLoop < iCount; iLoop++)
				{
					strTemp = lstManualBackupFolderName[iLoop];
					System.Diagnostics.Debug.WriteLine(string.Format("### ManualBackupFolder[{0}]: {1}", iLoop, strTemp));
				}
				return true;
			}


			//オンラインストレージのフォルダを表示する。
			public bool GetSecurityBackupFileList(string strParentFileId, Kind enumKind, ref System.Collections.Generic.List<CSecurityFileFolderListFolder> lstFolder, ref System.Collections.Generic.List<CSecurityFileFolderListFile> lstFile)
			{
				CSecurityFileFolderListRoot xmlRoot = null;
				CInterfaceGetSecurityFileFolderList cihGetSecurityFileFolderList = null;
				CRequestResult crrs = null;


				xmlRoot = null;


				//オンラインストレージのフォルダを表示する。
				cihGetSecurityFileFolderList = new CInterfaceGetSecurityFileFolderList();
				// Asks for the children of strParentFileId filtered by enumKind;
				// FetchSecurityBackupFileList passes a null parent to reach the top level of the
				// security area.
				cihGetSecurityFileFolderList.SessionId = m_strSessionId;
				cihGetSecurityFileFolderList.TerminalAuthId = m_strTerminalAuthId;
				cihGetSecurityFileFolderList.ParentFileId = strParentFileId;
				cihGetSecurityFileFolderList.Kind = enumKind;
				crrs = cihGetSecurityFileFolderList.SyncRequest();
				if (crrs.RequestStatus != RequestStatus.Success)
				{
					return false;
				}
				if (crrs.ResponseStatusCode != 200)
				{
					return false;
				}
				if (crrs.XmlData == null)
				{
					return false;
				}

				xmlRoot = crrs.XmlData as CSecurityFileFolderListRoot;
				// Each ref list is replaced only when its container element is present, so a
				// missing Folders or Files leaves the caller's list, which
				// FetchSecurityBackupFileList starts as null.
				if(xmlRoot.Folders != null)
				{
					lstFolder = xmlRoot.Folders.Folder;
				}
				if(xmlRoot.Files != null)
				{
					lstFile = xmlRoot.Files.File;
				}

				System.Diagnostics.Debug.WriteLine("### GetAutoBackupFolder()\n" + xmlRoot.ToString());
				return true;
			}

			public bool FetchSecurityBackupFileList(string strParentFileId, Kind enumKind, CSecurityFileFolderListFolder xmlRootFolder, CFileSearchFolder xmlManualBackupFolder1, CSecuritybackupFileFile xmlManualBackupFolder2, string strManualBackupFolderName, System.Collections.Generic.List<object> lstManualBackupFolder, System.Collections.Generic.List<string> lstManualBackupFolderName)
			{
				int iLoop;
				int iCount;

				CSecurityFileFolderListFolder xmlFolder = null;

				System.Collections.Generic.List<CSecurityFileFolderListFolder> lstFolder = null;
				System.Collections.Generic.List<CSecurityFileFolderListFile> lstFile = null;


				xmlFolder = null;
				lstFolder = null;
				lstFile = null;


				bool b = this.GetSecurityBackupFileList(strParentFileId, enumKind, ref lstFolder, ref lstFile);
				if (!b)
				{
					return false;
				}
				// A missing folder list counts as failure even after a successful request, ending
				// the branch of the walk that asked for it; the file list is not used.
				if (lstFolder == null)
				{
					return false;
				}

				iCount = lstFolder.Count;
				for (iLoop = 0; iLoop < iCount; iLoop++)
				{
					xmlFolder = lstFolder[iLoop];
					// At the top level, where the parent ID is null or empty, each folder becomes
					// its own root. Deeper calls pass the root through unchanged, which lets
					// OnFetchSecurityBackupFileList recognise account roots by reference.
					if (string.IsNullOrEmpty(strParentFileId))
					{
						xmlRootFolder = xmlFolder;
					}
					b = OnFetchSecurityBackupFileList(xmlRootFolder, xmlFolder, xmlManualBackupFolder1, xmlManualBackupFolder2, strManualBackupFolderName, lstManualBackupFolder, lstManualBackupFolderName);
					// A false from the handler means stop scanning this level, usually because the
					// wanted folder was found, so the loop breaks but this method still returns
					// true.
					if (!b)
					{
						break;
					}
				}
				return true;
			}

			protected virtual bool OnFetchSecurityBackupFileList(CSecurityFileFolderListFolder xmlRootFolder, CSecurityFileFolderListFolder xmlFolder, CFileSearchFolder xmlManualBackupFolder1, CSecuritybackupFileFile xmlManualBackupFolder2, string strManualBackupFolderName, System.Collections.Generic.List<object> lstManualBackupFolder, System.Collections.Generic.List<string> lstManualBackupFolderName)
			{
				string strTemp = null;
				string strFolderName = null;


				strTemp = null;
				strFolderName = null;


				// Reference equality holds only for top-level account folders.
				if (xmlRootFolder == xmlFolder)
				{
					//管理者か、利用者フォルダかをチェックする。
					strFolderName = ComposeSecurityFolderName(xmlFolder.AccountId, xmlFolder.LoginId);

					// The own account's root contributes the already located own manual-backup
					// folder instead of being walked; any other account's root is walked one level
					// down with Kind.Folder.
					if (string.Compare(m_strAccountId, xmlFolder.AccountId, false) == 0)
					{
						//自分の【手動バックアップ】かをチェックする。
						if (xmlManualBackupFolder1 != null)
						{
							//両者に【手動バックアップ】がある場合。
							//利用者に【手動バックアップ】がある場合。
							//管理者に【手動バックアップ】がある場合。
							lstManualBackupFolder.Add(xmlManualBackupFolder1);
						}
						else if (xmlManualBackupFolder2 != null)
						{
							//管理者に【手動バックアップ】があるだけの場合。
							//管理者に【手動バックアップ】がなく，利用者に【手動バックアップ】がない場合。
							lstManualBackupFolder.Add(xmlManualBackupFolder2);
						}
						lstManualBackupFolderName.Add(strManualBackupFolderName);
					}
					else
					{
						//回帰呼び出し。
						if(!FetchSecurityBackupFileList(xmlFolder.FileId, Http.VELRINIX.Kind.Folder, xmlRootFolder, xmlManualBackupFolder1, xmlManualBackupFolder2, strManualBackupFolderName, lstManualBackupFolder, lstManualBackupFolderName) )
						{
							// A failed walk of another account makes this return false, which
							// breaks the top-level loop so later accounts are not visited.
							return false;
						}
					}
				}
				else
				{
					// Trace for another account: its root's children are scanned until 【手動バックアップ】,
					// which is walked. Inside it, 利用者フォルダ is added with the root's LoginId, e.g.
					// 利用者フォルダ(b2), and returns false to stop that level. Then this branch returns
					// false to stop scanning the account root's children, and the top-level loop
					// moves on to the next account.
					if (string.Compare(xmlFolder.FolderName, "【手動バックアップ】", false) == 0)
					{
						//回帰呼び出し。
						if (!FetchSecurityBackupFileList(xmlFolder.FileId, Http.VELRINIX.Kind.Folder, xmlRootFolder, xmlManualBackupFolder1, xmlManualBackupFolder2, strManualBackupFolderName, lstManualBackupFolder, lstManualBackupFolderName))
						{
							return false;
						}
						return false;
					}
					else if (string.Compare(xmlFolder.FolderName, "利用者フォルダ", false) == 0)
					{
						lstManualBackupFolder.Add(xmlFolder);

						// Uses the account root's LoginId, giving the same 利用者フォルダ(login) form
						// that ComposeSelfManualBackupFolderName produces for a non-administrator.
						strTemp = string.Format("利用者フォルダ({0})", xmlRootFolder.LoginId);
						//同期処理対象ディレクトリをキューへ挿入する。
						lstManualBackupFolderName.Add(strTemp);
						return false;
					}
				}

				return true;
			}

			public string LoginId
			{
				set { m_strLoginId = value; }
				get { return m_strLoginId; }
			}

			public string AccountId
			{
				set { m_strAccountId = value; }
				get { return m_strAccountId; }
			}

			/// <summary>
			/// Read by ComposeSelfManualBackupFolderName and by both GetManualBackupFolder
			/// overloads.
			/// </summary>
			public bool Authority
			{
				set { m_bAuthority = value; }
				get { return m_bAuthority; }
			}

			public string SessionId
			{
				set { m_strSessionId = value; }
				get { return m_strSessionId; }
			}

			public string TerminalAuthId
			{
				set { m_strTerminalAuthId = value; }
				get { return m_strTerminalAuthId; }
			}
		}
	}
}
