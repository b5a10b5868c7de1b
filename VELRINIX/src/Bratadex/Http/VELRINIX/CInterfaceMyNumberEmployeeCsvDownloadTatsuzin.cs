/*
 * Downloads the employee CSV export in one of two modes chosen by ExportWarning. With 0, the
 * request must carry RequestId and Password and the body is taken as binary: it is streamed into
 * FilePath when one is set, or kept in memory otherwise. With any other value the body is read as
 * XML. SyncRequest wraps the OnRequest, HTTP call and OnRequestResultRetrieved steps in a retry
 * loop that repeats on a 408 or a non-Success status. GetResponseBodyType picks the response model
 * from the mode, status code and export-warning header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// CSVファイルダウンロード
    /// </summary>
    public class CInterfaceMyNumberEmployeeCsvDownloadTatsuzin : CInterface
    {
        #region メンバ変数

        /// <summary>
        /// 応答結果
        /// </summary>
        private string	m_strFilePath;

        /// <summary>
        /// セッションID
        /// </summary>
        private string	m_strSessionId;

        /// <summary>
        /// 端末認証
        /// </summary>
        private string	m_strTerminalAuthId;

        /// <summary>
        /// csvの対象ユーザリスト
        /// </summary>
        private List<CInterfaceDataMyNumberEmployeeCsvUser>	m_lstUser;

        /// <summary>
        /// 警告時出力
        /// </summary>
        private int	m_nExportWarning;

        /// <summary>
        /// X-DOWNLOAD-requestId
        /// </summary>
        private string	m_strRequestId;

        /// <summary>
        /// X-DOWNLOAD-password
        /// </summary>
        private string	m_strPassword;
        #endregion
        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ	
        /// </summary>
        public CInterfaceMyNumberEmployeeCsvDownloadTatsuzin()
            : base()
        {
            // FilePath is null and ExportWarning is 0 by default. So a new instance downloads
            // binary into memory and still needs SessionId, RequestId and Password before
            // OnRequest accepts it.
            this.m_strFilePath = null;
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
            this.m_lstUser = null;
            this.m_nExportWarning = 0;
            this.m_strRequestId = null;
            this.m_strPassword = null;
        }
        #endregion
        #region プロパティ

        /// <summary>
        /// 応答結果
        /// </summary>
        public string FilePath
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }

        /// <summary>
        /// セッションID
        /// </summary>
        public string SessionId
        {
            get { return m_strSessionId; }
            set { m_strSessionId = value; }
        }

        /// <summary>
        /// 端末認証
        /// </summary>
        public string TerminalAuthId
        {
            get { return m_strTerminalAuthId; }
            set { m_strTerminalAuthId = value; }
        }

        /// <summary>
        /// csvの対象ユーザリスト
        /// </summary>
        public List<CInterfaceDataMyNumberEmployeeCsvUser> User
        {
            get { return m_lstUser; }
            set { m_lstUser = value; }
        }

        /// <summary>
        /// 警告時出力
        /// </summary>
        public int ExportWarning
        {
            get { return m_nExportWarning; }
            set { m_nExportWarning = value; }
        }

        /// <summary>
        /// X-DOWNLOAD-requestId
        /// </summary>
        public string RequestId
        {
            get { return m_strRequestId; }
            set { m_strRequestId = value; }
        }

        /// <summary>
        /// X-DOWNLOAD-password
        /// </summary>
        public string Password
        {
            get { return m_strPassword; }
            set { m_strPassword = value; }
        }

        #endregion
        #region メソッド

        /// <summary>
        /// 本メソッドは、非同期要求手続ではなく同期要求手続を生成する
        /// </summary>
        /// <returns>同期要求手続の結果</returns>
        public override CRequestResult SyncRequest()
        {
            // 最大応答待ち時間ms(待ち時間リトライ回数*待ち時間)を超えた場合はタイムアウトにする
            // リトライ
            for (int i = 0; i < m_nRetryRequest; i++)
            {
                // Each attempt starts from a fresh result, so a retry never sees the status of the
                // attempt before it.
                m_RequestResult = new CRequestResult();
                if (!String.IsNullOrEmpty(m_strFilePath))
                {
                    // FileMode.Create creates the file or truncates an existing one, so each retry
                    // overwrites what a previous attempt wrote instead of appending to it.
                    m_RequestParam.ResponseBodyFileStream = new System.IO.FileStream(m_strFilePath, System.IO.FileMode.Create);
                    m_RequestParam.ResponseBodyFileStream.Position = 0;
                }
                else
                {
                    // Without a path, the body is collected into a new byte list for each attempt.
                    m_RequestParam.ResponseBodyByteList = new List<byte>();
                }

                // 要求直前の処理をしないならば、同期要求を終了する。
                if (!OnRequest())
                {
                    // The stream opened for this attempt is closed before the early return, so the
                    // file handle is released.
                    if (m_RequestParam.ResponseBodyFileStream != null)
                    {
                        m_RequestParam.ResponseBodyFileStream.Close();
                    }
                    return m_RequestResult;
                }
                
                // 同期要求を行う。
                m_RequestResult = CHttpRequest.SyncRequest(m_RequestParam);

                // 要求応答結果の受取りメソッドを経由する。
                OnRequestResultRetrieved(m_RequestResult);

                // The return value of OnRequestResultRetrieved is not used; the loop decides on
                // m_RequestResult alone. The stream is closed after every attempt, before the file
                // may be deleted or reopened.
                if (m_RequestParam.ResponseBodyFileStream != null)
                {
                    m_RequestParam.ResponseBodyFileStream.Close();
                }

                // A Success result with any code other than 408 ends the loop. A non-Success
                // status or a 408 falls through to the wait and another attempt.
                if (m_RequestResult.RequestStatus == RequestStatus.Success)
                {
                    if (m_RequestResult.ResponseStatusCode != 408)//時間切れ以外
                    {
                        if (m_RequestResult.ResponseStatusCode != 200)
                        {
                            // Any final code other than 200, such as a 409 warning response,
                            // deletes the file written for this attempt.
                            if (!String.IsNullOrEmpty(m_strFilePath)) File.Delete(m_strFilePath);
                        }
                        break;
                    }
                }
                // The wait also runs after the last attempt. For example, with m_nRetryRequest 3
                // and m_nRetryWait 1000, three 408 replies give three attempts and about three
                // seconds of sleeping before the last 408 result is returned.
                System.Threading.Thread.Sleep(m_nRetryWait);
            }
            // If m_nRetryRequest is 0 or less, the loop never runs and whatever m_RequestResult
            // already held is returned without any request.
            return m_RequestResult;
        }

        /// <summary>
        /// 応答ボディの型を取得する
        /// </summary>
        /// <param name="rr">要求結果</param>
        /// <returns>応答ボディの型</returns>
        public override System.Type GetResponseBodyType(CRequestResult rr) {
            // Mode 0 returns null because the body is raw CSV bytes with no model to map to.
            if (m_nExportWarning == 0) {

                // CSVファイル
                return null;
            } else if (rr == null) {

                // 正常　200
                return typeof(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvExportRoot);
            } else {
                
                // X-CSV-Export-Warning
                int nExportWarning = CCommon.MyNumberEmployeeCsvExportWarning(rr.ResponseHeader);
                // Only the pair of status 409 and header warning value 146 selects the error
                // model. Every other combination gets the normal export model, as does a null
                // result handled above.
                if (rr.ResponseStatusCode == 409 && nExportWarning == 146) {
                    
                    // 警告2　146
                    return typeof(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvExportErrorRoot);
                } else {

                    // 正常　200
                    // 警告1　146以外
                    return typeof(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvExportRoot);
                }
            }
        }

        /// <summary>
        /// 要求直前処理（共通部分、および各DBのインターフェースで個別に実装）
        /// ※注意：返り値がFalseの場合、「要求時エラー」が発生し、例外が生じます
        ///  
        /// ・要求設定に必要なプロパティは、あらかじめ設定しておいてください
        ///  (登録可能プロパティは、CRequestParamクラスのプロパティです)
        /// ・要求に対する応答結果は、OnRequestResultRetrievedメソッドにて受け取れます
        /// </summary>
        /// <returns>要求可能ならTrue</returns>
        protected override bool OnRequest()
        {
            // 基底クラスのOnRequest()
            if (!base.OnRequest())
            {
                return false;
            }


            // A session id is required in both modes; without one, the request stops with
            // InvalidArgment.
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // RequestId and Password are required only in binary mode. In XML mode either may be
            // null and is still sent below.
            if (m_nExportWarning == 0)
            {
                if (string.IsNullOrEmpty(m_strRequestId))
                {
                    this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                    return false;
                }
                if (string.IsNullOrEmpty(m_strPassword))
                {
                    this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                    return false;
                }
            }


            this.m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee/tatsuzin_csv/download";
            this.m_RequestParam.RequestMethod = RequestMethod.POST;
            // The mode decides how the body is read: binary with no model, or XML mapped to the
            // export root.
            if (m_nExportWarning == 0)
            {
                this.m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;
                this.m_RequestParam.ResponseDataType = null;
            }
            else
            {
                this.m_RequestParam.ResponseBodyMode = ResponseBodyMode.XmlData;
                this.m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvExportRoot);
            }
            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(m_strTerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            // Each user is sent as its own user[] field holding that object's ToString text. A
            // null list adds no users, and null entries or entries whose text is null or empty are
            // skipped. For example, three users where the second is null give two user[] fields.
            if (m_lstUser != null)
            {
                int nCount = m_lstUser.Count;
                CInterfaceDataMyNumberEmployeeCsvUser jutsuoTanto;
                string strUser;
                for (int i = 0; i < nCount; i++)
                {
                    jutsuoTanto = m_lstUser[i];
                    if (jutsuoTanto != null)
                    {
                        strUser = jutsuoTanto.ToString();
                        if (!string.IsNullOrEmpty(strUser))
                        {
                            this.m_RequestParam.AddRequestBody("user[]", null, strUser, true);
                        }
                    }
                }
            }
            // export_warning, request_id and password are added on every call whatever the mode.
            // For example, ExportWarning 1 sends export_warning=1.
            string strExportWarning = Convert.ToString(m_nExportWarning);
            this.m_RequestParam.AddRequestBody("export_warning", null, strExportWarning, true);
            this.m_RequestParam.AddRequestBody("request_id", null, m_strRequestId, true);
            this.m_RequestParam.AddRequestBody("password", null, m_strPassword, true);
            this.m_RequestParam.AddResponseHeaderKey("content-type"); //MULTIPARTの使用を判別するために使用する。
            return true;
        }

        /// <summary>
        /// 要求応答結果の受取り（共通部分、および各DBのインターフェースで個別に実装）
        /// </summary>
        /// <param name="rr">要求結果クラス</param>
        /// <returns>応答処理が成功すればTrue</returns>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {

            if (!base.OnRequestResultRetrieved(rr))
            {
                return false;
            }

            // Beyond the base class, any status other than Success makes this return false.
            // SyncRequest ignores this return value and checks the status itself.
            if (rr.RequestStatus != RequestStatus.Success)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
