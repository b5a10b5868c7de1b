/*
 * Drives an embedded browser through an automatic login and turns the page it reaches into a
 * process exit code. Before the controls are built, the constructor records and then overwrites
 * three per-user FeatureControl registry values named after the running executable, keeping each
 * prior value and whether it existed in paired fields. On load the form picks its icon and title
 * from LoginUrl and navigates there; when a login page finishes loading, it fills the ID and
 * password fields and clicks a submit button. Navigation and document-complete events then compare
 * URLs with SucceededUrl and FailedUrl, set _isFinished so that only one outcome runs, and hand
 * off to a worker that waits two seconds, restores the registry and exits. A user-initiated close
 * also restores the registry and exits, with code 3.
 */
namespace PrinoRel
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using Microsoft.Win32;

    public partial class Form1 : Form
    {
        #region Constants

        /// <summary>
        /// Sent as the additional-headers argument of Navigate, so the first request to LoginUrl
        /// carries this header line.
        /// </summary>
        private const string _strUserAgent =
            @"User-Agent: Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";

        #endregion

        #region Fields

        /// <summary>
        /// 実行中バイナリのファイル名を保持します。
        /// </summary>
        private string _thisBinaryName = Process.GetCurrentProcess().ProcessName + ".exe";

        /// <summary>
        /// POSTボタン押下後、Form1ウィンドウサイズを変更してboolを立てる。
        /// </summary>
        private bool _isSubmitted;

        /// <summary>
        /// 正常終了するか最後にロールバックします。
        /// </summary>
        private bool _isFinished;

        /// <summary>
        /// ドキュメントが改変されている(DOMのidなどを取得した)か
        /// </summary>
        private bool _isTamperedDocument;

        /// <summary>
        /// Internet Explorerのバージョンとエミュレーション用のバージョン（FEATURE_CONTROLで指定する値）
        /// </summary>
        /// <remarks>
        /// IE10の場合、Internet IE10=10000
        /// </remarks>
        private bool _hasRegistryKeyFeatureBrowserEmulation;

        /// <summary>
        /// レジストリの値が 移行前の状態であることを保持
        /// </summary>
        private int _registryValueFeatureBrowserEmulation;

        /// <summary>
        /// Internet Explorerの新JScript言語エンジン(JScript9)を使用するためのキー
        /// </summary>
        private bool _hasRegistryKeyFeatureUseLegacyJscript;

        /// <summary>
        /// Internet Explorerの新JScript言語エンジン(JScript9)を使用するためのキー
        /// </summary>
        private int _registryValueFeatureUseLegacyJscript;

        /// <summary>
        /// IE 行動を使用しない
        /// </summary>
        private bool _hasRegistryKeyFeatureBehaviors;

        /// <summary>
        /// IE 行動を使用しない
        /// </summary>
        private int _registryValueFeatureBehaviors;

        /// <summary>
        /// ロガーのインスタンスを保持します。
        /// </summary>
        private Logger _logger;

        #endregion
    }

    public partial class Form1 : Form
    {
        #region Properties

        /// <summary>
        /// Read in OnLoadHandler to choose the icon and the title and to navigate. It must be set
        /// before the form loads, because Regex.Match throws ArgumentNullException on a null input.
        /// </summary>
        public string LoginUrl { get; set; }
        /// <summary>
        /// Written into the first element named loginId once a login page has finished loading.
        /// </summary>
        public string LoginId { get; set; }
        /// <summary>
        /// Written into the first element named loginPass, at the same point as LoginId.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Used both as a regular expression and as a plain substring. For example, the pattern
        /// "done?x" matches "donx" or "donex" but not the literal text "done?x", so the later
        /// IndexOf branch is what recognises that URL. A match leads to exit code 0.
        /// </summary>
        public string SucceededUrl { get; set; }
        /// <summary>
        /// Matched the same two ways as SucceededUrl. A match leads to exit code 2.
        /// </summary>
        public string FailedUrl { get; set; }

        #endregion

        /// <summary>
        /// Each of the three features follows the same pattern: open the subkey for writing,
        /// creating it under FeatureControl if it is absent, record whether a value named after
        /// this executable already exists and what it holds, then overwrite it. Rollback depends on
        /// the saved pair being captured before the overwrite.
        /// </summary>
        public Form1(Logger logger)
        {
            _logger = logger;

            // JScript9で読み込ませる場合はクエリパラメータでの指定では無理。以下のようにレジストリを書き換える必要がある。
            // これを WebBrowserの初期化前に置くこと
            // 参照: http://stackoverflow.com/questions/14237689/c-sharp-change-the-version-of-webbrowser-component
            // Webブラウザコントロールを使っているWindows Formアプリケーションでは、「JavaScriptサポートをJScript 9.0へ更新する」ことができます。詳しくは「Windows Forms WebBrowserコントロールでJavaScriptサポートをJScript 9.0へ更新する」を参照してください。
            try
            {
                // Opened writable; OpenSubKey returns null when the subkey is absent, which
                // selects the creation branch.
                using (var registryKey = Registry.CurrentUser.OpenSubKey(
                    Path.Combine("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl", "FEATURE_BROWSER_EMULATION"), true))
                {
                    if (registryKey == null)
                    {
                        // If FeatureControl itself is absent, this returns null and CreateSubKey
                        // throws into the catch below, so the remaining features are left
                        // unchanged.
                        using (var registryKeyOpenSubKey = Registry.CurrentUser.OpenSubKey(
                            @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl", true))
                        {
                            registryKeyOpenSubKey.CreateSubKey("FEATURE_BROWSER_EMULATION");

                            using (var registryKey2 = Registry.CurrentUser.OpenSubKey(
                                Path.Combine("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl", "FEATURE_BROWSER_EMULATION"), true))
                            {
                                // Matches the executable name exactly. A subkey that was just
                                // created has no values yet, so this branch records that no
                                // earlier value existed.
                                var firstOrDefault = registryKey2.GetValueNames().FirstOrDefault(x => x == _thisBinaryName);
                                if (!string.IsNullOrWhiteSpace(firstOrDefault))
                                {
                                    object registryValueFeatureBrowserEmulation = registryKey2.GetValue(_thisBinaryName);
                                    // The unboxing cast requires a DWORD. A value of any other
                                    // kind throws InvalidCastException into the catch below,
                                    // before this feature is overwritten.
                                    _registryValueFeatureBrowserEmulation = (int)registryValueFeatureBrowserEmulation;
                                    _hasRegistryKeyFeatureBrowserEmulation = true;
                                }
                                else
                                {
                                    _hasRegistryKeyFeatureBrowserEmulation = false;
                                }

                                // Written only after the earlier state is saved, so
                                // _rollbackRegistry can put it back. The inline comment marks
                                // 11001 as the IE11 setting.
                                registryKey2.SetValue(_thisBinaryName, /*IE11*/ 11001, RegistryValueKind.DWord);
                            }
                        }
                    }
                    else
                    {
                        // Same capture as the creation branch: the has-flag decides whether
                        // rollback restores the value or deletes it.
                        var firstOrDefault = registryKey.GetValueNames().FirstOrDefault(x => x == _thisBinaryName);
                        if (!string.IsNullOrWhiteSpace(firstOrDefault))
                        {
                            object registryValueFeatureBrowserEmulation = registryKey.GetValue(_thisBinaryName);
                            _registryValueFeatureBrowserEmulation = (int)registryValueFeatureBrowserEmulation;
                            _hasRegistryKeyFeatureBrowserEmulation = true;
                        }
                        else
                        {
                            _hasRegistryKeyFeatureBrowserEmulation = false;
                        }

                        registryKey.SetValue(_thisBinaryName, /*IE11*/ 11001, RegistryValueKind.DWord);
                    }
                }

                // Second feature, handled in the same way; its per-executable value is set to 0.
                using (var registryKey = Registry.CurrentUser.OpenSubKey(
                    Path.Combine("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl", "FEATURE_USE_LEGACY_JSCRIPT"), true))
                {
                    if (registryKey == null)
                    {
                        using (var registryKeyOpenSubKey = Registry.CurrentUser.OpenSubKey(
                            @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl", true))
                        {
                            registryKeyOpenSubKey.CreateSubKey("FEATURE_USE_LEGACY_JSCRIPT");

                            using (var registryKey2 = Registry.CurrentUser.OpenSubKey(
                                Path.Combine("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl", "FEATURE_USE_LEGACY_JSCRIPT"), true))
                            {
                                var firstOrDefault = registryKey2.GetValueNames().FirstOrDefault(x => x == _thisBinaryName);
                                if (!string.IsNullOrWhiteSpace(firstOrDefault))
                                {
                                    object registryValueFeatureUseLegacyJscript = registryKey2.GetValue(_thisBinaryName);
                                    _registryValueFeatureUseLegacyJscript = (int)registryValueFeatureUseLegacyJscript;
                                    _hasRegistryKeyFeatureUseLegacyJscript = true;
                                }
                                else
                                {
                                    _hasRegistryKeyFeatureUseLegacyJscript = false;
                                }

                                // Saved state first, then the new value 0.
                                registryKey2.SetValue(_thisBinaryName, 0, RegistryValueKind.DWord);
                            }
                        }
                    }
                    else
                    {
                        var firstOrDefault = registryKey.GetValueNames().FirstOrDefault(x => x == _thisBinaryName);
                        if (!string.IsNullOrWhiteSpace(firstOrDefault))
                        {
                            object registryValueFeatureUseLegacyJscript = registryKey.GetValue(_thisBinaryName);
                            _registryValueFeatureUseLegacyJscript = (int)registryValueFeatureUseLegacyJscript;
                            _hasRegistryKeyFeatureUseLegacyJscript = true;
                        }
                        else
                        {
                            _hasRegistryKeyFeatureUseLegacyJscript = false;
                        }

                        registryKey.SetValue(_thisBinaryName, 0, RegistryValueKind.DWord);
                    }
                }

                // Windowsをアップグレードする際のIEセキュリティエラーを回避する
                using (var registryKey = Registry.CurrentUser.OpenSubKey(
                    Path.Combine("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl", "FEATURE_BEHAVIORS"), true))
                {
                    // Third feature, again the same capture-then-write sequence, with 11001
                    // written.
                    if (registryKey == null)
                    {
                        using (var registryKeyOpenSubKey = Registry.CurrentUser.OpenSubKey(
                            @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl", true))
                        {
                            registryKeyOpenSubKey.CreateSubKey("FEATURE_BEHAVIORS");

                            using (var registryKey2 = Registry.CurrentUser.OpenSubKey(
                                Path.Combine("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl", "FEATURE_BEHAVIORS"), true))
                            {
                                var firstOrDefault = registryKey2.GetValueNames().FirstOrDefault(x => x == _thisBinaryName);
                                if (!string.IsNullOrWhiteSpace(firstOrDefault))
                                {
                                    object registryValueFeatureBehaviors = registryKey2.GetValue(_thisBinaryName);
                                    _registryValueFeatureBehaviors = (int)registryValueFeatureBehaviors;
                                    _hasRegistryKeyFeatureBehaviors = true;
                                }
                                else
                                {
                                    _hasRegistryKeyFeatureBehaviors = false;
                                }

                                registryKey2.SetValue(_thisBinaryName, 11001, RegistryValueKind.DWord);
                            }
                        }
                    }
                    else
                    {
                        var firstOrDefault = registryKey.GetValueNames().FirstOrDefault(x => x == _thisBinaryName);
                        if (!string.IsNullOrWhiteSpace(firstOrDefault))
                        {
                            object registryValueFeatureBehaviors = registryKey.GetValue(_thisBinaryName);
                            _registryValueFeatureBehaviors = (int)registryValueFeatureBehaviors;
                            _hasRegistryKeyFeatureBehaviors = true;
                        }
                        else
                        {
                            _hasRegistryKeyFeatureBehaviors = false;
                        }

                        // FEATURE_BEHAVIORS
                        registryKey.SetValue(_thisBinaryName, 11001, RegistryValueKind.DWord);
                    }
                }
            }
            catch (Exception exception)
            {
                // A failure is only printed and construction continues. The has-flags of features
                // not yet reached stay false, so rollback will try to delete their values.
                Console.WriteLine(exception);
            }

            // The controls, including the WebBrowser, are created only after the registry writes;
            // the event handlers are attached to them afterwards.
            InitializeComponent();
            this.FormClosed += this.OnFormClosedHandler;
            this.Load += this.OnLoadHandler;
            this.FormClosing += _OnClosing;
            webView.DocumentCompleted += OnDocumentCompletedHandler;
            webView.Navigating += OnNavigating;
        }
        /// <summary>
        /// Only user-initiated closes act here. Environment.Exit ends the process inside this
        /// handler, so FormClosed is not reached for that case; other close reasons get their
        /// rollback from OnFormClosedHandler.
        /// </summary>
        void _OnClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // ロールバック
                this._rollbackRegistry();

                Environment.Exit(3);
            }
        }
        #region Event Handler

        /// <summary>
        /// The branches are checked in order: regex success, regex failure, substring success,
        /// substring failure. The first branch that matches sets _isFinished before it awaits, and
        /// later events arrive on the UI thread, so they all find the flag set and skip. Any
        /// exception, such as webView.Url still being null before the first page, is discarded and
        /// no outcome is chosen for that event.
        /// </summary>
        public async void OnNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                if (e != null && e.Url != null)
                {
                    // Both the page being left and the navigation target are tested, so an outcome
                    // is caught as soon as it is requested.
                    var url = this.webView.Url.ToString();
                    var eTargetUrl = e.Url.ToString();
                    if ((Regex.Match(url, this.SucceededUrl).Success || Regex.Match(eTargetUrl, this.SucceededUrl).Success)
                        && !this._isFinished)
                    {
                        // ロールバック
                        this._isFinished = true;

                        // The worker runs on the thread pool, so its two-second sleep does not
                        // block the UI thread before the process exits with 0.
                        await Task.Run(this.k);

                    }
                    else if ((Regex.Match(url, this.FailedUrl).Success || Regex.Match(eTargetUrl, this.FailedUrl).Success)
                             && !this._isFinished)
                    {
                        this._isFinished = true;
                        // The failure path, ending with exit code 2.
                        await Task.Run(this.l);
                    }
                    else if (!string.IsNullOrWhiteSpace(url) && (url.IndexOf(this.SucceededUrl) != -1 || eTargetUrl.IndexOf(this.SucceededUrl) != -1) && !this._isFinished)
                    {
                        // Substring fallback for URLs whose literal text the regex reading of
                        // SucceededUrl does not match.
                        this._isFinished = true;
                        await Task.Run(this.m);
                    }
                    else if (!string.IsNullOrWhiteSpace(url) && (url.IndexOf(this.FailedUrl) != -1 || eTargetUrl.IndexOf(this.FailedUrl) != -1) && !this._isFinished)
                    {
                        this._isFinished = true;
                        // Substring fallback for the failure URL, also ending with exit code 2.
                        await Task.Run(this.n);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A document from either of two hard-coded hosts, before submission, triggers the
        /// automatic login. Any other completed document gets the same four-way outcome test as
        /// OnNavigating, using workers o to r. Exceptions are discarded.
        /// </summary>
        public async void OnDocumentCompletedHandler(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                var url = this.webView.Url.ToString();
                var eTargetUrl = e.Url.ToString();
                // The patterns are not escaped, so each dot matches any character.
                if ((Regex.Match(url, "www.cloudvault.pc-service.example").Success
                    || Regex.Match(url, "www.cloudvault.biz.example").Success
                    || Regex.Match(eTargetUrl, "www.cloudvault.pc-service.example").Success
                    || Regex.Match(eTargetUrl, "www.cloudvault.biz.example").Success)
                    && !this._isSubmitted)
                {
                    // IE9互換モード問題
                    var doc = webView.Document;
                    // The All collection is used for lookups by name attribute; doc is used for
                    // the lookup by tag.
                    var all = webView.Document.All;

                    // The 2-second pause is awaited so the form keeps painting while waiting.
                    await Task.Delay(2000);
                    {
                        // login
                        var idElements = all.GetElementsByName("loginId");
                        // Index 0 is taken without a count check. If the page has no element named
                        // loginId yet, the exception ends the handler with _isSubmitted still
                        // false, so the next completed document tries again.
                        idElements[0].InnerText = this.LoginId;

                        var passwordElements = all.GetElementsByName("loginPass");
                        passwordElements[0].InnerText = this.Password;

                        // ログインボタンを押す
                        var buttonElements =
                            doc.GetElementsByTagName("button");
                        // Only the first button whose type attribute is submit is clicked. If
                        // there is none, nothing is clicked, but the flag below is still set.
                        foreach (HtmlElement element in buttonElements)
                        {
                            if (element.GetAttribute("type") == "submit")
                            {
                                element.InvokeMember("click");
                                break;
                            }
                        }

                        // Windowサイズを変更してPictureBoxを開放する
                        new Thread(new ThreadStart(() =>
                        {
                            // Invoke marshals the resize back to the UI thread. Del provides the
                            // concrete delegate type that Control.Invoke needs, and the calling
                            // thread blocks until the UI thread runs it.
                            Invoke(new Del(() =>
                            {
                                // The form grows to 1290×990 and the browser is resized to fill
                                // it.
                                this.ClientSize = new System.Drawing.Size(1290, 990);
                                webView.ClientSize = this.ClientSize;

                                labelProgress.Visible = false;
                                progressBar.Visible = false;
                                webView.Visible = true;
                            }));
                        })).Start();

                        // フラグを立てる。
                        this._isSubmitted = true;
                    }
                }
                else if ((Regex.Match(url, this.SucceededUrl).Success || Regex.Match(eTargetUrl, this.SucceededUrl).Success)
                         && !this._isFinished)
                {
                    // The flag is set synchronously before the await, so a later event cannot
                    // start a second exit path.
                    this._isFinished = true;
                    // Worker o: waits, rolls back, prints "Succeeded!!" and exits with 0.
                    await Task.Run(this.o);
                }
                else if ((Regex.Match(url, this.FailedUrl).Success || Regex.Match(eTargetUrl, this.FailedUrl).Success)
                         && !this._isFinished)
                {
                    this._isFinished = true;
                    // Worker p: waits, rolls back, prints "Failed" and exits with 2.
                    await Task.Run(this.p);
                }
                else if (!string.IsNullOrWhiteSpace(url) && (url.IndexOf(this.SucceededUrl) != -1 || eTargetUrl.IndexOf(this.SucceededUrl) != -1) && !this._isFinished)
                {
                    this._isFinished = true;
                    // Worker q: the same as o but without the message.
                    await Task.Run(this.q);
                }
                else if (!string.IsNullOrWhiteSpace(url) && (url.IndexOf(this.FailedUrl) != -1 || eTargetUrl.IndexOf(this.FailedUrl) != -1) && !this._isFinished)
                {
                    this._isFinished = true;
                    // Worker r: the same as p but without the message.
                    await Task.Run(this.r);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rollback for closes that _OnClosing does not handle. Deleting a value that is already
        /// gone throws ArgumentException inside the rollback's try, which skips the remaining
        /// features.
        /// </summary>
        public void OnFormClosedHandler(object sender, FormClosedEventArgs e)
        {
            this._rollbackRegistry();
        }

        /// <summary>
        /// The components container and resource manager are created here, not in the designer
        /// code, so the icon can be chosen from LoginUrl.
        /// </summary>
        public void OnLoadHandler(object sender, EventArgs e)
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            // The host named in LoginUrl selects the icon resource; if neither host matches, the
            // form keeps its default icon.
            if (System.Text.RegularExpressions.Regex.Match(LoginUrl, "www.cloudvault.pc-service.example").Success) {
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("app_PC")));
            }
            else if (System.Text.RegularExpressions.Regex.Match(LoginUrl, "www.cloudvault.biz.example").Success)
            {
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("app_OEM")));
            }
            var titleIcon = "";
            // Any LoginUrl matching the shared host prefix gets one title; every other URL gets
            // the fallback title. Both then receive the same suffix.
            if (System.Text.RegularExpressions.Regex.IsMatch(LoginUrl, "www.cloudvault"))
            {
                titleIcon = "自動バックアップ";
            }
            else
            {
                titleIcon = "";
            }
            // titleIcon is empty only when the prefix did not match, which selects the fallback
            // title.
            if (titleIcon == "")
            {
                this.Text = "フレッツ・あずけ～る";
            }
            else
            {
                this.Text = titleIcon;
            }
            this.Text += "　専用ツール";
            // A marquee bar has no value range; it only animates. The speed is the delay in
            // milliseconds between animation updates.
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.MarqueeAnimationSpeed = 20;

            this.webView.ScriptErrorsSuppressed = true;
            // The "_self" target and null post data make this a GET in the same control, with the
            // user-agent header added.
            this.webView.Navigate(LoginUrl, "_self", null, _strUserAgent);

            // The browser is shown straight away and the progress widgets are hidden.
            labelProgress.Visible = false;
            progressBar.Visible = false;
            webView.Visible = true;
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Restores each saved value. If no value existed before, it deletes the value, and the
        /// feature subkey once it holds no values. One try covers all three keys, so a failure on one skips the rest.
        /// A missing key gives a null, and the resulting exception is swallowed.
        /// </summary>
        private void _rollbackRegistry()
        {
            // Each feature is restored in the same order in which the constructor wrote them.
            try
            {
                using (var registryKey = Registry.CurrentUser.OpenSubKey(
                    Path.Combine("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl", "FEATURE_BROWSER_EMULATION"), true))
                {
                    if (this._hasRegistryKeyFeatureBrowserEmulation)
                    {
                        // Puts back the DWORD captured in the constructor.
                        registryKey.SetValue(this._thisBinaryName, this._registryValueFeatureBrowserEmulation, RegistryValueKind.DWord);
                    }
                    else
                    {
                        // 削除する
                        registryKey.DeleteValue(this._thisBinaryName);
                        // The if governs only the using statement below it. For example, if this
                        // executable's entry was the only value, ValueCount drops to 0 and the
                        // subkey is removed; if other programs have entries there, the subkey
                        // stays.
                        if (registryKey.ValueCount == 0)
                        using (var registryKeyOpenSubKey = Registry.CurrentUser.OpenSubKey(
                            @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl", true))
                        {
                            registryKeyOpenSubKey.DeleteSubKey("FEATURE_BROWSER_EMULATION");
                        }
                    }
                }

                using (var registryKey = Registry.CurrentUser.OpenSubKey(
                    Path.Combine("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl", "FEATURE_USE_LEGACY_JSCRIPT"), true))
                {
                    if (this._hasRegistryKeyFeatureUseLegacyJscript)
                    {
                        // Restores the saved value for the second feature.
                        registryKey.SetValue(this._thisBinaryName, this._registryValueFeatureUseLegacyJscript, RegistryValueKind.DWord);
                    }
                    else
                    {
                        // 削除する
                        registryKey.DeleteValue(this._thisBinaryName);
                        // Removes the now-empty subkey, following the same rule as the first
                        // feature.
                        if (registryKey.ValueCount == 0)
                        using (var registryKeyOpenSubKey = Registry.CurrentUser.OpenSubKey(
                            @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl", true))
                        {
                            registryKeyOpenSubKey.DeleteSubKey("FEATURE_USE_LEGACY_JSCRIPT");
                        }
                    }
                }

                using (var registryKey = Registry.CurrentUser.OpenSubKey(
                    Path.Combine("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl", "FEATURE_BEHAVIORS"), true))
                {
                    if (this._hasRegistryKeyFeatureBehaviors)
                    {
                        // FEATURE_BEHAVIORS
                        registryKey.SetValue(this._thisBinaryName, this._registryValueFeatureBehaviors, RegistryValueKind.DWord);
                    }
                    else
                    {
                        // 削除する
                        registryKey.DeleteValue(this._thisBinaryName);
                        // Removes the now-empty subkey, following the same rule as the first
                        // feature.
                        if (registryKey.ValueCount == 0)
                        using (var registryKeyOpenSubKey = Registry.CurrentUser.OpenSubKey(
                            @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl", true))
                        {
                            registryKeyOpenSubKey.DeleteSubKey("FEATURE_BEHAVIORS");
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// As sync
        /// </summary>
        private void k()
        {
            // Runs on a pool thread from the regex-success branch of OnNavigating. The process
            // exits with 0 whether or not the block throws.
            try
            {
                Thread.Sleep(2000);

                // レジストリ戻す
                this._rollbackRegistry();

                Console.WriteLine("Succeeded!!");
            }
            catch (Exception e)
            {
                // Reports the exception, then falls through to the same exit.
                System.Console.WriteLine("Suceeded 例外: " + e.Message);
            }

            Environment.Exit(0);
        }

        /// <summary>
        /// As sync
        /// </summary>
        private void l()
        {
            // Failure worker for OnNavigating: there is no try block, and exit code 2 follows the
            // rollback.
            Thread.Sleep(2000);

            // レジストリ戻す
            this._rollbackRegistry();

            System.Console.WriteLine("Failed");

            Environment.Exit(2);
        }

        /// <summary>
        /// As sync
        /// </summary>
        private void m()
        {
            // Substring-success worker for OnNavigating; like k, but it prints nothing on success.
            try
            {
                Thread.Sleep(2000);

                // レジストリ戻す
                this._rollbackRegistry();
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Suceeded 例外: " + e.Message);
            }

            // Exit code 0 is reached even after a caught exception.
            Environment.Exit(0);
        }

        /// <summary>
        /// As sync
        /// </summary>
        private void n()
        {
            // Substring-failure worker for OnNavigating; it prints nothing and exits with 2.
            Thread.Sleep(2000);

            // レジストリ戻す
            this._rollbackRegistry();

            Environment.Exit(2);
        }

        /// <summary>
        /// As sync
        /// </summary>
        private void o()
        {
            // Regex-success worker for OnDocumentCompletedHandler; its body matches k.
            try
            {
                Thread.Sleep(2000);

                // レジストリ戻す
                this._rollbackRegistry();

                Console.WriteLine("Succeeded!!");
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Suceeded 例外: " + e.Message);
            }

            Environment.Exit(0);
        }

        /// <summary>
        /// As sync
        /// </summary>
        private void p()
        {
            // Regex-failure worker for OnDocumentCompletedHandler; its body matches l.
            Thread.Sleep(2000);

            // レジストリ戻す
            this._rollbackRegistry();

            System.Console.WriteLine("Failed");

            Environment.Exit(2);
        }

        /// <summary>
        /// As sync
        /// </summary>
        private void q()
        {
            try
            {
                // Substring-success worker for OnDocumentCompletedHandler; its body matches m.
                Thread.Sleep(2000);

                // レジストリ戻す
                this._rollbackRegistry();
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Suceeded 例外: " + e.Message);
            }

            Environment.Exit(0);
        }

        /// <summary>
        /// As sync
        /// </summary>
        private void r()
        {
            // Substring-failure worker for OnDocumentCompletedHandler; its body matches n.
            Thread.Sleep(2000);

            // レジストリ戻す
            this._rollbackRegistry();

            Environment.Exit(2);
        }

        /// <summary>
        /// A parameterless delegate type, so a lambda can be passed to Control.Invoke, which
        /// accepts only a Delegate.
        /// </summary>
        private delegate void Del();
    }
}
