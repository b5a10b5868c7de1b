using System;
using VELRINIX;

namespace Bratadex.FolderFileListData
{
    /// <summary>
    /// One file or folder of the storage service, as the native layer holds it (the field set that
    /// CFolderFileListData reads). Codes are single chars as the server sends them: FileType 'd' for
    /// the special folder kinds, StorageFolder '1'..'5' ... A FileData owns its parent copy.
    /// </summary>
    public unsafe struct FileData
    {
        public fixed char AccountId[NativeMemory.ID];
        public fixed char FileId[NativeMemory.ID];
        public fixed char FilePath[NativeMemory.PATH];
        public fixed char FileIdPath[NativeMemory.PATH];
        public fixed char FilePathWithNickname[NativeMemory.PATH];
        public char FileType;
        public char ParentFileType;
        public char StorageSubFolder;
        public char StorageFolder;
        public fixed char Name[NativeMemory.NAME];
        public fixed char SaveTime[NativeMemory.DATE];
        public fixed char ModifiedTime[NativeMemory.DATE];
        public long FileSize;
        public fixed char Extension[NativeMemory.DATE];
        public fixed char ThumbUrl[NativeMemory.PATH];
        public fixed char PreviewUrl[NativeMemory.PATH];
        public fixed char Nickname[NativeMemory.NAME];
        public fixed char LoginId[NativeMemory.NAME];
        public fixed char AutoDeleteDate[NativeMemory.DATE];
        public int ShareStatus;
        public int Attachment;
        public int Exclusion;
        public int ViewOnly;
        public char AutoDeleteState;
        public int OfficeSupportFile;
        public int PreviewSupportFile;
        public int AutoDeletePropriety;
        public bool FilePlacementLimit;
        public bool AutoDelete;
        public char FolderFlg;
        /// <summary>Owner (root) account of the file; security-space entries carry the owner's id.</summary>
        public fixed char RootAccountId[NativeMemory.ID];
        public fixed char FromFileId[NativeMemory.ID];
        public fixed char FromFilePath[NativeMemory.PATH];
        public fixed char ImagePath[NativeMemory.PATH];
        public int OfficeSaveType; public fixed char SaveDestFileId[NativeMemory.ID]; public fixed char SaveDestFilePath[NativeMemory.PATH]; // MS Office Online update: 0 save, 1 delete; the folder to save into (empty: where it is)
        /// <summary>Parent folder (owned copy) or null.</summary>
        public FileData* Parent;

        public char* acRootAccountID
        {
            get { fixed (char* p = RootAccountId) { return p; } }
        }
    }
}
