internal partial class CAfxPreviewThumbnail : System.Windows.Forms.Panel {

    /// <summary>
    /// Backing delegate for the OnThumbnailSelected event. The add and remove accessors combine
    /// handlers into it and strip them out of it, and raise_OnThumbnailSelected invokes it after a
    /// canvas click lands on an image.
    /// </summary>
    private System.EventHandler m_ehThumbnailSelected;
    /// <summary>
    /// Form type handed to the ComponentResourceManager in InitializeComponent. Both button image
    /// streams are looked up through it, so it has to hold the right type before
    /// InitializeComponent runs.
    /// </summary>
    private System.Type m_typResourceManagerForm = null;
    /// <summary>
    /// Resource name that InitializeComponent fetches through the resource manager and casts to an
    /// ImageListStreamer for m_ilL; m_strResourceImageStreamR plays the same role for m_ilR.
    /// </summary>
    private string m_strResourceImageStreamL = null;
    private string m_strResourceImageStreamR = null;
    /// <summary>
    /// Key names given to image slots 0, 1 and 2 of the left list (default, disabled, hover). The
    /// handlers switch images by index, not by key. InitializeComponent applies these names only
    /// once, so the setters below matter only if called before it.
    /// </summary>
    private string m_strImageNameLButtonDef = null;
    private string m_strImageNameLButtonInvalid = null;
    private string m_strImageNameLButtonOver = null;
    private string m_strImageNameRButtonDef = null;
    private string m_strImageNameRButtonInvalid = null;
    private string m_strImageNameRButtonOver = null;
    /// <summary>
    /// Image lists backing the two arrow buttons. Each needs at least three images because the
    /// handlers set ImageIndex to 0, 1 or 2.
    /// </summary>
    private System.Windows.Forms.ImageList m_ilL = null;
    private System.Windows.Forms.ImageList m_ilR = null;
    /// <summary>
    /// Arrow buttons that slide the thumbnail strip. Their Enabled state is driven by the slide
    /// code and by the panel, and each change swaps the button image through
    /// OnLButtonEnabledChanged or OnRButtonEnabledChanged.
    /// </summary>
    public System.Windows.Forms.Button m_btnL = null;
    public System.Windows.Forms.Button m_btnR = null;
    /// <summary>
    /// Canvas that shows the off-screen image. Its Paint handler copies m_memDC to the screen, and
    /// its Resize handler rebuilds m_memDC at the new size.
    /// </summary>
    private System.Windows.Forms.PictureBox m_pbCanvas = null;
    /// <summary>
    /// Off-screen drawing surface, together with the thumbnail contents and the image manager that
    /// holds the start position and the selection. Every method here works through this one
    /// instance, and Dispose releases it last.
    /// </summary>
    private readonly CAfxMemDC m_memDC = new CAfxMemDC();

    /// <summary>
    /// Called first from Dispose(true). Its body is empty, so cleanup comes from base.Dispose and
    /// m_memDC.Dispose.
    /// </summary>
    private void ReleaseComponents() {
    }



    // public method

    //// 機　　能　：　リソースファイルが保存されているWindowsフォームの型を取得する
    //// 返　　値　：　Windowsフォームの型
    //// 関　　数　：　CAfxPreviewThumbnail.GetResourceManagerFormType
    //// 参　　照　：　m_typResourceManagerForm
    public System.Type GetResourceManagerFormType() {
        return this.m_typResourceManagerForm;
    }

    //// 機　　能　：　Leftボタン用画像リストのストリーム名を取得する
    //// 返　　値　：　画像リスト生成用のストリーム名、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetResourceImageStreamL
    //// 参　　照　：　m_strResourceImageStreamL
    public string GetResourceImageStreamL() {
        return this.m_strResourceImageStreamL;
    }

    //// 機　　能　：　Rightボタン用画像リストのストリーム名を取得する
    //// 返　　値　：　画像リスト生成用のストリーム名、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetResourceImageStreamR
    //// 参　　照　：　m_strResourceImageStreamR
    public string GetResourceImageStreamR() {
        return this.m_strResourceImageStreamR;
    }

    //// 機　　能　：　Leftボタン用、通常画像名を取得する
    //// 返　　値　：　通常画像名、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetImageNameLButtonDef
    //// 参　　照　：　m_strImageNameLButtonDef
    public string GetImageNameLButtonDef() {
        return this.m_strImageNameLButtonDef;
    }

    //// 機　　能　：　Leftボタン用、使用不可画像名を取得する
    //// 返　　値　：　使用不可画像名、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetImageNameLButtonInvalid
    //// 参　　照　：　m_strImageNameLButtonInvalid
    public string GetImageNameLButtonInvalid() {
        return this.m_strImageNameLButtonInvalid;
    }

    //// 機　　能　：　Leftボタン用、ボタンがアクティブな状態の画像名を取得する
    //// 返　　値　：　ボタンがアクティブな状態の画像名、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetImageNameLButtonOver
    //// 参　　照　：　m_strImageNameLButtonOver
    public string GetImageNameLButtonOver() {
        return this.m_strImageNameLButtonOver;
    }

