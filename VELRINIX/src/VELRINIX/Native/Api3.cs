using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

namespace Bratadex.VELRINIX
{
    /// <summary>Folder look-ups of the native layer that fill FileData/FileList from the service's replies.</summary>
    public static unsafe partial class Api3
    {
        /// <summary>
        /// Lists the folders under the security root into pFolderList (copies) and copies the
        /// login's own folder among them into pSelfFolder. 0 on success, -1 when the request
        /// fails, else the HTTP status.
        /// </summary>
        public static int getSelfFolders(ConnectSettings* pConnect, ClientData* pClient, LoginData* pLogin, FileData* pSecurityRoot,
            FileData* pSelfFolder, FileList* pFolderList, bool bFoldersOnly)
        {
            CInterfaceGetSecurityFileFolderList cRequest = new CInterfaceGetSecurityFileFolderList();
            cRequest.SessionId = new string(pLogin->SessionId);
            cRequest.TerminalAuthId = new string(pConnect->TerminalAuthId);
            cRequest.ParentFileId = (pSecurityRoot == null || pSecurityRoot->FileId[0] == '\0') ? null : new string(pSecurityRoot->FileId);
            CRequestResult rr = cRequest.SyncRequest();
            if (rr.RequestStatus != RequestStatus.Success) return -1;
            CSecurityFileFolderListRoot cRoot = rr.XmlData as CSecurityFileFolderListRoot;
            if (cRoot == null) return rr.ResponseStatusCode == 200 ? -1 : rr.ResponseStatusCode;

            FileList* pList = global::VELRINIX.NativeDataFill.FileList_fromResponse(cRoot);
            string strAccountId = new string(pLogin->AccountId);
            bool bSelfFound = false;
            for (int i = 0; i < pList->getCount(); i++)
            {
                FileData* pData = pList->getFileData(i);
                if (bFoldersOnly && pData->FolderFlg != '1') continue;
                global::VELRINIX.Module1.FileList_insert(pFolderList, pData);
                if (!bSelfFound && strAccountId == new string(pData->AccountId))
                {
                    global::VELRINIX.Module1.copyFileData(pSelfFolder, pData);
                    bSelfFound = true;
                }
            }
            global::VELRINIX.Module1.FileList_free(pList, 1u);
            return 0;
        }
    }
}
