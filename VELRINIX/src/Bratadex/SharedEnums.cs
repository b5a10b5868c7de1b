// Enums of the grid, button and auto-delete screens that the callers name and no file declared;
// members as the callers use them.
namespace Bratadex
{
    /// <summary>Command raised by a grid row (CGridRowCommandedEventArgs.Command).</summary>
    public enum GridRowCommand
    {
        CellClicked,
        CheckOn,
        CheckOff,
        Open,
        Detail,
        Edit,
        Delete,
        Cancel,
        Reset,
        X,
    }

    /// <summary>Which rows a menu button command works on.</summary>
    public enum CommandTarget
    {
        All,
        Checked,
        Searched,
    }

    /// <summary>HTTP status that a thumbnail download expects.</summary>
    public enum ResponseStatus
    {
        Ok = 200,
    }

    /// <summary>Error codes of the X-VELRINIX-Error-Code header that end the session.</summary>
    public enum VelrinixResult
    {
        AFXRST_INVALID_SESSIONID = 3,
        AFXRST_BANNED_UNTRUSTEDTERMINAL = 4,
    }

    /// <summary>Open-form id that a form closes with when the session ends for maintenance (the logout screen, 5).</summary>
    public static class ECloseReason
    {
        public const int LogoffByMaintenance = 5;
    }
}

namespace Bratadex.Data
{
    /// <summary>Employee control type: 0 is the employee record that carries family members.</summary>
    public static class EEmpControlType
    {
        public const int CTRL_INSERT = 0;
    }
}

namespace Afx.AutoDel
{
    /// <summary>What an auto-delete setting is made for.</summary>
    public enum ItemType
    {
        None,
        Folder,
        Files,
    }

    /// <summary>Mode of the auto-delete setting boxes.</summary>
    public enum SettingMode
    {
        Setting,
        Edit,
        Confirm,
    }

    /// <summary>Auto-delete state over the chosen files (CAutoDeleteInfo.AutoDeleteSettingStatus).</summary>
    public static class SettingStatus
    {
        public const int AllOff = 0;
        public const int AllOn = 1;
        public const int Indeterminate = 2;
    }
}