    //// 機　　能　：　Leftボタン用、通常画像名を設定する
    //// 返　　値　：　なし
    //// 関　　数　：　CAfxPreviewThumbnail.SetImageNameLButtonDef
    //// 参　　照　：　m_strImageNameLButtonDef
    public void SetImageNameLButtonDef(string strImageName) {
        this.m_strImageNameLButtonDef = strImageName;
    }

    //// 機　　能　：　Leftボタン用、使用不可画像名を設定する
    //// 返　　値　：　なし
    //// 関　　数　：　CAfxPreviewThumbnail.SetImageNameLButtonInvalid
    //// 参　　照　：　m_strImageNameLButtonInvalid
    public void SetImageNameLButtonInvalid(string strImageName) {
        this.m_strImageNameLButtonInvalid = strImageName;
    }

    //// 機　　能　：　Leftボタン用、ボタンがアクティブな状態の画像名を設定する
    //// 返　　値　：　なし
    //// 関　　数　：　CAfxPreviewThumbnail.SetImageNameLButtonOver
    //// 参　　照　：　m_strImageNameLButtonOver
    public void SetImageNameLButtonOver(string strImageName) {
        this.m_strImageNameLButtonOver = strImageName;
    }

    //// 機　　能　：　Rightボタン用、通常画像名を取得する
    //// 返　　値　：　通常画像名、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetImageNameRButtonDef
    //// 参　　照　：　m_strImageNameRButtonDef
    public string GetImageNameRButtonDef() {
        return this.m_strImageNameRButtonDef;
    }

    //// 機　　能　：　Rightボタン用、使用不可画像名を取得する
    //// 返　　値　：　使用不可画像名、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetImageNameRButtonInvalid
    //// 参　　照　：　m_strImageNameRButtonInvalid
    public string GetImageNameRButtonInvalid() {
        return this.m_strImageNameRButtonInvalid;
    }

    //// 機　　能　：　Rightボタン用、ボタンがアクティブな状態の画像名を取得する
    //// 返　　値　：　ボタンがアクティブな状態の画像名、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetImageNameRButtonOver
    //// 参　　照　：　m_strImageNameRButtonOver
    public string GetImageNameRButtonOver() {
        return this.m_strImageNameRButtonOver;
    }

    //// 機　　能　：　Rightボタン用、通常画像名を設定する
    //// 返　　値　：　なし
    //// 関　　数　：　CAfxPreviewThumbnail.SetImageNameRButtonDef
    //// 参　　照　：　m_strImageNameRButtonDef
    public void SetImageNameRButtonDef(string strImageName) {
        this.m_strImageNameRButtonDef = strImageName;
    }

    //// 機　　能　：　Rightボタン用、使用不可画像名を設定する
    //// 返　　値　：　なし
    //// 関　　数　：　CAfxPreviewThumbnail.SetImageNameRButtonInvalid
    //// 参　　照　：　m_strImageNameRButtonInvalid
    public void SetImageNameRButtonInvalid(string strImageName) {
        this.m_strImageNameRButtonInvalid = strImageName;
    }

    //// 機　　能　：　Rightボタン用、ボタンがアクティブな状態の画像名を設定する
    //// 返　　値　：　なし
    //// 関　　数　：　CAfxPreviewThumbnail.SetImageNameRButtonOver
    //// 参　　照　：　m_strImageNameRButtonOver
    public void SetImageNameRButtonOver(string strImageName) {
        this.m_strImageNameRButtonOver = strImageName;
    }

    //// 機　　能　：　Leftボタン用画像リストを取得する
    //// 返　　値　：　Leftボタン用画像リスト、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetImageListL
    //// 参　　照　：　m_ilL
    public System.Windows.Forms.ImageList GetImageListL() {
        return this.m_ilL;
    }

    //// 機　　能　：　Rightボタン用画像リストを取得する
    //// 返　　値　：　Rightボタン用画像リスト、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetImageListR
    //// 参　　照　：　m_ilR
    public System.Windows.Forms.ImageList GetImageListR() {
        return this.m_ilR;
    }

    //// 機　　能　：　Leftボタンを取得する
    //// 返　　値　：　Leftボタン、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetButtonL
    //// 参　　照　：　m_btnL
    public System.Windows.Forms.Button GetButtonL() {
        return this.m_btnL;
    }

    //// 機　　能　：　Rightボタンを取得する
    //// 返　　値　：　Rightボタン、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetButtonR
    //// 参　　照　：　m_btnR
    public System.Windows.Forms.Button GetButtonR() {
        return this.m_btnR;
    }

    //// 機　　能　：　キャンバスを取得する
    //// 返　　値　：　キャンバス、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetCanvas
    //// 参　　照　：　m_pbCanvas
    public System.Windows.Forms.PictureBox GetCanvas() {
        return this.m_pbCanvas;
    }

