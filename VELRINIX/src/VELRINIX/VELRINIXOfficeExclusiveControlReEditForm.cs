/*
 * Exclusive-control screen for a file the user is already editing. It stores the editor address
 * and display name given by the caller and returns them unchanged. getOpenFlg reports whether the
 * proceed button closed the screen.
 */
namespace VELRINIX
{
    /// <summary>
    /// Office文書の排他制御確認画面２（自分が編集中のファイルを再度開く）を表すクラスです。
    /// </summary>
    public partial class VELRINIXOfficeExclusiveControlReEditForm : VELRINIXOfficeExclusiveControlFormBase
    {
        /// <summary>編集画面のアドレス</summary>
        private string m_p_sAccessUrl;

        /// <summary>編集画面の表示名</summary>
        private string m_p_sMessage;

        /// <summary>
        /// VELRINIXOfficeExclusiveControlReEditFormのインスタンスを初期化します。
        /// </summary>
        public VELRINIXOfficeExclusiveControlReEditForm()
            : base("VELRINIXOfficeExclusiveControlReEditForm", "MS Office Onlineファイル 編集中", "このファイルはあなたが編集中です。\r\n編集を続けますか？", "btnOpenToOffice", "MS Office Onlineで開く", 208, "btnOpenToOffice")
        {
            // Both stay null until setAccessUrl is called, and the getters return null before
            // then.
            this.m_p_sAccessUrl = null;
            this.m_p_sMessage = null;
        }

        /// <summary>編集画面のアドレスと表示名を設定します。</summary>
        public void setAccessUrl(string p_sAccessUrl, string p_sMessage)
        {
            // Both values are only stored. This screen does not display either of them.
            this.m_p_sAccessUrl = p_sAccessUrl;
            this.m_p_sMessage = p_sMessage;
        }

        /// <summary>編集画面のアドレスを返します。</summary>
        public string getAccessUrl()
        {
            return this.m_p_sAccessUrl;
        }

        /// <summary>編集画面の表示名を返します。</summary>
        public string getMessage()
        {
            return this.m_p_sMessage;
        }

        /// <summary>[編集を続ける]が選ばれたかを返します。</summary>
        public bool getOpenFlg()
        {
            return this.m_bOkFlg;
        }
    }
}
