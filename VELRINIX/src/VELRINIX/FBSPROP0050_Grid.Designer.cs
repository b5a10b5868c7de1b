#pragma warning disable 1591

namespace VELRINIX
{
    public class FBSPROP0050_Grid : global::System.Windows.Forms.UserControl
    {
        #region [ フィールド ]
        private global::Bratadex.CGridSync m_GridSync;
        private global::System.ComponentModel.Container components;
        #endregion

        #region [ プロパティ ]
        /// <summary>
        /// 内包するグリッドビュー制御クラスのインスタンスを取得します。
        /// </summary>
        public global::Bratadex.CGridSync GridCtrl
        {
            get
            {
                global::Bratadex.CGridSync Control = m_GridSync;

                return Control;
            }
        }
        #endregion

        #region [ イベント ]
        /// <summary>
        /// 左グリッド中の行にレイアウトが完了したときに発生します。
        /// </summary>
        public event global::Bratadex.GridRowLayoutedHandler GridRowCheckLayouted;

        /// <summary>
        /// GridRowCheckLayouted イベントを発生させます。
        /// </summary>
        protected void raise_GridRowCheckLayouted(global::System.Object value0, global::Bratadex.CGridRowLayoutedEventArgs value1)
        {
            global::Bratadex.GridRowLayoutedHandler localGridRowCheckLayouted = null;
            localGridRowCheckLayouted = this.GridRowCheckLayouted;

            if (localGridRowCheckLayouted != null)
            {
                localGridRowCheckLayouted(value0, value1);
            }

        }

        /// <summary>
        /// 中グリッド中の行にレイアウトが完了したときに発生します。
        /// </summary>
        public event global::Bratadex.GridRowLayoutedHandler GridRowLayouted;

        /// <summary>
        /// GridRowLayouted イベントを発生させます。
        /// </summary>
        protected void raise_GridRowLayouted(global::System.Object value0, global::Bratadex.CGridRowLayoutedEventArgs value1)
        {
            global::Bratadex.GridRowLayoutedHandler localGridRowLayouted = null;
            localGridRowLayouted = this.GridRowLayouted;

            if (localGridRowLayouted != null)
            {
                localGridRowLayouted(value0, value1);
            }

        }

        /// <summary>
        /// 右グリッド中の行にレイアウトが完了したときに発生します。
        /// </summary>
        public event global::Bratadex.GridRowLayoutedHandler GridRowCommandLayouted;

        /// <summary>
        /// GridRowCommandLayouted イベントを発生させます。
        /// </summary>
        protected void raise_GridRowCommandLayouted(global::System.Object value0, global::Bratadex.CGridRowLayoutedEventArgs value1)
        {
            global::Bratadex.GridRowLayoutedHandler localGridRowCommandLayouted = null;
            localGridRowCommandLayouted = this.GridRowCommandLayouted;

            if (localGridRowCommandLayouted != null)
            {
                localGridRowCommandLayouted(value0, value1);
            }

        }

        /// <summary>
        /// 行がコマンドされたときに発生します。
        /// </summary>
        public event global::Bratadex.GridRowCommandedHandler GridRowCommanded;

        /// <summary>
        /// GridRowCommanded イベントを発生させます。
        /// </summary>
        protected void raise_GridRowCommanded(global::System.Object value0, global::Bratadex.CGridRowCommandedEventArgs value1)
        {
            global::Bratadex.GridRowCommandedHandler localGridRowCommanded = null;
            localGridRowCommanded = this.GridRowCommanded;

            if (localGridRowCommanded != null)
            {
                localGridRowCommanded(value0, value1);
            }

        }
        #endregion

        #region [ イベント コールバック ]
        /// <summary>
        /// コントロールのリサイズに伴うイベント コールバックです。
        /// </summary>
        protected void Ctrl_OnResize(global::System.Object sender, global::System.EventArgs e)
        {
            global::System.Drawing.Point Pos;
            global::System.Drawing.Size Size = this.Size;

            Size.Width -= 18;
            Size.Height -= 18;

            Pos = new global::System.Drawing.Point(0, 0);
            m_GridSync.SetSizeAndPosition(Pos, Size);

        }

        /// <summary>
        /// 左グリッド中の行に対するレイアウト指示イベントのコールバックです。
        /// </summary>
        protected void GridSync_OnGridRowCheckLayouted(global::System.Object sender, global::Bratadex.CGridRowLayoutedEventArgs e)
        {
            this.raise_GridRowCheckLayouted(this, e);

        }

        /// <summary>
        /// 中グリッド中の行に対するレイアウト指示イベントのコールバックです。
        /// </summary>
        protected void GridSync_OnGridRowLayouted(global::System.Object sender, global::Bratadex.CGridRowLayoutedEventArgs e)
        {
            this.raise_GridRowLayouted(this, e);

        }

        /// <summary>
        /// 右グリッド中の行に対するレイアウト指示イベントのコールバックです。
        /// </summary>
        protected void GridSync_OnGridRowCommandLayouted(global::System.Object sender, global::Bratadex.CGridRowLayoutedEventArgs e)
        {
            this.raise_GridRowCommandLayouted(this, e);

        }

