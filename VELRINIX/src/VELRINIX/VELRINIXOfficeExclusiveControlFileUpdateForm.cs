/*
 * Exclusive-control screen for a file that was edited but not yet saved or deleted. Its next
 * button sets the base's m_bOkFlg, which getOpenUpdateFlg returns so the caller knows whether to
 * go on to the file update.
 */
namespace VELRINIX
{
    /// <summary>
    /// Office文書の排他制御確認画面２（編集後に更新していないファイル）を表すクラスです。
    /// </summary>
    public partial class VELRINIXOfficeExclusiveControlFileUpdateForm : VELRINIXOfficeExclusiveControlFormBase
    {
        /// <summary>
        /// VELRINIXOfficeExclusiveControlFileUpdateFormのインスタンスを初期化します。
        /// </summary>
        public VELRINIXOfficeExclusiveControlFileUpdateForm()
            : base("VELRINIXOfficeExclusiveControlFileUpdateForm", "MS Office Onlineファイル 未更新", "このファイルは編集後の保存（ファイルの更新）が済んでいません。\r\n先に[ファイルの更新]で保存または削除してください。", "btnNext", "次へ", 138, "imgButtonNext")
        {
        }

        /// <summary>[ファイルの更新]へ進むかを返します。</summary>
        public bool getOpenUpdateFlg()
        {
            return this.m_bOkFlg;
        }
    }
}
