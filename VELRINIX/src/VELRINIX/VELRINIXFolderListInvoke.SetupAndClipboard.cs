/*
 * Fills the image lists of the folder tree and the file list with icons embedded in the assembly,
 * resets the breadcrumb bar and shows the logged-in user's name in a label. It also checks whether
 * selected items may be moved or copied into a target folder, and records a single tree node as
 * the pending copy or cut. The clipboard methods write shared fields: the source control, the
 * source parent's file data, the copy or cut type and the source list. They then call
 * GlobalFunctions.refreshPasteState so that paste availability can be updated from that state. The
 * checks read paths, hashes and kinds through GlobalFunctions from the native FileData records of
 * the tree nodes and list items.
 */
#pragma warning disable 114
namespace VELRINIX {
	using System;
	using System.Drawing;
	using Bratadex;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Security.Cryptography;
	using System.Text.RegularExpressions;
	using System.Web;
	using System.Web.Mail;

	public partial class VELRINIXFolderListInvoke : VELRINIXExForm {
		/// <summary>
		/// Rebuilds the small tree icon list under string keys; the tree nodes use these keys to
		/// pick their icons. Clearing first means a repeated call replaces the icons instead of
		/// adding them a second time. Each resource is read by name from the executing assembly,
		/// and a name with no matching resource makes the Bitmap construction throw.
		/// </summary>
		public void initTreeImageList(ImageList ilTreeSmall)
		{
		    ilTreeSmall.Images.Clear();

		    ilTreeSmall.Images.Add("default", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnThumbDefaultSmall.png")));
		    ilTreeSmall.Images.Add("dir", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolderSmall.png")));
		    ilTreeSmall.Images.Add("dir_backup", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoBackupFolderSmall.png")));
		    ilTreeSmall.Images.Add("dir_device", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolderSmall.png")));
		    ilTreeSmall.Images.Add("dir_ftpupload", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFtpUploadFolderSmall.png")));
		    ilTreeSmall.Images.Add("dir_group", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolderSmall.png")));
		    ilTreeSmall.Images.Add("dir_info", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnNoticeFolderSmall.png")));
		    ilTreeSmall.Images.Add("dir_mail", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMailUploadFolderSmall.png")));
		    ilTreeSmall.Images.Add("dir_my", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolderSmall.png")));
		    ilTreeSmall.Images.Add("dir_sp", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSmartPhoneFolderSmall.png")));
		    ilTreeSmall.Images.Add("dir_transfer", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnTransferFolderSmall.png")));
		    ilTreeSmall.Images.Add("dir_sync", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderRootSmall.png")));
		    ilTreeSmall.Images.Add("dir_sync_owner", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderAuthSmall.png")));
		    ilTreeSmall.Images.Add("dir_sync_member", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderPartSmall.png")));

		    // File-type keys follow the folder keys; the same key set is registered in both
		    // file-list image lists, so one key works in either view size.
		    ilTreeSmall.Images.Add("excel", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcelSmall.png")));
		    ilTreeSmall.Images.Add("file", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFileSmall.png")));
		    ilTreeSmall.Images.Add("image", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImageSmall.png")));
		    ilTreeSmall.Images.Add("movie", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovieSmall.png")));
		    ilTreeSmall.Images.Add("pdf", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdfSmall.png")));
		    ilTreeSmall.Images.Add("powerpoint", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpointSmall.png")));
		    ilTreeSmall.Images.Add("sound", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSoundSmall.png")));
		    ilTreeSmall.Images.Add("word", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWordSmall.png")));

		    ilTreeSmall.Images.Add("ManualUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualUserFolderSmall.png")));
		    ilTreeSmall.Images.Add("AutoUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoUserFolderSmall.png")));
		    ilTreeSmall.Images.Add("OnlineStorage", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorageSmall.png")));
		    ilTreeSmall.Images.Add("SecurityArea", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityAreaSmall.png")));

		    // Only the tree list gets the "Running" key and its six numbered frames "Running_1" to
		    // "Running_6"; neither file-list image list registers these keys.
		    ilTreeSmall.Images.Add("Running", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2.png")));
		    ilTreeSmall.Images.Add("Running_1", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_1.png")));
		    ilTreeSmall.Images.Add("Running_2", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_2.png")));
		    ilTreeSmall.Images.Add("Running_3", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_3.png")));
		    ilTreeSmall.Images.Add("Running_4", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_4.png")));
		    ilTreeSmall.Images.Add("Running_5", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_5.png")));
		    ilTreeSmall.Images.Add("Running_6", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_6.png")));
		}
		/// <summary>
		/// Fills the large and the small file-list image lists with matching keys, large icons
		/// first, so switching the view size only changes the icon size. Each list is cleared
		/// before it is filled.
		/// </summary>
		public void initFileListImageList(ImageList ilFileListLarge, ImageList imlFileListSmall)
		{
		    ilFileListLarge.Images.Clear();

		    ilFileListLarge.Images.Add("default", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnThumbDefault.png")));
		    ilFileListLarge.Images.Add("dir", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolder.png")));
		    ilFileListLarge.Images.Add("dir_backup", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoBackupFolder.png")));
		    ilFileListLarge.Images.Add("dir_device", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolder.png")));
		    ilFileListLarge.Images.Add("dir_ftpupload", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFtpUploadFolder.png")));
		    ilFileListLarge.Images.Add("dir_group", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolder.png")));
		    ilFileListLarge.Images.Add("dir_info", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnNoticeFolder.png")));
		    ilFileListLarge.Images.Add("dir_mail", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMailUploadFolder.png")));
		    ilFileListLarge.Images.Add("dir_my", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolder.png")));
		    ilFileListLarge.Images.Add("dir_sp", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSmartPhoneFolder.png")));
		    ilFileListLarge.Images.Add("dir_transfer", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnTransferFolder.png")));
		    ilFileListLarge.Images.Add("dir_sync", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderRoot.png")));
		    ilFileListLarge.Images.Add("dir_sync_owner", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderAuth.png")));
		    ilFileListLarge.Images.Add("dir_sync_member", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderPart.png")));

		    ilFileListLarge.Images.Add("excel", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcel.png")));
		    ilFileListLarge.Images.Add("file", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFile.png")));
		    ilFileListLarge.Images.Add("image", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImage.png")));
		    ilFileListLarge.Images.Add("movie", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovie.png")));
		    ilFileListLarge.Images.Add("pdf", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdf.png")));
		    ilFileListLarge.Images.Add("powerpoint", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpoint.png")));
		    ilFileListLarge.Images.Add("sound", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSound.png")));
		    ilFileListLarge.Images.Add("word", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWord.png")));

		    ilFileListLarge.Images.Add("ManualUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualUserFolder.png")));
		    ilFileListLarge.Images.Add("AutoUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoUserFolder.png")));
		    ilFileListLarge.Images.Add("OnlineStorage", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorage.png")));
		    ilFileListLarge.Images.Add("SecurityArea", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityArea.png")));

		    // The small file list reuses the same small resources as the tree, but without the
		    // "Running" frames.
		    imlFileListSmall.Images.Clear();

		    imlFileListSmall.Images.Add("default", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnThumbDefaultSmall.png")));
		    imlFileListSmall.Images.Add("dir", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolderSmall.png")));
		    imlFileListSmall.Images.Add("dir_backup", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoBackupFolderSmall.png")));
		    imlFileListSmall.Images.Add("dir_device", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolderSmall.png")));
		    imlFileListSmall.Images.Add("dir_ftpupload", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFtpUploadFolderSmall.png")));
		    imlFileListSmall.Images.Add("dir_group", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolderSmall.png")));
		    imlFileListSmall.Images.Add("dir_info", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnNoticeFolderSmall.png")));
		    imlFileListSmall.Images.Add("dir_mail", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMailUploadFolderSmall.png")));
		    imlFileListSmall.Images.Add("dir_my", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolderSmall.png")));
		    imlFileListSmall.Images.Add("dir_sp", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSmartPhoneFolderSmall.png")));
		    imlFileListSmall.Images.Add("dir_transfer", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnTransferFolderSmall.png")));
		    imlFileListSmall.Images.Add("dir_sync", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderRootSmall.png")));
		    imlFileListSmall.Images.Add("dir_sync_owner", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderAuthSmall.png")));
		    imlFileListSmall.Images.Add("dir_sync_member", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderPartSmall.png")));

		    imlFileListSmall.Images.Add("excel", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcelSmall.png")));
		    imlFileListSmall.Images.Add("file", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFileSmall.png")));
		    imlFileListSmall.Images.Add("image", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImageSmall.png")));
		    imlFileListSmall.Images.Add("movie", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovieSmall.png")));
		    imlFileListSmall.Images.Add("pdf", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdfSmall.png")));
		    imlFileListSmall.Images.Add("powerpoint", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpointSmall.png")));
		    imlFileListSmall.Images.Add("sound", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSoundSmall.png")));
		    imlFileListSmall.Images.Add("word", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWordSmall.png")));

		    imlFileListSmall.Images.Add("ManualUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualUserFolderSmall.png")));
		    imlFileListSmall.Images.Add("AutoUserFolder", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoUserFolderSmall.png")));
		    imlFileListSmall.Images.Add("OnlineStorage", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorageSmall.png")));
		    imlFileListSmall.Images.Add("SecurityArea", new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityAreaSmall.png")));
		}
		/// <summary>
		/// Brings the screen forward by handing the work to activateModalWindow.
		/// </summary>
		public void activateScreen()
		{
			activateModalWindow();
		}
		/// <summary>
		/// Resets the breadcrumb bar to an empty state: it blanks the parent label and its tooltip,
		/// moves the flow panel to the parent label's right edge and hides all six icon-and-label
		/// pairs. The tooltips of crumbs 1 to 6 are left unchanged, and the flow panel itself is
		/// not hidden.
		/// </summary>
		public void initPankuzu(Label lblBreadcrumbParent, ToolTip ttBreadcrumbParent, FlowLayoutPanel flpBreadcrumb, PictureBox picBreadcrumb1, VELRINIXLinkLabel lblBreadcrumb1, ToolTip ttBreadcrumb1, PictureBox picBreadcrumb2, VELRINIXLinkLabel lblBreadcrumb2, ToolTip ttBreadcrumb2, PictureBox picBreadcrumb3, VELRINIXLinkLabel lblBreadcrumb3, ToolTip ttBreadcrumb3, PictureBox picBreadcrumb4, VELRINIXLinkLabel lblBreadcrumb4, ToolTip ttBreadcrumb4, PictureBox picBreadcrumb5, VELRINIXLinkLabel lblBreadcrumb5, ToolTip ttBreadcrumb5, PictureBox picBreadcrumb6, Label lblBreadcrumb6, ToolTip ttBreadcrumb6)
		{
		    lblBreadcrumbParent.Text = "";
		    ttBreadcrumbParent.SetToolTip(lblBreadcrumbParent, "");
		    // The panel's left edge is computed after the text is cleared, so it uses the parent
		    // label's width at that moment; a label at Left 10 with Width 40 puts the panel at 50.
		    flpBreadcrumb.Left = lblBreadcrumbParent.Left + lblBreadcrumbParent.Width;

		    picBreadcrumb1.Visible = false;
		    lblBreadcrumb1.Visible = false;

		    picBreadcrumb2.Visible = false;
		    lblBreadcrumb2.Visible = false;

		    picBreadcrumb3.Visible = false;
		    lblBreadcrumb3.Visible = false;

		    picBreadcrumb4.Visible = false;
		    lblBreadcrumb4.Visible = false;

		    picBreadcrumb5.Visible = false;
		    lblBreadcrumb5.Visible = false;

		    picBreadcrumb6.Visible = false;
		    lblBreadcrumb6.Visible = false;
		}
		/// <summary>
		/// Writes the login status into lblNickname and always returns 0. An authenticated login
		/// adds the text for the connection's authentication method.
		/// </summary>
		public unsafe int dispNickname(Label lblNickname)
		{
		    string nickname;
		    string method;
		    int retVal;
		    int ret = 0;

		    nickname = null;
		    nickname = new string(GlobalFunctions.getNickname(m_p_cLoginData));

		    // Names longer than 15 characters are cut to their first 15 characters and followed by
		    // an ellipsis; a 20-character name becomes 16 characters, and a name of exactly 15 is
		    // kept whole.
		    if (15 < nickname.Length) {
		        nickname = nickname.Substring(0, 15) + "…";
		    }

		    if (GlobalFunctions.isAuthLogin(m_p_cLoginData)) {
		        method = null;
		        retVal = GlobalFunctions.getAuthType(m_p_cConnectSettings);
		        // Five auth-type codes map to four method texts, because 0x32 and 0x35 share one
		        // text.
		        switch (retVal) {
		            case 0x31:

		                method = "端末認証";
		                break;

		            case 0x32:
		            case 0x35:

		                method = "回線認証";
		                break;

		            case 0x33:

		                method = "まるらくオフィス（専用ネットワーク）";
		                break;

		            case 0x34:

		                method = "まるらくオフィス（インターネット）";
		                break;

		            // For an unknown auth type the method returns early and the label keeps
		            // whatever text it had.
		            default:

		                return ret;
		        }

		        lblNickname.Text = nickname + "さんが" + method + "で" + "ログイン中";
		    } else {
		        lblNickname.Text = nickname + "さんが" + "ログイン中";
		    }

		    ret = 0;

		    return ret;
		}
		/// <summary>
		/// Refetches the current file list, skipping root and virtual folders, which are not loaded
		/// through asyncFileList. For those folders it returns 0 and does nothing.
		/// </summary>
		public unsafe int reloadFileList()
		{
		    int ret = 0;

		    if (GlobalFunctions.isRootFolder(m_p_cFileListFileData) || GlobalFunctions.isVirtualFolder(m_p_cFileListFileData)) {
		    } else {
		        // The second argument passed is false; a nonzero result from asyncFileList is
		        // handed straight back to the caller.
		        ret = asyncFileList(m_p_cFileListFileData, false);
		        if (0 != ret) {
		            return ret;
		        }

		        ret = 0;
		    }

		    return ret;
		}
		/// <summary>
		/// Marks every item in the list view as selected and returns 0; an empty list leaves
		/// nothing to select.
		/// </summary>
		public int allSelectedFileList(VELRINIXListView lvFileList)
		{
		    int i;
		    int ret = 0;

		    i = 0;

		    for (i = 0; lvFileList.Items.Count > i; i++) {
		        lvFileList.Items[i].Selected = true;
		    }

		    ret = 0;

		    return ret;
		}
		/// <summary>
		/// Decides whether the given tree nodes or list items may be moved into the target folder,
		/// and returns false when a blocking case is found. Each item is tested against four rules
		/// in order: the target path contains the item's path, a slice of the item's path equals
		/// the target's hash, the item or the target has kind '5' without being type 'd' and lies
		/// under a different user folder, or the login's storage area is not the security space and
		/// the item has kind '3'. Items that match none of these set errorOnline.
		/// </summary>
		public unsafe bool checkMovable(object[] items, FileData* p_cToFileData, int iCheckMode)
		{
		    int i;
		    bool exist;
		    string fileName;
		    string toFileName;
		    string convertedLeft;
		    bool ret;
		    char ifReadOnly;
		    char ifValid;
		    bool errorOnline;
		    Regex regexUserFolder;
		    Match matchUserFolder;
		    string userFolder;
		    string toUserFolder;

		    // A null item array or a null target record gives false, the same result as a blocked
		    // move.
		    if (null == items) {
		        return false;
		    }

		    if (null == p_cToFileData) {
		        return false;
		    }

		    ret = false;

		    i = 0;
		    fileName = null;
		    toFileName = null;
		    convertedLeft = null;
		    regexUserFolder = null;
		    matchUserFolder = null;
		    ifReadOnly = '\0';
		    ifValid = '\0';
		    userFolder = null;
		    toUserFolder = null;
		    exist = false;
		    errorOnline = false;
		    toFileName = new string(GlobalFunctions.getFilePath(p_cToFileData));
		    // The pattern takes the first "//" and the next two path segments, so
		    // "//host/user/docs/a.txt" gives "//host/user". A target path without that shape
		    // leaves toUserFolder null.
		    regexUserFolder = new Regex("//[^/]+/[^/]+");
		    matchUserFolder = regexUserFolder.Match(toFileName);

		    if (matchUserFolder.Success) {
		        toUserFolder = matchUserFolder.Value;
		    }

		    for (i = 0; (items.Length) > i; i++) {
		        if (typeof(VELRINIXTreeNode) == items[i].GetType()) {
		            fileName = new string(GlobalFunctions.getFilePath(((VELRINIXTreeNode)items[i]).getFileData()));
		            ifReadOnly = GlobalFunctions.getFileType(((VELRINIXTreeNode)items[i]).getFileData());
		            ifValid = GlobalFunctions.getFileKind(((VELRINIXTreeNode)items[i]).getFileData());
		        } else if (typeof(VELRINIXListViewItem) == items[i].GetType()) {
		            fileName = new string(GlobalFunctions.getFilePath(((VELRINIXListViewItem)items[i]).getFileData()));
		            ifReadOnly = GlobalFunctions.getFileType(((VELRINIXListViewItem)items[i]).getFileData());
		            ifValid = GlobalFunctions.getFileKind(((VELRINIXListViewItem)items[i]).getFileData());
		        }
		        // The slice is 32 characters long and starts 65 characters before the end of the
		        // path. For a path of length 70 it covers indexes 5 to 36; shorter paths compare
		        // as an empty string.
		        if (32 + 1 + 32 <= fileName.Length) {
		            convertedLeft = fileName.Substring(fileName.Length - 32 - 1 - 32, 32);
		        } else {
		            convertedLeft = "";
		        }
		        // A plain substring test: source "/a/b" is found in the target "/a/b/c", so
		        // dropping a folder into itself or into one of its descendants is flagged.
		        if (0 <= toFileName.IndexOf(fileName)) {
		            exist = true;
		            if (1 == iCheckMode) {
		                break;
		            }
		        } else if (0 == string.Compare(new string(GlobalFunctions.getFileHash(p_cToFileData)), convertedLeft)) {
		            exist = true;
		            if (1 == iCheckMode) {
		                break;
		            }
		        } else if (((ifReadOnly != 'd') && ('5' == ifValid)) || ((GlobalFunctions.getFileType(p_cToFileData) != 'd') && ('5' == GlobalFunctions.getFileKind(p_cToFileData)))) {
		            matchUserFolder = regexUserFolder.Match(fileName);
		            if (matchUserFolder.Success) {
		                userFolder = matchUserFolder.Value;
		            }

		            // string.Compare treats two null values as equal, so if neither path matches
		            // the pattern nothing is flagged.
		            if (0 != string.Compare(userFolder, toUserFolder)) {
		                exist = true;

		                if (1 == iCheckMode) {
		                    break;
		                }
		            }
		        } else if ((VELRINIXStorageAreaType.SECURITY_SPACE != GlobalFunctions.getStorageAreaType(m_p_cLoginData)) && ('3' == ifValid)) {
		            exist = true;

		            if (1 == iCheckMode) {
		                break;
		            }
		        } else {
		            errorOnline = true;
		        }
		    }

		    // Mode 1 rejects as soon as any item is flagged, which is why each branch breaks
		    // early. Mode 2 rejects only when something is flagged and no item reached the final
		    // else branch. Any other mode value always returns true.
		    if ((1 == iCheckMode) && exist) {
		        ret = false;
		    } else if ((2 == iCheckMode) && exist  && ! errorOnline) {
		        ret = false;
		    } else {
		        ret = true;
		    }

		    return ret;
		}
		/// <summary>
		/// Copy check in the same form as checkMovable, with only the containment rule: items whose
		/// path is a prefix inside the target path are flagged, and all other items set
		/// errorOnline. The iCheckMode results are the same as in checkMovable.
		/// </summary>
		public unsafe bool checkCopyable(object[] items, FileData* p_cToFileData, int iCheckMode)
		{
		    int i;
		    bool ret;
		    string fileName;
		    bool exist;
		    bool errorOnline;
		    string toFileName;

		    if (null == items) {
		        return false;
		    }

		    if (null == p_cToFileData) {
		        return false;
		    }

		    ret = false;

		    i = 0;
		    fileName = null;
		    toFileName = null;
		    exist = false;
		    errorOnline = false;

		    for (i = 0; (items.Length) > i; i++) {
		        if (typeof(VELRINIXTreeNode) == items[i].GetType()) {
		            // The trailing "/" limits the match to real descendants: "/a/b/" is found in
		            // "/a/b/c" but not in "/a/bc". It is also not found in the target "/a/b"
		            // itself, so copying into the folder the item lives in is allowed.
		            fileName = new string(GlobalFunctions.getFilePath(((VELRINIXTreeNode)items[i]).getFileData())) + "/";
		        } else if (typeof(VELRINIXListViewItem) == items[i].GetType()) {
		            fileName = new string(GlobalFunctions.getFilePath(((VELRINIXListViewItem)items[i]).getFileData())) + "/";
		        }

		        // The target path does not change inside the loop, so rebuilding it on each pass
		        // gives the same string every time.
		        toFileName = new string(GlobalFunctions.getFilePath(p_cToFileData));

		        if (0 <= toFileName.IndexOf(fileName)) {
		            exist = true;
		            if (1 == iCheckMode) {
		                break;
		            }
		        } else {
		            errorOnline = true;
		        }
		    }

		    // For example, in mode 2 with two items, one inside the target and one elsewhere, the
		    // second sets errorOnline and the copy is allowed. In mode 1 the same two items are
		    // rejected.
		    if ((1 == iCheckMode) && exist) {
		        ret = false;
		    } else if ((2 == iCheckMode) && exist && !errorOnline) {
		        ret = false;
		    } else {
		        ret = true;
		    }

		    return ret;
		}
		/// <summary>
		/// Records treeNode as the pending copy source. It sets the source control to 1, keeps the
		/// parent's file data for the later paste, stores a clone of the node as the single-element
		/// source list and tells GlobalFunctions to refresh the paste state. A null node changes
		/// nothing, and the method still returns 0.
		/// </summary>
		public unsafe int copyInOnlineStorage(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
		{
		    int ret = 0;

		    if (null != treeNode) {
		        m_iSourceControl = 1;

		        // A node with no parent, or whose parent has no file data, clears the stored
		        // parent record, so a stale parent from an earlier copy is never reused.
		        if (null != treeNode.Parent && null != ((VELRINIXTreeNode)treeNode.Parent).getFileData()) {
		            GlobalFunctions.copyFileData(m_p_cSourceParentFileData, ((VELRINIXTreeNode)treeNode.Parent).getFileData());
		        } else {
		            GlobalFunctions.clearFileData(m_p_cSourceParentFileData);
		        }

		        m_iSourceType = SOURCETYPE_COPY;

		        // The previous source list is released before the field is replaced, so the old
		        // entries are handed to releaseSourceFileList and not just dropped.
		        releaseSourceFileList();
		        m_a_oSourceFileList = new object[1];
		        // After cloning, the original node's file data is set on the clone, so the
		        // clipboard entry points to the same record as the node in the tree.
		        m_a_oSourceFileList[0] = treeNode.Clone();
		        ((VELRINIXTreeNode)m_a_oSourceFileList[0]).setFileData(treeNode.getFileData());

		        // The paste state is refreshed last, after the source type and the list are both
		        // in place, so the refresh sees the new clipboard state.
		        GlobalFunctions.refreshPasteState();
		    }

		    ret = 0;

		    return ret;
		}
		/// <summary>
		/// Same steps as copyInOnlineStorage, but SOURCETYPE_CUT marks the entry as a cut.
		/// </summary>
		public unsafe int cutInOnlineStorage(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
		{
		    // Returns 0 in every case, including a null treeNode, which leaves the clipboard
		    // fields untouched.
		    int ret = 0;

		    if (null != treeNode) {
		        m_iSourceControl = 1;

		        // A parent without file data is treated like a missing parent, and the stored
		        // record is cleared.
		        if (null != treeNode.Parent && null != ((VELRINIXTreeNode)treeNode.Parent).getFileData()) {
		            GlobalFunctions.copyFileData(m_p_cSourceParentFileData, ((VELRINIXTreeNode)treeNode.Parent).getFileData());
		        } else {
		            GlobalFunctions.clearFileData(m_p_cSourceParentFileData);
		        }

		        m_iSourceType = SOURCETYPE_CUT;

		        // Releasing the old list first keeps only one source entry at a time, so a cut
		        // replaces any earlier copy or cut.
		        releaseSourceFileList();
		        m_a_oSourceFileList = new object[1];
		        m_a_oSourceFileList[0] = treeNode.Clone();
		        ((VELRINIXTreeNode)m_a_oSourceFileList[0]).setFileData(treeNode.getFileData());

		        GlobalFunctions.refreshPasteState();
		    }

		    ret = 0;

		    return ret;
		}
		/// <summary>
		/// Same steps as copyInOnlineStorage, but TARGET_TREE_VIEW marks the source as the
		/// security-space tree.
		/// </summary>
		public unsafe int copyInSecuritySpace(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
		{
		    // As in the other two clipboard methods, the treeView argument is not read, and the
		    // result is always 0.
		    int ret = 0;

		    if (null != treeNode) {
		        m_iSourceControl = TARGET_TREE_VIEW;

		        if (null != treeNode.Parent && null != ((VELRINIXTreeNode)treeNode.Parent).getFileData()) {
		            GlobalFunctions.copyFileData(m_p_cSourceParentFileData, ((VELRINIXTreeNode)treeNode.Parent).getFileData());
		        } else {
		            GlobalFunctions.clearFileData(m_p_cSourceParentFileData);
		        }

		        // This records a copy, not a cut; only the source control value sets it apart from
		        // copyInOnlineStorage.
		        m_iSourceType = SOURCETYPE_COPY;

		        releaseSourceFileList();
		        m_a_oSourceFileList = new object[1];
		        m_a_oSourceFileList[0] = treeNode.Clone();
		        ((VELRINIXTreeNode)m_a_oSourceFileList[0]).setFileData(treeNode.getFileData());

		        // The paste-state refresh runs after all clipboard fields are set, as in the
		        // online-storage variants.
		        GlobalFunctions.refreshPasteState();
		    }

		    ret = 0;

		    return ret;
		}
	}
}
