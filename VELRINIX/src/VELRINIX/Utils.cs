/*
 * Turns server-side file paths under the //セキュリティフォルダ tree into client-side display paths and
 * file-ID paths, using a map from account ID to login ID. The map is filled in one of two ways:
 * CreateSelfAccountDictionary sets it directly, or CreateAccountDictionary starts a folder-list
 * request whose result handler rebuilds the map. That handler then raises AccountDictionaryCreated
 * with an AccountDictionaryEventArgs that describes either success or the error.
 * ComposeClientFilePath reads the map to put a user's login ID into 利用者フォルダ names, so it should
 * run after the map is filled; until then, lookups yield no login ID. Paths outside the security
 * tree pass through unchanged.
 */
namespace VELRINIX
{
    using Bratadex;
    using Bratadex.Http;
    using Bratadex.Http.VELRINIX;
    using Bratadex.Http.ResponseData;
    using Bratadex.Http.Thread;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;

    // Provides data for the account dictionary event of a ClientPath object.
    public class AccountDictionaryEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor sets these fields and read-write properties expose them. Nothing here
        /// validates them, so a handler sees exactly what the raiser passed.
        /// </summary>
        private string m_strSourceFile;
        private int m_nLine;
        private string m_strFuncSig;
        private int m_nResponseStatusCode;
        private int m_nXFBSErrorCode;
        /// <summary>
        /// RC is a numeric return code. GetSecurityFileFolderList_OnAsyncRequestResultRetrieved
        /// sets it to 0 on success, and to either a fixed nonzero constant or a
        /// VELRINIXData-derived code on each failure path.
        /// </summary>
        private int m_nRC;
        /// <summary>
        /// VELRINIX_NO_ERROR marks success and every other value marks a failure, so handlers
        /// should test this before reading ClientPath.AccountDictionary.
        /// </summary>
        private VELRINIXMessageCode m_enumVELRINIXMessageCode;

        // AccountDictionaryEventArgs constructor
        public AccountDictionaryEventArgs(string strSourceFile, int nLine, string strFuncSig, int nResponseStatusCode, int nXFBSErrorCode, int nRC, VELRINIXMessageCode enumVELRINIXMessageCode)
        {
            this.m_strSourceFile = strSourceFile;
            this.m_nLine = nLine;
            this.m_strFuncSig = strFuncSig;
            this.m_nResponseStatusCode = nResponseStatusCode;
            this.m_nXFBSErrorCode = nXFBSErrorCode;
            this.m_nRC = nRC;
            this.m_enumVELRINIXMessageCode = enumVELRINIXMessageCode;
        }

        /// <summary>
        /// SourceFile, Line and FuncSig identify where the event was raised. The handler in
        /// ClientPath fills them with fixed literals, not runtime values.
        /// </summary>
        public string SourceFile
        {
            get
            {
                return m_strSourceFile;
            }
            set
            {
                m_strSourceFile = value;
            }
        }

        public int Line
        {
            get
            {
                return m_nLine;
            }
            set
            {
                m_nLine = value;
            }
        }

        public string FuncSig
        {
            get
            {
                return m_strFuncSig;
            }
            set
            {
                m_strFuncSig = value;
            }
        }

        /// <summary>
        /// The HTTP status of the folder-list response, copied on every path. It can be 200
        /// alongside an error code when the response body or its folder list was missing.
        /// </summary>
        public int ResponseStatusCode
        {
            get
            {
                return m_nResponseStatusCode;
            }
            set
            {
                m_nResponseStatusCode = value;
            }
        }

        /// <summary>
        /// The partner error code that VELRINIXData.GetXFBSErrorCode reads from the response
        /// header. It is reported on every path, success included.
        /// </summary>
        public int XFBSErrorCode
        {
            get
            {
                return m_nXFBSErrorCode;
            }
            set
            {
                m_nXFBSErrorCode = value;
            }
        }

        public int RC
        {
            get
            {
                return m_nRC;
            }
            set
            {
                m_nRC = value;
            }
        }

