using System;

namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      お知らせ一覧取得(GET)
        /service/velrinix/notice/list

    ******************************************************/

    public class CInterfaceGetNoticeList : CInterface
    {
        public string SessionId;
        public string TerminalAuthId;

        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;

            if (string.IsNullOrEmpty(SessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            this.m_RequestParam.InterfaceUri = "/service/velrinix/notice/list";
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CNoticeListRoot);
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", SessionId);
            if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(TerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", TerminalAuthId);
            }
            return true;
        }
    }

    /******************************************************

      容量取得(GET)  使用容量と契約容量
        /service/velrinix/capacity

    ******************************************************/

    public class CInterfaceGetCapacity : CInterface
    {
        public string SessionId;
        public string TerminalAuthId;

        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;

            if (string.IsNullOrEmpty(SessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            this.m_RequestParam.InterfaceUri = "/service/velrinix/capacity";
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CCapacityRoot);
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", SessionId);
            if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(TerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", TerminalAuthId);
            }
            return true;
        }
    }
}
