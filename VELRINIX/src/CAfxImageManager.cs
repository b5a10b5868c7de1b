/*
 * Keeps an ordered list of CAfxImage thumbnails laid out in one horizontal row and answers layout,
 * visibility, selection and slide-distance questions for a view rectangle. Destroy, which the
 * constructor calls, leaves the list null, so Create (from a folder of .jpg files) or the
 * parameterless Create must run before AddImage. Each image is sized to m_cyImage when it is
 * added, and m_cxSlideTotal accumulates the row width. Layout is redone on demand: Draw,
 * GetFirstVisibleImage, GetLastVisibleImage and SelectedIsVisibleFully walk the list from
 * CalcFirstImagePosition and call CalcDstRect. The counting and selection helpers read the
 * rectangles left by the latest such pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

//イメージ 管理 構造体 リストにAddして実体を管理させます。
public class CAfxImageManager : IDisposable
{
    private string m_strImageDir;  //イメージ フォルダー(サブディレクトリまで含む) 絶対パス
    private List<CAfxImage> m_lstImage; //イメージ リスト
    private int m_cyImage;  //各イメージの高さ
    private Size m_sizeMargin; //上下、左右の余白
    /// <summary>
    /// Origin of the row. CalcFirstImagePosition adds the border thickness and top margin to it, so
    /// changing it shifts every image on the next layout pass.
    /// </summary>
    private Point m_ptStart;
    /// <summary>
    /// Width of the whole row: each image's outer-border width plus one margin width between
    /// neighbours. For example, widths 100, 120 and 80 with margin 10 give 320. IsSlidable and
    /// CalcFirstImageMinHPosition compare this value with the view width.
    /// </summary>
    private int m_cxSlideTotal;
    /// <summary>
    /// Zero or nonzero flag, passed unchanged to CAfxImage.CalcDstSize and CalcDstRect.
    /// </summary>
    private int /*bool*/ m_bAspectRatioKeeping;
    //■編集

    public CAfxImageManager()
    {
        // Destroy also serves as initialisation: it sets a 10x10 margin, height 70, origin (0,0)
        // and flag 0, and leaves the list null.
        Destroy();
    }

    public string GetImageDir()
    {
        string strRetVal = m_strImageDir;
        return strRetVal;
    }


    //■編集
    public List<CAfxImage> GetImageList()
    {
        // Returns the live list rather than a copy, so callers that add or remove entries through
        // it do not update m_cxSlideTotal.
        List<CAfxImage> lstRetVal = m_lstImage;
        return lstRetVal;
    }


    //■編集
    public int GetImageCY()
    {
        int cyRetVal = m_cyImage;
        return cyRetVal;
    }
    /// <summary>
    /// Affects only images sized or laid out afterwards; widths already summed into m_cxSlideTotal
    /// are not recomputed.
    /// </summary>
    public void SetImageCY(int cyImage)
    {
        m_cyImage = cyImage;
    }

    public Size GetMargin()
    {
        Size sizeRetVal = m_sizeMargin;
        return sizeRetVal;
    }
    public void SetMargin(Size sizeMargin)
    {
        m_sizeMargin = sizeMargin;
    }

    public Point GetStartPosition()
    {
        Point ptRetVal = m_ptStart;
        return ptRetVal;
    }
    public void SetStartPosition(Point ptStart)
    {
        m_ptStart = ptStart;
    }

    public int GetSlideTotalCX()
    {
        int cxRetVal = m_cxSlideTotal;
        return cxRetVal;
    }

    public int GetAspectRatioKeeping()
    {
        int bRetVal = m_bAspectRatioKeeping;
        return bRetVal;
    }
    public void SetAspectRatioKeeping(int /*bool*/ bKeep)
    {
        m_bAspectRatioKeeping = bKeep;
    }


    //イメージ ファイルが格納されているフォルダーから 作成
    public int Create(string strImageDir)
    {
        int nRetVal;
        CAfxImage pImage = null;
        do
        {
            // A missing folder returns 0 before anything changes, so the previous list, folder and
            // total stay as they were.
            if (Directory.Exists(strImageDir) == false)
            {
                nRetVal = 0;
                break;
            }

            //管理開始
            m_strImageDir = strImageDir;

            if (m_lstImage == null /*其れ以外 */
                ) m_lstImage = new List<CAfxImage>();
            else m_lstImage.Clear();
            m_cxSlideTotal = 0;

            //ファイルの検索
            string[] rgstrFileName = Directory.GetFiles(m_strImageDir/*set*/, @"*.jpg");
            // Starts at 1, so an empty folder still succeeds with an empty list.
            nRetVal = 1;
            // Directory.GetFiles without a search option takes only .jpg files directly in this
            // folder, in file-system order, and that order becomes the row order.
            for (int i = 0; 
                i < rgstrFileName.Length; 
                i++)
            {
                pImage = new CAfxImage();
                // On the first file that fails to load or size, the loop stops with 0; images
                // added before it stay in the list and in the total.
                if (pImage.Create(rgstrFileName[i]) == 0
                    ) { nRetVal = 0; break;}
                if (pImage.CalcDstSize(m_cyImage, m_bAspectRatioKeeping) == 0
                    ) { nRetVal = 0; break;}

                // The margin is counted only between images, so n images add n-1 margins.
                if (i > 0)
                {
                    m_cxSlideTotal += m_sizeMargin.Width;
                }
                Rectangle rctDstOuterBorder = pImage.GetDstOuterBorderRect();
                m_cxSlideTotal += rctDstOuterBorder.Width;

                m_lstImage.Add(pImage);
            }
            break;
        } while (true);
        return nRetVal;
    }


    //イメージ ファイルが格納されているフォルダーから 作成
    public int Create()
    {
        // Empties the list and resets the total but keeps the folder, margin, height and origin,
        // ready for AddImage calls.
        if (m_lstImage == null /*其れ以外 */
            ) m_lstImage = new List<CAfxImage>();
        else m_lstImage.Clear();
        m_cxSlideTotal = 0;

        int nRetVal = 1;
        return nRetVal;
    }


    //リソースを全て破棄します。
    public int Destroy()
    {
        CAfxImage pImage = null;

        m_strImageDir = null;
        m_ptStart = new Point(0, 0);
        m_sizeMargin = new Size(10, 10);
        m_cyImage = 70;
        m_bAspectRatioKeeping = 0;
        if (m_lstImage != null)
        {
            // Application.DoEvents runs before each image is destroyed, so queued window messages
            // are processed during a long teardown.
            foreach (CAfxImage pImage2 in m_lstImage)
            {
                pImage = pImage2;
                Application.DoEvents();
                pImage.Destroy();
            }
            // With the list null, AddImage and Draw cannot be used until Create runs again.
            m_lstImage.Clear(); m_lstImage = null;
            m_cxSlideTotal = 0;
        }
        int nRetVal = 1;
        return nRetVal;
    }

    /// <summary>
    /// Appends one in-memory image at the end of the row, sized with the current height and aspect
    /// flag. It returns 0 without changing the list or the total when loading or sizing fails.
    /// </summary>
    public int AddImage(Image imgData)
    {
        CAfxImage pImage = null;

        pImage = new CAfxImage();
        if (pImage.Create(imgData) == 0
            ) return 0;
        if (pImage.CalcDstSize(m_cyImage, m_bAspectRatioKeeping) == 0
            ) return 0;

        // Same gap rule as Create: no margin before the first image. For example, adding a 90-wide
        // image to a 320-wide row with margin 10 gives 420.
        if (m_lstImage.Count > 0)
        {
            m_cxSlideTotal += m_sizeMargin.Width;
        }
        Rectangle rctDstOuterBorder = pImage.GetDstOuterBorderRect();
        m_cxSlideTotal += rctDstOuterBorder.Width;

        m_lstImage.Add(pImage);
        return 1;
    }

    /// <summary>
    /// Same as the Image overload, except that CAfxImage.Create builds the picture from nDataSize
    /// bytes at pData.
    /// </summary>
    public unsafe int AddImage(Byte* pData, int nDataSize)
    {
        CAfxImage pImage = null;

        pImage = new CAfxImage();
        if (pImage.Create(pData, nDataSize) == 0
            ) return 0;
        if (pImage.CalcDstSize(m_cyImage, m_bAspectRatioKeeping) == 0
            ) return 0;

        if (m_lstImage.Count > 0)
        {
            m_cxSlideTotal += m_sizeMargin.Width;
        }
        Rectangle rctDstOuterBorder = pImage.GetDstOuterBorderRect();
        m_cxSlideTotal += rctDstOuterBorder.Width;

        m_lstImage.Add(pImage);
        return 1;
    }


    /// <summary>
    /// Top-left of the first image: the origin plus the border thickness horizontally, and plus the
    /// border and top margin vertically. With origin (0,0), thickness 2 and the default margin, the
    /// result is (2,12).
    /// </summary>
    public Point CalcFirstImagePosition()
    {
        Point ptRetVal;
        //左部にイメージが寄りすぎないように左端を 余白でおく
        ptRetVal = new Point(0, 0);

        ptRetVal.X = m_ptStart.X + CAfxImage.GetDstBorderThick();
        ptRetVal.Y = m_ptStart.Y + CAfxImage.GetDstBorderThick() + m_sizeMargin.Height;
        return ptRetVal;
    }

    //これが０未満では 正しく中央になるように描画できない
    public int CalcFirstImageMinHPosition(int cxMemDC)
    {
        // When the view is wider than the row there is nothing to slide and 0 is returned; an
        // exact fit goes on to the calculation below.
        if (cxMemDC - m_cxSlideTotal > 0
            ) return 0;
        //左部にイメージが寄りすぎないいように 左端を(CX-格納イメージ総幅)/2 半部でおく
        int cxPicture = m_cyImage + m_sizeMargin.Width + CAfxImage.GetDstBorderThick() * 2;

        // Each slot is treated as m_cyImage wide, plus the margin and both borders, and the
        // remainder of the view width divided by that slot enlarges the negative offset.
        int x = cxMemDC / cxPicture;

        int cyMod = cxMemDC - x * cxPicture;

        // Example: view 500, row 800, height 70, margin 10, thickness 2 give slot 84, 5 whole
        // slots and remainder 80, so the result is 500-(800+10+80) = -390.
        return (cxMemDC - (m_cxSlideTotal + 10/*イメージ枠の余裕*/ + cyMod));
    }

    //左から右にスライディング処理 1ピクセルスライド
    public int CalcLSlideCX(Rectangle/*&*/ rctMemDC)
    {
        int cxRetVal;
        // The scan refreshes destination rectangles up to the first visible image. A result of -1
        // means an empty row, no visible image or a layout failure, and the step is then 0.
        int nVisibleFirstImage = GetFirstVisibleImage(rctMemDC);
        if (nVisibleFirstImage == -1)
        {
            cxRetVal = 0;
            return cxRetVal;
        }

        int nMod, nSlidedImageW, nUnitW, nFirstImageLeft, nVisibleFullyCount;
        Rectangle rctDstOuterBorder;
        Rectangle rctDstOuterBorder2;

        rctDstOuterBorder = m_lstImage[nVisibleFirstImage/*のindex*/].GetDstOuterBorderRect();
        nFirstImageLeft = rctDstOuterBorder.Left;
        // How much of the first visible image lies left of the view; clamped to 0 when the image
        // starts inside the view.
        nMod = rctMemDC.Left - nFirstImageLeft;
        if (nMod < 0
          ) nMod = 0;

        //任意のピクセル分左方向へスクロールすルべきか
        if (nVisibleFirstImage == 0
            ) return nMod;

        // When a later image is first, the step uses the width of the image just before it plus
        // one margin, multiplied by the fully visible count less one.
        rctDstOuterBorder2 = m_lstImage[nVisibleFirstImage - 1].GetDstOuterBorderRect();
        nSlidedImageW = rctDstOuterBorder2.Width;
        nUnitW = m_sizeMargin.Width;
        int nImageWidth = nSlidedImageW + nUnitW;
        nVisibleFullyCount = CountVisibleFullyImage(rctMemDC);
        // With no fully visible image the step is 0.
        if (nVisibleFullyCount < 1
            ) return 0;

        // Example: previous image 100 wide, margin 10, 4 fully visible, 30 hidden gives 110*3+30 =
        // 360.
        int nSlideCX = nImageWidth * (nVisibleFullyCount - 1) + nMod;
        cxRetVal = nSlideCX;
        return cxRetVal;
    }

    //右から左にスライディング処理 1ピクセルずらす
    public int CalcRSlideCX(Rectangle/*&*/ rctMemDC)
    {
        int cxRetVal;
        int nVisibleFirstImage = GetFirstVisibleImage(rctMemDC);
        if (nVisibleFirstImage == -1)
        {
            cxRetVal = 0;
            return cxRetVal;
        }

        int nMod, nSlidedImageW, nUnitW, nMod2, nImageWidth, nFirstImageLeft, nVisibleFullyCount;
        Rectangle rctDstOuterBorder;


        rctDstOuterBorder = m_lstImage[nVisibleFirstImage/*のindex*/].GetDstOuterBorderRect();
        nFirstImageLeft = rctDstOuterBorder.Left;

        //任意のピクセル分左方向へスクロールすルべきか
        nMod = rctMemDC.Left - nFirstImageLeft;

        // nMod is not clamped here. Only a positive value, meaning the first image is cut off at
        // the left, sets nMod2 to the visible rest of that image plus the gap after it.
        nMod2 = 0;
        Rectangle rctDstOuterBorder2 = m_lstImage[nVisibleFirstImage].GetDstOuterBorderRect();
        nSlidedImageW = rctDstOuterBorder2.Width;
        nUnitW = m_sizeMargin.Width;
        if (nMod > 0)
        {
            nMod2 = nSlidedImageW - nMod + nUnitW;
        }
        // The step is negative: the first visible image's own width plus margin, once per fully
        // visible image beyond one. Example: width 100, margin 10, 30 hidden, 4 fully visible
        // gives nMod2 80 and a result of -110*3-80 = -410.
        nImageWidth = -(nSlidedImageW + nUnitW);
        nVisibleFullyCount = CountVisibleFullyImage(rctMemDC);
        if (nVisibleFullyCount < 1
            ) return 0; //正しく派ねらず

        int nSlideCX = nImageWidth * (nVisibleFullyCount - 1) - nMod2;
        cxRetVal = nSlideCX;
        return cxRetVal;
    }

    //当該マウス クリック スライディングへの対応
    //-を返したときは右に移動
    //+を返したときは左に移動
    public int CalcSlideCXToFirst(Rectangle/*&*/rctMemDC, int nImage)
    {
        // Returns 0 for an invalid index, an image already fully shown, or no visible image.
        // Otherwise it returns the first visible image's left edge minus the chosen image's left
        // edge, both from GetDstRect.
        int cxRetVal;
        //対応する ポジションに移動
        CAfxImage pctDlg = null,
                  pctVisibleFirstImage = null;
        int nVisibleFirstImage;

        //どのimageを クリックして選んだか
        pctDlg = GetImage(nImage);

        if (pctDlg == null)
        {
            cxRetVal = 0;
            return cxRetVal;
        }

        //選んだ画像が 全体的に つまり 完全に、表示されていれば 何もしないで帰す
        if (pctDlg.IsVisibleFully(rctMemDC) != 0
          ) { cxRetVal = 0; return cxRetVal;}

        //一番左に つまり 先頭に表示されている 画像を取得
        nVisibleFirstImage = GetFirstVisibleImage(rctMemDC);
        if (nVisibleFirstImage == -1)
        {
            cxRetVal = 0;
            return cxRetVal;
        }

        pctVisibleFirstImage = GetImage(nVisibleFirstImage);
        if (pctVisibleFirstImage == null)
        {
            cxRetVal = 0;
            return cxRetVal;
        }

        int cxRet, nSelectImageL,
            nVisibleFirstImageL;

        Rectangle rctSelectImage = pctDlg.GetDstRect();
        nSelectImageL = rctSelectImage.Left;

        Rectangle rctVisibleFirstImage = pctVisibleFirstImage.GetDstRect();
        nVisibleFirstImageL = rctVisibleFirstImage.Left;

        // Example: first visible image at 20 and chosen image at 350 give -330.
        cxRet = nVisibleFirstImageL - nSelectImageL;
        cxRetVal = cxRet;
        return cxRetVal;
    }

    //当該マウス クリック スライディングへの対応
    //-を返したときは右に移動
    //+を返したときは左に移動
    public int CalcSlideCXToLast(Rectangle/*&*/rctMemDC, int nImage)
    {
        // Computes the same left-edge difference as CalcSlideCXToFirst and has the same cases that
        // return 0.
        int cxRetVal;
        //対応する ポジションに移動
        CAfxImage pctDlg = null,
                  pctVisibleFirstImage = null;
        int nVisibleFirstImage;

        //どのimageを クリックして選んだか
        pctDlg = GetImage(nImage);

        if (pctDlg == null)
        {
            cxRetVal = 0;
            return cxRetVal;
        }

        //選んだ画像が 全体的に つまり 完全に、表示されていれば 何もしないで帰す
        if (pctDlg.IsVisibleFully(rctMemDC) != 0
          ) { cxRetVal = 0; return cxRetVal;}

        //一番左に つまり 先頭に表示されている 画像を取得
        nVisibleFirstImage = GetFirstVisibleImage(rctMemDC);
        if (nVisibleFirstImage == -1)
        {
            cxRetVal = 0;
            return cxRetVal;
        }

        pctVisibleFirstImage = GetImage(nVisibleFirstImage);
        if (pctVisibleFirstImage == null)
        {
            cxRetVal = 0;
            return cxRetVal;
        }

        int cxRet, nSelectImageL,
            nVisibleFirstImageL;

        Rectangle rctSelectImage = pctDlg.GetDstRect();
        nSelectImageL = rctSelectImage.Left;

        Rectangle rctVisibleFirstImage = pctVisibleFirstImage.GetDstRect();
        nVisibleFirstImageL = rctVisibleFirstImage.Left;

        cxRet = nVisibleFirstImageL - nSelectImageL;
        cxRetVal = cxRet;
        return cxRetVal;
    }

    //いま 表示されている 先頭の 画像を取得
    public int GetFirstVisibleImage(Rectangle/*&*/ rctMemDC)
    {
        int iRetVal = -1; //見つからず
        int i;

        // Images are laid out one by one from this point, each step moving X by the outer width
        // plus margin. The scan stops at the first visible image, so later images keep their
        // previous rectangles.
        Point ptFirstImage = CalcFirstImagePosition();

        for (i = 0; i < m_lstImage.Count; i++)
        {
            // A layout failure also yields -1.
            if (m_lstImage[i].CalcDstRect(ptFirstImage, m_cyImage, m_bAspectRatioKeeping) == 0
                ) { iRetVal = -1; break;} //見つからず
            Rectangle rctDstOuterBorder = m_lstImage[i].GetDstOuterBorderRect();
            ptFirstImage.X += (rctDstOuterBorder.Width + m_sizeMargin.Width);
            if (m_lstImage[i].IsVisible(rctMemDC) != 0/*で TRUE*/)
            {
                iRetVal = i;
                break;
            }
        }
        return iRetVal;
    }

    //いま 表示されている 最後の 画像を取得
    public int GetLastVisibleImage(Rectangle/*&*/ rctMemDC)
    {
        int nRetVal;
        CAfxImage pImage = null;
        int i, n = -1, m, cx, cxM;

        // Layout continues while images are visible. The first hidden image after a visible one
        // ends the scan, so the result is the last index of the first visible run, or -1.
        Point ptFirstImage = CalcFirstImagePosition();

        m = m_lstImage.Count;
        for (i = 0; i < m; i++)
        {
            pImage = m_lstImage[i];
            // A layout failure returns -1 even when visible images were found before it.
            if (pImage.CalcDstRect(ptFirstImage, m_cyImage, m_bAspectRatioKeeping) == 0
                ) { n = -1; break;} //見つからず
            Rectangle rctDstOuterBorder = pImage.GetDstOuterBorderRect();
            cx = rctDstOuterBorder.Width;
            cxM = m_sizeMargin.Width;
            ptFirstImage.X += (cx + cxM);
            if (pImage.IsVisible(rctMemDC) == 0/*で FALSE*/
                && n != -1)
            {
                break;
            }
            if (pImage.IsVisible(rctMemDC) != 0/*で TRUE*/)
            {
                n = i;
            }
        }
        nRetVal = n;
        return nRetVal;
    }

    public CAfxImage GetFirstImage()
    {
        CAfxImage pRetVal;

        if (m_lstImage == null)
        {
            pRetVal = null;
        }
        else if (m_lstImage.Count <= 0
            ) pRetVal = null;
        else pRetVal = m_lstImage[0];
        return pRetVal;
    }
    public CAfxImage GetLastImage()
    {
        CAfxImage pRetVal;

        if (m_lstImage == null)
        {
            pRetVal = null;
        }
        else
        {
            int nCount = m_lstImage.Count;
            if (nCount <= 0)
            {
                pRetVal = null;
            }
            else
            {
                int nLastIndex = nCount - 1;
                pRetVal = m_lstImage[nLastIndex];
            }
        }
        return pRetVal;
    }

    /// <summary>
    /// Returns null when the list is null or empty, or when nImage is outside 0..Count-1; the slide
    /// methods rely on this to reject bad indexes.
    /// </summary>
    public CAfxImage GetImage(int nImage)
    {
        CAfxImage pRetVal;

        if (m_lstImage == null)
        {
            pRetVal = null;
        }
        else
        {
            int nCount = m_lstImage.Count;
            if (nCount <= 0)
            {
                pRetVal = null;
            }
            else if (
              0 > nImage
              || nImage >= nCount
              )
            {
                pRetVal = null;
            }
            else
            {
                pRetVal = m_lstImage[nImage];
            }
        }
        return pRetVal;
    }

    /// <summary>
    /// Lays out every image, not only the visible ones, so all rectangles are current afterwards;
    /// only images for which IsVisible reports overlap with rctMemDC are drawn.
    /// Application.DoEvents runs before each image.
    /// </summary>
    public int Draw(Graphics grpDst, Rectangle/*&*/ rctMemDC) //[in] イメージの描画先の領域
    {
        int nRetVal;
        CAfxImage pImage = null;
        int i, n;
        Point ptImage = CalcFirstImagePosition();
        n = m_lstImage.Count;
        nRetVal = 1;
        for (i = 0; i < n; i++)
        {
            pImage = m_lstImage[i];
            //pImage.Draw( grpDst ); と同等の処理
            Application.DoEvents();
            // The first layout or draw failure stops the loop with 0; images before it are already
            // drawn.
            if (pImage.CalcDstRect(ptImage, m_cyImage, m_bAspectRatioKeeping) == 0
                ) { nRetVal = 0; break;}
            Rectangle rctDstOuterBorder = pImage.GetDstOuterBorderRect();
            ptImage.X += (rctDstOuterBorder.Width + m_sizeMargin.Width);
            if (pImage.IsVisible(rctMemDC) != 0/*で TRUE*/)
            {
                if (pImage.Draw(ref grpDst) == 0
                    ) { nRetVal = 0; break;}
            }

        }
        return nRetVal;
    }
    /// <summary>
    /// Same pass as the Graphics overload, but drawing to a device-context handle.
    /// </summary>
    public unsafe int Draw(HDC__* hDstDC, Rectangle/*&*/ rctMemDC) //[in] イメージの描画先の領域
    {
        int nRetVal;
        CAfxImage pImage = null;
        Point ptImage = CalcFirstImagePosition();
        nRetVal = 1;
        foreach (CAfxImage pImage2 in m_lstImage)
        {
            pImage = pImage2;
            //pImage.Draw( hDstDC ); と同等の処理
            Application.DoEvents();
            if (pImage.CalcDstRect(ptImage, m_cyImage, m_bAspectRatioKeeping) == 0
                ) { nRetVal = 0; break;}
            Rectangle rctDstOuterBorder = pImage.GetDstOuterBorderRect();
            ptImage.X += (rctDstOuterBorder.Width + m_sizeMargin.Width);
            if (pImage.IsVisible(rctMemDC) != 0/*で TRUE*/)
            {
                if (pImage.Draw(hDstDC) == 0
                    ) { nRetVal = 0; break;}
            }

        }
        return nRetVal;
    }

    //指定DC内で スライドできるかどうか(全てのイメージが表示しきれているならば スライドする必要がない)
    public int IsSlidable(int cxMemDC)
    {
        int nRetVal;
        // Slidable only when the row is strictly wider than the view; an exact fit returns 0.
        if (cxMemDC < m_cxSlideTotal
          ) nRetVal = 1;
        else nRetVal = 0;
        return nRetVal;
    }

    //任意の画像を 選択状態に
    public int SelectImage(int nImage)
    {
        int nRetVal;
        int i, nCount;

        if (m_lstImage == null)
        {
            nRetVal = 0;
        }
        else
        {
            nCount = m_lstImage.Count;
            if (
              0 > nImage
              || nImage >= nCount
              )
            {
                nRetVal = 0;
            }
            else
            {
                // Every image is visited, so exactly one ends up selected. An out-of-range index
                // returns 0 and leaves the old selection in place.
                for (i = 0; i < nCount; i++)
                {
                    int nSelected;
                    if (i == nImage
                      ) nSelected = 1;
                    else nSelected = 0;
                    m_lstImage[i].SetSelected(nSelected);
                }

                nRetVal = 1;
            }
        }
        return nRetVal;
    }

    //マウスが クリックされたあたりに絨毯部分があるかをしらべる
    //  見つかった場合は-1以外の値を返す
    //  見つからなかった場合は-1を返す
    public int SelectAtPoint(Point/*&*/ ptSelect)
    {
        int i;
        int iRetVal = -1;
        // Tests the point against GetDstRect, not the outer border. Every hit is selected and the
        // last hit's index is returned; a miss clears every selection.
        for (i = 0; i < m_lstImage.Count; i++)
        {
            Rectangle rctDst = m_lstImage[i].GetDstRect();
            if (rctDst.Contains(ptSelect))
            {
                iRetVal = i;
                m_lstImage[i].SetSelected(1);
            }
            else
            {
                m_lstImage[i].SetSelected(0);
            }
        }
        return iRetVal;
    }

    //所属しているimageから 選択中のimageへのアクセサー
    public int GetSelectedImage()
    {
        int nRetVal;
        int i;

        nRetVal = -1;
        // Returns the lowest selected index, or -1 when nothing is selected or the list is empty.
        for (i = 0; i < m_lstImage.Count; i++)
        {
            if (m_lstImage[i].IsSelected() == 0
              ) continue;
            nRetVal = i;
            break;
        }
        return nRetVal;
    }

    //可視かつ 含有状態であるものを返す
    public int CountVisibleImage(Rectangle/*&*/ rctMemDC)
    {
        int nRetVal;
        int nCountMatch;
        CAfxImage pImage = null;
        nCountMatch = 0;
        int i, n;
        n = m_lstImage.Count;
        for (i = 0; i < n; i++)
        {
            pImage = m_lstImage[i];

            // Reads the rectangles from the last layout pass; nothing is recalculated here.
            if (pImage.IsVisible(rctMemDC) == 0)
              continue;
            nCountMatch++;

        }
        nRetVal = nCountMatch;
        return nRetVal;
    }

    //可視かつ 全体が表示されているものを返す
    public int CountVisibleFullyImage(Rectangle/*&*/ rctMemDC)
    {
        int nRetVal;
        int nCountMatch;
        CAfxImage pImage = null;
        nCountMatch = 0;
        int i, n;
        n = m_lstImage.Count;
        for (i = 0; i < n; i++)
        {
            pImage = m_lstImage[i];

            // Like CountVisibleImage, this reads existing rectangles without a new layout.
            if (pImage.IsVisibleFully(rctMemDC) == 0)
              continue;
            nCountMatch++;

        }
        nRetVal = nCountMatch;
        return nRetVal;
    }

    //選択中の画像が 全体的に 表示されているかを返す
    public int SelectedIsVisibleFully(Rectangle/*&*/ rctMemDC)
    {
        int nRetVal;
        CAfxImage pImage = null;
        int i, n, cx, cxM;
        int nVisibleFully = 0;
        Point ptImage = CalcFirstImagePosition();
        n = m_lstImage.Count;
        // Lays out the whole row first. When several images are selected the last one decides the
        // result, and with none selected the result is 0.
        for (i = 0; i < n; i++)
        {
            pImage = m_lstImage[i];
            Application.DoEvents();
            // A layout failure returns 0.
            if (pImage.CalcDstRect(ptImage, m_cyImage, m_bAspectRatioKeeping) == 0
                ) return 0;
            Rectangle rctDstOuterBorder = pImage.GetDstOuterBorderRect();
            cx = rctDstOuterBorder.Width;
            cxM = m_sizeMargin.Width;
            ptImage.X += (cx + cxM);
            if (pImage.IsSelected() == 0
              ) continue;
            nVisibleFully = pImage.IsVisibleFully(rctMemDC);
        }
        nRetVal = nVisibleFully;
        return nRetVal;
    }

    protected virtual void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            // Disposal goes through Destroy, which also restores the default settings.
            Destroy();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
