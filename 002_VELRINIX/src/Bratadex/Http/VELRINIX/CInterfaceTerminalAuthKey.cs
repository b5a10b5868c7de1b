using System;

namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      端末認証キー登録(POST)  キーを送り、端末認証IDを受け取る
        /service/velrinix/terminal/auth

    ******************************************************/

    public class CInterfaceTerminalAuthKey : CInterface
    {
        public string SessionId;
        public string AuthKey;
        public string TerminalName;

        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;

            if (string.IsNullOrEmpty(AuthKey))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            this.m_RequestParam.InterfaceUri = "/service/velrinix/terminal/auth";
            this.m_RequestParam.RequestMethod = RequestMethod.POST;
            this.m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CTerminalAuthRoot);
            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            if (!string.IsNullOrEmpty(SessionId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", SessionId);
            }
            this.m_RequestParam.AddRequestBody("auth_key", null, AuthKey, true);
            this.m_RequestParam.AddRequestBody("terminal_name", null, TerminalName, true);
            return true;
        }
    }
}
