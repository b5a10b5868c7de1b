using System.Runtime.InteropServices;

#region 構造体

/// <summary>通知メール設定（ネイティブ構造体）</summary>
[StructLayout(LayoutKind.Sequential, Size = 14580)]
public unsafe struct NotifyMailSettings
{
    /// <summary>通知メールを送るかどうか</summary>
    public bool Enabled;
    /// <summary>SSLを使用するかどうか</summary>
    public bool UseSsl;
    /// <summary>送信サーバのポート番号</summary>
    public int Port;
    /// <summary>送信サーバ</summary>
    public fixed char Host[256];
    /// <summary>ユーザー</summary>
    public fixed char UserId[256];
    /// <summary>パスワード</summary>
    public fixed char Password[256];
    /// <summary>送信元アドレス</summary>
    public fixed char MailFrom[256];
    /// <summary>送信先アドレス1</summary>
    public fixed char MailTo1[256];
    /// <summary>送信先アドレス2</summary>
    public fixed char MailTo2[256];
}

#endregion
