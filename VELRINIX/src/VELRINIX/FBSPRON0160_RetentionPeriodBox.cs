/*
 * Lets the user pick a retention period either in years (1 to 8 from a drop-down list) or in days
 * (typed, 1 to 3000), and shows the resulting automatic deletion date below the inputs. Radio or
 * list changes, the Enter key, and leaving the day box each recompute that date in
 * SetAutoDeleteDate. That method sets the date label and resizes the control through Layout1,
 * which raises Layout; ValueChanged follows. The count start date arrives as a string through
 * CountStart, and callers read and write the chosen unit and number through the Get/Set pairs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Message;

namespace VELRINIX {

	/// <summary>
	///		[説明] 保存期限取得ツールボックス
	/// </summary>
	public class FBSPRON0160_RetentionPeriodBox : UserControl {

		private RadioButton rdoSetting1;
		private RadioButton rdoSetting2;
		private ComboBox cmbRetentionPeriodYear;
		private Label lblRetentionPeriodYear;
		private TextBox txtRetentionPeriodDay;
		private Label lblRetentionPeriodDay;
		private Label lblRetentionPeriodDate;
		private Label lblSupplement1;
		/// <summary>テキストボックスに変更があったら発生</summary>
		public event EventHandler TextChanged;
		/// <summary>詳細設定に値の変更があったら発生</summary>
		public event EventHandler ValueChanged;
		/// <summary>サイズ変更</summary>
		public event EventHandler Layout;
		/// <summary>VELRINIXMessageイベントをセットする</summary>
		public event VELRINIXMessageHandler VELRINIXMessage;
		/// <summary>データ削除カウント開始日</summary>
		private string m_strCountStart ;
		/// <summary>コンポーネント</summary>
		private System.ComponentModel.IContainer components;
		/// <summary>テキストボックス変更</summary>
		private void Controls_OnTextChanged(object sender, EventArgs e) {
			// Typing only relays TextChanged; the date is not recomputed until Enter is pressed or
			// the box is left.
			raise_TextChanged(this, new EventArgs());
		}
		/// <summary>詳細設定の変更</summary>
		private void Controls_OnChanged(object sender, EventArgs e) {
			// Switching radio buttons fires CheckedChanged on both. The one being unchecked
			// returns here, so the date is recomputed and ValueChanged raised once per switch.
			if ((null != sender) && (typeof(RadioButton) == sender.GetType())) {
				RadioButton rdoButton = sender as RadioButton;
				if (rdoButton.Checked == false) {
					return;
				}
			}
			SetAutoDeleteDate();
			raise_ValueChanged(this, new EventArgs());
		}
		///<summary>エンターキー処理</summary>
		private void Controls_OnKeyDown(object sender, KeyEventArgs e) {
			// Enter commits the day text the same way leaving the box does.
			if (Keys.Return == e.KeyCode) {
				SetAutoDeleteDate();
				raise_ValueChanged(this, new EventArgs());
			}
		}
		/// <summary>保存期限(年後)の取得</summary>
		public string RetentionPeriodYear {
			get {
				// Returns the item text, which is "-" when no year count is chosen, not a number.
				string ret = (string)cmbRetentionPeriodYear.SelectedItem;
				return ret;
			}
		}
		/// <summary>保存期限(日後)の取得</summary>
		public string RetentionPeriodDay {
			get {
				string ret = txtRetentionPeriodDay.Text;
				return ret;
			}
		}
		/// <summary>データ削除カウント開始日の設定</summary>
		public string CountStart {
			set {
				// Setting the start date immediately recomputes the date and the layout. Null or
				// unparsable text means no date is shown.
				m_strCountStart = value;
				SetAutoDeleteDate() ;
			}
		}
		/// <summary>コンストラクター</summary>
		public FBSPRON0160_RetentionPeriodBox() {
			// Same guard as the grid base: if setup throws, the control is disposed before the
			// exception leaves.
			bool bCreate = false;
			try {
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.ResizeRedraw, true);
				InitializeComponent();

				// データ削除カウント開始日
				m_strCountStart = null;
				// コンボボックス
				cmbRetentionPeriodYear.Items.Add("-");
				// Items are "-" followed by "1" to "8", so an item's index equals its number of
				// years, which SetAutoDeleteDate relies on.
				for (int i = 1; 8 >= i; i++) {
					string strText = string.Format("{0}", i);
					cmbRetentionPeriodYear.Items.Add(strText);
				}
				// Selected before the handlers below are attached, so this does not raise
				// ValueChanged.
				cmbRetentionPeriodYear.SelectedIndex = 0;
				// イベントハンドラ セット
				rdoSetting1.CheckedChanged += new EventHandler(Controls_OnChanged);
				rdoSetting2.CheckedChanged += new EventHandler(Controls_OnChanged);
				cmbRetentionPeriodYear.SelectedIndexChanged += new EventHandler(Controls_OnChanged);
				txtRetentionPeriodDay.TextChanged += new EventHandler(Controls_OnTextChanged);
				txtRetentionPeriodDay.Leave += new EventHandler(Controls_OnChanged);
				txtRetentionPeriodDay.KeyDown += new KeyEventHandler(Controls_OnKeyDown);

				bCreate = true;
			} finally {
				if (false == bCreate) {
					base.Dispose(true);
				}
			}
		}
		/// <summary>Layout イベント発生</summary>
		/// <param name="value0"></param>
		/// <param name="value1"></param>
		protected void raise_Layout(object value0, EventArgs value1) {
			if (null != Layout) {
				Layout(value0, value1);
			}
		}
		/// <summary>OnValueChanged() イベント発生</summary>
		/// <param name="value0"></param>
		/// <param name="value1"></param>
		protected void raise_ValueChanged(object value0, EventArgs value1) {
			if (null != ValueChanged) {
				ValueChanged(value0, value1);
			}
		}
		/// <summary>OnTextChanged() イベント発生</summary>
		/// <param name="value0"></param>
		/// <param name="value1"></param>
		protected void raise_TextChanged(object value0, EventArgs value1) {
			if (null != TextChanged) {
				TextChanged(value0, value1);
			}
		}
		/// <summary>VELRINIXMessage を発生</summary>
		/// <param name="value0"></param>
		/// <param name="value1"></param>
		protected void raise_VELRINIXMessage(object value0, CFBSMessageEventArgs value1) {
			if (null != VELRINIXMessage) {
				VELRINIXMessage(value0, value1);
			}
		}
		/// <summary>Dispose</summary>
		/// <param name="bDisposing"></param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool bDisposing) {
			// Base disposal sits in finally so it runs even when disposing components throws.
			if (bDisposing) {
				try {
					if (null != components) {
						components.Dispose();
					}
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
		/// <summary>初期処理</summary>
		public void Initialize() {
			// Replaces the designer's placeholder date text with the real result for the current
			// inputs and sizes the control to match.
			SetAutoDeleteDate();
		}

		/// <summary>自動削除予定日の表示に合わせて高さを調整する</summary>
		public void Layout1() {
			// Height follows the lowest visible label. At designer positions, the date label (top
			// 78, height 12) gives 90+5=95; without it, the note label ending at 66 gives 71.
			if ( lblRetentionPeriodDate.Text.Length > 0 ) {
				lblRetentionPeriodDate.Visible = true;
				Height = lblRetentionPeriodDate.Bottom + 5;
			} else {
				lblRetentionPeriodDate.Visible = false;
				Height = lblSupplement1.Bottom + 5;
			}
			raise_Layout(this, new EventArgs());
		}

		/// <summary>データ削除単位を取得する</summary>
		public int GetRetentionPeriodUnit() {
			int nRet;
			if (rdoSetting1.Checked == true) {
				nRet = 0;
			} else {
				// Returns 0 for years, 1 for days and -1 when neither radio button is checked.
				nRet = (rdoSetting2.Checked == true) ? 1 : -1;
			}
			return nRet;
		}
		/// <summary>データ削除単位をセットする</summary>
		/// <param name="nValue"></param>
		public void SetRetentionPeriodUnit(int nValue) {
			// Any value other than 0 or 1 unchecks both. Changing Checked raises CheckedChanged,
			// so this also recomputes the date and raises ValueChanged.
			rdoSetting1.Checked = (0 == nValue) ? true : false;
			rdoSetting2.Checked = (1 == nValue) ? true : false;
		}

		/// <summary>データ削除単位の数を取得する</summary>
		public int GetRetentionPeriod() {
			string strValue = null;
			if (rdoSetting1.Checked == true) {
				strValue = (string)cmbRetentionPeriodYear.SelectedItem;
			} else if (rdoSetting2.Checked == true) {
				// Only spaces are trimmed. Unparsable text and the "-" item both give 0, and the 1
				// to 3000 range is not checked here.
				strValue = txtRetentionPeriodDay.Text.Trim(new char[] { ' ' });
			} else {
				strValue = "";
			}
			int nValue;
			return (int.TryParse(strValue, out nValue)) ? nValue : 0;
		}
		/// <summary>データ削除単位の数をセットする</summary>
		/// <param name="nValue"></param>
		public void SetRetentionPeriod(int nValue) {
			// Depends on the current unit, so call SetRetentionPeriodUnit first; with neither unit
			// checked the value is dropped.
			if (rdoSetting1.Checked == true) {
				// Only "1" to "8" match an item; another value leaves the selection as it is (as
				// .NET's ComboBox does; Mono's would clear it).
				int nIndex = cmbRetentionPeriodYear.Items.IndexOf(Convert.ToString(nValue));
				if (0 <= nIndex) cmbRetentionPeriodYear.SelectedIndex = nIndex;
			} else if (rdoSetting2.Checked == true) {
				// Setting the text only raises TextChanged, so the shown date is not recomputed
				// here. The year path does recompute through SelectedIndexChanged.
				txtRetentionPeriodDay.Text = Convert.ToString(nValue);
			}
		}

		/// <summary>自動削除予定日を表示する</summary>
		private void SetAutoDeleteDate() {
			DateTime dtAutoDelete = DateTime.MinValue;
			DateTime dtStart;
			// Nothing is shown unless the start string parses; dtAutoDelete stays MinValue as the
			// "no date" marker.
			if (DateTime.TryParse(m_strCountStart, out dtStart)) {
				if (rdoSetting1.Checked == true) {
					// The index is the year count, and index 0 ("-") gives no date. Index 3 means
					// start plus 3 years plus 1 day; a start on 29 February moves to 28 February
					// in a non-leap target year before the extra day.
					int nRetentionPeriodYear = cmbRetentionPeriodYear.SelectedIndex;
					if (0 < nRetentionPeriodYear) {
						DateTime dtWk = dtStart.AddYears(nRetentionPeriodYear);
						dtAutoDelete = dtWk.AddDays(1);
					}
				} else if (rdoSetting2.Checked == true) {
					int nRetentionPeriodDay;
					// Days must parse and lie in 1 to 3000; the box accepts four digits, so 3001
					// to 9999 show no date. 30 days gives start plus 31 days.
					if ((int.TryParse(txtRetentionPeriodDay.Text, out nRetentionPeriodDay)) &&
							(1 <= nRetentionPeriodDay) && (nRetentionPeriodDay <= 3000)) {
						DateTime dtWk = dtStart.AddDays(nRetentionPeriodDay);
						dtAutoDelete = dtWk.AddDays(1);
					}
				}
			}
			if (dtAutoDelete != DateTime.MinValue) {
				// The year is padded to four digits, and the month and day to two.
				lblRetentionPeriodDate.Text = string.Format("※{0:D4}年{1:D2}月{2:D2}日に削除されます。", dtAutoDelete.Year, dtAutoDelete.Month, dtAutoDelete.Day);
			} else {
				lblRetentionPeriodDate.Text = "";
			}
			// Always re-lays out, so the height and the Layout event follow every recompute,
			// including an empty result.
			Layout1();
		}

		/// <summary>コンポーネントの初期化</summary>
		private void InitializeComponent() {
			this.rdoSetting1 = new RadioButton();
			this.rdoSetting2 = new RadioButton();
			this.cmbRetentionPeriodYear = new ComboBox();
			this.lblRetentionPeriodYear = new Label();
			this.txtRetentionPeriodDay = new TextBox();
			this.lblRetentionPeriodDay = new Label();
			this.lblSupplement1 = new Label();
			this.lblRetentionPeriodDate = new Label();
			this.SuspendLayout();
			// rdoSetting1
			this.rdoSetting1.AutoSize = true;
			this.rdoSetting1.Location = new Point(0, 2);
			this.rdoSetting1.Name = "rdoSetting1";
			this.rdoSetting1.Size = new Size(59, 16);
			this.rdoSetting1.TabIndex = 11;
			this.rdoSetting1.TabStop = true;
			this.rdoSetting1.Text = "年指定";
			this.rdoSetting1.UseVisualStyleBackColor = true;
			// rdoSetting2
			this.rdoSetting2.AutoSize = true;
			this.rdoSetting2.Location = new Point(0, 32);
			this.rdoSetting2.Name = "rdoSetting2";
			this.rdoSetting2.Size = new Size(71, 16);
			this.rdoSetting2.TabIndex = 21;
			this.rdoSetting2.Text = "日数指定";
			this.rdoSetting2.UseVisualStyleBackColor = true;
			// cmbRetentionPeriodYear
			this.cmbRetentionPeriodYear.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbRetentionPeriodYear.FormattingEnabled = true;
			this.cmbRetentionPeriodYear.Location = new Point(80, 0);
			this.cmbRetentionPeriodYear.Name = "cmbRetentionPeriodYear";
			this.cmbRetentionPeriodYear.Size = new Size(60, 20);
			this.cmbRetentionPeriodYear.TabIndex = 12;
			// lblRetentionPeriodYear
			this.lblRetentionPeriodYear.Location = new Point(146, 0);
			this.lblRetentionPeriodYear.Name = "lblRetentionPeriodYear";
			this.lblRetentionPeriodYear.Size = new Size(100, 21);
			this.lblRetentionPeriodYear.TabIndex = 13;
			this.lblRetentionPeriodYear.Text = "年後";
			this.lblRetentionPeriodYear.TextAlign = ContentAlignment.MiddleLeft;
			// txtRetentionPeriodDay
			this.txtRetentionPeriodDay.Location = new Point(80, 30);
			this.txtRetentionPeriodDay.MaxLength = 4;
			this.txtRetentionPeriodDay.Name = "txtRetentionPeriodDay";
			this.txtRetentionPeriodDay.Size = new Size(60, 19);
			this.txtRetentionPeriodDay.TabIndex = 22;
			// lblRetentionPeriodDay
			this.lblRetentionPeriodDay.Location = new Point(146, 30);
			this.lblRetentionPeriodDay.Name = "lblRetentionPeriodDay";
			this.lblRetentionPeriodDay.Size = new Size(100, 21);
			this.lblRetentionPeriodDay.TabIndex = 23;
			this.lblRetentionPeriodDay.Text = "日後";
			this.lblRetentionPeriodDay.TextAlign = ContentAlignment.MiddleLeft;
			// lblSupplement1
			this.lblSupplement1.BackColor = Color.Transparent;
			this.lblSupplement1.Font = new Font("MS UI Gothic", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblSupplement1.ForeColor = Color.FromArgb(221, 40, 127);
			this.lblSupplement1.Location = new Point(78, 52);
			this.lblSupplement1.Name = "lblSupplement1";
			this.lblSupplement1.Size = new Size(100, 14);
			this.lblSupplement1.TabIndex = 24;
			this.lblSupplement1.Text = "1〜3000以内";
			this.lblSupplement1.TextAlign = ContentAlignment.MiddleLeft;
			// lblRetentionPeriodDate
			this.lblRetentionPeriodDate.BackColor = Color.Transparent;
			this.lblRetentionPeriodDate.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.lblRetentionPeriodDate.ForeColor = Color.Red;
			this.lblRetentionPeriodDate.Location = new Point(0, 78);
			this.lblRetentionPeriodDate.Name = "lblRetentionPeriodDate";
			this.lblRetentionPeriodDate.Size = new Size(480, 12);
			this.lblRetentionPeriodDate.TabIndex = 31;
			this.lblRetentionPeriodDate.Text = "※20YY年MM月DD日に削除されます。";
			// FBSPRON0160_RetentionPeriodBox
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblRetentionPeriodDate);
			this.Controls.Add(this.rdoSetting1);
			this.Controls.Add(this.rdoSetting2);
			this.Controls.Add(this.cmbRetentionPeriodYear);
			this.Controls.Add(this.lblRetentionPeriodYear);
			this.Controls.Add(this.txtRetentionPeriodDay);
			this.Controls.Add(this.lblRetentionPeriodDay);
			this.Controls.Add(this.lblSupplement1);
			this.Name = "FBSPRON0160_RetentionPeriodBox";
			this.Size = new Size(480, 90);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
