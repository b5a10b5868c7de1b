/*
 * Downloads a thumbnail from a URL as binary data, into a file at FilePath or into an in-memory
 * byte list when no path is set. SyncRequest is overridden to prepare the response target before
 * each attempt, run OnRequest, send through CHttpClient.RequestMessage and close the file after
 * the attempt. OnRequest requires the thumbnail URL and session id, and it forces binary response
 * handling after the base setup. A final status other than 200 or 408 deletes the written file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Bratadex.Http;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceThumbUrlDownload : CInterface
    {
        private string m_strFilePath;
        private string m_strThumbUrl;
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        public CInterfaceThumbUrlDownload()
        {
            CInterface interface1 = new CInterface();
            this.m_strFilePath = null;
            this.m_strThumbUrl = null;
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
        }

        public string FilePath
        {
            get
            {
                string filePath = this.m_strFilePath;
                return filePath;
            }
            set
            {
                this.m_strFilePath = value;
            }
        }

        public string ThumbUrl
        {
            get
            {
                string thumbUrl = this.m_strThumbUrl;
                return thumbUrl;
            }
            set
            {
                this.m_strThumbUrl = value;
            }
        }

        public string SessionId
        {
            get
            {
                string sessionId = this.m_strSessionId;
                return sessionId;
            }
            set
            {
                this.m_strSessionId = value;
            }
        }

        public string TerminalAuthId
        {
            get
            {
                string terminalAuthId = this.m_strTerminalAuthId;
                return terminalAuthId;
            }
            set
            {
                this.m_strTerminalAuthId = value;
            }
        }

        public override CRequestResult SyncRequest()
        {
            CRequestResult requestResult;

            // Same retry rules as the base loop, except that each attempt first prepares where the
            // body is written.
            for (int index = 0; index < this.m_nRetryRequest; index = index + 1)
            {
                this.m_RequestResult = new CRequestResult();

                if (!string.IsNullOrEmpty(this.m_strFilePath))
                {
                    // FileMode.Create truncates an existing file, so bytes from an earlier failed
                    // attempt are discarded.
                    this.m_RequestParam.ResponseBodyFileStream = new FileStream(this.m_strFilePath, FileMode.Create);
                    this.m_RequestParam.ResponseBodyFileStream.Position = 0L;

                    // OnRequest runs after the stream is opened. On rejection the stream is closed
                    // and the rejected result is returned without retrying.
                    if (!this.OnRequest())
                    {
                        this.m_RequestParam.ResponseBodyFileStream.Close();
                        requestResult = this.m_RequestResult;
                        return requestResult;
                    }

                    this.m_RequestResult = CHttpClient.RequestMessage(this.m_RequestParam);
                    this.OnRequestResultRetrieved(this.m_RequestResult);

                    // The file is closed after every attempt, including failed ones; the next
                    // attempt reopens and truncates it.
                    this.m_RequestParam.ResponseBodyFileStream.Close();
                }
                else
                {
                    // A new list per attempt keeps bytes from an earlier attempt out of the
                    // result.
                    this.m_RequestParam.ResponseBodyByteList = new List<byte>();

                    if (!this.OnRequest())
                    {
                        requestResult = this.m_RequestResult;
                        return requestResult;
                    }

                    this.m_RequestResult = CHttpClient.RequestMessage(this.m_RequestParam);
                    this.OnRequestResultRetrieved(this.m_RequestResult);
                }

                // A transport failure waits and retries. The base IsAvailable check is not made in
                // this loop.
                if (this.m_RequestResult.RequestStatus != RequestStatus.Success)
                {
                    System.Threading.Thread.Sleep(this.m_nRetryWait);

                    continue;
                }

                // A 200 ends the loop and keeps the file or byte list.
                if (this.m_RequestResult.ResponseStatusCode == 200)
                    break;

                // Any other status except 408 ends the loop; for example, a 404 removes the file.
                // In the byte-list case the loop simply ends.
                if (this.m_RequestResult.ResponseStatusCode != 408)
                {
                    if (!string.IsNullOrEmpty(this.m_strFilePath))
                    {
                        File.Delete(this.m_strFilePath);
                    }

                    break;
                }

                {
                    // A 408 waits and tries again with a fresh file or list.
                    System.Threading.Thread.Sleep(this.m_nRetryWait);
                }
            }

            requestResult = this.m_RequestResult;
            
            return requestResult;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequest()
        {
            bool flag;

            if (!base.OnRequest())
            {
                flag = false;
            }
            else if (string.IsNullOrEmpty(this.m_strThumbUrl))
            {
                // The URL is checked before the session id; either one missing gives
                // InvalidArgment.
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                flag = false;
            }
            else if (string.IsNullOrEmpty(this.m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                flag = false;
            }
            else
            {
                // The thumbnail URL is used directly as the interface URI.
                this.m_RequestParam.InterfaceUri = this.m_strThumbUrl;
                this.m_RequestParam.RequestMethod = RequestMethod.GET;
                this.m_RequestParam.ResponseDataType = null;
                // Overrides the mode the base copied from ResponseBodeyMode, so the body is always
                // read as binary.
                this.m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;

                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);

                if (CInterface.Protocol == '1' && !string.IsNullOrEmpty(this.m_strTerminalAuthId))
                {
                    this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);
                }

                // Captured only so OnRequestResultRetrieved can log it.
                this.m_RequestParam.AddResponseHeaderKey("content-type");
                flag = true;
            }

            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            bool flag;

            if (!base.OnRequestResultRetrieved(rr))
            {
                flag = false;
            }
            else if (rr.RequestStatus != RequestStatus.Success)
            {
                flag = false;
            }
            else
            {
                // The content type is written to the debug output only for a 200; other statuses
                // log nothing.
                if (rr.ResponseStatusCode == 200)
                {
                    Debug.WriteLine("content-type: {0}", rr.ResponseHeader["content-type"]);
                }

                flag = true;
            }

            return flag;
        }
    }
}
