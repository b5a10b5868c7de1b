/*
 * Builds the form-encoded POST to /service/velrinix/registration, whose reply is read into
 * CRegistrationRoot. OnRequest requires the session id, login id, password and e-mail. It does not
 * check the two question id and answer pairs or the optional terminal authentication id.
 * Validation finishes before any request parameter is set, and every field is then written as a
 * form field in a fixed order.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      新規会員登録(POST)  仮登録アカウントを本登録する
        /service/velrinix/registration

    ******************************************************/

    public class CInterfaceRegistration : CInterface
    {
        /// <summary>
        /// All nine fields are null after construction, and four of them must be set before
        /// OnRequest will build the request.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private string m_strLoginId;
        private string m_strPassword;
        private string m_strEmail;
        /// <summary>
        /// The question and answer fields are optional for OnRequest; they are sent whether or not
        /// they were set.
        /// </summary>
        private string m_strQuestionId1;
        private string m_strAnswer1;
        private string m_strQuestionId2;
        private string m_strAnswer2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInterfaceRegistration()
            : base()
        {
            m_strSessionId = null;
            m_strTerminalAuthId = null;
            m_strLoginId = null;
            m_strPassword = null;
            m_strEmail = null;
            m_strQuestionId1 = null;
            m_strAnswer1 = null;
            m_strQuestionId2 = null;
            m_strAnswer2 = null;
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
        /// ログインID
        /// </summary>
        public string LoginId
        {
            set { m_strLoginId = value; }
            get { return m_strLoginId; }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            set { m_strPassword = value; }
            get { return m_strPassword; }
        }

        /// <summary>
        /// メールアドレス
        /// </summary>
        public string Email
        {
            set { m_strEmail = value; }
            get { return m_strEmail; }
        }

        /// <summary>
        /// 秘密の質問ID1
        /// </summary>
        public string QuestionId1
        {
            set { m_strQuestionId1 = value; }
            get { return m_strQuestionId1; }
        }

        /// <summary>
        /// 秘密の質問の答え1
        /// </summary>
        public string Answer1
        {
            set { m_strAnswer1 = value; }
            get { return m_strAnswer1; }
        }

        /// <summary>
        /// 秘密の質問ID2
        /// </summary>
        public string QuestionId2
        {
            set { m_strQuestionId2 = value; }
            get { return m_strQuestionId2; }
        }

        /// <summary>
        /// 秘密の質問の答え2
        /// </summary>
        public string Answer2
        {
            set { m_strAnswer2 = value; }
            get { return m_strAnswer2; }
        }

        /// <summary>
        /// 要求処理
        /// </summary>
        protected override bool OnRequest()
        {
            // A single test covers the required fields: any of session id, login id, password or
            // e-mail null or empty gives InvalidArgment. The question fields and the terminal id
            // are not checked.
            if (!base.OnRequest())
            {
                return false;
            }
            else if (string.IsNullOrEmpty(m_strSessionId) || string.IsNullOrEmpty(m_strLoginId)
                || string.IsNullOrEmpty(m_strPassword) || string.IsNullOrEmpty(m_strEmail))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // 要求情報作成
            m_RequestParam.InterfaceUri = "/service/velrinix/registration";
            // A POST whose body is form-encoded, as the content-type header below declares.
            m_RequestParam.RequestMethod = RequestMethod.POST;
            m_RequestParam.ResponseDataType = typeof(CRegistrationRoot);

            // 要求ヘッダ追加
            m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
            // The terminal header is added only when Protocol is '1' and an id is set.
            if (Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId))
            {
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
            }

            // 要求パラメータ追加
            m_RequestParam.AddRequestBody("login_id", null, m_strLoginId, true);
            // Each field passes true as the last argument, as the Office requests do, whereas copy
            // and rename call the three-argument form.
            m_RequestParam.AddRequestBody("password", null, m_strPassword, true);
            m_RequestParam.AddRequestBody("email", null, m_strEmail, true);
            // Question ids and answers go out as given, null included, since OnRequest never
            // checks them.
            m_RequestParam.AddRequestBody("question_id1", null, m_strQuestionId1, true);
            m_RequestParam.AddRequestBody("answer1", null, m_strAnswer1, true);
            m_RequestParam.AddRequestBody("question_id2", null, m_strQuestionId2, true);
            m_RequestParam.AddRequestBody("answer2", null, m_strAnswer2, true);
            return true;
        }
    }
}
