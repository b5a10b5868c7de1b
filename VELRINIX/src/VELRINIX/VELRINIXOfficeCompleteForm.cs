/*
 * Completion screen shown after the batch save or delete of MS Office Online files, built on
 * VELRINIXOfficeNoticeFormBase with a fixed title and message. The addControls override adds a
 * second message line that starts hidden. setDispError shows that line when the caller reports
 * that files being edited by others were skipped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// Officeファイル一括処理（保存/削除）完了画面を表すクラスです。
    /// </summary>
    public partial class VELRINIXOfficeCompleteForm : VELRINIXOfficeNoticeFormBase
    {
        private VELRINIXLabel lblMessage2;

        /// <summary>編集中のファイルが残っている旨を表示するかどうか</summary>
        private bool m_bDispError;

        /// <summary>
        /// VELRINIXOfficeCompleteFormのインスタンスを初期化します。
        /// 処理は終わっているので、[閉じる]では呼び出し元の画面も閉じます。
        /// </summary>
        public VELRINIXOfficeCompleteForm()
            : base("VELRINIXOfficeCompleteForm", "MS Office Onlineファイル 処理完了", "MS Office Onlineファイルの保存/削除が完了しました。", 31, true)
        {
            // Starts false, matching the label, which addControls also creates hidden.
            this.m_bDispError = false;
        }

        /// <summary>
        /// [編集中ファイル]が残っている旨のメッセージを表示するかを設定します。
        /// </summary>
        /// <param name="bDispError">表示する場合はtrue</param>
        public void setDispError(bool bDispError)
        {
            this.m_bDispError = bDispError;
            // The flag and the label's visibility are set together, so the field always mirrors
            // what is shown.
            this.lblMessage2.Visible = bDispError;
        }

        /// <summary>
        /// [編集中ファイル]が残っている旨のメッセージを追加します。
        /// </summary>
        protected override void addControls()
        {
            this.lblMessage2 = new VELRINIXLabel();
            // 
            // lblMessage2
            // 
            this.lblMessage2.BackColor = Color.White;
            this.lblMessage2.BorderStyle = BorderStyle.None;
            this.lblMessage2.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.lblMessage2.ForeColor = Color.FromArgb(0xdd, 40, 0x7f);
            this.lblMessage2.Location = new Point(88, 150);
            // The text holds a \r\n break, so Multiline is needed for both lines to show in the
            // 500 by 45 area.
            this.lblMessage2.Multiline = true;
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.ReadOnly = true;
            this.lblMessage2.Size = new Size(500, 45);
            this.lblMessage2.TabStop = false;
            this.lblMessage2.Text = "他のユーザーが編集中のファイルは処理されませんでした。\r\n編集が終わった後に、再度[ファイルの更新]を行ってください。";
            // Stays hidden until setDispError(true) is called.
            this.lblMessage2.Visible = false;
            this.Controls.Add(this.lblMessage2);
        }
    }
}
