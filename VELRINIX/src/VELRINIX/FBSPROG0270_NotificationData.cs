/*
 * Keeps a string-keyed table of updated-folder entries and stores it in one file per login under
 * the user's roaming application-data folder, using BinaryFormatter. The constructor fixes the
 * file path once through the chain of Compose*Dir methods, the last of which appends the current
 * login id. Save first makes that login folder with CreateAccountIdDir, then serializes the whole
 * object; Load deserializes a stored copy through a nested binder that refuses types outside an
 * allow-list, and keeps only the copy's dictionary. Each step returns 0 or a numeric code, and a
 * caller sees only the code. The #define on this line keeps the Debug.WriteLine stack-trace calls
 * compiled whatever the build configuration.
 */
#define DEBUG

using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using Bratadex;

namespace VELRINIX
{
    /// <summary>
    /// Needed because Save hands this whole object to BinaryFormatter. Both fields are written, so
    /// every object reachable from the dictionary must also be serializable, or Serialize throws
    /// SerializationException, which Save reports as 1091.
    /// </summary>
    [System.SerializableAttribute()]
    public class FBSPROG0270_NotificationData
    {
        /// <summary>
        /// Set once by the constructor from the login id current at that moment. Later changes to
        /// the login data do not move it; only the FilePath setter does. Save and Load both use it.
        /// </summary>
        private string m_strFilePath;
        /// <summary>
        /// The constructor does not create this table, so it stays null until Load succeeds or the
        /// UpdateFolderDictionary setter runs.
        /// </summary>
        private Dictionary<string, FBSPROG0270_UpdatedFolder> m_dicUpdateFolder;

        public FBSPROG0270_NotificationData()
        {
            // Reads the login data now, so that data must already be in place when the object is
            // built.
            m_strFilePath = ComposeFilePath();
        }

        public string ComposeAppDataDir()
        {
            string strAppDataPath = null;

            // This is the roaming per-user folder. The callers below each append one more
            // backslash-separated segment.
            strAppDataPath =
                System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.ApplicationData);

            return (strAppDataPath);
        }

        public string ComposeCaltevexEastDir()
        {
            string strCaltevexEastPath = null;

            strCaltevexEastPath = ComposeAppDataDir();

            strCaltevexEastPath = string.Format(
                "{0}\\CALTEVEX east", strCaltevexEastPath);

            return (strCaltevexEastPath);
        }

        public string ComposeToolDataDir()
        {
            string strToolDataPath = null;

            strToolDataPath = ComposeCaltevexEastDir();

            strToolDataPath = string.Format(
                "{0}\\FletsAzukeruPRO_Tool", strToolDataPath);

            return (strToolDataPath);
        }

        public unsafe string ComposeAccountIdDir()
        {
            string strAccountIdPath;
            string strLoginId = null;

            strAccountIdPath = null;
            // The string constructor over a pointer copies characters up to the first null
            // terminator, so the login id ends there.
            strLoginId = new string(NativeHelper.GetCharPointer(Bratadex.VELRINIX.CParam.m_p_cLoginData));

            strAccountIdPath = ComposeToolDataDir();

            // An empty login id leaves the path ending in the tool folder followed by a backslash.
            strAccountIdPath = string.Format(
                "{0}\\{1}", strAccountIdPath, strLoginId);

            return (strAccountIdPath);
        }

        public string ComposeFilePath()
        {
            string strPath = null;

            strPath = ComposeAccountIdDir();

            // Example: with login id "abc", the file is <AppData>\CALTEVEX
            // east\FletsAzukeruPRO_Tool\abc\VELRINIXSyncFolderUpdateNoticeU.dat.
            strPath = string.Format(
                "{0}\\VELRINIXSyncFolderUpdateNoticeU.dat", strPath);

            return (strPath);
        }

