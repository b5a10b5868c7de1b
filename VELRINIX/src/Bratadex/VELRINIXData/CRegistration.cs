/*
 * Holds the input for a new member registration: login id, password, mail address and two
 * question/answer pairs. It also offers static checks that callers run on raw strings before
 * filling the fields in. Each field starts and ends as null, because the constructor and Dispose
 * both go through Clear. The checks are split into character, format and length tests that each
 * return a plain bool. Every one reads strValue.Length or runs a regex on it, so the argument must
 * not be null.
 */
using System;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;

namespace Bratadex.VELRINIXData
{
    public class CRegistration : IDisposable
    {
        private string m_strNewLoginId;
        private string m_strNewPassword;
        private string m_strMailAddress;
        private CQuestion m_Question1;
        private string m_strAnswer1;
        private CQuestion m_Question2;
        private string m_strAnswer2;

        public CRegistration()
        {
            Clear();
        }

        public string NewLoginId
        {
            get
            {
                return this.m_strNewLoginId;
            }
            set
            {
                this.m_strNewLoginId = value;
            }
        }

        public string NewPassword
        {
            get
            {
                return this.m_strNewPassword;
            }
            set
            {
                this.m_strNewPassword = value;
            }
        }

        public string MailAddress
        {
            get
            {
                return this.m_strMailAddress;
            }
            set
            {
                this.m_strMailAddress = value;
            }
        }

        public CQuestion Question1
        {
            get
            {
                return this.m_Question1;
            }
            set
            {
                this.m_Question1 = value;
            }
        }

        public string Answer1
        {
            get
            {
                return this.m_strAnswer1;
            }
            set
            {
                this.m_strAnswer1 = value;
            }
        }

        public CQuestion Question2
        {
            get
            {
                return this.m_Question2;
            }
            set
            {
                this.m_Question2 = value;
            }
        }

        public string Answer2
        {
            get
            {
                return this.m_strAnswer2;
            }
            set
            {
                this.m_strAnswer2 = value;
            }
        }

        /// <summary>
        /// Resets all seven fields to null; shared by the constructor and Dispose so both leave the
        /// object in the same empty state.
        /// </summary>
        public void Clear()
        {
            m_strNewLoginId = null;
            m_strNewPassword = null;
            m_strMailAddress = null;
            m_Question1 = null;
            m_strAnswer1 = null;
            m_Question2 = null;
            m_strAnswer2 = null;
        }

        public static bool ValidCharsNewLoginId(string strValue)
        { // [メソッド] 新規ログインIDの文字列をチェック

            Regex regex = null;
            string strPattern = null;


            // 不正文字判定
            strPattern = "[^A-Za-z0-9@_.-]+";
            // The pattern finds any run of characters outside the allowed set, so the method
            // returns true only when no such run exists; an empty string therefore passes here and
            // must be caught by the length check.
            regex = new Regex(strPattern);
            return !regex.IsMatch(strValue);
        }

        public static bool ValidFormatNewLoginId(string strValue)
        { // [メソッド] 新規ログインIDの文字列をチェック

            bool bResult = false;
            Regex regex1 = null;
            Regex regex2 = null;
            string strPattern1 = null;
            string strPattern2 = null;

            // 6文字以上で個別判定
            if (6 <= strValue.Length && strValue.Length <= 10)
            {
                // Ids of 6 to 10 characters may not begin with the letters a, z, k in any mix of
                // case; the eight alternatives cover every combination. Example: "Azk123" (6
                // chars) fails, while an 11-character id with the same start takes the else branch
                // and passes. An empty string also goes to the else branch and fails, because +
                // needs at least one character.
                strPattern1 = "^(?!azk|Azk|AZk|AZK|aZK|azK|aZk|AzK)[A-Za-z0-9@_.-]+$";
                regex1 = new Regex(strPattern1);
                bResult = regex1.IsMatch(strValue);
            }
            // 判定
            else
            {
                strPattern2 = "^[A-Za-z0-9@_.-]+$";
                regex2 = new Regex(strPattern2);
                bResult = regex2.IsMatch(strValue);
            }

            return bResult;
        }

        public static bool ValidFormatNewPassword(string strValue)
        { // [メソッド] 新規パスワードの文字列をチェック

            Regex regex = null;
            string strPattern = null;

            // Allows only ASCII letters and digits, at least one; symbols are rejected even though
            // login ids may contain @ _ . and -.
            strPattern = "^[A-Za-z0-9]+$";
            regex = new Regex(strPattern);
            bool bResult = regex.IsMatch(strValue);

            return bResult;
        }

        public static bool ValidFormatMailAddress(string strValue)
        { // [メソッド] メールアドレスの形式をチェック

            bool bResult = false;
            bResult = Common.CheckMailAddress(strValue, true);
            return bResult;
        }

        /// <summary>
        /// Inclusive range of 4 to 60 characters, so 60 passes and 61 fails; the length checks
        /// below follow the same pattern with their own bounds.
        /// </summary>
        public static bool ValidLengthNewLoginId(string strValue)
        {
            if (strValue.Length < 4)
                return false;
            if (strValue.Length > 60)
                return false;

            return true;
        }

        public static bool ValidLengthNewPassword(string strValue)
        {
            if (strValue.Length < 8)
                return false;
            if (strValue.Length > 32)
                return false;

            return true;
        }

        public static bool ValidLengthMailAddress(string strValue)
        {
            if (strValue.Length < 1)
                return false;
            if (strValue.Length > 256)
                return false;

            return true;
        }

        /// <summary>
        /// Used for the answers to both questions; 1 to 16 characters.
        /// </summary>
        public static bool ValidLengthAnswer(string strValue)
        {
            if (strValue.Length < 1)
                return false;
            if (strValue.Length > 16)
                return false;

            return true;
        }

        private void Dispose_Complete(bool disposing)
        {
            this.Clear();
        }





        /// <summary>
        /// Only the disposing path clears the fields; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {  
            if (disposing)
            {
                this.Dispose_Complete(disposing);
            }
        }




        #region " IDisposable Support "
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
