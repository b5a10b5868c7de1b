/*
 * Static helpers for the application's forms, gathered in one partial ApplicationContext class.
 * They cover message boxes with one shared caption, UTF-16 and ANSI string copying through raw
 * pointers, rewriting server file paths into display and extraction paths, cleaning text box
 * input, window focus, logout sequencing and loading icons from embedded resources. Messages
 * chosen by a numeric code get their text from Module1 lookups, and displayError reads and writes
 * the static Module1.ktk field around each box it shows. The three icon getters all go through
 * getIcon, which hands back an icon only when loading succeeded.
 */
using System;
using System.Runtime.InteropServices;

namespace VELRINIX
{
    partial class VELRINIXCommon : System.Windows.Forms.ApplicationContext
    {
        /// <summary>
        /// Manifest resource names for the icons, matched exactly by GetManifestResourceStream in
        /// getIcon. The window and normal tray icon share one resource, so changing either name
        /// affects only that getter.
        /// </summary>
        static private readonly string CONST_STR_RESOURCE_NAME_ICON_OF_WINDOW = "app_PC.ico";
        static private readonly string CONST_STR_RESOURCE_NAME_ICON_OF_TASK_TRAY_NORMAL = "app_PC.ico";
        static private readonly string CONST_STR_RESOURCE_NAME_ICON_OF_TASK_TRAY_UPLOAD = "upload_PC.ico";

        static private readonly System.Text.RegularExpressions.Regex CONST_REGEX_METACHARACTERS_REMOVED_ON_SERVER_SIDE = new System.Text.RegularExpressions.Regex("");

        /// <summary>
        /// Only the ASCII space is trimmed. Tabs, newlines and the full-width space U+3000 are kept
        /// by inputStringTrim.
        /// </summary>
        private static readonly char[] CONST_ARRAY_TRIM_CHARACTERS = new char[1]{' '};

        /// <summary>
        /// Path pieces that convertFilePathToClientPath joins. Server paths start with "//", and
        /// each segment is separated by "/".
        /// </summary>
        static private readonly string CONST_STR_PATH_PREFIX_WITH_LOGIN_USER = "//";
        static private readonly string CONST_STR_PATH_SEPARATOR = "/";
        static private readonly string CONST_STR_PATH_SECURITY_FOLDER = "セキュリティフォルダ";
        /// <summary>
        /// With the other pieces this forms the manual backup prefix that is rewritten, for example
        /// "//セキュリティフォルダ/【手動バックアップ】/管理者フォルダ".
        /// </summary>
        static private readonly string CONST_STR_PATH_PREFIX_SPECIFIC_ROOT_DIR_MANUALBACKUP = "【手動バックアップ】";
        static private readonly string CONST_STR_PATH_RELATIVE_MANUALBACKUPFOLDER_FOR_DISPLAY = "手動バックアップ";
        static private readonly string CONST_STR_PATH_RELATIVE_AUTOBACKUPFOLDER_FOR_DISPLAY = "自動バックアップ";
        /// <summary>
        /// Root folder names that appear both in server paths and in display paths. The display
        /// path gets a name in parentheses added after them.
        /// </summary>
        static private readonly string CONST_STR_PATH_FOR_ROOT_DIR_RENAME_1 = "管理者フォルダ";
        static private readonly string CONST_STR_PATH_FOR_ROOT_DIR_RENAME_2 = "利用者フォルダ";
        /// <summary>
        /// Virtual roots that replace the head of the full path. 1 is used for auto backup entries
        /// and 2 for manual backup entries.
        /// </summary>
        static private readonly string CONST_STR_ROOT_DIR_FOR_DATA_EXTRACTION1 = "//virtualAutobackupfolder";
        static private readonly string CONST_STR_ROOT_DIR_FOR_DATA_EXTRACTION2 = "//virtualManualbackupfolder";

