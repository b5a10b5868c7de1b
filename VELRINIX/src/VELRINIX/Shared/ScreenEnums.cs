// Screen enums and form-id constants that the callers name and no file declared. The form ids are
// the numbers the menu handlers and the forms' closeSelf calls pass (history 2, settings 1, about 7,
// auto-delete list 33, auto-delete mail 87, search 20, office 29/30, my-number screens 45/49,
// logout 5).
namespace VELRINIX
{
    /// <summary>Whether a box is shown or hidden.</summary>
    public enum DispType
    {
        Show,
        Hide,
    }

    /// <summary>
    /// Where a file of a my-number record comes from. The edit screen's preview takes 1 and 2 for
    /// the files the service holds; the detail screen names the record's files Workflow.
    /// </summary>
    public enum SourceLocation
    {
        Default,
        Online,
        MyNumber,
        Local,
        Workflow = MyNumber,
    }

    public enum FileImageBoxMode
    {
        Edit,
        Confirmation,
        Detail,
        DeleteConfirmation,
    }

    public enum FileImageBoxType
    {
        MyNumberFile,
        IdentityFile,
    }

    /// <summary>Change made to a sync folder; None (0) means nothing to send.</summary>
    public enum UpdateType
    {
        None,
        Add,
        Edit,
        Delete,
    }

    public enum UpdateStatus
    {
        Ok,
        NoLimitError,
        GenericError,
    }

    public enum ListViewItemFor
    {
        Return,
        MyNumberFileOrIdentityFile,
        RelationFileFolder,
    }

    /// <summary>Display options of the file selection screen, combined with |.</summary>
    [System.Flags]
    public enum FormStyle
    {
        None = 0,
        AlradyRead = 1,
        AlradyDeleted = 2,
        AllowedForMyNumber3x = 4,
        ViewAll = 8,
        Image = 16,
    }

    /// <summary>Form ids of the main window's screen groups (openFormA/B/D).</summary>
    public enum eFormType
    {
        LOCAL_SETTINGS_BACKUP = 1,
        BACKUP = 2,
        RESTORE = 4,
        DELETE = 6,
        ABOUT = 7,
        UPDATE_WARN_NOTIFICATION = 17,
        SEARCH = 20,
        LOCAL_SETTINGS = 22,
        OFFICE_NEW = 29,
        EXCLUSIVE_CHECK = 30,
        AUTODELETELIST = 33,
        FBSPRON0200 = 87,
    }

    public enum FormId
    {
        MYNUMBERPROP0010 = 45,
        MYNUMBERPROP0030 = 49,
    }

    /// <summary>Open-form id of a child form; 0 opens nothing.</summary>
    public static class E_OPEN_FORM_ID
    {
        public const int OPEN_FORM_NONE = 0;
    }

    /// <summary>Open-form id with which the target selection screen returns to the collection request screen.</summary>
    public enum BackFlg
    {
        BeforeCollectionRequestScreen = 79,
    }

    public enum eRetCode
    {
        OK = 0,
        NG = -1,
    }

    public enum EnErrorSkipFormButtonType
    {
        Center,
        Right,
    }

    public enum EnErrorSkipFormType
    {
        Error,
        Info,
    }

    /// <summary>Log text ids of WriteErrorLog.</summary>
    public enum ATND_AfxStrID
    {
        SIDMS_NetworkError = 1,
    }

    public enum FILE_LIST_API_MODE
    {
        FILE_LIST_API_MODE_FOLDERCLICK = 1,
        FILE_LIST_API_MODE_SEARCH = 2,
    }

    /// <summary>
    /// The control files are dropped on, in the numbers CAfxDragDropMove.GetToFileData and the
    /// paste of the clipboard (3) use: 1 the online storage tree, 3 the file list.
    /// </summary>
    public enum UPLOAD_SOURCE_TYPE
    {
        UPLOAD_SOURCE_COLUMNS = 3,
        UPLOAD_SOURCE_STORAGE = 1,
    }

    public enum CLOSE_SOURCE_TYPE
    {
        CLOSE_SOURCE_LOGOUT = 5,
    }

    /// <summary>
    /// Menu command numbers of FBSPROP0050_MenuButton.SetToolStripMenuEnabled: CheckOff is the
    /// checked-targets entry (3), CheckOn the searched-targets entry (2).
    /// </summary>
    public static class ButtonState
    {
        public const int CheckOff = 3;
        public const int CheckOn = 2;
    }

    partial class VELRINIXCommon
    {
        /// <summary>Open-form ids the restore state screen closes with.</summary>
        public enum SCR_NUM
        {
            NUM_BACKUP_STATE = 2,
            NUM_LOGIN = 5,
            NUM_DELETRE_STATE = 6,
        }
    }
}

namespace VELRINIX.Sync
{
    public enum FolderGridMode
    {
        None,
        // The author's members: login ID and e-mail, as None lays them out.
        Author = None,
        Participant,
        AddMember,
    }

    public enum FolderInfoInputMode
    {
        Add,
        Edit,
    }
}

namespace VELRINIX.AutoDel
{
    public enum GridMode
    {
        Reference,
        Selection,
    }
}

namespace VELRINIX
{
    public static partial class Module1
    {
        /// <summary>Screens that VELRINIXApp.openForm opens (passed as a byte).</summary>
        public enum VELRINIXProgramIndex : byte
        {
            PROA0180 = 1,
            PROA0190,
            PROG0180,
            PROG0190,
            PROG0200,
            PROG0210,
            PROG0220,
            PROG0230,
            PROG0290,
            PROG0320,
        }
    }
}

namespace VELRINIX
{
    /// <summary>Result codes of the folder list operations; NONE (0) is success.</summary>
    public static class Consts
    {
        public enum ERRORS
        {
            NONE = 0,
        }
    }

    /// <summary>Result code of the office screens; NO_ERROR (0) is success.</summary>
    public static class VELRINIXConst
    {
        public const int NO_ERROR = 0;
    }
}