        /// <summary>
        /// 行がコマンドされたときのイベント コールバックです。
        /// </summary>
        protected void GridSync_OnGridRowCommanded(global::System.Object sender, global::Bratadex.CGridRowCommandedEventArgs e)
        {
            this.raise_GridRowCommanded(this, e);

        }
        #endregion

        #region [ メソッド ]
        /// <summary>
        /// 行を構成してレイアウトし、縦スクロール位置を設定します。セッションIDと接続先は行を取得したものです
        /// (行はテキストのセルだけで、どちらも使いません)。
        /// </summary>
        public void Layout(string strSessionId, string strUrl, int nRowDataCount, int nVScrollPosition)
        {
            this.m_GridSync.ComposeRows(nRowDataCount);
            this.m_GridSync.Layout();
            this.m_GridSync.SetVScrollPosition(nVScrollPosition);
        }
        #endregion

        #region [ コンストラクタ / デストラクタ ]
        /// <summary>
        /// 新しい FBSPROP0050_Grid クラスのインスタンスを構築します。
        /// </summary>
        public FBSPROP0050_Grid()
            : base()
        {
            try
            {
                this.m_GridSync = new global::Bratadex.CGridSync();
                this.m_GridSync.AddCol("区分", 80, typeof(global::Bratadex.CGridCellTextBox));
                this.m_GridSync.AddCol("部署", 100, typeof(global::Bratadex.CGridCellTextBox));
                this.m_GridSync.AddCol("社員・管理番号", 100, typeof(global::Bratadex.CGridCellTextBox));
                this.m_GridSync.AddCol("従業員・\n個人事業主氏名", 100, typeof(global::Bratadex.CGridCellTextBox));
                this.m_GridSync.AddCol("家族氏名", 100, typeof(global::Bratadex.CGridCellTextBox));
                this.m_GridSync.AddCol("個人番号\n登録状況", 100, typeof(global::Bratadex.CGridCellTextBox));
                this.m_GridSync.AddCol("個人番号\n確認用ファイル", 100, typeof(global::Bratadex.CGridCellTextBox));
                this.m_GridSync.AddCol("身元確認用\nファイル", 100, typeof(global::Bratadex.CGridCellTextBox));
                this.m_GridSync.AddCol("住所", 250, typeof(global::Bratadex.CGridCellTextBox));
                this.m_GridSync.AddCol("メールアドレス", 150, typeof(global::Bratadex.CGridCellTextBox));
                this.m_GridSync.AddCol("個人番号\n登録日", 90, typeof(global::Bratadex.CGridCellTextBox));

                this.m_GridSync.LGrid.OnGridRowLayouted += new global::Bratadex.GridRowLayoutedHandler(this.GridSync_OnGridRowCheckLayouted);
                this.m_GridSync.CGrid.OnGridRowLayouted += new global::Bratadex.GridRowLayoutedHandler(this.GridSync_OnGridRowLayouted);
                this.m_GridSync.RGrid.OnGridRowLayouted += new global::Bratadex.GridRowLayoutedHandler(this.GridSync_OnGridRowCommandLayouted);

                this.m_GridSync.LGrid.OnGridRowCommanded += new global::Bratadex.GridRowCommandedHandler(this.GridSync_OnGridRowCommanded);
                this.m_GridSync.RGrid.OnGridRowCommanded += new global::Bratadex.GridRowCommandedHandler(this.GridSync_OnGridRowCommanded);

                this.InitializeComponent();

                global::System.Drawing.Size Size = this.Size;

                Size.Width -= 18;
                Size.Height -= 18;

                this.m_GridSync.CreateContainer(this);

                global::System.Drawing.Point Pos = new global::System.Drawing.Point(0, 0);
                this.m_GridSync.SetSizeAndPosition(Pos, Size);
                global::System.Drawing.Color ColorBkGrayMin = global::System.Drawing.Color.FromArgb(242, 242, 242);
                this.m_GridSync.LGrid.Cols[0].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[0].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[1].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[2].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[3].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[4].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[5].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[6].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[7].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[8].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[9].BackColor = ColorBkGrayMin;
                this.m_GridSync.CGrid.Cols[10].BackColor = ColorBkGrayMin;
                this.m_GridSync.RGrid.Cols[0].BackColor = ColorBkGrayMin;

                this.m_GridSync.ComposeRows(0);
                this.m_GridSync.Layout();

                this.Resize += new global::System.EventHandler(this.Ctrl_OnResize);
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
            this.SuspendLayout();

            global::System.Drawing.SizeF AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleDimensions = AutoScaleDimensions;
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FBSPROP0050_Grid";

            global::System.Drawing.Size Size = new global::System.Drawing.Size(895, 180);
            this.Size = Size;

            this.ResumeLayout(false);
        }
        #endregion
    }
}
#pragma warning restore 1591
