/*
 * Sets up WinForms rendering, applies the connection settings from the settings file, then builds
 * VELRINIXApp, whose constructor runs the startup, and enters the message loop only when that
 * startup did not flag AppInitError.
 */
using System;
using System.Windows.Forms;

namespace VELRINIX
{
    //--------------------------------------------------------------------------------
    // フレッツ・あずける 専用ツール エントリポイント
    //--------------------------------------------------------------------------------
    public static partial class Program
    {
        //--------------------------------------------------------------------------------
        // 【処理名】    Program.Main
        // 【機能概要】  アプリケーションのメイン エントリポイント
        // 【備考】      VELRINIXApp がコンストラクタで起動処理（ログイン画面表示）を行う
        //--------------------------------------------------------------------------------
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or WinForms throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            // 接続先（サービスのアドレス・プロキシ）を設定ファイルから設定する
            Bratadex.Http.VELRINIX.CInterfaceConnectionSettings.ApplyAppSettings();

            VELRINIXApp cApp = new VELRINIXApp();

            // 起動処理で終了が決まった場合はメッセージループに入らない
            if (!cApp.AppInitError)
            {
                // Blocks until the application exits; Main then returns.
                Application.Run(cApp);
            }
        }
    }
}
