using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// Office文書の排他制御確認画面２（自分が編集中のファイルを再度開く）を表すクラスです。
    /// </summary>
    public partial class VELRINIXOfficeExclusiveControlReEditForm : VELRINIXExForm
    {
        private System.ComponentModel.Container components;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXImageButton btnCancel;
        private VELRINIXImageButton btnOpenToOffice;


        /// <summary>編集画面のアドレス</summary>
        private string m_p_sAccessUrl;

        /// <summary>編集画面の表示名</summary>
        private string m_p_sMessage;

        /// <summary>編集を続けるかどうか</summary>
        private bool m_bOpenFlg;

        /// <summary>
        /// VELRINIXOfficeExclusiveControlReEditFormのインスタンスを初期化します。
        /// </summary>
        public VELRINIXOfficeExclusiveControlReEditForm()
        {
            bool bSuccess = false;

            try
            {
                this.InitializeComponent();
                this.m_p_sAccessUrl = null;
                this.m_p_sMessage = null;
                this.m_bOpenFlg = false;

                // This places the screen in form group 4 like the other Office screens.
                this.m_iFormGroup = 4;

                this.btnCancel.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel.png"));
                this.btnCancel.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancelOver.png"));
                this.btnOpenToOffice.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnOpenToOffice.png"));
                this.btnOpenToOffice.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnOpenToOfficeOver.png"));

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

        /// <summary>編集画面のアドレスと表示名を設定します。</summary>
        public void setAccessUrl(string p_sAccessUrl, string p_sMessage)
        {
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
            return this.m_bOpenFlg;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.btnCancel = new VELRINIXImageButton();
            this.btnOpenToOffice = new VELRINIXImageButton();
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
            this.lblTitle.Text = "MS Office Onlineファイル 編集中";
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
            this.lblMessage1.Text = "このファイルはあなたが編集中です。\r\n編集を続けますか？";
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
            // btnOpenToOffice
            // 
            this.btnOpenToOffice.BackColor = Color.Transparent;
            this.btnOpenToOffice.Cursor = Cursors.Hand;
            this.btnOpenToOffice.FlatAppearance.BorderSize = 0;
            this.btnOpenToOffice.FlatStyle = FlatStyle.Flat;
            this.btnOpenToOffice.Location = new Point(406, 360);
            this.btnOpenToOffice.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpenToOffice.Name = "btnOpenToOffice";
            this.btnOpenToOffice.Text = "MS Office Onlineで開く";
            this.btnOpenToOffice.Size = new Size(208, 43);
            this.btnOpenToOffice.TabIndex = 2;
            this.btnOpenToOffice.UseVisualStyleBackColor = false;
            this.btnOpenToOffice.Click += new EventHandler(this.btnOpenToOffice_Click);
            // 
            // VELRINIXOfficeExclusiveControlReEditForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(678, 450);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOpenToOffice);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblTitle);
            this.Name = "VELRINIXOfficeExclusiveControlReEditForm";
            this.ShowIcon = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// [キャンセル]ボタンクリック時に発生するイベントです。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_bOpenFlg = false;
            this.closeSelf(false);
        }

        /// <summary>
        /// [MS Office Onlineで開く]ボタンクリック時に発生するイベントです。
        /// </summary>
        private void btnOpenToOffice_Click(object sender, EventArgs e)
        {
            this.m_bOpenFlg = true;
            this.closeSelf(false);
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
