/*
 * A WinForms user control for one family member's entry: surname and given name, their katakana
 * readings, and a birthday chosen in a date combo box. Callers check the entry with ValidRequired,
 * ValidLength and ValidFormat, then copy it into a CEmployeeFamily with GetEdit. ValidLength trims
 * the text boxes in place, so later checks and GetEdit see the trimmed text. Any edit is re-raised
 * as EditChanged with this control as sender. The remove button asks for confirmation before
 * raising Remove. The zero-based ControlIndex is shown plus one in every message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.Delegate;


namespace VELRINIX
{
    public class FBSPROP0210_FamilyMemberInfo : UserControl
    {
        private BratadexPlaceholderTextBox txtLastName;
        private BratadexPlaceholderTextBox txtFirstName;
        private BratadexPlaceholderTextBox txtLastNameKana;
        private BratadexPlaceholderTextBox txtFirstNameKana;
        private Label lblBirthday;
        private Label lblMyNumberComment;
        private Label lblMyNumber;
        private PictureBox picFullNameKana;
        private Label lblFullNameKanaComment;
        private Label lblFullNameKana;
        private PictureBox picFullName;
        private Label lblFullNameComment;
        private Label lblFullName;
        private PictureBox picLine1;
        private Label lblTitle;
        private FBSPROP0050_ImageButton btnRemove;
        /// <summary>
        /// Birthday selector; its GetDateString result is what GetEdit stores and ValidFormat
        /// parses.
        /// </summary>
        private FBSPROP0070_DateComboBox dcbBirthday;
        private System.ComponentModel.Container components;

        /// <summary>
        ///   <para>値を取得します。</para>
        /// </summary>
        /// <param name="Family">
        ///   <para>家族情報。</para>
        /// </param>
        /// <returns>
        ///   <para>編集を行ったかどうか。</para>
        /// </returns>
        public bool GetEdit(CEmployeeFamily Family)
        {
            // A null record returns false and writes nothing; otherwise all five values are copied
            // and the result is true even if nothing changed.
            if (Family == null) { return false; }

            Family.LastName = this.txtLastName.Text;
            Family.FirstName = this.txtFirstName.Text;
            Family.LastNameKana = this.txtLastNameKana.Text;
            Family.FirstNameKana = this.txtFirstNameKana.Text;
            Family.Birthday = this.dcbBirthday.GetDateString();
            return true;
        }

        /// <summary>
        ///   <para>コントロールの値が必須条件を満たしているかどうかを取得します。</para>
        /// </summary>
        public bool ValidRequired()
        {
            // Only the four name boxes are required; the birthday may be blank. IsNullOrEmpty
            // counts spaces as content, so a blank-looking entry passes here unless ValidLength
            // has already trimmed it.
            if (string.IsNullOrEmpty(this.txtLastName.Text)) { return false; }
            if (string.IsNullOrEmpty(this.txtFirstName.Text)) { return false; }
            if (string.IsNullOrEmpty(this.txtLastNameKana.Text)) { return false; }
            if (string.IsNullOrEmpty(this.txtFirstNameKana.Text)) { return false; }

            return true;
        }

        /// <summary>
        ///   <para>コントロールの値が指定された桁数以内かどうかを取得します。</para>
        /// </summary>
        /// <param name="lstMessageParam">
        ///   <para>メッセージの可変部を置換する文字列のリスト。</para>
        /// </param>
        public VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam)
        {
            // Matches the 50-character limit printed on the form's hint labels; Length counts
            // UTF-16 code units.
            const int MAX_LENGTH = 50;

            // Only the ASCII space is trimmed, so full-width spaces and tabs stay. Writing back to
            // a box whose text changes fires TextChanged and so EditChanged.
            this.txtLastName.Text = this.txtLastName.Text.Trim(' ');
            this.txtFirstName.Text = this.txtFirstName.Text.Trim(' ');
            this.txtLastNameKana.Text = this.txtLastNameKana.Text.Trim(' ');
            this.txtFirstNameKana.Text = this.txtFirstNameKana.Text.Trim(' ');

            // The first field over the limit wins and adds two parameters. For example, with
            // m_nIndex 0 and a 51-character surname, the list gets "家族情報[1]の氏名（姓）" and "50", and
            // MEPCP102 is returned.
            if (this.txtLastName.Text.Length > MAX_LENGTH)
            {
                // Parameters are appended, so the caller supplies the list and decides when to
                // clear it.
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（姓）", this.m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(MAX_LENGTH));

                return VELRINIXMessageCode.MEPCP102;
            }

            if (this.txtFirstName.Text.Length > MAX_LENGTH)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（名）", this.m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(MAX_LENGTH));

                return VELRINIXMessageCode.MEPCP102;
            }

            if (this.txtLastNameKana.Text.Length > MAX_LENGTH)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（姓）", this.m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(MAX_LENGTH));

                return VELRINIXMessageCode.MEPCP102;
            }

            if (this.txtFirstNameKana.Text.Length > MAX_LENGTH)
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（名）", this.m_nIndex + 1));
                lstMessageParam.Add(Convert.ToString(MAX_LENGTH));

                return VELRINIXMessageCode.MEPCP102;
            }

            return VELRINIXMessageCode.VELRINIX_NO_ERROR;
        }

        /// <summary>
        ///   <para>コントロールの値が正しいフォーマットかどうかを取得します。</para>
        /// </summary>
        /// <param name="lstMessageParam">
        ///   <para>メッセージの可変部を置換する文字列のリスト。</para>
        /// </param>
        public VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam)
        {
            string strRegex;
            Regex re;

            // Any comma or double quote anywhere in the name fails; the + does not change which
            // strings match.
            strRegex = "[,\"]+";
            re = new Regex(strRegex);

            if (re.IsMatch(this.txtLastName.Text))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（姓）", this.m_nIndex + 1));
                lstMessageParam.Add(@"""(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;
            }

            strRegex = "[,\"]+";
            re = new Regex(strRegex);

            if (re.IsMatch(this.txtFirstName.Text))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（名）", this.m_nIndex + 1));
                lstMessageParam.Add(@"""(ダブルクォーテーション)と,(カンマ)");
                return VELRINIXMessageCode.MEPCP101;
            }

            // The whole reading must be Katakana-block characters (which include ー and ・),
            // phonetic extensions U+31F0–U+31FF, or voicing marks U+3099–U+309C. Empty text fails
            // because of +, and so do spaces and half-width katakana. These failures add only the
            // field label and return MEPCP105.
            strRegex = @"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$";
            re = new Regex(strRegex);

            if (!re.IsMatch(this.txtLastNameKana.Text))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（姓）", this.m_nIndex + 1));
                return VELRINIXMessageCode.MEPCP105;
            }

            strRegex = @"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$";
            re = new Regex(strRegex);

            if (!re.IsMatch(this.txtFirstNameKana.Text))
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（名）", this.m_nIndex + 1));
                return VELRINIXMessageCode.MEPCP105;
            }

            // Checked before parsing, so an incomplete selection reports the birthday field as
            // MEPCP109.
            if (this.dcbBirthday.SelectionIncomplete())
            {
                lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", this.m_nIndex + 1));

                return VELRINIXMessageCode.MEPCP109;
            }

            string strDate;
            DateTime datBirthday;
            strDate = this.dcbBirthday.GetDateString();

            // An empty date string means no birthday was given, and that is accepted.
            if (!string.IsNullOrEmpty(strDate))
            {
                // TryParse uses the current culture to read the selector's string; text that does
                // not parse is reported as MEPCP109.
                if (!DateTime.TryParse(strDate, out datBirthday))
                {
                    lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", this.m_nIndex + 1));
                    return VELRINIXMessageCode.MEPCP109;
                }
                // A birthday after the current moment is rejected. Today's date parses to
                // midnight, which is earlier than Now, so it passes.
                if (DateTime.Now.CompareTo(datBirthday) < 0)
                {
                    lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", this.m_nIndex + 1));
                    return VELRINIXMessageCode.MEPCP109;
                }
            }

            return VELRINIXMessageCode.VELRINIX_NO_ERROR;
        }

        /// <summary>
        ///   <para>削除が指示された時に発生します。</para>
        /// </summary>
        public event EventHandler Remove;

        /// <summary>
        ///   <para>削除が指示された時を発生させます。</para>
        /// </summary>
        /// <param name="sender">
        ///   <para>イベントを発生させたオブジェクト。</para>
        /// </param>
        /// <param name="e">
        ///   <para>イベントシンクの引数。</para>
        /// </param>
        protected void OnRemove(object sender, System.EventArgs e)
        {
            // Copying to a local means a handler removed between the check and the call cannot
            // cause a null reference.
            var Remove = this.Remove;

            if (Remove != null) { Remove(sender, e); }
        }

        /// <summary>
        ///   <para>内容が変更された時に発生します。</para>
        /// </summary>
        public event EventHandler EditChanged;

        /// <summary>
        ///   <para>内容が変更された時を発生させます。</para>
        /// </summary>
        /// <param name="sender">
        ///   <para>イベントを発生させたオブジェクト。</para>
        /// </param>
        /// <param name="e">
        ///   <para>イベントシンクの引数。</para>
        /// </param>
        protected void OnEditChanged(object sender, System.EventArgs e)
        {
            var EditChanged = this.EditChanged;

            if (EditChanged != null) { EditChanged(sender, e); }
        }

        /// <summary>
        ///   <para>コマンドイベントが発生した時に呼び出されます。</para>
        /// </summary>
        /// <param name="sender">
        ///   <para>イベントを発生させたオブジェクト。</para>
        /// </param>
        /// <param name="e">
        ///   <para>イベントシンクの引数。</para>
        /// </param>
        public void btnRemove_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            List<string> lstMessageParam;
            string strIndex = null;

            lstMessageParam = null;

            // The message shows the one-based number, so index 2 displays "3".
            strIndex = Convert.ToString(this.m_nIndex + 1);

            lstMessageParam = new List<string>();
            lstMessageParam.Add(strIndex);

            var result = ErrHandle.ShowMessageBox(VELRINIXMessageCode.MWPCP118, lstMessageParam);

            // If the user does not confirm, nothing happens; on confirmation this control only
            // raises Remove and leaves the actual removal to the handler.
            if (!result) { return; }

            OnRemove(this, new System.EventArgs());
        }

        /// <summary>
        ///   <para>内容が変更された時に呼び出されます。</para>
        /// </summary>
        /// <param name="sender">
        ///   <para>イベントを発生させたオブジェクト。</para>
        /// </param>
        /// <param name="e">
        ///   <para>イベントシンクの引数。</para>
        /// </param>
        public void Controls_OnChanged(object sender, System.EventArgs e)
        {
            // The sender is replaced with this control so a parent holding several entries can
            // tell which one changed.
            OnEditChanged(this, new System.EventArgs());
        }

        /// <summary>
        ///   <para>インデックス。</para>
        /// </summary>
        public int ControlIndex
        {
            get
            {
                return this.m_nIndex;
            }
            set
            {
                this.m_nIndex = value;
            }
        }
        /// <summary>
        /// Zero-based and 0 by default; setting it does not update Title, so callers set both.
        /// </summary>
        private int m_nIndex;

        /// <summary>
        ///   <para>タイトル。</para>
        /// </summary>
        public string Title
        {
            // Defaults to "家族情報1" from InitializeComponent.
            get
            {
                return this.lblTitle.Text;
            }
            set
            {
                this.lblTitle.Text = value;
            }
        }

        /// <summary>
        ///   <para>氏名（姓）。</para>
        /// </summary>
        public string LastName
        {
            get
            {
                // Returns the raw box text, which has untrimmed spaces until ValidLength has run;
                // the other name getters work the same way.
                return this.txtLastName.Text;
            }
        }

        /// <summary>
        ///   <para>氏名（名）。</para>
        /// </summary>
        public string FirstName
        {
            get
            {
                return this.txtFirstName.Text;
            }
        }

        /// <summary>
        ///   <para>氏名カナ（姓）。</para>
        /// </summary>
        public string LastNameKana
        {
            get
            {
                return this.txtLastNameKana.Text;
            }
        }

        /// <summary>
        ///   <para>氏名カナ（名）。</para>
        /// </summary>
        public string FirstNameKana
        {
            get
            {
                return this.txtFirstNameKana.Text;
            }
        }

        /// <summary>
        ///   <para>生年月日。</para>
        /// </summary>
        public string Birthday
        {
            get
            {
                // May be empty when no date is chosen; the format is whatever the selector
                // produces.
                return this.dcbBirthday.GetDateString();
            }
        }

        /// <summary>
        /// UserPaint and ResizeRedraw make the control repaint itself on resize, and
        /// SupportsTransparentBackColor lets it take a transparent BackColor.
        /// </summary>
        public FBSPROP0210_FamilyMemberInfo()
            : base()
        {
            bool blnSucceeded = false;
            try
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.SetStyle(ControlStyles.UserPaint,                    true);
                this.SetStyle(ControlStyles.ResizeRedraw,                 true);

                this.InitializeComponent();

                // Handlers are attached only after InitializeComponent, because the child controls
                // are created there.
                this.btnRemove.Command     += new ButtonCommandHandler(this.btnRemove_OnCommand);
                this.txtLastName.TextChanged     += new System.EventHandler(this.                  Controls_OnChanged);
                this.txtFirstName.TextChanged    += new System.EventHandler(this.                  Controls_OnChanged);
                this.txtLastNameKana.TextChanged += new System.EventHandler(this.                  Controls_OnChanged);
                this.txtFirstNameKana.TextChanged += new System.EventHandler(this.                 Controls_OnChanged);
                this.dcbBirthday.SelectionChanged      += new System.EventHandler(this.                  Controls_OnChanged);
                blnSucceeded = true;
            }
            finally
            {
                // If setup throws, the partly built control is disposed before the exception
                // propagates.
                if (!blnSucceeded) { base.Dispose(true); }
            }
        }

        /// <summary>
        /// Designer layout for a 770×160 panel. The tab order runs title, surname, given name, the
        /// readings, then birthday and the remove button. The personal-number row is only labels,
        /// with a note to enter it from the edit screen, so this control holds no such value.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0210_FamilyMemberInfo));
            this.txtLastName = new BratadexPlaceholderTextBox();
            this.txtFirstName = new BratadexPlaceholderTextBox();
            this.txtLastNameKana = new BratadexPlaceholderTextBox();
            this.txtFirstNameKana = new BratadexPlaceholderTextBox();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.lblMyNumberComment = new System.Windows.Forms.Label();
            this.lblMyNumber = new System.Windows.Forms.Label();
            this.picFullNameKana = new System.Windows.Forms.PictureBox();
            this.lblFullNameKanaComment = new System.Windows.Forms.Label();
            this.lblFullNameKana = new System.Windows.Forms.Label();
            this.picFullName = new System.Windows.Forms.PictureBox();
            this.lblFullNameComment = new System.Windows.Forms.Label();
            this.lblFullName = new System.Windows.Forms.Label();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnRemove = new VELRINIX.FBSPROP0050_ImageButton();
            this.dcbBirthday = new VELRINIX.FBSPROP0070_DateComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthday.Location = new System.Drawing.Point(43, 139);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(53, 12);
            this.lblBirthday.TabIndex = 11;
            this.lblBirthday.Text = "生年月日";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumberComment
            // 
            this.lblMyNumberComment.AutoSize = true;
            this.lblMyNumberComment.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMyNumberComment.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblMyNumberComment.Location = new System.Drawing.Point(173, 112);
            this.lblMyNumberComment.Name = "lblMyNumberComment";
            this.lblMyNumberComment.Size = new System.Drawing.Size(154, 12);
            this.lblMyNumberComment.TabIndex = 10;
            this.lblMyNumberComment.Text = "編集画面から入力してください。";
            this.lblMyNumberComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumber
            // 
            this.lblMyNumber.AutoSize = true;
            this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumber.Location = new System.Drawing.Point(43, 111);
            this.lblMyNumber.Name = "lblMyNumber";
            this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
            this.lblMyNumber.TabIndex = 9;
            this.lblMyNumber.Text = "個人番号";
            this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picFullNameKana
            // 
            this.picFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.picFullNameKana.Image = ((System.Drawing.Image)(resources.GetObject("picFullNameKana.Image")));
            this.picFullNameKana.Location = new System.Drawing.Point(98, 82);
            this.picFullNameKana.Name = "picFullNameKana";
            this.picFullNameKana.Size = new System.Drawing.Size(31, 16);
            this.picFullNameKana.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFullNameKana.TabIndex = 178;
            this.picFullNameKana.TabStop = false;
            // 
            // lblFullNameKanaComment
            // 
            this.lblFullNameKanaComment.AutoSize = true;
            this.lblFullNameKanaComment.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKanaComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullNameKanaComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblFullNameKanaComment.Location = new System.Drawing.Point(476, 85);
            this.lblFullNameKanaComment.Name = "lblFullNameKanaComment";
            this.lblFullNameKanaComment.Size = new System.Drawing.Size(61, 11);
            this.lblFullNameKanaComment.TabIndex = 8;
            this.lblFullNameKanaComment.Text = "50文字以内";
            this.lblFullNameKanaComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFirstNameKana
            // 
            this.txtFirstNameKana.Location = new System.Drawing.Point(333, 81);
            this.txtFirstNameKana.Name = "txtFirstNameKana";
            this.txtFirstNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtFirstNameKana.TabIndex = 7;
            this.txtFirstNameKana.WatermarkText = "メイ";
            // 
            // txtLastNameKana
            // 
            this.txtLastNameKana.Location = new System.Drawing.Point(173, 81);
            this.txtLastNameKana.Name = "txtLastNameKana";
            this.txtLastNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtLastNameKana.TabIndex = 6;
            this.txtLastNameKana.WatermarkText = "セイ";
            // 
            // lblFullNameKana
            // 
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKana.Location = new System.Drawing.Point(43, 84);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 5;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picFullName
            // 
            this.picFullName.BackColor = System.Drawing.Color.Transparent;
            this.picFullName.Image = ((System.Drawing.Image)(resources.GetObject("picFullName.Image")));
            this.picFullName.Location = new System.Drawing.Point(83, 51);
            this.picFullName.Name = "picFullName";
            this.picFullName.Size = new System.Drawing.Size(31, 16);
            this.picFullName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFullName.TabIndex = 173;
            this.picFullName.TabStop = false;
            // 
            // lblFullNameComment
            // 
            this.lblFullNameComment.AutoSize = true;
            this.lblFullNameComment.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullNameComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblFullNameComment.Location = new System.Drawing.Point(476, 54);
            this.lblFullNameComment.Name = "lblFullNameComment";
            this.lblFullNameComment.Size = new System.Drawing.Size(61, 11);
            this.lblFullNameComment.TabIndex = 4;
            this.lblFullNameComment.Text = "50文字以内";
            this.lblFullNameComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(333, 50);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(140, 19);
            this.txtFirstName.TabIndex = 3;
            this.txtFirstName.WatermarkText = "名";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(173, 50);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(140, 19);
            this.txtLastName.TabIndex = 2;
            this.txtLastName.WatermarkText = "姓";
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = System.Drawing.Color.Transparent;
            this.lblFullName.Location = new System.Drawing.Point(43, 53);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 1;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLine1
            // 
            this.picLine1.BackColor = System.Drawing.Color.Transparent;
            this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new System.Drawing.Point(36, 38);
            this.picLine1.Margin = new System.Windows.Forms.Padding(0);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(730, 2);
            this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 168;
            this.picLine1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(36, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(64, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "家族情報1";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRemove.ImageHover")));
            this.btnRemove.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnRemove.ImageNormal")));
            this.btnRemove.Location = new System.Drawing.Point(742, 10);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(24, 24);
            this.btnRemove.TabIndex = 13;
            // 
            // dcbBirthday
            // 
            this.dcbBirthday.BackColor = System.Drawing.Color.Transparent;
            this.dcbBirthday.Location = new System.Drawing.Point(173, 135);
            this.dcbBirthday.Name = "dcbBirthday";
            this.dcbBirthday.Size = new System.Drawing.Size(238, 21);
            this.dcbBirthday.TabIndex = 12;
            // 
            // FBSPROP0210_FamilyMemberInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dcbBirthday);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblMyNumberComment);
            this.Controls.Add(this.lblMyNumber);
            this.Controls.Add(this.picFullNameKana);
            this.Controls.Add(this.lblFullNameKanaComment);
            this.Controls.Add(this.txtFirstNameKana);
            this.Controls.Add(this.txtLastNameKana);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.picFullName);
            this.Controls.Add(this.lblFullNameComment);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.lblTitle);
            this.Name = "FBSPROP0210_FamilyMemberInfo";
            this.Size = new System.Drawing.Size(770, 160);
            ((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// On .NET Framework this attribute lets Dispose handle corrupted-state exceptions that
        /// would otherwise bypass its handlers.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null) { this.components.Dispose(); }
                }
                finally
                {
                    // Placed in finally so the base control is still released even if disposing
                    // the container throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path releases only the base control's own resources and does not
                // touch managed children.
                base.Dispose(false);
            }
        }
    }
}