        /// <summary>
        /// Ensures the per-login folder exists. It returns 0 when the folder already exists or is
        /// created, and 9005 or 1099 on failure. It composes the path again from the current login
        /// data rather than taking the folder of m_strFilePath.
        /// </summary>
        public int CreateAccountIdDir()
        {
            int nRtn;
            string strPath = null;
            UnauthorizedAccessException UnAuthorized_ex = null;
            ArgumentNullException ArgNull_ex = null;
            ArgumentException Arg_ex = null;
            PathTooLongException PathTooLong_ex = null;
            DirectoryNotFoundException DirNotFound_ex = null;
            NotSupportedException NotSupported_ex = null;
            IOException IO_ex = null;

            UnAuthorized_ex = null;
            ArgNull_ex = null;
            Arg_ex = null;
            PathTooLong_ex = null;
            DirNotFound_ex = null;
            NotSupported_ex = null;
            IO_ex = null;

            strPath = ComposeAccountIdDir();

            if ((string.IsNullOrEmpty(strPath)))
            {
                nRtn = 9005;
            }
            else if ((Directory.Exists(strPath)))
            {
                // An existing folder counts as success, and nothing is created.
                nRtn = 0;
            }
            else
            {
                nRtn = 0;

                // The catch clauses list derived types (ArgumentNullException,
                // PathTooLongException, DirectoryNotFoundException) before their bases
                // ArgumentException and IOException, as C# requires, so each keeps its own code.
                // Access and other I/O errors give 1099; argument and path errors give 9005.
                try
                {
                    // CreateDirectory also makes any missing parent folders, so the "CALTEVEX east"
                    // and tool folders need not exist first.
                    Directory.CreateDirectory(strPath);
                }
                catch (UnauthorizedAccessException UnAuthorized_e)
                {
                    UnAuthorized_ex = UnAuthorized_e;
                    // The stack trace goes only to debug listeners; the caller receives just the
                    // code.
                    Debug.WriteLine(UnAuthorized_ex.StackTrace);
                    nRtn = 1099;
                }
                catch (ArgumentNullException ArgNull_e)
                {
                    ArgNull_ex = ArgNull_e;
                    Debug.WriteLine(ArgNull_ex.StackTrace);
                    nRtn = 9005;
                }
                catch (ArgumentException Arg_e)
                {
                    Arg_ex = Arg_e;
                    Debug.WriteLine(Arg_ex.StackTrace);
                    nRtn = 9005;
                }
                catch (PathTooLongException PathTooLong_e)
                {
                    PathTooLong_ex = PathTooLong_e;
                    Debug.WriteLine(PathTooLong_ex.StackTrace);
                    nRtn = 9005;
                }
                catch (DirectoryNotFoundException DirNotFound_e)
                {
                    DirNotFound_ex = DirNotFound_e;
                    Debug.WriteLine(DirNotFound_ex.StackTrace);
                    nRtn = 9005;
                }
                catch (NotSupportedException NotSupported_e)
                {
                    NotSupported_ex = NotSupported_e;
                    Debug.WriteLine(NotSupported_ex.StackTrace);
                    nRtn = 9005;
                }
                catch (IOException IO_e)
                {
                    IO_ex = IO_e;
                    Debug.WriteLine(IO_ex.StackTrace);
                    nRtn = 1099;
                }
            }

            return (nRtn);
        }