    //// 機　　能　：　画像マネージャーを取得する
    //// 返　　値　：　画像マネージャー、又はnull
    //// 関　　数　：　CAfxPreviewThumbnail.GetImageManager
    //// 参　　照　：　m_memDC
    public CAfxImageManager GetImageManager() {
        // Hands back the manager owned by m_memDC, the same object whose start position and
        // selection the slide and select methods change.
        return this.m_memDC.GetImageManger();
    }

    //// 機　　能　　　ボタンとキャンバスを配置する
    //// 返　　値　　　成功:0 以外、失敗:0
    //// 関　　数　　　CAfxPreviewThumbnail.LayoutComponents
    //// 参　　照　　　なし
    public int LayoutComponents() {
        // Stays 0 when the panel is too small, in which case no child bounds are changed.
        int sw_return = 0;
        int top = 0;
        System.Drawing.Rectangle rectFormView = this.ClientRectangle;
        System.Drawing.Rectangle rectCanvas = this.ClientRectangle;
        // 34 is the width of the two 17-pixel buttons and 25 is the button height, the smallest
        // client area the layout accepts.
        if (ClientSize.Width >= 34 && ClientSize.Height >= 25) {
            // Centres the buttons vertically. For example, a height of 250 gives top = (250 - 25)
            // / 2 = 112.
            top = ((ClientSize.Height - 25) / 2);
            m_btnL.SetBounds(0, top, 17, 25);
            // The canvas starts 10 pixels right of the left button. Its width is the client width
            // minus 54 (17 + 10 on each side), taken from Right because ClientRectangle starts at
            // 0. A width of 500 gives x = 27 and width 446, so the canvas ends at 473.
            m_pbCanvas.SetBounds(m_btnL.Right + 10, 0, rectCanvas.Right - 54, rectFormView.Height);
            // With the numbers above, the right button sits at 473 + 10 = 483 and ends exactly at
            // 500. Moving the canvas raises its Resize event, which rebuilds the off-screen image.
            m_btnR.SetBounds(m_pbCanvas.Right + 10, top,  17, 25);
            sw_return = 1;
        }
        return sw_return;
    }
    //// 機　　能　　　プレビューイメージ一覧を初期化する
    //// 返　　値　　　成功:0 以外、失敗:0
    //// 関　　数　　　CAfxPreviewThumbnail.InitImageList
    //// 参　　照　　　なし
    public int InitImageList() {
        // Returns 1 when a fresh, empty contents object was created. Any existing contents are
        // destroyed first, so earlier images are dropped.
        int sw_return;

        // イメージリストの有無確認 
        if (m_memDC.ContentsIsCreated() != 0) {
            m_memDC.DestroyContents();
        }

        // プレビューイメージ一覧を生成する
        if (m_memDC.CreateContents() == 0) {
            sw_return = 0;
        }
        else {
            sw_return = 1;
        }

        return sw_return;
    }
    //// 機　　能　　　プレビューイメージ一覧にイメージを追加する
    //// 返　　値　　　成功:0 以外、失敗:0
    //// 関　　数　　　CAfxPreviewThumbnail.AddImageListItem
    //// 参　　照　　　なし
    public int AddImageListItem(System.Drawing.Image imgData) {
        int sw_return = 0;
        // Passes through the result of m_memDC.AddImage. Added images appear only after the next
        // RebuildMemImage or DrawContents.
        sw_return = m_memDC.AddImage(imgData);
        return sw_return;
    }
    //// 機　　能　　　プレビューイメージ一覧にイメージを追加する
    //// 返　　値　　　成功:0 以外、失敗:0
    //// 関　　数　　　CAfxPreviewThumbnail.AddImageListItem
    //// 参　　照　　　なし
    public unsafe int AddImageListItem(byte* pData,int nDataSize) {
        int sw_return = 0;
        // pData must point to at least nDataSize readable bytes for the duration of the call.
        sw_return = m_memDC.AddImage(pData,nDataSize);
        return sw_return;
    }

    //// 機　　能　　　メモリ上にプレビューイメージを再構築する
    //// 返　　値　　　成功:0 以外、失敗:0
    //// 関　　数　　　CAfxPreviewThumbnail.RebuildMemImage
    //// 参　　照　　　なし
    public int RebuildMemImage(System.Drawing.Size sizeClient) {
        // Makes sure the surface matches sizeClient and that contents exist, sets the arrow
        // buttons from the slide state, then redraws every image. It returns 0 as soon as any step
        // fails and 1 when the redraw succeeds.
        int sw_return = 0;
        bool flagIsSlidable = false;

        // DCの有無確認
        if (m_memDC.DcIsCreated() == 0) {
            if (m_memDC.CreateDCW(sizeClient) == 0) {
                sw_return = 0;
                return sw_return;
            }
        }
        else {
            // DC&inBitmapと引数のクライアントサイズが異なる場合は作り直す
            if (m_memDC.GetSize() != sizeClient) {
                m_memDC.DestroyDC();
                if (m_memDC.CreateDCW(sizeClient) == 0) {
                    sw_return = 0;
                    return sw_return;
                }
            }
        }

        // プレビューイメージ一覧の有無確認
         if (m_memDC.ContentsIsCreated() == 0) {
            if (m_memDC.CreateContents() == 0) {
                sw_return = 0;
                return sw_return;
            }
        }

        // スライド可能の確認
        if (m_memDC.IsSlidable() != 0) {
            // スライド可能
            flagIsSlidable = true;
        }

        // スライド用の矢印ボタンのenable属性を設定する
        m_btnL.Enabled = flagIsSlidable;
        m_btnR.Enabled = flagIsSlidable;

        // スライド不可能の場合は先頭からのスタートにする
        if (flagIsSlidable == false) {
            // When everything fits, any earlier slide is undone so the strip starts at the origin.
            System.Drawing.Point newPoint = new System.Drawing.Point(0,0);
            m_memDC.GetImageManger().SetStartPosition(newPoint);
        }

        // Lスライド可能の確認
        if (m_memDC.GetImageManger().GetStartPosition().X == 0) {
            m_btnL.Enabled = false;
        }

        // 全てのイメージを再描画する
        if (m_memDC.DrawContents() == 0) {
            sw_return = 0;
            return sw_return;
        }

        sw_return = 1;
        return sw_return;
    }

