/*
 * Downloads the auto-delete CSV as raw binary with a GET, writing it either to a file or to an
 * in-memory byte list. SyncRequest replaces the base request loop. On each attempt it prepares the
 * response target, calls OnRequest to validate and fill the request parameters, sends through
 * CHttp.SendRequest and closes any file stream. It stops on HTTP 200 or on any other status except
 * 408, deleting the target file in that failure case. A 408 or a send whose status is not Success
 * is retried after m_nRetryWait, up to m_nRetryRequest attempts.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceAutoDeleteCsvDownload : CInterface
    {
        /// <summary>
        /// When null or empty, the body goes to ResponseBodyByteList instead of a file.
        /// </summary>
        private string m_strFilePath;
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceAutoDeleteCsvDownload()
            : base()
        {
            m_strFilePath = null;
            m_strSessionId = null;
            m_strTerminalAuthId = null;
        }

        /// <summary>
        /// 保存ファイルパス
        /// </summary>
        public string FilePath
        {
            set { m_strFilePath = value; }
            get { return m_strFilePath; }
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
        public override CRequestResult SyncRequest()
        {
            // Each pass starts a fresh result object, so the value returned reflects only the last
            // attempt. If m_nRetryRequest is 0 or less, the loop never runs and whatever
            // m_RequestResult already held is returned.
            for (int i = 0; i < m_nRetryRequest; i++)
            {
                m_RequestResult = new CRequestResult();

                // ファイルパス指定の有無で格納先指定
                if (!string.IsNullOrEmpty(m_strFilePath))
                {
                    // FileMode.Create truncates an existing file, so every attempt starts the file
                    // over instead of appending to an earlier partial download.
                    m_RequestParam.ResponseBodyFileStream = new FileStream(m_strFilePath, FileMode.Create);
                    m_RequestParam.ResponseBodyFileStream.Position = 0;
                }
                else
                {
                    // A new list is created on every attempt, so bytes gathered by an earlier
                    // attempt are not carried into the next one.
                    m_RequestParam.ResponseBodyByteList = new List<byte>();
                }
                if (!OnRequest())
                {
                    // The stream was opened before OnRequest ran, so it has to be closed here when
                    // validation fails.
                    if (m_RequestParam.ResponseBodyFileStream != null)
                    {
                        m_RequestParam.ResponseBodyFileStream.Close();
                    }
                    // Validation failures are not retried. The result carries InvalidArgment or
                    // whatever status the base check set.
                    break;
                }

                m_RequestResult = CHttp.SendRequest(m_RequestParam);
                OnRequestResultRetrieved(m_RequestResult);
                // The stream is closed right after the send, before the status is examined, so the
                // file is no longer held open if it is deleted below.
                if (m_RequestParam.ResponseBodyFileStream != null)
                {
                    m_RequestParam.ResponseBodyFileStream.Close();
                }

                if (m_RequestResult.RequestStatus == RequestStatus.Success)
                {
                    // Only 200 counts as a finished download and ends the loop.
                    if (m_RequestResult.ResponseStatusCode == 200)
                    {
                        break;
                    }
                    else if (m_RequestResult.ResponseStatusCode == 408)
                    {
                        // リトライ対象はここに追加する
                    }
                    else
                    {
                        // ダウンロードに失敗したらファイル削除
                        if (!string.IsNullOrEmpty(m_strFilePath))
                        {
                            // Any other HTTP status, such as 404, ends the loop without a retry,
                            // and the saved file is deleted so no partial download is left behind.
                            File.Delete(m_strFilePath);
                        }
                        break;
                    }
                }
                // Reached for a 408 or for a request status other than Success. It waits before
                // the next attempt, and also waits after the final one.
                System.Threading.Thread.Sleep(m_nRetryWait);
            }
            return m_RequestResult;
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // The session ID is the only required input. No file ID is sent, so the download path
            // is fixed.
            if (!base.OnRequest())
            {
                return false;
            }
            else if (string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/csv/download";
            // GET with no response type, so the body is not parsed into a response object.
            m_RequestParam.RequestMethod = RequestMethod.GET;
            m_RequestParam.ResponseDataType = null;
            // BinaryData mode pairs with the stream or byte list that SyncRequest set up before
            // calling here.
            m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            // 応答ヘッダキー追加
            m_RequestParam.AddResponseHeaderKey("content-type");
            return true;
        }

        /// <summary>
        /// 要求結果取得処理
        /// </summary>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            // Adds nothing to the base handling, and SyncRequest ignores its return value.
            if (!base.OnRequestResultRetrieved(rr))
            {
                return false;
            }

            return true;
        }
    }
}
