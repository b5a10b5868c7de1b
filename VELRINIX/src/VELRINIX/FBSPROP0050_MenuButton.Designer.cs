#pragma warning disable 1591

namespace VELRINIX
{
    public class FBSPROP0050_MenuButton : global::System.Windows.Forms.UserControl
    {
        #region [ フィールド ]
        private global::System.Drawing.Image m_imgImageNormal;
        private global::System.Drawing.Image m_imgImageHover;
        private global::System.Windows.Forms.ContextMenuStrip cmsMenu;
        private global::System.Windows.Forms.ToolStripMenuItem tsmiCommand1;
        private global::System.Windows.Forms.ToolStripMenuItem tsmiCommand2;
        private global::System.Windows.Forms.ToolStripMenuItem tsmiCommand3;
        private global::System.Windows.Forms.Button btnMenu;
        private global::System.ComponentModel.IContainer components;
        #endregion

        #region [ メソッド ]
        /// <summary>
        /// メニュー項目を有効/無効にします。
        /// </summary>
        /// <param name="nCommandNo">メニュー項目番号(1..3)</param>
        /// <param name="bEnabled">有効にする場合は true</param>
        public void SetToolStripMenuEnabled(global::System.Int32 nCommandNo, global::System.Boolean bEnabled)
        {
            switch (nCommandNo)
            {
                case 1: { this.tsmiCommand1.Enabled = bEnabled; break; }
                case 2: { this.tsmiCommand2.Enabled = bEnabled; break; }
                case 3: { this.tsmiCommand3.Enabled = bEnabled; break; }
            }

        }
        #endregion

        #region [ イベント ]
        /// <summary>
        /// メニューが選択されたとき、発生するイベントです。
        /// </summary>
        public event global::Bratadex.Delegate.MenuButtonCommandHandler Command;

        /// <summary>
        /// Command イベントを発生させます。
        /// </summary>
        protected void raise_Command(global::System.Object value0, global::Bratadex.EventArgs.CMenuButtonCommandEventArgs value1)
        {
            global::Bratadex.Delegate.MenuButtonCommandHandler localCommand = null;
            localCommand = this.Command;

            if (localCommand != null)
            {
                localCommand(value0, value1);
            }

        }
        #endregion

        #region [ イベント コールバック ]
        /// <summary>
        /// コントロールのリサイズに伴うイベント コールバックです。
        /// </summary>
        protected void btnMenu_OnResize(global::System.Object sender, global::System.EventArgs e)
        {
            global::System.Drawing.Size btnSize = this.btnMenu.Size;

            this.Size = btnSize;
        }

        /// <summary>
        /// マウスがコントロールに入ったときのイベント コールバックです。
        /// </summary>
        protected void btnMenu_OnMouseEnter(global::System.Object sender, global::System.EventArgs e)
        {
            this.btnMenu.Image = this.m_imgImageHover;
        }

        /// <summary>
        /// マウスがコントロールから出たときのイベント コールバックです。
        /// </summary>
        protected void btnMenu_OnMouseLeave(global::System.Object sender, global::System.EventArgs e)
        {
            this.btnMenu.Image = this.m_imgImageNormal;

        }

        /// <summary>
        /// ボタンがクリックされたときのイベント コールバックです。
        /// </summary>
        protected void btnMenu_OnClick(global::System.Object sender, global::System.EventArgs e)
        {
            global::System.Int32 nOffset = 4;
            this.cmsMenu.Show();
            global::System.Drawing.Point Pos = new global::System.Drawing.Point(this.btnMenu.Left + nOffset, this.btnMenu.Bottom - nOffset);
            global::System.Drawing.Point Pos1= this.PointToScreen(Pos);
            this.cmsMenu.Location = Pos1;

        }

        /// <summary>
        /// コマンド(1)メニューが選択されたときのイベント コールバックです。
        /// </summary>
        protected void tsmiCommand1_OnClick(global::System.Object sender, global::System.EventArgs e)
        {
            raise_Command(this, new global::Bratadex.EventArgs.CMenuButtonCommandEventArgs(global::Bratadex.CommandTarget.All));
        }

        /// <summary>
        /// コマンド(2)メニューが選択されたときのイベント コールバックです。
        /// </summary>
        protected void tsmiCommand2_OnClick(global::System.Object sender, global::System.EventArgs e)
        {
            raise_Command(this, new global::Bratadex.EventArgs.CMenuButtonCommandEventArgs(global::Bratadex.CommandTarget.Searched));
        }

        /// <summary>
        /// コマンド(3)メニューが選択されたときのイベント コールバックです。
        /// </summary>
        protected void tsmiCommand3_OnClick(global::System.Object sender, global::System.EventArgs e)
        {
            raise_Command(this, new global::Bratadex.EventArgs.CMenuButtonCommandEventArgs(global::Bratadex.CommandTarget.Checked));
        }
        #endregion