        /// <summary>
        /// Shows an information box whose text comes from Module1.ains. Code 0 shows nothing, and
        /// so does a code whose text is empty. Unlike displayError, it never reads or changes
        /// Module1.ktk.
        /// </summary>
        public static void displayInformation(Int32 iInformationCode)
        {
            unsafe
            {
                String strInformationMessage = null;

                strInformationMessage = null;
                if (0 != iInformationCode)
                {
                    // The returned char pointer is read up to its terminator and copied into a
                    // managed string before use.
                    strInformationMessage = new String(Module1.ains(iInformationCode));
                    if (0 < strInformationMessage.Length)
                    {
                        System.Windows.Forms.MessageBox.Show(strInformationMessage, "フレッツ・あずけ〜る\u3000専用ツール", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the given text as an error with the shared caption. It does not touch the error
        /// code state that the Int32 overload keeps.
        /// </summary>
        public static void displayError(String p_sErrorMessage)
        {
            System.Windows.Forms.MessageBox.Show(p_sErrorMessage, "フレッツ・あずけ〜る\u3000専用ツール", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the error text for a numeric code, looked up through Module1.ahwp, and records the
        /// code in Module1.ktk while the box is open.
        /// </summary>
        public static void displayError(Int32 iErrorCode)
        {
            unsafe
            {
                // Suppresses a repeat box only for code 1005, and only while ktk still holds 1005.
                // That is the case during the first box's modal loop, so a nested call with 1005
                // returns quietly. After the box closes, ktk is -1 and a later 1005 is shown
                // again.
                if ((iErrorCode == Module1.ktk
                    ) && (1005 == iErrorCode))
                {
                    return;
                }

                // The code is stored before the box is shown, so the check above can see it during
                // the modal wait.
                Module1.ktk
                         = iErrorCode;

                String strErrorMessage = null;

                strErrorMessage = null;
                // Code 0 is stored in ktk but shows nothing and is not reset to -1.
                if (0 != iErrorCode)
                {
                    strErrorMessage = new String(Module1.ahwp(iErrorCode));
                    if (0 < strErrorMessage.Length)
                    {
                        System.Windows.Forms.MessageBox.Show(strErrorMessage, "フレッツ・あずけ〜る\u3000専用ツール", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }

                    // Reset after the box closes, even if the message text was empty and no box
                    // appeared.
                    Module1.ktk
                         = -1;
                }
            }
        }

        /// <summary>
        /// Plain information box with the shared caption. It has a single OK button and returns
        /// nothing.
        /// </summary>
        public static void displayInfo(String p_sMessage)
        {
            System.Windows.Forms.MessageBox.Show(p_sMessage, "フレッツ・あずけ〜る\u3000専用ツール", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        public static void displayWarning(String p_sMessage)
        {
            System.Windows.Forms.MessageBox.Show(p_sMessage, "フレッツ・あずけ〜る\u3000専用ツール", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
        /// <summary>
        /// 情報を確認用メッセージボックスで表示する
        /// </summary>
        /// <param name="p_sMessage">メッセージ</param>
        /// <returns>True:「はい」押下／False:「いいえ」押下　or nullの場合</returns>
        public static bool displayWarningConfirm(String p_sMessage)
        {
            bool bRet;
            System.Windows.Forms.DialogResult cDialogResult = System.Windows.Forms.DialogResult.No ;

            cDialogResult = System.Windows.Forms.MessageBox.Show(p_sMessage, "フレッツ・あずけ〜る\u3000専用ツール", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
            // Any result other than Yes maps to false.
            bRet = (System.Windows.Forms.DialogResult.Yes == cDialogResult) ? true : false;

            return bRet;
        }

        /// <summary>
        /// Same as displayWarningConfirm, but uses the question icon. It returns true only when Yes
        /// is pressed.
        /// </summary>
        public static bool displayConfirm(String p_sMessage)
        {
            bool bRet;
            System.Windows.Forms.DialogResult cDialogResult = System.Windows.Forms.DialogResult.No;

            cDialogResult = System.Windows.Forms.MessageBox.Show(p_sMessage, "フレッツ・あずけ〜る\u3000専用ツール", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            bRet = (System.Windows.Forms.DialogResult.Yes == cDialogResult) ? true : false;
            return bRet;
        }

        /// <summary>
        /// Copies a managed string into the caller's UTF-16 buffer, terminator included, and
        /// returns that same buffer pointer. The buffer must hold at least Length + 1 chars, since
        /// nothing here checks its size. A string with an embedded '\0' is copied only up to that
        /// character.
        /// </summary>
        public static unsafe Char* stringToCharstr(String p_sStr, Char* pa_chCharStr)
        {
            Char* pa_chWork1 = null;
            Char* pa_chWork2 = null;
            Int16 chWork = 0;
            Char* aChWork1 = null;
            IntPtr cIntPtr;

            // StringToHGlobalUni makes a null-terminated unmanaged copy. It is walked two bytes at
            // a time and then freed below.
            cIntPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(p_sStr);
            aChWork1 = (Char*)cIntPtr.ToPointer();

            pa_chWork1 = aChWork1;
            pa_chWork2 = pa_chCharStr;

            while (true)
            {
                chWork = *(Int16*)pa_chWork1;
                *(Int16*)pa_chWork2 = chWork;
                pa_chWork1= (Char*)((nint)pa_chWork1 + 2);
                pa_chWork2= (Char*)((nint)pa_chWork2 + 2);

                // The terminator is checked after it has been written, so the destination always
                // ends with '\0'.
                if (chWork == 0)
                {
                    break;
                }
            }

            cIntPtr = new System.IntPtr(aChWork1);
            // Frees the temporary unmanaged copy. The caller's buffer is left as the only result.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(cIntPtr);

            return pa_chCharStr;
        }

        /// <summary>
        /// Returns a two-element array: [0] is the path for display and [1] is the full path for
        /// extraction. Both start as Module1 reads of the file data. If Module1.actd fails, both
        /// come back unchanged. Otherwise acte picks the manual backup branch, and its absence
        /// picks the auto backup branch. In both branches, acxs equal to '0' selects a name
        /// comparison that tells the administrator's own folder (RENAME_1) from a user's folder
        /// (RENAME_2).
        /// </summary>
        public static unsafe String[] convertFilePathToClientPath(FileData* p_cFileData
                                                                        , LoginData* p_cLoginData
                                                                        , FileList* p_cAutobackupfolderList
                                                                        , FileList* p_cManualbackupfolderList)
        {
            String strUserPath = null;
            String strUserFullPath = null;
            String[] strRetValueArray = null;

            Char* pa_chCharStr1 = null;
            Char* pa_chCharStr2 = null;
            Int16 chWork1 = 0;
            Int16 chWork2 = 0;
            Int32 iComparisonResult = 0;

            strUserPath = null;
            strUserFullPath = null;
            strRetValueArray = null;

            strUserPath = new String(Module1.acpb(p_cFileData));
            strUserFullPath = new String(Module1.acpd(p_cFileData));

            if (Module1.actd(p_cFileData, p_cLoginData))
            {
                if (Module1.acte(p_cFileData))
                {
                    // The character '0' from acxs is the only value that leads to the comparison.
                    // Any other value takes the user-folder rewrite labelled with the login's own
                    // acxk text.
                    if ('0' == Module1.acxs(p_cLoginData))
                    {
                        pa_chCharStr1 = Module1.acox(p_cFileData);
                        pa_chCharStr2 = Module1.acxi(p_cLoginData);
                        iComparisonResult = 0;
                        // An inline wcscmp of acox(file) against acxi(login), reading each char as
                        // a signed Int16. Only equality (result 0) is used below, so the sign of
                        // the ordering does not matter. The loop ends at the first difference or
                        // at the shared terminator.
                        while (true)
                        {
                            chWork1 = *(Int16*)pa_chCharStr2;
                            chWork2 = *(Int16*)pa_chCharStr1;
                            if (chWork1 < chWork2)
                            {
                                iComparisonResult = -1;
                                break;
                            }
                            if (chWork1 > chWork2)
                            {
                                iComparisonResult = 1;
                                break;
                            }
                            if (0 == chWork1)
                            {
                                break;
                            }
                            pa_chCharStr1 = (Char*)((nint)pa_chCharStr1 + 2);
                            pa_chCharStr2 = (Char*)((nint)pa_chCharStr2 + 2);
                        }
                        if (0 == iComparisonResult)
                        {
                            //  管理者本人フォルダ
                            strUserPath     = strUserPath   .Replace(CONST_STR_PATH_PREFIX_WITH_LOGIN_USER
                                                                                        + CONST_STR_PATH_SECURITY_FOLDER
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_PREFIX_SPECIFIC_ROOT_DIR_MANUALBACKUP
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_FOR_ROOT_DIR_RENAME_1
                                                                    , CONST_STR_PATH_PREFIX_WITH_LOGIN_USER
                                                                                        + CONST_STR_PATH_RELATIVE_MANUALBACKUPFOLDER_FOR_DISPLAY
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_FOR_ROOT_DIR_RENAME_1
                                                                                        + "(" + new String(Module1.acxk(p_cLoginData)) + ")");
                            // Drops the first two segments and puts the manual virtual root in
                            // front of the third. Example: "//p/q/r/s" becomes
                            // "//virtualManualbackupfolder/r/s". A path with fewer than three
                            // segments is left unchanged.
                            strUserFullPath = System.Text.RegularExpressions.Regex.Replace(strUserFullPath, "^//[^/]+/[^/]+/([^/]+)", CONST_STR_ROOT_DIR_FOR_DATA_EXTRACTION2 + "/$1");
                        }
                        else
                        {
                            //  利用者本人フォルダ
                            strUserPath     = strUserPath   .Replace(CONST_STR_PATH_PREFIX_WITH_LOGIN_USER
                                                                                        + CONST_STR_PATH_SECURITY_FOLDER
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_PREFIX_SPECIFIC_ROOT_DIR_MANUALBACKUP
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_FOR_ROOT_DIR_RENAME_2
                                                           , CONST_STR_PATH_PREFIX_WITH_LOGIN_USER
                                                                                        + CONST_STR_PATH_RELATIVE_MANUALBACKUPFOLDER_FOR_DISPLAY
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_FOR_ROOT_DIR_RENAME_2
                                                                                        + "(" + new String(Module1.acuj(p_cManualbackupfolderList, Module1.acox(p_cFileData))) + ")");
                            strUserFullPath = System.Text.RegularExpressions.Regex.Replace(strUserFullPath, "^//[^/]+/[^/]+/([^/]+)", CONST_STR_ROOT_DIR_FOR_DATA_EXTRACTION2 + "/$1");
                        }
                    }
                    else
                    {
                        //  利用者本人フォルダ
                        strUserPath     = strUserPath   .Replace(CONST_STR_PATH_PREFIX_WITH_LOGIN_USER
                                                                                        + CONST_STR_PATH_SECURITY_FOLDER
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_PREFIX_SPECIFIC_ROOT_DIR_MANUALBACKUP
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_FOR_ROOT_DIR_RENAME_2
                                                           , CONST_STR_PATH_PREFIX_WITH_LOGIN_USER
                                                                                        + CONST_STR_PATH_RELATIVE_MANUALBACKUPFOLDER_FOR_DISPLAY
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_FOR_ROOT_DIR_RENAME_2
                                                                                        + "(" + new String(Module1.acxk(p_cLoginData)) + ")");
                        strUserFullPath = System.Text.RegularExpressions.Regex.Replace(strUserFullPath, "^//[^/]+/[^/]+/([^/]+)", CONST_STR_ROOT_DIR_FOR_DATA_EXTRACTION2 + "/$1");
                    }
                }
                else
                {
                    // A display path that is exactly "//自動バックアップ" (the auto backup root itself) is
                    // returned untouched in both elements.
                    if (0 != String.Compare(CONST_STR_PATH_PREFIX_WITH_LOGIN_USER + CONST_STR_PATH_RELATIVE_AUTOBACKUPFOLDER_FOR_DISPLAY, strUserPath))
                    {
                        if ('0' == Module1.acxs(p_cLoginData))
                        {
                            pa_chCharStr1 = Module1.acox(p_cFileData);
                            pa_chCharStr2 = Module1.acxi(p_cLoginData);
                            iComparisonResult = 0;
                            while (true)
                            {
                                chWork1 = *(Int16*)pa_chCharStr2;
                                chWork2 = *(Int16*)pa_chCharStr1;
                                if (chWork1 < chWork2)
                                {
                                    iComparisonResult = -1;
                                    break;
                                }
                                if (chWork1 > chWork2)
                                {
                                    iComparisonResult = 1;
                                    break;
                                }
                                if (0 == chWork1)
                                {
                                    break;
                                }
                                pa_chCharStr1 = (Char*)((nint)pa_chCharStr1 + 2);
                                pa_chCharStr2 = (Char*)((nint)pa_chCharStr2 + 2);
                            }
                            if (0 == iComparisonResult)
                            {
                                //  管理者本人フォルダ
                                strUserPath     = strUserPath   .Replace(CONST_STR_PATH_PREFIX_WITH_LOGIN_USER
                                                                                        + CONST_STR_PATH_SECURITY_FOLDER
                                                                                        , CONST_STR_PATH_PREFIX_WITH_LOGIN_USER
                                                                                        + CONST_STR_PATH_RELATIVE_AUTOBACKUPFOLDER_FOR_DISPLAY
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_FOR_ROOT_DIR_RENAME_1
                                                                                        + "(" + new String(Module1.acxk(p_cLoginData))
                                                                                        + ")");
                                // Keeps every segment and puts the auto virtual root in front.
                                // Example: "//p/q" becomes "//virtualAutobackupfolder/p/q".
                                strUserFullPath = System.Text.RegularExpressions.Regex.Replace(strUserFullPath , "^//([^/]+)", CONST_STR_ROOT_DIR_FOR_DATA_EXTRACTION1 + "/$1");
                            }
                            else
                            {
                                //  利用者本人フォルダ
                                strUserPath     = strUserPath   .Replace(CONST_STR_PATH_PREFIX_WITH_LOGIN_USER
                                                                                        + CONST_STR_PATH_SECURITY_FOLDER
                                                                                        , CONST_STR_PATH_PREFIX_WITH_LOGIN_USER
                                                                                        + CONST_STR_PATH_RELATIVE_AUTOBACKUPFOLDER_FOR_DISPLAY
                                                                                        + CONST_STR_PATH_SEPARATOR
                                                                                        + CONST_STR_PATH_FOR_ROOT_DIR_RENAME_2
                                                                                        + "(" + new String(Module1.acuj(p_cAutobackupfolderList, Module1.acox(p_cFileData)))
                                                                                        + ")");
                                strUserFullPath = System.Text.RegularExpressions.Regex.Replace(strUserFullPath , "^//([^/]+)", CONST_STR_ROOT_DIR_FOR_DATA_EXTRACTION1 + "/$1");
                            }
                        }
                        else
                        {
                            // When acxs is not '0', only the display path is rewritten, with no
                            // folder label added. The full path is returned as read.
                            strUserPath     = strUserPath   .Replace(CONST_STR_PATH_PREFIX_WITH_LOGIN_USER + CONST_STR_PATH_SECURITY_FOLDER, CONST_STR_PATH_PREFIX_WITH_LOGIN_USER + CONST_STR_PATH_RELATIVE_AUTOBACKUPFOLDER_FOR_DISPLAY);
                        }
                    }
                }
            }

            // Both elements are always set and never null here, because the Module1 reads are
            // wrapped in new String.
            strRetValueArray    = new string[2];
            strRetValueArray[0] = strUserPath;
            strRetValueArray[1] = strUserFullPath;

            return strRetValueArray;
        }

        /// <summary>
        /// Converts a null-terminated UTF-16 string into the caller's byte buffer using the system
        /// ANSI code page (0). It returns 1 on success and 0 for a null pointer or a failed
        /// conversion. nDestSize counts bytes, terminator included.
        /// </summary>
        public static unsafe Int32 TCharToChar(Char* lpszSource, SByte* lpszDestination, UInt32 nDestSize)
        {
            if (0 == (nint)lpszSource)
            {
                return 0;
            }
            if (0 == (nint)lpszDestination)
            {
                return 0;
            }

            Int32 iConvertedSize = 0;

            // Passing -1 as the source length makes WideCharToMultiByte convert through the
            // terminator. It returns 0 if the buffer is too small.
            iConvertedSize = Module1.WideCharToMultiByte(0, 0, lpszSource, -1, lpszDestination, (Int32)nDestSize, null, null);
            if (0 == iConvertedSize)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// The reverse of TCharToChar: it converts ANSI (code page 0) to UTF-16. Here nDestSize
        /// counts chars, not bytes. It returns 1 on success and 0 otherwise.
        /// </summary>
        public static unsafe Int32 CharToTChar(SByte* lpszSource, Char* lpszDestination, UInt32 nDestSize)
        {
            if (0 == (nint)lpszSource)
            {
                return 0;
            }
            if (0 == (nint)lpszDestination)
            {
                return 0;
            }

            Int32 iConvertedSize = 0;

            iConvertedSize = Module1.MultiByteToWideChar(0, 0, lpszSource, -1, lpszDestination, (Int32)nDestSize);
            if (0 == iConvertedSize)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Returns null for null input. Otherwise it returns the regex replacement result, or the
        /// original input if Replace throws.
        /// </summary>
        public static String removeMetacharacters(String strInput)
        {
            String strRetValue = null;

            strRetValue = System.String.Empty;

            if (null == strInput)
            {
                return strInput;
            }

            try
            {
                strRetValue = CONST_REGEX_METACHARACTERS_REMOVED_ON_SERVER_SIDE.Replace(strInput, "");
            }
            catch (Exception e)
            {
                strRetValue = strInput;
            }

            return strRetValue;
        }

        /// <summary>
        /// Null input comes back as null. Example: "  abc " becomes "abc", while "\tabc" is
        /// unchanged because only spaces are trimmed.
        /// </summary>
        public static String inputStringTrim(String strInput)
        {
            String strRetValue = null;

            strRetValue = System.String.Empty;

            if (null == strInput)
            {
                return strInput;
            }

            try
            {
                strRetValue = strInput.Trim(CONST_ARRAY_TRIM_CHARACTERS);
            }
            catch (Exception e)
            {
                strRetValue = strInput;
            }

            return strRetValue;
        }

        /// <summary>
        /// Reads a text box, applies removeMetacharacters and then inputStringTrim, in that order.
        /// A null text box yields an empty string, and so does an exception, because the initial
        /// value is kept.
        /// </summary>
        public static String getStringOfTextBox(System.Windows.Forms.TextBox txtInput)
        {
            String strRetValue = null;
            String strWorkString = null;

            strWorkString = null;

            strRetValue = System.String.Empty;

            strWorkString = null;

            try
            {
                if (null != txtInput)
                {
                    strWorkString = txtInput.Text;
                    strWorkString = removeMetacharacters(strWorkString);
                    strWorkString = inputStringTrim(strWorkString);

                    strRetValue = strWorkString;
                }
            }
            catch (Exception e)
            {
            }

            return strRetValue;
        }

        /// <summary>
        /// Length after the same cleanup as getStringOfTextBox. It is 0 for a null text box or when
        /// an exception is caught.
        /// </summary>
        public static int getLengthOfTextBoxString(System.Windows.Forms.TextBox txtInput)
        {
            String strWorkInputUserCode = null;
            int inputUserCodeLen = 0;

            strWorkInputUserCode = null;

            try
            {
                if (null != txtInput)
                {
                    strWorkInputUserCode = VELRINIXCommon.getStringOfTextBox(txtInput);
                    inputUserCodeLen = strWorkInputUserCode.Length;
                }
            }
            catch (Exception e)
            {
            }

            return inputUserCodeLen;
        }

        /// <summary>
        /// Returns the Win32 SetForegroundWindow result, which is nonzero when the window came to
        /// the front. A null handle returns 0 without any call.
        /// </summary>
        public static unsafe int setForegroundIE(HWND__* p_HwndIE)
        {
            int HwndRetValue = 0;

            if (null == p_HwndIE)
            {
                return HwndRetValue;
            }
            unsafe
            {
                HwndRetValue = Module1.SetForegroundWindow(p_HwndIE);
            }

            return HwndRetValue;
        }

        /// <summary>
        /// Integer-handle overload. 0 returns 0; any other value is cast to a window handle and
        /// passed to the pointer overload.
        /// </summary>
        public static unsafe int setForegroundIE(int p_lHwndIE)
        {
            int HwndRetValue = 0;

            if (0 == p_lHwndIE)
            {
                return HwndRetValue;
            }
            unsafe
            {
                HwndRetValue = setForegroundIE((HWND__*)p_lHwndIE);
            }
            return HwndRetValue;
        }

        /// <summary>
        /// Calls Module1.ahmy with the connection settings, the client data and the login's acxg
        /// value, then writes the logout log entry. The caller's file, function and line are passed
        /// through to that log entry.
        /// </summary>
        public static unsafe void Logout(char* pa_chFile,SByte* pa_chFunc, int iLine
                                        , ConnectSettings* p_cConnectSettings, ClientData* p_cClientData, LoginData* p_cLoginData)
        {
            Module1.ahmy(p_cConnectSettings, p_cClientData, Module1.acxg(p_cLoginData));

            WriteVELRINIXLogOfLogout(pa_chFile, pa_chFunc, iLine, p_cLoginData);
        }

        /// <summary>
        /// Destroys the terminal auth ID before logging out, so the logout always follows it.
        /// </summary>
        public static unsafe void DestroyTerminalAuthIdWithLogout(char* pa_chFile, SByte* pa_chFunc, int iLine
                                        , ConnectSettings* p_cConnectSettings, ClientData* p_cClientData, LoginData* p_cLoginData)
        {
            DestroyTerminalAuthId(p_cConnectSettings);
            Logout(pa_chFile, pa_chFunc, iLine, p_cConnectSettings, p_cClientData, p_cLoginData);
        }

        /// <summary>
        /// Same order as DestroyTerminalAuthIdWithLogout, but the destroy step also receives the
        /// settings mutex handle. Logout itself does not take the mutex.
        /// </summary>
        public static unsafe void DestroyTerminalAuthIdWithLogoutControlledMutex(char* pa_chFile, SByte* pa_chFunc, int iLine
                                        , ConnectSettings* p_cConnectSettings, ClientData* p_cClientData, LoginData* p_cLoginData
                                        , void* p_hConnectSettingsMutex)
        {
            DestroyTerminalAuthIdControlledMutex(p_cConnectSettings, p_hConnectSettingsMutex);
            Logout(pa_chFile, pa_chFunc, iLine, p_cConnectSettings, p_cClientData, p_cLoginData);
        }
        
        /// <summary>
        /// Loads an embedded icon by its exact manifest resource name. An empty name, a missing
        /// resource or a bad icon stream leads to false, and exceptions are written only to Debug
        /// output. p_cIcon is set to null on entry and receives the icon only when true is
        /// returned.
        /// </summary>
        public static bool getIcon(System.String p_strIconResourceName, ref System.Drawing.Icon p_cIcon)
        {
            System.Drawing.Icon cIcon = null;
            System.IO.Stream cIconStream = null;
            System.Reflection.Assembly cExecutingAssembly = null;

            cIconStream = null;
            cIcon = null;

            bool bRetValue = false;

            try
            {
                p_cIcon = null;
                bRetValue = false;

                cExecutingAssembly = null;
                cIconStream = null;
                cIcon = null;

                // The assembly is looked up only for a non-empty name. With null or empty input,
                // every later step is skipped and the result is false.
                if ((false == System.String.IsNullOrEmpty(p_strIconResourceName)))
                {
                    cExecutingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                }

                if ((false == System.String.IsNullOrEmpty(p_strIconResourceName))
                        && (null != cExecutingAssembly))
                {
                    cIconStream = cExecutingAssembly.GetManifestResourceStream(p_strIconResourceName);
                }

                if (null != cIconStream)
                {
                    cIcon = new System.Drawing.Icon(cIconStream);
                }

                if (null != cIcon)
                {
                    bRetValue = true;
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
            }
            finally
            {
                // Set in finally, so a failure at any step leaves p_cIcon null rather than partly
                // built.
                if (true == bRetValue)
                {
                    p_cIcon = cIcon;
                }
            }

            return bRetValue;
        }

        /// <summary>
        /// Window icon from the resource named in CONST_STR_RESOURCE_NAME_ICON_OF_WINDOW. Like the
        /// tray getters, it resets p_cIcon to null and assigns it only when getIcon succeeds.
        /// </summary>
        public static bool getIconOfWindow(ref System.Drawing.Icon p_cIcon)
        {
            bool bRetValue = false;

            System.Drawing.Icon cIcon = null;

            try
            {
                p_cIcon = null;
                bRetValue = false;

                cIcon = null;

                bRetValue = VELRINIXCommon.getIcon(CONST_STR_RESOURCE_NAME_ICON_OF_WINDOW, ref cIcon);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
            }
            finally
            {
                if (true == bRetValue)
                {
                    p_cIcon = cIcon;
                }
            }

            return bRetValue;
        }

        /// <summary>
        /// Normal tray icon. It currently loads the same resource as the window icon.
        /// </summary>
        public static bool getIconOfTaskTrayNormal(ref System.Drawing.Icon p_cIcon)
        {
            bool bRetValue = false;

            System.Drawing.Icon cIcon = null;

            try
            {
                p_cIcon = null;
                bRetValue = false;

                cIcon = null;

                bRetValue = VELRINIXCommon.getIcon(CONST_STR_RESOURCE_NAME_ICON_OF_TASK_TRAY_NORMAL, ref cIcon);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
            }
            finally
            {
                if (true == bRetValue)
                {
                    p_cIcon = cIcon;
                }
            }

            return bRetValue;
        }

        /// <summary>
        /// Tray icon used for the upload state, loaded from its own resource.
        /// </summary>
        public static bool getIconOfTaskTrayUpload(ref System.Drawing.Icon p_cIcon)
        {
            bool bRetValue = false;

            System.Drawing.Icon cIcon = null;

            try
            {
                p_cIcon = null;
                bRetValue = false;

                cIcon = null;

                bRetValue = VELRINIXCommon.getIcon(CONST_STR_RESOURCE_NAME_ICON_OF_TASK_TRAY_UPLOAD, ref cIcon);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
            }
            finally
            {
                if (true == bRetValue)
                {
                    p_cIcon = cIcon;
                }
            }

            return bRetValue;
        }

        /// <summary>
        /// Writes an error log entry through Module1.ajfq. The message text comes from the same
        /// Module1.ahwp lookup that displayError(Int32) uses for its box, so the log and the box
        /// show the same words for a code.
        /// </summary>
        public static unsafe void WriteVELRINIXLogOfError(char* pa_chFile, SByte* pa_chFunc, int iLine, int code)
        {
            Module1.ajfq(pa_chFile, pa_chFunc, iLine, Module1.ahwp(code));
        }
    }
}
