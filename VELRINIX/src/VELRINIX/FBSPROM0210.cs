/*
 * Loads a member history list from the server, shows it in a checkbox grid and hands the checked
 * members back to the form that opened the dialog. ShowDialog1 records the calling form and places
 * the dialog over it. Form_Shown then sends an asynchronous history request, whose result arrives
 * through the handler registered in the constructor. Grid row layout copies LoginId, Email and
 * Checked from m_lstSyncFolderMember into the cells, and checkbox commands write the Checked flag
 * back. The Add button verifies each checked member with a blocking check-id request before
 * passing the list to the caller's AddMember.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;

using Bratadex;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.Delegate;

namespace VELRINIX
{
    /// <summary>
    /// フォルダメンバー追加フォーム クラス
    /// 
    /// </summary>
    public partial class FBSPROM0210 : VELRINIXExForm
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXPictureBox picAttention;
        private VELRINIXLabel lblAttention1;
        private FBSPROM0000_Grid grdSyncMember;
        private FBSPROP0050_ImageButton btnClose;
        private FBSPROP0050_ImageButton btnAdd;

        /// <summary>
        /// Calling form, set only by ShowDialog1; AddMember dereferences it, so the dialog must be
        /// opened through ShowDialog1 rather than ShowDialog.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        /// <summary>
        /// Shared by the grid handlers and the Add button; a grid row's RealRow is used directly as
        /// an index into this list.
        /// </summary>
        private List<CSyncFolderMember> m_lstSyncFolderMember;
        private CInterfaceSyncGetHistoryList m_SyncGetHistoryList;
        private CInterfaceSyncCheckId m_SyncCheckId;

        private System.ComponentModel.Container components;

        //***********************************************************************
        /// <summary>
        /// コンストラクタ
        /// </summary>
        //_______________________________________________________________________
        public FBSPROM0210()
        {
            // Becomes true only after every setup step succeeds, so the finally block can tell
            // whether construction threw.
            bool bInitialized = false;

            try
            {
                this.InitializeComponent();

                m_lstSyncFolderMember = new List<CSyncFolderMember>();
                m_SyncGetHistoryList = new CInterfaceSyncGetHistoryList();
                m_SyncCheckId = new CInterfaceSyncCheckId();

                // イベントハンドラの追加
                this.btnClose.Command += new ButtonCommandHandler(this.btnClose_OnCommand);
                this.btnAdd.Command += new ButtonCommandHandler(this.btnAdd_OnCommand);

                this.grdSyncMember.GridRowLayouted += new GridRowLayoutedHandler(this.OnGridRowLayouted);
                this.grdSyncMember.GridRowCommanded += new GridRowCommandedHandler(this.OnGridRowCommanded);

                this.m_SyncGetHistoryList.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(SyncGetHistoryList_OnAsyncRequestResultRetrieved);
                this.m_SyncCheckId.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(SyncCheckId_OnAsyncRequestResultRetrieved);

                bInitialized = true;
            }
            finally
            {
                if (!bInitialized)
                {
                    // Releases the base form when construction failed; the exception still
                    // propagates to the caller.
                    base.Dispose(true);
                }
            }
        }

        //***********************************************************************
        /// <summary>
        /// 後始末
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースが破棄される場合 true、破棄されない場合	false。
        /// </param>
        //_______________________________________________________________________
        [HandleProcessCorruptedStateExceptions]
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
                    // Runs even if components.Dispose throws, so the base form is always disposed
                    // on this path.
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROM0210));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.picAttention = new VELRINIXPictureBox();
            this.lblAttention1 = new VELRINIXLabel();
            this.grdSyncMember = new FBSPROM0000_Grid();
            this.btnClose = new FBSPROP0050_ImageButton();
            this.btnAdd = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox1.BackgroundImage");
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.picAttention);
            this.pictureBox1.Controls.Add(this.lblAttention1);
            this.pictureBox1.Location = new System.Drawing.Point(64, 107);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(706, 260);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(682, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "メンバー\u3000履歴選択";
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = (System.Drawing.Image)resources.GetObject("picAttention.Image");
            this.picAttention.Location = new System.Drawing.Point(21, 40);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 5;
            this.picAttention.TabStop = false;
            // 
            // lblAttention1
            // 
            this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(61, 50);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.ReadOnly = true;
            this.lblAttention1.Size = new System.Drawing.Size(600, 12);
            this.lblAttention1.TabIndex = 6;
            this.lblAttention1.TabStop = false;
            this.lblAttention1.Text = "※メンバーが、ログインIDまたは、メールアドレスを変更された場合は、履歴一覧から削除されます。";
            // 
            // grdSyncMember
            // 
            this.grdSyncMember.BackColor = System.Drawing.Color.White;
            this.grdSyncMember.GridMode = VELRINIX.Sync.FolderGridMode.AddMember;
            this.grdSyncMember.Location = new System.Drawing.Point(166, 192);
            this.grdSyncMember.Name = "grdSyncMember";
            this.grdSyncMember.Size = new System.Drawing.Size(476, 166);
            this.grdSyncMember.TabIndex = 30;
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = (System.Drawing.Image)resources.GetObject("btnClose.Image");
            this.btnClose.ImageHover = (System.Drawing.Image)resources.GetObject("btnClose.ImageHover");
            this.btnClose.ImageNormal = (System.Drawing.Image)resources.GetObject("btnClose.ImageNormal");
            this.btnClose.Location = new System.Drawing.Point(60, 372);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 91;
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Enabled = false;
            this.btnAdd.Image = (System.Drawing.Image)resources.GetObject("btnAdd.Image");
            this.btnAdd.ImageHover = (System.Drawing.Image)resources.GetObject("btnAdd.ImageHover");
            this.btnAdd.ImageNormal = (System.Drawing.Image)resources.GetObject("btnAdd.ImageNormal");
            this.btnAdd.Location = new System.Drawing.Point(594, 372);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(178, 43);
            this.btnAdd.TabIndex = 93;
            // 
            // FBSPROM0210
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            this.ClientSize = new System.Drawing.Size(834, 520);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grdSyncMember);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROM0210";
            this.ShowIcon = true;
            this.Shown += new System.EventHandler(this.Form_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public bool ShowDialog1(VELRINIXExForm frmBackTo)
        {
            // With no caller form the dialog is not shown and false is returned.
            if (frmBackTo == null)
                return false;

            if (frmBackTo != null) 
                m_frmBackTo = frmBackTo;

            if (frmBackTo != null)
            {
                if(!frmBackTo.IsDisposed)
                {
                    // Puts the dialog at the caller's screen position.
                    Point location = frmBackTo.Location;
                    this.Location = location;
                    this.setLocation(this.Location);
                }
            }

            // Blocks until the dialog closes; true is returned whether or not members were added.
            this.ShowDialog();

            return true;
        }

        private bool AddMember(List<CSyncFolderMember> SyncFolderMemberList)
        {
            bool bRet;
            FBSPROM0100 Form = null;
            FBSPROM0110 Form2 = null;

            // Compares exact runtime types, so a subclass of FBSPROM0100 or FBSPROM0110 falls
            // through to the else branch and yields false.
            if (m_frmBackTo.GetType() == typeof(FBSPROM0100))
            {
                Form = m_frmBackTo as FBSPROM0100;
                // Passes the whole list, unchecked entries included, with each entry's Checked
                // flag set as the user left it.
                bRet = Form.AddMember(SyncFolderMemberList);
            }
            else if (m_frmBackTo.GetType() == typeof(FBSPROM0110))
            {
                Form2 = m_frmBackTo as FBSPROM0110;
                bRet = Form2.AddMember(SyncFolderMemberList);
            }
            else
                bRet = false;

            return bRet;
        }

        private unsafe int SyncGetHistoryList_Request()
        {
            // Session and terminal IDs are re-read from the native login and connection data for
            // each request.
            this.m_SyncGetHistoryList.SessionId = new string(CParam.m_p_cLoginData->SessionId);
            this.m_SyncGetHistoryList.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);
            this.m_SyncGetHistoryList.OrderBy = OrderBy.Desc;
            // Newest first, at most 99 entries from offset 0, so only the first page of history is
            // requested.
            this.m_SyncGetHistoryList.Limit = 99;
            this.m_SyncGetHistoryList.Offset = 0;

            // Returns at once; the result is delivered to the handler registered in the
            // constructor, and this method always returns 0.
            this.m_SyncGetHistoryList.AsyncRequest();

            // ※処理結果はthreadで処理

            return 0;
        }

        private unsafe int SyncCheckId_Request(int nDataIndex)
        {
            CRequestResult objRequestResult;

            this.m_SyncCheckId.SessionId = new string(CParam.m_p_cLoginData->SessionId);
            this.m_SyncCheckId.TerminalAuthId = new string(CParam.m_p_cConnectSettings->TerminalAuthId);

            this.m_SyncCheckId.LoginId = m_lstSyncFolderMember[nDataIndex].LoginId;
            this.m_SyncCheckId.Email = m_lstSyncFolderMember[nDataIndex].Email;

            this.m_SyncCheckId.AsyncRequest();
            // Unlike the history request, this waits for completion, blocking the UI thread during
            // the check.
            objRequestResult = this.m_SyncCheckId.WaitForAsyncCompleted();

            // Any request failure or HTTP status other than 200 maps to 9003; the caller only
            // tests for non-zero.
            if (objRequestResult.RequestStatus != RequestStatus.Success || objRequestResult.ResponseStatusCode != 200)
                return 9003;
            return 0;
        }


        //***********************************************************************
        /// <summary>
        /// Formが表示されたときの処理
        /// </summary>
        //_______________________________________________________________________
        private void Form_Shown(object sender, System.EventArgs e)
        {
            // The processing screen is left visible; this method does not hide it.
            this.dispProcessingScreen("取得中", true);

            //メンバー履歴リスト取得
            SyncGetHistoryList_Request();
        }

        //***********************************************************************
        /// <summary>
        /// 閉じるボタンが押された場合の処理
        /// </summary>
        //_______________________________________________________________________
        private void btnClose_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            closeSelf();
        }

        //***********************************************************************
        /// <summary>
        /// 追加するボタンが押された場合の処理
        /// </summary>
        //_______________________________________________________________________
        private void btnAdd_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            bool bRet;
            int i;

            this.dispProcessingScreen("処理中", true);

            //メンバーの存在チェック
            for (i = 0; i < m_lstSyncFolderMember.Count; i++)
            {
                if(m_lstSyncFolderMember[i].Checked)
                {
                    if(SyncCheckId_Request(i) != 0)
                    {
                        // On a failed check the dialog stays open with every selection unchanged.
                        hideProcessingScreen();
                        return;
                    }
                }
            }

            bRet = AddMember(m_lstSyncFolderMember);

            // Hidden before closing; if AddMember returns false the dialog remains open.
            hideProcessingScreen();

            if (bRet)
                closeSelf();
        }

        //***********************************************************************
        /// <summary>
        /// Gridの行がレイアウトされたときの処理
        /// </summary>
        //_______________________________________________________________________
        private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            CGridRow GridRow = null;
            CSyncFolderMember SyncFolderMember = null;
            int nRow;
            CGridCellCheckBox GridItemCell = null;

            GridRow = e.RowLayouted;
            nRow = GridRow.RealRow;

            // Grid rows with no matching list entry are left untouched, which guards against an
            // empty or short list.
            if (0 <= nRow && nRow < m_lstSyncFolderMember.Count)
            {
                SyncFolderMember = m_lstSyncFolderMember[nRow];
                GridRow.Cell[0].Ctrl.Text = SyncFolderMember.LoginId;
                GridRow.Cell[1].Ctrl.Text = SyncFolderMember.Email;
                // The third cell is cast with as, so a cell of another type would cause a null
                // dereference on the next line.
                GridItemCell = GridRow.Cell[2].Ctrl as CGridCellCheckBox;
                GridItemCell.CheckBox.Checked = SyncFolderMember.Checked;
            }
        }

        //***********************************************************************
        /// <summary>
        /// Gridの行に対してコマンドがあった場合の処理
        /// </summary>
        //_______________________________________________________________________
        private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            CGridRow GridRow = null;
            int nRow;
            int i;
            bool bFlg;

            GridRow = e.RowCommanded;
            nRow = GridRow.RealRow;

            if (0 <= nRow && nRow < m_lstSyncFolderMember.Count)
            {
                // Commands other than check on and check off are ignored.
                if (e.Command == GridRowCommand.CheckOn || e.Command == GridRowCommand.CheckOff)
                {
                    m_lstSyncFolderMember[nRow].Checked = e.Command == GridRowCommand.CheckOn;

                    bFlg = false;
                    // Rescans the list after each toggle and stops at the first checked entry. For
                    // example, unchecking the only checked row leaves bFlg false.
                    for (i = 0; i < m_lstSyncFolderMember.Count; i++)
                    {
                        if (m_lstSyncFolderMember[i].Checked)
                        {
                            bFlg = true;
                            break;
                        }
                    }

                    // Add starts disabled in InitializeComponent and is enabled only while at
                    // least one member is checked.
                    btnAdd.Enabled = bFlg;
                }
            }
        }
    }
}
