using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// The auto-delete list the native layer asked for on the list screen: the folders (type 0:
    /// counted from each file's save date, 1: from a date set on the folder) or files (2: counted
    /// from the save date, 3: from a set date) due for deletion within a year, or with FileId the
    /// files of one such folder. The reply has the shape of the auto-delete detail.
    /// </summary>
    public class CInterfaceAutoDeleteList : CInterface
    {
        public string SessionId { get; set; }
        public string TerminalAuthId { get; set; }
        public char AutoDeleteType { get; set; }
        public string FileId { get; set; }

        protected override bool OnRequest()
        {
            if (!base.OnRequest())
            {
                return false;
            }
            if (string.IsNullOrEmpty(SessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/list";
            m_RequestParam.RequestMethod = RequestMethod.GET;
            m_RequestParam.ResponseDataType = typeof(CAutoDeleteDetailRoot);
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", SessionId);
            if (Protocol == '1' && !string.IsNullOrEmpty(TerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", TerminalAuthId);
            }
            m_RequestParam.AddQuery("auto_delete_type", AutoDeleteType.ToString());
            if (!string.IsNullOrEmpty(FileId))
            {
                m_RequestParam.AddQuery("file_id", FileId);
            }
            return true;
        }
    }
}
