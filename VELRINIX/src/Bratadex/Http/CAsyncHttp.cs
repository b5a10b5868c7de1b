/*
 * Extends CInterface so that, when the base reports a request result through
 * InterfaceThread_OnRequestResultRetrieved, the same result is raised again through this class's
 * own event, wrapped in event data that also exposes the reply text and the deserialized contents.
 * SessionId, Response and IHHTTPStatusCode read the base's m_RequestParam and m_RequestResult, and
 * give null or 0 until those exist. CFBS reads its service address from CInterface.Domain on each
 * access, so a change to Domain shows up at once.
 */
using System;

using Bratadex.Http.Thread;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// 非同期リクエストの結果を、送信したリクエスト(セッションID・応答文字列・HTTPステータス)と一緒に
    /// 通知するインターフェースクラスです。
    /// </summary>
    public class CAsyncHttp : CInterface
    {
        /// <summary>
        /// 非同期リクエストの結果を受取ったときに発生します。
        /// </summary>
        public new event Afx.Delegate.RequestResultRetrievedHandler OnAsyncRequestResultRetrieved;

        /// <summary>
        /// リクエストを送信したセッションIDを取得します。
        /// </summary>
        public string SessionId
        {
            // Reads back the session header that the request stored in RequestHeader. It gives
            // null before any parameters exist, when the header is missing, or when the stored
            // value is not a string.
            get
            {
                if (this.m_RequestParam == null || this.m_RequestParam.RequestHeader == null) return null;
                return this.m_RequestParam.RequestHeader["X-VELRINIX-Session-id"] as string;
            }
        }

        /// <summary>
        /// 応答の文字列を取得します。
        /// </summary>
        public string Response
        {
            get { return (this.m_RequestResult == null) ? null : this.m_RequestResult.XmlString; }
        }

        /// <summary>
        /// 応答のHTTPステータスコードを取得します。応答がない場合は 0 です。
        /// </summary>
        public int IHHTTPStatusCode
        {
            get { return (this.m_RequestResult == null) ? 0 : this.m_RequestResult.ResponseStatusCode; }
        }

        /// <summary>
        /// The event declared with new hides the base's event of the same name, so only subscribers
        /// who attached through a CAsyncHttp reference are called here, after the base handler has
        /// run, with the same result wrapped again.
        /// </summary>
        protected override void InterfaceThread_OnRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            base.InterfaceThread_OnRequestResultRetrieved(sender, e);

            // Copying the event to a local means a subscriber removed between the null check and
            // the call can't cause a NullReferenceException.
            Afx.Delegate.RequestResultRetrievedHandler handler = this.OnAsyncRequestResultRetrieved;
            if (handler == null) return;
            handler(this, new RequestResultRetrievedEventArgs(e.RequestResult));
        }
    }

    /// <summary>
    /// 応答のエラー表示項目です。
    /// </summary>
    public class CIHParam
    {
        /// <summary>エラーコード</summary>
        public string m_strErrorCode;
    }
}

namespace Bratadex.Http.Thread
{
    /// <summary>
    /// 非同期リクエストの結果に、応答の文字列と読取った内容を添えて通知するイベントデータです。
    /// </summary>
    public class RequestResultRetrievedEventArgs : CRequestResultRetrievedEventArgs
    {
        public RequestResultRetrievedEventArgs(CRequestResult RequestResult)
            : base(RequestResult)
        {
        }

        /// <summary>
        /// 応答の文字列を取得します。
        /// </summary>
        public string ResponseText
        {
            get { return (this.RequestResult == null) ? null : this.RequestResult.XmlString; }
        }

        /// <summary>
        /// 応答を返却構造体に読取った内容を取得します。
        /// </summary>
        public object Contents
        {
            // This is null both when there is no result and when the reply was not deserialized.
            get { return (this.RequestResult == null) ? null : this.RequestResult.XmlData; }
        }
    }
}

namespace Bratadex
{
    /// <summary>
    /// サービスの接続先です。
    /// </summary>
    public static class CFBS
    {
        /// <summary>
        /// サービスのアドレス(設定 ServiceDomain)を取得します。
        /// </summary>
        public static string WinAFXURL
        {
            get { return Bratadex.Http.VELRINIX.CInterface.Domain; }
        }
    }
}
