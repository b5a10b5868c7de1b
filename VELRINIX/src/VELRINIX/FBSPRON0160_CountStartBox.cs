/*
 * Lets the user choose how a count start date is set. Two radio buttons pick between the first
 * option and a date entered in an embedded date combo box. Initialize fills the radio captions and
 * the red caution labels for a folder or a file item. It then calls one of two layout routines,
 * which show the matching controls, restack them, shrink the control's Height to fit and raise
 * Layout so the host can reposition it. Changing the radio choice or the date raises ValueChanged,
 * and the host reads the result through CountStartDateSet (0 or 1) and CountStartDate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Bratadex;
using Afx.AutoDel;
using Bratadex.Data;
using Bratadex.Message;

namespace VELRINIX
{
    /// <summary>
    /// カウント開始日設定入力 の使用者コントロールです。
    /// </summary>
	public class FBSPRON0160_CountStartBox : UserControl
	{
        /// <summary>
        /// フォルダ タイプ 保存日 設定1 デフォルト文字列
        /// </summary>
        private static readonly string CONST_STR_FOLDER_SETTING1_DEFAULT = "個々のファイルの保存日にする";

        /// <summary>
        /// フォルダ タイプ 保存日 設定2 デフォルト文字列
        /// </summary>
        private static readonly string CONST_STR_FOLDER_SETTING2_DEFAULT = "一律で設定する";

        /// <summary>
        /// フォルダ タイプ 保存日 注意事項1 表示用デフォルト文字列
        /// </summary>
        private static readonly string CONST_STR_FOLDER_COMMENT1_DEFAULT =
            "※「個々のファイルの保存日にする」を選択した場合、ファイルの保存日は、同名ファイルのバックアップ、\r\n" +
            "　 コピーの上書き保存、MS Office onlineの編集、写真加工の上書き保存を実行した際に\r\n" +
            "　 更新されますので、ご注意ください。\r\n" +
            "※設定されたフォルダ内の全ファイルとサブフォルダ内の全ファイルが対象となります。\r\n" +
            "　 （設定されたフォルダとサブフォルダ自体は削除されません。）";

        /// <summary>
        /// フォルダ タイプ 保存日 注意事項2 表示用デフォルト文字列
        /// </summary>
        private static readonly string CONST_STR_FOLDER_COMMENT2_DEFAULT =
            "※「一律で設定する」を選択した場合、設定されたフォルダならびにその配下の全フォルダ、全ファイルも\r\n" +
            "　 削除されます。";

        /// <summary>
        /// ファイル タイプ 保存日 設定1 デフォルト文字列
        /// </summary>
        private static readonly string CONST_STR_FILES_SETTING1_DEFAULT = "ファイルの保存日（最終保存日）にする";

        /// <summary>
        /// ファイル タイプ 保存日 設定2 デフォルト文字列
        /// </summary>
        private static readonly string CONST_STR_FILES_SETTING2_DEFAULT = "ファイルの保存日以外を設定する";

        /// <summary>
        /// ファイル タイプ 保存日 注意事項1 表示用デフォルト文字列
        /// </summary>
        private static readonly string CONST_STR_FILES_COMMENT1_DEFAULT =
            "※「ファイルの保存日（最終保存日）にする」を選択した場合、ファイルの保存日は、同名ファイルの\r\n" +
            "　 上書き保存、コピーの上書き保存、MS Office onlineの編集、写真加工の上書き保存を\r\n" +
            "　 実行した際に更新されますので、ご注意ください。\r\n" +
            "※「ファイルの保存日以外を設定する」を選択した場合、上記の上書き保存等を実施しても\r\n" +
            "　 カウント開始日が変更されませんので、ご注意ください。\r\n";

        /// <summary>
        /// ファイル タイプ 保存日 注意事項2 表示用デフォルト文字列
        /// </summary>
        private static readonly string CONST_STR_FILES_COMMENT2_DEFAULT = "";
    
        /// <summary>
        /// The two options exclude each other because they share this container. Only rdoSetting1's
        /// CheckedChanged is subscribed, and it fires whichever option is clicked.
        /// </summary>
        private RadioButton rdoSetting1;
        private RadioButton rdoSetting2;
        /// <summary>
        /// Date input shown only with the second option; its text is what CountStartDate reads and
        /// writes.
        /// </summary>
        private FBSPRON0160_DateComboBox dcbCountStart;
        /// <summary>
        /// Caution text for the first option; lblAttention2 holds the second option's text and is
        /// hidden when that text is empty.
        /// </summary>
        private Label lblAttention1;
        private Label lblAttention2;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 項目の種類に応じて表示内容を初期化します。
        /// </summary>
        public void Initialize(ItemType eItemType)
        {
            // Any other item type leaves the captions and layout untouched and returns early.
            switch (eItemType)
            {
                case ItemType.Folder:
                    rdoSetting1.Text = CONST_STR_FOLDER_SETTING1_DEFAULT;
                    rdoSetting2.Text = CONST_STR_FOLDER_SETTING2_DEFAULT;
                    lblAttention1.Text = CONST_STR_FOLDER_COMMENT1_DEFAULT;
                    lblAttention2.Text = CONST_STR_FOLDER_COMMENT2_DEFAULT;
                    break;
                case ItemType.Files:
                    rdoSetting1.Text = CONST_STR_FILES_SETTING1_DEFAULT;
                    rdoSetting2.Text = CONST_STR_FILES_SETTING2_DEFAULT;
                    lblAttention1.Text =CONST_STR_FILES_COMMENT1_DEFAULT;
                    lblAttention2.Text = CONST_STR_FILES_COMMENT2_DEFAULT;
                    break;
                default: return;
            }

            // Applies the layout for whichever option is already checked, so calling Initialize
            // after CountStartDateSet keeps the two in step; the designer checks rdoSetting1 by
            // default.
            if (rdoSetting1.Checked == true)
            {
                Layout1();
            }
            else
            {
                Layout2();
            }
        }

        private void Layout1()
        {
            // The first option needs no date, so only the first caution label is shown, placed
            // just below the radio row.
            dcbCountStart.Visible = false;
            lblAttention1.Visible = true;
            lblAttention2.Visible = false;

            // The radio buttons size themselves to their text, so the second is moved to keep a
            // 20-pixel gap after the first one's new width.
            rdoSetting2.Left = rdoSetting1.Right + 20;

            lblAttention1.Top = rdoSetting1.Bottom + 10;

            // Height shrinks to the visible content: with rdoSetting1 16 high at top 0, the label
            // lands at 26; being 61 high it ends at 87, giving a Height of 90.
            Height = lblAttention1.Bottom + 3;

            // Raised after Height changes so the host can reposition the controls around this one.
            raise_Layout(this, new EventArgs());
        }

        private void Layout2()
        {
            dcbCountStart.Visible = true;
            lblAttention1.Visible = false;
            // For files the second caution text is empty, so the label stays hidden and takes no
            // space.
            lblAttention2.Visible = (lblAttention2.Text.Length > 0);

            rdoSetting2.Left = rdoSetting1.Right + 20;

            // With the designer's date box at top 26 and 21 high, the label goes to 63.
            lblAttention2.Top = dcbCountStart.Bottom + 16;

            // Example: the 24-high label ends at 87 for a Height of 90; when it is hidden, Height
            // becomes 47 + 3 = 50.
            if (lblAttention2.Visible == true)
                Height = lblAttention2.Bottom+3;
            else
                Height = dcbCountStart.Bottom + 3;

            raise_Layout(this, new EventArgs());
        }

        /// <summary>
        /// 値が更新となることを示します。
        /// </summary>
        public event EventHandler ValueChanged;

        #region protected void raise_ValueChanged(object value0, System.EventArgs value1)

        /// <summary>
        /// ValueChanged イベントを発生させます。
        /// </summary>
        /// <param name="value0">イベント ソース。</param>
        /// <param name="value1">イベント データ。</param>
        protected void raise_ValueChanged(object value0, System.EventArgs value1)
        {
            // Copies the delegate before the null check so a handler removed between the check and
            // the call cannot leave a null to invoke.
            EventHandler wkwv = null;

            wkwv = ValueChanged;
            if (wkwv != null)
            {
                wkwv(value0, value1);
            }
        }

        #endregion

        /// <summary>
        /// サイズが変更となることを示します。
        /// </summary>
        public event EventHandler Layout;

        #region protected void raise_Layout(object value0, System.EventArgs value1)

        /// <summary>
        /// Layout イベントを発生させます。
        /// </summary>
        /// <param name="value0">イベント ソース。</param>
        /// <param name="value1">イベント データ。</param>
        protected void raise_Layout(object value0, System.EventArgs value1)
        {
            // Same copy-then-check pattern as raise_ValueChanged.
            EventHandler wkww = null;

            wkww = Layout;
            if (wkww != null)
            {
                wkww(value0, value1);
            }
        }

        #endregion

        /// <summary>
        /// メッセージを表示することを示します。
        /// </summary>
        public event VELRINIXMessageHandler VELRINIXMessage;

        #region protected void raise_VELRINIXMessage(object value0, Bratadex.Message.CFBSMessageEventArgs value1)

        /// <summary>
        /// VELRINIXMessage イベントを発生させます。
        /// </summary>
        /// <param name="value0">イベント ソース。</param>
        /// <param name="value1">イベント データ。</param>
        protected void raise_VELRINIXMessage(object value0, CFBSMessageEventArgs value1)
        {
            VELRINIXMessageHandler wkwx = null;

            wkwx = VELRINIXMessage;
            if (wkwx != null)
            {
                wkwx(value0, value1);
            }
        }

        #endregion

        /// <summary>
        /// Checking rdoSetting2 unchecks rdoSetting1, so this one handler covers both options: it
        /// lays out for the new choice and then notifies the host.
        /// </summary>
        private void rdoSetting1_OnCheckedChanged(object sender, EventArgs e)
        {
            if (rdoSetting1.Checked == true)
            {
                Layout1();
            }
            else
            {
                Layout2();
            }

            raise_ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// Any change in the date combo counts as a value change of this control.
        /// </summary>
        private void dcbCountStart_OnSelectionChanged(object sender, EventArgs e)
        {
            raise_ValueChanged(this, new EventArgs());
        }

        private string m_strCapacity;

        /// <summary>
        /// カウント開始日の設定方法を取得または設定します。
        /// </summary>
        public int CountStartDateSet
        {
            // Returns 0 when the first option is checked and 1 otherwise.
            get
            {
                int num;
                if (rdoSetting1.Checked == true)
                    num = 0;
                else
                    num = 1;
                return num;
            }
            set
            {
                // Any non-zero value selects the second option, so setting 5 reads back as 1.
                rdoSetting1.Checked = (value == 0);
                rdoSetting2.Checked = (value != 0);
            }
        }

        public string CountStartDate
        {
            get 
            {
                // Returns whatever the date combo reports, even while the second option is not
                // selected.
                string strValue = dcbCountStart.GetDateString();
                return strValue;
            } 
            set 
            {
                dcbCountStart.SetDateString(value);
            }
        }

        /// <summary>
        /// FBSPRON0160_CountStartBox クラスのインスタンスを初期化します。
        /// </summary>
		public FBSPRON0160_CountStartBox()
		{
            try
            {
                // Lets the transparent BackColor set in InitializeComponent take effect.
                SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
                SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
				InitializeComponent();

                // 日付設定
                // 本日から「-1年を開始年、+1年を最終年」
                DateTime dtFirstDate;
                DateTime dtLastDate;
                // The combo's range runs from one year before today to one year after; note the
                // later date is passed first.
                DateTime dtNowDate = DateTime.Today;
                dtFirstDate = dtNowDate.AddYears(-1);
                dtLastDate = dtNowDate.AddYears(+1);
                dcbCountStart.Initialize(dtLastDate, dtFirstDate);


                //イベント登録
                rdoSetting1.CheckedChanged += new EventHandler(rdoSetting1_OnCheckedChanged);
                // Subscribed last, after the designer has checked rdoSetting1 and the date range
                // is set, so construction itself raises no ValueChanged.
                dcbCountStart.SelectionChanged += new EventHandler(dcbCountStart_OnSelectionChanged);
            }
            catch
			{
                // If construction fails, the base is disposed before the exception is rethrown.
                base.Dispose(true);
                throw;
			}
		}

        #region protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)

        /// <summary>
        /// <para>
        /// Component が使用しているリソースをすべて破棄、またはアプリケーション定義のタスクと関連付けられたアンマネージ  リソースを解放します。
        /// </para>
        /// <para>
        /// リソースの破棄に成功した場合は、メソッド内から基本クラスの Dispose メソッドを呼び出してください。
        /// </para>
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースとアンマネージ リソースの両方を解放する場合は true、マネージ リソースだけを解放する場合は false を指定します。
        /// </param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Base cleanup runs in finally so it happens even when releasing components
                    // throws.
                    this.ReleaseResources();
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

        #endregion

        #region private void ReleaseResources()

        /// <summary>
        /// インスタンスが所有中のリソースを解放します。
        /// </summary>
        private void ReleaseResources()
        {
            // Disposes the components container only when one exists.
            if (this.components != null)
            {
                System.IDisposable idisposable = this.components;
                if (idisposable != null)
                {
                    idisposable.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// デザイン サーフェイスでのサポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
            this.rdoSetting1 = new System.Windows.Forms.RadioButton();
            this.rdoSetting2 = new System.Windows.Forms.RadioButton();
            this.dcbCountStart = new VELRINIX.FBSPRON0160_DateComboBox();
            this.lblAttention1 = new System.Windows.Forms.Label();
            this.lblAttention2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rdoSetting1
            // 
            this.rdoSetting1.AutoSize = true;
            this.rdoSetting1.Checked = true;
            this.rdoSetting1.Location = new System.Drawing.Point(0, 0);
            this.rdoSetting1.Name = "rdoSetting1";
            this.rdoSetting1.Size = new System.Drawing.Size(59, 16);
            this.rdoSetting1.TabIndex = 11;
            this.rdoSetting1.TabStop = true;
            this.rdoSetting1.Text = "保存日";
            this.rdoSetting1.UseVisualStyleBackColor = true;
            // 
            // rdoSetting2
            // 
            this.rdoSetting2.AutoSize = true;
            this.rdoSetting2.Location = new System.Drawing.Point(80, 0);
            this.rdoSetting2.Name = "rdoSetting2";
            this.rdoSetting2.Size = new System.Drawing.Size(83, 16);
            this.rdoSetting2.TabIndex = 12;
            this.rdoSetting2.Text = "保存日以外";
            this.rdoSetting2.UseVisualStyleBackColor = true;
            // 
            // dcbCountStart
            // 
            this.dcbCountStart.BackColor = System.Drawing.Color.Transparent;
            this.dcbCountStart.Location = new System.Drawing.Point(0, 26);
            this.dcbCountStart.Name = "dcbCountStart";
            this.dcbCountStart.Size = new System.Drawing.Size(265, 21);
            this.dcbCountStart.TabIndex = 13;
            // 
            // lblAttention1
            // 
            this.lblAttention1.BackColor = System.Drawing.Color.White;
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(0, 63);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.Size = new System.Drawing.Size(480, 61);
            this.lblAttention1.TabIndex = 14;
            this.lblAttention1.Text = "保存日コメント";
            // 
            // lblAttention2
            // 
            this.lblAttention2.BackColor = System.Drawing.Color.White;
            this.lblAttention2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention2.Location = new System.Drawing.Point(0, 126);
            this.lblAttention2.Name = "lblAttention2";
            this.lblAttention2.Size = new System.Drawing.Size(480, 24);
            this.lblAttention2.TabIndex = 15;
            this.lblAttention2.Text = "保存日以外コメント";
            // 
            // FBSPRON0160_CountStartBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblAttention2);
            this.Controls.Add(this.lblAttention1);
            this.Controls.Add(this.dcbCountStart);
            this.Controls.Add(this.rdoSetting2);
            this.Controls.Add(this.rdoSetting1);
            this.Name = "FBSPRON0160_CountStartBox";
            this.Size = new System.Drawing.Size(480, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
