/*
 * Starts a Windows Forms app that needs five command-line arguments and hands them to Form1. Also
 * holds shared constants: host names, window title parts, Internet Explorer feature-control
 * registry names and values, and process exit codes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PrinoRel
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Fewer than five arguments end the process with exit code 1 before any form exists,
            // and any extra arguments are ignored.
            if (args.Length < 5)
            {
                Environment.Exit((int)Const.ReturnCode.IllegalArguments);
                return;
            }

            // The object initializer sets these properties only after the Form1 constructor
            // returns, so the constructor cannot use them. Run blocks until the form closes.
            Application.Run(new Form1(null)
            {
                LoginUrl = args[0],
                LoginId = args[1],
                Password = args[2],
                SucceededUrl = args[3],
                FailedUrl = args[4],
            });
        }
    }

    public static class Const
    {
        public const string ProUri = @"pro.backup.example";
        public const string OemUri = @"oem.backup.example";
        public const string TitleServicePrefixPro = "フレッツ・あずけ～る";
        public const string TitleServicePrefixOem = "自動バックアップ";
        public const string TitleServiceSuffix = "　専用ツール";

        public const string RegistryDirName = @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl";
        public const string RegistrySubKeyNameFeatureBrowserEmulation = "FEATURE_BROWSER_EMULATION";
        public const string RegistrySubKeyNameFeatureUseLegacyJscript = "FEATURE_USE_LEGACY_JSCRIPT";
        public const string RegistrySubKeyNameFeatureBehaviors = "FEATURE_BEHAVIORS";

        public const int RegistryValueFeatureBrowserEmulation = 11001;
        public const int RegistryValueFeatureUseLegacyJscript = 0;
        public const int RegistryValueFeatureBehaviors = 11001;

        /// <summary>
        /// Members are cast to int to serve as process exit codes, and the member named other gets
        /// 3 by implicit numbering.
        /// </summary>
        public enum ReturnCode : int { Successful = 0, IllegalArguments = 1, FailedAuth = 2, other };
    }
}
