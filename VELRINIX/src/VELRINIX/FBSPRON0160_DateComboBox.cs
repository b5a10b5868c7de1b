/*
 * Provides a date picker built from three drop-down lists for year, month and day, plus a button
 * that pops up a MonthCalendar on the parent form. Initialize fills the lists and preselects
 * today, and any list change raises SelectionChanged. The calendar is added to the parent form,
 * placed under the button and removed when a date is picked or the mouse capture ends outside it.
 * The picked date is written back through SetDateString. GetDateString joins the selections as
 * year/month/day text, which ValidDate and the popup parse with the current culture.
 */
namespace VELRINIX
{
	using Bratadex;
	using Bratadex.Delegate;
	using Bratadex.EventArgs;
	using Microsoft.VisualBasic.CompilerServices;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public class FBSPRON0160_DateComboBox : UserControl
	{
		private Label lblDay;
		private Label lblMonth;
		private Label lblYear;
		private ComboBox cmbDay;
		private ComboBox cmbMonth;
		private ComboBox cmbYear;
		private FBSPROP0050_ImageButton btnCalendar;

		private DateTime m_dtMaxDate;

		private DateTime m_dtMinDate;
		private Container components;

		public FBSPRON0160_DateComboBox()
		{
			bool flag = false;
			try
			{
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.ResizeRedraw, true);
				this.InitializeComponent();
				// These handlers are attached before Initialize runs, so preselecting today's
				// values there already raises SelectionChanged.
				this.cmbYear.SelectedIndexChanged += new EventHandler(this.cmbDate_OnSelectedIndexChanged);
				this.cmbMonth.SelectedIndexChanged += new EventHandler(this.cmbDate_OnSelectedIndexChanged);
				this.cmbDay.SelectedIndexChanged += new EventHandler(this.cmbDate_OnSelectedIndexChanged);
				this.btnCalendar.Command += new ButtonCommandHandler(this.btnCalendar_OnCommand);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
		public event EventHandler SelectionChanged;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([In, MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (this.components != null)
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

		public string GetDateString()
		{
			// Selections 2024, 03 and 07 give "2024/03/07". A list with no selection contributes
			// an empty part.
			string text1 = string.Format("{0}/{1}/{2}", RuntimeHelpers.GetObjectValue(this.cmbYear.SelectedItem), RuntimeHelpers.GetObjectValue(this.cmbMonth.SelectedItem), RuntimeHelpers.GetObjectValue(this.cmbDay.SelectedItem));
			return text1;
		}

		public void Initialize(DateTime dtMaxDate, DateTime dtMinDate)
		{
			// When max is earlier than min, nothing is stored and the lists stay empty.
			if (dtMaxDate >= dtMinDate)
			{
				this.m_dtMaxDate = dtMaxDate;
				this.m_dtMinDate = dtMinDate;
				DateTime time = DateTime.Today;
				// Years run from 2015 to the max date's year. If today's year is outside that
				// range, no year is preselected.
				for (int num3 = 2015; num3 <= dtMaxDate.Year; num3++)
				{
					string str = string.Format("{0:D4}", num3);
					this.cmbYear.Items.Add(str);
					if (num3 == time.Year)
					{
						this.cmbYear.SelectedItem = str;
					}
				}
				for (int num4 = 1; num4 <= 12; num4++)
				{
					string str2 = string.Format("{0:D2}", num4);
					this.cmbMonth.Items.Add(str2);
					if (num4 == time.Month)
					{
						this.cmbMonth.SelectedItem = str2;
					}
				}
				// The day list always holds 01 to 31 whatever the month, so a combination such as
				// 2023/02/30 can be chosen and then fails to parse in ValidDate.
				for (int num5 = 1; num5 <= 0x1f; num5++)
				{
					string str3 = string.Format("{0:D2}", num5);
					this.cmbDay.Items.Add(str3);
					if (num5 == time.Day)
					{
						this.cmbDay.SelectedItem = str3;
					}
				}
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager manager = new ComponentResourceManager(typeof(FBSPRON0160_DateComboBox));
			this.cmbYear = new ComboBox();
			this.lblYear = new Label();
			this.cmbMonth = new ComboBox();
			this.lblMonth = new Label();
			this.cmbDay = new ComboBox();
			this.lblDay = new Label();
			this.btnCalendar = new FBSPROP0050_ImageButton();
			this.SuspendLayout();
			this.cmbYear.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbYear.FormattingEnabled = true;
			this.cmbYear.Location = new Point(0, 0);
			this.cmbYear.Name = "cmbYear";
			this.cmbYear.Size = new Size(0x45, 20);
			this.cmbYear.TabIndex = 0;
			this.lblYear.AutoSize = true;
			this.lblYear.BackColor = Color.Transparent;
			this.lblYear.Location = new Point(0x4d, 4);
			this.lblYear.Name = "lblYear";
			this.lblYear.Size = new Size(0x11, 12);
			this.lblYear.TabIndex = 1;
			this.lblYear.Text = "年";
			this.lblYear.TextAlign = ContentAlignment.MiddleLeft;
			this.cmbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbMonth.FormattingEnabled = true;
			this.cmbMonth.Location = new Point(0x66, 0);
			this.cmbMonth.Name = "cmbMonth";
			this.cmbMonth.Size = new Size(0x27, 20);
			this.cmbMonth.TabIndex = 2;
			this.lblMonth.AutoSize = true;
			this.lblMonth.BackColor = Color.Transparent;
			this.lblMonth.Location = new Point(0x95, 4);
			this.lblMonth.Name = "lblMonth";
			this.lblMonth.Size = new Size(0x11, 12);
			this.lblMonth.TabIndex = 3;
			this.lblMonth.Text = "月";
			this.lblMonth.TextAlign = ContentAlignment.MiddleLeft;
			this.cmbDay.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDay.FormattingEnabled = true;
			this.cmbDay.Location = new Point(0xae, 0);
			this.cmbDay.Name = "cmbDay";
			this.cmbDay.Size = new Size(0x27, 20);
			this.cmbDay.TabIndex = 4;
			this.lblDay.AutoSize = true;
			this.lblDay.BackColor = Color.Transparent;
			this.lblDay.Location = new Point(0xdd, 4);
			this.lblDay.Name = "lblDay";
			this.lblDay.Size = new Size(0x11, 12);
			this.lblDay.TabIndex = 5;
			this.lblDay.Text = "日";
			this.lblDay.TextAlign = ContentAlignment.MiddleLeft;
			this.btnCalendar.AutoSize = true;
			this.btnCalendar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btnCalendar.BackColor = Color.Transparent;
			this.btnCalendar.Cursor = Cursors.Hand;
			this.btnCalendar.Image = (Image) manager.GetObject("btnCalendar.Image");
			this.btnCalendar.ImageHover = (Image) manager.GetObject("btnCalendar.ImageHover");
			this.btnCalendar.ImageNormal = (Image) manager.GetObject("btnCalendar.ImageNormal");
			this.btnCalendar.Location = new Point(240, -4);
			this.btnCalendar.Margin = new Padding(0);
			this.btnCalendar.Name = "btnCalendar";
			this.btnCalendar.Size = new Size(0x1a, 0x1a);
			this.btnCalendar.TabIndex = 11;
			this.BackColor = Color.Transparent;
			base.Controls.Add(this.btnCalendar);
			base.Controls.Add(this.lblDay);
			base.Controls.Add(this.lblMonth);
			base.Controls.Add(this.lblYear);
			base.Controls.Add(this.cmbDay);
			base.Controls.Add(this.cmbMonth);
			base.Controls.Add(this.cmbYear);
			base.Name = "FBSPRON0160_DateComboBox";
			base.Size = new Size(0x109, 0x15);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void cmbDate_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			this.OnSelectionChanged(this, new EventArgs());
		}

		private void btnCalendar_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			MonthCalendar calendar = new MonthCalendar();
			calendar.MaxDate = this.m_dtMaxDate;
			calendar.MinDate = this.m_dtMinDate;
			calendar.MaxSelectionCount = 1;
			calendar.Name = "mcCalendar";
			calendar.TabIndex = 12;
			calendar.DateSelected += new DateRangeEventHandler(this.mcCalendar_OnDataSelected);
			calendar.MouseCaptureChanged += new EventHandler(this.mcCalendar_OnMouseCaptureChanged);
			DateTime time = DateTime.Today;
			// The start date is clamped into the calendar's range. With min 2020/01/01 and a
			// selection of 2019/05/01, the calendar opens at 2020/01/01. An unparsable selection
			// uses today, clamped the same way.
			if (DateTime.TryParse(this.GetDateString(), out time))
			{
				if (calendar.MinDate > time)
				{
					time = calendar.MinDate;
				}
				else if (calendar.MaxDate < time)
				{
					time = calendar.MaxDate;
				}
			}
			else
			{
				time = DateTime.Today;
				if (calendar.MinDate > time)
				{
					time = calendar.MinDate;
				}
				else if (calendar.MaxDate < time)
				{
					time = calendar.MaxDate;
				}
			}
			calendar.SetDate(time);
			calendar.Top = (base.ParentForm.ClientSize.Height - calendar.Height) / 2;
			calendar.Left = (base.ParentForm.ClientSize.Width - calendar.Width) / 2;
			base.ParentForm.Controls.Add(calendar);
			// Aligns the calendar's right edge with the button's right edge, 2 px above its
			// bottom. The point goes through screen coordinates because the calendar is a child of
			// the parent form, not of this control.
			Point point = new Point(this.btnCalendar.Right - calendar.Width, this.btnCalendar.Bottom - 2);
			Point point2 = this.PointToScreen(point);
			Point point3 = base.ParentForm.PointToClient(point2);
			calendar.Location = point3;
			// Holding the mouse capture means a click elsewhere ends it, and
			// mcCalendar_OnMouseCaptureChanged treats that as dismissal.
			calendar.Capture = true;
			calendar.BringToFront();
			calendar.Focus();
		}

		private void mcCalendar_OnDataSelected(object sender, DateRangeEventArgs e)
		{
			MonthCalendar calendar = sender as MonthCalendar;
			this.SetDateString(calendar.SelectionStart.ToShortDateString());
			// The Contains check keeps removal to once, since both calendar handlers can dismiss
			// the same calendar.
			if (base.ParentForm.Controls.Contains(calendar))
			{
				this.btnCalendar.Focus();
				base.ParentForm.Controls.Remove(calendar);
			}
		}

		private void mcCalendar_OnMouseCaptureChanged(object sender, EventArgs e)
		{
			MonthCalendar calendar = sender as MonthCalendar;
			if (base.ParentForm.Controls.Contains(calendar))
			{
				Point point = calendar.PointToClient(Cursor.Position);
				// A capture lost while the cursor is still over the calendar is taken back. One
				// lost outside it removes the calendar.
				if (calendar.ClientRectangle.Contains(point))
				{
					calendar.Capture = true;
				}
				else if (base.ParentForm.Controls.Contains(calendar))
				{
					this.btnCalendar.Focus();
					base.ParentForm.Controls.Remove(calendar);
				}
			}
		}

		protected void OnSelectionChanged(object value0, EventArgs value1)
		{
			EventHandler handler = null;
			// Copying to a local first means a handler removed between the null test and the call
			// cannot cause a null invocation.
			handler = this.SelectionChanged;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SelectionIncomplete()
		{
			// True when at least one list has no selection but not all three lack one, i.e. a mixed
			// partial selection.
			if ((((this.cmbYear.SelectedIndex != -1) || (this.cmbMonth.SelectedIndex != -1)) || (this.cmbDay.SelectedIndex != -1)) && (((this.cmbYear.SelectedIndex == -1) || (this.cmbMonth.SelectedIndex == -1)) || (this.cmbDay.SelectedIndex == -1)))
			{
				return true;
			}
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetDateString([In] string strDate)
		{
			string text2;
			string text1;
			// Visual Basic string comparison treats null and "" as equal, so both return false
			// without touching the lists.
			if (Operators.CompareString(strDate, null, false) == 0)
			{
				return false;
			}
			DateTime time1 = new DateTime();
			if (DateTime.TryParse(strDate, out time1))
			{
				text2 = string.Format("{0:D4}", time1.Year);
				text1 = string.Format("{0:D2}", time1.Month);
				string str2 = string.Format("{0:D2}", time1.Day);
				// Parts are zero-padded to match the list items, so 2024-3-7 becomes "2024", "03"
				// and "07".
				this.cmbYear.Text = text2;
				this.cmbMonth.Text = text1;
				this.cmbDay.Text = str2;
				return true;
			}
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ValidDate()
		{
			string dateString = this.GetDateString();
			DateTime time = new DateTime();
			if (!DateTime.TryParse(dateString, out time))
			{
				return false;
			}
			return true;
		}
	}
}
