using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// Office文書の排他制御確認画面２（編集後に更新していないファイル）を表すクラスです。
    /// </summary>
    public partial class VELRINIXOfficeExclusiveControlFileUpdateForm : VELRINIXExForm
    {
        private System.ComponentModel.Container components;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXImageButton btnCancel;
        private VELRINIXImageButton btnNext;


        /// <summary>[ファイルの更新]へ進むかどうか</summary>
        private bool m_bOpenUpdateFlg;

        /// <summary>
        /// VELRINIXOfficeExclusiveControlFileUpdateFormのインスタンスを初期化します。
        /// </summary>
        public VELRINIXOfficeExclusiveControlFileUpdateForm()
        {
            bool bSuccess = false;

            try
            {
                this.InitializeComponent();
                this.m_bOpenUpdateFlg = false;

                // This places the screen in form group 4 like the other Office screens.
                this.m_iFormGroup = 4;

                this.btnCancel.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel.png"));
                this.btnCancel.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancelOver.png"));
                this.btnNext.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
                this.btnNext.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));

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

        /// <summary>[ファイルの更新]へ進むかを返します。</summary>
        public bool getOpenUpdateFlg()
        {
            return this.m_bOpenUpdateFlg;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.btnCancel = new VELRINIXImageButton();
            this.btnNext = new VELRINIXImageButton();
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
            this.lblTitle.Text = "MS Office Onlineファイル 未更新";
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
            this.lblMessage1.Text = "このファイルは編集後の保存（ファイルの更新）が済んでいません。\r\n先に[ファイルの更新]で保存または削除してください。";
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
            // btnNext
            // 
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.Cursor = Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Location = new Point(406, 360);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Text = "次へ";
            this.btnNext.Size = new Size(138, 43);
            this.btnNext.TabIndex = 2;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // VELRINIXOfficeExclusiveControlFileUpdateForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(678, 450);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblTitle);
            this.Name = "VELRINIXOfficeExclusiveControlFileUpdateForm";
            this.ShowIcon = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// [キャンセル]ボタンクリック時に発生するイベントです。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_bOpenUpdateFlg = false;
            this.closeSelf(false);
        }

        /// <summary>
        /// [次へ]ボタンクリック時に発生するイベントです。
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.m_bOpenUpdateFlg = true;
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
