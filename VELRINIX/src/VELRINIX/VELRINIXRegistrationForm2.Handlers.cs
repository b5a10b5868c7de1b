/*
 * Validates the second registration screen and, when every rule passes, copies the fields into the
 * registration object before moving on to the confirmation screen. checkInputValue returns the
 * message id of the first rule that fails. btnNext_Click passes any non-zero id to the common
 * error display and leaves the form as it is. Only a zero result lets the values be stored, the
 * next form open and this one hide.
 */
using System;
using Bratadex.VELRINIXData;

namespace VELRINIX
{
    public partial class VELRINIXRegistrationForm2
    {
        /// <summary>
        /// 入力値チェック. Rules in screen order; the first failing one gives its message id, 0 when
        /// all pass.
        /// </summary>
        public int checkInputValue()
        {
            if (!CRegistration.ValidLengthNewLoginId(this.txtNewLoginId.Text)) return 3301;
            if (!CRegistration.ValidCharsNewLoginId(this.txtNewLoginId.Text)) return 3302;
            if (!CRegistration.ValidFormatNewLoginId(this.txtNewLoginId.Text)) return 3303;
            if (!CRegistration.ValidLengthNewPassword(this.txtNewPassword.Text)) return 3304;
            if (!CRegistration.ValidFormatNewPassword(this.txtNewPassword.Text)) return 3305;
            // string.Compare with no options is case-sensitive, so a confirmation that differs
            // even in letter case gives 3307.
            if (string.Compare(this.txtNewPassword.Text, this.txtNewPasswordConfirmation.Text) != 0) return 3307;
            if (!CRegistration.ValidLengthMailAddress(this.txtMailAddress.Text)) return 3308;
            if (!CRegistration.ValidFormatMailAddress(this.txtMailAddress.Text)) return 3309;
            if (string.Compare(this.txtMailAddress.Text, this.txtMailAddressConfirmation.Text) != 0) return 3311;
            // Compares selected indexes, not items: choosing the same question in both lists gives
            // 3312, and so do two lists that both have nothing selected (-1 each).
            if (this.cmbHint1.SelectedIndex == this.cmbHint2.SelectedIndex) return 3312;
            if (!CRegistration.ValidLengthAnswer(this.txtAnswer1.Text)) return 3313;
            if (!CRegistration.ValidLengthAnswer(this.txtAnswer2.Text)) return 3314;
            return 0;
        }

        /// <summary>
        /// 「次へ」: checks the inputs, keeps them in the registration and opens the confirmation.
        /// </summary>
        protected void btnNext_Click(object sender, System.EventArgs e)
        {
            int nRC = checkInputValue();

            if (nRC != 0)
            {
                VELRINIXCommon.displayError(nRC);
                return;
            }
            // The registration object is created only when it is missing, so a later press
            // overwrites the fields of the same object instead of replacing it.
            if (this.m_Registration == null)
            {
                this.m_Registration = new CRegistration();
            }
            this.m_Registration.NewLoginId = this.txtNewLoginId.Text;
            this.m_Registration.NewPassword = this.txtNewPassword.Text;
            this.m_Registration.MailAddress = this.txtMailAddress.Text;
            // SelectedItem is cast to CQuestion, so both hint lists must hold CQuestion items; an
            // empty selection stores null.
            this.m_Registration.Question1 = (CQuestion)this.cmbHint1.SelectedItem;
            this.m_Registration.Answer1 = this.txtAnswer1.Text;
            this.m_Registration.Question2 = (CQuestion)this.cmbHint2.SelectedItem;
            this.m_Registration.Answer2 = this.txtAnswer2.Text;

            openRegistrationForm3();
            hideSelf();
        }
    }
}
