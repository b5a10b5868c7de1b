/*
 * Fetches one thumbnail image asynchronously and hands it to subscribers through the
 * ThumbnailLoadRetrieved event. GetImage picks one of three request objects (a direct thumbnail
 * URL, a security-folder download or a normal file download), fills in the session and terminal
 * auth ids from the shared CParam login and connection data, and starts an async request. The
 * completion handler for each request object, wired in the constructor, checks the transport
 * status and then the HTTP status. On success it passes the body bytes to LoadFileThumb, which
 * builds an Image and raises the event. The file id attached to the event is read from a field at
 * callback time, so it is whatever the latest GetImage call stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Bratadex.Http;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIX;
using Bratadex.Data;

namespace Bratadex
{
    /// <summary>
    /// Signature that ThumbnailLoadRetrieved subscribers must match; sender is the CThumbnailLoad
    /// instance that raised the event.
    /// </summary>
    public delegate void CThumbnailLoadHandler( Object sender, CThumbnailLoadEventArgs e );

    /// <summary>
    /// Event data pairing a file id with its thumbnail. Both Dispose overloads release nothing, so
    /// disposing this object leaves the Thumbnail image alive, and the receiver must dispose it if
    /// needed.
    /// </summary>
    public class CThumbnailLoadEventArgs : System.EventArgs, IDisposable
    {
        private String m_strFileId;
        private Image m_imgThumbnail;

        public CThumbnailLoadEventArgs( String strValue, Image imgValue )
        {
            m_strFileId = strValue;
            m_imgThumbnail = imgValue;
        }

        public String FileId
        {
            get
            {
                String strRet = m_strFileId;
                return strRet;
            }
            set
            {
                m_strFileId = value;
            }
        }

        public Image Thumbnail
        {
            get
            {
                // Returns the same Image reference that was passed in, not a copy, so disposing it
                // through here affects every holder.
                Image imgRet = m_imgThumbnail;
                return imgRet;
            }
            set
            {
                m_imgThumbnail = value;
            }
        }

        protected virtual void Dispose( bool bFlag )
        {
            if ( bFlag )
            {
                // 現在のクラスやベースクラスが参照する (managed のみの) リソースを解放します。
            }
            else
            {
                // すべてのクラスが参照する (unmanaged の) リソースを解放します。
            }
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
    }

    /// <summary>
    /// One loader instance owns three request objects that are created once and reused, so every
    /// GetImage call overwrites their properties.
    /// </summary>
    internal class CThumbnailLoad : IDisposable
    {
        // 以下のイベントを使用してください。

        // サムネイルが取得されたとき
        public event CThumbnailLoadHandler ThumbnailLoadRetrieved;

        /// <summary>
        /// Invoked synchronously from LoadFileThumb; with no subscriber attached, the decoded image
        /// is created and then dropped.
        /// </summary>
        protected void raise_ThumbnailLoadRetrieved( Object sender, CThumbnailLoadEventArgs e )
        {
            if ( ThumbnailLoadRetrieved != null )
            {
                ThumbnailLoadRetrieved( sender, e );
            }
        }

        /// <summary>
        /// Set by GetImage and read later by LoadFileThumb inside the async callback to label the
        /// result.
        /// </summary>
        private String m_strFileId;
        private CInterfaceThumbUrlDownload m_ThumbUrlDownload;
        private CInterfaceDownloadFile m_DownloadFile;
        private CInterfaceSecuritybackupDownload m_SecuritybackupDownload;
        
        /// <summary>
        /// Returns false only for an empty file id or when AsyncRequest declines to start; true
        /// means a request was sent, not that an image arrived. A non-empty thumbnail URL takes
        /// precedence over bSecurityFolder. For example, ("A1", "", true) goes to
        /// SecuritybackupDownload("A1"), and ("A1", "u", true) goes to ThumbUrlDownload("u").
        /// </summary>
        public Boolean GetImage( String strFileId, String strThumbUrl, Boolean bSecurityFolder )
        {
            if ( String.IsNullOrEmpty( strFileId ) )
            {
                return false;
            }
            // Stored before sending so the callback can attach it; it stays stored even if the
            // send below fails.
            m_strFileId = strFileId;

            if ( !String.IsNullOrEmpty( strThumbUrl ) )
            {
                if ( !ThumbUrlDownload( strThumbUrl ) )
                {
                    return false;
                }
            }
            else
            {
                if ( bSecurityFolder )
                {
                    if ( !SecuritybackupDownload( strFileId ) )
                    {
                        return false;
                    }
                }
                else
                {
                    if ( !DownloadFile( strFileId ) )
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Marked unsafe because it dereferences the CParam pointers. Each new String call copies
        /// the null-terminated data the pointer addresses into a managed string, so the current
        /// session and terminal ids are re-read on every request.
        /// </summary>
        private unsafe Boolean ThumbUrlDownload( String strThumbUrl )
        {
            //############
            //## 認証  ###
            //############
            m_ThumbUrlDownload.SessionId = new String( CParam.m_p_cLoginData->SessionId );			// セッションＩＤ
            m_ThumbUrlDownload.TerminalAuthId = new String( CParam.m_p_cConnectSettings->TerminalAuthId );	// 端末認証ＩＤ
            m_ThumbUrlDownload.ThumbUrl = strThumbUrl;

            //### 送信 #######################
            if ( !m_ThumbUrlDownload.AsyncRequest() )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requests the file by id at ImageSize.Thumb, using the same session and terminal auth
        /// setup as ThumbUrlDownload.
        /// </summary>
        private unsafe Boolean DownloadFile( String strFileId )
        {
            //############
            //## 認証  ###
            //############
            m_DownloadFile.SessionId = new String( CParam.m_p_cLoginData->SessionId );			// セッションＩＤ
            m_DownloadFile.TerminalAuthId = new String( CParam.m_p_cConnectSettings->TerminalAuthId );	// 端末認証ＩＤ
            m_DownloadFile.FileId = strFileId;
            m_DownloadFile.ImageSize = ImageSize.Thumb;

            //### 送信 #######################
            if ( !m_DownloadFile.AsyncRequest() )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same shape as DownloadFile but through the security backup request object, chosen by
        /// GetImage when bSecurityFolder is true and no thumbnail URL was given.
        /// </summary>
        private unsafe Boolean SecuritybackupDownload( String strFileId )
        {
            //############
            //## 認証  ###
            //############
            m_SecuritybackupDownload.SessionId = new String( CParam.m_p_cLoginData->SessionId );			// セッションＩＤ
            m_SecuritybackupDownload.TerminalAuthId = new String( CParam.m_p_cConnectSettings->TerminalAuthId );	// 端末認証ＩＤ
            m_SecuritybackupDownload.FileId = strFileId;
            m_SecuritybackupDownload.ImageSize = ImageSize.Thumb;

            //### 送信 #######################
            if ( !m_SecuritybackupDownload.AsyncRequest() )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns a response body into an Image and raises the event. A null list returns false with
        /// no event. An empty list yields the embedded icnFileSmall.png resource as a placeholder.
        /// Any other bytes are decoded by ImageConverter, and a decoding exception is not caught
        /// here, so it propagates into the request callback. Callers ignore the return value.
        /// </summary>
        private Boolean LoadFileThumb( List<byte> lstByte )
        {
            Image image = null;
            ImageConverter conv;
            byte[] buf = null;

            if ( lstByte == null )
            {
                return false;
            }

            image = null;

            if ( lstByte.Count == 0 )
            {
                image = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "icnFileSmall.png" ) );
            }
            else
            {
                buf = lstByte.ToArray();
                conv = new ImageConverter();
                image = (Image)conv.ConvertFrom( buf );
            }

            raise_ThumbnailLoadRetrieved( this, new CThumbnailLoadEventArgs( m_strFileId, image ) );

            return true;
        }

        /// <summary>
        /// Completion handler for the thumbnail URL request, run in three tiers. A transport
        /// failure shows a message only for 401 with "Trust Failure". A non-OK HTTP status shows a
        /// message only for 401 with one of two server error codes. A success forwards the body. In
        /// every path except a successful body, no ThumbnailLoadRetrieved event is raised.
        /// </summary>
        private void ThumbUrlDownload_OnAsyncRequestResultRetrieved( Object sender, CRequestResultRetrievedEventArgs e )
        {
            CRequestResult cResult = null;
            String strFileName, strMethodName;
            String strFilePath, strKeyMethod;
            Int32 lResult;
            List<byte> lstBody = null;

            cResult = e.RequestResult;

            if ( cResult.RequestStatus != RequestStatus.Success )
            {
                // String.Compare with ignoreCase false is case-sensitive, so a description such as
                // "trust failure" does not match and falls into the silent branch.
                if ( cResult.ResponseStatusCode == 401 && String.Compare( cResult.ResponseStatusDescription, "Trust Failure", false ) == 0 )
                {
                    strFileName = "Utils\\AfxThumbnailLoad.cpp";
                    strMethodName = "Afx::CThumbnailLoad::ThumbUrlDownload_OnAsyncRequestResultRetrieved";

                    // The string pair and the number are passed unchanged to ShowExec together
                    // with the message id.
                    AfxExecMessage.ShowExec( strFileName, strMethodName, 126, AfxMsgInfo.AFXST_MSG_CRITICAL_INNER_JUDGEMENT );
                }
                else
                {
                    //上記以外がCResult::STATUS_SUCCESSで無い場合はエラー応答
                }
            }
            else if ( cResult.ResponseStatusCode != (Int32)ResponseStatus.Ok )
            {
                // The error code is parsed from the response headers for every non-OK status but
                // is consulted only in the 401 branch below.
                lResult = CVelrinixCommunicationParameter.HaveErrorDataRetrieved( cResult.ResponseHeader );

                if ( cResult.ResponseStatusCode == 401 )
                {
                    strFilePath = "Utils\\AfxThumbnailLoad.cpp";
                    strKeyMethod = "Afx::CThumbnailLoad::ThumbUrlDownload_OnAsyncRequestResultRetrieved";

                    // A 401 whose header code is neither of the two values checked here produces
                    // no message.
                    if ( lResult == (Int32)VelrinixResult.AFXRST_INVALID_SESSIONID )
                    {
                        AfxExecMessage.ShowExec( strFilePath, strKeyMethod, 143, AfxMsgVELRINIX.AFXST_MSG_VELRINIX_BACK_TO_FIRST_LAUNCH );
                    }
                    else if ( lResult == (Int32)VelrinixResult.AFXRST_BANNED_UNTRUSTEDTERMINAL )
                    {
                        AfxExecMessage.ShowExec( strFilePath, strKeyMethod, 146, AfxMsgVELRINIX.AFXST_MSG_VELRINIX_IS_NOT_LISTED_ON_WHITE_LIST );
                    }
                }
                else
                {
                    //その他通信ステータス時
                }
            }
            else
            {
                //----------------------------------------
                //ここまで来たら処理成功
                //----------------------------------------
                if ( cResult.ByteData == null )
                {
                    // A null body ends the request with no event, so subscribers are never told
                    // that this file id finished.
                    return;
                }

                lstBody = cResult.ByteData;

                // An empty but non-null body still raises the event, carrying the placeholder icon
                // from LoadFileThumb.
                LoadFileThumb( lstBody );
            }

            return;
        }

        /// <summary>
        /// Handles the normal file download with the same three-tier logic as
        /// ThumbUrlDownload_OnAsyncRequestResultRetrieved; only the method string and numbers
        /// passed to ShowExec differ.
        /// </summary>
        private void DownloadFile_OnAsyncRequestResultRetrieved( Object sender, CRequestResultRetrievedEventArgs e )
        {
            CRequestResult cResult = null;
            String strFileName, strMethodName;
            String strFilePath, strKeyMethod;
            Int32 lResult;
            List<byte> lstBody = null;

            cResult = e.RequestResult;

            if ( cResult.RequestStatus != RequestStatus.Success )
            {
                if ( cResult.ResponseStatusCode == 401 && String.Compare( cResult.ResponseStatusDescription, "Trust Failure", false ) == 0 )
                {
                    strFileName = "Utils\\AfxThumbnailLoad.cpp";
                    strMethodName = "Afx::CThumbnailLoad::DownloadFile_OnAsyncRequestResultRetrieved";

                    AfxExecMessage.ShowExec( strFileName, strMethodName, 203, AfxMsgInfo.AFXST_MSG_CRITICAL_INNER_JUDGEMENT );
                }
                else
                {
                    //上記以外がCResult::STATUS_SUCCESSで無い場合はエラー応答
                }
            }
            else if ( cResult.ResponseStatusCode != (Int32)ResponseStatus.Ok )
            {
                lResult = CVelrinixCommunicationParameter.HaveErrorDataRetrieved( cResult.ResponseHeader );

                if ( cResult.ResponseStatusCode == 401 )
                {
                    strFilePath = "Utils\\AfxThumbnailLoad.cpp";
                    strKeyMethod = "Afx::CThumbnailLoad::DownloadFile_OnAsyncRequestResultRetrieved";

                    if ( lResult == (Int32)VelrinixResult.AFXRST_INVALID_SESSIONID )
                    {
                        AfxExecMessage.ShowExec( strFilePath, strKeyMethod, 220, AfxMsgVELRINIX.AFXST_MSG_VELRINIX_BACK_TO_FIRST_LAUNCH );
                    }
                    else if ( lResult == (Int32)VelrinixResult.AFXRST_BANNED_UNTRUSTEDTERMINAL )
                    {
                        AfxExecMessage.ShowExec( strFilePath, strKeyMethod, 223, AfxMsgVELRINIX.AFXST_MSG_VELRINIX_IS_NOT_LISTED_ON_WHITE_LIST );
                    }
                }
                else
                {
                    //その他通信ステータス時
                }
            }
            else
            {
                //----------------------------------------
                //ここまで来たら処理成功
                //----------------------------------------
                if ( cResult.ByteData == null )
                {
                    return;
                }

                lstBody = cResult.ByteData;

                LoadFileThumb( lstBody );
            }

            return;
        }

        /// <summary>
        /// Handles the security backup download with the same three-tier logic as the other two
        /// handlers, again differing only in the strings and numbers passed to ShowExec.
        /// </summary>
        private void SecuritybackupDownload_OnAsyncRequestResultRetrieved( Object sender, CRequestResultRetrievedEventArgs e )
        {
            CRequestResult cResult = null;
            String strFileName, strMethodName;
            String strFilePath, strKeyMethod;
            Int32 lResult;
            List<byte> lstBody = null;

            cResult = e.RequestResult;

            if ( cResult.RequestStatus != RequestStatus.Success )
            {
                if ( cResult.ResponseStatusCode == 401 && String.Compare( cResult.ResponseStatusDescription, "Trust Failure", false ) == 0 )
                {
                    strFileName = "Utils\\AfxThumbnailLoad.cpp";
                    strMethodName = "Afx::CThumbnailLoad::SecuritybackupDownload_OnAsyncRequestResultRetrieved";

                    AfxExecMessage.ShowExec( strFileName, strMethodName, 280, AfxMsgInfo.AFXST_MSG_CRITICAL_INNER_JUDGEMENT );
                }
                else
                {
                    //上記以外がCResult::STATUS_SUCCESSで無い場合はエラー応答
                }
            }
            else if ( cResult.ResponseStatusCode != (Int32)ResponseStatus.Ok )
            {
                lResult = CVelrinixCommunicationParameter.HaveErrorDataRetrieved( cResult.ResponseHeader );

                if ( cResult.ResponseStatusCode == 401 )
                {
                    strFilePath = "Utils\\AfxThumbnailLoad.cpp";
                    strKeyMethod = "Afx::CThumbnailLoad::SecuritybackupDownload_OnAsyncRequestResultRetrieved";

                    if ( lResult == (Int32)VelrinixResult.AFXRST_INVALID_SESSIONID )
                    {
                        AfxExecMessage.ShowExec( strFilePath, strKeyMethod, 297, AfxMsgVELRINIX.AFXST_MSG_VELRINIX_BACK_TO_FIRST_LAUNCH );
                    }
                    else if ( lResult == (Int32)VelrinixResult.AFXRST_BANNED_UNTRUSTEDTERMINAL )
                    {
                        AfxExecMessage.ShowExec( strFilePath, strKeyMethod, 300, AfxMsgVELRINIX.AFXST_MSG_VELRINIX_IS_NOT_LISTED_ON_WHITE_LIST );
                    }
                }
                else
                {
                    //その他通信ステータス時
                }
            }
            else
            {
                //----------------------------------------
                //ここまで来たら処理成功
                //----------------------------------------
                if ( cResult.ByteData == null )
                {
                    return;
                }

                lstBody = cResult.ByteData;

                LoadFileThumb( lstBody );
            }

            return;
        }

        /// <summary>
        /// Creates the three request objects and subscribes each to its own handler, so a
        /// completion is always routed to the handler that matches the request that produced it.
        /// </summary>
        public CThumbnailLoad()
        {
            m_ThumbUrlDownload = new CInterfaceThumbUrlDownload();
            m_DownloadFile = new CInterfaceDownloadFile();
            m_SecuritybackupDownload = new CInterfaceSecuritybackupDownload();

            m_ThumbUrlDownload.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler( ThumbUrlDownload_OnAsyncRequestResultRetrieved );
            m_DownloadFile.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler( DownloadFile_OnAsyncRequestResultRetrieved );
            m_SecuritybackupDownload.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler( SecuritybackupDownload_OnAsyncRequestResultRetrieved );
        }

        /// <summary>
        /// Both branches contain only comments, so Dispose neither detaches the three handlers nor
        /// releases the request objects.
        /// </summary>
        protected virtual void Dispose( bool bFlag )
        {
            if ( bFlag )
            {
                // 現在のクラスやベースクラスが参照する (managed のみの) リソースを解放します。
            }
            else
            {
                // すべてのクラスが参照する (unmanaged の) リソースを解放します。
            }
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
    }
}