    //// 機　　能　　　メモリ上にプレビューイメージを再構築する
    //// 返　　値　　　成功:0 以外、失敗:0
    //// 関　　数　　　CAfxPreviewThumbnail.RebuildMemImage
    //// 参　　照　　　なし
    public int RebuildMemImage() {
        int sw_return = 0;

        // Uses the canvas client size, because that is the area the off-screen image fills in
        // OnCanvasPaint.
        System.Drawing.Size currentClientSize = m_pbCanvas.ClientSize;
        sw_return = this.RebuildMemImage(currentClientSize);

        return sw_return;
    }

    //// 機　　能　　　引数で与えられたイメージ番号のイメージを選択する
    //// 返　　値　　　成功:0 以外、失敗:0
    //// 関　　数　　　CAfxPreviewThumbnail.SelectImage
    //// 参　　照　　　なし
    public int SelectImage(int nImage) {
        // Returns 0 when no contents exist; otherwise it returns whatever the image manager's
        // SelectImage returns. Nothing is redrawn here.
        int sw_return = 0;

        // イメージリストの有無確認
        if (m_memDC.ContentsIsCreated() == 0) {
            sw_return = 0;
            return sw_return;
        }

        sw_return = m_memDC.GetImageManger().SelectImage(nImage);
        return sw_return;
    }