        public VELRINIXMessageCode VELRINIXMessageCode
        {
            get
            {
                return m_enumVELRINIXMessageCode;
            }
            set
            {
                m_enumVELRINIXMessageCode = value;
            }
        }
    }

    // Provide functions to get the client side path from a server side path. 
    public class ClientPath
    {
        /// <summary>
        /// Handlers for AccountDictionaryCreated. The event is raised on both success and failure,
        /// so handlers must check VELRINIXMessageCode.
        /// </summary>
        private AccountDictionaryEventHandler m_e;
        /// <summary>
        /// One request object is reused by every CreateAccountDictionary call. Its result handler
        /// is attached once, in the constructor.
        /// </summary>
        private CInterfaceGetSecurityFileFolderList m_GetSecurityFileFolderList;
        /// <summary>
        /// Maps account ID to login ID. It is null until a dictionary is created or assigned, and
        /// ComposeClientFilePath treats null the same as a missing key.
        /// </summary>
        private Dictionary<string, string> m_dicAccount;

        // ClientPath constructor
        public ClientPath()
        {
            this.m_dicAccount = null;

            this.m_GetSecurityFileFolderList = new CInterfaceGetSecurityFileFolderList();
            // Subscribing before any request can be started means the result of the first
            // CreateAccountDictionary call reaches the handler.
            this.m_GetSecurityFileFolderList.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.GetSecurityFileFolderList_OnAsyncRequestResultRetrieved);
        }

        // Compose the client side path from a server side path.
        public string ComposeClientFilePath([MarshalAs(UnmanagedType.U2)] char cLoginDataAuthority, string strLoginDataLoginId, string strLoginDataAccountId, string strFileDataAccountId, string strFilePath)
        {
            string strRet;
            string strUserLoginId = null;
            string strClientFilePath = null;

            // Null or empty input returns null before the dictionary is consulted.
            if (string.IsNullOrEmpty(strFilePath))
            {
                return null;
            }

            strUserLoginId = null;
            // Looks up the file's account ID. If the map is null or lacks the key, strUserLoginId
            // stays null, and the concatenations below then produce an empty pair of parentheses,
            // for example 利用者フォルダ().
            if (this.m_dicAccount != null)
            {
                if (this.m_dicAccount.ContainsKey(strFileDataAccountId) == true)
                {
                    strUserLoginId = this.m_dicAccount[strFileDataAccountId];
                }
            }

            strClientFilePath = null;
            // IndexOf(...) != 0 means the path does not start with the security prefix; it may
            // contain the prefix elsewhere or not at all. Such a path is returned unchanged.
            if (strFilePath.IndexOf("//セキュリティフォルダ") != 0)
            {
                strClientFilePath = strFilePath;
                strRet = strClientFilePath;
            }
            else if (strFilePath.IndexOf("//セキュリティフォルダ/【手動バックアップ】") == 0)
            {
                // With authority '0', the login's own account gets 管理者フォルダ plus that login ID, and
                // any other account gets 利用者フォルダ plus the login ID found in the dictionary. Any
                // other authority always puts the caller's own login ID into 利用者フォルダ.
                if (cLoginDataAuthority == '0')
                {
                    if (string.Compare(strLoginDataAccountId, strFileDataAccountId, false) == 0)
                    {
                        strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/管理者フォルダ", "//手動バックアップ/管理者フォルダ(" + strLoginDataLoginId + ")");
                    }
                    else
                    {
                        strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ", "//手動バックアップ/利用者フォルダ(" + strUserLoginId + ")");
                    }
                }
                else
                {
                    strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ", "//手動バックアップ/利用者フォルダ(" + strLoginDataLoginId + ")");
                }
                strRet = strClientFilePath;
            }
            else if (strFilePath.IndexOf("//自動バックアップ") != 0)
            {
                // Security-folder paths outside the manual-backup subtree are moved under
                // //自動バックアップ. With authority '0', a 管理者フォルダ or 利用者フォルダ segment is inserted as in
                // the manual case; otherwise only the prefix changes.
                if (cLoginDataAuthority == '0')
                {
                    if (string.Compare(strLoginDataAccountId, strFileDataAccountId, false) == 0)
                    {
                        // Example: with login ID adm, //セキュリティフォルダ/docs/a.txt becomes
                        // //自動バックアップ/管理者フォルダ(adm)/docs/a.txt.
                        strClientFilePath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ/管理者フォルダ(" + strLoginDataLoginId + ")");
                    }
                    else
                    {
                        strClientFilePath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ/利用者フォルダ(" + strUserLoginId + ")");
                    }
                }
                else
                {
                    // Example: //セキュリティフォルダ/docs/a.txt becomes //自動バックアップ/docs/a.txt, with no
                    // owner segment.
                    strClientFilePath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ");
                }
                strRet = strClientFilePath;
            }
            else
            {
                strRet = strClientFilePath;
            }
            return strRet;
        }

        // Compose the client side fileid path from a server side path.
        public string ComposeClientFileIdPath([MarshalAs(UnmanagedType.U2)] char cLoginDataAuthority, string strLoginDataAccountId, string strFileDataAccountId, string strFilePath, string strFileIdPath)
        {
            string strRet;
            string strClientFileIdPath = null;

            // The branch is chosen from strFilePath alone, but strFileIdPath is what gets
            // rewritten, and strFileIdPath is not checked for null or empty here.
            if (string.IsNullOrEmpty(strFilePath))
            {
                return null;
            }

            strClientFileIdPath = null;
            if (strFilePath.IndexOf("//セキュリティフォルダ") != 0)
            {
                // Outside the security tree the file-ID path is returned unchanged, even when it
                // differs from strFilePath.
                strClientFileIdPath = strFileIdPath;
                strRet = strClientFileIdPath;
            }
            else if (strFilePath.IndexOf("//セキュリティフォルダ/【手動バックアップ】") == 0)
            {
                // Every authority and account combination applies the same regex here, so these
                // checks do not change the result.
                if (cLoginDataAuthority == '0')
                {
                    if (string.Compare(strLoginDataAccountId, strFileDataAccountId, false) == 0)
                    {
                        // The pattern drops the first two segments and keeps the third. Example:
                        // //p/q/r/s.dat becomes //virtualManualbackupfolder/r/s.dat. A path with
                        // fewer than three leading segments does not match and comes back
                        // unchanged.
                        strClientFileIdPath = Regex.Replace(strFileIdPath, "^//[^/]+/[^/]+/([^/]+)", "//virtualManualbackupfolder/$1");
                    }
                    else
                    {
                        strClientFileIdPath = Regex.Replace(strFileIdPath, "^//[^/]+/[^/]+/([^/]+)", "//virtualManualbackupfolder/$1");
                    }
                }
                else
                {
                    strClientFileIdPath = Regex.Replace(strFileIdPath, "^//[^/]+/[^/]+/([^/]+)", "//virtualManualbackupfolder/$1");
                }
                strRet = strClientFileIdPath;
            }
            else if (strFilePath.IndexOf("//自動バックアップ") != 0)
            {
                // Every authority uses the same prefix replacement for the file-ID path.
                if (cLoginDataAuthority == '0')
                {
                    if (string.Compare(strLoginDataAccountId, strFileDataAccountId, false) == 0)
                    {
                        // The first segment is kept and the virtual root is put in front of it.
                        // Example: //p/q.dat becomes //virtualAutobackupfolder/p/q.dat, and a path
                        // that does not start with // is returned unchanged.
                        strClientFileIdPath = Regex.Replace(strFileIdPath, "^//([^/]+)", "//virtualAutobackupfolder/$1");
                    }
                    else
                    {
                        strClientFileIdPath = Regex.Replace(strFileIdPath, "^//([^/]+)", "//virtualAutobackupfolder/$1");
                    }
                }
                else
                {
                    strClientFileIdPath = Regex.Replace(strFileIdPath, "^//([^/]+)", "//virtualAutobackupfolder/$1");
                }
                strRet = strClientFileIdPath;
            }
            else
            {
                strRet = strClientFileIdPath;
            }
            return strRet;
        }

        // Create the account dictionary.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateAccountDictionary(string srSessionId, string strTerminalAuthId)
        {
            // These properties are set on the shared request object before each send. The null
            // parent ID and Kind.All are passed to the folder-list request as they are.
            this.m_GetSecurityFileFolderList.SessionId = srSessionId;
            this.m_GetSecurityFileFolderList.TerminalAuthId = strTerminalAuthId;
            this.m_GetSecurityFileFolderList.ParentFileId = null;
            this.m_GetSecurityFileFolderList.Kind = Kind.All;
            // A true return only means the request was started. The dictionary is filled later by
            // GetSecurityFileFolderList_OnAsyncRequestResultRetrieved, which then raises
            // AccountDictionaryCreated.
            if (!this.m_GetSecurityFileFolderList.AsyncRequest())
            {
                return false;
            }                        
            return true;
        }

        // Create the account dictionary of self.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CreateSelfAccountDictionary(string strUserAccountId, string strUserLoginId)
        {
            // If either ID is null or empty, the method returns false and leaves any existing
            // dictionary untouched.
            if (string.IsNullOrEmpty(strUserAccountId))
            {
                return false;
            }                        
            if (string.IsNullOrEmpty(strUserLoginId))
            {
                return false;
            }                        
            // Replaces the whole dictionary with one entry for the caller, discarding any entries
            // from an earlier folder-list result. No event is raised.
            this.m_dicAccount = new Dictionary<string, string>();
            this.m_dicAccount.Add(strUserAccountId, strUserLoginId);
            return true;
        }
        public event AccountDictionaryEventHandler AccountDictionaryCreated
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot overwrite each other's changes to m_e.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_e = (AccountDictionaryEventHandler)Delegate.Combine(this.m_e, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_e = (AccountDictionaryEventHandler)Delegate.Remove(this.m_e, value);
            }
        }
        protected void raise_AccountDictionaryCreated(object value0, AccountDictionaryEventArgs value1)
        {
            AccountDictionaryEventHandler handler = null;
            // The delegate is copied to a local first, so an unsubscribe between the null check
            // and the call cannot leave the call using null.
            handler = this.m_e;
            if (handler != null)
            {
                // Handlers run synchronously on the raising thread. An exception from one handler
                // stops the rest of the invocation list and propagates out of the result handler.
                handler(value0, value1);
            }
        }

        // The OnAsyncRequestResultRetrieved event handler of the Afx.Http.VELRINIX.CInterfaceGetSecurityFileFolderList class.
        private void GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            CRequestResult RequestResult = null;
            int nPartnerCode;
            CSecurityFileFolderListRoot r;
            int nCount;
            int i;
            CSecurityFileFolderListFolder oSecurityFileFolderListFolder;
            string strAccountId;
            string strLoginId;
            VELRINIXMessageCode enumVELRINIXMessageCode;
            AccountDictionaryEventArgs oAccountDictionaryEventArgs = null;
            AccountDictionaryEventArgs oAccountDictionaryEventArgs2 = null;
            AccountDictionaryEventArgs oAccountDictionaryEventArgs3 = null;
            AccountDictionaryEventArgs oAccountDictionaryEventArgs4 = null;
            AccountDictionaryEventArgs oAccountDictionaryEventArgs7 = null;
            AccountDictionaryEventArgs oAccountDictionaryEventArgs8 = null;
            AccountDictionaryEventArgs oAccountDictionaryEventArgs9 = null;
            List<CSecurityFileFolderListFolder> oSecurityFileFolderData = null;
            AccountDictionaryEventArgs oAccountDictionaryEventArgs10 = null;

            oAccountDictionaryEventArgs9 = null;
            oAccountDictionaryEventArgs8 = null;
            oAccountDictionaryEventArgs7 = null;
            oAccountDictionaryEventArgs4 = null;
            r = null;
            oAccountDictionaryEventArgs3 = null;
            oAccountDictionaryEventArgs2 = null;
            oAccountDictionaryEventArgs = null;
            oSecurityFileFolderData = null;
            strAccountId = null;
            strLoginId = null;
            oAccountDictionaryEventArgs10 = null;
            RequestResult = e.RequestResult;
            // The partner code is read from the header before any check, so every event reports
            // it, the success event included.
            nPartnerCode = VELRINIXData.GetXFBSErrorCode(RequestResult.ResponseHeader);
            // Checks run in order: request status, HTTP status, missing body, missing Folders,
            // missing Folder list. Each failure raises one event and returns, so m_dicAccount
            // keeps its previous value.
            if (RequestResult.RequestStatus != RequestStatus.Success)
            {
                // Status 0x191 (401) whose description is exactly "Trust Failure", compared
                // case-sensitively, gets message code MEPCZ126. Every other unsuccessful request
                // is reported as MEPCZ903.
                if (RequestResult.ResponseStatusCode == 0x191 && 
                    string.Compare(RequestResult.ResponseStatusDescription, "Trust Failure", false) == 0
                   )
                {
                    oAccountDictionaryEventArgs9 = new AccountDictionaryEventArgs("Utils\\AfxClientPath.cpp", 
                         0x102, 
                         "void __clrcall VELRINIX::ClientPath::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(class System::Object ^,class Afx::Http::Thread::CRequestResultRetrievedEventArgs ^)", 
                         RequestResult.ResponseStatusCode, 
                         nPartnerCode, 
                         0x513, 
                         VELRINIXMessageCode.MEPCZ126
                    );
                    this.raise_AccountDictionaryCreated(this, oAccountDictionaryEventArgs9);
                }
                else
                {
                    oAccountDictionaryEventArgs10 = new AccountDictionaryEventArgs("Utils\\AfxClientPath.cpp", 
                        0x10d, 
                        "void __clrcall VELRINIX::ClientPath::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(class System::Object ^,class Afx::Http::Thread::CRequestResultRetrievedEventArgs ^)", 
                        RequestResult.ResponseStatusCode, 
                        nPartnerCode, 
                        0x232b, 
                        VELRINIXMessageCode.MEPCZ903
                    );
                    this.raise_AccountDictionaryCreated(this, oAccountDictionaryEventArgs10);
                }
                return;
            }
            // This step runs only after the request itself succeeded. Any HTTP status other than
            // 200 is mapped through VELRINIXData. If that mapping yields no error code, a fixed
            // code is still reported, because a non-200 response is never treated as success.
            if (RequestResult.ResponseStatusCode != 200)
            {
                // The message code and the return code both come from the same status and
                // partner-code pair, so together they describe one error.
                enumVELRINIXMessageCode = VELRINIXData.GetVELRINIXMessageCode(RequestResult.ResponseStatusCode, nPartnerCode);
                if (enumVELRINIXMessageCode != VELRINIXMessageCode.VELRINIX_NO_ERROR)
                {
                    int nX_VELRINIX_ErrorCode = VELRINIXData.GetReturnCode(RequestResult.ResponseStatusCode, nPartnerCode);
                    oAccountDictionaryEventArgs3 = new AccountDictionaryEventArgs("Utils\\AfxClientPath.cpp", 
                        0x11d, 
                        "void __clrcall VELRINIX::ClientPath::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(class System::Object ^,class Afx::Http::Thread::CRequestResultRetrievedEventArgs ^)", 
                        RequestResult.ResponseStatusCode, 
                        nPartnerCode, 
                        nX_VELRINIX_ErrorCode, 
                        enumVELRINIXMessageCode
                    );
                    this.raise_AccountDictionaryCreated(this, oAccountDictionaryEventArgs3);
                    return;
                }
                oAccountDictionaryEventArgs2 = new AccountDictionaryEventArgs("Utils\\AfxClientPath.cpp",
                    0x125, 
                    "void __clrcall VELRINIX::ClientPath::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(class System::Object ^,class Afx::Http::Thread::CRequestResultRetrievedEventArgs ^)", 
                    RequestResult.ResponseStatusCode, 
                    nPartnerCode, 
                    0x452, 
                    VELRINIXMessageCode.MEPCZ217
                );
                this.raise_AccountDictionaryCreated(this, oAccountDictionaryEventArgs2);
                return;
            }

            // A 200 response with no parsed body is reported as MEPCZ903, the same code used for a
            // generic request failure.
            if (RequestResult.XmlData == null)
            {
                oAccountDictionaryEventArgs = new AccountDictionaryEventArgs("Utils\\AfxClientPath.cpp", 
                    0x132, 
                    "void __clrcall VELRINIX::ClientPath::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(class System::Object ^,class Afx::Http::Thread::CRequestResultRetrievedEventArgs ^)", 
                    RequestResult.ResponseStatusCode, 
                    nPartnerCode, 
                    0x232b, 
                    VELRINIXMessageCode.MEPCZ903
                );
                this.raise_AccountDictionaryCreated(this, oAccountDictionaryEventArgs);
                return;
            }

            // The parsed body is read as the folder-list root. Its Folders and Folder levels are
            // each checked below before the list is used.
            r = RequestResult.XmlData as CSecurityFileFolderListRoot;
            if (r.Folders == null)
            {
                oAccountDictionaryEventArgs7 = new AccountDictionaryEventArgs("Utils\\AfxClientPath.cpp", 
                    0x13d, 
                    "void __clrcall VELRINIX::ClientPath::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(class System::Object ^,class Afx::Http::Thread::CRequestResultRetrievedEventArgs ^)", 
                    RequestResult.ResponseStatusCode, 
                    nPartnerCode, 
                    0x232b, 
                    VELRINIXMessageCode.MEPCZ903
                );
                this.raise_AccountDictionaryCreated(this, oAccountDictionaryEventArgs7);
                return;
            }            
            
            CSecurityFileFolderListFolders folders = r.Folders;
            if (folders.Folder == null)
            {
                oAccountDictionaryEventArgs8 = new AccountDictionaryEventArgs("Utils\\AfxClientPath.cpp", 
                    0x147, 
                    "void __clrcall VELRINIX::ClientPath::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(class System::Object ^,class Afx::Http::Thread::CRequestResultRetrievedEventArgs ^)", 
                    RequestResult.ResponseStatusCode, 
                    nPartnerCode, 
                    0x232b, 
                    VELRINIXMessageCode.MEPCZ903
                );
                this.raise_AccountDictionaryCreated(this, oAccountDictionaryEventArgs8);
                return;
            }
            
            oSecurityFileFolderData = folders.Folder;
            // The new dictionary is created only after every check has passed, so a failed refresh
            // never clears the earlier map.
            this.m_dicAccount = new Dictionary<string, string>();
            
            nCount = oSecurityFileFolderData.Count;
            for (i = 0; i < nCount; i++)
            {
                oSecurityFileFolderListFolder = oSecurityFileFolderData[i];
                
                strAccountId = oSecurityFileFolderListFolder.AccountId;
                strLoginId = oSecurityFileFolderListFolder.LoginId;
                
                // Entries missing either ID are skipped, and for a repeated account ID the first
                // login ID wins. Example: folders (A1,u1), (A1,u2) and (A2,"") give {A1: u1}.
                if (string.IsNullOrEmpty(strAccountId)) 
                {
                    continue;
                }
                
                if (string.IsNullOrEmpty(strLoginId)) 
                {
                    continue;
                }
                
                if (this.m_dicAccount.ContainsKey(strAccountId))
                {
                    continue;
                }
                
                this.m_dicAccount.Add(strAccountId, strLoginId);
            }
            
            // Success is reported with RC 0 and VELRINIX_NO_ERROR, after the dictionary is
            // complete, so handlers can read it through AccountDictionary.
            oAccountDictionaryEventArgs4 = 
                new AccountDictionaryEventArgs(
                        "Utils\\AfxClientPath.cpp", 
                        0x15b, 
                        "void __clrcall VELRINIX::ClientPath::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(class System::Object ^,class Afx::Http::Thread::CRequestResultRetrievedEventArgs ^)", 
                        RequestResult.ResponseStatusCode, 
                        nPartnerCode, 
                        0, 
                        VELRINIXMessageCode.VELRINIX_NO_ERROR
                );
            this.raise_AccountDictionaryCreated(this, oAccountDictionaryEventArgs4);
            return;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller's changes affect later
        /// ComposeClientFilePath calls. The setter also accepts null, which makes every lookup
        /// miss.
        /// </summary>
        public Dictionary<string, string> AccountDictionary
        {
            get
            {
                return m_dicAccount;
            }
            set
            {
                m_dicAccount = value;
            }
        }
    }
}
