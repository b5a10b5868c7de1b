using System;

using Bratadex;
using Bratadex.Http;

namespace VELRINIX
{
    /// <summary>
    /// The check every result handler of the My Number screens makes before it reads a reply, as
    /// FBSPROP0070_FileImageBox and FBSPROP0070_MyNumberBox make it: a request that did not
    /// complete shows the terminal-authentication message for a 401 "Trust Failure" and the general
    /// error otherwise; a reply that is not 200 shows the message of its status and error code.
    /// </summary>
    internal static class MyNumberRequestResult
    {
        /// <summary>True when the reply is a 200 that the caller can read; otherwise the error was shown.</summary>
        public static bool IsSuccess(CRequestResult requestResult, string strSource, string strFunction)
        {
            if (requestResult == null || requestResult.RequestStatus != RequestStatus.Success)
            {
                if (requestResult != null && requestResult.ResponseStatusCode == 401
                 && String.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0)
                {
                    Module1.ahel(VELRINIXMessageCode.MEPCZ126, null);
                }
                else
                {
                    Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
                }
                return false;
            }
            if (requestResult.ResponseStatusCode != 200)
            {
                Module1.ShowResponseError(strSource, strFunction, 0, requestResult.ResponseStatusCode,
                    Module1.GetResponseMessageCode(requestResult.ResponseHeader));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the screen's state of a collection request from its reply; the original period is
        /// kept beside the one an edit may change.
        /// </summary>
        public static void SetCollectionState(Bratadex.Data.CMNCollectionState state, string strRequestId, Bratadex.Http.ResponseData.CMyNumberRequestRoot xmlRequest)
        {
            state.RequestID = strRequestId;
            state.Title = xmlRequest.Title;
            state.Purpose = xmlRequest.Purpose;
            state.RequestStart = xmlRequest.RequestStart;
            state.RequestEnd = xmlRequest.RequestEnd;
            state.RequestStartOrg = xmlRequest.RequestStart;
            state.RequestEndOrg = xmlRequest.RequestEnd;
            state.Comment = xmlRequest.Comment;
            state.CreateDate = xmlRequest.CreateDate;
            state.RequestStep = xmlRequest.RequestStep;
            state.Cancel = xmlRequest.Cancel;
            state.CancelPropriety = xmlRequest.CancelPropriety;
        }
    }

    /// <summary>
    /// A click on a related file of an employee record: a file the service can preview opens in the
    /// file preview (FBSPROP0290) from the online storage; folders and other files have no view.
    /// </summary>
    internal static class MyNumberFileLink
    {
        public static void Open(string strSessionId, string strTerminalAuthId, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e, System.Windows.Forms.Form frmBackTo)
        {
            if (e == null || e.Folder || !e.PreviewSupport || String.IsNullOrEmpty(e.FileId))
            {
                return;
            }
            FBSPROP0290 frmFilePreview = new FBSPROP0290();
            frmFilePreview.Show1(strSessionId, strTerminalAuthId, e.FileId, e.FilePath, SourceLocation.Online, frmBackTo);
        }
    }
}
