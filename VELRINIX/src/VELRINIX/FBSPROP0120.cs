/*
 * A Windows Forms screen where a user builds a new collection request: a title, a purpose, a start
 * and end date, an optional comment, and a list of collection targets. Show1 or Show2 stores the
 * session and target list and shows the form. Form_Load then fetches the default purpose text,
 * indexes the targets by employee id, and draws the first page of 100 rows. Targets are added from
 * the FBSPROP0250 selection screen when it closes, and removed by a grid row command. m_lstClcTgt
 * and m_dicClcTgt must always change together. Next validates the input and hands the request
 * state and the full list to FBSPROP0121.
 */
using System;
using System.Collections.Generic; 
using System.ComponentModel; 
using System.Data; 
using System.Drawing; 
using System.Linq; 
using System.Reflection; 
using System.Text; 
using System.Threading; 
using System.Windows.Forms;
using Bratadex;
namespace VELRINIX
{
	/// <summary>
	/// 新規収集依頼画面
	/// </summary>
	public partial class FBSPROP0120 : VELRINIXExForm
	{
		/// <summary>
		/// Session and terminal ids are handed to the purpose download and to both the selection
		/// screen and the confirmation screen.
		/// </summary>
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		/// <summary>
		/// The selection screen is kept while it is open so that its closed handler can read its
		/// results; that handler disposes it and sets this field to null.
		/// </summary>
		private VELRINIXExForm m_frm0250;	
		/// <summary>
		/// The screen that Back shows again. When Show1 is given null, this keeps whatever value it
		/// had before, and Back then only closes this form if it is null.
		/// </summary>
		private VELRINIXExForm m_frmBackTo;	

