/*
 * A window that shows a paged, read-only grid of users (login ID, mail address, nickname and
 * whether the handling right is granted), with a button that moves to the settings-change form.
 * The constructor builds the grid and wires the events. Show1 stores the session and shows the
 * form, and Form_Load then sends one list request and waits for it. The result handler keeps the
 * whole response in xmlMyNumberAuthList, and dispScreen sets up paging. dispScreen2 then copies
 * one 100-user page into m_lstMyNumberAuthList, which OnGridRowLayouted reads to fill each grid
 * row; a page change from the paging control only repeats dispScreen2 with the new offset.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using System.Collections.Generic;
using System.Management;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;
using Bratadex;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.EventArgs;
using Bratadex.Data;
using Bratadex.Delegate;

namespace VELRINIX
{
    public partial class FBSPROP0010 : VELRINIXExForm
    {
        private PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private FBSPROP0050_Page pgPaging;
        private VELRINIXImageButton btnClose;
        private VELRINIXImageButton btnChange;
        private System.ComponentModel.Container components = null;

        private string m_strSessionId = null;
        private string m_strTerminalAuthId = null;
        /// <summary>
        /// Form to pass back to FBSPROP0020 or to take the window position from; set only when
        /// Show1 gets a non-null form, so an earlier value survives a later null.
        /// </summary>
        private VELRINIXExForm m_frmBackTo = null;

        /// <summary>
        /// Zero-based page index into the held response: page 1 in the paging control is offset 0.
        /// </summary>
        private int lPageOffset = 0;
        private int lLastPage = 0;

        private CGridSingle gsMyNumberAuthList = null;

        /// <summary>
        /// Rows of the page now on screen; grid row indices map straight onto this list, so it must
        /// be rebuilt before the grid is composed and laid out.
        /// </summary>
        List<CMNMyNumberAuth> m_lstMyNumberAuthList = null;

        CInterfaceMyNumberGetAuthList m_MyNumberGetAuthList = null;

        /// <summary>
        /// Last successful response, kept so that paging can redraw without a new request; null
        /// until the first result arrives.
        /// </summary>
        private CMyNumberAuthListRoot xmlMyNumberAuthList = null;

        public FBSPROP0010()
        {
            // Stays false if any step below throws, so the finally block can release the form
            // before the exception leaves the constructor.
            bool bOk = false;

            try
            {
                InitializeComponent();

                m_strSessionId = null;
                m_strTerminalAuthId = null;
                lPageOffset = 0;
                lLastPage = 0;
                m_lstMyNumberAuthList = new List<CMNMyNumberAuth>();
                xmlMyNumberAuthList = null;

                m_MyNumberGetAuthList = new CInterfaceMyNumberGetAuthList();

                gsMyNumberAuthList = new CGridSingle();

                //-- Define Grid Columns
                gsMyNumberAuthList.AddCol("ログインID", 100, typeof(CGridCellTextBox));
                gsMyNumberAuthList.AddCol("メールアドレス", 180, typeof(CGridCellTextBox));
                gsMyNumberAuthList.AddCol("ニックネーム", 180, typeof(CGridCellTextBox));
                // Column 3 is created as a label cell, which OnGridRowLayouted relies on when it
                // casts that cell's control.
                gsMyNumberAuthList.AddCol("権限付与状況", 106, typeof(CGridCellLabel));
                gsMyNumberAuthList.Grid.Cols[0].BackColor = Color.FromArgb(242, 242, 242);
                gsMyNumberAuthList.Grid.Cols[1].BackColor = Color.FromArgb(242, 242, 242);
                gsMyNumberAuthList.Grid.Cols[2].BackColor = Color.FromArgb(242, 242, 242);
                gsMyNumberAuthList.Grid.Cols[3].BackColor = Color.FromArgb(242, 242, 242);
                gsMyNumberAuthList.Grid.Cols[3].TextAlign = ContentAlignment.MiddleCenter;

                //-- Column Header Height
                gsMyNumberAuthList.Grid.ColHeight = 20;

                //-- Row Height
                gsMyNumberAuthList.Grid.RowHeight = 35;

                //-- Container
                gsMyNumberAuthList.CreateContainer(pictureBox1);

                //-- Bind to delegates
                gsMyNumberAuthList.Grid.OnGridRowLayouted += new GridRowLayoutedHandler(OnGridRowLayouted);
                gsMyNumberAuthList.Grid.OnGridRowCommanded += new GridRowCommandedHandler(OnGridRowCommanded);
                gsMyNumberAuthList.SetSizeAndPosition(new Point(127,105), new Size(563, 344));
                // No rows until data arrives; dispScreen2 composes the real row count.
                gsMyNumberAuthList.ComposeRows(0);
                gsMyNumberAuthList.Layout();

                //-----------------
                //  デザイン関係
                //-----------------
                //閉じるボタン
                this.btnClose.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClSm.png"));
                this.btnClose.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClSmOv.png"));
                //設定を変更するボタン
                this.btnChange.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSetChng.png"));
                this.btnChange.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSetChngOv.png"));


                btnClose.Click += new EventHandler(btnClose_Click);

                btnChange.Click += new EventHandler(btnChange_Click);

                pgPaging.CurrPageGotFocus += new EventHandler(pgPaging_OnCurrPageGotFocus);
                pgPaging.CurrPageChanged += new CurrPageChangedHandler(pgPaging_OnCurrPageChanged);

                // Hooked here so the result of the request sent in Form_Load reaches this form.
                m_MyNumberGetAuthList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberAuthList_OnAsyncRequestResultRetrieved);
                bOk = true;
            }
            finally
            {
                if (!bOk)
                {
                    base.Dispose(true);
                }
            }
        }

        public unsafe bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            bool bRtn;
            
            // A null or empty session ID returns false without storing anything or showing the
            // form.
            if (String.IsNullOrEmpty(strSessionId) == true)
            {
                bRtn = false;
                goto proc_end;
            }

            if (null != frmBackTo)
            {
                m_frmBackTo = frmBackTo;
            }

            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            this.setConnectSettings(CParam.m_p_cConnectSettings);
            this.setClientData(CParam.m_p_cClientData);
            this.setLoginData(CParam.m_p_cLoginData);
            // The new window opens where the calling form stood, but only while that form is still
            // alive.
            if((frmBackTo != null) && (frmBackTo.IsDisposed == false))
            {
                this.Location = frmBackTo.Location;
                this.setLocation(Location);
            }
            this.Show();
            Activate();
            bRtn = true;

        proc_end:
            return(bRtn);
        }

        private int MyNumberAuthList_Request()
        {
            // Every request uses the session stored by Show1, so Show1 must run before the form
            // loads.
            m_MyNumberGetAuthList.SessionId = m_strSessionId;
            m_MyNumberGetAuthList.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberGetAuthList.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;

            // Limit and offset are both zero; paging works locally on the one stored response
            // rather than by asking for each page.
            m_MyNumberGetAuthList.Limit = 0;
            m_MyNumberGetAuthList.Offset = 0;

            m_MyNumberGetAuthList.AsyncRequest();
            // Blocks until the request ends; the result itself comes through
            // MyNumberAuthList_OnAsyncRequestResultRetrieved. The return value is always 0.
            m_MyNumberGetAuthList.WaitForAsyncCompleted();
            
            int iRtn = 0;
            return iRtn;
        }

        int dispScreen()
        {
            int lastPage;
            int nSize = Decimal.ToInt32(this.xmlMyNumberAuthList.Users.Total);
            // Pages hold 100 users, rounded up: a total of 250 gives 250 / 100 = 2, remainder 50,
            // so the last page is 3; a total of 0 gives 0.
            lastPage = nSize / 100;
            if ((nSize % 100) != 0)
            {
                lastPage++;
            }
            pgPaging.LastPage = lastPage;
            // The control goes back to page 1, but the page drawn is the one in lPageOffset, which
            // is 0 until a page change.
            pgPaging.CurrPage = 1;
            int i = dispScreen2(this.lPageOffset);
            int iRtn = i;
            return iRtn;
        }

        int dispScreen2(int lPageNumber)
        {
            int iCnt;
            int pos;
            int len = 0;

            CMNMyNumberAuth oMyNumberAuth = null;
            CMyNumberUser cMyNumberUser = null;

            if (null != xmlMyNumberAuthList)
            {
                // The count comes from the response's Total; with no response it stays 0 and the
                // loop adds nothing.
                len = Decimal.ToInt32(xmlMyNumberAuthList.Users.Total);
            }

            m_lstMyNumberAuthList.Clear();

            for (iCnt = 0; iCnt < 100; iCnt++)
            {
                // Page offset 2 reads positions 200 to 299 and stops at Total, so a total of 250
                // shows positions 200 to 249, that is 50 rows.
                pos = ((lPageNumber * 100) + iCnt);
                if ((0 == len) || (pos >= len))
                {
                    break;
                }
                cMyNumberUser = xmlMyNumberAuthList.Users.User[pos];
                // Null entries are skipped, so a page can hold fewer rows than the range it
                // covers.
                if (cMyNumberUser == null)
                {
                    continue;
                }

                oMyNumberAuth = new CMNMyNumberAuth();
                oMyNumberAuth.LoginId = cMyNumberUser.LoginId;
                oMyNumberAuth.Email = cMyNumberUser.Email;
                oMyNumberAuth.Nickname = cMyNumberUser.Nickname;
                oMyNumberAuth.MyNumberAuth = cMyNumberUser.MyNumberAuth;
                m_lstMyNumberAuthList.Add(oMyNumberAuth);
            }

            // Rows are composed from the list just built, so each laid-out row finds its data by
            // index.
            gsMyNumberAuthList.ComposeRows(m_lstMyNumberAuthList.Count);
            gsMyNumberAuthList.Layout();

            // With no users at all the change button is turned off.
            if (0 == len)
            {
                this.btnChange.Enabled = false;
            }
            else
            {
                this.btnChange.Enabled = true;
            }

            if (1 <= lPageNumber + 1)
            {
                // Hides the screen shown by Form_Load once the page has been drawn.
                this.hideProcessingScreen();
                this.Refresh();
            }
            int iRtn = 0;
            return (iRtn);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The processing screen stays up until dispScreen2 or the result handler hides it.
            dispProcessingScreen("取得中", true);

            MyNumberAuthList_Request();
        }



        private void btnChange_Click(object sender, EventArgs e)
        {
            FBSPROP0020 oFBSPROP0020 = null;

            // This form is only hidden, not closed, and it is passed as the back form so the next
            // form can come back to it.
            this.Hide();

            oFBSPROP0020 = new FBSPROP0020();
            oFBSPROP0020.Show1(m_strSessionId, m_strTerminalAuthId, this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.closeSelf(true);
        }

        private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            CGridRow oRow = null;
            CMNMyNumberAuth oMyNumberAuth = null;
            int nEvenOdd;
            string strMyNumberAuth;

            oRow = e.RowLayouted;
            
            // RealRow indexes the current page's list; rows outside that list keep whatever text
            // they already had.
            nEvenOdd = oRow.RealRow;
            int iLastRow = m_lstMyNumberAuthList.Count;
            if ((0 <= nEvenOdd) && (nEvenOdd < iLastRow))
            {
                oMyNumberAuth = m_lstMyNumberAuthList[nEvenOdd];
                oRow.Cell[0].Ctrl.Text = oMyNumberAuth.LoginId;
                oRow.Cell[1].Ctrl.Text = oMyNumberAuth.Email;
                oRow.Cell[2].Ctrl.Text = oMyNumberAuth.Nickname;

                //-- 権限付与状況
                if (oMyNumberAuth.MyNumberAuth == 0)
                {
                    strMyNumberAuth = "　";
                }
                else
                {
                    strMyNumberAuth = "✔";
                }
                oRow.Cell[3].Ctrl.Text = strMyNumberAuth;
                //----(3) set aligns
                CGridCellLabel oLabel = oRow.Cell[3].Ctrl as CGridCellLabel;
                oLabel.TextAlign = ContentAlignment.MiddleCenter;
            }
        }

        private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
        }

        private void pgPaging_OnCurrPageGotFocus(object sender, System.EventArgs e)
        {
        }
        private void pgPaging_OnCurrPageChanged(object sender, CPageChangedEventArgs e)
        {
            Debug.WriteLine(String.Format("curr page = {0}", e.NewCurrPage));

            // The control counts pages from 1 and the offset from 0, so page 3 becomes offset 2,
            // which is positions 200 to 299.
            lPageOffset = (e.NewCurrPage - 1);
            dispScreen2(lPageOffset);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposing through code releases the container's components first; base.Dispose sits
            // in finally so it still runs when that step throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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

        private void DisposeComponents()
        {
            // components is only set when the designer creates a container, so it can be null
            // here.
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIX.FBSPROP0010));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.lblMessage1 = new VELRINIX.VELRINIXLabel();
            this.pgPaging = new VELRINIX.FBSPROP0050_Page();
            this.btnClose = new VELRINIXImageButton();
            this.btnChange = new VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
            this.pictureBox1.Location = new System.Drawing.Point(64, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 500);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(682, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "マイナンバー取り扱い権限管理";
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.White;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(670, 12);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "マイナンバー取り扱い権限の設定変更する場合は、「設定を変更する」ボタンを選択してください。";
            // 
            // pgPaging
            // 
            this.pgPaging.BackColor = System.Drawing.Color.White;
            this.pgPaging.CurrPage = 1;
            this.pgPaging.LastPage = 1;
            this.pgPaging.Location = new System.Drawing.Point(371, 486);
            this.pgPaging.Name = "pgPaging";
            this.pgPaging.Size = new System.Drawing.Size(383, 31);
            this.pgPaging.TabIndex = 31;
            this.pgPaging.TabStop = false;
            // 
            //btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = null;
            this.btnClose.ImageInvalid = null;
            this.btnClose.ImageNormal = null;
            this.btnClose.Location = new System.Drawing.Point(60, 532);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 91;
            this.btnClose.UseVisualStyleBackColor = false;

            // 
            // btnChange
            // 
            this.btnChange.AutoSize = true;
            this.btnChange.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnChange.BackColor = System.Drawing.Color.Transparent;
            this.btnChange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChange.FlatAppearance.BorderSize = 0;
            this.btnChange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChange.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.Image")));
            this.btnChange.ImageHover = null;
            this.btnChange.ImageInvalid = null;
            this.btnChange.ImageNormal = null;
            this.btnChange.Location = new System.Drawing.Point(744, 532);
            this.btnChange.Margin = new System.Windows.Forms.Padding(0);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(138, 43);
            this.btnChange.TabIndex = 92;
            this.btnChange.UseVisualStyleBackColor = false;
            // 
            // FBSPROP0010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pgPaging);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0010";
            this.ShowIcon = true;
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Result of the handling-rights list: the whole list is kept and drawn page by page.
        /// </summary>
        private void MyNumberAuthList_OnAsyncRequestResultRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            Bratadex.Http.ResponseData.CMyNumberAuthListRoot xmlRoot = null;

            // When the result is not a success, xmlRoot stays null and the branch below runs.
            if (MyNumberRequestResult.IsSuccess(e.RequestResult, "FBSPROP0010.cs", "MyNumberAuthList_OnAsyncRequestResultRetrieved"))
            {
                xmlRoot = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberAuthListRoot;
            }
            // A missing result or user list hides the processing screen and keeps the earlier data
            // and grid unchanged.
            if (xmlRoot == null || xmlRoot.Users == null)
            {
                this.hideProcessingScreen();
                return;
            }
            // Stored before dispScreen runs, because dispScreen and later page changes read only
            // this field.
            this.xmlMyNumberAuthList = xmlRoot;
            this.dispScreen();
        }
    }
}
