/*
 * Shows the notice for a file MS Office Online cannot edit, and setFileName puts the given file
 * name above the fixed message.
 */
using System;

namespace VELRINIX
{
    /// <summary>
    /// MS Office Onlineで編集（保存）できないファイルのお知らせ画面を表すクラスです。
    /// </summary>
    public partial class VELRINIXOfficeUnsupportedFileForm : VELRINIXOfficeNoticeFormBase
    {
        /// <summary>対象ファイル名</summary>
        private string m_p_sFileName;

        /// <summary>
        /// VELRINIXOfficeUnsupportedFileFormのインスタンスを初期化します。
        /// </summary>
        public VELRINIXOfficeUnsupportedFileForm()
            : base("VELRINIXOfficeUnsupportedFileForm", "MS Office Onlineファイル 編集できないファイル", "選択したファイルはMS Office Onlineで編集できない形式です。\r\n編集できるファイルは、Word（.docx）、Excel（.xlsx）、PowerPoint（.pptx）です。", 75, false)
        {
            this.m_p_sFileName = null;
        }

        /// <summary>
        /// 対象ファイル名を設定します。
        /// </summary>
        public void setFileName(string p_sFileName)
        {
            this.m_p_sFileName = p_sFileName;
            if (false == string.IsNullOrEmpty(p_sFileName))
            {
                // Each call with a non-empty name prefixes the current text, so two calls show
                // both names; a null or empty name is stored but leaves the message unchanged.
                this.lblMessage1.Text = string.Format("{0}\r\n\r\n", p_sFileName) + this.lblMessage1.Text;
            }
        }
    }
}
