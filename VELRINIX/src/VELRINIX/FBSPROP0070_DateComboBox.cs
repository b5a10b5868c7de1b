/*
 * Provides date entry through three drop-down lists for year, month and day, each headed by a "-"
 * item at index 0 meaning not chosen. The constructor fills the lists and only then subscribes to
 * their change events, so later selection changes in any list raise SelectionChanged.
 * GetDateString joins the three selections as year/month/day text, or returns null while any list
 * is unset. SelectionIncomplete reports a partly filled date, and ValidDate checks that the joined
 * text parses as a real date. SetDateString goes the other way, from date text to the three lists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// FBSPROP0070_DateComboBox の使用者コントロールです。
    /// </summary>
    public class FBSPROP0070_DateComboBox : UserControl
    {
        private Label lblDay;
        private Label lblMonth;
        private Label lblYear;
        /// <summary>
        /// Each combo is a drop-down list whose index 0 is the "-" placeholder; GetDateString,
        /// SelectionIncomplete and the year drop-down handler all test for index 0.
        /// </summary>
        private ComboBox cmbDay;
        private ComboBox cmbMonth;
        private ComboBox cmbYear;
        private System.ComponentModel.Container components;

        /// <summary>
        /// 選択された日付を文字列で返します。
        /// </summary>
        /// <returns></returns>
        public string GetDateString()
        {
            string strRet;
            string strYear = null;
            string strMonth = null;
            string strDay = null;
            string strDate = null;
            // Any list still at its "-" item makes the whole result null, not a partial string.
            if( cmbYear.SelectedIndex == 0 )
            {
                strRet = null;
            }
            else if(cmbMonth.SelectedIndex == 0 )
            {
                strRet = null;
            } 
            else if(cmbDay.SelectedIndex == 0 )
            {
                strRet = null;
            }
            else
            {
                strYear = (string)cmbYear.SelectedItem;
                strMonth = (string)cmbMonth.SelectedItem;
                strDay = (string)cmbDay.SelectedItem;
                // Items are zero-padded, so "2020", "03" and "05" give "2020/03/05". A day the
                // month lacks, such as 02/31, is still joined here, and only ValidDate rejects it.
                strDate = String.Format( "{0}/{1}/{2}", strYear, strMonth, strDay );
            

                strRet = strDate;
            }
            return strRet;
        }

        /// <summary>
        /// 文字列の日付をデータをコンボに設定します。
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public bool SetDateString( string strDate )
        {
            bool bRtn;
            string strYear = null;
            string strMonth = null;
            string strDay = null;
            // Null or empty text, or text that DateTime.TryParse cannot read, leaves the lists as
            // they are and returns false.
            if (String.IsNullOrEmpty(strDate) == true)
            {
                bRtn = false;
            }
            else
            {
                DateTime dt = new DateTime();
                if( DateTime.TryParse(strDate, out dt ) == false )
                {
                    bRtn = false;
                }
                else
                {
                    // Pads the parts the same way the constructor formats its items, so 2023-3-5
                    // becomes "2023", "03" and "05" and the texts line up with list entries; a
                    // year outside the listed range has no matching entry.
                    strYear = String.Format("{0:D4}", dt.Year);
                    strMonth = String.Format("{0:D2}", dt.Month);
                    strDay = String.Format("{0:D2}", dt.Day);

                    cmbYear.Text = strYear;
                    cmbMonth.Text = strMonth;
                    cmbDay.Text = strDay;
                    // True means only that the text parsed, not that each list found a matching
                    // item.
                    bRtn = true;
                }
            }
            return bRtn;
        }

        /// <summary>
        /// 入力が不完全かを返します。
        /// </summary>
        /// <returns></returns>
        public bool SelectionIncomplete()
        {
            bool bRtn = false;
            // Only a mix of set and unset lists counts as incomplete. All three at "-" or all
            // three chosen both return false, while year 2020 with month "-" returns true.
            if (cmbYear.SelectedIndex != 0 ||
                cmbMonth.SelectedIndex != 0 ||
                cmbDay.SelectedIndex != 0)
            {
                if (cmbYear.SelectedIndex == 0)
                {
                    //西暦未選択
                    bRtn = true;
                    return bRtn;
                }
                else if (cmbMonth.SelectedIndex == 0)
                {
                    //月未選択
                    bRtn = true;
                    return bRtn;
                }
                else if (cmbDay.SelectedIndex == 0)
                {
                    //日未選択
                    bRtn = true;
                    return bRtn;
                }

            }
            return bRtn;
        }

        /// <summary>
        /// 有効な日付かを返します。
        /// </summary>
        /// <returns></returns>
        public bool ValidDate()
        {
            bool bRtn;
            string strDate = null;
            // GetDateString yields null while any list is unset, and TryParse fails on null, so an
            // incomplete date is also reported invalid.
            strDate = GetDateString();
            DateTime dt = new DateTime();
            // Also rejects combinations the lists allow but the calendar does not, such as
            // 2021/02/29.
            if (DateTime.TryParse(strDate, out dt) == false )
            {
                bRtn = false;
            }
            else
            {
                bRtn = true;
            }
            return bRtn;
        }


            /// <summary>
        /// 値が更新となることを示します。
        /// </summary>
        public event EventHandler SelectionChanged;

        #region protected void raise_SelectionChanged(object value0, System.EventArgs value1)

        /// <summary>
        /// SelectionChanged イベントを発生させます。
        /// </summary>
        /// <param name="value0">イベント ソース。</param>
        /// <param name="value1">イベント データ。</param>
        protected void raise_SelectionChanged(object value0, System.EventArgs value1)
        {
            // Copies the delegate before the null check so a handler removed in between is not
            // invoked as null.
            EventHandler wkwv = null;

            wkwv = SelectionChanged;
            if (wkwv != null)
            {
                wkwv(value0, value1);
            }
        }

        #endregion

        /// <summary>
        /// Shared by all three lists, so a change in any of them raises one SelectionChanged with
        /// this control as sender.
        /// </summary>
        public void cmbDate_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            raise_SelectionChanged(this, new EventArgs());
        }

        public void cmbYear_OnDropDown(object sender, EventArgs e)
        {
            // Opening an unset year list jumps to index 81, which with the default first year of
            // 1900 is 1980, instead of the top of the list; this selection also raises
            // SelectionChanged. A list of 81 items or fewer is left at "-".
            if (cmbYear.SelectedIndex == 0)
            {
                if (cmbYear.Items.Count > 81)
                {
                    cmbYear.SelectedIndex = 81;
                }
            }
        }

        /// <summary>
        /// Read by the constructor, where a zero first year falls back to 1900.
        /// </summary>
        private int m_nFirstYear = 0;
        private int m_nLastYear = 0;

        /// <summary>
        /// FBSPROP0070_DateComboBox コントロールのインスタンスを初期化します。
        /// </summary>
        public FBSPROP0070_DateComboBox()
        {
            try
            {
                SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
                SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);

                InitializeComponent();

                DateTime dtNow = DateTime.Now;
                int wkNowYear;
                int wkNowMonth;
                int wkFisrtYear;
                int wkLastYear;

                int wkI;
                string strYear = null;
                string strMonth = null;
                string strDay = null;

                //西暦コンボ
                if (m_nFirstYear == 0)
                {   //初期値
                    wkFisrtYear = 1900;
                }
                else
                {    //指定値
                    wkFisrtYear = m_nFirstYear;
                }
                wkLastYear = m_nLastYear;
                cmbYear.Items.Add("-");
                // Years run from the first year through the current year, so with 1900 and a
                // current year Y the list holds "-" plus Y - 1899 entries.
                for ( wkI = wkFisrtYear ; wkI <= dtNow.Year ; wkI++ )
                {
                    strYear = String.Format("{0:D4}", wkI);
                    cmbYear.Items.Add(strYear);
                }
                // Selections here happen before the handlers below are attached, so building the
                // lists raises no SelectionChanged.
                cmbYear.SelectedIndex = 0;

                //月コンボ
                cmbMonth.Items.Add("-");
                for (wkI = 1; wkI <= 12; wkI++)
                {
                    strMonth = String.Format("{0:D2}", wkI);
                    cmbMonth.Items.Add(strMonth);
                }
                cmbMonth.SelectedIndex = 0;

                //日コンボ
                cmbDay.Items.Add("-");
                // Days always run from 01 to 31 regardless of month; impossible combinations are
                // left for ValidDate to catch.
                for (wkI = 1; wkI <= 31; wkI++)
                {
                    strDay = String.Format("{0:D2}", wkI);
                    cmbDay.Items.Add(strDay);
                }
                cmbDay.SelectedIndex = 0;

                //イベント登録
                cmbYear.SelectedIndexChanged += new EventHandler(cmbDate_OnSelectedIndexChanged);
                cmbMonth.SelectedIndexChanged += new EventHandler(cmbDate_OnSelectedIndexChanged);
                cmbDay.SelectedIndexChanged += new EventHandler(cmbDate_OnSelectedIndexChanged);
                cmbYear.DropDown += new EventHandler(cmbYear_OnDropDown);

            }
            catch
            {
                // On a failed construction the base is disposed before the exception is rethrown.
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
                    this.ReleaseResources();
                }
                finally
                {
                    // Runs in finally so base cleanup happens even if releasing components throws.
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
            // Disposes the container only when one has been assigned.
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
            this.lblDay = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.cmbDay = new System.Windows.Forms.ComboBox();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.BackColor = System.Drawing.Color.Transparent;
            this.lblDay.Location = new System.Drawing.Point(221, 4);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(17, 12);
            this.lblDay.TabIndex = 5;
            this.lblDay.Text = "日";
            this.lblDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.BackColor = System.Drawing.Color.Transparent;
            this.lblMonth.Location = new System.Drawing.Point(149, 4);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(17, 12);
            this.lblMonth.TabIndex = 3;
            this.lblMonth.Text = "月";
            this.lblMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.BackColor = System.Drawing.Color.Transparent;
            this.lblYear.Location = new System.Drawing.Point(77, 4);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(17, 12);
            this.lblYear.TabIndex = 1;
            this.lblYear.Text = "年";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDay
            // 
            this.cmbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDay.FormattingEnabled = true;
            this.cmbDay.Location = new System.Drawing.Point(174, 0);
            this.cmbDay.Name = "cmbDay";
            this.cmbDay.Size = new System.Drawing.Size(39, 20);
            this.cmbDay.TabIndex = 4;
            // 
            // cmbMonth
            // 
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.Location = new System.Drawing.Point(102, 0);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(39, 20);
            this.cmbMonth.TabIndex = 2;
            // 
            // cmbYear
            // 
            this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Location = new System.Drawing.Point(0, 0);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(69, 20);
            this.cmbYear.TabIndex = 0;
            // 
            // FBSPROP0070_DateComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.cmbDay);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.cmbYear);
            this.Name = "FBSPROP0070_DateComboBox";
            this.Size = new System.Drawing.Size(238, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
