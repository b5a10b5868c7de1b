using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// Officeファイル一括処理（保存/削除）完了画面を表すクラスです。
    /// </summary>
    public partial class VELRINIXOfficeCompleteForm : VELRINIXExForm
    {
        private System.ComponentModel.Container components;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXLabel lblMessage2;
        private VELRINIXImageButton btnClose;

        /// <summary>編集中のファイルが残っている旨を表示するかどうか</summary>
        private bool m_bDispError;

        /// <summary>
        /// VELRINIXOfficeCompleteFormのインスタンスを初期化します。
        /// </summary>
        public VELRINIXOfficeCompleteForm()
        {
            bool bSuccess = false;

            try
            {
                this.InitializeComponent();

                this.m_bDispError = false;

                // This places the screen in form group 4 like the other Office screens.
                this.m_iFormGroup = 4;

                this.btnClose.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
                this.btnClose.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCloseOver.png"));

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
        /// [編集中ファイル]が残っている旨のメッセージを表示するかを設定します。
        /// </summary>
        /// <param name="bDispError">表示する場合はtrue</param>
        public void setDispError(bool bDispError)
        {
            this.m_bDispError = bDispError;
            this.lblMessage2.Visible = bDispError;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.lblMessage2 = new VELRINIXLabel();
            this.btnClose = new VELRINIXImageButton();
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
            this.lblTitle.Text = "MS Office Onlineファイル 処理完了";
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
            this.lblMessage1.Size = new Size(500, 31);
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "MS Office Onlineファイルの保存/削除が完了しました。";
            // 
            // lblMessage2
            // 
            this.lblMessage2.BackColor = Color.White;
            this.lblMessage2.BorderStyle = BorderStyle.None;
            this.lblMessage2.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x80);
            this.lblMessage2.ForeColor = Color.FromArgb(0xdd, 40, 0x7f);
            this.lblMessage2.Location = new Point(88, 150);
            this.lblMessage2.Multiline = true;
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.ReadOnly = true;
            this.lblMessage2.Size = new Size(500, 45);
            this.lblMessage2.TabStop = false;
            this.lblMessage2.Text = "他のユーザーが編集中のファイルは処理されませんでした。\r\n編集が終わった後に、再度[ファイルの更新]を行ってください。";
            this.lblMessage2.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(270, 360);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "閉じる";
            this.btnClose.Size = new Size(138, 43);
            this.btnClose.TabIndex = 1;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // VELRINIXOfficeCompleteForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(678, 450);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblTitle);
            this.Name = "VELRINIXOfficeCompleteForm";
            this.ShowIcon = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// [閉じる]ボタンクリック時に発生するイベントです。
        /// 処理は終わっているので、呼び出し元の画面も閉じます。
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.closeSelf(true);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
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
