/*
 * Drives an Office Online sign-in through a hidden WebBrowser. signIn runs on a background worker
 * and posts {-1, this, token} through ReportProgress for the UI thread to hand to
 * getOfficeContexttoken, which navigates the browser. webBrowser_DocumentCompleted then turns each
 * finished page URL into the completion, error, first-run or retry flags that signIn polls. Every
 * browser that completes a page also goes into a static list shared by all instances, from which
 * DeleteSessionCookie later clears the authentication cache.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VELRINIX
{
    internal class VELRINIXOffice : ApplicationContext
    {
        #region フィールド変数

        /// <summary>Office認証完了フラグ</summary>
        private bool m_bOfficeCompletion;

        /// <summary>Office認証エラーフラグ</summary>
        private bool m_bOfficeError;

        /// <summary>マイブラリ初回起動日フラグ</summary>
        private bool m_bMyBraryFirstRun;

        /// <summary>クレデンシャル削除用WebBrowser履歴</summary>
        static private List<WebBrowser> m_lstUsedBrowser;

        /// <summary>もう一度やり直しのフラグ</summary>
        private bool m_bShouldRetry;

        /// <summary>サインイン用WebBrowser</summary>
        private WebBrowser m_cWebBrowser;

        #endregion

        #region コンストラクタ、デストラクタ

        public VELRINIXOffice()
        {
            bool bIsSuccessful = false;

            try
            {
                #region フィールド初期化

                // m_bOfficeCompletion and m_bOfficeError are never cleared after construction, so
                // their state carries over between signIn calls on one instance.
                this.m_bOfficeCompletion = false;
                this.m_bOfficeError = false;
                this.m_bMyBraryFirstRun = false;
                this.m_bShouldRetry = false;

                #endregion

                bIsSuccessful = true;
            }
            finally
            {
                if (false == bIsSuccessful)
                {
                    this.Dispose();
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>リソースを解放する。</summary>
        private void Dispose2()
        {
            if (null != this.m_cWebBrowser)
            {
                this.m_cWebBrowser.Dispose();
                this.m_cWebBrowser = null;
            }
        }

        /// <summary>WebBrowserの処理完了イベント</summary>
        public void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser webBrowser = null;
            string strUrlStr;
            String pattern;
            string url_before;
            string url_work;

            strUrlStr = null;
            url_before = null;
            url_work = null;
            webBrowser = null;

            webBrowser = (WebBrowser)sender;

            // URLが取得できない場合はスルー
            if (null == webBrowser.Url)
            {
                // A completed page with no URL is ignored entirely, and its browser is not added
                // to the list.
                return;
            }

            // クレデンシャル削除用WebBrowserリスト
            if (null == m_lstUsedBrowser)
            {
                m_lstUsedBrowser = new List<WebBrowser>();
            }
            // The browser is added on every completed page, so one browser can appear many times.
            // DeleteSessionCookie runs its command and counts once per entry.
            m_lstUsedBrowser.Add(webBrowser);

            // Matches a path segment followed by /MyBraryFirstRun.aspx and an optional query, as
            // in a URL ending in /app/MyBraryFirstRun.aspx?id=1. The pattern is unanchored, so it
            // matches anywhere in the URL.
            pattern = @"[^/]+/MyBraryFirstRun\.aspx([\?].+)*";

            strUrlStr = webBrowser.Url.ToString();

            // 画面遷移終了ページか
            if (true == Regex.Match(webBrowser.Url.ToString(), @"contexttoken/office_error$").Success)
            {
                // Error is tested before completion. Both markers must end the URL, so a trailing
                // query string would not match either one.
                webBrowser.Stop();
                this.m_bOfficeError = true;
            }
            else if (true == Regex.Match(webBrowser.Url.ToString(), @"contexttoken/office_completion$").Success)
            {
                webBrowser.Stop();
                this.m_bOfficeCompletion = true;
            }
            else if (true == Regex.Match(strUrlStr, pattern).Success)
            {
                webBrowser.Stop();
                this.m_bOfficeCompletion = true;
                // The first-run page also counts as a completed sign-in, so signIn returns true
                // for it.
                this.m_bMyBraryFirstRun = true;
            }

            // Secure Token Serviceエラー
            else
            {
                // 再実行
                url_before = "https://login.microsoftonline.com/login.srf";
                // A retry is triggered only by an exact, case-sensitive match of the whole URL.
                // The same page with a query string falls through to the debug output alone.
                if (0 == string.Compare(strUrlStr, url_before, false))
                {
                    webBrowser.Stop();
                    this.m_bShouldRetry = true;
                }

                // デバッグ用
                url_work = string.Format("response url of mso contexttoken: {0}", strUrlStr);
                // Every unmatched page, including the retry page, is written to debug output.
                Debug.WriteLine(url_work);
            }
        }

        /// <summary>Office認証完了フラグを返す。</summary>
        /// <returns>m_bOfficeCompletion</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool getOfficeCompletion()
        {
            bool rc_m_bOfficeCompletion = this.m_bOfficeCompletion;
            return rc_m_bOfficeCompletion;
        }

        /// <summary>Office認証エラーフラグを返す。</summary>
        /// <returns>m_bOfficeError</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool getOfficeError()
        {
            bool rc_m_bOfficeError = this.m_bOfficeError;
            return rc_m_bOfficeError;
        }

        /// <summary>マイブラリ初回起動日フラグアクセサ</summary>
        public bool MyBraryFirstRun
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.m_bMyBraryFirstRun; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.m_bMyBraryFirstRun = value; }
        }


        /// <summary>クレデンシャル削除用WebBrowser履歴アクセサ</summary>
        public static List<WebBrowser> UsedBrowserList
        {
            get { return m_lstUsedBrowser; }
        }

        /// <summary>クレデンシャルを削除する</summary>
        public static int DeleteSessionCookie()
        {
            int num_use_browser = 0;

            if (null == m_lstUsedBrowser)
            {
                return 0;
            }

            num_use_browser = 0;
            // The count is read once before the loop, and the list is cleared afterwards whatever
            // each entry held.
            for (int i = 0, count_use_browser = m_lstUsedBrowser.Count; i < count_use_browser; i++)
            {
                WebBrowser webBrowserWork     = m_lstUsedBrowser[i];
                bool       isNotNullWebBrowse = null != webBrowserWork;
                if (false == isNotNullWebBrowse)
                {
                    continue;
                }
                HtmlDocument htmlDocument = webBrowserWork.Document;
                if (null != htmlDocument)
                {
                    // Only browsers with a loaded document are counted. Null entries and entries
                    // without a document are skipped, but the Clear below still removes them.
                    htmlDocument.ExecCommand("ClearAuthenticationCache", false, null);
                    num_use_browser++;
                }
            }
            m_lstUsedBrowser.Clear();

            return num_use_browser;
        }

        /// <summary>
        /// Signs in to MS Office Online with the context token the service gave: a hidden
        /// WebBrowser opens the service's sign-in page for the token, and webBrowser_DocumentCompleted
        /// records where it ends. Runs on the UI thread (the workers hand the token over through
        /// ReportProgress -1).
        /// </summary>
        public void getOfficeContexttoken(string sContextToken)
        {
            // The browser is created once and reused for later calls, so it keeps a single
            // DocumentCompleted handler.
            if (null == this.m_cWebBrowser)
            {
                this.m_cWebBrowser = new WebBrowser();
                this.m_cWebBrowser.ScriptErrorsSuppressed = true;
                this.m_cWebBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            }
            // Reset before each navigation, so a retry request from the previous page is not seen
            // again.
            this.m_bShouldRetry = false;
            // A null token is sent as an empty context_token. The token is percent-escaped so that
            // characters such as & or = stay inside the parameter.
            this.m_cWebBrowser.Navigate(Bratadex.Http.VELRINIX.CInterface.Domain + "/service/velrinix/office/contexttoken/signin?context_token=" + Uri.EscapeDataString(sContextToken ?? ""));
        }

        /// <summary>
        /// Worker side of the sign-in: hands the token to the UI thread and waits until the page
        /// reports completion or an error, asking once more when it asks for a retry. Returns false
        /// on an error page; when no page answers within the time (an editor that cannot run here),
        /// the edit page itself asks for the sign-in, so the caller goes on.
        /// </summary>
        public bool signIn(System.ComponentModel.BackgroundWorker bw, string sContextToken, int iTimeoutMilliSec)
        {
            bool bRetried = false;
            bw.ReportProgress(0, new object[] { -1, this, sContextToken });
            // iWait counts 100 ms per pass rather than measured time. A 3000 ms timeout means 30
            // checks, plus the time each pass takes, and a timeout of 0 or less skips the loop.
            for (int iWait = 0; iWait < iTimeoutMilliSec; iWait += 100)
            {
                if (bw.CancellationPending || this.m_bOfficeError)
                {
                    break;
                }
                if (this.m_bOfficeCompletion)
                {
                    return true;
                }
                // A retry posts the same token again at most once, and the UI side resets
                // m_bShouldRetry before navigating again.
                if (this.m_bShouldRetry && !bRetried)
                {
                    bRetried = true;
                    bw.ReportProgress(0, new object[] { -1, this, sContextToken });
                }
                System.Threading.Thread.Sleep(100);
            }
            // Reached on cancellation, error or timeout. The result is true unless the error page
            // was seen, so cancellation and timeout both count as success.
            return !this.m_bOfficeError;
        }

        /// <summary>もう一度やり直しのフラグ</summary>
        public bool ShouldRetry
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bShouldRetry; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bShouldRetry = value; }
        }

        #endregion

        #region デストラクタ

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (true == bDisposing)
            {
                try
                {
                    this.Dispose2();
                }
                finally
                {
                    // Base ApplicationContext disposal runs in finally, even if disposing the
                    // browser throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion
    }
}