		/// <summary>
		/// Zero-based page index. The pager shows this value plus one, and row commands use it to
		/// turn a grid row into an index in the full list.
		/// </summary>
		private int lPageOffset;		
		private int lLastPage;			
		private bool bReadDone;			
		/// <summary>
		/// Grid for the current page only. Its row layout handler reads m_lstClcTgtList by row
		/// index, not the full list.
		/// </summary>
		private CGridSingle gsCollectSubjectList;
		/// <summary>
		/// A new instance is made on each Show call. btnNext_Click fills it from the validated
		/// fields.
		/// </summary>
		private Bratadex.Data.CMNCollectionState m_CollectionState;
		/// <summary>
		/// The full target list across all pages, in display order. Show2 stores the caller's list
		/// here, so every add and remove also changes that list.
		/// </summary>
		private List<Bratadex.Data.CMNCollectionTarget> m_lstClcTgt;
		/// <summary>
		/// Display copies for the current page, rebuilt by dispScreen2. It is created once in the
		/// constructor and never replaced.
		/// </summary>
		private List<Bratadex.Data.CMNCollectionTarget> m_lstClcTgtList;
		/// <summary>
		/// Downloader for the default purpose text. Its result handler is attached in the
		/// constructor.
		/// </summary>
		private Bratadex.Http.VELRINIX.CInterfaceThumbUrlDownload m_GetDownload;
		/// <summary>
		/// Index of m_lstClcTgt by employee id. Removing an entry from only one of the two would
		/// either block an employee from being picked again or let a duplicate in.
		/// </summary>
		private readonly Dictionary<string, Object> m_dicClcTgt = new Dictionary<string, Object>();
		/// <summary>
		/// Opens the screen with an empty target list. An empty session id returns false without
		/// showing anything.
		/// </summary>
		public unsafe bool Show1(
			string strSessionId,                           
			string strTerminalAuthId,
			VELRINIXExForm frmBackTo
			)
		{
			bool ret = false;

			if (String.IsNullOrEmpty(strSessionId) == true)	
			{
				return ret;
			}

			if (null != frmBackTo)
			{
				m_frmBackTo = frmBackTo;
			}
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			// Each call starts with an empty target list, so the grid shows no rows until targets
			// are picked.
			m_CollectionState = new Bratadex.Data.CMNCollectionState();
			m_lstClcTgt = new List<Bratadex.Data.CMNCollectionTarget>();
			// Connection, client and login data are copied from the static CParam fields before
			// the form is shown, so they are in place before Load runs.
			this.setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
			this.setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
			this.setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

			// The new screen opens where the previous one stood. A disposed previous screen is
			// skipped, because its Location can no longer be used.
			if (null != frmBackTo)
			{
				if (false == frmBackTo.IsDisposed)
				{
					this.Location = frmBackTo.Location;
					this.setLocation(this.Location);
				}
			}

			// Show raises Load on the first display, and Load reads the session ids and the target
			// list. That is why every field above is set before this call.
			this.Show();

			this.Activate();
			// With no active control, nothing has focus when the screen opens.
			this.ActiveControl = null;

			return true;
		}
		/// <summary>
		/// Opens the screen with targets passed in. The list is kept by reference, so later
		/// additions and removals here change the caller's list too. Any null argument or empty
		/// session id returns false.
		/// </summary>
		public unsafe bool Show2(
			string strSessionId,                           
			string strTerminalAuthId,
			List<Bratadex.Data.CMNCollectionTarget> CollectionTarget,
			VELRINIXExForm frmBackTo
			)
		{
			if( null == frmBackTo )
			{
				return false;
			}

			if (String.IsNullOrEmpty(strSessionId) == true)	
			{
				return false;
			}

			if (null == CollectionTarget)
			{
				return false;
			}

			m_frmBackTo = frmBackTo;
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			// The caller's list is stored as it is; no copy is made.
			m_CollectionState = new Bratadex.Data.CMNCollectionState();
			// Form_Load fills the employee-id dictionary from this list before the first display.
			m_lstClcTgt = CollectionTarget;
			this.setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
			this.setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
			this.setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

			if (null != frmBackTo)
			{
				if (false == frmBackTo.IsDisposed)
				{
					this.Location = frmBackTo.Location;
					this.setLocation(this.Location);
				}

			}

			this.Show();

			this.Activate();
			this.ActiveControl = null;

			return true;

		}
		/// <summary>
		/// Fills the dictionary from the full list. For a duplicate id, the first entry wins.
		/// Example: ids A, B, A give a dictionary of 2 entries while the list keeps all 3. A null
		/// EmployeeId would throw from ContainsKey. The method always returns 0.
		/// </summary>
		private int loadResult()
		{
			Bratadex.Data.CMNCollectionTarget cClcTgt = null;
			int i;
			int iLen = 0;

			if (null != m_lstClcTgt)
			{
				iLen = m_lstClcTgt.Count;
			}

			for (i = 0; i < iLen; i++)
			{
				cClcTgt = m_lstClcTgt[i];

				// The dictionary is keyed by employee id and is used to skip duplicates, both here
				// and when targets come back from the selection screen.
				if (false == this.m_dicClcTgt.ContainsKey(cClcTgt.EmployeeId))
				{
					this.m_dicClcTgt.Add(
						cClcTgt.EmployeeId,
						cClcTgt
						);
				}
			}

			int iRet = 0;
			return iRet;
		}
		/// <summary>
		/// Recomputes the page count, pulls the offset back if it ran past the end, updates the
		/// pager, and draws the current page. It is called after every change to the full list.
		/// </summary>
		private int dispScreen()
		{
			int i;
			int n = 0;
			int iLen = this.m_lstClcTgt.Count;
			// Page count is the ceiling of the target count over 100. Example: 250 targets give 2
			// full pages plus 1 partial, so 3 pages; 0 targets give 0 pages.
			n = iLen / 100;
			if (0 != (iLen % 100))
			{
				n++;
			}

			// After a removal empties the last page, the current offset would point past the end.
			// Example: 200 targets on offset 2 become 2 pages, so the offset steps back to 1. With
			// 0 pages the offset is left as is.
			if ((0 < n) && (n <= this.lPageOffset))
			{
				// Stepping back one page is enough, because a single removal can empty at most the
				// last page.
				this.lPageOffset--;
			}
			// The pager gets the page count and a one-based current page.
			this.pgPaging.LastPage = n;
			this.pgPaging.CurrPage = this.lPageOffset + 1;
			int iRet = this.dispScreen2(this.lPageOffset);

			return iRet;
		}
		/// <summary>
		/// Copies up to 100 targets, starting at lPageNumber times 100, into the page list, then
		/// rebuilds the grid rows. Example: page 1 with 130 targets copies indexes 100 to 129,
		/// which gives 30 rows.
		/// </summary>
		private int dispScreen2(int lPageNumber)
		{
			Bratadex.Data.CMNCollectionTarget cCollectionTarget = null;
			Bratadex.Data.CMNCollectionTarget cCollectionTgtFBSCR0240 = null;
			int m;
			int iLen = 0;
			if (null != this.m_lstClcTgt)
			{
				iLen = this.m_lstClcTgt.Count;
			}

			// The page list is rebuilt from scratch each time, and the grid row layout handler
			// reads from it by row index, so it must hold only the current page.
			this.m_lstClcTgtList.Clear();

			for (m = 0; m < 100; m++)
			{
				int iIndex = (lPageNumber * 100) + m;
				// An empty full list ends the loop at once and leaves the grid with zero rows.
				if (0 == iLen)
				{
					break;
				}
				if (iIndex >= iLen)
				{
					break;
				}
				cCollectionTarget = this.m_lstClcTgt[iIndex];
				// Each row gets a new object holding only the four displayed fields; the employee
				// id is not copied, so removals must look up the id in the full list, not in the
				// page list.
				cCollectionTgtFBSCR0240 = new Bratadex.Data.CMNCollectionTarget();
				cCollectionTgtFBSCR0240.ControlNumber = cCollectionTarget.ControlNumber;
				cCollectionTgtFBSCR0240.Department = cCollectionTarget.Department;
				cCollectionTgtFBSCR0240.Name = cCollectionTarget.Name;
				cCollectionTgtFBSCR0240.Email = cCollectionTarget.Email;
				this.m_lstClcTgtList.Add(cCollectionTgtFBSCR0240);
			}
			// ComposeRows makes one grid row for each page entry. Layout then raises the row
			// layout event, which fills the cells from the page list.
			this.gsCollectSubjectList.ComposeRows(this.m_lstClcTgtList.Count);
			this.gsCollectSubjectList.Layout();

			// The next button needs at least one target plus a non-empty title and purpose; the
			// same rule is applied on key-up in the two text boxes.
			if ((0 == iLen) || (0 == this.txtItemTitle.Text.Length) || (0 == this.txtItemPurpose.Text.Length))
			{
				btnNext.Enabled = false;
			}
			else
			{
				btnNext.Enabled = true;
			}

			
			// This is true for every page number of zero or more.
			if (1 <= (lPageNumber + 1))
			{
				// This hides the processing screen that readRequestPurpose shows during Form_Load.
				hideProcessingScreen();

				this.Refresh();
			}

			int iRet = 0;
			return iRet;
		}
		/// <summary>
		/// Runs the checks in a fixed order: title, purpose, start date, end date, comment. The
		/// first failure shows a single message through Module1.ahel and returns false. The list
		/// lst carries the arguments for that message, so only one failure is reported at a time.
		/// </summary>
		private bool CheckValidation()
		{

			List<string> lst = null;

			bool bRet;
			int iMonthLimit;
			string strPeriod = null;

			lst = new List<string>();
			DateTime dtToday = default(System.DateTime);
			DateTime dtEnd = default(System.DateTime);
			DateTime dtTermuntil = default(System.DateTime);
			DateTime dtStart = default(System.DateTime);


			// Today is taken at midnight, so a start date of today passes the not-before-today
			// check.
			dtToday = DateTime.Today;
			// Only ASCII spaces are trimmed from the title and purpose, while the comment uses the
			// default whitespace trim. The trimmed text is written back so the saved value matches
			// what was checked.
			this.txtItemTitle.Text = this.txtItemTitle.Text.Trim(new char[] { ' ' });
			// An empty title or purpose fails without a message, since the next button already
			// stays disabled in that case.
			if (0 == this.txtItemTitle.TextLength)
			{
				bRet = false;
			}
			else
			{
				// The length is measured after trimming. A title of exactly 50 characters passes,
				// and 51 fails.
				if (50 < this.txtItemTitle.TextLength)
				{
					lst.Add("タイトル");
					lst.Add("50");
					Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP102, lst);
					bRet = false;
				}
				else
				{
					this.txtItemPurpose.Text = this.txtItemPurpose.Text.Trim(new char[] { ' ' });
					if (0 == this.txtItemPurpose.TextLength)
					{
						bRet = false;
					}
					else
					{
						// The purpose limit works the same way: 1000 characters pass, and 1001
						// fail.
						if (1000 < this.txtItemPurpose.TextLength)
						{
							lst.Add("利用の目的");
							lst.Add("1000");
							Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP102, lst);
							bRet = false;
						}
						else
						{
							strPeriod = this.getPeriodBefore();
							iMonthLimit = 6;
							// The start date must parse, be no earlier than today, and be no later
							// than today plus 6 months. Example: today 15 March allows starts up
							// to 15 September.
							if (false == DateTime.TryParse(strPeriod, out dtStart))
							{
								lst.Add("開始日");
								Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP109, lst);
								bRet = false;
							}
							else if (0 > DateTime.Compare(dtStart, dtToday))
							{
								lst.Add("開始日");
								lst.Add("本日");
								Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP110, lst);
								bRet = false;
							}
							else
							{	
								// AddMonths clamps to the last day of the target month, so a today
								// of 31 August gives a limit of 28 or 29 February.
								dtEnd = dtToday.AddMonths(iMonthLimit);
								// The limit is inclusive. A start date exactly 6 months after
								// today passes, and one day later fails.
								if (0 < DateTime.Compare(dtStart, dtEnd))
								{
									lst.Add("開始日");
									lst.Add("現在日");
									lst.Add(string.Format("{0}ヶ月", iMonthLimit));
									Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP111, lst);
									bRet = false;
								}
								else
								{
									strPeriod = this.getPeriodAfter();
									iMonthLimit = 1;
									// The end date must parse, be no earlier than the start, and
									// be no later than the start plus 1 month. Example: start 31
									// January allows ends up to the last day of February.
									if (false == DateTime.TryParse(strPeriod, out dtTermuntil))
									{
										lst.Add("終了日");
										Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP109, lst);
										bRet = false;
									}
									else if (0 > DateTime.Compare(dtTermuntil, dtStart))
									{
										lst.Add("終了日");
										lst.Add("開始日");
										Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP110, lst);
										bRet = false;
									}
									else
									{
										DateTime dt20 = dtStart.AddMonths(iMonthLimit);
										// This limit is inclusive too. An end date exactly one
										// month after the start passes.
										if (0 < DateTime.Compare(dtTermuntil, dt20))
										{
											lst.Add("終了日");
											lst.Add("開始日");
											lst.Add(string.Format("{0}ヶ月", iMonthLimit));
											Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP111, lst);
											bRet = false;
										}
										else
										{
											// The comment is optional. An empty comment passes,
											// and only a length over 200 after trimming fails.
											this.txtItemComment.Text = this.txtItemComment.Text.Trim();
											if (this.txtItemComment.TextLength > 200)
											{
												lst.Add("コメント");
												lst.Add("200");
												Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCP102, lst);
												bRet = false;
											}
											else
											{
												bRet = true;
											}
										}
									}
								}
							}

						}
					}

				}

			}

			return bRet;
		}
		private string getPeriodBefore()
		{
			// The combo box values are strings, so the D4 and D2 specifiers have no effect here;
			// the padding comes from the combo items themselves. An impossible day such as 31
			// February fails to parse and is reported as an invalid date.
			string strRet = string.Format("{0:D4}/{1:D2}/{2:D2}", cmbYearBefore.Text, cmbMonthBefore.Text, cmbDayBefore.Text);
			return strRet;
		}
		private string getPeriodAfter()
		{
			// Builds the end date from the After combo boxes the same way getPeriodBefore builds
			// the start date.
			string strRet = string.Format("{0:D4}/{1:D2}/{2:D2}", cmbYearAfter.Text, cmbMonthAfter.Text, cmbDayAfter.Text);
			return strRet;
		}
		/// <summary>
		/// Order matters here. The purpose download runs first, then the target index is built,
		/// then the first page is drawn.
		/// </summary>
		private void Form_Load(System.Object sender, System.EventArgs e)
		{
			readRequestPurpose();

			// The list is null only if Load runs without Show1 or Show2 having set it first.
			if (null != this.m_lstClcTgt)
			{
				this.loadResult();
				this.dispScreen();
			}
		}

		private void btnBack_Click(System.Object sender, System.EventArgs e)
		{
			FBSPROP0050 frmFBSCR0050 = null;
			FBSPROP0100 frmFBSCR0100 = null;

			// Back goes no further when Module1.ahem returns false.
			if (false == Module1.ahem(VELRINIXMessageCode.MWPCP119, null))
			{
				return;
			}

			if (null == this.m_frmBackTo)
			{
				closeSelf();
				return;
			}

			// The previous screen takes this screen's position, so the window appears to stay in
			// place.
			this.m_frmBackTo.setLocation(this.Location);
			this.m_frmBackTo.Location = this.Location;
			this.m_frmBackTo.Show();
			this.m_frmBackTo.Activate();
			// The previous screen is refreshed by its own search method, matched by exact type
			// only; other types are just shown again.
			if (this.m_frmBackTo.GetType() == typeof(FBSPROP0050))
			{
				frmFBSCR0050 = this.m_frmBackTo as FBSPROP0050;
				frmFBSCR0050.Search(false);
			}
			if (this.m_frmBackTo.GetType() == typeof(FBSPROP0100))
			{
				frmFBSCR0100 = this.m_frmBackTo as FBSPROP0100;
				frmFBSCR0100.Search();
			}
			// This form closes after the previous screen is shown and refreshed.
			closeSelf();
		}
		private void btnNext_Click(System.Object sender, System.EventArgs e)
		{
			FBSPROP0121 frmFBSCR0121 = null;

			if (false == this.CheckValidation())
			{
				return;
			}

			// Validation has already trimmed the text boxes, so the stored values are the trimmed
			// ones.
			m_CollectionState.Title = this.txtItemTitle.Text;
			m_CollectionState.Purpose = this.txtItemPurpose.Text;
			m_CollectionState.RequestStart = this.getPeriodBefore();
			m_CollectionState.RequestEnd = this.getPeriodAfter();
			m_CollectionState.Comment = this.txtItemComment.Text;

			// This form is hidden, not closed, and passed as the back screen, so FBSPROP0121 can
			// return to it with its input intact. The full list is passed by reference.
			this.Hide();
			frmFBSCR0121 = new FBSPROP0121();
			frmFBSCR0121.Show1(
				this.m_strSessionId,
				this.m_strTerminalAuthId,
				this.m_CollectionState,
				this.m_lstClcTgt,
				this
				);
		}
		private void btnSubjectSelect_Click(System.Object sender, System.EventArgs e)
		{
			FBSPROP0250 frmFBSPROP0250 = null;

			// An open selection screen is reused. After its closed handler has run, the field is
			// null, so a new one is created.
			if ((null == this.m_frm0250) || (true == this.m_frm0250.IsDisposed))
			{
				this.m_frm0250 = new FBSPROP0250();
			}
			// This screen stays hidden while the selection is made.
			this.Hide();
			frmFBSPROP0250 = this.m_frm0250 as FBSPROP0250;
			// The closed handler is attached on every click; a disposed screen is recreated above,
			// so each instance normally carries one subscription.
			frmFBSPROP0250.FormClosed += new FormClosedEventHandler(this.closedVELRINIXProp0250Screen);
			frmFBSPROP0250.Show1(this.m_strSessionId, this.m_strTerminalAuthId, this);
		}
		/// <summary>
		/// Keeps Next in step while the user types. It trims ASCII spaces, as CheckValidation does,
		/// so a title or purpose made only of spaces leaves Next disabled.
		/// </summary>
		private void txtRequiredCommon_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (0 == this.m_lstClcTgt.Count)
			{
				this.btnNext.Enabled = false;
			}
			else
			{
				if ((0 != this.txtItemTitle.Text.Trim(new char[] { ' ' }).Length) && (0 != this.txtItemPurpose.Text.Trim(new char[] { ' ' }).Length))
				{
					this.btnNext.Enabled = true;
				}
				else
				{
					this.btnNext.Enabled = false;
				}
			}
		}
		/// <summary>
		/// Fills grid cells 1 to 4 from the page list. Cell 0 is the command column added first in
		/// the constructor. Rows outside the page list are left as they are.
		/// </summary>
		private void OnGridRowLayouted(System.Object sender, Bratadex.CGridRowLayoutedEventArgs e)
		{
			CGridRow cRow = null;
			Bratadex.Data.CMNCollectionTarget cCollectionTgtFBSCR0240 = null;

			cRow = e.RowLayouted;
			int lRealRow = cRow.RealRow;
			int iLength = this.m_lstClcTgtList.Count;
			if (0 <= lRealRow && lRealRow < iLength)
			{
				cCollectionTgtFBSCR0240 = this.m_lstClcTgtList[lRealRow];
				cRow.Cell[1].Ctrl.Text = cCollectionTgtFBSCR0240.ControlNumber;
				cRow.Cell[2].Ctrl.Text = cCollectionTgtFBSCR0240.Department;
				cRow.Cell[3].Ctrl.Text = cCollectionTgtFBSCR0240.Name;
				cRow.Cell[4].Ctrl.Text = cCollectionTgtFBSCR0240.Email;
			}
		}

		private void OnGridRowCommanded(System.Object sender, Bratadex.CGridRowCommandedEventArgs e)
		{
			int i;
			string s = null;

			// Only command X removes a row; any other command is ignored.
			if (e.Command == Bratadex.GridRowCommand.X)
			{
				// The grid shows one page of up to 100 rows, so the grid row index is offset by
				// the current page start. Example: page offset 2, grid row 5 gives list index 205.
				i = (this.lPageOffset * 100) + e.RowCommanded.RealRow;

				s = this.m_lstClcTgt[i].EmployeeId;
				// The entry is removed from both the list and the employee-id dictionary so that
				// the same employee can be picked again later.
				this.m_lstClcTgt.RemoveAt(i);
				this.m_dicClcTgt.Remove(s);

				this.dispScreen();
			}
		}

		private void pgPaging_OnCurrPageGotFocus(System.Object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// The pager reports a one-based page number. Example: page 3 gives offset 2, which shows
		/// list indexes 200 to 299. dispScreen2 is called directly, so the page count is not
		/// recomputed here.
		/// </summary>
		private void pgPaging_OnCurrPageChanged(System.Object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
		{
			System.Diagnostics.Debug.WriteLine(String.Format("curr page = {0}", e.NewCurrPage));
			this.lPageOffset = e.NewCurrPage - 1;
			this.dispScreen2(this.lPageOffset);
		}
		private void closedVELRINIXProp0250Screen(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// The handler can still fire after this form has been disposed. In that case nothing
			// here is touched.
			if (true == this.IsDisposed)
			{
				return;
			}

			Bratadex.Data.CMNCollectionTarget cCollectionTgtFBSCR0240 = null;
			int i;
			FBSPROP0250 frmFBSCR0250 = null;

			// The selection screen's last position is taken into m_pointLocation.
			System.Drawing.Point pt_0250Win = this.m_frm0250.getLocation();
			this.m_pointLocation = pt_0250Win;

			// Targets are merged only when the selection screen reports both flags set; otherwise
			// its result is discarded. Either way the screen is disposed afterwards, so the next
			// selection creates a fresh one.
			bool b搬込ForS = this.m_frm0250.getParentClose();
			int iOpenFormId = this.m_frm0250.getOpenFormId();
			if ((true == b搬込ForS) && (79 == iOpenFormId))
			{
				frmFBSCR0250 = this.m_frm0250 as FBSPROP0250;
				int iLen = frmFBSCR0250.CollectionTarget.Count;
				// The selection screen's full result list is walked, but an item is merged only if
				// it is checked there.
				for (i = 0; i < iLen; i++)
				{
					cCollectionTgtFBSCR0240 = frmFBSCR0250.CollectionTarget[i];
					// Only checked targets whose employee id is not already listed are appended,
					// which keeps the list free of duplicates.
					if (false == this.m_dicClcTgt.ContainsKey(cCollectionTgtFBSCR0240.EmployeeId) &&
						true == frmFBSCR0250.CollectionTargetChecked(cCollectionTgtFBSCR0240.EmployeeId))
					{
						this.m_lstClcTgt.Add(cCollectionTgtFBSCR0240);
						this.m_dicClcTgt.Add(cCollectionTgtFBSCR0240.EmployeeId, cCollectionTgtFBSCR0240);
					}
				}
				// The grid is redrawn only after a merge. A discarded result leaves the page as it
				// was.
				this.dispScreen();
			}

			// Disposing here ends the reuse of this screen, so btnSubjectSelect_Click builds a new
			// one on the next click.
			if (null != this.m_frm0250)
			{
				this.m_frm0250.Dispose();
				this.m_frm0250 = null;
			}
		}
		/// <summary>
		/// Handles the purpose download. A failed request or a non-200 status shows the same
		/// message. A 200 response puts its body, decoded as UTF-8, into the purpose box.
		/// </summary>
		private void Prop0120GetDownLoad_AsyncRequestRetrieved(System.Object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
		{
			Bratadex.Http.CRequestResult cResult = null;
			string strPurpose = null;
			byte[] byData = null;

			cResult = e.RequestResult;
			int iStatusCode = cResult.ResponseStatusCode;
			// A request that did not succeed returns right after the message, before the status
			// code is looked at.
			if (Bratadex.Http.RequestStatus.Success != cResult.RequestStatus)
			{
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				return;
			}

			// A non-200 response logs the headers and shows an error but leaves the purpose text
			// unchanged.
			if (200 != iStatusCode)
			{
				Module1.ahiw(cResult.ResponseHeader);
				Module1.ahel(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
			}
			else
			{
				// A 200 response with no body clears the purpose box rather than keeping its old
				// text.
				if (null != cResult.ByteData)
				{
					byData = cResult.ByteData.ToArray();
					strPurpose = Encoding.UTF8.GetString(byData);
					// Bare line feeds are widened to CR LF so the multi-line text box shows the
					// line breaks.
					strPurpose = strPurpose.Replace("\n", "\r\n");
					this.txtItemPurpose.Text = strPurpose;
				}
				else
				{
					this.txtItemPurpose.Text = "";
				}
			}
			hideProcessingScreen();
		}
		/// <summary>
		/// Creates and lays out the controls. The date panels group each year, month and day combo
		/// box with its label. Layout is suspended while properties are set and resumed at the end,
		/// children before the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0120));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIXLabel();
			this.picAttention = new VELRINIXPictureBox();
			this.lblAttention1 = new VELRINIXLabel();
			this.lblAttention2 = new VELRINIXLabel();
			this.lblAttention3 = new VELRINIXLabel();
			this.lstRegisterList = new System.Windows.Forms.Panel();
			this.btnSubjectSelect = new VELRINIXImageButton();
			this.imgRequired1 = new VELRINIXPictureBox();
			this.imgRequired2 = new VELRINIXPictureBox();
			this.imgRequired3 = new VELRINIXPictureBox();
			this.imgRequired4 = new VELRINIXPictureBox();
			this.lblHeadTitle = new System.Windows.Forms.Label();
			this.txtItemTitle = new System.Windows.Forms.TextBox();
			this.lblHeadPurpose = new System.Windows.Forms.Label();
			this.txtItemPurpose = new System.Windows.Forms.TextBox();
			this.lblHeadCollectSubject = new System.Windows.Forms.Label();
			this.lblItemSubject = new System.Windows.Forms.Label();
			this.lblHeadCollectPeriod = new System.Windows.Forms.Label();
			this.pnlItemPeriodBefore = new System.Windows.Forms.Panel();
			this.cmbYearBefore = new System.Windows.Forms.ComboBox();
			this.lblYearBefore = new System.Windows.Forms.Label();
			this.cmbMonthBefore = new System.Windows.Forms.ComboBox();
			this.lblMonthBefore = new System.Windows.Forms.Label();
			this.cmbDayBefore = new System.Windows.Forms.ComboBox();
			this.lblDayBefore = new System.Windows.Forms.Label();
			this.lblSeparator1 = new System.Windows.Forms.Label();
			this.pnlItemPeriodAfter = new System.Windows.Forms.Panel();
			this.cmbYearAfter = new System.Windows.Forms.ComboBox();
			this.lblYearAfter = new System.Windows.Forms.Label();
			this.cmbMonthAfter = new System.Windows.Forms.ComboBox();
			this.lblMonthAfter = new System.Windows.Forms.Label();
			this.cmbDayAfter = new System.Windows.Forms.ComboBox();
			this.lblDayAfter = new System.Windows.Forms.Label();
			this.lblHeadComment = new System.Windows.Forms.Label();
			this.txtItemComment = new System.Windows.Forms.TextBox();
			this.lblSupplement1 = new System.Windows.Forms.Label();
			this.lblSupplement2 = new System.Windows.Forms.Label();
			this.lblSupplement3 = new System.Windows.Forms.Label();
			this.pnlCollectSubjectList = new System.Windows.Forms.Panel();
			this.pgPaging = new FBSPROP0050_Page();
			this.btnBack = new VELRINIXImageButton();
			this.btnNext = new VELRINIXImageButton();
			this.wbPurpose = new System.Windows.Forms.WebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pictureBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
			this.lstRegisterList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired4)).BeginInit();
			this.pnlItemPeriodBefore.SuspendLayout();
			this.pnlItemPeriodAfter.SuspendLayout();
			this.SuspendLayout();
			
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Controls.Add(this.lblTitle);
			this.pictureBox1.Controls.Add(this.picAttention);
			this.pictureBox1.Controls.Add(this.lblAttention1);
			this.pictureBox1.Controls.Add(this.lblAttention2);
			this.pictureBox1.Controls.Add(this.lblAttention3);
			this.pictureBox1.Location = new System.Drawing.Point(64, 30);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(816, 500);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(682, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "マイナンバー収集依頼　新規作成";
			
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			this.picAttention.Location = new System.Drawing.Point(21, 48);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(32, 32);
			this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 5;
			this.picAttention.TabStop = false;
			
			this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point(61, 40);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.ReadOnly = true;
			this.lblAttention1.Size = new System.Drawing.Size(600, 12);
			this.lblAttention1.TabIndex = 6;
			this.lblAttention1.TabStop = false;
			this.lblAttention1.Text = "※マイナンバー収集依頼新規作成後、収集対象者に対してマイナンバー登録画面のURLとパスワードがメール通知されます。";
			
			this.lblAttention2.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point(61, 58);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.ReadOnly = true;
			this.lblAttention2.Size = new System.Drawing.Size(600, 12);
			this.lblAttention2.TabIndex = 7;
			this.lblAttention2.TabStop = false;
			this.lblAttention2.Text = "※タイトルと利用の目的は新規作成後編集できませんのでご注意ください。";
			
			this.lblAttention3.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention3.ForeColor = System.Drawing.Color.Red;
			this.lblAttention3.Location = new System.Drawing.Point(61, 76);
			this.lblAttention3.Name = "lblAttention3";
			this.lblAttention3.ReadOnly = true;
			this.lblAttention3.Size = new System.Drawing.Size(600, 12);
			this.lblAttention3.TabIndex = 8;
			this.lblAttention3.TabStop = false;
			this.lblAttention3.Text = "※収集期間を過ぎた場合、収集対象者がマイナンバー登録画面を開けなくなります。";
			
			this.lstRegisterList.AutoScroll = true;
			this.lstRegisterList.AutoScrollMinSize = new System.Drawing.Size(0, 574);
			this.lstRegisterList.BackColor = System.Drawing.Color.White;
			this.lstRegisterList.Controls.Add(this.btnSubjectSelect);
			this.lstRegisterList.Controls.Add(this.imgRequired1);
			this.lstRegisterList.Controls.Add(this.imgRequired2);
			this.lstRegisterList.Controls.Add(this.imgRequired3);
			this.lstRegisterList.Controls.Add(this.imgRequired4);
			this.lstRegisterList.Controls.Add(this.lblHeadTitle);
			this.lstRegisterList.Controls.Add(this.txtItemTitle);
			this.lstRegisterList.Controls.Add(this.lblHeadPurpose);
			this.lstRegisterList.Controls.Add(this.txtItemPurpose);
			this.lstRegisterList.Controls.Add(this.lblHeadCollectSubject);
			this.lstRegisterList.Controls.Add(this.lblItemSubject);
			this.lstRegisterList.Controls.Add(this.lblHeadCollectPeriod);
			this.lstRegisterList.Controls.Add(this.pnlItemPeriodBefore);
			this.lstRegisterList.Controls.Add(this.lblSeparator1);
			this.lstRegisterList.Controls.Add(this.pnlItemPeriodAfter);
			this.lstRegisterList.Controls.Add(this.lblHeadComment);
			this.lstRegisterList.Controls.Add(this.txtItemComment);
			this.lstRegisterList.Controls.Add(this.lblSupplement1);
			this.lstRegisterList.Controls.Add(this.lblSupplement2);
			this.lstRegisterList.Controls.Add(this.lblSupplement3);
			this.lstRegisterList.Controls.Add(this.pnlCollectSubjectList);
			this.lstRegisterList.Controls.Add(this.pgPaging);
			this.lstRegisterList.Location = new System.Drawing.Point(80, 136);
			this.lstRegisterList.Name = "lstRegisterList";
			this.lstRegisterList.Size = new System.Drawing.Size(792, 382);
			this.lstRegisterList.TabIndex = 10;
			
			this.btnSubjectSelect.AutoSize = true;
			this.btnSubjectSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSubjectSelect.BackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSubjectSelect.FlatAppearance.BorderSize = 0;
			this.btnSubjectSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnSubjectSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSubjectSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSubjectSelect.Image")));
			this.btnSubjectSelect.ImageHover = null;
			this.btnSubjectSelect.ImageInvalid = null;
			this.btnSubjectSelect.ImageNormal = null;
			this.btnSubjectSelect.Location = new System.Drawing.Point(281, 127);
			this.btnSubjectSelect.Margin = new System.Windows.Forms.Padding(0);
			this.btnSubjectSelect.Name = "btnSubjectSelect";
			this.btnSubjectSelect.Size = new System.Drawing.Size(108, 30);
			this.btnSubjectSelect.TabIndex = 29;
			this.btnSubjectSelect.UseVisualStyleBackColor = false;
			
			this.imgRequired1.BackColor = System.Drawing.Color.White;
			this.imgRequired1.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired1.Image")));
			this.imgRequired1.Location = new System.Drawing.Point(69, 11);
			this.imgRequired1.Name = "imgRequired1";
			this.imgRequired1.Size = new System.Drawing.Size(31, 16);
			this.imgRequired1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired1.TabIndex = 41;
			this.imgRequired1.TabStop = false;
			
			this.imgRequired2.BackColor = System.Drawing.Color.White;
			this.imgRequired2.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired2.Image")));
			this.imgRequired2.Location = new System.Drawing.Point(90, 35);
			this.imgRequired2.Name = "imgRequired2";
			this.imgRequired2.Size = new System.Drawing.Size(31, 16);
			this.imgRequired2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired2.TabIndex = 42;
			this.imgRequired2.TabStop = false;
			
			this.imgRequired3.BackColor = System.Drawing.Color.White;
			this.imgRequired3.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired3.Image")));
			this.imgRequired3.Location = new System.Drawing.Point(89, 134);
			this.imgRequired3.Name = "imgRequired3";
			this.imgRequired3.Size = new System.Drawing.Size(31, 16);
			this.imgRequired3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired3.TabIndex = 43;
			this.imgRequired3.TabStop = false;
			
			this.imgRequired4.BackColor = System.Drawing.Color.White;
			this.imgRequired4.Image = ((System.Drawing.Image)(resources.GetObject("imgRequired4.Image")));
			this.imgRequired4.Location = new System.Drawing.Point(79, 428);
			this.imgRequired4.Name = "imgRequired4";
			this.imgRequired4.Size = new System.Drawing.Size(31, 16);
			this.imgRequired4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imgRequired4.TabIndex = 44;
			this.imgRequired4.TabStop = false;
			
			this.lblHeadTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblHeadTitle.Location = new System.Drawing.Point(20, 9);
			this.lblHeadTitle.Name = "lblHeadTitle";
			this.lblHeadTitle.Size = new System.Drawing.Size(100, 21);
			this.lblHeadTitle.TabIndex = 11;
			this.lblHeadTitle.Text = "タイトル";
			this.lblHeadTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			this.txtItemTitle.Location = new System.Drawing.Point(166, 9);
			this.txtItemTitle.Name = "txtItemTitle";
			this.txtItemTitle.Size = new System.Drawing.Size(300, 19);
			this.txtItemTitle.TabIndex = 12;
			
			this.lblHeadPurpose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblHeadPurpose.Location = new System.Drawing.Point(20, 34);
			this.lblHeadPurpose.Name = "lblHeadPurpose";
			this.lblHeadPurpose.Size = new System.Drawing.Size(100, 21);
			this.lblHeadPurpose.TabIndex = 13;
			this.lblHeadPurpose.Text = "利用の目的";
			this.lblHeadPurpose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			this.txtItemPurpose.Location = new System.Drawing.Point(166, 34);
			this.txtItemPurpose.Multiline = true;
			this.txtItemPurpose.Name = "txtItemPurpose";
			this.txtItemPurpose.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtItemPurpose.Size = new System.Drawing.Size(500, 70);
			this.txtItemPurpose.TabIndex = 14;
			
			this.lblHeadCollectSubject.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblHeadCollectSubject.Location = new System.Drawing.Point(20, 132);
			this.lblHeadCollectSubject.Name = "lblHeadCollectSubject";
			this.lblHeadCollectSubject.Size = new System.Drawing.Size(100, 21);
			this.lblHeadCollectSubject.TabIndex = 18;
			this.lblHeadCollectSubject.Text = "収集対象者";
			this.lblHeadCollectSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			this.lblItemSubject.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblItemSubject.Location = new System.Drawing.Point(166, 132);
			this.lblItemSubject.Name = "lblItemSubject";
			this.lblItemSubject.Size = new System.Drawing.Size(120, 21);
			this.lblItemSubject.TabIndex = 20;
			this.lblItemSubject.Text = "収集対象者一覧";
			this.lblItemSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			this.lblHeadCollectPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblHeadCollectPeriod.Location = new System.Drawing.Point(20, 426);
			this.lblHeadCollectPeriod.Name = "lblHeadCollectPeriod";
			this.lblHeadCollectPeriod.Size = new System.Drawing.Size(100, 21);
			this.lblHeadCollectPeriod.TabIndex = 21;
			this.lblHeadCollectPeriod.Text = "収集期間";
			this.lblHeadCollectPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			this.pnlItemPeriodBefore.Controls.Add(this.cmbYearBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.lblYearBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.cmbMonthBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.lblMonthBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.cmbDayBefore);
			this.pnlItemPeriodBefore.Controls.Add(this.lblDayBefore);
			this.pnlItemPeriodBefore.Location = new System.Drawing.Point(166, 427);
			this.pnlItemPeriodBefore.Name = "pnlItemPeriodBefore";
			this.pnlItemPeriodBefore.Size = new System.Drawing.Size(231, 20);
			this.pnlItemPeriodBefore.TabIndex = 22;
			
			this.cmbYearBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYearBefore.FormattingEnabled = true;
			this.cmbYearBefore.Location = new System.Drawing.Point(0, 0);
			this.cmbYearBefore.Name = "cmbYearBefore";
			this.cmbYearBefore.Size = new System.Drawing.Size(64, 20);
			this.cmbYearBefore.TabIndex = 51;
			
			this.lblYearBefore.AutoSize = true;
			this.lblYearBefore.BackColor = System.Drawing.Color.White;
			this.lblYearBefore.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblYearBefore.Location = new System.Drawing.Point(70, 4);
			this.lblYearBefore.Name = "lblYearBefore";
			this.lblYearBefore.Size = new System.Drawing.Size(17, 12);
			this.lblYearBefore.TabIndex = 52;
			this.lblYearBefore.Text = "年";
			this.lblYearBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			this.cmbMonthBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonthBefore.FormattingEnabled = true;
			this.cmbMonthBefore.Location = new System.Drawing.Point(93, 0);
			this.cmbMonthBefore.Name = "cmbMonthBefore";
			this.cmbMonthBefore.Size = new System.Drawing.Size(43, 20);
			this.cmbMonthBefore.TabIndex = 53;
			
			this.lblMonthBefore.AutoSize = true;
			this.lblMonthBefore.BackColor = System.Drawing.Color.White;
			this.lblMonthBefore.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMonthBefore.Location = new System.Drawing.Point(142, 4);
			this.lblMonthBefore.Name = "lblMonthBefore";
			this.lblMonthBefore.Size = new System.Drawing.Size(17, 12);
			this.lblMonthBefore.TabIndex = 54;
			this.lblMonthBefore.Text = "月";
			this.lblMonthBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			this.cmbDayBefore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDayBefore.FormattingEnabled = true;
			this.cmbDayBefore.Location = new System.Drawing.Point(165, 0);
			this.cmbDayBefore.Name = "cmbDayBefore";
			this.cmbDayBefore.Size = new System.Drawing.Size(43, 20);
			this.cmbDayBefore.TabIndex = 55;
			
			this.lblDayBefore.AutoSize = true;
			this.lblDayBefore.BackColor = System.Drawing.Color.White;
			this.lblDayBefore.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDayBefore.Location = new System.Drawing.Point(214, 4);
			this.lblDayBefore.Name = "lblDayBefore";
			this.lblDayBefore.Size = new System.Drawing.Size(17, 12);
			this.lblDayBefore.TabIndex = 56;
			this.lblDayBefore.Text = "日";
			this.lblDayBefore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			this.lblSeparator1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSeparator1.Location = new System.Drawing.Point(403, 427);
			this.lblSeparator1.Name = "lblSeparator1";
			this.lblSeparator1.Size = new System.Drawing.Size(20, 19);
			this.lblSeparator1.TabIndex = 23;
			this.lblSeparator1.Text = "〜";
			this.lblSeparator1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			this.pnlItemPeriodAfter.Controls.Add(this.cmbYearAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.lblYearAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.cmbMonthAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.lblMonthAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.cmbDayAfter);
			this.pnlItemPeriodAfter.Controls.Add(this.lblDayAfter);
			this.pnlItemPeriodAfter.Location = new System.Drawing.Point(426, 427);
			this.pnlItemPeriodAfter.Name = "pnlItemPeriodAfter";
			this.pnlItemPeriodAfter.Size = new System.Drawing.Size(231, 20);
			this.pnlItemPeriodAfter.TabIndex = 24;
			
			this.cmbYearAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbYearAfter.FormattingEnabled = true;
			this.cmbYearAfter.Location = new System.Drawing.Point(0, 0);
			this.cmbYearAfter.Name = "cmbYearAfter";
			this.cmbYearAfter.Size = new System.Drawing.Size(64, 20);
			this.cmbYearAfter.TabIndex = 61;
			
			this.lblYearAfter.AutoSize = true;
			this.lblYearAfter.BackColor = System.Drawing.Color.White;
			this.lblYearAfter.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblYearAfter.Location = new System.Drawing.Point(70, 4);
			this.lblYearAfter.Name = "lblYearAfter";
			this.lblYearAfter.Size = new System.Drawing.Size(17, 12);
			this.lblYearAfter.TabIndex = 62;
			this.lblYearAfter.Text = "年";
			this.lblYearAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			this.cmbMonthAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMonthAfter.FormattingEnabled = true;
			this.cmbMonthAfter.Location = new System.Drawing.Point(93, 0);
			this.cmbMonthAfter.Name = "cmbMonthAfter";
			this.cmbMonthAfter.Size = new System.Drawing.Size(43, 20);
			this.cmbMonthAfter.TabIndex = 63;
			
			this.lblMonthAfter.AutoSize = true;
			this.lblMonthAfter.BackColor = System.Drawing.Color.White;
			this.lblMonthAfter.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMonthAfter.Location = new System.Drawing.Point(142, 4);
			this.lblMonthAfter.Name = "lblMonthAfter";
			this.lblMonthAfter.Size = new System.Drawing.Size(17, 12);
			this.lblMonthAfter.TabIndex = 64;
			this.lblMonthAfter.Text = "月";
			this.lblMonthAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			this.cmbDayAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDayAfter.FormattingEnabled = true;
			this.cmbDayAfter.Location = new System.Drawing.Point(165, 0);
			this.cmbDayAfter.Name = "cmbDayAfter";
			this.cmbDayAfter.Size = new System.Drawing.Size(43, 20);
			this.cmbDayAfter.TabIndex = 65;
			
			this.lblDayAfter.AutoSize = true;
			this.lblDayAfter.BackColor = System.Drawing.Color.White;
			this.lblDayAfter.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDayAfter.Location = new System.Drawing.Point(214, 4);
			this.lblDayAfter.Name = "lblDayAfter";
			this.lblDayAfter.Size = new System.Drawing.Size(17, 12);
			this.lblDayAfter.TabIndex = 66;
			this.lblDayAfter.Text = "日";
			this.lblDayAfter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			this.lblHeadComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblHeadComment.Location = new System.Drawing.Point(20, 450);
			this.lblHeadComment.Name = "lblHeadComment";
			this.lblHeadComment.Size = new System.Drawing.Size(100, 21);
			this.lblHeadComment.TabIndex = 27;
			this.lblHeadComment.Text = "コメント";
			this.lblHeadComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			this.txtItemComment.Location = new System.Drawing.Point(166, 450);
			this.txtItemComment.Multiline = true;
			this.txtItemComment.Name = "txtItemComment";
			this.txtItemComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtItemComment.Size = new System.Drawing.Size(500, 100);
			this.txtItemComment.TabIndex = 28;
			
			this.lblSupplement1.BackColor = System.Drawing.Color.White;
			this.lblSupplement1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSupplement1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
			this.lblSupplement1.Location = new System.Drawing.Point(469, 11);
			this.lblSupplement1.Name = "lblSupplement1";
			this.lblSupplement1.Size = new System.Drawing.Size(100, 14);
			this.lblSupplement1.TabIndex = 45;
			this.lblSupplement1.Text = "50文字以内";
			this.lblSupplement1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			this.lblSupplement2.BackColor = System.Drawing.Color.White;
			this.lblSupplement2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSupplement2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
			this.lblSupplement2.Location = new System.Drawing.Point(166, 106);
			this.lblSupplement2.Name = "lblSupplement2";
			this.lblSupplement2.Size = new System.Drawing.Size(100, 14);
			this.lblSupplement2.TabIndex = 46;
			this.lblSupplement2.Text = "1000文字以内";
			this.lblSupplement2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			this.lblSupplement3.BackColor = System.Drawing.Color.White;
			this.lblSupplement3.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSupplement3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
			this.lblSupplement3.Location = new System.Drawing.Point(166, 554);
			this.lblSupplement3.Name = "lblSupplement3";
			this.lblSupplement3.Size = new System.Drawing.Size(200, 14);
			this.lblSupplement3.TabIndex = 47;
			this.lblSupplement3.Text = "200文字以内";
			this.lblSupplement3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			this.pnlCollectSubjectList.Location = new System.Drawing.Point(166, 161);
			this.pnlCollectSubjectList.Name = "pnlCollectSubjectList";
			this.pnlCollectSubjectList.Size = new System.Drawing.Size(518, 205);
			this.pnlCollectSubjectList.TabIndex = 29;
			
			this.pgPaging.BackColor = System.Drawing.Color.White;
			this.pgPaging.CurrPage = 1;
			this.pgPaging.LastPage = 1;
			this.pgPaging.Location = new System.Drawing.Point(283, 366);
			this.pgPaging.Name = "pgPaging";
			this.pgPaging.Size = new System.Drawing.Size(383, 31);
			this.pgPaging.TabIndex = 31;
			this.pgPaging.TabStop = false;
			
			this.btnBack.AutoSize = true;
			this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = null;
			this.btnBack.ImageInvalid = null;
			this.btnBack.ImageNormal = null;
			this.btnBack.Location = new System.Drawing.Point(60, 532);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 91;
			this.btnBack.UseVisualStyleBackColor = false;
			
			this.btnNext.AutoSize = true;
			this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnNext.BackColor = System.Drawing.Color.Transparent;
			this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNext.FlatAppearance.BorderSize = 0;
			this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
			this.btnNext.ImageHover = null;
			this.btnNext.ImageInvalid = null;
			this.btnNext.ImageNormal = null;
			this.btnNext.Location = new System.Drawing.Point(744, 532);
			this.btnNext.Margin = new System.Windows.Forms.Padding(0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(138, 43);
			this.btnNext.TabIndex = 92;
			this.btnNext.UseVisualStyleBackColor = false;
			
			this.wbPurpose.Location = new System.Drawing.Point(0, 0);
			this.wbPurpose.Name = "wbPurpose";
			this.wbPurpose.Size = new System.Drawing.Size(250, 250);
			this.wbPurpose.TabIndex = 0;
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lstRegisterList);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FBSPROP0120";
			this.ShowIcon = true;
			this.Load += new System.EventHandler(Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.lstRegisterList.ResumeLayout(false);
			this.lstRegisterList.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRequired4)).EndInit();
			this.pnlItemPeriodBefore.ResumeLayout(false);
			this.pnlItemPeriodBefore.PerformLayout();
			this.pnlItemPeriodAfter.ResumeLayout(false);
			this.pnlItemPeriodAfter.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Control fields created by InitializeComponent; the constructor and the handlers refer to
		/// them by these names.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;

		private VELRINIXLabel lblTitle;

		private VELRINIXPictureBox picAttention;

		private VELRINIXLabel lblAttention1;

		private VELRINIXLabel lblAttention2;

		private VELRINIXLabel lblAttention3;

		private System.Windows.Forms.Panel lstRegisterList;

		private System.Windows.Forms.Label lblHeadTitle;

		private System.Windows.Forms.Label lblHeadPurpose;

		private System.Windows.Forms.Label lblHeadCollectSubject;

		private System.Windows.Forms.Label lblHeadCollectPeriod;

		private System.Windows.Forms.Label lblHeadComment;

		private System.Windows.Forms.TextBox txtItemTitle;

		private System.Windows.Forms.TextBox txtItemPurpose;

		private System.Windows.Forms.Label lblItemSubject;

		private System.Windows.Forms.Panel pnlItemPeriodBefore;

		private System.Windows.Forms.ComboBox cmbYearBefore;

		private System.Windows.Forms.Label lblYearBefore;

		private System.Windows.Forms.ComboBox cmbMonthBefore;

		private System.Windows.Forms.Label lblMonthBefore;

		private System.Windows.Forms.ComboBox cmbDayBefore;

		private System.Windows.Forms.Label lblDayBefore;

		private System.Windows.Forms.Label lblSeparator1;

		private System.Windows.Forms.Panel pnlItemPeriodAfter;

		private System.Windows.Forms.ComboBox cmbYearAfter;

		private System.Windows.Forms.Label lblYearAfter;

		private System.Windows.Forms.ComboBox cmbMonthAfter;

		private System.Windows.Forms.Label lblMonthAfter;

		private System.Windows.Forms.ComboBox cmbDayAfter;

		private System.Windows.Forms.Label lblDayAfter;

		private System.Windows.Forms.TextBox txtItemComment;

		private VELRINIXPictureBox imgRequired1;

		private VELRINIXPictureBox imgRequired2;

		private VELRINIXPictureBox imgRequired3;

		private VELRINIXPictureBox imgRequired4;

		private System.Windows.Forms.Label lblSupplement1;

		private System.Windows.Forms.Label lblSupplement2;

		private System.Windows.Forms.Label lblSupplement3;

		private VELRINIXImageButton btnSubjectSelect;

		private System.Windows.Forms.Panel pnlCollectSubjectList;

		private FBSPROP0050_Page pgPaging;

		private VELRINIXImageButton btnBack;

		private VELRINIXImageButton btnNext;

		private System.Windows.Forms.WebBrowser wbPurpose;

		private System.ComponentModel.Container components;


		/// <summary>
		/// With disposing true, the component container is disposed first, then the base form. A
		/// finalizer call (disposing false) goes to the base only.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					disposeComponents();
				}
				finally
				{
				
					// The base class is disposed even if disposing the components throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}


		/// <summary>
		/// Disposes the designer container only when one exists.
		/// </summary>
		private void disposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		public FBSPROP0120()
		{
			// The controls must exist before the combo boxes and the grid below can be filled.
			this.InitializeComponent();
			int i;
			DateTime dtNow = DateTime.Now;
			// The year lists offer only the current and next year, which covers the 6-month start
			// limit and 1-month end limit.
			for (i = dtNow.Year; i <= (dtNow.Year + 1); i++)
			{
				this.cmbYearBefore.Items.Add(string.Format("{0:D4}", i));
				this.cmbYearAfter.Items.Add(string.Format("{0:D4}", i));
			}
			// Both dates default to today. Setting Text on a DropDownList selects the item whose
			// text matches.
			this.cmbYearBefore.Text = string.Format("{0:D4}", dtNow.Year);
			this.cmbYearAfter.Text = string.Format("{0:D4}", dtNow.Year);
			for (i = 0; i < 12; i++)
			{
				this.cmbMonthBefore.Items.Add(string.Format("{0:D2}", i + 1));
				this.cmbMonthAfter.Items.Add(string.Format("{0:D2}", i + 1));
			}
			this.cmbMonthBefore.Text = string.Format("{0:D2}", dtNow.Month);
			this.cmbMonthAfter.Text = string.Format("{0:D2}", dtNow.Month);
			// Every month offers days 01 to 31. Days that do not exist are caught by TryParse in
			// CheckValidation, not here.
			for (i = 0; i < 31; i++)
			{
				this.cmbDayBefore.Items.Add(string.Format("{0:D2}", i + 1));
				this.cmbDayAfter.Items.Add(string.Format("{0:D2}", i + 1));
			}
			this.cmbDayBefore.Text = string.Format("{0:D2}", dtNow.Day);
			this.cmbDayAfter.Text = string.Format("{0:D2}", dtNow.Day);
			this.m_strSessionId = null;
			this.m_strTerminalAuthId = null;
			this.lPageOffset = 0;
			this.lLastPage = 0;
			this.bReadDone = false;
			this.m_lstClcTgtList = new List<Bratadex.Data.CMNCollectionTarget>();
			this.gsCollectSubjectList = new CGridSingle();
			// Column 0 holds the row command, and columns 1 to 4 match the cells filled in
			// OnGridRowLayouted.
			this.gsCollectSubjectList.AddCol(" ", 30, typeof(CGridCellCommand3));
			this.gsCollectSubjectList.AddCol("社員・管理番号", 100, typeof(CGridCellTextBox));
			this.gsCollectSubjectList.AddCol("部署", 80, typeof(CGridCellTextBox));
			this.gsCollectSubjectList.AddCol("氏名", 145, typeof(CGridCellTextBox));
			this.gsCollectSubjectList.AddCol("メールアドレス", 150, typeof(CGridCellTextBox));
			Color bColor = Color.FromArgb(242, 242, 242);
			this.gsCollectSubjectList.Grid.Cols[0].BackColor = bColor;
			this.gsCollectSubjectList.Grid.Cols[1].BackColor = bColor;
			this.gsCollectSubjectList.Grid.Cols[2].BackColor = bColor;
			this.gsCollectSubjectList.Grid.Cols[3].BackColor = bColor;
			this.gsCollectSubjectList.Grid.Cols[4].BackColor = bColor;
			this.gsCollectSubjectList.Grid.ColHeight = 30;
			this.gsCollectSubjectList.Grid.RowHeight = 30;
			// The grid is placed inside pnlCollectSubjectList at its top left, at 500 by 205.
			this.gsCollectSubjectList.CreateContainer(this.pnlCollectSubjectList);
			this.gsCollectSubjectList.Grid.OnGridRowLayouted += new GridRowLayoutedHandler(this.OnGridRowLayouted);
			this.gsCollectSubjectList.Grid.OnGridRowCommanded += new GridRowCommandedHandler(this.OnGridRowCommanded);
			Point pt = new Point(0, 0);
			Size sz = new Size(500, 205);
			this.gsCollectSubjectList.SetSizeAndPosition(pt, sz);
			// The grid starts with zero rows, because no targets exist until Load runs.
			this.gsCollectSubjectList.ComposeRows(0);
			this.gsCollectSubjectList.Layout();
			// Normal and hover images for the three buttons are loaded from the assembly's
			// embedded resources.
			this.btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
			this.btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
			this.btnNext.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
			this.btnNext.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
			this.btnSubjectSelect.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelTgtUsr.png"));
			this.btnSubjectSelect.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelTgtUsrOv.png"));
			// The event handlers are attached here rather than in InitializeComponent, which wires
			// only Load.
			this.btnBack.Click += new System.EventHandler(btnBack_Click);
			this.btnNext.Click += new System.EventHandler(btnNext_Click);
			this.btnSubjectSelect.Click += new System.EventHandler(btnSubjectSelect_Click);
			this.txtItemTitle.KeyUp += new System.Windows.Forms.KeyEventHandler(txtRequiredCommon_KeyUp);
			this.txtItemPurpose.KeyUp += new System.Windows.Forms.KeyEventHandler(txtRequiredCommon_KeyUp);
			this.pgPaging.CurrPageGotFocus += new System.EventHandler(pgPaging_OnCurrPageGotFocus);
			this.pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(pgPaging_OnCurrPageChanged);
			this.m_GetDownload = new Bratadex.Http.VELRINIX.CInterfaceThumbUrlDownload();
			this.m_GetDownload.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(Prop0120GetDownLoad_AsyncRequestRetrieved);
		}

		/// <summary>Where the service keeps the default text of the purpose of use (plain UTF-8 text).</summary>
		private const string REQUEST_PURPOSE_URI = "/service/velrinix/mynumber/request/purpose";

		/// <summary>
		/// Fetches the default purpose of use into the purpose box; the reply arrives in
		/// Prop0120GetDownLoad_AsyncRequestRetrieved.
		/// </summary>
		private void readRequestPurpose()
		{
			// The processing screen shown here is hidden by the download handler, or by
			// dispScreen2 once Form_Load draws the list.
			this.dispProcessingScreen("取得中", true);
			this.m_GetDownload.SessionId = m_strSessionId;
			this.m_GetDownload.TerminalAuthId = m_strTerminalAuthId;
			// ThumbUrl is given the purpose path, not an image address.
			this.m_GetDownload.ThumbUrl = REQUEST_PURPOSE_URI;
			this.m_GetDownload.AsyncRequest();
			// Form_Load moves on to loadResult only after this call returns.
			this.m_GetDownload.WaitForAsyncCompleted();
		}
	}
}
