/*
 * Shows fixed MS Office Online notice screens. VELRINIXOfficeReminderForm only passes its name,
 * title, lock message, a message height of 75 and false for closing the caller to
 * VELRINIXOfficeNoticeFormBase. The base builds a title label, a multiline message sized to that
 * height and a close button, lets a derived class insert controls through addControls, and calls
 * closeSelf with the stored flag on [閉じる]. If construction throws, the form is disposed before the
 * exception leaves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// MS Office Onlineで編集したファイルの更新を促す画面（Office文書のロック確認画面）を表すクラスです。
    /// </summary>
    public partial class VELRINIXOfficeReminderForm : VELRINIXOfficeNoticeFormBase
    {
        /// <summary>
        /// VELRINIXOfficeReminderFormのインスタンスを初期化します。
        /// </summary>
        public VELRINIXOfficeReminderForm()
            : base("VELRINIXOfficeReminderForm", "MS Office Onlineファイル 編集終了", "MS Office Onlineで編集したファイルは、オンラインストレージ上でロックされています。\r\n右クリックメニューの[MS Office Online]-[ファイルの更新]で保存または削除してください。", 75, false)
        {
        }
    }

    /// <summary>
    /// MS Office Onlineのお知らせ画面（編集終了・編集できないファイル・処理完了）に共通の画面を表すクラスです。
    /// タイトルとメッセージ、[閉じる]ボタンを持ちます。
    /// </summary>
    public class VELRINIXOfficeNoticeFormBase : VELRINIXExForm
    {
        private System.ComponentModel.Container components;
        private VELRINIXLabel lblTitle;
        protected VELRINIXLabel lblMessage1;
        private VELRINIXImageButton btnClose;


        /// <summary>[閉じる]で呼び出し元の画面も閉じるかどうか</summary>
        private bool m_bParentClose;

        /// <summary>
        /// VELRINIXOfficeNoticeFormBaseのインスタンスを初期化します。
        /// </summary>
        protected VELRINIXOfficeNoticeFormBase(string p_sName, string p_sTitle, string p_sMessage, int iMessageHeight, bool bParentClose)
        {
            bool bSuccess = false;

            // bSuccess turns true only after every step; an exception before that leaves it false,
            // so finally disposes the half-built form while the exception still propagates.
            try
            {
                this.m_bParentClose = bParentClose;
                this.InitializeComponent(p_sName, p_sTitle, p_sMessage, iMessageHeight);

                // This places the screen in form group 4 like the other Office screens.
                this.m_iFormGroup = 4;

                // GetManifestResourceStream returns null for a missing resource name, and the
                // Bitmap constructor then throws, which sends the constructor down its dispose
                // path.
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
        /// [閉じる]ボタンとメッセージの間に、派生画面のコントロールを追加します。
        /// </summary>
        protected virtual void addControls()
        {
        }

        /// <summary>
        /// Controls are added front to back in z-order: btnClose first, then whatever addControls
        /// adds, then the message and title. addControls runs inside the base constructor, before a
        /// derived constructor's body, so an override cannot rely on fields that body sets.
        /// </summary>
        private void InitializeComponent(string p_sName, string p_sTitle, string p_sMessage, int iMessageHeight)
        {
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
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
            this.lblMessage1.Size = new Size(500, iMessageHeight);
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = p_sMessage;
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
            // VELRINIXOfficeNoticeFormBase
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(678, 450);
            this.Controls.Add(this.btnClose);
            this.addControls();
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblTitle);
            this.Name = p_sName;
            this.ShowIcon = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// [閉じる]ボタンクリック時に発生するイベントです。
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.closeSelf(this.m_bParentClose);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the components container; finally makes
            // base.Dispose(true) run even if that throws.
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
