/*
 * A horizontal thumbnail strip: a left and a right image button flank a PictureBox canvas, and the
 * thumbnails live in a CAfxMemDC memory context that draws them into an off-screen image, which
 * the canvas paints. Callers fill it with InitImageList and AddImageListItem, then RebuildMemImage
 * creates or resizes the memory DC to the canvas client size, sets the button states and draws.
 * Resizing the control lays out the children; resizing the canvas triggers a rebuild and repaint.
 * The button handlers and the two Slide methods move the image manager's start position in eight
 * animated steps, each redrawing the memory image and refreshing the canvas, then recompute which
 * buttons are enabled. A mouse press on the canvas selects the thumbnail under the cursor and
 * raises ThumbnailSelected with its index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Ctrl;
using Bratadex.Delegate;
using Bratadex.EventArgs;
using VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// サムネールをスライドして表示するためのコントロール
    /// </summary>
    /// <remarks>
    /// レイアウトは、以下のようになる。
    /// 
    /// +-[L]-+-----+-----+-----+-----+-----+-----+-----+-----+-----+-[R]-+
    /// |     |     |     |     |     |     |     |     |     |     |     |
    /// | ＜ < |     |     |     |     |     |     |     |     |     | ＞ > |
    /// |     |     |     |     |     |     |     |     |     |     |     |
    /// +-----+-----+-----+-----+-----+-----+-----+-----+-----+-----+-----+
    /// 
    /// スライド用のメソッドをコールして、スライドさせる。
    /// </remarks>
    public class FBSPROP0290_ThumbnailView : UserControl
    {
        #region メンバー変数

        /// <summary>
        /// 左ボタン
        /// </summary>
        public CLabelImageButton btnL;

        /// <summary>
        /// 右ボタン
        /// </summary>
        public CLabelImageButton btnR;

        /// <summary>
        /// キャンバス
        /// </summary>
        public PictureBox picCanvas;

        /// <summary>
        /// メモリイメージ作成用コンテキスト
        /// </summary>
        public readonly CAfxMemDC m_memDC = new CAfxMemDC();

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.Container components;

        #endregion

        /// <summary>
        /// Builds the strip and joins its buttons, canvas and own size and state to the handlers
        /// below.
        /// </summary>
        public FBSPROP0290_ThumbnailView()
        {
            // InitializeComponent must run first, because every subscription below uses btnL, btnR
            // or picCanvas, which it creates.
            InitializeComponent();
            this.EnabledChanged += new EventHandler(this.OnEnableChanged);
            this.Resize += new EventHandler(this.OnResize);
            // LayoutComponents sets the canvas bounds, so a resize of the whole control reaches
            // OnCanvasResize and rebuilds the memory image at the new canvas size.
            this.picCanvas.Resize += new EventHandler(this.OnCanvasResize);
            this.picCanvas.Paint += new PaintEventHandler(this.OnCanvasPaint);
            this.picCanvas.MouseDown += new MouseEventHandler(this.OnCanvasMouseDown);
            this.btnL.Click += new EventHandler(this.OnLButtonClick);
            this.btnR.Click += new EventHandler(this.OnRButtonClick);
        }

        #region パブリック・メソッド

        /// <summary>
        /// 左ボタンの内容を取得
        /// </summary>
        /// <returns>左ボタン</returns>
        /// <remarks>
        /// イベント指定の変更ができるようにするためのアクサセサです。
        /// </remarks>
        public CLabelImageButton GetButtonL()
        {
            // The returned instance is the same button whose Enabled state the slide and rebuild
            // code sets, so an Enabled value set by a caller is overwritten by the next slide,
            // rebuild or EnabledChanged.
            CLabelImageButton lb;

            lb = btnL;
            return lb;
        }

        /// <summary>
        /// 右ボタンの内容を取得
        /// </summary>
        /// <returns>右ボタン</returns>
        /// <remarks>
        /// イベント指定の変更ができるようにするためのアクサセサです。
        /// </remarks>
        public CLabelImageButton GetButtonR()
        {
            CLabelImageButton lb;

            lb = btnR;
            return lb;
        }

        /// <summary>
        /// キャンバスの内容を取得
        /// </summary>
        /// <returns>キャンバス</returns>
        /// <remarks>
        /// イベント指定の変更ができるようにするためのアクサセサです。
        /// </remarks>
        public PictureBox GetCanvas()
        {
            PictureBox picBox;

            picBox = picCanvas;
            return picBox;
        }

        /// <summary>
        /// イメージ・マネージャを取得
        /// </summary>
        /// <returns>イメージ・マネージャ</returns>
        /// <remarks>
        /// 生成したイメージ・マネージャを取得する。
        /// </remarks>
        public CAfxImageManager GetImageManager()
        {
            CAfxImageManager imgMgr;

            // The image manager belongs to the memory context; the method name GetImageManger is
            // used as it stands.
            imgMgr = m_memDC.GetImageManger();
            return imgMgr;
        }

        /// <summary>
        /// 各コンポーネントのレイアウトを実施する
        /// </summary>
        /// <returns>1:正常終了/0:異常終了</returns>
        public int LayoutComponents()
        {
            int top;
            Rectangle rc;

            // 34 is the width of the two 17-pixel buttons and 25 is the button height; a smaller
            // client area returns 0 and keeps the previous layout.
            if (ClientSize.Width < 34)
            {
                return 0;
            }
            if (ClientSize.Height < 25)
            {
                return 0;
            }
            // Centres the buttons vertically, e.g. a height of 95 gives top = (95 - 25) / 2 = 35,
            // the designer's button Y.
            top = (ClientSize.Height - 25) / 2;
            btnL.SetBounds(
                0,
                top,
                17,
                25
                );
            rc = ClientRectangle;
            // The canvas starts 10 pixels right of btnL (17 + 10 = 27), and its width leaves room
            // for two buttons and two gaps: 17 + 10 + w + 10 + 17 = w + 54. For the designer width
            // of 810 this gives a canvas width of 756, right edge 783, and btnR at 793.
            picCanvas.SetBounds(
                btnL.Right + 10,
                0,
                rc.Right - 54,
                rc.Height
                );
            btnR.SetBounds(
                picCanvas.Right + 10,
                top,
                17,
                25
                );
            return 1;
        }

        /// <summary>
        /// イメージの配列を初期化する。
        /// </summary>
        /// <returns>1:正常終了/0:異常終了</returns>
        public int InitImageList()
        {
            // Contents that already exist are destroyed, so each call starts from an empty image
            // list and images must be added after it.
            if (m_memDC.ContentsIsCreated() != 0)
            {
                // 作成済みの場合は一度破棄する
                m_memDC.DestroyContents();
            }
            if (m_memDC.CreateContents() == 0)  // メモリコンテキスト生成
            {
                // 生成に失敗した場合は失敗終了
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// イメージを追加する。
        /// </summary>
        /// <param name="imgData">追加するイメージ</param>
        /// <returns>追加したイメージの番号</returns>
        public int AddImageListItem(Image imgData)
        {
            int nIndex;

            // The returned index is the number that SelectImage, SlideImageToFirst and
            // SlideImageToLast expect.
            nIndex = m_memDC.AddImage(imgData);
            return nIndex;
        }

        /// <summary>
        /// イメージを追加する。
        /// </summary>
        /// <param name="pData">イメージデータ</param>
        /// <param name="nDataSize">データサイズ</param>
        /// <returns>追加したイメージの番号</returns>
        public unsafe int AddImageListItem(byte* pData, int nDataSize)
        {
            int nIndex;

            // Passes the raw buffer and its byte count straight to the memory context; the method
            // is unsafe, so callers need an unsafe context.
            nIndex = m_memDC.AddImage(pData, nDataSize);
            return nIndex;
        }

        /// <summary>
        /// Memory Image Rebuild
        /// </summary>
        /// <returns>1:正常終了/0:異常終了</returns>
        public int RebuildMemImage(Size sizeClient)
        {
            bool isSlidable;

            // The DC is created on the first call; after that it is destroyed and recreated only
            // when the requested size differs, so a call at the same size reuses it.
            if (m_memDC.DcIsCreated() == 0)
            {
                // DC未作成の場合はメモリDC作成
                if (m_memDC.CreateDCW(sizeClient)
                    == 0)
                {
                    // メモリDCの生成失敗時は失敗終了
                    return 0;
                }
            }
            else
            {
                // DC作成済みでサイズの変更がある場合
                if (m_memDC.GetSize() != sizeClient)
                {
                    // メモリDCは一度破棄する
                    m_memDC.DestroyDC();
                    // メモリDC作成
                    if (m_memDC.
                        CreateDCW(sizeClient)
                        == 0)
                    {
                        // メモリDCの生成失敗時は失敗終了
                        return 0;
                    }
                }
            }
            // Because of short-circuit evaluation, CreateContents runs only when no contents
            // exist, so images already added survive a rebuild, unlike with InitImageList.
            if (
                m_memDC.ContentsIsCreated() == 0        // イメージマネージャ未作成
                && m_memDC.CreateContents() == 0        // かつ作成失敗
                )
            {
                // Returning here leaves the DC created or resized, but the button states and the
                // drawing are not updated.
                return 0;
            }
            // 各ボタンの活性制御を行う
            isSlidable = m_memDC.IsSlidable() != 0;
            // Both buttons follow the memory context's slidable flag; when it reports 0, the start
            // position is reset to (0, 0) below.
            btnL.Enabled = isSlidable;
            btnR.Enabled = isSlidable;
            // まだ、スライド可能ではない場合は先頭を設定する
            if (!isSlidable)
            {
                Point startAt = new Point(0, 0);
                m_memDC.GetImageManger().SetStartPosition(startAt);
            }
            // 開始位置が先頭の場合は左ボタンを無効にする
            Point curAt = m_memDC.GetImageManger().GetStartPosition();
            // An X of 0 is the leftmost position, since every left slide clamps X to at most 0, so
            // the left button is disabled there even when sliding is possible.
            if (curAt.X == 0)
            {
                btnL.Enabled = false;
            }
            // The button states are set before drawing, so a drawing failure returns 0 with the
            // buttons already updated.
            if (m_memDC.DrawContents() == 0)
            {
                // イメージ作成が失敗した場合は失敗終了
                return 0;
            }
            return 1;
        }

        public int RebuildMemImage()
        {
            int hr;
            Size sizeClient;

            // Uses the canvas's current client size, the same size OnCanvasResize passes after a
            // resize.
            sizeClient = picCanvas.ClientSize;
            hr = RebuildMemImage(sizeClient
                );
            return hr;
        }

        /// <summary>
        /// イメージの選択
        /// </summary>
        /// <param name="nImage">イメージ番号</param>
        /// <returns>1:正常終了/0:異常終了</returns>
        /// <remarks>
        /// 指定したイメージを選択する。
        /// </remarks>
        public int SelectImage(int nImage)
        {
            int hr;

            // Returns 0 before the image manager is touched when no contents were created;
            // otherwise the manager's own result is returned.
            if (m_memDC.ContentsIsCreated() == 0)
            {
                // イメージマネージャ未作成の場合は失敗終了
                return 0;
            }
            hr = m_memDC.GetImageManger().SelectImage(
                nImage);
            return hr;
        }

        /// <summary>
        /// 指定イメージが先頭に来るようにスライドさせる
        /// </summary>
        /// <param name="nImage">イメージ番号</param>
        /// <returns>1:スライド実施/0:ノー・スライド</returns>
        public int SlideImageToFirst(int nImage)
        {
            int nCX;
            int nTick;
            CAfxImage img = null;

            // The three early returns (no DC, no contents, unknown index) each return 0 without
            // changing any button.
            if (m_memDC.DcIsCreated() == 0)
            {
                // イメージ未作成の場合はノー・スライド
                return 0;
            }
            if (m_memDC.ContentsIsCreated() == 0)   // 画像の内容が作られていない場合
            {
                // ノー・スライド
                return 0;
            }
            img = m_memDC.GetImageManger().GetImage(
                nImage);
            if (img == null)                        // 指定したイメージが見つからない場合
            {
                // ノー・スライド
                return 0;
            }
            // Visibility is tested against the whole memory DC rectangle from (0, 0), which
            // matches the canvas client area after a rebuild; a fully visible image causes no
            // slide.
            if (img.IsVisibleFully(
                new Rectangle(
                    0, 0,
                    m_memDC.GetSize().Width, m_memDC.GetSize().Height
                    )
                ) != 0)
            {
                // すでに全体が表示されている場合はノー・スライド
                return 0;
            }
            // The left button is disabled while the animation runs and DoEvents pumps messages;
            // its state is recomputed after the loop.
            btnL.Enabled = false;
            nCX = m_memDC.CalcSlideCXToFirst(       // スライド量を取得
                nImage
                );
            Point startPosition = m_memDC.GetImageManger().GetStartPosition();
            // スライドによる移動量がある場合
            if (nCX != 0)
            {
                // The move is split into 8 steps, e.g. nCX = 100 gives nTick = 12 and positions
                // cur+12 … cur+84, and the last step sets cur+100 exactly, absorbing the 4 pixels
                // lost to integer division.
                nTick = nCX / 8;
                int cur = startPosition.X;
                // 見えるように移動
                for (int i = 0; i < 8; i++)
                {
                    startPosition.X += nTick;
                    if (i == 7)
                    {
                        startPosition.X = cur + nCX;
                    }
                    // X never goes above 0, the leftmost position, even if nCX would carry it
                    // past.
                    if (startPosition.X > 0)
                    {
                        startPosition.X = 0;
                    }
                    // Like the button handlers, each step redraws the memory image and refreshes
                    // the canvas.
                    m_memDC.GetImageManger().SetStartPosition(startPosition);
                    if (m_memDC.DrawContents()      // イメージの作成に成功した場合
                        != 0)
                    {
                        picCanvas.Refresh();
                    }
                    // DoEvents lets the canvas repaint between steps so the slide is visible
                    // rather than jumping to the end.
                    Application.DoEvents();
                }
            }
            // 左端にいる場合は左方向へのスライドを禁止
            if (startPosition.X == 0)
            {
                // The left button's state depends only on whether the strip has reached X = 0.
                btnL.Enabled = false;
            }
            else
            {
                btnL.Enabled = true;
            }
            // The right button is only ever enabled here; when CalcRSlideCX returns 0, it keeps
            // whatever state it had.
            if (m_memDC.CalcRSlideCX() != 0)        // 逆方向のスライド量が0以外の場合
            {
                btnR.Enabled = true;                // 右方向へのスライドを許す
            }
            // 1 is returned even when nCX was 0 and the position did not move.
            return 1;                               // スライド実施
        }

        /// <summary>
        /// 指定イメージが末尾に来るようにスライドさせる
        /// </summary>
        /// <param name="nImage">イメージ番号</param>
        /// <returns>1:スライド実施/0:ノー・スライド</returns>
        public int SlideImageToLast(int nImage)
        {
            int nCX;
            int nTick;
            CAfxImage img = null;
            int nMin;

            if (m_memDC.DcIsCreated() == 0)
            {
                // イメージ未作成の場合はノー・スライド
                return 0;
            }
            if (m_memDC.ContentsIsCreated() == 0)   // 画像の内容が作られていない場合
            {
                // ノー・スライド
                return 0;
            }
            img = m_memDC.GetImageManger().GetImage(
                nImage);
            if (img == null)                        // 指定したイメージが見つからない場合
            {
                // ノー・スライド
                return 0;
            }
            if (img.IsVisibleFully(
                new Rectangle(
                    0, 0,
                    m_memDC.GetSize().Width, m_memDC.GetSize().Height
                    )
                ) != 0)
            {
                // すでに全体が表示されている場合はノー・スライド
                return 0;
            }
            // The right button is disabled during the animation and recomputed after the loop,
            // mirroring SlideImageToFirst.
            btnR.Enabled = false;
            nCX = m_memDC.CalcSlideCXToLast(        // スライド量を取得
                nImage
                );
            // nMin is the lowest allowed start X, so during right slides X stays between nMin and
            // 0.
            nMin = m_memDC.CalcFirstImageMinHPosition();
            Point startPosition = m_memDC.GetImageManger().GetStartPosition();
            // スライドによる移動量がある場合
            if (nCX != 0)
            {
                // Same 8-step split as the left slide, e.g. cur = 0, nCX = -100, nMin = -80: -12,
                // -24, … -72, then -84 is clamped to -80, and the final step -100 is clamped to
                // -80 again.
                nTick = nCX / 8;
                int cur = startPosition.X;
                // 見えるように移動
                for (int i = 0; i < 8; i++)
                {
                    startPosition.X += nTick;
                    if (i == 7)
                    {
                        startPosition.X = cur + nCX;
                    }
                    // Clamping here keeps the first image from moving left of its minimum
                    // position.
                    if (startPosition.X < nMin)
                    {
                        startPosition.X = nMin;
                    }
                    m_memDC.GetImageManger().SetStartPosition(startPosition);
                    if (m_memDC.DrawContents()      // イメージの作成に成功した場合
                        != 0)
                    {
                        picCanvas.Refresh();
                    }
                    Application.DoEvents();
                }
            }
            // 末尾にいる場合は右方向へのスライドを禁止
            if (startPosition.X == nMin)
            {
                // The right button is disabled only when the strip sits exactly at nMin.
                btnR.Enabled = false;
            }
            else
            {
                btnR.Enabled = true;
            }
            // The left button is only enabled here; a zero left slide amount leaves its state
            // unchanged.
            if (m_memDC.CalcLSlideCX() != 0)        // 逆方向のスライド量が0以外の場合
            {
                btnL.Enabled = true;                // 左方向へのスライドを許す
            }
            return 1;                               // スライド実施
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// サムネールが選択された時に通知する。
        /// </summary>
        public event ThumbnailSelectedHandler ThumbnailSelected;

        #endregion

        #region イベント

        /// <summary>
        /// Enabled状態の変化を制御する。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">追加情報</param>
        private void OnEnableChanged(object sender, EventArgs e)
        {
            // The handler is attached to this control's own EnabledChanged, so sender is this
            // control.
            Control ctrl;
            ctrl = (Control)sender;

            // Both buttons copy the control's state, so after re-enabling, both are enabled
            // regardless of position until the next slide or rebuild.
            btnL.Enabled = ctrl.Enabled;
            btnR.Enabled = ctrl.Enabled;
            picCanvas.Enabled = ctrl.Enabled;
        }

        /// <summary>
        /// コントロールの座標を制御する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">追加情報</param>
        private void OnResize(object sender, EventArgs e)
        {
            // The result is ignored; when the client area is too small, the children keep their
            // old bounds.
            LayoutComponents();
        }

        /// <summary>
        /// キャンバスのサイズ変更通知を制御する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">追加情報</param>
        private void OnCanvasResize(object sender, EventArgs e)
        {
            int hr;
            Size sizeClient;
            Control ctrl;
            ctrl = (Control)sender;
            // The sender is the canvas, so its new client size becomes the memory DC size.
            sizeClient = ctrl.ClientSize;
            hr = RebuildMemImage(
                sizeClient);
            // The canvas is repainted only when the rebuild succeeded.
            if (hr != 0)
            {
                ctrl.Refresh();
            }
        }

        /// <summary>
        /// キャンバスのペイント通知を制御する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">追加情報</param>
        private void OnCanvasPaint(object sender, PaintEventArgs e)
        {
            // Before the first rebuild there is no DC, so the paint leaves only the canvas
            // background.
            if (m_memDC.DcIsCreated() == 0)         // メモリDC未作成の場合
            {
                // 何もしない
                return;
            }
            // A new image is taken from the memory context on every paint and disposed by the
            // using block once drawn.
            using (Image img = m_memDC.CreateImage())
            {
                e.Graphics.DrawImage(               // 作成したメモリDCの内容を使用して
                    img,                            // ペイントを実施
                    0, 0
                    );
            }
        }

        /// <summary>
        /// マウスダウン通知を制御する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">追加情報</param>
        private void OnCanvasMouseDown(object sender, MouseEventArgs e)
        {
            int nSelected;
            int nPre;

            nPre = m_memDC.GetImageManger().GetSelectedImage();
            // SelectAtPoint maps the canvas coordinate to an image index and returns -1 when no
            // thumbnail is hit; in that case nothing is redrawn or raised.
            nSelected = m_memDC.GetImageManger().SelectAtPoint(
                e.Location);
            if (nSelected == -1)
            {
                // 選択していない場合は何もしない
                return;
            }
            // 上記以外の場合はコントロールを再描画する
            if (m_memDC.DrawContents() != 0)        // イメージの作成に成功した場合
            {
                picCanvas.Refresh();
            }
            // DoEvents lets the canvas show the new selection before the event handlers run.
            Application.DoEvents();
            // Subscribers receive this control as sender and the selected index in the event
            // arguments.
            raise_ThumbnailSelected(
                this,
                new CThumbnailSelectedEventArgs(
                    nSelected));
        }

        /// <summary>
        /// 左ボタンクリック通知を制御する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">追加情報</param>
        private void OnLButtonClick(object sender, EventArgs e)
        {
            int nCX;
            int nTick;

            // Disabled first so that no further left click is handled while the animation pumps
            // messages.
            btnL.Enabled = false;
            nCX = m_memDC.CalcLSlideCX();
            Point startPosition = m_memDC.GetImageManger().GetStartPosition();
            // スライド量がある場合
            if (nCX != 0)
            {
                // The left slide moves X toward 0 in 8 steps, the last one set to cur + nCX so the
                // integer-division remainder is not lost.
                nTick = nCX / 8;
                int cur = startPosition.X;
                // 見えるように移動
                for (int i = 0; i < 8; i++)
                {
                    startPosition.X += nTick;
                    if (i == 7)
                    {
                        startPosition.X = cur + nCX;
                    }
                    if (startPosition.X > 0)
                    {
                        // X is clamped at 0, the leftmost position.
                        startPosition.X = 0;
                    }
                    m_memDC.GetImageManger().SetStartPosition(startPosition);
                    if (m_memDC.DrawContents()      // イメージの作成に成功した場合
                        != 0)
                    {
                        picCanvas.Refresh();
                    }
                    Application.DoEvents();
                }
            }
            // 左端にいる場合は左方向へのスライドを禁止
            if (startPosition.X == 0)
            {
                // Back at X = 0 the left button stays disabled; anywhere else it is enabled again.
                btnL.Enabled = false;
            }
            else
            {
                btnL.Enabled = true;
            }
            if (m_memDC.CalcRSlideCX() != 0)        // 逆方向のスライド量が0以外の場合
            {
                // The right button is enabled when a right slide amount remains, and left
                // unchanged otherwise.
                btnR.Enabled = true;                // 右方向へのスライドを許す
            }
        }

        /// <summary>
        /// 右ボタンクリック通知を制御する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">追加情報</param>
        private void OnRButtonClick(object sender, EventArgs e)
        {
            int nCX;
            int nTick;
            int nMin;

            // Disabled first so that no further right click is handled during the animation.
            btnR.Enabled = false;
            nCX = m_memDC.CalcRSlideCX();
            nMin = m_memDC.CalcFirstImageMinHPosition();
            Point pos = m_memDC.GetImageManger().GetStartPosition();
            // スライド量がある場合
            if (nCX != 0)
            {
                // Same 8-step animation as the left button, but clamped from below at nMin instead
                // of from above at 0.
                nTick = nCX / 8;
                int cur = pos.X;
                // 見えるように移動
                for (int i = 0; i < 8; i++)
                {
                    pos.X += nTick;
                    if (i == 7)
                    {
                        pos.X = cur + nCX;
                    }
                    if (pos.X < nMin)
                    {
                        pos.X = nMin;
                    }
                    m_memDC.GetImageManger().SetStartPosition(pos);
                    if (m_memDC.DrawContents()      // イメージの作成に成功した場合
                        != 0)
                    {
                        picCanvas.Refresh();
                    }
                    Application.DoEvents();
                }
            }
            // 右端にいる場合は右方向へのスライドを禁止
            if (pos.X == nMin)
            {
                // Reaching nMin disables further right slides; any other position enables the
                // right button again.
                btnR.Enabled = false;
            }
            else
            {
                btnR.Enabled = true;
            }
            // The left button is enabled when a left slide amount remains, and left unchanged
            // otherwise.
            if (m_memDC.CalcLSlideCX() != 0)        // 逆方向のスライド量が0以外の場合
            {
                btnL.Enabled = true;                // 左方向へのスライドを許す
            }
        }

        #endregion

        #region ユーザー・メソッド

        /// <summary>
        /// サムネールが選択された時に通知する。
        /// </summary>
        /// <param name="value0">イベント発生オブジェクト</param>
        /// <param name="value1">選択されたサムネールの情報</param>
        protected void raise_ThumbnailSelected(Object value0, CThumbnailSelectedEventArgs value1)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot make the call use null.
            ThumbnailSelectedHandler handler = ThumbnailSelected;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Dispose()の実体部分
        /// </summary>
        /// <param name="disposeManagedResources">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposeManagedResources)
        {
            // On the finalizer path (false), only the base class is disposed and the memory
            // context is not touched.
            if (disposeManagedResources)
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
                    try
                    {
                        // The nested finally blocks dispose the memory context even if disposing
                        // the components or the base control throws.
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_memDC.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0290_ThumbnailView));
            this.btnL = new Bratadex.Ctrl.CLabelImageButton();
            this.btnR = new Bratadex.Ctrl.CLabelImageButton();
            this.picCanvas = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // btnL
            // 
            this.btnL.BackColor = System.Drawing.Color.Transparent;
            this.btnL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnL.Image = ((System.Drawing.Image)(resources.GetObject("btnL.Image")));
            this.btnL.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnL.ImageHover")));
            this.btnL.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnL.ImageNormal")));
            this.btnL.Location = new System.Drawing.Point(0, 35);
            this.btnL.Margin = new System.Windows.Forms.Padding(0);
            this.btnL.Name = "btnL";
            this.btnL.Size = new System.Drawing.Size(17, 25);
            this.btnL.TabIndex = 0;
            // 
            // btnR
            // 
            this.btnR.BackColor = System.Drawing.Color.Transparent;
            this.btnR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnR.Image = ((System.Drawing.Image)(resources.GetObject("btnR.Image")));
            this.btnR.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnR.ImageHover")));
            this.btnR.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnR.ImageNormal")));
            this.btnR.Location = new System.Drawing.Point(793, 35);
            this.btnR.Margin = new System.Windows.Forms.Padding(0);
            this.btnR.Name = "btnR";
            this.btnR.Size = new System.Drawing.Size(17, 25);
            this.btnR.TabIndex = 1;
            // 
            // picCanvas
            // 
            this.picCanvas.Location = new System.Drawing.Point(27, 0);
            this.picCanvas.Name = this.Name + "_Canvas";
            this.picCanvas.Size = new System.Drawing.Size(400, 150);
            this.picCanvas.TabStop = false;
            // 
            // FBSPROP0290_ThumbnailView
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnR);
            this.Controls.Add(this.btnL);
            this.Controls.Add(this.picCanvas);
            this.Name = "FBSPROP0290_ThumbnailView";
            this.Size = new System.Drawing.Size(810, 95);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
