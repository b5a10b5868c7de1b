/*
 * A single tab made of an inner CButton that switches between a selected and an unselected image.
 * The parent hands it the current filter through RefleshTabButton; the button compares that with
 * its own Filter and picks the matching image. A click on the inner button becomes a
 * CTabButtonClickEventArgs that carries this tab's Filter and is raised through this control's
 * Click event. The resize handlers keep the outer control the same size as the inner button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Ctrl;
using Bratadex.Http.VELRINIX;
using Bratadex;

namespace VELRINIX
{
    /// <summary>
    /// タブボタンコントロール
    /// </summary>
    public class FBSPRON0210_TabButton : UserControl
    {
        #region イベント定義

        /// <summary>
        /// タブクリックイベント
        /// </summary>
        public event CTabButtonClickHandler Click;

        #region protected void raise_Click()

        /// <summary>
        /// クリックイベント発呼
        /// </summary>
        protected void raise_Click(object value0, CTabButtonClickEventArgs value1)
        {
             // The delegate is copied to a local first, so a handler removed after the null check
             // cannot cause a null reference.
             CTabButtonClickHandler eventDelegate = this.Click;
            if (eventDelegate != null)
            {
                 // Handlers run in subscription order; if one throws, the handlers after it are
                 // not called.
                 foreach (CTabButtonClickHandler handler in eventDelegate.GetInvocationList())
                 {
                    handler(value0, value1);
                 }
            }
        }

        #endregion

        #endregion

        #region フィールド

        /// <summary>
        /// 元のImage
        /// </summary>
        private Image m_imgImageSelected;

        /// <summary>
        /// 元のImage
        /// </summary>
        private Image m_imgImageUnselected;

        /// <summary>
        /// アドレス帳のフィルタ
        /// </summary>
        private AddressBookFilter m_eFilter;

        #endregion

        #region public Image Image

        /// <summary>
        /// Image
        /// </summary>
        public System.Drawing.Image Image
        {
            get
            {
                // This passes straight through to the inner button's image, which RefleshTabButton
                // later replaces with ImageSelected or ImageUnselected.
                return this.btnTab.Image;
            }
            set
            {
                this.btnTab.Image = value;
            }
        }

        #endregion

        #region public Image ImageSelected

        /// <summary>
        /// Image
        /// </summary>
        public System.Drawing.Image ImageSelected
        {
            get
            {
                // This image is disposed with the control, so the object passed in should not be
                // used elsewhere after disposal.
                return this.m_imgImageSelected;
            }
            set
            {
                this.m_imgImageSelected = value;
            }
        }

        #endregion

        #region public Image ImageUnselected

        /// <summary>
        /// Image
        /// </summary>
        public System.Drawing.Image ImageUnselected
        {
            get
            {
                // This image is also disposed with the control.
                return this.m_imgImageUnselected;
            }
            set
            {
                this.m_imgImageUnselected = value;
            }
        }

        #endregion

        #region public AddressBookFilter Filter

        /// <summary>
        /// アドレス帳のフィルタを取得または設定します。
        /// </summary>
        public AddressBookFilter Filter
        {
            get
            {
                // The parent compares this value with its own Filter when a click is reported, so
                // each tab in a group needs a different value.
                return this.m_eFilter;
            }
            set
            {
                this.m_eFilter = value;
            }
        }

        #endregion

        /// <summary>
        /// フィルタでタブボタンの表示を更新
        /// </summary>
        public void RefleshTabButton(AddressBookFilter eFilter)
        {
            // Example: for a button whose Filter is Ka, an argument of Ka shows ImageSelected and
            // an argument of Sa shows ImageUnselected.
            if (this.Filter == eFilter)
            {
                this.btnTab.Image = this.m_imgImageSelected;
            }
            else
            {
                this.btnTab.Image = this.m_imgImageUnselected;
            }
        }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPRON0210_TabButton()
        {
            try
            {
                // The styles are set before InitializeComponent so they already apply when the
                // child button is added.
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                // Because the tab is not selectable, it does not take the input focus when it is
                // clicked.
                this.SetStyle(ControlStyles.Selectable, false);

                InitializeComponent();

                // This is assigned after InitializeComponent, and a parent that sets Filter after
                // construction overrides it.
                this.m_eFilter = AddressBookFilter.Default;
            }
            catch
            {
                // If construction fails, the partly built control is disposed and the exception is
                // rethrown unchanged.
                base.Dispose(true);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// このフォームが使用中のリソースに対して、クリーンアップを実行します。
        /// </summary>
        /// <param name="bDisposing">マネージリソースが破棄される場合true、破棄されない場合はfalse</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId="m_imgImageSelected")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId="components")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId="m_imgImageUnselected")]
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // The disposals sit inside try so that base.Dispose still runs if one of them
                    // throws.
                    if (components != null)
                    {
                        components.Dispose();
                    }

                    // Both stored images are disposed whether or not one of them is currently
                    // shown on btnTab.
                    if (this.m_imgImageSelected != null)
                    {
                        ((IDisposable)this.m_imgImageSelected).Dispose();
                    }

                    if (this.m_imgImageUnselected != null)
                    {
                        ((IDisposable)this.m_imgImageUnselected).Dispose();
                    }
                }
                finally
                {
                    base.Dispose(bDisposing);
                }
            }
            else
            {
                base.Dispose(bDisposing);
            }
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// タブボタン
        /// </summary>
        private CButton btnTab;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// デザイナサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTab = new CButton();
            this.SuspendLayout();
            // 
            // btnTab
            // 
            this.btnTab.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTab.BackColor = System.Drawing.Color.Transparent;
            this.btnTab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTab.FlatAppearance.BorderSize = 0;
            this.btnTab.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTab.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab.Location = new System.Drawing.Point(0, 0);
            this.btnTab.Margin = new System.Windows.Forms.Padding(0);
            this.btnTab.Name = "btnTab";
            this.btnTab.Size = new System.Drawing.Size(54, 30);
            this.btnTab.TabIndex = 0;
            this.btnTab.TabStop = false;
            this.btnTab.UseVisualStyleBackColor = false;
            this.btnTab.Resize += new System.EventHandler(this.btnTab_OnResize);
            this.btnTab.Click += new System.EventHandler(this.btnTab_OnClick);
            this.btnTab.Resize += new System.EventHandler(this.btnTab_OnResize);
            // 
            // FBSPRON0210_TabButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnTab);
            this.Name = "FBSPRON0210_TabButton";
            this.Size = this.btnTab.Size;
            this.Resize += new System.EventHandler(this.Ctrl_OnResize);
            this.ResumeLayout(false);

        }

        #endregion

        #region ボタンクリック

        /// <summary>
        /// タブクリック処理
        /// </summary>
        protected void btnTab_OnClick(object sender, EventArgs e)
        {
            CTabButtonClickEventArgs e_ = null;
            // The event argument carries this tab's own Filter, not the filter currently selected
            // in the parent.
            e_ = new CTabButtonClickEventArgs(this.Filter);
            // This tab is passed as the sender, so subscribers see the tab itself rather than the
            // inner CButton.
            this.raise_Click(this, e_);
        }

        #endregion

        #region リサイズ

        /// <summary>
        /// リサイズイベントハンドラ
        /// </summary>
        protected void btnTab_OnResize(object sender, EventArgs e)
        {
            Size size = default(Size);

            // The outer control takes the inner button's size, so the centring below works out to
            // zero; for example, for a 54×30 button, Left = (54 − 54) / 2 = 0.
            size = this.btnTab.Size;

            this.Size = size;
            this.btnTab.Left = (this.Size.Width - this.btnTab.Size.Width) / 2;
            this.btnTab.Top = (this.Size.Height - this.btnTab.Size.Height) / 2;
        }

        /// <summary>
        /// リサイズイベントハンドラ
        /// </summary>
        protected void Ctrl_OnResize(object sender, EventArgs e)
        {
            Size size = default(Size);

            // When the outer control is resized from outside, it snaps back to the inner button's
            // size, so the tab's size is in practice set by btnTab.
            size = this.btnTab.Size;

            this.Size = size;
            this.btnTab.Left = (this.Size.Width - this.btnTab.Size.Width) / 2;
            this.btnTab.Top = (this.Size.Height - this.btnTab.Size.Height) / 2;
        }

        #endregion
    }
}
