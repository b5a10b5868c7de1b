using System.Runtime.InteropServices;

#region 構造体

/// <summary>通知メール設定（ネイティブ構造体）</summary>
[StructLayout(LayoutKind.Sequential, Size = 14580)]
public struct NotifyMailSettings
{
}

#endregion
