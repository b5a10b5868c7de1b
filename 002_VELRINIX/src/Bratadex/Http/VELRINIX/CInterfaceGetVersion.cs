using System;

namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      最新ツールバージョン取得(GET)
        /service/velrinix/version

    ******************************************************/

    public class CInterfaceGetVersion : CInterface
    {
        public string SessionId;
        public string TerminalAuthId;

        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;

            this.m_RequestParam.InterfaceUri = "/service/velrinix/version";
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CVersionRoot);
            if (!string.IsNullOrEmpty(SessionId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", SessionId);
            }
            if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(TerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", TerminalAuthId);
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
        public string SessionId;
        public string TerminalAuthId;

        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;

            this.m_RequestParam.InterfaceUri = "/service/velrinix/version/installer";
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;
            this.m_RequestParam.ResponseBodyByteList = new System.Collections.Generic.List<byte>();
            if (!string.IsNullOrEmpty(SessionId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", SessionId);
            }
            if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(TerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", TerminalAuthId);
            }
            return true;
        }
    }
}
