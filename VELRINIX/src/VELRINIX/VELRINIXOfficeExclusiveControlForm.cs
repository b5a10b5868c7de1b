/*
 * Confirmation screens for MS Office Online files share VELRINIXOfficeExclusiveControlFormBase.
 * The base builds a title, a message, a cancel button and a proceed button from its constructor
 * arguments. Both buttons set m_bOkFlg and close the screen. Subclasses pass only texts, the
 * button width and the image name, and expose the flag through their own getter.
 * VELRINIXOfficeExclusiveControlForm is the variant for a file another user is editing: it also
 * carries the file id and puts the editor's nickname into the message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// Office文書の排他制御確認画面（他のユーザーが編集中）を表すクラスです。
    /// </summary>
    public partial class VELRINIXOfficeExclusiveControlForm : VELRINIXOfficeExclusiveControlFormBase
    {
        /// <summary>対象ファイルID</summary>
        private string m_p_sFileId;

        /// <summary>編集中のユーザーのニックネーム</summary>
        private string m_p_sNickname;

        /// <summary>
        /// VELRINIXOfficeExclusiveControlFormのインスタンスを初期化します。
        /// </summary>
        public VELRINIXOfficeExclusiveControlForm()
            : base("VELRINIXOfficeExclusiveControlForm", "MS Office Onlineファイル 編集中", "このファイルは他のユーザーが編集中です。\r\nコピーを作成して開くことができます。", "btnOpenToOffice", "MS Office Onlineで開く", 208, "btnOpenToOffice")
        {
            // Both stay null until the caller sets them.
            this.m_p_sFileId = null;
            this.m_p_sNickname = null;
        }

        /// <summary>対象ファイルIDを設定します。</summary>
        public void setFileId(string p_sFileId)
        {
            this.m_p_sFileId = p_sFileId;
        }

        /// <summary>対象ファイルIDを返します。</summary>
        public string getFileId()
        {
            return this.m_p_sFileId;
        }

        /// <summary>
        /// 編集中のユーザーのニックネームを設定し、メッセージに表示します。
        /// </summary>
        public void setNickname(string p_sNickname)
        {
            this.m_p_sNickname = p_sNickname;
            // A null or empty nickname keeps the generic message passed to the base constructor.
            if (false == string.IsNullOrEmpty(p_sNickname))
            {
                this.lblMessage1.Text = string.Format("このファイルは{0}さんが編集中です。\r\nコピーを作成して開くことができます。", p_sNickname);
            }
        }

        /// <summary>[コピーして開く]が選ばれたかを返します。</summary>
        public bool getOpenCopyFlg()
        {
            // True only if the proceed button closed the screen. Cancel, or a close before any
            // click, leaves the false set in the base constructor.
            return this.m_bOkFlg;
        }
    }

    /// <summary>
    /// Office文書の排他制御確認画面（編集中・自分が編集中・未更新）に共通の画面を表すクラスです。
    /// タイトルとメッセージ、[キャンセル]ボタンと先へ進むボタン（[MS Office Onlineで開く]または[次へ]）を持ちます。
    /// </summary>
    public class VELRINIXOfficeExclusiveControlFormBase : VELRINIXExForm
    {
        private System.ComponentModel.Container components;
        private VELRINIXLabel lblTitle;
        protected VELRINIXLabel lblMessage1;
        private VELRINIXImageButton btnCancel;
        private VELRINIXImageButton btnOk;


        /// <summary>先へ進むボタンが選ばれたかどうか</summary>
        protected bool m_bOkFlg;

        /// <summary>
        /// VELRINIXOfficeExclusiveControlFormBaseのインスタンスを初期化します。
        /// 先へ進むボタンの画像は、p_sOkImageの.pngとOver.pngです。
        /// </summary>
        protected VELRINIXOfficeExclusiveControlFormBase(string p_sName, string p_sTitle, string p_sMessage, string p_sOkName, string p_sOkText, int iOkWidth, string p_sOkImage)
        {
            // bSuccess stays false if any step throws, so the finally block disposes the
            // half-built form before the exception leaves the constructor.
            bool bSuccess = false;

            try
            {
                this.InitializeComponent(p_sName, p_sTitle, p_sMessage, p_sOkName, p_sOkText, iOkWidth);
                this.m_bOkFlg = false;

                // This places the screen in form group 4 like the other Office screens.
                this.m_iFormGroup = 4;

                this.btnCancel.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel.png"));
                this.btnCancel.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancelOver.png"));
                // The proceed button's images are the resources named p_sOkImage + ".png" and
                // p_sOkImage + "Over.png". If either resource is missing, the Bitmap constructor
                // throws and the form is disposed below.
                this.btnOk.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(p_sOkImage + ".png"));
                this.btnOk.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(p_sOkImage + "Over.png"));

                bSuccess = true;
            }
            finally
            {
                if (false == bSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Builds the four controls from the constructor arguments. The proceed button's name, text
        /// and width come from the subclass: 208 pixels for the open button and 138 for the next
        /// button. Both buttons sit on the same row at y 360.
        /// </summary>
        private void InitializeComponent(string p_sName, string p_sTitle, string p_sMessage, string p_sOkName, string p_sOkText, int iOkWidth)
        {
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.btnCancel = new VELRINIXImageButton();
            this.btnOk = new VELRINIXImageButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.White;
            this.lblTitle.BorderStyle = BorderStyle.None;
            this.lblTitle.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 0x80);
            this.lblTitle.Location = new Point(88, 71);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new Size(400, 14);
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = p_sTitle;
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = Color.White;
            this.lblMessage1.BorderStyle = BorderStyle.None;
            this.lblMessage1.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.lblMessage1.Location = new Point(88, 110);
            this.lblMessage1.Multiline = true;
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new Size(500, 75);
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = p_sMessage;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(64, 360);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Size = new Size(138, 43);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.Location = new Point(406, 360);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = p_sOkName;
            this.btnOk.Text = p_sOkText;
            this.btnOk.Size = new Size(iOkWidth, 43);
            this.btnOk.TabIndex = 2;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // VELRINIXOfficeExclusiveControlFormBase
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(678, 450);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblTitle);
            this.Name = p_sName;
            this.ShowIcon = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// [キャンセル]ボタンクリック時に発生するイベントです。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel records false before closing, so the caller's getter reports no choice.
            this.m_bOkFlg = false;
            this.closeSelf(false);
        }

        /// <summary>
        /// 先へ進むボタンクリック時に発生するイベントです。
        /// 閉じた後、呼び出し元が選ばれた処理（コピーの作成と編集、編集の続き、ファイルの更新）を始めます。
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The flag is set before closeSelf, so it is already true when the caller reads it
            // after the close.
            this.m_bOkFlg = true;
            this.closeSelf(false);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal. The base Dispose runs in both
            // cases, and in the true case it runs even if components.Dispose throws.
            if (disposing)
            {
                try
                {
                    if (null != this.components)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
