using System;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>Which folders of a listing a folder-selection tree shows.</summary>
    public unsafe delegate bool NativeFolderFilter(FileData* p_cFileData);

    /// <summary>
    /// The folder-list workers of the folder-selection trees: a folder listing of the service
    /// becomes a FileList, and the FileList becomes child nodes.
    /// </summary>
    internal static unsafe class NativeFolderTree
    {
        /// <summary>
        /// Lists the folders under strParentFileId (the security space when bSecurity). A failed
        /// request throws Exception("9003") (Exception("1299") for a terminal the service no longer
        /// trusts), an invalid session Exception("9006"), as the workers' completion handlers read them.
        /// </summary>
        public static FileList* GetFolders(string strParentFileId, string strSessionId, string strTerminalAuthId, bool bSecurity)
        {
            CRequestResult rr;
            if (bSecurity)
            {
                CInterfaceGetSecurityFileFolderList cRequest = new CInterfaceGetSecurityFileFolderList();
                cRequest.ParentFileId = strParentFileId;
                cRequest.SessionId = strSessionId;
                cRequest.TerminalAuthId = strTerminalAuthId;
                cRequest.Kind = Kind.Folder;
                rr = cRequest.SyncRequest();
            }
            else
            {
                CInterfaceGetFileFolderList cRequest = new CInterfaceGetFileFolderList();
                cRequest.ParentFileId = strParentFileId;
                cRequest.SessionId = strSessionId;
                cRequest.TerminalAuthId = strTerminalAuthId;
                cRequest.Kind = Kind.Folder;
                rr = cRequest.SyncRequest();
            }
            if (rr.RequestStatus != RequestStatus.Success) throw new Exception(Bratadex.VELRINIXThread.CRequestResultCode.Failed(rr, 9003).ToString());
            if (rr.ResponseStatusCode == 401) throw new Exception("9006");
            if (rr.ResponseStatusCode != 200 || rr.XmlData == null) throw new Exception("9003");
            return bSecurity ? NativeDataFill.FileList_fromResponse(rr.XmlData as CSecurityFileFolderListRoot)
                             : NativeDataFill.FileList_fromResponse(rr.XmlData as CFileFolderListRoot, Bratadex.VELRINIX.CParam.m_p_cLoginData);
        }

        /// <summary>GetFolders for the folder of the node, with the session of the logged-in user.</summary>
        public static FileList* GetFolders(FileData* p_cParentFileData, bool bSecurity)
        {
            return GetFolders((p_cParentFileData == null) ? null : NativeMemory.OrNullString(Module1.getFileId(p_cParentFileData)),
                new string(Module1.getSessionId(Bratadex.VELRINIX.CParam.m_p_cLoginData)),
                new string(Module1.getTerminalAuthId(Bratadex.VELRINIX.CParam.m_p_cConnectSettings)), bSecurity);
        }

        /// <summary>
        /// Replaces the node's "..." placeholder by one child per folder of the list that the
        /// filter allows (each child keeps a copy of its entry), then frees the list.
        /// </summary>
        public static void AddFolderNodes(VELRINIXTreeNode treeNode, FileList* p_cFileList, NativeFolderFilter isAllowed)
        {
            treeNode.Nodes.Clear();
            treeNode.setChildDummyFlg(false);
            for (int i = 0; i < Module1.FileList_getCount(p_cFileList); i++)
            {
                FileData* p_cFileData = Module1.FileList_getFileData(p_cFileList, i);
                if ('1' != Module1.iDispFlg(p_cFileData) || !isAllowed(p_cFileData)) continue;
                VELRINIXTreeNode node = new VELRINIXTreeNode();
                node.Text = new string(Module1.getFileName(p_cFileData));
                node.ToolTipText = node.Text;
                node.ImageKey = "dir";
                node.SelectedImageKey = node.ImageKey;
                node.setFileData(p_cFileData);
                node.Nodes.Add("...");
                node.setChildDummyFlg(true);
                treeNode.Nodes.Add(node);
            }
            Module1.FileList_free(p_cFileList, 1u);
        }
    }
}
