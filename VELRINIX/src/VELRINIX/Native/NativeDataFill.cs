/*
 * Converts parsed service replies into native structs allocated through NativeMemory. Every
 * FileData, including each list entry, is built by NewFileData, every LoginData by NewLoginData,
 * and every byte payload is copied into a NativeMemory.Alloc block by CopyBytes. The list builders
 * add folders before files. Fields that a reply kind does not carry are filled with null, 0 or
 * false. Module1's two update methods send a synchronous file-info request and turn the reply into
 * a fresh FileData. replaceFileData then copies that FileData over an existing entry, keeps the
 * entry's Parent pointer and frees the fresh block.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// Fills the native structs from the service's parsed replies: FileData/FileList from the
    /// folder-list, search, file-info and security lists, LoginData from the login and user-info
    /// replies, PageList from the preview reply, BinaryData from a downloaded body. Everything
    /// returned is owned by the caller and freed with the matching X(p, 1).
    /// </summary>
    public static unsafe class NativeDataFill
    {
        #region FileData / FileList

        /// <summary>The one place a FileData is written from reply values.</summary>
        static FileData* NewFileData(string accountId, string fileId, string filePath, string fileIdPath, string filePathWithNickname,
            string fileType, string parentFileType, string storageSubFolder, string storageFolder, string name,
            string saveTime, string modifiedTime, long fileSize, string extension, string thumbUrl, string previewUrl,
            string nickname, string loginId, int shareStatus, int attachment, int exclusion, int viewOnly,
            string autoDelete, string filePlacementLimit, int officeSupportFile, int previewSupportFile,
            int autoDeletePropriety, string autoDeleteDate, string autoDeleteState, bool bFolder)
        {
            // Each string field is written through NativeMemory.Set with a size constant (ID,
            // PATH, NAME or DATE) chosen per field; single-letter codes are turned into chars
            // through NativeMemory.Code.
            FileData* p = NativeMemory.New<FileData>();
            NativeMemory.Set(p->AccountId, NativeMemory.ID, accountId);
            // RootAccountId starts equal to AccountId; nothing in this builder gives it a separate
            // value.
            NativeMemory.Set(p->RootAccountId, NativeMemory.ID, accountId);
            NativeMemory.Set(p->FileId, NativeMemory.ID, fileId);
            // 復元・世代の元ファイル（セキュリティスペースの一覧ではバックアップ領域のそのファイル）
            NativeMemory.Set(p->FromFileId, NativeMemory.ID, fileId);
            // FromFilePath mirrors FilePath in the same way FromFileId mirrors FileId, so an entry
            // built here names itself as its own origin.
            NativeMemory.Set(p->FromFilePath, NativeMemory.PATH, filePath);
            NativeMemory.Set(p->FilePath, NativeMemory.PATH, filePath);
            NativeMemory.Set(p->FileIdPath, NativeMemory.PATH, fileIdPath);
            // Only the security-space builders supply FilePathWithNickname; the user's own
            // listings pass null here.
            NativeMemory.Set(p->FilePathWithNickname, NativeMemory.PATH, filePathWithNickname);
            // The reply's code strings are stored as single chars directly in the struct rather
            // than as string buffers.
            p->FileType = NativeMemory.Code(fileType);
            p->ParentFileType = NativeMemory.Code(parentFileType);
            p->StorageSubFolder = NativeMemory.Code(storageSubFolder);
            p->StorageFolder = NativeMemory.Code(storageFolder);
            NativeMemory.Set(p->Name, NativeMemory.NAME, name);
            NativeMemory.Set(p->SaveTime, NativeMemory.DATE, saveTime);
            NativeMemory.Set(p->ModifiedTime, NativeMemory.DATE, modifiedTime);
            // The size arrives already as a long: the list builders cast it, and the file-info
            // builders parse it with NativeMemory.ToLong.
            p->FileSize = fileSize;
            NativeMemory.Set(p->Extension, NativeMemory.DATE, extension);
            NativeMemory.Set(p->ThumbUrl, NativeMemory.PATH, thumbUrl);
            NativeMemory.Set(p->PreviewUrl, NativeMemory.PATH, previewUrl);
            NativeMemory.Set(p->Nickname, NativeMemory.NAME, nickname);
            NativeMemory.Set(p->LoginId, NativeMemory.NAME, loginId);
            p->ShareStatus = shareStatus;
            p->Attachment = attachment;
            p->Exclusion = exclusion;
            p->ViewOnly = viewOnly;
            // Only the exact string "1" turns these flags on; null, "0" or any other text leaves
            // them false.
            p->AutoDelete = autoDelete == "1";
            p->FilePlacementLimit = filePlacementLimit == "1";
            p->OfficeSupportFile = officeSupportFile;
            p->PreviewSupportFile = previewSupportFile;
            p->AutoDeletePropriety = autoDeletePropriety;
            NativeMemory.Set(p->AutoDeleteDate, NativeMemory.DATE, autoDeleteDate);
            p->AutoDeleteState = NativeMemory.Code(autoDeleteState);
            // FolderFlg is kept as the character '1' or '0', not as a bool;
            // VELRINIXNative.FileData_getFolderFlg hands it out in that form.
            p->FolderFlg = bFolder ? '1' : '0';
            return p;
        }

        /// <summary>
        /// Supplies the account id for entries in the user's own space; a null login gives null,
        /// which NewFileData then writes into AccountId and RootAccountId.
        /// </summary>
        static string Account(LoginData* pLogin)
        {
            return pLogin == null ? null : new string(pLogin->AccountId);
        }

        /// <summary>A folder listing: its folders first, then its files.</summary>
        public static FileList* FileList_fromResponse(CFileFolderListRoot r, LoginData* pLogin)
        {
            // The list is allocated before any check, so a null reply or a reply with no sections
            // still returns an empty list to free rather than null.
            FileList* pList = NativeMemory.New<FileList>();
            string a = Account(pLogin);
            // Folders go in before files, so the lower indexes of m_cItems hold the folders;
            // folder entries get null or 0 for modified time, size, extension and preview URL.
            if (r != null && r.Folders != null && r.Folders.Folder != null)
            {
                foreach (CFileFolderListFolder f in r.Folders.Folder)
                {
                    // For folders, Attachment, Exclusion and the office and preview support values
                    // are passed as 0.
                    pList->m_cItems.Add(NewFileData(a, f.FileId, f.FilePath, f.FileIdPath, null, f.FileType, f.ParentFileType, f.StorageSubFolder,
                        f.StorageFolder, f.FolderName, f.SaveTime, null, 0, null, f.ThumbUrl, null, null, null, f.ShareStatus, 0, 0,
                        f.ViewOnly, f.AutoDelete, f.FilePlacementLimit, 0, 0, f.AutoDeletePropriety, f.AutoDeleteDate, f.AutoDeleteState, true));
                }
            }
            if (r != null && r.Files != null && r.Files.File != null)
            {
                foreach (CFileFolderListFile f in r.Files.File)
                {
                    // For files, FileSize is cast to long; nickname and login id stay null because
                    // these are the user's own files.
                    pList->m_cItems.Add(NewFileData(a, f.FileId, f.FilePath, f.FileIdPath, null, f.FileType, f.ParentFileType, f.StorageSubFolder,
                        f.StorageFolder, f.FileName, f.SaveTime, f.ModifiedTime, (long)f.FileSize, f.Extension, f.ThumbUrl, f.PreviewUrl, null, null,
                        f.ShareStatus, f.Attachment, f.Exclusion, f.ViewOnly, f.AutoDelete, f.FilePlacementLimit, f.OfficeSupportFile,
                        f.PreviewSupportFile, f.AutoDeletePropriety, f.AutoDeleteDate, f.AutoDeleteState, false));
                }
            }
            return pList;
        }

        /// <summary>A search result: its folders first, then its files.</summary>
        public static FileList* FileList_fromResponse(CFileSearchRoot r, LoginData* pLogin)
        {
            // The layout matches the folder listing; the one difference is that folder entries
            // pass f.Attachment instead of 0.
            FileList* pList = NativeMemory.New<FileList>();
            string a = Account(pLogin);
            if (r != null && r.Folders != null && r.Folders.Folder != null)
            {
                foreach (CFileSearchFolder f in r.Folders.Folder)
                {
                    pList->m_cItems.Add(NewFileData(a, f.FileId, f.FilePath, f.FileIdPath, null, f.FileType, f.ParentFileType, f.StorageSubFolder,
                        f.StorageFolder, f.FolderName, f.SaveTime, null, 0, null, f.ThumbUrl, null, null, null, f.ShareStatus, f.Attachment, 0,
                        f.ViewOnly, f.AutoDelete, f.FilePlacementLimit, 0, 0, f.AutoDeletePropriety, f.AutoDeleteDate, f.AutoDeleteState, true));
                }
            }
            if (r != null && r.Files != null && r.Files.File != null)
            {
                foreach (CFileSearchFile f in r.Files.File)
                {
                    pList->m_cItems.Add(NewFileData(a, f.FileId, f.FilePath, f.FileIdPath, null, f.FileType, f.ParentFileType, f.StorageSubFolder,
                        f.StorageFolder, f.FileName, f.SaveTime, f.ModifiedTime, (long)f.FileSize, f.Extension, f.ThumbUrl, f.PreviewUrl, null, null,
                        f.ShareStatus, f.Attachment, f.Exclusion, f.ViewOnly, f.AutoDelete, f.FilePlacementLimit, f.OfficeSupportFile,
                        f.PreviewSupportFile, f.AutoDeletePropriety, f.AutoDeleteDate, f.AutoDeleteState, false));
                }
            }
            return pList;
        }

        /// <summary>A security-space listing; each entry carries its owner's account, nickname and login id.</summary>
        public static FileList* FileList_fromResponse(CSecurityFileFolderListRoot r)
        {
            // No login is taken here: each item's own AccountId fills both AccountId and
            // RootAccountId, so one list can mix several owners.
            FileList* pList = NativeMemory.New<FileList>();
            if (r != null && r.Folders != null && r.Folders.Folder != null)
            {
                foreach (CSecurityFileFolderListFolder f in r.Folders.Folder)
                {
                    // Folders pass their Nickname and LoginId; ViewOnly and Attachment are 0, and
                    // FilePlacementLimit is null and therefore false.
                    pList->m_cItems.Add(NewFileData(f.AccountId, f.FileId, f.FilePath, f.FileIdPath, f.FilePathWithNickname, f.FileType,
                        f.ParentFileType, f.StorageSubFolder, f.StorageFolder, f.FolderName, f.SaveTime, null, 0, null, f.ThumbUrl, null,
                        f.Nickname, f.LoginId, f.ShareStatus, 0, 0, 0, f.AutoDelete, null, 0, 0, f.AutoDeletePropriety, f.AutoDeleteDate,
                        f.AutoDeleteState, true));
                }
            }
            if (r != null && r.Files != null && r.Files.File != null)
            {
                foreach (CSecurityFileFolderListFile f in r.Files.File)
                {
                    // Unlike the folders, files pass null for nickname and login id, but they keep
                    // Exclusion and the office and preview support values.
                    pList->m_cItems.Add(NewFileData(f.AccountId, f.FileId, f.FilePath, f.FileIdPath, f.FilePathWithNickname, f.FileType,
                        f.ParentFileType, f.StorageSubFolder, f.StorageFolder, f.FileName, f.SaveTime, f.ModifiedTime, (long)f.FileSize,
                        f.Extension, f.ThumbUrl, f.PreviewUrl, null, null, f.ShareStatus, 0, f.Exclusion, 0, f.AutoDelete, null,
                        f.OfficeSupportFile, f.PreviewSupportFile, f.AutoDeletePropriety, f.AutoDeleteDate, f.AutoDeleteState, false));
                }
            }
            return pList;
        }

        /// <summary>One file or folder from the file-info reply (null when the reply has none).</summary>
        public static FileData* FileData_fromResponse(CFileInfoRoot r, LoginData* pLogin)
        {
            // A missing reply or file element yields null, which replaceFileData treats as a
            // failed re-read.
            if (r == null || r.File == null) return null;
            CFileInfoFile f = r.File;
            // This reply carries its numbers as strings, so each goes through NativeMemory.ToLong
            // or ToInt; the folder flag is true only for the string "1".
            return NewFileData(Account(pLogin), f.FileId, f.FilePath, f.FileIdPath, null, f.FileType, f.ParentFileType, f.StorageSubFolder,
                f.StorageFolder, f.FileName, f.SaveTime, f.ModifiedTime, NativeMemory.ToLong(f.FileSize), f.Extension, f.ThumbUrl,
                f.PreviewUrl, null, null, NativeMemory.ToInt(f.ShareStatus), NativeMemory.ToInt(f.Attachment), NativeMemory.ToInt(f.Exclusion),
                NativeMemory.ToInt(f.ViewOnly), f.AutoDelete, f.FilePlacementLimit, NativeMemory.ToInt(f.OfficeSupportFile),
                NativeMemory.ToInt(f.PreviewSupportFile), NativeMemory.ToInt(f.AutoDeletePropriety), f.AutoDeleteDate, f.AutoDeleteState,
                f.FolderFlg == "1");
        }

        /// <summary>One security-backup file from its file-info reply (null when the reply has none).</summary>
        public static FileData* FileData_fromResponse(CSecuritybackupFileInfoRoot r)
        {
            // As with the normal file-info reply, a missing reply or file element gives null.
            if (r == null || r.File == null) return null;
            CSecuritybackupFileInfoFile f = r.File;
            // AccountId and FilePathWithNickname come from the reply; Attachment, ViewOnly and
            // FilePlacementLimit are fixed at 0 or null.
            return NewFileData(f.AccountId, f.FileId, f.FilePath, f.FileIdPath, f.FilePathWithNickname, f.FileType, f.ParentFileType,
                f.StorageSubFolder, f.StorageFolder, f.FileName, f.SaveTime, f.ModifiedTime, NativeMemory.ToLong(f.FileSize), f.Extension,
                f.ThumbUrl, f.PreviewUrl, null, null, NativeMemory.ToInt(f.ShareStatus), 0, NativeMemory.ToInt(f.Exclusion), 0, f.AutoDelete,
                null, NativeMemory.ToInt(f.OfficeSupportFile), NativeMemory.ToInt(f.PreviewSupportFile),
                NativeMemory.ToInt(f.AutoDeletePropriety), f.AutoDeleteDate, f.AutoDeleteState, f.FolderFlg == "1");
        }

        #endregion

        #region LoginData

        static LoginData* NewLoginData(string accountId, string loginId, string nickname, string email, int registration,
            int authority, int plan, int officeLicense, int securityFolderAccess, string oemCode, string serviceIdentifier,
            string sessionId)
        {
            // Only the LoggedIn flag is derived from the session; every other field is copied from
            // the reply or from a code computed out of it.
            LoginData* p = NativeMemory.New<LoginData>();
            NativeMemory.Set(p->AccountId, NativeMemory.ID, accountId);
            NativeMemory.Set(p->RootAccountId, NativeMemory.ID, accountId);
            NativeMemory.Set(p->LoginId, NativeMemory.NAME, loginId);
            // The id typed at the login portal; the main screen's closing checks that one was given.
            NativeMemory.Set(p->WebClientLoginPortalId, NativeMemory.ID, loginId);
            NativeMemory.Set(p->Nickname, NativeMemory.NAME, nickname);
            NativeMemory.Set(p->Email, NativeMemory.NAME, email);
            NativeMemory.Set(p->OemCode, NativeMemory.ID, oemCode);
            NativeMemory.Set(p->ServiceIdentifier, NativeMemory.ID, serviceIdentifier);
            NativeMemory.Set(p->SessionId, NativeMemory.NAME, sessionId);
            p->Registration = registration;
            // Authority is stored as a digit char: authority 2 gives '0' + 2 = '2'; only values 0
            // to 9 map onto a digit.
            p->Authority = (char)('0' + authority);
            p->Plan = plan;
            p->OfficeLicense = officeLicense;
            p->SecurityFolderAccess = securityFolderAccess;
            // ServiceStatus is '1' only when registration equals 1; any other registration value
            // gives '0'.
            p->ServiceStatus = registration == 1 ? '1' : '0';
            // A null or empty session id leaves LoggedIn false, and isAuthLogin and
            // isLoginSucceeded later read exactly this flag.
            p->LoggedIn = !string.IsNullOrEmpty(sessionId);
            return p;
        }

        /// <summary>The user from the user-info reply, with the session the login gave.</summary>
        public static LoginData* LoginData_fromResponse(CUserInfo r, string strSessionId)
        {
            // A null reply gives null rather than an empty LoginData.
            if (r == null) return null;
            return NewLoginData(r.AccountId, r.LoginId, r.Nickname, r.Email, r.Registration, r.Authority, r.Plan, r.OfficeLicense,
                r.SecurityFolderAccess, r.OemEnterpriseCode, r.ServiceIdentifier, strSessionId);
        }

        /// <summary>The user from the (image-auth) login reply, with the session the login gave.</summary>
        public static LoginData* LoginData_fromResponse(CImageAuthLogin r, string strSessionId)
        {
            if (r == null) return null;
            return NewLoginData(r.AccountId, r.LoginId, r.Nickname, r.Email, r.Registration, r.Authority, r.Plan, r.OfficeLicense,
                r.SecurityFolderAccess, r.OemEnterpriseCode, r.ServiceIdentifier, strSessionId);
        }

        #endregion

        #region PageList / BinaryData

        /// <summary>The preview pages in page order; base64 pages are decoded.</summary>
        public static PageList* PageList_fromResponse(CPreviewDownloadRoot r)
        {
            // The list is allocated before the null checks, so a missing reply or page set returns
            // an empty list with NextPage left unset.
            PageList* pList = NativeMemory.New<PageList>();
            if (r == null || r.Pages == null || r.Pages.Page == null) return pList;
            pList->NextPage = r.NextPage;
            // A copy is sorted so the reply's own array keeps its order; pages are stored by
            // ascending PageNo, e.g. replies 3, 1, 2 become 1, 2, 3.
            List<CPreviewDownloadPage> lstPages = new List<CPreviewDownloadPage>(r.Pages.Page);
            lstPages.Sort((x, y) => x.PageNo.CompareTo(y.PageNo));
            foreach (CPreviewDownloadPage page in lstPages)
            {
                // A page without preview data still gets an entry, holding a zero-length block.
                byte[] abData = new byte[0];
                if (page.Preview != null && page.Preview.Data != null)
                {
                    // Base64 text is decoded, and any other text is stored as its UTF-8 bytes;
                    // malformed base64 makes Convert.FromBase64String throw a FormatException.
                    abData = page.Preview.Base64 ? Convert.FromBase64String(page.Preview.Data) : System.Text.Encoding.UTF8.GetBytes(page.Preview.Data);
                }
                PageData* pPage = NativeMemory.New<PageData>();
                pPage->PageNo = page.PageNo;
                // The managed array is copied into a native block that the page owns; m_nLength
                // records its size because the pointer carries none.
                pPage->m_pData = CopyBytes(abData);
                pPage->m_nLength = abData.Length;
                pList->m_cItems.Add(pPage);
            }
            return pList;
        }

        /// <summary>A downloaded body as an owned block.</summary>
        public static BinaryData* BinaryData_fromBody(IList<byte> lstBody)
        {
            // A null body is treated as empty, giving length 0 and a zero-byte block from
            // CopyBytes.
            byte[] abData = new byte[lstBody == null ? 0 : lstBody.Count];
            if (lstBody != null) lstBody.CopyTo(abData, 0);
            BinaryData* p = NativeMemory.New<BinaryData>();
            p->m_pHead = CopyBytes(abData);
            p->m_nLength = abData.Length;
            return p;
        }

        /// <summary>
        /// Allocates abData.Length bytes with NativeMemory.Alloc and copies the array in with
        /// Marshal.Copy; the returned block belongs to the caller.
        /// </summary>
        static byte* CopyBytes(byte[] abData)
        {
            byte* p = (byte*)NativeMemory.Alloc(abData.Length);
            System.Runtime.InteropServices.Marshal.Copy(abData, 0, (IntPtr)p, abData.Length);
            return p;
        }

        #endregion
    }

    public static unsafe partial class Module1
    {
        /// <summary>Re-reads one entry from the file-info reply; 0 on success, else -1 or the HTTP status.</summary>
        public static int updateBackupFileData(FileData* p, ConnectSettings* pConnect, ClientData* pClient, LoginData* pLogin, char* pSessionId, char* pFileId, int iMode)
        {
            // The request carries the session id, the file id and the connection's terminal auth
            // id, and it is sent synchronously.
            CInterfaceGetFileInfo cRequest = new CInterfaceGetFileInfo();
            cRequest.SessionId = new string(pSessionId);
            cRequest.FileId = new string(pFileId);
            cRequest.TerminalAuthId = new string(pConnect->TerminalAuthId);
            CRequestResult rr = cRequest.SyncRequest();
            // The reply is cast with as, so a reply of another type becomes null and
            // FileData_fromResponse returns null.
            return replaceFileData(p, rr, NativeDataFill.FileData_fromResponse(rr.XmlData as CFileInfoRoot, pLogin));
        }

        /// <summary>Re-reads one security-space entry from its file-info reply; 0 on success.</summary>
        public static int updateSecuritySpaceFileData(FileData* p, ConnectSettings* pConnect, ClientData* pClient, LoginData* pLogin, char* pSessionId, char* pFileId, int iMode)
        {
            CInterfaceGetSecuritybackupFileInfo cRequest = new CInterfaceGetSecuritybackupFileInfo();
            cRequest.SessionId = new string(pSessionId);
            cRequest.FileId = new string(pFileId);
            cRequest.TerminalAuthId = new string(pConnect->TerminalAuthId);
            CRequestResult rr = cRequest.SyncRequest();
            return replaceFileData(p, rr, NativeDataFill.FileData_fromResponse(rr.XmlData as CSecuritybackupFileInfoRoot));
        }

        /// <summary>Puts the re-read entry in place of p (p keeps its parent).</summary>
        static int replaceFileData(FileData* p, CRequestResult rr, FileData* pNew)
        {
            // A failed request gives -1; a request that succeeded but produced no entry gives its
            // HTTP status, except that 200 maps to -1 so that a non-zero result never means
            // success. For example, 404 returns 404.
            if (rr.RequestStatus != RequestStatus.Success) return -1;
            if (pNew == null) return rr.ResponseStatusCode == 200 ? -1 : rr.ResponseStatusCode;
            // The whole-struct copy below would overwrite p's Parent link, so that link is saved
            // first and restored afterwards.
            FileData* pParent = p->Parent;
            *p = *pNew;
            p->Parent = pParent;
            // After the copy, pNew's block is freed and the entry's values are held only by p.
            NativeMemory.Free(pNew);
            return 0;
        }
    }
}
