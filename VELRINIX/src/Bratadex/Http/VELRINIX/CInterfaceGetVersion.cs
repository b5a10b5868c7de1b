/*
 * Two GET requests about tool updates: one reads the latest version into CVersionRoot, the other
 * downloads the installer as raw bytes. Unlike most requests here, neither needs a session. Each
 * header is added only when its id is set, and OnRequest fails only when the base check fails. The
 * download uses binary body mode with a fresh byte list in place of a typed reply.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      最新ツールバージョン取得(GET)
        /service/velrinix/version

    ******************************************************/

    public class CInterfaceGetVersion : CInterface
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceGetVersion()
            : base()
        {
            // Both ids may stay null; the request is still built without them.
            m_strSessionId = null;
            m_strTerminalAuthId = null;
        }

        /// <summary>
        /// セッションID
        /// </summary>
        public string SessionId
        {
            set { m_strSessionId = value; }
            get { return m_strSessionId; }
        }

        /// <summary>
        /// 端末認証ID
        /// </summary>
        public string TerminalAuthId
        {
            set { m_strTerminalAuthId = value; }
            get { return m_strTerminalAuthId; }
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // Only the base check can stop this request; there is no argument check of its own.
            if (!base.OnRequest())
            {
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = "/service/velrinix/version";
            m_RequestParam.RequestMethod = RequestMethod.GET;
            m_RequestParam.ResponseDataType = typeof(CVersionRoot);

            // 要求ヘッダ追加
            if (!string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            }
            // The terminal header is added only under Protocol '1' and only when an id is set.
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }
            return true;
        }
    }

    /******************************************************

      更新プログラム取得(GET)
        /service/velrinix/version/installer

    ******************************************************/

    public class CInterfaceDownloadInstaller : CInterface
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceDownloadInstaller()
            : base()
        {
            m_strSessionId = null;
            m_strTerminalAuthId = null;
        }

        /// <summary>
        /// セッションID
        /// </summary>
        public string SessionId
        {
            set { m_strSessionId = value; }
            get { return m_strSessionId; }
        }

        /// <summary>
        /// 端末認証ID
        /// </summary>
        public string TerminalAuthId
        {
            set { m_strTerminalAuthId = value; }
            get { return m_strTerminalAuthId; }
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // As with the version request, no argument is required, so only the base check can
            // fail.
            if (!base.OnRequest())
            {
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = "/service/velrinix/version/installer";
            m_RequestParam.RequestMethod = RequestMethod.GET;
            // Binary body mode is set instead of a ResponseDataType, so no typed reply object is
            // named for this request.
            m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;
            // A new empty list is made on each call, so no bytes from an earlier request remain in
            // it.
            m_RequestParam.ResponseBodyByteList = new List<byte>();

            // 要求ヘッダ追加
            if (!string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            }
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }
            return true;
        }
    }
}
