/*
 * Collects an output password twice, plus an agreement checkbox, in a WinForms user control, with
 * an optional read-only warning list above the inputs. The host calls SetWarning to show or hide
 * the warning panel and shift the input panel, IsFilled to see whether all three inputs have
 * content, and then ValidNewPassword to check length, characters and match. Each validation
 * failure passes a message code and argument list to Module1.ahel and returns false. Changes to
 * either text box or the checkbox are re-raised as ValueChanged with this control as sender, and
 * each time the control becomes visible the inputs are reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Bratadex;

namespace VELRINIX
{
    public class FBSPROP0240_Password : UserControl
	{
        private Panel pnlInput;
        private Label lblMessage1;
        private Label lblNewPassword;
        private PictureBox picNewPassword;
        private TextBox txtNewPassword;
        private Label lblNewPasswordComment1;
        private Label lblNewPasswordComment2;
        private Bratadex.Ctrl.CBlockPasteTextBox txtNewPasswordConfirmation;
        private Label lblNewPasswordConfirmationComment;
        private CheckBox chkAgree;
        private Panel pnlWarning;
        private TextBox txtWarningList;
        private PictureBox picAttention;
        private Label lblAttention1;
        private Label lblAttention2;
        private Label lblAttention3;
        private Label lblWarningListTitle;

        //============================================================
        // パブリックメソッド
        //============================================================
		public bool SetWarning(string strWarning, decimal nWarningCount)
		{
			// The count only decides whether the title label appears; it is not derived from
			// strWarning. For example, 25 shows the title, while exactly 20 hides it.
			const int Woring_Decimal_Count = 20;

            if (!string.IsNullOrEmpty(strWarning))
			{
				txtWarningList.Text = strWarning;

				if (nWarningCount > Woring_Decimal_Count) { lblWarningListTitle.Visible = true; }
				else { lblWarningListTitle.Visible = false; }

                // pnlWarning is 110 high at top 0, so the input panel lands at 110, its designer
                // position. The else branch moves it to 0 so no gap is left when the warning panel
                // is hidden.
                this.pnlInput.Top = this.pnlWarning.Bottom;
                this.pnlWarning.Visible = true;
			}
			else
			{
				txtWarningList.Text = "";

                this.pnlInput.Top = 0;
                this.pnlWarning.Visible = false;
			}

            // Both branches focus the first password box, and the method always returns true.
            txtNewPassword.Focus();
			return true;
		}

        /// <summary>
        /// Only presence is checked here; length, characters and match are left to
        /// ValidNewPassword.
        /// </summary>
        public bool IsFilled()
        {
            if (txtNewPassword.TextLength == 0) { return false; }
            if (txtNewPasswordConfirmation.TextLength == 0) { return false; }
            if (!chkAgree.Checked) { return false; }

            return true;
        }

        /// <summary>
        /// Checks run in a fixed order (length, then characters, then match), and the first failure
        /// returns, so at most one message is produced per call. Messages holds the arguments for
        /// that single message.
        /// </summary>
        public bool ValidNewPassword()
        {
            List<string> Messages = null;

            Messages = new List<string>();

            //============================================================
            // ■入力文字数の判定
            //============================================================
            if (!ValidLengthNewPassword(txtNewPassword.Text))
            {
                // Arguments are the field label and the limits 8 and 20, which mirror
                // ValidLengthNewPassword.
                Messages.Add("パスワード");
                Messages.Add("8");
                Messages.Add("20");
                Module1.ahel(VELRINIXMessageCode.MEPCP120, Messages);
                return false;
            }

            //============================================================
            // ■入力文字の判定
            //============================================================
            if (!ValidFormatNewPassword(txtNewPassword.Text))
            {
                Messages.Add("パスワード");
                Messages.Add("\" 'を除く");
                Module1.ahel(VELRINIXMessageCode.MEPCP121, Messages);
                return false;
            }

            //============================================================
            // ■パスワードの一致確認
            //============================================================
            if (String.Compare(txtNewPassword.Text, txtNewPasswordConfirmation.Text) != 0)
            {
                // This is reached only once the first box passes both checks. The confirmation box
                // gets no checks of its own, so any difference between the two lands here.
                Messages.Add("パスワード");
                Module1.ahel(VELRINIXMessageCode.MEPCP107, Messages);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both bounds are inclusive and count UTF-16 characters: 7 fails, 8 and 20 pass, 21 fails.
        /// </summary>
        private bool ValidLengthNewPassword(string strValue)
        {
            if (strValue.Length < 8) { return false; }
            if (strValue.Length > 20) { return false; }

            return true;
        }

        private bool ValidFormatNewPassword(string strValue)
        {
            Regex RegExp_Add_MoreThan = null;
            Regex RegExp_Sub = null;

            RegExp_Add_MoreThan = null;
            RegExp_Sub = null;

            // [!-~] is printable ASCII from '!' to '~', so space and non-ASCII letters fail. The +
            // makes an empty string fail too.
            RegExp_Add_MoreThan = new Regex("^[!-~]+$");
            // The second pattern then rejects any double or single quote anywhere. For example,
            // "abc de12" fails the first pattern (space) and "Pass'word" fails this one.
            RegExp_Sub = new Regex("[\"']");

            return (RegExp_Add_MoreThan.IsMatch(strValue) && !RegExp_Sub.IsMatch(strValue));
        }


        //============================================================
        // プロパティー
        //============================================================
        #region プロパティ一覧

        /// <summary>
        /// Password プロパティ
        /// </summary>
        public string Password
        {
            get
            {
                return this.txtNewPassword.Text;
            }
        }

        /// <summary>
        /// 警告一覧に表示内容があるか否か
        /// </summary>
        public bool DispWarning
        {
            get
            {
                // This is true after SetWarning was given non-empty text and false after it
                // cleared the list.
                return (this.txtWarningList.TextLength > 0);
            }
        }

        #endregion

        //============================================================
        // イベント
        //============================================================
        #region イベント

        public event EventHandler ValueChanged;

        /// <summary>
        /// Copying the delegate to a local first means a handler removed between the null check and
        /// the call cannot cause a null invocation.
        /// </summary>
        protected void raise_ValueChanged(Object value0, EventArgs value1)
        {
            EventHandler listeners = null;

            listeners = ValueChanged;

            if (listeners != null)
            {
                listeners(value0, value1);
            }
        }

        #endregion


		//============================================================
		// コンポーネントデザイナ作成コード
		//============================================================
		#region コンポーネントデザイナ作成コード 

		private System.ComponentModel.Container components = null;

		public FBSPROP0240_Password()
		{
			bool __InitFlag = false;

			try
			{
				// These styles let the control's Transparent BackColor, set in
				// InitializeComponent, take effect.
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.ResizeRedraw, true);				

				InitializeComponent();

                //----------------------------------------------------
                VisibleChanged += Control_VisibleChanged;
                txtNewPassword.TextChanged += txtNewPassword_TextChanged;
                txtNewPasswordConfirmation.TextChanged += txtNewPasswordConfirmation_TextChanged;
                // This event is raised by the Bratadex paste-blocking box. The designer also turns
                // its ShortcutsEnabled off.
                txtNewPasswordConfirmation.OnPasteKeyPressed += txtNewPasswordConfirmation_OnPasteKeyPressed;
                chkAgree.CheckedChanged += chkAgree_CheckedChanged;
				//----------------------------------------------------
				__InitFlag = true;
			}
			finally
			{
				// If InitializeComponent or the handler wiring throws, the partly built control is
				// disposed before the exception propagates.
				if(!(__InitFlag)) 	{ base.Dispose(true); }
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool Value0)
		{
			try
			{
                // The designer container is released only on an explicit Dispose, not from a
                // finalizer. Base disposal sits in finally so it runs even if that fails.
                if (Value0) 	{ Dispose_Component(); }
			}
			finally
			{
				base.Dispose(Value0);
			}
		}

        private void Dispose_Component()
        {
            try
            {
                if (components != null)
                {
                    IDisposable __Dispose = components;

                    if (__Dispose != null)
                    {
                        __Dispose.Dispose();
                    }
                }
            }
            finally
            {
            }
        }

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。コード エディタで変更しないで 
		/// ください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0240_Password));
            this.pnlInput = new System.Windows.Forms.Panel();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.lblAttention1 = new System.Windows.Forms.Label();
            this.lblAttention2 = new System.Windows.Forms.Label();
            this.lblAttention3 = new System.Windows.Forms.Label();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.picNewPassword = new System.Windows.Forms.PictureBox();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.lblNewPasswordComment1 = new System.Windows.Forms.Label();
            this.lblNewPasswordComment2 = new System.Windows.Forms.Label();
            this.txtNewPasswordConfirmation = new Bratadex.Ctrl.CBlockPasteTextBox();
            this.lblNewPasswordConfirmationComment = new System.Windows.Forms.Label();
            this.txtWarningList = new System.Windows.Forms.TextBox();
            this.pnlWarning = new System.Windows.Forms.Panel();
            this.lblWarningListTitle = new System.Windows.Forms.Label();
            this.pnlInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewPassword)).BeginInit();
            this.pnlWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.picAttention);
            this.pnlInput.Controls.Add(this.lblAttention1);
            this.pnlInput.Controls.Add(this.lblAttention2);
            this.pnlInput.Controls.Add(this.lblAttention3);
            this.pnlInput.Controls.Add(this.chkAgree);
            this.pnlInput.Controls.Add(this.lblMessage1);
            this.pnlInput.Controls.Add(this.lblNewPassword);
            this.pnlInput.Controls.Add(this.picNewPassword);
            this.pnlInput.Controls.Add(this.txtNewPassword);
            this.pnlInput.Controls.Add(this.lblNewPasswordComment1);
            this.pnlInput.Controls.Add(this.lblNewPasswordComment2);
            this.pnlInput.Controls.Add(this.txtNewPasswordConfirmation);
            this.pnlInput.Controls.Add(this.lblNewPasswordConfirmationComment);
            this.pnlInput.Location = new System.Drawing.Point(0, 110);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(600, 206);
            this.pnlInput.TabIndex = 10;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.Transparent;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(29, 118);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 32;
            this.picAttention.TabStop = false;
            // 
            // lblAttention1
            // 
            this.lblAttention1.AutoSize = true;
            this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(69, 110);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.Size = new System.Drawing.Size(244, 12);
            this.lblAttention1.TabIndex = 33;
            this.lblAttention1.Text = "達人シリーズ用に暗号化したファイルを出力します。";
            // 
            // lblAttention2
            // 
            this.lblAttention2.AutoSize = true;
            this.lblAttention2.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention2.Location = new System.Drawing.Point(69, 128);
            this.lblAttention2.Name = "lblAttention2";
            this.lblAttention2.Size = new System.Drawing.Size(332, 12);
            this.lblAttention2.TabIndex = 34;
            this.lblAttention2.Text = "出力したデータを復号する際に、入力したパスワードが必要となります。";
            // 
            // lblAttention3
            // 
            this.lblAttention3.AutoSize = true;
            this.lblAttention3.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention3.ForeColor = System.Drawing.Color.Red;
            this.lblAttention3.Location = new System.Drawing.Point(69, 146);
            this.lblAttention3.Name = "lblAttention3";
            this.lblAttention3.Size = new System.Drawing.Size(493, 12);
            this.lblAttention3.TabIndex = 35;
            this.lblAttention3.Text = "※ ミドリ通信にお問い合わせ頂いてもパスワードを確認できませんので、お客様で管理をお願いします。";
            // 
            // chkAgree
            // 
            this.chkAgree.AutoSize = true;
            this.chkAgree.BackColor = System.Drawing.Color.Transparent;
            this.chkAgree.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAgree.Location = new System.Drawing.Point(238, 182);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Size = new System.Drawing.Size(124, 16);
            this.chkAgree.TabIndex = 31;
            this.chkAgree.Text = "上記内容に同意する";
            this.chkAgree.UseVisualStyleBackColor = false;
            // 
            // lblMessage1
            // 
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(20, 20);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(254, 12);
            this.lblMessage1.TabIndex = 11;
            this.lblMessage1.Text = "出力するCSVファイルのパスワードを入力してください。";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPassword.Location = new System.Drawing.Point(30, 45);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(52, 12);
            this.lblNewPassword.TabIndex = 12;
            this.lblNewPassword.Text = "パスワード";
            // 
            // picNewPassword
            // 
            this.picNewPassword.BackColor = System.Drawing.Color.White;
            this.picNewPassword.Image = ((System.Drawing.Image)(resources.GetObject("picNewPassword.Image")));
            this.picNewPassword.Location = new System.Drawing.Point(90, 42);
            this.picNewPassword.Name = "picNewPassword";
            this.picNewPassword.Size = new System.Drawing.Size(31, 16);
            this.picNewPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picNewPassword.TabIndex = 13;
            this.picNewPassword.TabStop = false;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(140, 42);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(180, 19);
            this.txtNewPassword.TabIndex = 14;
            // 
            // lblNewPasswordComment1
            // 
            this.lblNewPasswordComment1.AutoSize = true;
            this.lblNewPasswordComment1.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPasswordComment1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewPasswordComment1.Location = new System.Drawing.Point(327, 38);
            this.lblNewPasswordComment1.Name = "lblNewPasswordComment1";
            this.lblNewPasswordComment1.Size = new System.Drawing.Size(222, 12);
            this.lblNewPasswordComment1.TabIndex = 15;
            this.lblNewPasswordComment1.Text = "半角英数字記号のみ　使用不可文字 ( \" ' )";
            // 
            // lblNewPasswordComment2
            // 
            this.lblNewPasswordComment2.AutoSize = true;
            this.lblNewPasswordComment2.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPasswordComment2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewPasswordComment2.Location = new System.Drawing.Point(327, 54);
            this.lblNewPasswordComment2.Name = "lblNewPasswordComment2";
            this.lblNewPasswordComment2.Size = new System.Drawing.Size(83, 12);
            this.lblNewPasswordComment2.TabIndex = 36;
            this.lblNewPasswordComment2.Text = "8〜20文字以内";
            // 
            // txtNewPasswordConfirmation
            // 
            this.txtNewPasswordConfirmation.Location = new System.Drawing.Point(140, 76);
            this.txtNewPasswordConfirmation.Name = "txtNewPasswordConfirmation";
            this.txtNewPasswordConfirmation.PasswordChar = '*';
            this.txtNewPasswordConfirmation.ShortcutsEnabled = false;
            this.txtNewPasswordConfirmation.Size = new System.Drawing.Size(180, 19);
            this.txtNewPasswordConfirmation.TabIndex = 16;
            // 
            // lblNewPasswordConfirmationComment
            // 
            this.lblNewPasswordConfirmationComment.AutoSize = true;
            this.lblNewPasswordConfirmationComment.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPasswordConfirmationComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewPasswordConfirmationComment.Location = new System.Drawing.Point(327, 80);
            this.lblNewPasswordConfirmationComment.Name = "lblNewPasswordConfirmationComment";
            this.lblNewPasswordConfirmationComment.Size = new System.Drawing.Size(165, 12);
            this.lblNewPasswordConfirmationComment.TabIndex = 17;
            this.lblNewPasswordConfirmationComment.Text = "確認のため再度入力してください。";
            // 
            // txtWarningList
            // 
            this.txtWarningList.BackColor = System.Drawing.Color.White;
            this.txtWarningList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWarningList.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtWarningList.ForeColor = System.Drawing.Color.Red;
            this.txtWarningList.Location = new System.Drawing.Point(20, 30);
            this.txtWarningList.Multiline = true;
            this.txtWarningList.Name = "txtWarningList";
            this.txtWarningList.ReadOnly = true;
            this.txtWarningList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWarningList.Size = new System.Drawing.Size(560, 80);
            this.txtWarningList.TabIndex = 31;
            // 
            // pnlWarning
            // 
            this.pnlWarning.Controls.Add(this.lblWarningListTitle);
            this.pnlWarning.Controls.Add(this.txtWarningList);
            this.pnlWarning.Location = new System.Drawing.Point(0, 0);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(600, 110);
            this.pnlWarning.TabIndex = 32;
            this.pnlWarning.Visible = false;
            // 
            // lblWarningListTitle
            // 
            this.lblWarningListTitle.AutoSize = true;
            this.lblWarningListTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.lblWarningListTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblWarningListTitle.ForeColor = System.Drawing.Color.Red;
            this.lblWarningListTitle.Location = new System.Drawing.Point(10, 10);
            this.lblWarningListTitle.Name = "lblWarningListTitle";
            this.lblWarningListTitle.Size = new System.Drawing.Size(209, 12);
            this.lblWarningListTitle.TabIndex = 32;
            this.lblWarningListTitle.Text = "※上位20件までのエラーを表示しています。";
            this.lblWarningListTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FBSPROP0240_Password
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlWarning);
            this.Controls.Add(this.pnlInput);
            this.Name = "FBSPROP0240_Password";
            this.Size = new System.Drawing.Size(600, 316);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewPassword)).EndInit();
            this.pnlWarning.ResumeLayout(false);
            this.pnlWarning.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        //============================================================
        // デリゲートメソッド
        //============================================================
        #region デリゲートメソッド一覧
        //---------------------------------------------------
        // コントローラ イベント
        //---------------------------------------------------
        private void Control_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hide, but only becoming visible resets the inputs, so
            // every showing starts blank and unagreed. The resets can raise ValueChanged through
            // the handlers below.
            if (this.Visible)
            {
                this.txtNewPassword.Clear();
                this.txtNewPasswordConfirmation.Clear();
                this.chkAgree.Checked = false;
            }
        }

        //-----------------------------------------------
        // テキストボックス イベント
        //-----------------------------------------------
        private void txtNewPassword_TextChanged(object sender, EventArgs e)
        {
            // The sender is replaced by this control, so listeners see the user control rather
            // than the inner text box.
            raise_ValueChanged(this, e);
        }

        //-----------------------------------------------
        // テキストボックス イベント
        //-----------------------------------------------
        private void txtNewPasswordConfirmation_TextChanged(object sender, EventArgs e)
        {
            raise_ValueChanged(this, e);
        }

        //------------------------------------------------------
        // コントローラ イベント
        //------------------------------------------------------
        private void txtNewPasswordConfirmation_OnPasteKeyPressed(object sender, EventArgs e)
        {
            // Nothing is cancelled here; this handler only passes the confirmation field's label
            // with code MEPCP108 to Module1.ahel.
            List<string> Messages = null;

            Messages = new List<string>();
            Messages.Add("確認用のパスワード");
            Module1.ahel(VELRINIXMessageCode.MEPCP108, Messages);
        }

        //-----------------------------------------------
        // チェックボックス イベント
        //-----------------------------------------------
        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also raises ValueChanged, letting the host re-evaluate IsFilled in both
            // directions.
            raise_ValueChanged(this, e);
        }

        #endregion
    }
}
