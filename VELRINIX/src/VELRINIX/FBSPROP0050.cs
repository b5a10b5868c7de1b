/*
 * Shows a paged list of employee and family records fetched from a server, and lets the user
 * search, page, check rows, export them or start a collection. Show1 stores the session and
 * terminal ids on both request objects. Search copies the current query and page into the first
 * request. Its reply callback replaces m_lstEmployee, restores checks from m_dicSelection and lays
 * out the grid, whose row callbacks read m_lstEmployee by RealRow. The two menu buttons record a
 * command and target, then run the second request without paging, and its callback hands the
 * contents to WriteCsv, which filters by target and opens the export or collection screen.
 * m_dicSelection is the selection state shared by every page, and child screens receive this form
 * as the one to return to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Data;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.Thread;
using Afx.Delegate;
using Bratadex.Http.ResponseData;
using Bratadex.Delegate;
using RequestResultRetrievedHandler = Afx.Delegate.RequestResultRetrievedHandler;
using VELRINIXErrorHandler = Afx.Delegate.VELRINIXErrorHandler;
using Bratadex.EventArgs;

namespace VELRINIX
{
    public class FBSPROP0050 : VELRINIXExForm
    {
        /// <summary>
        /// Session id sent with the requests and passed to every child screen. Show1 sets it, and
        /// each reply's session id then replaces it through setSessionId, so screens opened later
        /// get the most recent value.
        /// </summary>
        private String m_strSessionId;
        /// <summary>
        /// Copied into both request objects by Show1 and passed unchanged to every child screen.
        /// Nothing in this form changes it after that except the property setter.
        /// </summary>
        private String m_strTerminalAuthId;
        
        /// <summary>
        /// Criteria of the last search box search, or null when none has run or after ReturnDisp.
        /// With null, both requests send -1 for every numeric filter and null for every text
        /// filter.
        /// </summary>
        private Bratadex.Query.CEmployee m_SearchQuery;

        /// <summary>
        /// Zero-based page index. Search multiplies it by 1000 to get the request Offset, and the
        /// list reply shows it to the pager as CurrPage, which is one larger.
        /// </summary>
        private int m_nPageOffset;
        /// <summary>
        /// Rows per page, used only to work out the pager's LastPage from the reply's TotalCount.
        /// The request Limit is set separately.
        /// </summary>
        private int m_nRowsPerPage;
        
        /// <summary>
        /// Rows of the page now shown. The grid row callbacks and both check-all buttons index it,
        /// and the list callback empties it before every reply is read.
        /// </summary>
        private List<CEmployee> m_lstEmployee;
        /// <summary>
        /// Checked state of every row seen so far, across all pages, keyed by EmployeeId followed
        /// by FamilyId. Only Search(true) empties it. InitSelection adds false for new rows and
        /// SetSelection writes the user's choices.
        /// </summary>
        private Dictionary<String, bool> m_dicSelection;

        /// <summary>
        /// Whether the last menu command applies to all rows, the searched rows or the checked
        /// rows. The menu handlers set it, GetEmployeeList2 uses it to pick the filters and
        /// WriteCsv uses it to drop unchecked rows.
        /// </summary>
        private CommandTarget m_enumCommandTarget;
        /// <summary>
        /// 0 after the CSV menu and 1 after the collection menu. The export reply passes it to
        /// WriteCsv, which opens a different screen for each value.
        /// </summary>
        private int m_nCommandButton;

        /// <summary>
        /// Paged list request with Limit 1000 and Offset from the page index. Its reply fills the
        /// grid.
        /// </summary>
        private CInterfaceMyNumberGetEmployeeList m_MyNumberGetEmployeeList;
        /// <summary>
        /// Export request shared by both menu buttons. It has its own callback, so a list reply and
        /// an export reply are handled apart and never touch each other's state.
        /// </summary>
        private CInterfaceMyNumberGetEmployeeList m_MyNumberGetEmployeeList2;

        /// <summary>
        /// Holds the collection screen that WriteCsv opens last.
        /// </summary>
        private VELRINIXExForm m_frm0120;

        /// <summary>
        /// Screen this form was opened from. Show1 uses it only for the start position; the BackTo
        /// property exposes it.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;

        /// <summary>
        /// Returns false only when the session id is null or empty. In that case the form is not
        /// shown and none of its state is set.
        /// </summary>
        public unsafe bool Show1(String strSessionId, String strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            if ( strSessionId == null || strSessionId.Length == 0)
            {
                return false;
            }

            // All export and collection menu entries start disabled. The list result handler
            // enables them once rows arrive.
            this.mbSaveCsv.SetToolStripMenuEnabled(ButtonState.CheckOn, false);
            this.mbSaveCsv.SetToolStripMenuEnabled(ButtonState.CheckOff, false);
            this.mbOrderCollection.SetToolStripMenuEnabled(ButtonState.CheckOn, false);
            this.mbOrderCollection.SetToolStripMenuEnabled(ButtonState.CheckOff, false);

            // A null frmBackTo keeps whatever BackTo was set before instead of clearing it.
            if (frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }

            // The ids are stored before the request objects are set up, since the four assignments
            // below read these fields.
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            // Connection, client and login settings are taken from the shared CParam values here,
            // before this form sends any request.
            this.setConnectSettings(CParam.m_p_cConnectSettings);
            this.setClientData(CParam.m_p_cClientData);
            this.setLoginData(CParam.m_p_cLoginData);

            // Search and GetEmployeeList2 never set the session or terminal id on the request
            // objects, so these copies are what every request from this form carries until Show1
            // runs again.
            m_MyNumberGetEmployeeList.SessionId = m_strSessionId;
            m_MyNumberGetEmployeeList.TerminalAuthId = m_strTerminalAuthId;

            m_MyNumberGetEmployeeList2.SessionId = m_strSessionId;
            m_MyNumberGetEmployeeList2.TerminalAuthId = m_strTerminalAuthId;
        
            // The form opens at the caller's position, but only while the caller is still alive.
            if (frmBackTo != null && frmBackTo.IsDisposed == false)
            {
                this.Location = frmBackTo.Location;
                this.setLocation(this.Location);
            }
            // The first Show raises Load, and Form_Load starts the first search, so these ids must
            // already be in place above.
            this.Show();
            this.Activate();

            return true;
        }

        /// <summary>
        /// Always returns true. Whether the search worked is known only when the list callback
        /// runs.
        /// </summary>
        public bool Search(bool bInitSelection)
        {
            // The processing screen stays up until the list callback hides it on reply, error or
            // not.
            this.dispProcessingScreen("取得中", true);

            // Passing false keeps the selection when paging. A new search or a return from another
            // screen passes true and clears every checkbox.
            if (bInitSelection == true)
            {
                this.m_dicSelection.Clear();
            }

            // Example: the pager on page 3 gives m_nPageOffset 2 and Offset 2000, so with Limit
            // 1000 the request asks for the rows from 2000 up to 2999.
            this.m_MyNumberGetEmployeeList.Offset = this.m_nPageOffset * 1000;
            // With a query every filter is copied from it. Without one, the else branch sends the
            // same -1 and null values that GetEmployeeList2 uses to fetch all data.
            if ( this.m_SearchQuery != null )
            {
                this.m_MyNumberGetEmployeeList.ControlType = this.m_SearchQuery.ControlType;
                this.m_MyNumberGetEmployeeList.ControlNumber = this.m_SearchQuery.ControlNumber;
                this.m_MyNumberGetEmployeeList.Department = this.m_SearchQuery.Department;
                this.m_MyNumberGetEmployeeList.LastName = this.m_SearchQuery.LastName;
                this.m_MyNumberGetEmployeeList.FirstName = this.m_SearchQuery.FirstName;
                this.m_MyNumberGetEmployeeList.LastNameKana = this.m_SearchQuery.LastNameKana;
                this.m_MyNumberGetEmployeeList.FirstNameKana = this.m_SearchQuery.FirstNameKana;
                this.m_MyNumberGetEmployeeList.Address = this.m_SearchQuery.Address;
                this.m_MyNumberGetEmployeeList.MyNumberStatus = this.m_SearchQuery.MyNumberStatus;
                this.m_MyNumberGetEmployeeList.MyNumberFileStatus = this.m_SearchQuery.MyNumberFile;
                this.m_MyNumberGetEmployeeList.IdentityFileStatus = this.m_SearchQuery.IdentityFile;
                this.m_MyNumberGetEmployeeList.FromDate = this.m_SearchQuery.MyNumberDateFrom;
                this.m_MyNumberGetEmployeeList.ToDate = this.m_SearchQuery.MyNumberDateTo;
            }
            else
            {
                this.m_MyNumberGetEmployeeList.ControlType = -1;
                this.m_MyNumberGetEmployeeList.ControlNumber = null;
                this.m_MyNumberGetEmployeeList.Department = null;
                this.m_MyNumberGetEmployeeList.LastName = null;
                this.m_MyNumberGetEmployeeList.FirstName = null;
                this.m_MyNumberGetEmployeeList.LastNameKana = null;
                this.m_MyNumberGetEmployeeList.FirstNameKana = null;
                this.m_MyNumberGetEmployeeList.Address = null;
                this.m_MyNumberGetEmployeeList.MyNumberStatus = -1;
                this.m_MyNumberGetEmployeeList.MyNumberFileStatus = -1;
                this.m_MyNumberGetEmployeeList.IdentityFileStatus = -1;
                this.m_MyNumberGetEmployeeList.FromDate = null;
                this.m_MyNumberGetEmployeeList.ToDate = null;
            }

            // Both flags are set to 1 on every request, whether or not a search query exists.
            this.m_MyNumberGetEmployeeList.MyNumberDisable = 1;
            this.m_MyNumberGetEmployeeList.FamilyMyNumberDisable = 1;

            // The request returns before its reply.
            // MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved then handles the reply and
            // ends the processing screen started above.
            this.m_MyNumberGetEmployeeList.AsyncRequest();

            return true;
        }

        public void ReturnDisp()
        {
            // Coming back from a child screen resets the search criteria, the search box and the
            // page, so the list reflects changes made there.
            this.m_nPageOffset = 0;
            this.m_SearchQuery = null;

            // The search box keys are reset to match the null query set above, so the box no
            // longer shows criteria that the list does not use.
            this.sbxEmployee.SearchKeyInit();

            // true empties m_dicSelection, so rows checked before the other screen opened all
            // start unchecked again.
            this.Search(true);

            this.Show();
            this.Activate();
        }

        /// <summary>
        /// Read and written without checks. Show1 and setSessionId also write the same field.
        /// </summary>
        public String SessionId
        {
            get
            {
                return this.m_strSessionId;
            }
            set
            {
                this.m_strSessionId = value;
            }
        }

        public String TerminalAuthId
        {
            get
            {
                return m_strTerminalAuthId;
            }
            set
            {
                this.m_strTerminalAuthId = value;
            }
        }

        /// <summary>
        /// Unlike Show1, which ignores a null form, this setter stores whatever it is given,
        /// including null.
        /// </summary>
        public VELRINIXExForm BackTo
        {
            get
            {
                return this.m_frmBackTo;
            }

            set
            {
                this.m_frmBackTo = value;
            }
        }

        public FBSPROP0050()
        {
            // If construction throws, the partly built form is disposed before the exception
            // propagates.
            bool bCompleted = false;
            try
            {
                this.m_nPageOffset = 0;
                // Page size for the LastPage formula in the list callback. The request Limit below
                // is a separate literal.
                this.m_nRowsPerPage = 1000;

                InitializeComponent();

                // The list request's Limit is set once, here. Search only changes its Offset and
                // filters.
                this.m_MyNumberGetEmployeeList = new CInterfaceMyNumberGetEmployeeList();
                this.m_MyNumberGetEmployeeList.Limit = 1000;

                // The export request gets its Offset and Limit from GetEmployeeList2 before each
                // use, so none are set here.
                this.m_MyNumberGetEmployeeList2 = new CInterfaceMyNumberGetEmployeeList();

                this.m_dicSelection = new Dictionary<String, bool>();

                this.m_SearchQuery = null;
                this.m_lstEmployee = new List<CEmployee>();

                // Defaults until a menu command replaces them. The export reply reads both values
                // only when it arrives.
                this.m_enumCommandTarget = CommandTarget.All;
                this.m_nCommandButton = 0;

                // イベントハンドラ登録
                this.Load += new System.EventHandler(this.Form_Load);

                this.sbxEmployee.BoxCollapse += new System.EventHandler(this.sbxEmployee_OnBoxCollapse);
                this.sbxEmployee.BoxExpand += new System.EventHandler(this.sbxEmployee_OnBoxExpand);
                this.sbxEmployee.SearchEmployee += new SearchEmployeeHandler(this.sbxEmployee_OnSearch);
                this.sbxEmployee.VELRINIXMessageCode += new Bratadex.Delegate.VELRINIXErrorHandler(this.sbxEmployee_OnVELRINIXError);
                this.grdEmployee.GridRowCheckLayouted += new GridRowLayoutedHandler(this.grdEmployee_OnGridRowCheckLayouted);
                this.grdEmployee.GridRowLayouted += new GridRowLayoutedHandler(this.grdEmployee_OnGridRowLayouted);
                this.grdEmployee.GridRowCommandLayouted += new GridRowLayoutedHandler(this.grdEmployee_OnGridRowCommandLayouted);
                this.grdEmployee.GridRowCommanded += new GridRowCommandedHandler(this.grdEmployee_OnGridRowCommanded);
                this.btnOpen0030.Command += new ButtonCommandHandler(this.btnOpen0030_OnCommand);
                this.btnOpen0040.Command += new ButtonCommandHandler(this.btnOpen0040_OnCommand);
                this.btnCheckOnAll.Command += new ButtonCommandHandler(this.btnCheckOnAll_OnCommand);
                this.btnCheckOffAll.Command += new ButtonCommandHandler(this.btnCheckOffAll_OnCommand);
                this.mbSaveCsv.Command += new MenuButtonCommandHandler(this.mbSaveCsv_OnCommand);
                this.mbOrderCollection.Command += new MenuButtonCommandHandler(this.mbOrderCollection_OnCommand);
                this.pgEmployee.CurrPageGotFocus += new System.EventHandler(this.pgEmployee_OnCurrPageGotFocus);
                this.pgEmployee.CurrPageChanged += new CurrPageChangedHandler(this.pgEmployee_OnCurrPageChanged);

                // Each request object reports to its own callback, which is why a list reload and
                // an export can be told apart without any extra flag.
                this.m_MyNumberGetEmployeeList.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved);
                this.m_MyNumberGetEmployeeList2.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberGetEmployeeList2_OnAsyncRequestResultRetrieved);

                // Set only after every step above has run without throwing; the finally block
                // reads it to decide on disposal.
                bCompleted = true;
            }
            finally
            {
                if (bCompleted == false)
                {
                    // Calls the base Dispose directly, so the override's components cleanup is
                    // skipped on this path.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container first. The finally block still disposes the base form if
        /// that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // Finalizer path: managed components are left alone and only the base form is
                // disposed.
                base.Dispose(false);
            }
        }

        #region Windows フォーム デザイナで生成されたコード
        // メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        // Windows フォーム デザイナを使用して変更できます。   
        // コード エディタを使って変更しないでください。
        private System.Windows.Forms.Label lblTitle;
        private FBSPROP0050_ImageButton btnOpen0030;
        private FBSPROP0050_ImageButton btnOpen0040;
        private FBSPROP0050_ImageButton btnCheckOnAll;
        private FBSPROP0050_ImageButton btnCheckOffAll;
        private FBSPROP0050_MenuButton mbSaveCsv;
        private FBSPROP0050_MenuButton mbOrderCollection;
        private FBSPROP0050_SearchBox sbxEmployee;
        private FBSPROP0050_Grid grdEmployee;
        private FBSPROP0050_Page pgEmployee;
        /// <summary>
        /// InitializeComponent never assigns it, so it stays null here, and Dispose checks for null
        /// before using it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds the layout with the search box expanded. The Top values of btnOpen0040, the two
        /// check buttons and the grid match the ones that sbxEmployee_OnBoxExpand restores.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0050));
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnOpen0040 = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnOpen0030 = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnCheckOnAll = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnCheckOffAll = new VELRINIX.FBSPROP0050_ImageButton();
            this.mbSaveCsv = new VELRINIX.FBSPROP0050_MenuButton();
            this.mbOrderCollection = new VELRINIX.FBSPROP0050_MenuButton();
            this.sbxEmployee = new VELRINIX.FBSPROP0050_SearchBox();
            this.grdEmployee = new VELRINIX.FBSPROP0050_Grid();
            this.pgEmployee = new VELRINIX.FBSPROP0050_Page();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(20, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(682, 21);
            this.lblTitle.TabIndex = 142;
            this.lblTitle.Text = "マイナンバー 従業員・個人事業主管理";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpen0040
            // 
            this.btnOpen0040.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen0040.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.Image")));
            this.btnOpen0040.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageHover")));
            this.btnOpen0040.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageNormal")));
            this.btnOpen0040.Location = new System.Drawing.Point(26, 275);
            this.btnOpen0040.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0040.Name = "btnOpen0040";
            this.btnOpen0040.Size = new System.Drawing.Size(158, 30);
            this.btnOpen0040.TabIndex = 1;
            // 
            // btnOpen0030
            // 
            this.btnOpen0030.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen0030.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0030.Image")));
            this.btnOpen0030.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0030.ImageHover")));
            this.btnOpen0030.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0030.ImageNormal")));
            this.btnOpen0030.Location = new System.Drawing.Point(739, 3);
            this.btnOpen0030.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0030.Name = "btnOpen0030";
            this.btnOpen0030.Size = new System.Drawing.Size(178, 30);
            this.btnOpen0030.TabIndex = 170;
            // 
            // btnCheckOnAll
            // 
            this.btnCheckOnAll.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckOnAll.Enabled = false;
            this.btnCheckOnAll.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckOnAll.Image")));
            this.btnCheckOnAll.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnCheckOnAll.ImageHover")));
            this.btnCheckOnAll.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnCheckOnAll.ImageNormal")));
            this.btnCheckOnAll.Location = new System.Drawing.Point(631, 275);
            this.btnCheckOnAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheckOnAll.Name = "btnCheckOnAll";
            this.btnCheckOnAll.Size = new System.Drawing.Size(138, 30);
            this.btnCheckOnAll.TabIndex = 2;
            // 
            // btnCheckOffAll
            // 
            this.btnCheckOffAll.BackColor = System.Drawing.Color.Transparent;
            this.btnCheckOffAll.Enabled = false;
            this.btnCheckOffAll.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckOffAll.Image")));
            this.btnCheckOffAll.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnCheckOffAll.ImageHover")));
            this.btnCheckOffAll.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnCheckOffAll.ImageNormal")));
            this.btnCheckOffAll.Location = new System.Drawing.Point(782, 275);
            this.btnCheckOffAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheckOffAll.Name = "btnCheckOffAll";
            this.btnCheckOffAll.Size = new System.Drawing.Size(138, 30);
            this.btnCheckOffAll.TabIndex = 3;
            // 
            // mbSaveCsv
            // 
            this.mbSaveCsv.Image = ((System.Drawing.Image)(resources.GetObject("mbSaveCsv.Image")));
            this.mbSaveCsv.ImageHover = ((System.Drawing.Image)(resources.GetObject("mbSaveCsv.ImageHover")));
            this.mbSaveCsv.ImageNormal = ((System.Drawing.Image)(resources.GetObject("mbSaveCsv.ImageNormal")));
            this.mbSaveCsv.Location = new System.Drawing.Point(26, 550);
            this.mbSaveCsv.Name = "mbSaveCsv";
            this.mbSaveCsv.Size = new System.Drawing.Size(161, 46);
            this.mbSaveCsv.TabIndex = 6;
            // 
            // mbOrderCollection
            // 
            this.mbOrderCollection.Image = ((System.Drawing.Image)(resources.GetObject("mbOrderCollection.Image")));
            this.mbOrderCollection.ImageHover = ((System.Drawing.Image)(resources.GetObject("mbOrderCollection.ImageHover")));
            this.mbOrderCollection.ImageNormal = ((System.Drawing.Image)(resources.GetObject("mbOrderCollection.ImageNormal")));
            this.mbOrderCollection.Location = new System.Drawing.Point(207, 550);
            this.mbOrderCollection.Name = "mbOrderCollection";
            this.mbOrderCollection.Size = new System.Drawing.Size(161, 46);
            this.mbOrderCollection.TabIndex = 7;
            // 
            // sbxEmployee
            // 
            this.sbxEmployee.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sbxEmployee.BackgroundImage")));
            this.sbxEmployee.Location = new System.Drawing.Point(25, 36);
            this.sbxEmployee.Name = "sbxEmployee";
            this.sbxEmployee.Size = new System.Drawing.Size(895, 235);
            this.sbxEmployee.TabIndex = 0;
            // 
            // grdEmployee
            // 
            this.grdEmployee.Location = new System.Drawing.Point(25, 305);
            this.grdEmployee.Name = "grdEmployee";
            this.grdEmployee.Size = new System.Drawing.Size(911, 244);
            this.grdEmployee.TabIndex = 4;
            // 
            // pgEmployee
            // 
            this.pgEmployee.CurrPage = 1;
            this.pgEmployee.LastPage = 1;
            this.pgEmployee.Location = new System.Drawing.Point(535, 550);
            this.pgEmployee.Name = "pgEmployee";
            this.pgEmployee.Size = new System.Drawing.Size(383, 31);
            this.pgEmployee.TabIndex = 5;
            // 
            // FBSPROP0050
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.pgEmployee);
            this.Controls.Add(this.grdEmployee);
            this.Controls.Add(this.sbxEmployee);
            this.Controls.Add(this.btnOpen0030);
            this.Controls.Add(this.btnCheckOffAll);
            this.Controls.Add(this.btnCheckOnAll);
            this.Controls.Add(this.btnOpen0040);
            this.Controls.Add(this.mbOrderCollection);
            this.Controls.Add(this.mbSaveCsv);
            this.Controls.Add(this.lblTitle);
            this.Name = "FBSPROP0050";
            this.ShowIcon = true;
            this.ResumeLayout(false);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Runs when the form is first shown. The first search clears the selection, which starts
        /// empty anyway.
        /// </summary>
        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            this.Search(true);
            // Blocks until the first list request completes, so the grid is filled before the form
            // finishes loading.
            this.m_MyNumberGetEmployeeList.WaitForAsyncCompleted();
        }

        /// <summary>
        /// A new search always restarts at the first page and drops all selections.
        /// </summary>
        private void sbxEmployee_OnSearch(Object sender, CSearchEmployeeEventArgs e)
        {
            this.m_nPageOffset = 0;
            // The query is kept so that page changes and a Searched export reuse the same
            // criteria.
            this.m_SearchQuery = e.Query;
            this.Search(true);
        }

        private void sbxEmployee_OnVELRINIXError(Object sender, CFBSErrorEventArgs e)
        {
            List<String> lstParam = null;

            Debug.WriteLine( String.Format( "ErrorCode = {0}, Param = {1}", e.ErrorCode, e.Param ) );

            // A new list is built for each event, so parameters from an earlier error never carry
            // over.
            lstParam = new List<String>();
            
            switch( e.ErrorCode )
            {
                // Error 109 passes the search box parameter through to the message. Error 110
                // always passes fixed end-date and start-date labels. Any other code is only
                // written to the debug output.
                case 109:
                    lstParam.Add(e.Param);
                    Module1.ahel(VELRINIXMessageCode.MEPCP109, lstParam);
                    break;
                case 110:
                    lstParam.Add("終了日");
                    lstParam.Add("開始日");
                    Module1.ahel(VELRINIXMessageCode.MEPCP110, lstParam);
                    break;
            }
        }

        /// <summary>
        /// Restores the designer layout. The search box spans 36 to 271 (36 + 235), the buttons sit
        /// at 275 and the 244-pixel grid starts 30 pixels lower at 305.
        /// </summary>
        private void sbxEmployee_OnBoxExpand(Object sender, System.EventArgs e)
        {
            this.btnOpen0040.Top = 275;
            this.btnCheckOnAll.Top = 275;
            this.btnCheckOffAll.Top = 275;
		    this.grdEmployee.Top = 305;
		    this.grdEmployee.Height = 244;
        }

        /// <summary>
        /// Collapsing the search box moves the buttons up and grows the grid by the same 195 pixels
        /// (439 = 244 + 195), mirroring the values in the expand handler.
        /// </summary>
        private void sbxEmployee_OnBoxCollapse(Object sender, System.EventArgs e)
        {
            // 80 and 110 keep the same 30-pixel gap between the button row and the grid that 275
            // and 305 keep in the expanded layout.
            this.btnOpen0040.Top = 80;
            this.btnCheckOnAll.Top = 80;
            this.btnCheckOffAll.Top = 80;
            this.grdEmployee.Top = 110;
		    this.grdEmployee.Height = 439;

            int nVScrollPosition;
            int nVScrollLastPosition;

            nVScrollPosition = this.grdEmployee.GridCtrl.GetVScrollPosition();
            nVScrollLastPosition = this.grdEmployee.GridCtrl.GetVScrollLastPosition();
            // After the grid grows, the old scroll position can lie past the new end, so it is
            // clamped to the last valid position.
            if ( nVScrollPosition >= nVScrollLastPosition )
            {
                this.grdEmployee.GridCtrl.SetVScrollPosition( nVScrollLastPosition );
            }
        }

        /// <summary>
        /// Both menu handlers record their command before GetEmployeeList2 runs. The export reply
        /// reads these two fields when it arrives, not when the request was started.
        /// </summary>
        private void mbSaveCsv_OnCommand(Object sender, CMenuButtonCommandEventArgs e)
        {
            this.m_nCommandButton = 0;
            this.m_enumCommandTarget = e.CommandTarget;
            this.GetEmployeeList2();
        }

        private void mbOrderCollection_OnCommand(Object sender, CMenuButtonCommandEventArgs e)
        {
            // 1 makes WriteCsv build collection targets instead of opening the CSV screen.
            m_nCommandButton = 1;
            m_enumCommandTarget = e.CommandTarget;
            this.GetEmployeeList2();
        }

        /// <summary>
        /// Hooked in the constructor but does nothing.
        /// </summary>
        private void pgEmployee_OnCurrPageGotFocus(Object sender, System.EventArgs e)
        {
        }

        private void pgEmployee_OnCurrPageChanged(Object sender, CPageChangedEventArgs e)
        {
            // The pager is 1-based while m_nPageOffset is 0-based.
            this.m_nPageOffset = e.NewCurrPage - 1;
            // false keeps checks made on other pages, and the reply copies them onto the new
            // page's rows. Example: moving from page 1 to page 2 sets offset 1, so the request
            // starts at row 1000.
            this.Search(false);
        }

        /// <summary>
        /// Hides this form and opens FBSPROP0030 with the same ids and this form as the one to go
        /// back to. The result of Show1 is not checked here, unlike the row commands.
        /// </summary>
        private void btnOpen0030_OnCommand(Object sender, CButtonCommandEventArgs e)
        {
            FBSPROP0030 frmNext = null;

            this.Hide();

            frmNext = new FBSPROP0030();
            frmNext.Show1(this.m_strSessionId, this.m_strTerminalAuthId, this);
        }

        /// <summary>
        /// Same as btnOpen0030_OnCommand but opens FBSPROP0040.
        /// </summary>
        private void btnOpen0040_OnCommand(Object sender, CButtonCommandEventArgs e)
        {
            FBSPROP0040 frmNext = null;

            this.Hide();

            frmNext = new FBSPROP0040();
            frmNext.Show1(this.m_strSessionId, this.m_strTerminalAuthId, this);
        }

        /// <summary>
        /// Checks every row on the current page. Checks stored for rows on other pages are left as
        /// they are.
        /// </summary>
        private void btnCheckOnAll_OnCommand(Object sender, CButtonCommandEventArgs e)
        {
            int i;
            int n;
            CGridCellCheckBox gcc = null;
            CEmployee employee = null;
            CGridRow gr = null;

            n = this.m_lstEmployee.Count;
            for (i = 0; i < n; i++)
            {
                employee = this.m_lstEmployee[i];
                // SetSelection adds keys for rows not yet in the dictionary and overwrites the
                // rest, so the dictionary keeps one entry per row.
                employee.Checked = true;
                this.SetSelection(employee, true);
            }

            // The data rows are updated first, then the visible grid rows. Only rendered rows have
            // checkbox controls, and rows laid out later take their state from employee.Checked.
            n = this.grdEmployee.GridCtrl.LGrid.Rows.Count;
            for (i = 0; i < n; i++)
            {
                gr = this.grdEmployee.GridCtrl.LGrid.Rows[i];
                // Assumes cell 0 of every row in this grid is a checkbox cell.
                gcc = gr.Cell[0].Ctrl as CGridCellCheckBox;
                gcc.CheckBox.Checked = true;
                gcc.CheckBox.Focus();
            }
        }

        /// <summary>
        /// Mirror of btnCheckOnAll_OnCommand with false. Only this page's rows are unchecked, and
        /// rows checked on other pages stay checked.
        /// </summary>
        private void btnCheckOffAll_OnCommand(Object sender, CButtonCommandEventArgs e)
        {
            int i;
            int n;
            CGridCellCheckBox gcc = null;
            CEmployee employee = null;
            CGridRow gr = null;

            n = m_lstEmployee.Count;
            for (i = 0; i < n; i++)
            {
                employee = this.m_lstEmployee[i];
                employee.Checked = false;
                this.SetSelection(employee, false);
            }

            n = this.grdEmployee.GridCtrl.LGrid.Rows.Count;
            for (i = 0; i < n; i++)
            {
                gr = this.grdEmployee.GridCtrl.LGrid.Rows[i];
                gcc = gr.Cell[0].Ctrl as CGridCellCheckBox;
                gcc.CheckBox.Checked = false;
                gcc.CheckBox.Focus();
            }
        }

        /// <summary>
        /// Called as a row's checkbox cell is laid out. The row takes its state from
        /// employee.Checked, which the list callback and the check handlers keep equal to
        /// m_dicSelection.
        /// </summary>
        private void grdEmployee_OnGridRowCheckLayouted(System.Object sender, CGridRowLayoutedEventArgs e)
        {
            int nRealRow;
            CGridCellCheckBox gcc = null;
            CGridRow gr = null;
            CEmployee employee = null;

            gcc = null;
            gr = e.RowLayouted;
            // RealRow is the index into m_lstEmployee of the row shown in this grid line.
            nRealRow = gr.RealRow;
            // RealRow can fall outside the loaded list, for example while the list is being
            // replaced, so rows out of range are left as they are.
            if (0 <= nRealRow && nRealRow < this.m_lstEmployee.Count)
            {
                employee = this.m_lstEmployee[nRealRow];
                gcc = gr.Cell[0].Ctrl as CGridCellCheckBox;
                gcc.CheckBox.Checked = employee.Checked;
                gcc.CheckBox.Focus();
            }
        }

        /// <summary>
        /// Fills the text cells of a laid-out row: type, department, control number, two name
        /// columns, three registration states, address, email and date, in cells 0 to 10.
        /// </summary>
        private void grdEmployee_OnGridRowLayouted(System.Object sender, CGridRowLayoutedEventArgs e)
        {
            CGridRow gr = null;
            CEmployee employee = null;

            gr = e.RowLayouted;
            int nRealRow = gr.RealRow;
            if (0 <= nRealRow && nRealRow < this.m_lstEmployee.Count)
            {
                employee = this.m_lstEmployee[nRealRow];

                String ControlType;
                // ControlType 0 shows the employee label, and any other value shows the sole
                // proprietor label.
                if(employee.ControlType == 0)
                {
                    ControlType = "従業員";
                }
                else
                {
                    ControlType = "個人事業主";
                }

                gr.Cell[0].Ctrl.Text = ControlType;
                gr.Cell[1].Ctrl.Text = employee.Department;
                gr.Cell[2].Ctrl.Text = employee.ControlNumber;

                // ControlKind 0 shows the person's own name with "-" in cell 4. Otherwise cell 3
                // holds the employee's name and cell 4 holds this record's own name, used for
                // family rows.
                if(employee.ControlKind == 0)
                {
                    // String.Concat treats a null part as empty, so a missing first name still
                    // gives the last name plus one trailing space.
                    gr.Cell[3].Ctrl.Text = String.Concat(String.Concat(employee.LastName, " "), employee.FirstName);
                    gr.Cell[4].Ctrl.Text = "-";
                }
                else
                {
                    gr.Cell[3].Ctrl.Text = String.Concat(String.Concat(employee.EmployeeLastName, " "), employee.EmployeeFirstName);
                    gr.Cell[4].Ctrl.Text = String.Concat(String.Concat(employee.LastName, " "), employee.FirstName);
                }

                String MyNumberStatus;
                // Zero means not registered and is drawn in the first colour. Any other value
                // counts as registered. The same rule applies to the two file columns below.
                if(employee.MyNumberStatus == 0)
                {
                    MyNumberStatus = "未登録";
                }
                else
                {
                    MyNumberStatus = "登録済み";
                }
                gr.Cell[5].Ctrl.Text = MyNumberStatus;
                if (employee.MyNumberStatus == 0)
                {
                    Color FntColorR = Color.FromArgb(0xDD, 0x28, 0x7F);
                    gr.Cell[5].Ctrl.ForeColor = FntColorR;
                }
                else
                {
                    Color FntColorB = Color.FromArgb(0x51, 0xA3, 0xD4);
                    gr.Cell[5].Ctrl.ForeColor = FntColorB;
                }

                String MyNumberFileRegistered;
                if(employee.MyNumberFileRegistered == 0)
                {
                    MyNumberFileRegistered = "未登録";
                }
                else
                {
                    MyNumberFileRegistered = "登録済み";
                }
                gr.Cell[6].Ctrl.Text = MyNumberFileRegistered;
                if (employee.MyNumberFileRegistered == 0)
                {
                    Color FntColorR = Color.FromArgb(0xDD, 0x28, 0x7F);
                    gr.Cell[6].Ctrl.ForeColor = FntColorR;
                }
                else
                {
                    Color FntColorB = Color.FromArgb(0x51, 0xA3, 0xD4);
                    gr.Cell[6].Ctrl.ForeColor = FntColorB;
                }

                String IdentityFileRegistered;
                if(employee.IdentityFileRegistered == 0)
                {
                    IdentityFileRegistered = "未登録";
                }
                else
                {
                    IdentityFileRegistered = "登録済み";
                }
                gr.Cell[7].Ctrl.Text = IdentityFileRegistered;
                if (employee.IdentityFileRegistered == 0)
                {
                    Color FntColorR = Color.FromArgb(0xDD, 0x28, 0x7F);
                    gr.Cell[7].Ctrl.ForeColor = FntColorR;
                }
                else
                {
                    Color FntColorB = Color.FromArgb(0x51, 0xA3, 0xD4);
                    gr.Cell[7].Ctrl.ForeColor = FntColorB;
                }
                
                // Address, email and date are shown as they came from the reply, without
                // formatting.
                gr.Cell[8].Ctrl.Text = employee.Address;
                gr.Cell[9].Ctrl.Text = employee.Email;
                gr.Cell[10].Ctrl.Text = employee.MyNumberDate;
            }
        }

        /// <summary>
        /// Called as a row's command cell is laid out. Cell 0 of this grid holds the detail, edit
        /// and delete buttons, and the row's ControlKind decides whether they show.
        /// </summary>
        private void grdEmployee_OnGridRowCommandLayouted(System.Object sender, CGridRowLayoutedEventArgs e)
        {
            CGridRow gr = null;
            CEmployee employee = null;
            CGridCellCommand4 gc = null;
            int nRealRow;

            gc = null;
            gr = e.RowLayouted;
            nRealRow = gr.RealRow;
            if (0 <= nRealRow && nRealRow < this.m_lstEmployee.Count)
            {
                employee = this.m_lstEmployee[nRealRow];
                gc = gr.Cell[0].Ctrl as CGridCellCommand4;
                // Detail, edit and delete are offered only for ControlKind 0 rows.
                if (employee.ControlKind == 0)
                {
                    gc.DetailButton.Visible = true;
                    gc.EditButton.Visible = true;
                    gc.DeleteButton.Visible = true;
                }
                else
                {
                    gc.DetailButton.Visible = false;
                    gc.EditButton.Visible = false;
                    gc.DeleteButton.Visible = false;
                }
            }
        }

        /// <summary>
        /// Handles a row's checkbox and button commands. The checkbox commands update the row, the
        /// dictionary and the CheckOff menu entries. Detail, edit and delete open FBSPROP0060, 0070
        /// or 0080 for the row's EmployeeId.
        /// </summary>
        private void grdEmployee_OnGridRowCommanded(System.Object sender, CGridRowCommandedEventArgs e)
        {
            CEmployee employee = null;
            String strEmployeeId = null;
            int nRealRow;

            FBSPROP0060 frmFBSPROP0060 = null;
            FBSPROP0070 frmFBSPROP0070 = null;
            FBSPROP0080 frmFBSPROP0080 = null;

            String strMessage = null;

            strMessage = String.Format("{0} 行目でコマンド {1} が発行されました.", e.RowCommanded.RealRow, e.Command);
            Debug.WriteLine(strMessage);

            nRealRow = e.RowCommanded.RealRow;
            // Only the upper bound is checked here, unlike the layout handlers.
            if (nRealRow < this.m_lstEmployee.Count)
            {
                employee = this.m_lstEmployee[nRealRow];
                strEmployeeId = employee.EmployeeId;

                switch (e.Command)
                {
                    case GridRowCommand.CheckOn:
                        // ContainsValue below scans the whole dictionary, so a check on any page
                        // counts here, while the list callback looks only at the current page's
                        // rows.
                        employee.Checked = true;
                        this.SetSelection(employee, true);
                        // Only the CheckOff entries depend on the selection. The CheckOn entries
                        // follow the row count in the list result handler.
                        if (m_dicSelection.ContainsValue(true) == true)
                        {
                            this.mbSaveCsv.SetToolStripMenuEnabled(ButtonState.CheckOff, true);
                            this.mbOrderCollection.SetToolStripMenuEnabled(ButtonState.CheckOff, true);
                        }
                        break;

                    case GridRowCommand.CheckOff:
                        employee.Checked = false;
                        this.SetSelection(employee, false);
                        // Unchecking disables the CheckOff entries only when no entry anywhere in
                        // the dictionary is still true.
                        if(m_dicSelection.ContainsValue(true) == false)
                        {
                            this.mbSaveCsv.SetToolStripMenuEnabled(ButtonState.CheckOff, false);
                            this.mbOrderCollection.SetToolStripMenuEnabled(ButtonState.CheckOff, false);
                        }
                        break;

                    // 詳細
                    case GridRowCommand.Detail:
                        // This form is hidden before the child opens. If Show1 fails, only a
                        // message is shown and this form remains hidden.
                        this.Hide();
                        frmFBSPROP0060 = new FBSPROP0060();
                        // The child screen gets the same session ids and this form to return to.
                        // MEPCZ903 is shown when it returns false.
                        if (frmFBSPROP0060.Show1(this.m_strSessionId, this.m_strTerminalAuthId, strEmployeeId, this) == false)
                        {
                            Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
                            break;
                        }

                        break;

                    // 更新
                    case GridRowCommand.Edit:
                        this.Hide();
                        // Same flow as Detail, opening FBSPROP0070 for the row's EmployeeId.
                        frmFBSPROP0070 = new FBSPROP0070();
                        if (frmFBSPROP0070.Show1(this.m_strSessionId, this.m_strTerminalAuthId, strEmployeeId, this) == false)
                        {
                            Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
                            break;
                        }

                        break;

                    case GridRowCommand.Delete:
                        this.Hide();
                        // Same flow as Detail, opening FBSPROP0080 for the row's EmployeeId.
                        frmFBSPROP0080 = new FBSPROP0080();
                        if (frmFBSPROP0080.Show1(this.m_strSessionId, this.m_strTerminalAuthId, strEmployeeId, this) == false)
                        {
                            Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
                        }
                        break;
                }
            }
        }
        #endregion
        #region EMPLOYEE_GET_EMPLOYEE_LIST
        /// <summary>
        /// Handles each list reply. It hides the processing screen, takes the reply's session id
        /// and parses the global result code. Code 0 reads the rows, restores their checks, lays
        /// out the grid, sets the pager and enables the buttons; any other outcome shows an error
        /// message.
        /// </summary>
        private void MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved(CAsyncHttp sAsyncHttp, RequestResultRetrievedEventArgs e)
        {
            String strMessage = null;

            String strResultCode = null;
            int nTerminalErrorKind;
            String strErrorItems = null;
            String strTerminalErrorInstruction = null;
            String strErrorInstruction = null;

            int intResultCode;
            int intMessageCode;
            CIHParam cIHParam;
            VELRINIXErrorHandler VELRINIXErrorHandler = null;

            List<CEmployee> lstEmployee = new List<CEmployee>();

            List<CEmployee> resultEmployee1 = new List<CEmployee>();
            List<CEmployee> resultEmployee2 = new List<CEmployee>();

            // The sender is the list request object itself. Its parsed rows and TotalCount are
            // read from it below.
            CInterfaceMyNumberGetEmployeeList im = (CInterfaceMyNumberGetEmployeeList)sAsyncHttp;
            // The current list is emptied before the result code is checked. On any error path the
            // grid's row callbacks therefore find no rows and skip their work, and m_lstEmployee
            // stays empty until a successful response.
            this.m_lstEmployee.Clear();
            strMessage = e.ResponseText;
            // The reply ends the processing screen, error or not, so after a message the list can be used or left.
            this.hideProcessingScreen();

            // Taken before the result code is checked, so an error reply also updates the session
            // that later requests and screens use.
            this.setSessionId(sAsyncHttp.SessionId);
            // The result code arrives as text. A missing or non-numeric one fails TryParse and
            // goes to the else branch.
            strResultCode = this.getIHGlobalResultCode(strMessage);

            if (Int32.TryParse(strResultCode, out intResultCode) == true)
            {
                switch (intResultCode)
                {
                    default:
                        // A parsed nonzero result code is handled the same way as an unparseable
                        // one in the else branch below. Terminal error kind 6 maps the server
                        // error code to a message, other kinds map the kind itself, and no kind
                        // falls back to the HTTP status.
                        nTerminalErrorKind = this.getIHParamErrorTerminalErrorKind(strMessage);

                        if (nTerminalErrorKind > 0)
                        {
                            switch (nTerminalErrorKind)
                            {
                                case 6:
                                    strErrorItems = this.getIHParamErrorErrorItems(strMessage);
                                    strTerminalErrorInstruction = this.getIHParamErrorTerminalErrorInstruction(strMessage);
                                    // ErrorDisp supplies the server error code that is used to
                                    // look up the message.
                                    cIHParam = this.getIHParamErrorErrorDisp(strMessage);
                                    strErrorInstruction = this.getIHParamErrorErrorInstruction(strMessage);

                                    // A message code of 0 means no mapping was found, so the
                                    // generic message is shown instead.
                                    intMessageCode = this.getMessageCodeErrorCode(cIHParam.m_strErrorCode, "", "");

                                    if (intMessageCode == 0)
                                    {
                                        Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                                    }
                                    else
                                    {
                                        // The message code and the server's instruction text are
                                        // shown through VELRINIXError.
                                        VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                                        VELRINIXErrorHandler(intMessageCode, strErrorInstruction);
                                    }
                                    break;

                                default:
                                    strErrorItems = this.getIHParamErrorErrorItems(strMessage);
                                    strTerminalErrorInstruction = this.getIHParamErrorTerminalErrorInstruction(strMessage);
                                    // Here the message is looked up from the terminal error kind
                                    // itself, and the terminal instruction text goes with it.
                                    intMessageCode = this.getMessageCodeTerminalErrorKind(nTerminalErrorKind, "", "");

                                    // 端末との通信に失敗しました処理（サーバからERROR_KINDを取得して判定する）
                                    if (intMessageCode == 0)
                                    {
                                        Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                                    }
                                    else
                                    {
                                        VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                                        VELRINIXErrorHandler(intMessageCode, strTerminalErrorInstruction);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // With no terminal error kind, the HTTP status code as text picks the
                            // message, and the raw response goes with it as detail.
                            intMessageCode = this.getMessageCodeHTTPStatusCode(sAsyncHttp.IHHTTPStatusCode.ToString(), "", "");

                            // Paging reads Offset as page index times 1000 and the constructor
                            // sets Limit to 1000 as a literal, not from m_nRowsPerPage. If the
                            // page size changes, these two values, m_nRowsPerPage and the LastPage
                            // formula must all be changed together. Example: page 3 is offset 2,
                            // so the request starts at 2000.
                            if (intMessageCode == 0)
                            {
                                Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                            }
                            else
                            {
                                VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                                VELRINIXErrorHandler(intMessageCode, sAsyncHttp.Response);
                            }
                        }
                        break;
                    
                    case 0:
                        // ReadPersonalInfo parses the reply text. PersonalInfoList and TotalCount
                        // are then read from the same object.
                        im.ReadPersonalInfo(strMessage);

                        // The parsed list replaces the empty one made at the top and becomes this
                        // page's rows as it is.
                        lstEmployee = im.PersonalInfoList;

                        // Copies the remembered selection onto each fetched row so checkboxes
                        // redraw correctly when returning to a page that was already visited.
                        foreach (CEmployee employee in lstEmployee)
                        {
                            if (this.InitSelection(employee) == true)
                            {
                                employee.Checked = true;
                            }
                            else
                            {
                                employee.Checked = false;
                            }
                        }

                        // The new list must be assigned before grdEmployee.Layout. The layout
                        // raises the row callbacks, and those callbacks index m_lstEmployee by
                        // RealRow.
                        this.m_lstEmployee = lstEmployee;
                        this.grdEmployee.Layout(sAsyncHttp.SessionId, CFBS.WinAFXURL, this.m_lstEmployee.Count, 0);
                        
                        // Example: m_nPageOffset 0 shows page 1 on the pager.
                        pgEmployee.CurrPage = this.m_nPageOffset + 1;
                        if (im.TotalCount > 0)
                        {
                            // LastPage is ceil(TotalCount / m_nRowsPerPage) without floating
                            // point. With 2500 rows this gives (2499 / 1000) + 1 = 3. With exactly
                            // 1000 rows it gives 999 / 1000 + 1 = 1. A TotalCount of zero falls to
                            // the else branch so the pager never shows page 0.
                            pgEmployee.LastPage = (im.TotalCount - 1) / this.m_nRowsPerPage + 1;
                        }
                        else
                        {
                            pgEmployee.LastPage = 1;
                        }
                        
                        // The CheckOff menu entries export only the checked rows, so they are
                        // enabled only if at least one row on this page is checked. Checked rows
                        // on other pages do not count here.
                        foreach (CEmployee employee in lstEmployee)
                        {
                            // InitSelection has already registered every row above, so each key
                            // exists here, and this gives the same result as employee.Checked.
                            if (this.GetSelection(employee) == true)
                            {
                                resultEmployee1.Add(employee);
                            }
                        }

                        if (resultEmployee1.Count > 0)
                        {
                            this.mbSaveCsv.SetToolStripMenuEnabled(ButtonState.CheckOff, true);
                            this.mbOrderCollection.SetToolStripMenuEnabled(ButtonState.CheckOff, true);
                        }
                        else
                        {
                            this.mbSaveCsv.SetToolStripMenuEnabled(ButtonState.CheckOff, false);
                            this.mbOrderCollection.SetToolStripMenuEnabled(ButtonState.CheckOff, false);
                        }

                        // The CheckOn entries and the check-all and uncheck-all buttons need at
                        // least one row on the page to act on.
                        if (this.m_lstEmployee.Count > 0)
                        {
                            this.btnCheckOnAll.Enabled = true;
                            this.btnCheckOffAll.Enabled = true;

                            this.mbSaveCsv.SetToolStripMenuEnabled(ButtonState.CheckOn, true);
                            this.mbOrderCollection.SetToolStripMenuEnabled(ButtonState.CheckOn, true);
                        }
                        else
                        {
                            this.btnCheckOnAll.Enabled = false;
                            this.btnCheckOffAll.Enabled = false;

                            this.mbSaveCsv.SetToolStripMenuEnabled(ButtonState.CheckOn, false);
                            this.mbOrderCollection.SetToolStripMenuEnabled(ButtonState.CheckOn, false);
                        }

                        // Hidden again after the layout, as was already done when the reply
                        // arrived.
                        this.hideProcessingScreen();

                        this.setLocation(this.Location);
                        break;
                }
            }
            else
            {
                nTerminalErrorKind = this.getIHParamErrorTerminalErrorKind(strMessage);
                if (nTerminalErrorKind > 0)
                {
                    switch(nTerminalErrorKind)
                    {
                        case 6:
                            strErrorItems = this.getIHParamErrorErrorItems(strMessage);
                            strTerminalErrorInstruction = this.getIHParamErrorTerminalErrorInstruction(strMessage);
                            cIHParam = this.getIHParamErrorErrorDisp(strMessage);
                            strErrorInstruction = this.getIHParamErrorErrorInstruction(strMessage);

                            intMessageCode = this.getMessageCodeErrorCode(cIHParam.m_strErrorCode, "", "");

                            if (intMessageCode == 0)
                            {
                                Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                            }
                            else
                            {
                                VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                                VELRINIXErrorHandler(intMessageCode, strErrorInstruction);
                            }
                            break;

                        default:
                            strErrorItems = this.getIHParamErrorErrorItems(strMessage);
                            strTerminalErrorInstruction = this.getIHParamErrorTerminalErrorInstruction(strMessage);
                            intMessageCode = this.getMessageCodeTerminalErrorKind(nTerminalErrorKind, "", "");

                            // 端末との通信に失敗しました処理
                            if (intMessageCode == 0)
                            {
                                Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                            }
                            else
                            {
                                VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                                VELRINIXErrorHandler(intMessageCode, strTerminalErrorInstruction);
                            }
                            break;
                    }
                }
                else
                {
                    // Same fallback as in the parsed branch: the HTTP status picks the message and
                    // the raw response is the detail.
                    intMessageCode = this.getMessageCodeHTTPStatusCode(sAsyncHttp.IHHTTPStatusCode.ToString(), "", "");

                    if (intMessageCode == 0)
                    {
                        Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                    }
                    else
                    {
                        VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                        VELRINIXErrorHandler(intMessageCode, sAsyncHttp.Response);
                    }
                }
            }
        }
        #endregion
        #region EMPLOYEE_GET_CSV

        /// <summary>
        /// Returns false without a new request while a previous export request is still in flight,
        /// so double clicks do not overlap. m_nCommandButton and m_enumCommandTarget are already
        /// overwritten by the caller before this check.
        /// </summary>
        private Boolean GetEmployeeList2()
        {
            if (this.m_MyNumberGetEmployeeList2.IsAsyncBusy() == true)
            {
                return false;
            }

            // Shown before the request starts. The export callback and WriteCsv both hide it.
            this.dispProcessingScreen("取得中", true);

            this.m_MyNumberGetEmployeeList2.Offset = 0;
            // Offset 0 with Limit 0 is sent for the export request, unlike the paged list, which
            // always uses Limit 1000.
            this.m_MyNumberGetEmployeeList2.Limit = 0;

            // The Searched target falls back to the unfiltered query when no search has been run
            // yet.
            if ((this.m_enumCommandTarget == CommandTarget.Searched) && (this.m_SearchQuery != null))
            {
                this.m_MyNumberGetEmployeeList2.ControlType = this.m_SearchQuery.ControlType;
                this.m_MyNumberGetEmployeeList2.ControlNumber = this.m_SearchQuery.ControlNumber;
                this.m_MyNumberGetEmployeeList2.Department = this.m_SearchQuery.Department;
                this.m_MyNumberGetEmployeeList2.LastName = this.m_SearchQuery.LastName;
                this.m_MyNumberGetEmployeeList2.FirstName = this.m_SearchQuery.FirstName;
                this.m_MyNumberGetEmployeeList2.LastNameKana = this.m_SearchQuery.LastNameKana;
                this.m_MyNumberGetEmployeeList2.FirstNameKana = this.m_SearchQuery.FirstNameKana;
                this.m_MyNumberGetEmployeeList2.Address = this.m_SearchQuery.Address;
                this.m_MyNumberGetEmployeeList2.MyNumberStatus = this.m_SearchQuery.MyNumberStatus;
                this.m_MyNumberGetEmployeeList2.MyNumberFileStatus = this.m_SearchQuery.MyNumberFile;
                this.m_MyNumberGetEmployeeList2.IdentityFileStatus = this.m_SearchQuery.IdentityFile;
                this.m_MyNumberGetEmployeeList2.FromDate = this.m_SearchQuery.MyNumberDateFrom;
                this.m_MyNumberGetEmployeeList2.ToDate = this.m_SearchQuery.MyNumberDateTo;
            }
            else
            { // 全データ取得
                // All and Checked targets both fetch every row. For Checked, WriteCsv later keeps
                // only rows marked in m_dicSelection, which may come from several pages.
                this.m_MyNumberGetEmployeeList2.ControlType = -1;
                this.m_MyNumberGetEmployeeList2.ControlNumber = null;
                this.m_MyNumberGetEmployeeList2.Department = null;
                this.m_MyNumberGetEmployeeList2.LastName = null;
                this.m_MyNumberGetEmployeeList2.FirstName = null;
                this.m_MyNumberGetEmployeeList2.LastNameKana = null;
                this.m_MyNumberGetEmployeeList2.FirstNameKana = null;
                this.m_MyNumberGetEmployeeList2.Address = null;
                this.m_MyNumberGetEmployeeList2.MyNumberStatus = -1;
                this.m_MyNumberGetEmployeeList2.MyNumberFileStatus = -1;
                this.m_MyNumberGetEmployeeList2.IdentityFileStatus = -1;
                this.m_MyNumberGetEmployeeList2.FromDate = null;
                this.m_MyNumberGetEmployeeList2.ToDate = null;
            }

            // Same fixed flags as the paged list request.
            this.m_MyNumberGetEmployeeList2.MyNumberDisable = 1;

            this.m_MyNumberGetEmployeeList2.FamilyMyNumberDisable = 1;

            // Unlike Search, this returns the result of AsyncRequest, though both menu handlers
            // ignore it.
            return this.m_MyNumberGetEmployeeList2.AsyncRequest();
        }

        /// <summary>
        /// Same error handling as the list callback, but on success the raw Contents are handed to
        /// WriteCsv and the grid is left untouched.
        /// </summary>
        private void MyNumberGetEmployeeList2_OnAsyncRequestResultRetrieved(CAsyncHttp sAsyncHttp, RequestResultRetrievedEventArgs e)
        {
            String strMessage = null;

            String strResultCode = null;
            int nTerminalErrorKind;
            String strErrorItems = null;
            String strTerminalErrorInstruction = null;
            String strErrorInstruction = null;

            int intResultCode;
            int intMessageCode;
            CIHParam cIHParam;
            VELRINIXErrorHandler VELRINIXErrorHandler = null;

            CInterfaceMyNumberGetEmployeeList im = (CInterfaceMyNumberGetEmployeeList)sAsyncHttp;
            strMessage = e.ResponseText;
            this.hideProcessingScreen();

            // As in the list callback, the reply's session id is stored before the result is
            // checked.
            this.setSessionId(sAsyncHttp.SessionId);
            strResultCode = this.getIHGlobalResultCode(strMessage);

            if (Int32.TryParse(strResultCode, out intResultCode) == true)
            {
                switch (intResultCode)
                {
                    default:
                        nTerminalErrorKind = this.getIHParamErrorTerminalErrorKind(strMessage);

                        if (nTerminalErrorKind > 0)
                        {
                            switch (nTerminalErrorKind)
                            {
                                case 6:
                                    strErrorItems = this.getIHParamErrorErrorItems(strMessage);
                                    strTerminalErrorInstruction = this.getIHParamErrorTerminalErrorInstruction(strMessage);
                                    cIHParam = this.getIHParamErrorErrorDisp(strMessage);
                                    strErrorInstruction = this.getIHParamErrorErrorInstruction(strMessage);

                                    intMessageCode = this.getMessageCodeErrorCode(cIHParam.m_strErrorCode, "", "");

                                    // 端末とサーバのアプリ間でエラーが発生しました処理
                                    if (intMessageCode == 0)
                                    {
                                        Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                                    }
                                    else
                                    {
                                        VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                                        VELRINIXErrorHandler(intMessageCode, strErrorInstruction);
                                    }
                                    break;

                                default:
                                    strErrorItems = this.getIHParamErrorErrorItems(strMessage);
                                    strTerminalErrorInstruction = this.getIHParamErrorTerminalErrorInstruction(strMessage);
                                    intMessageCode = this.getMessageCodeTerminalErrorKind(nTerminalErrorKind, "", "");

                                    // 端末との通信に失敗しました処理（サーバからERROR_KINDを取得して判定する）
                                    if (intMessageCode == 0)
                                    {
                                        Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                                    }
                                    else
                                    {
                                        VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                                        VELRINIXErrorHandler(intMessageCode, strTerminalErrorInstruction);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // The HTTP status picks the message when the reply gives no terminal
                            // error kind.
                            intMessageCode = this.getMessageCodeHTTPStatusCode(sAsyncHttp.IHHTTPStatusCode.ToString(), "", "");

                            if (intMessageCode == 0)
                            {
                                Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                            }
                            else
                            {
                                VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                                VELRINIXErrorHandler(intMessageCode, sAsyncHttp.Response);
                            }
                        }
                        break;

                    case 0:
                        // Both branches make the same call. m_nCommandButton (0 for CSV, 1 for
                        // collection) is passed through so WriteCsv can choose the output.
                        if (this.m_nCommandButton == 0)
                        {
                            // Any Contents that is not the employee list root becomes null in
                            // WriteCsv's cast, and that screen then gets an empty list.
                            this.WriteCsv(e.Contents, this.m_nCommandButton);
                        }
                        else
                        {
                            this.WriteCsv(e.Contents, this.m_nCommandButton);
                        }
                        break;
                }
            }
            else
            {
                nTerminalErrorKind = this.getIHParamErrorTerminalErrorKind(strMessage);
                if (nTerminalErrorKind > 0)
                {
                    switch (nTerminalErrorKind)
                    {
                        case 6:
                            strErrorItems = this.getIHParamErrorErrorItems(strMessage);
                            strTerminalErrorInstruction = this.getIHParamErrorTerminalErrorInstruction(strMessage);
                            cIHParam = this.getIHParamErrorErrorDisp(strMessage);
                            strErrorInstruction = this.getIHParamErrorErrorInstruction(strMessage);

                            intMessageCode = this.getMessageCodeErrorCode(cIHParam.m_strErrorCode, "", "");

                            // 端末とサーバのアプリ間でエラーが発生しました処理
                            if (intMessageCode == 0)
                            {
                                Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                            }
                            else
                            {
                                VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                                VELRINIXErrorHandler(intMessageCode, strErrorInstruction);
                            }
                            break;

                        default:
                            strErrorItems = this.getIHParamErrorErrorItems(strMessage);
                            strTerminalErrorInstruction = this.getIHParamErrorTerminalErrorInstruction(strMessage);
                            intMessageCode = this.getMessageCodeTerminalErrorKind(nTerminalErrorKind, "", "");

                            // 端末との通信に失敗しました処理
                            if (intMessageCode == 0)
                            {
                                Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                            }
                            else
                            {
                                VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                                VELRINIXErrorHandler(intMessageCode, strTerminalErrorInstruction);
                            }
                            break;
                    }
                }
                else
                {
                    intMessageCode = this.getMessageCodeHTTPStatusCode(sAsyncHttp.IHHTTPStatusCode.ToString(), "", "");

                    if (intMessageCode == 0)
                    {
                        Module1.ahel(VELRINIXMessageCode.MEPCZ902, null);
                    }
                    else
                    {
                        VELRINIXErrorHandler = new VELRINIXErrorHandler(this.VELRINIXError);
                        VELRINIXErrorHandler(intMessageCode, sAsyncHttp.Response);
                    }
                }
            }
        }
        #endregion
        #region Methodss
        /// <summary>
        /// Reads the remembered selection for a newly fetched row and registers unseen rows as
        /// unchecked. This keeps the selection state across page changes, because Search(false)
        /// does not clear m_dicSelection.
        /// </summary>
        private Boolean InitSelection(CEmployee employee)
        {
            // A selection is keyed by EmployeeId and FamilyId concatenated with no separator, so
            // an employee and each family member get separate entries. Two different id pairs that
            // concatenate to the same string would share one selection flag.
            if (this.m_dicSelection.ContainsKey(employee.EmployeeId + employee.FamilyId) == false)
            {
                // Example: a row whose FamilyId is null or empty is keyed by its EmployeeId alone,
                // since adding a null string adds nothing.
                this.m_dicSelection.Add(employee.EmployeeId + employee.FamilyId, false);
            }
            // The key is sure to exist at this point, so the indexer cannot throw.
            return this.m_dicSelection[employee.EmployeeId + employee.FamilyId];
        }

        /// <summary>
        /// Unlike InitSelection, this never adds a key, so an unknown row reads as unchecked
        /// without growing the dictionary.
        /// </summary>
        private Boolean GetSelection(CEmployee employee)
        {
            // Builds the same concatenated key as InitSelection and SetSelection, so all three
            // always read and write the same entry.
            if (this.m_dicSelection.ContainsKey(employee.EmployeeId + employee.FamilyId) == true)
            {
                return this.m_dicSelection[employee.EmployeeId + employee.FamilyId];
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The session the last reply was requested with; the next requests and screens use it.
        /// </summary>
        private void setSessionId(String strSessionId)
        {
            this.m_strSessionId = strSessionId;
        }

        /// <summary>
        /// Hands the fetched rows, each marked with its remembered selection, on to the chosen
        /// command: 0 opens the CSV export (FBSPROP0240, which picks the checked rows itself when
        /// the target is Checked), 1 starts a collection request (FBSPROP0120) for the employees
        /// themselves among the targets; family rows are not collection targets.
        /// </summary>
        private void WriteCsv(object objContents, int nCommandButton)
        {
            // The as cast gives null for any other content type, and the check below then leaves
            // the row list empty.
            CMyNumberEmployeeListRoot xmlEmployeeList = objContents as CMyNumberEmployeeListRoot;
            List<CEmployee> lstEmployee = new List<CEmployee>();
            List<CMNCollectionTarget> lstTarget = new List<CMNCollectionTarget>();
            CMNCollectionTarget target = null;
            FBSPROP0240 frm0240 = null;
            FBSPROP0120 frm0120 = null;

            this.hideProcessingScreen();

            if (xmlEmployeeList != null && xmlEmployeeList.Employees != null && xmlEmployeeList.Employees.Employee != null)
            {
                foreach (CMyNumberEmployee xmlEmployee in xmlEmployeeList.Employees.Employee)
                {
                    // Each row is rebuilt from its XML record, so Checked comes from the
                    // dictionary rather than from the grid, and covers rows on every page.
                    CEmployee employee = new CEmployee(xmlEmployee);
                    employee.Checked = this.GetSelection(employee);
                    // FBSPROP0240 counts every row it is handed as a target.
                    if (this.m_enumCommandTarget == CommandTarget.Checked && employee.Checked == false) continue;
                    lstEmployee.Add(employee);
                }
            }

            // For the CSV command, FBSPROP0240 gets the target and the filtered list. This form is
            // not hidden, unlike on the collection path.
            if (nCommandButton == 0)
            {
                frm0240 = new FBSPROP0240();
                frm0240.ShowDialog1(this.m_strSessionId, this.m_strTerminalAuthId, this.m_enumCommandTarget, lstEmployee, this);
                return;
            }

            // Example: with target Checked and two checked employees plus one checked family row,
            // the list holds three rows and two collection targets are built.
            foreach (CEmployee employee in lstEmployee)
            {
                if (employee.ControlKind != 0) continue;
                if (this.m_enumCommandTarget == CommandTarget.Checked && employee.Checked == false) continue;

                target = new CMNCollectionTarget();
                target.EmployeeId = employee.EmployeeId;
                target.ControlType = employee.ControlType;
                target.ControlNumber = employee.ControlNumber;
                target.Department = employee.Department;
                // Name and kana are each joined with one space, in the same way the grid shows
                // names.
                target.Name = employee.LastName + " " + employee.FirstName;
                target.NameKana = employee.LastNameKana + " " + employee.FirstNameKana;
                target.Email = employee.Email;
                lstTarget.Add(target);
            }

            // This form is hidden first and shown again only when Show2 returns false, after the
            // message.
            this.Hide();
            frm0120 = new FBSPROP0120();
            this.m_frm0120 = frm0120;
            if (frm0120.Show2(this.m_strSessionId, this.m_strTerminalAuthId, lstTarget, this) == false)
            {
                Module1.ahel(VELRINIXMessageCode.MEPCZ903, null);
                this.Show();
            }
        }

        /// <summary>
        /// Inserts or overwrites, so selecting the same row twice is harmless.
        /// </summary>
        private void SetSelection(CEmployee employee, Boolean bChecked)
        {
            if (this.m_dicSelection.ContainsKey(employee.EmployeeId + employee.FamilyId) == true)
            {
                this.m_dicSelection[employee.EmployeeId + employee.FamilyId] = bChecked;
            }
            else
            {
                this.m_dicSelection.Add(employee.EmployeeId + employee.FamilyId, bChecked);
            }
        }
        #endregion
    }
}
