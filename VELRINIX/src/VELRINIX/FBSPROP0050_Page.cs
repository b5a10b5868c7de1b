/*
 * A page navigation control made of First, Previous, Next and Last image buttons, a text box for
 * the current page and a label for the last page. Two fields hold the state: the current page and
 * the last page. Each change goes through ChangeCurrPage or ChangeLastPage. These validate the
 * value, store it and raise CurrPageChanged or LastPageChanged, and they return true only when
 * something actually changed. Every caller then refreshes the text with UpdateCurrPage or
 * UpdateLastPage and calls EnableButtons, in that order, so the buttons match the stored values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Bratadex.EventArgs;

namespace VELRINIX
{
    /// <summary>
    /// ページ送り操作
    /// </summary>
    public class FBSPROP0050_Page : UserControl
    {
        #region メンバ

        private FBSPROP0050_ImageButton btnFirst;
        private FBSPROP0050_ImageButton btnPrev;
        private System.Windows.Forms.TextBox txtCurrPage;
        private System.Windows.Forms.Label lblSep;
        private System.Windows.Forms.Label lblLastPage;
        private FBSPROP0050_ImageButton btnNext;
        private FBSPROP0050_ImageButton btnLast;

        /// <summary>
        /// The page range is 1 to m_nLastPage, and m_nCurrPage stays inside it because
        /// ChangeCurrPage rejects values outside it and ChangeLastPage clamps it.
        /// </summary>
        private int m_nLastPage;
        private int m_nCurrPage;

        #endregion メンバ


        public FBSPROP0050_Page() : base()
        {
            // Stays false if anything throws before construction finishes, so the finally block
            // disposes the half-built control.
            Boolean bSuccess = false;

            try
            {
                #region メンバ初期設定

                // These defaults agree with the "100" that the designer puts in the last-page
                // label.
                this.m_nLastPage = 100;
                this.m_nCurrPage = 1;

                #endregion メンバ初期設定

                InitializeComponent();

                // Handlers are attached only after InitializeComponent, because the buttons and
                // text box do not exist before it runs.
                this.btnFirst.Command += new Bratadex.Delegate.ButtonCommandHandler(btnFirst_OnCommand);
                   btnPrev.Command += new Bratadex.Delegate.ButtonCommandHandler(btnPrev_OnCommand);
                   btnNext.Command += new Bratadex.Delegate.ButtonCommandHandler(btnNext_OnCommand);
                   btnLast.Command += new Bratadex.Delegate.ButtonCommandHandler(btnLast_OnCommand);

                   this.txtCurrPage.KeyDown += new KeyEventHandler(txtCurrPage_OnKeyDown);
                   this.txtCurrPage.Leave += new System.EventHandler(txtCurrPage_OnLeave);
                   this.txtCurrPage.GotFocus += new System.EventHandler(txtCurrPage_OnGotFocus);

                // Shows the default values and sets the buttons: on page 1 of 100, First and Prev
                // are disabled and Next and Last are enabled.
                UpdateCurrPage();
                UpdateLastPage();
                EnableButtons();

                bSuccess = true;
            }
            finally
            {
                if (bSuccess == false)
                {
                    base.Dispose(true);
                }
            }
        }

        #region プロパティ

        /// <summary>
        /// 最終ページ番号
        /// </summary>
        public int LastPage
        {
            get
            {
                return this.m_nLastPage;
            }
            set
            {
                // The current page is redrawn too, because ChangeLastPage may have pulled it down
                // to the new last page.
                if (ChangeLastPage(value))
                {
                    UpdateLastPage();
                    UpdateCurrPage();
                    EnableButtons();
                }
            }
        }

        /// <summary>
        /// 現在ページ番号
        /// </summary>
        public int CurrPage
        {
            get
            {
                return this.m_nCurrPage;
            }
            set
            {
                // An out-of-range value shows an error and puts the old number back in the text
                // box, and the property keeps its value.
                if (ChangeCurrPage(value))
                {
                    UpdateCurrPage();
                    EnableButtons();
                }
            }
        }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// 最終ページ番号変更
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected Boolean ChangeLastPage(int nLastPage)
        {
            // Zero is treated as one page, so the range 1..last never becomes empty. Negative
            // values fall through to the next check and are rejected.
            if (nLastPage == 0) { nLastPage = 1; }

            if (nLastPage <= 0) { return false; }

            // Setting the same value raises no event and returns false, so callers skip the
            // refresh.
            if (this.m_nLastPage == nLastPage) { return false; }

            int nLastPageOld, nCurrPageOld;

            nCurrPageOld = this.m_nCurrPage;
            nLastPageOld = this.m_nLastPage;

            this.m_nLastPage = nLastPage;

            // The current page is not yet touched here, so its old value is passed as both new and
            // old, in the same argument order ChangeCurrPage uses.
            raise_LastPageChanged(this, new CPageChangedEventArgs(nCurrPageOld,nCurrPageOld,nLastPage,nLastPageOld));

            // A current page now beyond the new last page moves to the last page, and the change is
            // raised as ChangeCurrPage raises it, so the screen shows that page.
            if (this.m_nCurrPage > nLastPage)
            {
                this.m_nCurrPage = nLastPage;
                // Example: the last page goes from 10 to 4 while on page 7. The current page
                // becomes 4, and the event carries 4, 7, 4, 10.
                raise_CurrPageChanged(this, new CPageChangedEventArgs(nLastPage, nCurrPageOld, nLastPage, nLastPageOld));
            }

            // Returns true even when only the last page changed and the current page stayed where
            // it was.
            return true;
        }

        /// <summary>
        /// 現在ページ番号変更
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected Boolean ChangeCurrPage(int nCurrPage)
        {
            int nCurrPageOld, nLastPageOld, nLastPageNew;

            // Example: with a last page of 5, asking for 6 or 0 shows error 1142, restores the
            // text box to the current page and returns false.
            if ((1 > nCurrPage) || (nCurrPage > this.m_nLastPage))
            {
                VELRINIXCommon.displayError(1142);
                this.txtCurrPage.Text = Convert.ToString(this.m_nCurrPage);
                return false;
            }

            // Re-entering the current page raises no event. Returning false lets callers skip the
            // redraw.
            if (this.m_nCurrPage == nCurrPage) { return false; }

            nCurrPageOld = this.m_nCurrPage;
            nLastPageOld = this.m_nLastPage;
            nLastPageNew = this.m_nLastPage;

            this.m_nCurrPage = nCurrPage;

            raise_CurrPageChanged(this, new CPageChangedEventArgs(nCurrPage, nCurrPageOld, nLastPageNew, nLastPageOld));

            return true;
        }

        /// <summary>
        /// 現在ページ番号入力チェック
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected Boolean CheckInputCurrPage()
        {
            // Empty text is refused without an error message and is left as it is.
            if (this.txtCurrPage.Text.Length <= 0) { return false; }

            // A nonzero result is passed to displayError as the error code, and the text box
            // reverts to the current page.
            int nResult = Module1.ahtz(txtCurrPage);

            if (nResult != 0)
            {
                VELRINIXCommon.displayError(nResult);
                this.txtCurrPage.Text = Convert.ToString(this.m_nCurrPage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 画面更新　最終ページ番号
        /// </summary>
        protected void UpdateLastPage()
        {
            string strLastPage = null;
            strLastPage = string.Format("{0}", m_nLastPage);
            this.lblLastPage.Text = strLastPage;
        }

        /// <summary>
        /// 画面更新　現在ページ番号
        /// </summary>
        protected void UpdateCurrPage()
        {
            string strCurrPage = null;
            strCurrPage = string.Format("{0}", m_nCurrPage);
            this.txtCurrPage.Text = strCurrPage;
        }

        /// <summary>
        /// 画像ボタンの使用可・使用不可
        /// </summary>
        protected void EnableButtons()
        {
            // First and Prev are disabled only on page 1.
            if (m_nCurrPage == 1)
            {
                this.btnFirst.Enabled = false;
            }
            else
            {
                this.btnFirst.Enabled = true;
            }

            // On the last page Next and Last are disabled.
            if (m_nCurrPage >= m_nLastPage)
            {
                this.btnLast.Enabled = false;
            }
            else
            {
                this.btnLast.Enabled = true;
            }

            // Prev always follows First, and Next always follows Last, so each end of the range
            // needs only one test.
            this.btnPrev.Enabled = this.btnFirst.Enabled;
            this.btnNext.Enabled = this.btnLast.Enabled;
        }

        #endregion メソッド

        #region イベント

        #region btnFirst

        /// <summary>
        /// 先頭ページボタン押下時
        /// </summary>
        public void btnFirst_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs  e)
        {
            // Returns false when already on page 1, so nothing is redrawn.
            if (ChangeCurrPage(1) == false) { return; }

            UpdateCurrPage();
            EnableButtons();
        }

        #endregion btnFirst

        #region btnPrev

        /// <summary>
        /// 前ページボタン押下時
        /// </summary>
        public void btnPrev_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            int nCurrPage;

            // EnableButtons disables this button on page 1. If it is reached anyway, 0 fails the
            // range check and shows the error.
            nCurrPage = this.m_nCurrPage - 1;

            if (ChangeCurrPage(nCurrPage) == false) { return; }

            UpdateCurrPage();
            EnableButtons();
        }

        #endregion btnPrev

        #region btnNext

        /// <summary>
        /// 次ページボタン押下時
        /// </summary>
        public void btnNext_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            int nCurrPage;

            // On the last page, the value one past it fails the range check in ChangeCurrPage.
            nCurrPage = this.m_nCurrPage + 1;

            if (ChangeCurrPage(nCurrPage) == false) { return; }

            UpdateCurrPage();
            EnableButtons();
        }

        #endregion btnNext

        #region btnLast

        /// <summary>
        /// 最終ページボタン押下時
        /// </summary>
        public void btnLast_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // Jumps straight to the stored last page, and does nothing if already there.
            if (ChangeCurrPage(this.m_nLastPage) == false) { return; }

            UpdateCurrPage();
            EnableButtons();
        }

        #endregion btnLast

        #region 現在ページ番号

        /// <summary>
        /// 現在ページ番号GotFocus時
        /// </summary>
        public void txtCurrPage_OnGotFocus(object sender, EventArgs e)
        {
            // Forwards focus with this control as the sender, not the text box, so subscribers see
            // the paging control.
            raise_CurrPageGotFocus(this, new EventArgs());
        }

        /// <summary>
        /// 現在ページ番号KeyDown時
        /// </summary>
        public void txtCurrPage_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key commits typed input; other keys are left to the text box.
            if (Keys.Return == e.KeyCode)
            {
                if (CheckInputCurrPage() == true)
                {
                    // Reached only after CheckInputCurrPage has passed for this text.
                    int nNewValue = Convert.ToInt32(this.txtCurrPage.Text);
    
                    if (ChangeCurrPage(nNewValue) == false) { return; }

                    UpdateCurrPage();
                    EnableButtons();
                }
            }
        }

        /// <summary>
        /// 現在ページ番号Leave時
        /// </summary>
        public void txtCurrPage_OnLeave(object sender, EventArgs e)
        {
            // Leaving the box commits the value just as Return does. After a commit by Return, the
            // same number comes back here, ChangeCurrPage returns false, and no second event is
            // raised.
            if (CheckInputCurrPage() == true)
            {
                int nNewValue = Convert.ToInt32(this.txtCurrPage.Text);

                if (ChangeCurrPage(nNewValue) == false) { return; }

                UpdateCurrPage();
                EnableButtons();
            }
        }

        #endregion 現在ページ番号

        #region 独自イベント定義

        #region CurrPageGotFocus

        /// <summary>
        /// 現在ページ番号GotFocus
        /// </summary>
        public event EventHandler CurrPageGotFocus;

        /// <summary>
        /// 現在ページ番号GotFocusイベント発生
        /// </summary>
        protected void raise_CurrPageGotFocus(System.Object e0, EventArgs e1)
        {
            EventHandler handler;

            // Copying the delegate to a local means a handler removed between the null test and
            // the call cannot leave it null.
            handler = CurrPageGotFocus;

            if (handler != null)
            {
                handler(e0, e1);
            }
        }

        #endregion CurrPageGotFocus

        #region CurrPageChanged

        /// <summary>
        /// 現在ページ番号Changed
        /// </summary>
        public event Bratadex.Delegate.CurrPageChangedHandler CurrPageChanged;

        /// <summary>
        /// 現在ページ番号Changedイベント発生
        /// </summary>
        protected void raise_CurrPageChanged(System.Object e0, Bratadex.EventArgs.CPageChangedEventArgs e1)
        {
            Bratadex.Delegate.CurrPageChangedHandler handler;

            // Copied to a local for the same reason as the focus event.
            handler = CurrPageChanged;

            if (handler != null)
            {
                handler(e0, e1);
            }
        }

        #endregion CurrPageChanged

        #region LastPageChanged

        /// <summary>
        /// 最終ページ番号Changed
        /// </summary>
        public event Bratadex.Delegate.LastPageChangedHandler LastPageChanged;

        /// <summary>
        /// 最終ページ番号Changedイベント発生
        /// </summary>
        protected void raise_LastPageChanged(System.Object e0, Bratadex.EventArgs.CPageChangedEventArgs e1)
        {
            Bratadex.Delegate.LastPageChangedHandler handler;

            // Copied to a local for the same reason as the focus event.
            handler = LastPageChanged;

            if (handler != null)
            {
                handler(e0, e1);
            }
        }

        #endregion LastPageChanged

        #endregion 独自イベント定義

        #endregion イベント

        #region Registed by Designer

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // When disposing, the designer components are released first, and base.Dispose sits in
            // finally so it still runs if that throws.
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
                // On the finalizer path only the base cleanup runs, and the managed components are
                // left alone.
                base.Dispose(disposing);
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0050_Page));
            this.btnFirst = new VELRINIX.FBSPROP0050_ImageButton();
            btnPrev = new VELRINIX.FBSPROP0050_ImageButton();
            txtCurrPage = new System.Windows.Forms.TextBox();
            lblSep = new System.Windows.Forms.Label();
            lblLastPage = new System.Windows.Forms.Label();
            btnNext = new VELRINIX.FBSPROP0050_ImageButton();
            btnLast = new VELRINIX.FBSPROP0050_ImageButton();
            SuspendLayout();
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnFirst.Image")));
            this.btnFirst.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnFirst.ImageHover")));
            this.btnFirst.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnFirst.ImageNormal")));
            this.btnFirst.Location = new System.Drawing.Point(0, 0);
            this.btnFirst.Margin = new System.Windows.Forms.Padding(0);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(79, 31);
            this.btnFirst.TabIndex = 1;
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnPrev.Image")));
            this.btnPrev.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnPrev.ImageHover")));
            this.btnPrev.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnPrev.ImageNormal")));
            this.btnPrev.Location = new System.Drawing.Point(79, 0);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(59, 31);
            this.btnPrev.TabIndex = 2;
            // 
            // txtCurrPage
            // 
            this.txtCurrPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrPage.Location = new System.Drawing.Point(144, 7);
            this.txtCurrPage.MaxLength = 4;
            this.txtCurrPage.Name = "txtCurrPage";
            this.txtCurrPage.Size = new System.Drawing.Size(32, 19);
            this.txtCurrPage.TabIndex = 3;
            this.txtCurrPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSep
            // 
            this.lblSep.AutoSize = true;
            this.lblSep.Location = new System.Drawing.Point(190, 10);
            this.lblSep.Name = "lblSep";
            this.lblSep.Size = new System.Drawing.Size(17, 12);
            this.lblSep.TabIndex = 4;
            this.lblSep.Text = "／";
            // 
            // lblLastPage
            // 
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.Location = new System.Drawing.Point(213, 10);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new System.Drawing.Size(23, 12);
            this.lblLastPage.TabIndex = 5;
            this.lblLastPage.Text = "100";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNext.ImageHover")));
            this.btnNext.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNext.ImageNormal")));
            this.btnNext.Location = new System.Drawing.Point(245, 0);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(59, 31);
            this.btnNext.TabIndex = 6;
            // 
            // btnLast
            // 
            this.btnLast.BackColor = System.Drawing.Color.Transparent;
            this.btnLast.Image = ((System.Drawing.Image)(resources.GetObject("btnLast.Image")));
            this.btnLast.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnLast.ImageHover")));
            this.btnLast.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnLast.ImageNormal")));
            this.btnLast.Location = new System.Drawing.Point(304, 0);
            this.btnLast.Margin = new System.Windows.Forms.Padding(0);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(79, 31);
            this.btnLast.TabIndex = 7;
            // 
            // FBSPROP0050_Page
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblLastPage);
            this.Controls.Add(this.lblSep);
            this.Controls.Add(this.txtCurrPage);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnFirst);
            this.Name = "FBSPROP0050_Page";
            this.Size = new System.Drawing.Size(383, 31);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #endregion
    }
}