        /// <summary>
        /// Writes this object to m_strFilePath. The steps run in order and stop at the first
        /// nonzero code: make the folder, open the file, serialize.
        /// </summary>
        public int Save()
        {
            int nRtn;
            FileStream fs = null;
            IOException IO_ex = null;
            UnauthorizedAccessException UnAuthorized_ex = null;
            PathTooLongException PathTooLong_ex = null;
            DirectoryNotFoundException DirNotFound_ex = null;
            System.Security.SecurityException Security_ex = null;
            FileNotFoundException FileNotFound_ex = null;
            NotSupportedException NotSupported_ex = null;
            ArgumentException Arg_ex = null;
            ArgumentOutOfRangeException ArgOutOfRange_ex = null;
            ArgumentNullException ArgNull_ex_01 = null;
            BinaryFormatter bf = null;
            ArgumentNullException ArgNull_ex_02 = null;
            System.Runtime.Serialization.SerializationException Serial_ex = null;
            System.Security.SecurityException Security_ex_02 = null;

            ArgNull_ex_01 = null;
            ArgOutOfRange_ex = null;
            Arg_ex = null;
            NotSupported_ex = null;
            FileNotFound_ex = null;
            Security_ex = null;
            DirNotFound_ex = null;
            PathTooLong_ex = null;
            IO_ex = null;
            UnAuthorized_ex = null;
            bf = null;
            ArgNull_ex_02 = null;
            Serial_ex = null;
            Security_ex_02 = null;

            nRtn = 0;

            // The folder must exist before the FileStream is opened, because FileMode.Create makes
            // the file but not its parent folders. Any nonzero code from CreateAccountIdDir is
            // returned unchanged.
            nRtn = CreateAccountIdDir();

            if (nRtn != 0)
            {
                return (nRtn);
            }

            fs = null;

            // As in CreateAccountIdDir, derived exceptions precede ArgumentException and
            // IOException. Argument, format and missing-path errors give 9005; security, access
            // and other I/O errors give 1091.
            try
            {
                // FileMode.Create truncates an existing file to zero length, so an earlier save is
                // replaced rather than appended to.
                fs = new FileStream(m_strFilePath, FileMode.Create);
            }
            catch (ArgumentNullException ArgNull_e_01)
            {
                ArgNull_ex_01 = ArgNull_e_01;
                Debug.WriteLine(ArgNull_ex_01.StackTrace);
                nRtn = 9005;
            }
            catch (ArgumentOutOfRangeException ArgOutOfRange_e)
            {
                ArgOutOfRange_ex = ArgOutOfRange_e;
                Debug.WriteLine(ArgOutOfRange_ex.StackTrace);
                nRtn = 9005;
            }
            catch (ArgumentException Arg_e)
            {
                Arg_ex = Arg_e;
                Debug.WriteLine(Arg_ex.StackTrace);
                nRtn = 9005;
            }
            catch (NotSupportedException NotSupported_e)
            {
                NotSupported_ex = NotSupported_e;
                Debug.WriteLine(NotSupported_ex.StackTrace);
                nRtn = 9005;
            }
            catch (FileNotFoundException FileNotFound_e)
            {
                FileNotFound_ex = FileNotFound_e;
                Debug.WriteLine(FileNotFound_ex.StackTrace);
                nRtn = 9005;
            }
            catch (System.Security.SecurityException Security_e)
            {
                Security_ex = Security_e;
                Debug.WriteLine(Security_ex.StackTrace);
                nRtn = 1091;
            }
            catch (DirectoryNotFoundException DirNotFound_e)
            {
                DirNotFound_ex = DirNotFound_e;
                Debug.WriteLine(DirNotFound_ex.StackTrace);
                nRtn = 9005;
            }
            catch (PathTooLongException PathTooLong_e)
            {
                PathTooLong_ex = PathTooLong_e;
                Debug.WriteLine(PathTooLong_ex.StackTrace);
                nRtn = 9005;
            }
            catch (IOException IO_e)
            {
                IO_ex = IO_e;
                Debug.WriteLine(IO_ex.StackTrace);
                nRtn = 1091;
            }
            catch (UnauthorizedAccessException UnAuthorized_e)
            {
                UnAuthorized_ex = UnAuthorized_e;
                Debug.WriteLine(UnAuthorized_ex.StackTrace);
                nRtn = 1091;
            }

            if (nRtn != 0)
            {
                return (nRtn);
            }

            try
            {
                bf =
                    new BinaryFormatter();

                // Serializes this instance, so the stored file path and the dictionary, with every
                // object it reaches, go into the file.
                bf.Serialize(fs, this);
            }
            catch (ArgumentNullException ArgNull_e_02)
            {
                ArgNull_ex_02 = ArgNull_e_02;
                Debug.WriteLine(ArgNull_ex_02.StackTrace);
                nRtn = 1091;
            }
            catch (System.Runtime.Serialization.SerializationException Serialization_e)
            {
                Serial_ex = Serialization_e;
                Debug.WriteLine(Serial_ex.StackTrace);
                nRtn = 1091;
            }
            catch (System.Security.SecurityException Security_e_02)
            {
                Security_ex_02 = Security_e_02;
                Debug.WriteLine(Security_ex_02.StackTrace);
                nRtn = 1091;
            }

            if (nRtn != 0)
            {
                return (nRtn);
            }

            // Closing flushes the buffered bytes, so the file is complete on disk only after this
            // call.
            fs.Close();

            return (nRtn);
        }