        #region [ プロパティ ]
        /// <summary>
        /// 表示する画像
        /// </summary>
        public global::System.Drawing.Image Image
        {
            get
            {
                global::System.Drawing.Image img = this.btnMenu.Image;

                return img;
            }
            set
            {
                this.btnMenu.Image = value;
            }
        }
        /// <summary>
        /// 通常時イメージ
        /// </summary>
        public global::System.Drawing.Image ImageNormal
        {
            get
            {
                global::System.Drawing.Image img = this.m_imgImageNormal;

                return img;
            }
            set
            {
                this.m_imgImageNormal = value;
            }
        }
        /// <summary>
        /// ポイント時イメージ
        /// </summary>
        public global::System.Drawing.Image ImageHover
        {
            get
            {
                global::System.Drawing.Image img = this.m_imgImageHover;

                return img;
            }
            set
            {
                this.m_imgImageHover = value;
            }
        }
        /// <summary>
        /// MenuItemsを取得します。
        /// </summary>
        public global::System.Windows.Forms.ToolStripItemCollection MenuItems
        {
            get
            {
                global::System.Windows.Forms.ToolStripItemCollection MenuItem = this.cmsMenu.Items;

                return MenuItem;
            }
        }
        #endregion
        #region [ コンストラクタ / デストラクタ ]
        /// <summary>
        /// 新しい FBSPROP0050_MenuButton クラスのインスタンスを構築します。
        /// </summary>
        public FBSPROP0050_MenuButton()
            : base()
        {
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// コンポーネントによって使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        #pragma warning disable 0628
        #pragma warning disable 1591
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        #pragma warning restore
        #pragma warning restore
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if(components != null)
                    {
                        ((global::System.IDisposable)components).Dispose();
                    }
                    if(this.m_imgImageNormal != null)
                    {
                        ((global::System.IDisposable)this.m_imgImageNormal).Dispose();
                    }
                    if(this.m_imgImageHover != null)
                    {
                        ((global::System.IDisposable)this.m_imgImageHover).Dispose();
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

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.btnMenu = new global::System.Windows.Forms.Button();
            this.cmsMenu = new global::System.Windows.Forms.ContextMenuStrip(components);
            this.tsmiCommand1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCommand2 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCommand3 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenu.SuspendLayout();
            this.SuspendLayout();

            /* 
             * btnMenu
             */
            this.btnMenu.AutoSize = true;
            this.btnMenu.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMenu.BackColor = global::System.Drawing.Color.Transparent;
            this.btnMenu.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnMenu.FlatAppearance.BorderSize = 0;
            this.btnMenu.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.btnMenu.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnMenu.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            global::System.Drawing.Point btnMenu_Location = new global::System.Drawing.Point(0, 0);
            this.btnMenu.Location = btnMenu_Location;
            this.btnMenu.Name = "btnMenu";
            global::System.Drawing.Size btnMenu_Size = new global::System.Drawing.Size(3 * 2, 3 * 2);
            this.btnMenu.Size = btnMenu_Size;
            this.btnMenu.TabIndex = 0;
            this.btnMenu.TabStop = false;        
            this.btnMenu.UseVisualStyleBackColor = false;
            this.btnMenu.MouseEnter += new global::System.EventHandler(this.btnMenu_OnMouseEnter);
            this.btnMenu.MouseLeave += new global::System.EventHandler(this.btnMenu_OnMouseLeave);
            this.btnMenu.Resize += new global::System.EventHandler(this.btnMenu_OnResize);
            this.btnMenu.Click += new global::System.EventHandler(this.btnMenu_OnClick);
            
            /* 
             * tsmiCommand1
             */
            this.tsmiCommand1.Name = "tsmiCommand1";
            global::System.Drawing.Size tsmiCommand1_Size = new global::System.Drawing.Size(152, 22);
            this.tsmiCommand1.Size = tsmiCommand1_Size;
            this.tsmiCommand1.Text = "全対象者";
            this.tsmiCommand1.Click += new global::System.EventHandler(this.tsmiCommand1_OnClick);
           
            /*
             * tsmiCommand2
             */
            this.tsmiCommand2.Name = "tsmiCommand2";
            global::System.Drawing.Size tsmiCommand2_Size = new global::System.Drawing.Size(152, 22);
            this.tsmiCommand2.Size = tsmiCommand2_Size;
            this.tsmiCommand2.Text = "検索結果の対象者";
            this.tsmiCommand2.Click += new global::System.EventHandler(this.tsmiCommand2_OnClick);

            /* 
             * tsmiCommand3
             */
            this.tsmiCommand3.Name = "tsmiCommand3";
            global::System.Drawing.Size tsmiCommand3_Size = new global::System.Drawing.Size(152, 22);
            this.tsmiCommand3.Size = tsmiCommand3_Size;
            this.tsmiCommand3.Text = "チェックした対象者";
            this.tsmiCommand3.Click += new global::System.EventHandler(this.tsmiCommand3_OnClick);

            /* 
             * cmsMenu
             */
            this.cmsMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.tsmiCommand1,
            this.tsmiCommand2,
            this.tsmiCommand3}
            );
            this.cmsMenu.Name = "cmsMenu";
            global::System.Drawing.Size cmsMemu_Size = new global::System.Drawing.Size(0, 0);
            this.cmsMenu.Size = cmsMemu_Size;

            global::System.Drawing.SizeF AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleDimensions = AutoScaleDimensions;
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnMenu);
            this.Name = "FBSPROP0050_MenuButton";
            global::System.Drawing.Size Size = new global::System.Drawing.Size(125, 37);
            this.Size = Size;
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

#pragma warning restore 1591