    //// 機　　能　　　引数で与えられたイメージ番号をLeftスライドをして先頭に持ってくる
    //// 返　　値　　　成功:0 以外、失敗:0
    //// 関　　数　　　CAfxPreviewThumbnail.SlideImageToFirst
    //// 参　　照　　　なし
    public int SlideImageToFirst(int nImage) {
        // Slides the strip so that image nImage moves toward the left edge, animating in eight
        // redrawn steps. It returns 0 without moving when the surface or contents are missing,
        // nImage is unknown, or the image is already fully inside the surface.
        int sw_return = 0;
        CAfxImage cAfxImage = null;
        int nIndex;
        int nCX;

        // DCの有無確認
        if (m_memDC.DcIsCreated() == 0) {
            sw_return = 0;
            return sw_return;
        }

        // プレビューイメージ一覧の有無確認
        if (m_memDC.ContentsIsCreated() == 0) {
            sw_return = 0;
            return sw_return;
        }

        // 引数で与えられたイメージ番号の位置確認
        cAfxImage = m_memDC.GetImageManger().GetImage(nImage);
        if (cAfxImage == null) {
            sw_return = 0;
            return sw_return;
        }

        // 指定された項目が全表示か判別する
        if (cAfxImage.IsVisibleFully(new System.Drawing.Rectangle(0, 0, m_memDC.GetSize().Width, m_memDC.GetSize().Height)) != 0) {
            sw_return = 0;
            return sw_return;
        }
        // Leftボタンを非活性状態にする
        m_btnL.Enabled = false;

        // Leftスライド量を計算する
        nCX = m_memDC.CalcSlideCXToFirst(nImage);

        // スライド先頭を取得する
        System.Drawing.Point newPoint = m_memDC.GetImageManger().GetStartPosition();

        // 8分割してスライドさせる
        if (nCX != 0) {
            // Integer division drops the remainder: for nCX = 100, x = 12, so seven steps move 84
            // pixels and the last step sets the exact end of start + 100.
            int x = nCX / 8;

            int hLastPos = newPoint.X;
            for (nIndex = 0; nIndex < 8; nIndex++) {
                newPoint.X += x;
                // The eighth step jumps straight to the target instead of adding x, so truncation
                // never leaves the strip short of its goal.
                if (nIndex == (8 - 1)) {
                    newPoint.X = (hLastPos + nCX);
                }
                //------------------
                // スライド後の位置が、
                // 0 より大きい場合は、位置を 0 にしないと
                // 見苦しい画面遷移が発生するので修正
                if (newPoint.X > 0) {
                    newPoint.X = 0;
                }
                //------------------

                // 位置を更新して再描画をする
                m_memDC.GetImageManger().SetStartPosition(newPoint);
                if (m_memDC.DrawContents() != 0) {
                    m_pbCanvas.Refresh();
                }
                // Like the click handlers, each step redraws the contents and refreshes the canvas;
                // DoEvents yields between steps.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        // 先頭への移動になっているか
        if (newPoint.X == 0) {
            // The button states are set from where the strip ended up, not from where it was asked
            // to go.
            m_btnL.Enabled = false;
        }
        else {
            m_btnL.Enabled = true;
        }

        // Rightのスライド可能性を確認しボタンを使用可能にする
        if (m_memDC.CalcRSlideCX() != 0) {
            // The right button is only switched on here, never off; a right slide that is still
            // possible becomes clickable after a left move.
            m_btnR.Enabled = true;
        }

        sw_return = 1;
        return sw_return;
    }

    //// 機　　能　　　引数で与えられたイメージ番号をRightスライドをして最後に持ってくる
    //// 返　　値　　　成功:0 以外、失敗:0
    //// 関　　数　　　CAfxPreviewThumbnail.SlideImageToLast
    //// 参　　照　　　なし
    public int SlideImageToLast(int nImage) {
        // Mirror of SlideImageToFirst toward the other end: the same checks and the same
        // eight-step animation, but positions are bounded below by nMinHPos instead of above by 0.
        int sw_return = 0;
        CAfxImage cAfxImage = null;
        int nIndex;
        int nCX;
        int nMinHPos;

        // DCの有無確認
        if (m_memDC.DcIsCreated() == 0) {
            sw_return = 0;
            return sw_return;
        }

        // プレビューイメージ一覧の有無確認
        if (m_memDC.ContentsIsCreated() == 0) {
            sw_return = 0;
            return sw_return;
        }

        // 引数で与えられたイメージ番号の位置確認
        cAfxImage = m_memDC.GetImageManger().GetImage(nImage);
        if (cAfxImage == null) {
            sw_return = 0;
            return sw_return;
        }

        // 指定された項目が全表示か判別する
        if (cAfxImage.IsVisibleFully(new System.Drawing.Rectangle(0, 0, m_memDC.GetSize().Width, m_memDC.GetSize().Height)) != 0) {
            // As in SlideImageToFirst, a fully visible image needs no slide and the call reports 0
            // with the buttons untouched.
            sw_return = 0;
            return sw_return;
        }

        // Rightボタンを非活性状態にする
        m_btnR.Enabled = false;

        // Rightスライド量を計算する
        nCX = m_memDC.CalcSlideCXToLast(nImage);

        // スライド停止位置を取得する
        nMinHPos = m_memDC.CalcFirstImageMinHPosition();

        // スライド先頭を取得する
        System.Drawing.Point newPoint = m_memDC.GetImageManger().GetStartPosition();

        // 8分割してスライドさせる
        if (nCX != 0) {
            // Truncation works toward zero: an nCX of -100 gives x = -12, seven steps reach start
            // - 84 and the eighth sets start - 100.
            int x = nCX / 8;

            int hLastPos = newPoint.X;
            for (nIndex = 0; nIndex < 8; nIndex++) {
                newPoint.X += x;
                if (nIndex == (8 - 1)) {
                    newPoint.X = (hLastPos + nCX);
                }
                // Clamps to the lowest start position so the strip never slides past the last
                // image.
                if (newPoint.X < nMinHPos) {
                    newPoint.X = nMinHPos;
                }

                // 位置を更新して再描画をする
                m_memDC.GetImageManger().SetStartPosition(newPoint);
                if (m_memDC.DrawContents() != 0) {
                    m_pbCanvas.Refresh();
                }
                System.Windows.Forms.Application.DoEvents();
            }
        }

        // rightへの移動になっているか
        if (newPoint.X == nMinHPos) {
            // Reaching nMinHPos exactly means the end of the strip is shown, so the right button
            // stays disabled.
            m_btnR.Enabled = false;
        }
        else {
            m_btnR.Enabled = true;
        }

        // Lのスライド可能性を確認しボタンを使用可能にする
        if (m_memDC.CalcLSlideCX() != 0) {
            // The left button is only turned on here; after moving right there is usually room to
            // slide back.
            m_btnL.Enabled = true;
        }

        sw_return = 1;
        return sw_return;

    }

    // protected method

    protected virtual void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager cm = null;

        m_ilL = new System.Windows.Forms.ImageList();
        m_ilR = new System.Windows.Forms.ImageList();
        m_btnL = new System.Windows.Forms.Button();
        m_btnR = new System.Windows.Forms.Button();
        m_pbCanvas = new System.Windows.Forms.PictureBox();

        // 
        // cm
        // 
        cm = new System.ComponentModel.ComponentResourceManager(m_typResourceManagerForm);
        // 
        // m_ilL
        // 
        this.m_ilL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(cm.GetObject(m_strResourceImageStreamL)));
        this.m_ilL.TransparentColor = System.Drawing.Color.Transparent;
        m_ilL.Images.SetKeyName(0, m_strImageNameLButtonDef);
        m_ilL.Images.SetKeyName(1, m_strImageNameLButtonInvalid);
        m_ilL.Images.SetKeyName(2, m_strImageNameLButtonOver);
        // 
        // m_ilR
        // 
        this.m_ilR.ImageStream = ((System.Windows.Forms.ImageListStreamer)(cm.GetObject(m_strResourceImageStreamR)));
        this.m_ilR.TransparentColor = System.Drawing.Color.Transparent;
        m_ilR.Images.SetKeyName(0, m_strImageNameRButtonDef);
        m_ilR.Images.SetKeyName(1, m_strImageNameRButtonInvalid);
        m_ilR.Images.SetKeyName(2, m_strImageNameRButtonOver);
        // 
        // CAfxPreviewThumbnail
        // 
        this.BackColor = System.Drawing.Color.Black;
        this.Location = new System.Drawing.Point(0, 0);
        if (string.IsNullOrEmpty(Name)) {
            this.Name = "PreviewThumbnail";
        }
        this.Size = new System.Drawing.Size(500, 250);
        this.Controls.Add(m_btnL);
        this.Controls.Add(m_btnR);
        this.Controls.Add(m_pbCanvas);
        this.EnabledChanged += new System.EventHandler(OnPanelEnableChanged);
        this.Resize += new System.EventHandler(OnPanelResize);
        // 
        // m_btnL
        // 
        this.m_btnL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.m_btnL.ImageIndex = 0;
        this.m_btnL.ImageList = m_ilL;
        this.m_btnL.Location = new System.Drawing.Point(0, ((this.ClientSize.Height - 25) / 2));
        this.m_btnL.Margin = new System.Windows.Forms.Padding(0);
        this.m_btnL.Name = this.Name + "_LButton";
        this.m_btnL.Size = new System.Drawing.Size(17, 25);
        this.m_btnL.TabIndex = 0;
        this.m_btnL.UseVisualStyleBackColor = true;
        this.m_btnL.EnabledChanged += new System.EventHandler(this.OnLButtonEnabledChanged);
        this.m_btnL.MouseEnter += new System.EventHandler(this.OnLButtonMouseEnter);
        this.m_btnL.MouseLeave += new System.EventHandler(this.OnLButtonMouseLeave);
        this.m_btnL.Click += new System.EventHandler(this.OnLButtonClick);
        // 
        // m_pbCanvas
        // 
        this.m_pbCanvas.Location = new System.Drawing.Point(27, 0);
        this.m_pbCanvas.Name = this.Name + "_Canvas";
        this.m_pbCanvas.Size = new System.Drawing.Size(400, 150);
        this.m_pbCanvas.TabStop = false;
        this.m_pbCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.OnCanvasPaint);
        this.m_pbCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseDown);
        this.m_pbCanvas.Resize += new System.EventHandler(this.OnCanvasResize);
        // 
        // m_btnR
        // 
        this.m_btnR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.m_btnR.ImageIndex = 0;
        this.m_btnR.ImageList = m_ilR;
        this.m_btnR.Location = new System.Drawing.Point(this.ClientSize.Width - 17, ((this.ClientSize.Height - 25) / 2));
        this.m_btnR.Margin = new System.Windows.Forms.Padding(0);
        this.m_btnR.Name = this.Name + "_RButton";
        this.m_btnR.Size = new System.Drawing.Size(17, 25);
        this.m_btnR.UseVisualStyleBackColor = true;
        this.m_btnR.EnabledChanged += new System.EventHandler(this.OnRButtonEnabledChanged);
        this.m_btnR.MouseEnter += new System.EventHandler(this.OnRButtonMouseEnter);
        this.m_btnR.MouseLeave += new System.EventHandler(this.OnRButtonMouseLeave);
        this.m_btnR.Click += new System.EventHandler(this.OnRButtonClick);

    }



    // event

    public event System.EventHandler OnThumbnailSelected {
        // Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
        // handler while combining delegates.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            // Combine with a null current value simply returns the new handler, so the first
            // subscription needs no special case.
            this.m_ehThumbnailSelected = (System.EventHandler)System.Delegate.Combine(this.m_ehThumbnailSelected, value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.m_ehThumbnailSelected = (System.EventHandler)System.Delegate.Remove(this.m_ehThumbnailSelected, value);
        }
    }

    /// <summary>
    /// Raises OnThumbnailSelected with the given sender and arguments; nothing happens when no
    /// handler is attached.
    /// </summary>
    protected void raise_OnThumbnailSelected(object value0, System.EventArgs value1) {
        System.EventHandler handler = null;

        // Copying to a local first means a handler removed on another thread between the null
        // check and the call cannot cause a null invocation.
        handler = this.m_ehThumbnailSelected;
        if ((handler != null)) {
            handler(value0, value1);
        }
    }

    #region -----Event Handler-----

    /// <summary>
    /// Mirrors the panel's Enabled value onto both buttons and the canvas. Enabling the panel
    /// therefore enables both arrows even when a slide is not possible, until RebuildMemImage or a
    /// slide resets them.
    /// </summary>
    private void OnPanelEnableChanged(object sender, System.EventArgs e) {
        System.Windows.Forms.Control panel;
        panel = (System.Windows.Forms.Control)sender;
        this.m_btnL.Enabled = panel.Enabled;
        this.m_btnR.Enabled = panel.Enabled;
        this.m_pbCanvas.Enabled = panel.Enabled;
    }

    /// <summary>
    /// Slot 0 is the normal image and slot 1 the disabled image. This runs on every Enabled change,
    /// including the ones the slide code makes mid-animation.
    /// </summary>
    private void OnLButtonEnabledChanged(object sender, System.EventArgs e) {
        System.Windows.Forms.Control button;
        int imageIndex;

        button = (System.Windows.Forms.Control)sender;
        if (button.Enabled == true) {
            imageIndex = 0;
        }
        else {
            imageIndex = 1;
        }
        this.m_btnL.ImageIndex = imageIndex;
    }

    /// <summary>
    /// Same mapping as the left button, applied to the right button's image list.
    /// </summary>
    private void OnRButtonEnabledChanged(object sender, System.EventArgs e) {
        System.Windows.Forms.Control button;
        int imageIndex;

        button = (System.Windows.Forms.Control)sender;
        if (button.Enabled == true) {
            imageIndex = 0;
        }
        else {
            imageIndex = 1;
        }
        this.m_btnR.ImageIndex = imageIndex;
    }

    private void OnPanelResize(object sender, System.EventArgs e) {
        // The result is ignored; a panel smaller than 34 by 25 keeps its previous child layout.
        this.LayoutComponents();
    }

    private void OnCanvasResize(object sender, System.EventArgs e) {
        System.Windows.Forms.Control picturBox;
        System.Drawing.Size newSize;

        picturBox = (System.Windows.Forms.Control)sender;
        newSize = picturBox.ClientSize;
        // Rebuilds the surface at the canvas's new size. The canvas repaints only when the rebuild
        // succeeded, so a failed rebuild leaves the old picture.
        if (this.RebuildMemImage(newSize) != 0) {
            picturBox.Refresh();
        }
    }

    private void OnCanvasPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
        // Before the first rebuild there is no surface, so painting draws nothing over the
        // background.
        if (m_memDC.DcIsCreated() == 0) {
            return;
        }
        // CreateImage produces an image for each paint, and the using block disposes it right
        // after it is drawn at the canvas origin.
        using (System.Drawing.Image image = m_memDC.CreateImage()) {
            e.Graphics.DrawImage(image, 0, 0);
        }
    }

    private void OnCanvasMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
        CAfxPreviewThumbnailEventArgs param = null;
        int nCurrentSelectedNumber = 0;
        int nPreSelectedNumber = 0;
        System.Drawing.Point mousePoint;

        nCurrentSelectedNumber = m_memDC.GetImageManger().GetSelectedImage();

        // マウスが押下された位置に表示されているプレビューイメージのイメージ番号を取得する
        mousePoint = e.Location;
        // -1 means the click hit no image; the method then returns without redrawing or raising
        // the event.
        nPreSelectedNumber = m_memDC.GetImageManger().SelectAtPoint(mousePoint);
        if (nPreSelectedNumber == -1) {
            return;
        }

        // プレビューイメージを再描画する
        if (m_memDC.DrawContents() != 0) {
            m_pbCanvas.Refresh();
        }

        // 画面をスピードアップさせる
        System.Windows.Forms.Application.DoEvents();

        // The event arguments wrap the original mouse arguments and carry the number of the image
        // under the click.
        param = new CAfxPreviewThumbnailEventArgs(e);
        param.SetSelectedImage(nPreSelectedNumber);

        this.raise_OnThumbnailSelected(this, param);
    }

    /// <summary>
    /// Left-arrow slide. It works like SlideImageToFirst, but the distance comes from CalcLSlideCX
    /// and there are no precondition checks, so it depends on the surface and contents already
    /// existing.
    /// </summary>
    private void OnLButtonClick(object sender, System.EventArgs e) {
        int nIndex;
        int nCX;
        int hLastPos;

        // 連続クリックを防止する
        this.m_btnL.Enabled = false;

        // Leftスライド可能性を取得する
        nCX = m_memDC.CalcLSlideCX();

        // スライド先頭を取得する
        System.Drawing.Point newPoint = m_memDC.GetImageManger().GetStartPosition();

        // 8分割してスライドさせる
        if (nCX != 0) {
            int x = nCX / 8;

            hLastPos = newPoint.X;
            for (nIndex = 0; nIndex < 8; nIndex++) {
                newPoint.X += x;
                if (nIndex == (8 - 1)) {
                    // The last step lands exactly on start + nCX, so any remainder left by the
                    // division by 8 is included.
                    newPoint.X = (hLastPos + nCX);
                }
                //------------------
                // スライド後の位置が、
                // 0 より大きい場合は、位置を 0 にしないと
                // 見苦しい画面遷移が発生するので修正
                if (newPoint.X > 0)
                {
                    newPoint.X = 0;
                }
                //------------------

                // 位置を更新して再描画をする
                m_memDC.GetImageManger().SetStartPosition(newPoint);
                if (m_memDC.DrawContents() != 0) {
                    m_pbCanvas.Refresh();
                }
                System.Windows.Forms.Application.DoEvents();
            }
        }

        // 先頭への移動になっているかを判断する
        if (newPoint.X == 0) {
            // At X == 0 nothing lies further left, so the arrow stays disabled; otherwise it is
            // re-enabled for another slide.
            m_btnL.Enabled = false;
        }
        else {
            m_btnL.Enabled = true;
        }

        // Rightのスライド可能性を確認しボタンを使用可能にする
        if (m_memDC.CalcRSlideCX() != 0) {
            // The right arrow is only turned on here, never off.
            m_btnR.Enabled = true;
        }
    }

    private void OnLButtonMouseEnter(object sender, System.EventArgs e) {
        int imageIndex;

        // The hover image (slot 2) is shown only on an enabled button; a disabled one keeps image
        // 1.
        if (m_btnL.Enabled == true) {
            imageIndex = 2;
        }
        else {
            imageIndex = 1;
        }
        m_btnL.ImageIndex = imageIndex;
    }

    private void OnLButtonMouseLeave(object sender, System.EventArgs e) {
        int imageIndex;
        
        // On leave, the image goes back to the one for the button's current Enabled state.
        if (m_btnL.Enabled == true) {
            imageIndex = 0;
        }
        else {
            imageIndex = 1;
        }
        m_btnL.ImageIndex = imageIndex;
    }

    /// <summary>
    /// Right-arrow slide. It works like SlideImageToLast, with the distance from CalcRSlideCX and
    /// the stop position from CalcFirstImageMinHPosition, and it expects the surface and contents
    /// to exist.
    /// </summary>
    private void OnRButtonClick(object sender, System.EventArgs e) {
        int hLastPos;
        int nCX;
        int nIndex;
        int nMinHPos;

        // 連続クリックを防止する
        this.m_btnR.Enabled = false;

        // Rightスライド可能性を取得する
        nCX = m_memDC.CalcRSlideCX();

        // スライド停止位置を取得する
        nMinHPos = m_memDC.CalcFirstImageMinHPosition();

        // スライド先頭を取得する
        System.Drawing.Point newPoint = m_memDC.GetImageManger().GetStartPosition();

        // 8分割してスライドさせる
        if (nCX != 0) {
            int x = nCX / 8;

            hLastPos = newPoint.X;
            for (nIndex = 0; nIndex < 8; nIndex++) {
                newPoint.X += x;
                if (nIndex == (8 - 1)) {
                    // The eighth step sets the exact target so that truncation in nCX / 8 is made
                    // up.
                    newPoint.X = (hLastPos + nCX);
                }
                if (newPoint.X < nMinHPos) {
                    newPoint.X = nMinHPos;
                }

                // 位置を更新して再描画をする
                m_memDC.GetImageManger().SetStartPosition(newPoint);
                if (m_memDC.DrawContents() != 0) {
                    m_pbCanvas.Refresh();
                }
                System.Windows.Forms.Application.DoEvents();
            }
        }

        // next rightへの移動になっているか
        if (newPoint.X == nMinHPos) {
            // Equal to the stop position means the end is shown, so the right arrow stays
            // disabled.
            m_btnR.Enabled = false;
        }
        else {
            m_btnR.Enabled = true;
        }

        // Lのスライド可能性を確認しボタンを使用可能にする
        if (m_memDC.CalcLSlideCX() != 0) {
            // After moving right, the left arrow is enabled whenever CalcLSlideCX reports room.
            m_btnL.Enabled = true;
        }
    }

    private void OnRButtonMouseEnter(object sender, System.EventArgs e) {
        int imageIndex;

        if (m_btnR.Enabled == true) {
            imageIndex = 2;
        }
        else {
            imageIndex = 1;
        }
        m_btnR.ImageIndex = imageIndex;
    }

    private void OnRButtonMouseLeave(object sender, System.EventArgs e) {
        int imageIndex;

        if (m_btnR.Enabled == true) {
            imageIndex = 0;
        }
        else {
            imageIndex = 1;
        }
        m_btnR.ImageIndex = imageIndex;
    }
    #endregion

    /// <summary>
    /// This attribute lets the method handle corrupted-state exceptions, which the runtime
    /// otherwise does not pass to managed catch and finally handlers.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose(
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // The nested finally blocks make sure base.Dispose(true) and then m_memDC.Dispose run even
        // if an earlier step throws.
        if (disposing) {
            try {
                this.ReleaseComponents();
            }
            finally {
                try {
                    base.Dispose(true);
                }
                finally {
                    this.m_memDC.Dispose();
                }
            }
        }
        else {
            // On the non-disposing path only the base class is called, and m_memDC is not touched.
            base.Dispose(false);
        }
    }
}
