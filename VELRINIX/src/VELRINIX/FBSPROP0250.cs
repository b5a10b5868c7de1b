/*
 * Fetches the employees who can be chosen as collection targets, shows them 100 to a page in a
 * grid with a checkbox column, and keeps each employee's checked state across page changes. Show1
 * stores the session and terminal IDs and a return form, then shows the window. Form_Load puts up
 * a processing overlay and sends the list request. The request's asynchronous result handler
 * stores the response and calls dispScreen, which sets the page count and draws a page through
 * dispScreen2. dispScreen2 rebuilds the current page list that the grid row events read, and
 * registers each shown employee in the selection dictionary; the checkbox, select-all and
 * clear-all handlers then update that dictionary. Both bottom buttons return to the stored form
 * and close, and the public members expose the built target list and selection map.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.Thread;
using Bratadex.Http.ResponseData;
using System.Reflection;

namespace VELRINIX
{
    public partial class FBSPROP0250 : VELRINIXExForm
    {
        /// <summary>
        /// Session ID passed to Show1 and copied into each list request.
        /// </summary>
        private string      m_strSessionId;
        private string      m_strTerminalAuthId;
        /// <summary>
        /// Form that is moved to this form's position and shown again when either bottom button is
        /// used; null when Show1 received no form.
        /// </summary>
        private VELRINIXExForm   m_frmBackTo;

        /// <summary>
        /// Zero-based index of the page being drawn; a pager change sets it to the new one-based
        /// page minus one.
        /// </summary>
        private int         lPageOffset;
        private int         lLastPage;

        /// <summary>
        /// Five-column grid built in the constructor; after each draw its row count follows
        /// m_lstClcTgtList.
        /// </summary>
        private CGridSingle gsCollectSubjectList;

        /// <summary>
        /// Every dispScreen2 call appends a target for each employee in the response; this list is
        /// what CollectionTarget returns.
        /// </summary>
        private List<CMNCollectionTarget>   m_lstClcTgt;
        /// <summary>
        /// Targets of the current page only, cleared and refilled by dispScreen2; a grid row's
        /// RealRow indexes into it.
        /// </summary>
        private List<CMNCollectionTarget>   m_lstClcTgtList;
        /// <summary>
        /// Checked state per EmployeeId, kept across page changes; an ID gets a false entry the
        /// first time its page is drawn, so every ID in m_lstClcTgtList has an entry.
        /// </summary>
        private Dictionary<string, bool>    m_dicClcTgtChecked;

        /// <summary>
        /// Request object reused for the list call; its result event is wired in the constructor.
        /// </summary>
        private CInterfaceMyNumberGetEmployeeSubjectList m_MyNumberGetEmployeeSubjectList;

        /// <summary>
        /// Last usable response; null until the result handler stores one, and left unchanged when
        /// a later result fails.
        /// </summary>
        private CMyNumberEmployeeSubjectListRoot xmlMyNumberEmployeeSubjectList;

        public List<CMNCollectionTarget> CollectionTarget
        {
            get
            {
                return this.m_lstClcTgt;
            }
        }

        public Dictionary<string, bool> ClcTgtChecked
        {
            get
            {
                return this.m_dicClcTgtChecked;
            }
        }


        // ============================================================================
        // メソッド名    : Show1
        // ============================================================================
        public unsafe bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            // A null or empty session ID returns false before anything is stored or shown.
            if (string.IsNullOrEmpty(strSessionId))
            {
                return false;
            }
            // A null return form keeps any form stored by an earlier call.
            if (frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }

            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;

            // Copies the shared connection, client and login settings from CParam before Show, so
            // they are in place when Show raises Load and Form_Load sends the request.
            this.setConnectSettings(CParam.m_p_cConnectSettings);
            this.setClientData(CParam.m_p_cClientData);
            this.setLoginData(CParam.m_p_cLoginData);

            // Opens at the return form's position; a disposed return form is not read.
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                this.Location           = frmBackTo.Location;
                this.setLocation(this.Location);
            }
            this.Show();
            this.Activate();
            this.ActiveControl      = null;
			
            return true;
        }

        // ============================================================================
        // メソッド名    : CollectionTargetChecked
        // 説明          : 指定された社員が選択されているかどうかを取得します。
        // 引数          : string EmployeeId      : 取得対象の社員ＩＤ。
        // 戻り値        : bool :
        //                  true    : 選択されています。
        //                  false   : 選択されていません。
        // ============================================================================
        public bool CollectionTargetChecked(string EmployeeId)
        {
            // ContainsKey runs first so an unknown ID yields false instead of a
            // KeyNotFoundException; a null ID makes the dictionary throw ArgumentNullException.
            if (this.m_dicClcTgtChecked.ContainsKey(EmployeeId) && this.m_dicClcTgtChecked[EmployeeId])
            {
                return true;
            }
            return false;
        }

		
		#region 各インターフェース実行処理
        /// <summary>
        /// マイナンバー収集対象者一覧通信処理を行います。
        /// </summary>
        /// <returns>エラーコード。</returns>
        private int MyNumberGetEmployeeSubjectList_Request()
        {
            m_MyNumberGetEmployeeSubjectList.SessionId = m_strSessionId;
            m_MyNumberGetEmployeeSubjectList.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberGetEmployeeSubjectList.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
            m_MyNumberGetEmployeeSubjectList.Limit = 0;
            m_MyNumberGetEmployeeSubjectList.Offset = 0;

            // WaitForAsyncCompleted makes this call block until the request finishes. The result
            // arrives through the event wired in the constructor, and the returned 0 carries no
            // status.
            this.m_MyNumberGetEmployeeSubjectList.AsyncRequest();
            this.m_MyNumberGetEmployeeSubjectList.WaitForAsyncCompleted();

            return 0;

        }
		#endregion

        private int dispScreen()
        {
            int     lReInputNum;
            
            // The page count is Total divided by 100, rounded up: Total 250 gives 2 remainder 50,
            // so 3 pages; 200 gives 2; 0 gives 0. decimal.ToInt32 throws OverflowException outside
            // the int range.
            int m_intTotal  = decimal.ToInt32(this.xmlMyNumberEmployeeSubjectList.Employees.Total);
            lReInputNum = m_intTotal / 100;
            if (m_intTotal % 100 != 0)
            {
                lReInputNum = lReInputNum + 1;
            }
            this.pgPaging.LastPage = lReInputNum;
            // The pager is set to page 1, but the page drawn is lPageOffset, which is 0 only until
            // a page change has set it.
            this.pgPaging.CurrPage = 1;
            return this.dispScreen2(this.lPageOffset);
        }

        // 指定ページの設定
        private int dispScreen2(int lPageNumber)
        {
            CMyNumberEmployeeSubject    xmlCmn              = null;
            CMNCollectionTarget         tmpCmn              = null;
            CMNCollectionTarget         CollectionTarget    = null;
            int                         lCnt                = 0;
            CollectionTarget            = null;
            lCnt = 0;
            // Total, not the array length, bounds both loops, so Employee must hold at least Total
            // entries. With no response lCnt stays 0 and the page is empty.
            if (null != this.xmlMyNumberEmployeeSubjectList)
            {
                lCnt = decimal.ToInt32(this.xmlMyNumberEmployeeSubjectList.Employees.Total);
            }
            this.m_lstClcTgtList.Clear();
            xmlCmn = null;

            // First pass: builds a target for every non-null employee, with Status -1 and Name as
            // last name, a space, then first name, and appends it to m_lstClcTgt.
            for (int i = 0; i < lCnt ; i++)
            {
                xmlCmn = this.xmlMyNumberEmployeeSubjectList.Employees.Employee[i];
                if (null == xmlCmn)
                {
                    continue;
                }

                tmpCmn = new CMNCollectionTarget();
                tmpCmn.EmployeeId = xmlCmn.EmployeeId;
                tmpCmn.ControlType = xmlCmn.ControlType;
                tmpCmn.ControlNumber = xmlCmn.ControlNumber;
                tmpCmn.Department = xmlCmn.Department;
                tmpCmn.Name = xmlCmn.LastName + " " + xmlCmn.FirstName;
                tmpCmn.Email = xmlCmn.Email;
                tmpCmn.Status = -1;

                this.m_lstClcTgt.Add(tmpCmn);
            }

            // Second pass: takes the 100 slots of the requested page at index page*100 + i. Page
            // index 1 covers 100–199; with Total 250, page index 2 stops at 249 and yields 50
            // rows.
            for (int i = 0; i < 100; i++)
            {
                int idx = lPageNumber * 100 + i;
                if (0 != lCnt && idx < lCnt)
                {
                    xmlCmn = this.xmlMyNumberEmployeeSubjectList.Employees.Employee[idx];
                    if (null != xmlCmn)
                    {
                        CollectionTarget = new CMNCollectionTarget();
                        CollectionTarget.EmployeeId = xmlCmn.EmployeeId;
                        CollectionTarget.ControlType = xmlCmn.ControlType;
                        CollectionTarget.ControlNumber = xmlCmn.ControlNumber;
                        CollectionTarget.Department = xmlCmn.Department;
                        CollectionTarget.Name = xmlCmn.LastName + " " + xmlCmn.FirstName;
                        CollectionTarget.Email = xmlCmn.Email;
                        CollectionTarget.Status = -1;

                        this.m_lstClcTgtList.Add(CollectionTarget);

                        // 選択辞書に未登録の場合は追加
                        if (!this.m_dicClcTgtChecked.ContainsKey(CollectionTarget.EmployeeId))
                        {
                            // Existing entries are left alone, so a choice made earlier survives
                            // when its page is drawn again; two rows with the same EmployeeId
                            // share one entry.
                            this.m_dicClcTgtChecked.Add(CollectionTarget.EmployeeId, false);
                        }
                    }
                }
            }
            // The row count matches the page list, so null entries and a short last page give
            // fewer than 100 rows; each row's contents come from OnGridRowLayouted reading
            // m_lstClcTgtList.
            this.gsCollectSubjectList.ComposeRows(this.m_lstClcTgtList.Count);
            this.gsCollectSubjectList.Layout();

            // 登録一括ボタンの表示／非表示設定
            if (0 == lCnt 
            || !this.m_dicClcTgtChecked.ContainsValue(true))
            {
                // Register is enabled only when the response has employees and at least one is
                // checked on any page, not just this one.
                this.btnAddRegister.Enabled = false;
            }
            else
            {
                this.btnAddRegister.Enabled = true;
            }

            // The condition holds for any page index of zero or more, so the processing overlay is
            // hidden after each draw.
            if (1 <= lPageNumber + 1)
            {
                this.hideProcessingScreen();
                Refresh();
            }

            return 0;
        }

		
		#region	各種イベントプロシージァ
        private void Form_Load(object sender, EventArgs e)
        {
            //収集対象者選択の初期表示
            //マイナンバー収集対象者一覧を実行
            this.dispProcessingScreen("取得中", true);

            // The result handler either stores the response and draws the list, or hides the
            // overlay when the result is not usable.
            MyNumberGetEmployeeSubjectList_Request();
        }

        private void btnCheckIn_Click(object sender, EventArgs e)
        {
            int lgGrid, lgMemory;
            CGridCellCheckBox objCheck = null;
            CGridRow gr = null;

            objCheck = null;

            // Marks only the current page's employees as checked; selections on other pages are
            // untouched.
            lgMemory = this.m_lstClcTgtList.Count;
            for (lgGrid = 0; lgGrid < lgMemory; lgGrid++)
            {
                if (this.m_dicClcTgtChecked.ContainsKey(this.m_lstClcTgtList[lgGrid].EmployeeId))
                {
                    this.m_dicClcTgtChecked[this.m_lstClcTgtList[lgGrid].EmployeeId] = true;
                }
            }

            // Then ticks the checkbox in column 4 of every grid row so the display matches the
            // dictionary.
            lgMemory = gsCollectSubjectList.Grid.Rows.Count;
            for (lgGrid = 0; lgGrid < lgMemory; lgGrid++)
            {
                gr = this.gsCollectSubjectList.Grid.Rows[lgGrid];
                objCheck = gr.Cell[4].Ctrl as CGridCellCheckBox;
                objCheck.CheckBox.Checked = true;
            }
        }

        private void btnCheckOut_Click(object sender, EventArgs e)
        {
            int lgGrid, lgMemory;
            CGridCellCheckBox objCheck = null;
            CGridRow gr = null;

            objCheck = null;

            // Mirrors btnCheckIn_Click with false: only the current page is cleared, and then the
            // grid checkboxes are unticked.
            lgMemory = this.m_lstClcTgtList.Count;
            for (lgGrid = 0; lgGrid < lgMemory; lgGrid++)
            {
                if (this.m_dicClcTgtChecked.ContainsKey(this.m_lstClcTgtList[lgGrid].EmployeeId))
                {
                    this.m_dicClcTgtChecked[this.m_lstClcTgtList[lgGrid].EmployeeId] = false;
                }
            }

            lgMemory = gsCollectSubjectList.Grid.Rows.Count;
            for (lgGrid = 0; lgGrid < lgMemory; lgGrid++)
            {
                gr = this.gsCollectSubjectList.Grid.Rows[lgGrid];
                objCheck = gr.Cell[4].Ctrl as CGridCellCheckBox;
                objCheck.CheckBox.Checked = false;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Skipped if Show1 was never given a return form.
            if (this.m_frmBackTo != null)
            {
                // Passes this form's position back so the return form appears in the same place.
                this.m_frmBackTo.setLocation(this.Location);
                
                this.m_frmBackTo.Location   = this.Location;
                this.m_frmBackTo.Show();
                this.m_frmBackTo.Activate();
            }
            
            // btnAddRegister_Click makes the same call with true as the first argument; that is
            // the only difference between the two buttons.
            this.closeSelf(false, 79, false);
        }

        private void btnAddRegister_Click(object sender, EventArgs e)
        {
            if (this.m_frmBackTo != null)
            {
                this.m_frmBackTo.setLocation(this.Location);

                this.m_frmBackTo.Location = this.Location;
                this.m_frmBackTo.Show();
                this.m_frmBackTo.Activate();
            }

            this.closeSelf(true, 79, false);
        }

        // 「検索結果表グリッド」の設定
        private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            CGridRow    r                   = null;
            CMNCollectionTarget         cct = null;
            int         rRow;
            int         lgCnt;
            CGridCellCheckBox objCheck      = null;

            r = e.RowLayouted;
            // RealRow indexes the current page list; rows outside it, such as the 100 rows
            // composed before any response, are left untouched.
            rRow = r.RealRow;
            lgCnt = this.m_lstClcTgtList.Count;
            if (0 <= rRow && rRow < lgCnt)
            {
                cct = this.m_lstClcTgtList[rRow];
                
                // Cell order follows the AddCol order in the constructor: number, department,
                // name, email, checkbox.
                r.Cell[0].Ctrl.Text = cct.ControlNumber;
                r.Cell[1].Ctrl.Text = cct.Department;
                r.Cell[2].Ctrl.Text = cct.Name;
                r.Cell[3].Ctrl.Text = cct.Email;
                objCheck = r.Cell[4].Ctrl as CGridCellCheckBox;
                // The indexer needs no ContainsKey check, because dispScreen2 registers every ID
                // it puts in the page list.
                objCheck.CheckBox.Checked = this.m_dicClcTgtChecked[cct.EmployeeId];
            }
        }

        private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            string      strEmpId    = null;
            bool        bCheck;
            int         lCnt        = e.RowCommanded.RealRow;
            if (lCnt < this.m_lstClcTgtList.Count)
            {
                strEmpId    = this.m_lstClcTgtList[lCnt].EmployeeId;
                // CheckOn sets the entry to true; any other command sets it to false.
                bCheck      = e.Command == GridRowCommand.CheckOn ? true : false;
                if (this.m_dicClcTgtChecked.ContainsKey(strEmpId))
                {
                    this.m_dicClcTgtChecked[strEmpId] = bCheck;
                }
                
                // 登録一括ボタンの表示／非表示設定
                if (!this.m_dicClcTgtChecked.ContainsValue(true))
                {
                    // Re-evaluates the register button over the selections of all pages; unlike
                    // dispScreen2, it does not look at the employee count.
                    this.btnAddRegister.Enabled = false;
                }
                else
                {
                    this.btnAddRegister.Enabled = true;
                }
            }
        }
        
        private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
        {
        }

        private void pgPaging_OnCurrPageChanged(object sender, CPageChangedEventArgs e)
        {
            Debug.WriteLine(string.Format("curr page = {0}", e.NewCurrPage));
            
            // Pager pages are one-based and the offset is zero-based: page 3 gives offset 2, which
            // draws rows 200–299.
            this.lPageOffset = e.NewCurrPage - 1;
            this.dispScreen2(this.lPageOffset);
        }
        #endregion

        public FBSPROP0250()
        {
            // The flag is set only at the end of the try block. If any step throws, finally
            // disposes the half-built form and the exception still propagates.
            bool __b_complete = false;
            try
            {            
                InitializeComponent(); //必須！デザイナーのメソッド

                this.m_strSessionId         = null;
                this.m_strTerminalAuthId    = null;
                this.lPageOffset            = 0;
                this.lLastPage              = 0;

                // The collections are created before the grid events are wired, since those
                // handlers read them.
                this.m_dicClcTgtChecked     = new Dictionary<string, bool>();
                this.m_lstClcTgtList        = new List<CMNCollectionTarget>();
                this.m_lstClcTgt            = new List<CMNCollectionTarget>();

                this.xmlMyNumberEmployeeSubjectList = null;
                
                this.m_MyNumberGetEmployeeSubjectList       = new CInterfaceMyNumberGetEmployeeSubjectList();
                this.gsCollectSubjectList = new CGridSingle();
                // The fifth column, index 4, holds the checkbox that the row and select-all
                // handlers read and set.
                this.gsCollectSubjectList.AddCol("社員・管理番号", 100, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("部署", 80, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("氏名", 160, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("メールアドレス", 160, typeof(CGridCellTextBox));
                this.gsCollectSubjectList.AddCol("選択", 42, typeof(CGridCellCheckBox));
                
                Color oColroF2 = Color.FromArgb(242, 242, 242);
                gsCollectSubjectList.Grid.Cols[0].BackColor = oColroF2;
                gsCollectSubjectList.Grid.Cols[1].BackColor = oColroF2;
                gsCollectSubjectList.Grid.Cols[2].BackColor = oColroF2;
                gsCollectSubjectList.Grid.Cols[3].BackColor = oColroF2;
                gsCollectSubjectList.Grid.Cols[4].BackColor = oColroF2;
                //グリッド上に、chechboxをセンタリング位置にする
                gsCollectSubjectList.Grid.Cols[4].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                //グリッドのヘッダーの高さを指定する
                //グリッドの行の高さを指定する
                gsCollectSubjectList.Grid.ColHeight = 30;
                gsCollectSubjectList.Grid.RowHeight = 30;

                // The grid is placed inside pictureBox1 at the position and size set below.
                this.gsCollectSubjectList.CreateContainer(this.pictureBox1);
                this.gsCollectSubjectList.Grid.OnGridRowLayouted += new GridRowLayoutedHandler(this.OnGridRowLayouted);
                this.gsCollectSubjectList.Grid.OnGridRowCommanded += new GridRowCommandedHandler(this.OnGridRowCommanded);

                this.gsCollectSubjectList.SetSizeAndPosition(new System.Drawing.Point(145, 100), new System.Drawing.Size(538, 321));

                //一覧は100行を逐次表示しておく
                this.gsCollectSubjectList.ComposeRows(100);

                // The first layout draws 100 empty rows; OnGridRowLayouted leaves them untouched
                // because the page list is still empty.
                this.gsCollectSubjectList.Layout();

                // Button images are loaded from manifest resources by name;
                // GetManifestResourceStream returns null for a name it cannot find.
                this.btnBack.ImageNormal        = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                this.btnBack.ImageHover         = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
                this.btnAddRegister.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClcTgtUsrAddRgt.png"));
                this.btnAddRegister.ImageHover  = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClcTgtUsrAddRgtOv.png"));
                this.btnCheckIn.ImageNormal     = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnChkOnAll.png"));
                this.btnCheckIn.ImageHover      = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnChkOnAllOv.png"));
                this.btnCheckOut.ImageNormal    = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnChkOffAll.png"));
                this.btnCheckOut.ImageHover     = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnChkOffAllOv.png"));

                this.btnBack.Click              += new EventHandler(this.btnBack_Click);
                this.btnAddRegister.Click       += new EventHandler(this.btnAddRegister_Click);
                this.btnCheckIn.Click           += new EventHandler(this.btnCheckIn_Click);
                this.btnCheckOut.Click          += new EventHandler(this.btnCheckOut_Click);

                this.pgPaging.CurrPageGotFocus      += new EventHandler(this.pgPaging_OnCurrPageGotFocus);
                this.pgPaging.CurrPageChanged       += new Bratadex.Delegate.CurrPageChangedHandler(this.pgPaging_OnCurrPageChanged);

                // Subscribed in the constructor, so the handler is in place before Form_Load sends
                // the request.
                this.m_MyNumberGetEmployeeSubjectList.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(this.MyNumberGetEmployeeSubjectList_OnAsyncRequestResultRetrieved);

                __b_complete = true;
            }
            finally
            {
                if(!__b_complete)
                {
                    this.Dispose();
                }
            }
        }

        // メソッド名    : MyNumberGetEmployeeSubjectList_OnAsyncRequestResultRetrieved
        // 概要          : 収集対象者一覧取得の結果: the employees that can be targets are listed
        private void MyNumberGetEmployeeSubjectList_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            CMyNumberEmployeeSubjectListRoot xmlRoot = null;

            // IsSuccess is given the file and method names along with the result. xmlRoot stays
            // null on failure, or when XmlData is another type, because the as cast then yields
            // null.
            if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0250.cs", "MyNumberGetEmployeeSubjectList_OnAsyncRequestResultRetrieved"))
            {
                xmlRoot = e.RequestResult.XmlData as CMyNumberEmployeeSubjectListRoot;
            }
            // On a failed result or missing Employees, only the overlay is hidden; the previous
            // response and grid stay as they were.
            if (xmlRoot == null || xmlRoot.Employees == null)
            {
                this.hideProcessingScreen();
                return;
            }
            // Stored before dispScreen runs, because dispScreen and dispScreen2 read the response
            // from this field.
            this.xmlMyNumberEmployeeSubjectList = xmlRoot;
            this.dispScreen();
        }
    }
}
