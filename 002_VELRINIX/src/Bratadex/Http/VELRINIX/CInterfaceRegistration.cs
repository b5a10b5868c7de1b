using System;

namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      新規会員登録(POST)  仮登録アカウントを本登録する
        /service/velrinix/registration

    ******************************************************/

    public class CInterfaceRegistration : CInterface
    {
        public string SessionId;
        public string TerminalAuthId;
        public string LoginId;
        public string Password;
        public string Email;
        public string QuestionId1;
        public string Answer1;
        public string QuestionId2;
        public string Answer2;

        protected override bool OnRequest()
        {
            if (!base.OnRequest()) return false;

            if (string.IsNullOrEmpty(SessionId) || string.IsNullOrEmpty(LoginId) || string.IsNullOrEmpty(Password) || string.IsNullOrEmpty(Email))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            this.m_RequestParam.InterfaceUri = "/service/velrinix/registration";
            this.m_RequestParam.RequestMethod = RequestMethod.POST;
            this.m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CRegistrationRoot);
            this.m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", SessionId);
            if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(TerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", TerminalAuthId);
            }
            this.m_RequestParam.AddRequestBody("login_id", null, LoginId, true);
            this.m_RequestParam.AddRequestBody("password", null, Password, true);
            this.m_RequestParam.AddRequestBody("email", null, Email, true);
            this.m_RequestParam.AddRequestBody("question_id1", null, QuestionId1, true);
            this.m_RequestParam.AddRequestBody("answer1", null, Answer1, true);
            this.m_RequestParam.AddRequestBody("question_id2", null, QuestionId2, true);
            this.m_RequestParam.AddRequestBody("answer2", null, Answer2, true);
            return true;
        }
    }
}
