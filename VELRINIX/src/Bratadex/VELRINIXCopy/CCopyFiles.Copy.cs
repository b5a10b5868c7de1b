/*
 * Copies a list of files into a folder on the service from a BackgroundWorker (m_bw). SetParam
 * stores the native inputs. CopyFiles reads the names already in the target folder, then sends one
 * copy request per entry and counts successes and errors through its ref and list arguments. A
 * name clash pauses the worker in a handshake over shared fields: it sets m_bSetting and reports
 * progress with the clashing name. It then polls until m_bSetting is cleared elsewhere, and reads
 * m_bCancel, m_bSameOperation and m_cEachOverWrite to learn the answer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using FolderList = VELRINIX.VELRINIXFolderListForm;

namespace Bratadex.VELRINIXCopy
{
    public unsafe partial class CCopyFiles
    {
        /// <summary>
        /// 引き数をセーブする: the copy takes over the five pointers (DeleteSafeParam frees them)
        /// and the starting same-name choice.
        /// </summary>
        public void SetParam(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData, FileData* pToFolder, FileList* pItemFileList, char cOverWrite)
        {
            // Called first, so pointers from an earlier SetParam are released before they are
            // overwritten.
            DeleteSafeParam();
            this.m_pConnectSettings = pConnectSettings;
            this.m_pClientData = pClientData;
            this.m_pLoginData = pLoginData;
            this.m_pToFolder = pToFolder;
            this.m_pItemFileList = pItemFileList;
            this.m_cOverWrite = cOverWrite;
        }

        /// <summary>
        /// ファイルコピー: copies each entry of pItemFileList into pToFolder. For a name already
        /// there the dialog (OnProgressChanged) asks, unless "same operation" was chosen before:
        /// overwrite, another name, or no copy; a cancel ends the run. Returns 0, or the message
        /// id of the last failed copy, which is also added to lstError.
        /// </summary>
        private int CopyFiles(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData, FileData* pToFolder, FileList* pItemFileList,
                              char cOverWrite, [MarshalAs(UnmanagedType.U1)] bool bRetry, ref int nSuccessCount, ref int nOverWriteOrRenameSuccessCount,
                              List<int> lstError, ref bool bCopyDialog)
        {
            // RC holds the most recent failure code; it stays 0 if every request succeeds or
            // nothing is copied.
            int RC = 0;
            string strSessionId = new string(global::VELRINIX.Module1.getSessionId(pLoginData));
            string strTerminalAuthId = new string(global::VELRINIX.Module1.getTerminalAuthId(pConnectSettings));
            string strToId = new string(global::VELRINIX.Module1.getFileId(pToFolder));
            List<string> lstTargetNames = new List<string>();

            try
            {
                // The target's names are read once, before the loop, so clashes are judged against
                // that snapshot.
                foreach (FolderList.CFileEntry oTarget in FolderList.listFolderEntries(strSessionId, strTerminalAuthId, pLoginData, strToId))
                {
                    lstTargetNames.Add(oTarget.Name);
                }
            }
            catch (Exception ex)
            {
                // The exception message is parsed as the error code, and nothing is copied; a
                // non-numeric message makes Convert.ToInt32 throw out of CopyFiles.
                RC = Convert.ToInt32(ex.Message);
                lstError.Add(RC);
                return RC;
            }

            int nCount = global::VELRINIX.Module1.actn(pItemFileList);
            for (int i = 0; i < nCount; i++)
            {
                // Checked before each entry, so a cancel stops before the next request; entries
                // already copied stay copied.
                if (this.m_bw.CancellationPending || this.m_bCancel)
                {
                    break;
                }
                FolderList.CFileEntry oEntry = FolderList.makeFileEntry(global::VELRINIX.Module1.FileList_getFileData(pItemFileList, i));
                // List.Contains uses ordinal string equality, so the match is exact and
                // case-sensitive.
                bool bExists = lstTargetNames.Contains(oEntry.Name);
                int nExistsFlg = 0;
                if (bExists)
                {
                    // Once "same operation" is set, later clashes reuse m_cEachOverWrite without
                    // asking again.
                    if (!this.m_bSameOperation)
                    {
                        ClientPathParam oClientPath = new ClientPathParam();
                        oClientPath.SourceName = oEntry.Name;
                        oClientPath.DestinationPath = new string(global::VELRINIX.Module1.getFileName(pToFolder));
                        bCopyDialog = true;
                        this.m_bSetting = true;
                        // Hands the clashing name to the progress handler, which shows the choice.
                        this.m_bw.ReportProgress(0, oClientPath);
                        // Polls every 50 ms; if m_bSetting is never cleared, the worker waits
                        // forever.
                        while (this.m_bSetting)
                        {
                            Thread.Sleep(50);
                        }
                        bCopyDialog = false;
                        // A cancel in the dialog ends the whole run, not only this entry.
                        if (this.m_bCancel)
                        {
                            break;
                        }
                    }
                    // '0' skips the entry: no request is sent, and it counts as neither a success
                    // nor an error.
                    if ('0' == this.m_cEachOverWrite)
                    {
                        continue;
                    }
                    // Entries with no clash keep ExistsFlg 0.
                    nExistsFlg = FolderList.getExistsFlg(this.m_cEachOverWrite);
                }
                CInterfaceCopyFile oCopy = new CInterfaceCopyFile();
                oCopy.FileId = oEntry.FileId;
                oCopy.ToFolderId = strToId;
                oCopy.ExistsFlg = nExistsFlg;
                oCopy.SessionId = strSessionId;
                oCopy.TerminalAuthId = strTerminalAuthId;
                int nResult = FolderList.getRequestResultCode(oCopy.SyncRequest());
                if (0 == nResult)
                {
                    nSuccessCount++;
                    if (bExists)
                    {
                        // For example, A is new and succeeds, B clashes and is overwritten, and C
                        // fails with code X: this gives nSuccessCount 2,
                        // nOverWriteOrRenameSuccessCount 1, lstError [X], and a return of X.
                        nOverWriteOrRenameSuccessCount++;
                    }
                }
                else
                {
                    // A later failure replaces RC, while lstError keeps every failure code.
                    RC = nResult;
                    lstError.Add(nResult);
                }
            }
            return RC;
        }
    }
}