        /// <summary>
        /// Reads the file written by Save and takes only the stored dictionary; this object's own
        /// file path is kept. A missing file gives 9005 and leaves the current dictionary
        /// untouched.
        /// </summary>
        public int Load()
        {
            int nRtn;
            FileStream fs = null;
            FBSPROG0270_NotificationData objNotificationData = null;
            ArgumentNullException ArgNull_ex_01 = null;
            ArgumentOutOfRangeException ArgOutOfRange_ex = null;
            ArgumentException Arg_ex = null;
            NotSupportedException NotSupported_ex = null;
            FileNotFoundException FileNotFound_ex = null;
            DirectoryNotFoundException DirNotFound_ex = null;
            PathTooLongException PathTooLong_ex = null;
            IOException IO_ex = null;
            System.Security.SecurityException Security_ex_02 = null;
            UnauthorizedAccessException UnAuthorized_ex = null;
            BinaryFormatter bf = null;
            ArgumentNullException ArgNull_ex_02 = null;
            System.Runtime.Serialization.SerializationException Serial_ex = null;
            System.Security.SecurityException Security_ex_03 = null;

            nRtn = 0;
            fs = null;
            objNotificationData = null;
            ArgNull_ex_01 = null;
            ArgOutOfRange_ex = null;
            Arg_ex = null;
            NotSupported_ex = null;
            FileNotFound_ex = null;
            DirNotFound_ex = null;
            PathTooLong_ex = null;
            IO_ex = null;
            Security_ex_02 = null;
            UnAuthorized_ex = null;
            bf = null;
            ArgNull_ex_02 = null;
            Serial_ex = null;
            Security_ex_03 = null;

            fs = null;

            try
            {
                // FileMode.Open requires the file to exist, or FileNotFoundException yields 9005.
                // FileShare.Read lets other readers open the file at the same time but keeps
                // writers out until it is closed.
                fs = new FileStream(m_strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (ArgumentNullException ArgNull_e_01)
            {
                ArgNull_ex_01 = ArgNull_e_01;
                Debug.WriteLine(ArgNull_ex_01.StackTrace);
                nRtn = 9005;
            }
            catch (ArgumentOutOfRangeException ArgOutOfRange_e)
            {
                ArgOutOfRange_ex = ArgOutOfRange_e;
                Debug.WriteLine(ArgOutOfRange_ex.StackTrace);
                nRtn = 9005;
            }
            catch (ArgumentException Arg_e)
            {
                Arg_ex = Arg_e;
                Debug.WriteLine(Arg_ex.StackTrace);
                nRtn = 9005;
            }
            catch (NotSupportedException NotSupported_e)
            {
                NotSupported_ex = NotSupported_e;
                Debug.WriteLine(NotSupported_ex.StackTrace);
                nRtn = 9005;
            }
            catch (FileNotFoundException FileNotFound_e)
            {
                FileNotFound_ex = FileNotFound_e;
                Debug.WriteLine(FileNotFound_ex.StackTrace);
                nRtn = 9005;
            }
            catch (DirectoryNotFoundException DirNotFound_e)
            {
                DirNotFound_ex = DirNotFound_e;
                Debug.WriteLine(DirNotFound_ex.StackTrace);
                nRtn = 9005;
            }
            catch (PathTooLongException PathTooLong_e)
            {
                PathTooLong_ex = PathTooLong_e;
                Debug.WriteLine(PathTooLong_ex.StackTrace);
                nRtn = 9005;
            }
            catch (IOException IO_e)
            {
                IO_ex = IO_e;
                Debug.WriteLine(IO_ex.StackTrace);
                nRtn = 1091;
            }
            catch (System.Security.SecurityException Security_e_02)
            {
                Security_ex_02 = Security_e_02;
                Debug.WriteLine(Security_ex_02.StackTrace);
                nRtn = 1091;
            }
            catch (UnauthorizedAccessException UnAuthorized_e)
            {
                UnAuthorized_ex = UnAuthorized_e;
                Debug.WriteLine(UnAuthorized_ex.StackTrace);
                nRtn = 1091;
            }

            if (nRtn != 0)
            {
                return (nRtn);
            }

            objNotificationData = null;

            try
            {
                bf =
                    new BinaryFormatter();

                // Every type name in the stream goes through NotificationDataBinder before an
                // object is created. A refused name throws SerializationException, which becomes
                // 1091.
                bf.Binder = new NotificationDataBinder();

                objNotificationData =
                    bf.Deserialize(fs)
                    as FBSPROG0270_NotificationData;
            }
            catch (ArgumentNullException ArgNull_e_02)
            {
                ArgNull_ex_02 = ArgNull_e_02;
                Debug.WriteLine(ArgNull_ex_02.StackTrace);
                nRtn = 1091;
            }
            catch (System.Runtime.Serialization.SerializationException Serialization_e)
            {
                Serial_ex = Serialization_e;
                Debug.WriteLine(Serial_ex.StackTrace);
                nRtn = 1091;
            }
            catch (System.Security.SecurityException Security_e_03)
            {
                Security_ex_03 = Security_e_03;
                Debug.WriteLine(Security_ex_03.StackTrace);
                nRtn = 1091;
            }
            finally
            {
                // The finally block closes the stream whether or not deserialization threw.
                fs.Close();
            }

            if (nRtn != 0)
            {
                return (nRtn);
            }

            fs.Close();

            // The loaded dictionary is adopted by reference, and the rest of the loaded object is
            // dropped.
            m_dicUpdateFolder = objNotificationData.UpdateFolderDictionary;

            return (nRtn);
        }

        /// <summary>
        /// Returns the stored dictionary itself, not a copy, so a caller's edits are what the next
        /// Save writes. It is null when nothing was loaded or set.
        /// </summary>
        public Dictionary<string, FBSPROG0270_UpdatedFolder> ComposeUpdateFolderDictionary()
        {
            Dictionary<string, FBSPROG0270_UpdatedFolder> dicUpdatedFolder = m_dicUpdateFolder;

            return (dicUpdatedFolder);
        }

        /// <summary>
        /// Setting this redirects later Save and Load calls. CreateAccountIdDir still builds its
        /// folder from the login data, not from this path.
        /// </summary>
        public string FilePath
        {
            get
            {
                string strPath = m_strFilePath;

                return (strPath);
            }

            set
            {
                m_strFilePath = value;
            }
        }

        /// <summary>
        /// The getter returns the same reference as ComposeUpdateFolderDictionary. The setter
        /// replaces the table that Save writes.
        /// </summary>
        public Dictionary<string, FBSPROG0270_UpdatedFolder> UpdateFolderDictionary
        {
            get
            {
                Dictionary<string, FBSPROG0270_UpdatedFolder> dicUpdateFolder = m_dicUpdateFolder;

                return (dicUpdateFolder);
            }

            set
            {
                m_dicUpdateFolder = value;
            }
        }

        /// <summary>
        /// An allow-list consulted by BinaryFormatter for each type name in the stream. BindToType
        /// throws for a refused name and returns null for an accepted one, which leaves the
        /// formatter to resolve that type by its usual means.
        /// </summary>
        private sealed class NotificationDataBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the simple assembly name counts: "mscorlib, Version=..., Culture=..."
                // becomes "mscorlib". A null assembly name becomes empty and is then refused by
                // IsAllowed.
                string strAssembly = (assemblyName ?? string.Empty).Split(',')[0].Trim();
                string strTypeName = typeName ?? string.Empty;

                if (!IsAllowed(strAssembly, strTypeName))
                {
                    throw new System.Runtime.Serialization.SerializationException(
                        string.Format("Type not allowed: {0}", strTypeName));
                }

                return (null);
            }

            private static bool IsAllowed(string strAssembly, string strTypeName)
            {
                // Any type from the assembly that defines this class is accepted at once. This
                // happens before the generic-argument check, so its generic arguments are not
                // examined.
                string strOwnAssembly = typeof(FBSPROG0270_NotificationData).Assembly.GetName().Name;

                if (string.Equals(strAssembly, strOwnAssembly, StringComparison.OrdinalIgnoreCase))
                {
                    return (true);
                }

                // Apart from the own assembly, only mscorlib and System are considered; any other
                // assembly is refused.
                if (!string.Equals(strAssembly, "mscorlib", StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(strAssembly, "System", StringComparison.OrdinalIgnoreCase))
                {
                    return (false);
                }

                // Both names are refused by exact match. Otherwise they would pass the
                // single-segment rule at the end, since neither has a dot after "System.".
                if (strTypeName == "System.DelegateSerializationHolder"
                    || strTypeName == "System.UnitySerializationHolder")
                {
                    return (false);
                }

                // This runs before the namespace prefixes, so a System.Collections type whose
                // arguments come from an unlisted assembly is still refused.
                if (!AreGenericArgumentsAllowed(strTypeName))
                {
                    return (false);
                }

                // Whole namespaces are allowed here, which covers Dictionary`2 and its comparers.
                // Example: "System.Collections.Generic.Dictionary`2[[System.String,
                // mscorlib],...]" passes on its prefix once its generic arguments pass.
                if (strTypeName.StartsWith("System.Collections.", StringComparison.Ordinal)
                    || strTypeName.StartsWith("System.Globalization.", StringComparison.Ordinal))
                {
                    return (true);
                }

                // Cuts off generic or array brackets, so "System.String[]" gives "System.String".
                int nBracket = strTypeName.IndexOf('[');
                string strBaseName = (nBracket >= 0) ? strTypeName.Substring(0, nBracket) : strTypeName;

                // Accepts only types directly in the System namespace. "System.String" has no dot
                // after index 7 and passes; "System.IO.FileInfo" has one at index 9 and is
                // refused.
                return (strBaseName.StartsWith("System.", StringComparison.Ordinal)
                    && strBaseName.IndexOf('.', "System.".Length) < 0);
            }

            /// <summary>
            /// Checks each bracketed generic argument of the name with IsAllowed. A name without
            /// generic arguments passes.
            /// </summary>
            private static bool AreGenericArgumentsAllowed(string strTypeName)
            {
                int nStart = strTypeName.IndexOf('[');
                // Generic arguments are recognised only when the first '[' is directly followed by
                // another. "System.Int32[]" has ']' there instead, so it returns here.
                if (nStart < 0 || nStart + 1 >= strTypeName.Length || strTypeName[nStart + 1] != '[')
                {
                    return (true);
                }

                // nDepth counts open brackets, and depth 1 means inside one argument. nArgComma
                // marks that argument's first comma at depth 1, which splits the type name from
                // the assembly name.
                int nDepth = 0;
                int nArgStart = 0;
                int nArgComma = -1;
                // Example: the scan of "Dictionary`2[[System.String, mscorlib],[System.Int32,
                // mscorlib]]" starts at the first inner '['. Each ']' back to depth 0 checks one
                // argument ("System.String" with "mscorlib", then "System.Int32"), and the outer
                // ']' met at depth 0 ends the loop.
                for (int i = nStart + 1; i < strTypeName.Length; i++)
                {
                    char c = strTypeName[i];
                    if (c == '[')
                    {
                        if (nDepth == 0)
                        {
                            nArgStart = i + 1;
                            nArgComma = -1;
                        }
                        nDepth++;
                    }
                    else if (c == ',' && nDepth == 1 && nArgComma < 0)
                    {
                        // Later commas at depth 1 belong to version and culture parts and are
                        // ignored. Commas at greater depth belong to nested arguments.
                        nArgComma = i;
                    }
                    else if (c == ']')
                    {
                        if (nDepth == 0)
                        {
                            break;
                        }
                        nDepth--;
                        if (nDepth == 0)
                        {
                            // The argument type keeps any nested brackets, so IsAllowed checks its
                            // own arguments through this method again. An argument without a comma
                            // gets an empty assembly name and is refused.
                            string strArgType = strTypeName.Substring(nArgStart, ((nArgComma >= 0) ? nArgComma : i) - nArgStart).Trim();
                            string strArgAssembly = (nArgComma >= 0)
                                ? strTypeName.Substring(nArgComma + 1, i - nArgComma - 1).Split(',')[0].Trim()
                                : string.Empty;
                            if (!IsAllowed(strArgAssembly, strArgType))
                            {
                                return (false);
                            }
                        }
                    }
                }

                // Leftover open brackets mean the name ended inside an argument, and such a name
                // is refused.
                return (nDepth == 0);
            }
        }
    }
}
