/*
 * Shows a row of twelve address-book tab buttons and keeps exactly one of them showing its
 * selected image. Each button reports its own filter through its Click event; btnTab_OnClick
 * compares that filter with the current one, stores the new value, tells every button to redraw
 * against it, and then raises this control's own Click to outside subscribers. The stored Filter
 * is the only state shared between these steps.
 */
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Ctrl;
using Bratadex.Http.VELRINIX;
using Bratadex;

namespace VELRINIX
{
    /// <summary>
    /// アドレス帳のタブコントロール
    /// </summary>
    public class FBSPRON0210_Tab : UserControl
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
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the loop cannot leave a null reference.
            CTabButtonClickHandler eventDelegate = this.Click;
            if (eventDelegate != null)
            {
                 // Handlers are called one at a time in subscription order; an exception from one
                 // stops the ones after it.
                 foreach (CTabButtonClickHandler handler in eventDelegate.GetInvocationList())
                 {
                    handler(value0, value1);
                 }
            }
        }

        #endregion

        #endregion
        /// <summary>
        /// アドレス帳のフィルタを取得または設定します。
        /// </summary>
        public AddressBookFilter Filter
        {
            get
            {
                // Setting this property on its own does not change the button images; only
                // btnTab_OnClick and the constructor call RefleshTabButton.
                return this.m_eFilter;
            }
            set
            {
                this.m_eFilter = value;
            }
        }

        /// <summary>
        /// アドレス帳のフィルタ
        /// </summary>
        private AddressBookFilter m_eFilter;

        /// <summary>
        /// フィルタでタブボタンの表示を更新
        /// </summary>
        private void RefleshTabButton(AddressBookFilter eFilter)
        {
            int i;
            FBSPRON0210_TabButton TabButton = null;

            // Every child control is checked, not just the named fields, so a tab button added to
            // Controls also follows the selection.
            for (i = 0; i < this.Controls.Count; i++)
            {
                // The exact-type comparison means a class derived from FBSPRON0210_TabButton would
                // be skipped.
                if (this.Controls[i].GetType() == typeof(FBSPRON0210_TabButton))
                {
                    TabButton = this.Controls[i] as FBSPRON0210_TabButton;
                    TabButton.RefleshTabButton(eFilter);
                }
            }
        }

        /// <summary>
        /// タブクリック処理
        /// </summary>
        private void btnTab_OnClick(object sender, CTabButtonClickEventArgs e)
        {
            // Clicking the tab that is already selected does nothing and raises no event; for
            // example, with Filter at Ka, a second click on btnKa is ignored.
            if (this.Filter != e.Filter)
            {
                // Filter is stored before the event is raised, so subscribers that read Filter see
                // the newly chosen value.
                this.Filter = e.Filter;
                this.RefleshTabButton(e.Filter);
                this.raise_Click(this, e);
            }
        }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPRON0210_Tab()
        {
            try
            {
                // The buttons and their Filter values must exist before the refresh below, because
                // RefleshTabButton reads each button's Filter.
                InitializeComponent();

                // タブ作成
                this.RefleshTabButton(this.btnAll.Filter);

                // 全ボタンにクリックメソッド追加
                this.btnAll.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnA.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnKa.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnSa.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnTa.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnNa.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnHa.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnMa.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnYa.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnRa.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnWa.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
                this.btnOtr.Click += new CTabButtonClickHandler(this.btnTab_OnClick);
            }
            catch
            {
                // If construction fails, the partly built control is disposed and the original
                // exception is passed on unchanged.
                base.Dispose(true);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// このフォームが使用中のリソースに対して、クリーンアップを実行します。
        /// </summary>
        /// <param name="bDisposing">マネージリソースが破棄される場合true、破棄されない場合はfalse</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId="components")]
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // components is disposed inside try so that base.Dispose still runs if that
                    // call throws.
                    if (components != null)
                    {
                        components.Dispose();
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
        /// The buttons are laid out left to right 55 pixels apart (0, 55, 110 … 605), each 54 wide,
        /// so the last one ends at 659 within the control's 660-pixel width.
        /// </summary>
        private FBSPRON0210_TabButton btnAll;
        private FBSPRON0210_TabButton btnA;
        private FBSPRON0210_TabButton btnKa;
        private FBSPRON0210_TabButton btnSa;
        private FBSPRON0210_TabButton btnTa;
        private FBSPRON0210_TabButton btnNa;
        private FBSPRON0210_TabButton btnHa;
        private FBSPRON0210_TabButton btnMa;
        private FBSPRON0210_TabButton btnYa;
        private FBSPRON0210_TabButton btnRa;
        private FBSPRON0210_TabButton btnWa;
        private FBSPRON0210_TabButton btnOtr;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPRON0210_Tab));
            this.btnAll = new VELRINIX.FBSPRON0210_TabButton();
            this.btnA = new VELRINIX.FBSPRON0210_TabButton();
            this.btnKa = new VELRINIX.FBSPRON0210_TabButton();
            this.btnSa = new VELRINIX.FBSPRON0210_TabButton();
            this.btnTa = new VELRINIX.FBSPRON0210_TabButton();
            this.btnNa = new VELRINIX.FBSPRON0210_TabButton();
            this.btnHa = new VELRINIX.FBSPRON0210_TabButton();
            this.btnMa = new VELRINIX.FBSPRON0210_TabButton();
            this.btnYa = new VELRINIX.FBSPRON0210_TabButton();
            this.btnRa = new VELRINIX.FBSPRON0210_TabButton();
            this.btnWa = new VELRINIX.FBSPRON0210_TabButton();
            this.btnOtr = new VELRINIX.FBSPRON0210_TabButton();
            this.SuspendLayout();
            // 
            // btnAll
            // 
            this.btnAll.BackColor = System.Drawing.Color.White;
            this.btnAll.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Default;
            this.btnAll.Image = ((System.Drawing.Image)(resources.GetObject("btnAll.Image")));
            this.btnAll.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnAll.ImageSelected")));
            this.btnAll.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnAll.ImageUnselected")));
            this.btnAll.Location = new System.Drawing.Point(0, 0);
            this.btnAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(54, 30);
            this.btnAll.TabIndex = 1;
            // 
            // btnA
            // 
            this.btnA.BackColor = System.Drawing.Color.White;
            this.btnA.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.A;
            this.btnA.Image = ((System.Drawing.Image)(resources.GetObject("btnA.Image")));
            this.btnA.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnA.ImageSelected")));
            this.btnA.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnA.ImageUnselected")));
            this.btnA.Location = new System.Drawing.Point(55, 0);
            this.btnA.Name = "btnA";
            this.btnA.Size = new System.Drawing.Size(54, 30);
            this.btnA.TabIndex = 2;
            // 
            // btnKa
            // 
            this.btnKa.BackColor = System.Drawing.Color.White;
            this.btnKa.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Ka;
            this.btnKa.Image = ((System.Drawing.Image)(resources.GetObject("btnKa.Image")));
            this.btnKa.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnKa.ImageSelected")));
            this.btnKa.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnKa.ImageUnselected")));
            this.btnKa.Location = new System.Drawing.Point(110, 0);
            this.btnKa.Margin = new System.Windows.Forms.Padding(0);
            this.btnKa.Name = "btnKa";
            this.btnKa.Size = new System.Drawing.Size(54, 30);
            this.btnKa.TabIndex = 3;
            // 
            // btnSa
            // 
            this.btnSa.BackColor = System.Drawing.Color.White;
            this.btnSa.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Sa;
            this.btnSa.Image = ((System.Drawing.Image)(resources.GetObject("btnSa.Image")));
            this.btnSa.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnSa.ImageSelected")));
            this.btnSa.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnSa.ImageUnselected")));
            this.btnSa.Location = new System.Drawing.Point(165, 0);
            this.btnSa.Name = "btnSa";
            this.btnSa.Size = new System.Drawing.Size(54, 30);
            this.btnSa.TabIndex = 4;
            // 
            // btnTa
            // 
            this.btnTa.AutoSize = true;
            this.btnTa.BackColor = System.Drawing.Color.White;
            this.btnTa.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Ta;
            this.btnTa.Image = ((System.Drawing.Image)(resources.GetObject("btnTa.Image")));
            this.btnTa.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnTa.ImageSelected")));
            this.btnTa.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnTa.ImageUnselected")));
            this.btnTa.Location = new System.Drawing.Point(220, 0);
            this.btnTa.Name = "btnTa";
            this.btnTa.Size = new System.Drawing.Size(54, 30);
            this.btnTa.TabIndex = 5;
            // 
            // btnNa
            // 
            this.btnNa.AutoSize = true;
            this.btnNa.BackColor = System.Drawing.Color.White;
            this.btnNa.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Na;
            this.btnNa.Image = ((System.Drawing.Image)(resources.GetObject("btnNa.Image")));
            this.btnNa.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnNa.ImageSelected")));
            this.btnNa.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnNa.ImageUnselected")));
            this.btnNa.Location = new System.Drawing.Point(275, 0);
            this.btnNa.Name = "btnNa";
            this.btnNa.Size = new System.Drawing.Size(54, 30);
            this.btnNa.TabIndex = 6;
            // 
            // btnHa
            // 
            this.btnHa.AutoSize = true;
            this.btnHa.BackColor = System.Drawing.Color.White;
            this.btnHa.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Ha;
            this.btnHa.Image = ((System.Drawing.Image)(resources.GetObject("btnHa.Image")));
            this.btnHa.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnHa.ImageSelected")));
            this.btnHa.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnHa.ImageUnselected")));
            this.btnHa.Location = new System.Drawing.Point(330, 0);
            this.btnHa.Name = "btnHa";
            this.btnHa.Size = new System.Drawing.Size(54, 30);
            this.btnHa.TabIndex = 7;
            // 
            // btnMa
            // 
            this.btnMa.AutoSize = true;
            this.btnMa.BackColor = System.Drawing.Color.White;
            this.btnMa.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Ma;
            this.btnMa.Image = ((System.Drawing.Image)(resources.GetObject("btnMa.Image")));
            this.btnMa.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnMa.ImageSelected")));
            this.btnMa.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnMa.ImageUnselected")));
            this.btnMa.Location = new System.Drawing.Point(385, 0);
            this.btnMa.Name = "btnMa";
            this.btnMa.Size = new System.Drawing.Size(54, 30);
            this.btnMa.TabIndex = 8;
            // 
            // btnYa
            // 
            this.btnYa.AutoSize = true;
            this.btnYa.BackColor = System.Drawing.Color.White;
            this.btnYa.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Ya;
            this.btnYa.Image = ((System.Drawing.Image)(resources.GetObject("btnYa.Image")));
            this.btnYa.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnYa.ImageSelected")));
            this.btnYa.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnYa.ImageUnselected")));
            this.btnYa.Location = new System.Drawing.Point(440, 0);
            this.btnYa.Name = "btnYa";
            this.btnYa.Size = new System.Drawing.Size(54, 30);
            this.btnYa.TabIndex = 9;
            // 
            // btnRa
            // 
            this.btnRa.AutoSize = true;
            this.btnRa.BackColor = System.Drawing.Color.White;
            this.btnRa.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Ra;
            this.btnRa.Image = ((System.Drawing.Image)(resources.GetObject("btnRa.Image")));
            this.btnRa.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnRa.ImageSelected")));
            this.btnRa.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnRa.ImageUnselected")));
            this.btnRa.Location = new System.Drawing.Point(495, 0);
            this.btnRa.Name = "btnRa";
            this.btnRa.Size = new System.Drawing.Size(54, 30);
            this.btnRa.TabIndex = 10;
            // 
            // btnWa
            // 
            this.btnWa.AutoSize = true;
            this.btnWa.BackColor = System.Drawing.Color.White;
            this.btnWa.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Wa;
            this.btnWa.Image = ((System.Drawing.Image)(resources.GetObject("btnWa.Image")));
            this.btnWa.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnWa.ImageSelected")));
            this.btnWa.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnWa.ImageUnselected")));
            this.btnWa.Location = new System.Drawing.Point(550, 0);
            this.btnWa.Name = "btnWa";
            this.btnWa.Size = new System.Drawing.Size(54, 30);
            this.btnWa.TabIndex = 11;
            // 
            // btnOtr
            // 
            this.btnOtr.AutoSize = true;
            this.btnOtr.BackColor = System.Drawing.Color.White;
            this.btnOtr.Filter = Bratadex.Http.VELRINIX.AddressBookFilter.Other;
            this.btnOtr.Image = ((System.Drawing.Image)(resources.GetObject("btnOtr.Image")));
            this.btnOtr.ImageSelected = ((System.Drawing.Image)(resources.GetObject("btnOtr.ImageSelected")));
            this.btnOtr.ImageUnselected = ((System.Drawing.Image)(resources.GetObject("btnOtr.ImageUnselected")));
            this.btnOtr.Location = new System.Drawing.Point(605, 0);
            this.btnOtr.Name = "btnOtr";
            this.btnOtr.Size = new System.Drawing.Size(54, 30);
            this.btnOtr.TabIndex = 12;
            // 
            // FBSPRON0210_Tab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOtr);
            this.Controls.Add(this.btnWa);
            this.Controls.Add(this.btnRa);
            this.Controls.Add(this.btnYa);
            this.Controls.Add(this.btnMa);
            this.Controls.Add(this.btnHa);
            this.Controls.Add(this.btnNa);
            this.Controls.Add(this.btnTa);
            this.Controls.Add(this.btnSa);
            this.Controls.Add(this.btnKa);
            this.Controls.Add(this.btnA);
            this.Controls.Add(this.btnAll);
            this.Name = "FBSPRON0210_Tab";
            this.Size = new System.Drawing.Size(660, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
