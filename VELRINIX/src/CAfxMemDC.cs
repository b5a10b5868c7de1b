/*
 * Holds an off-screen drawing surface, meaning its handles and pixel size, together with a
 * CAfxImageManager that owns the thumbnails drawn on it. CreateContents creates the contents and
 * AddImage fills them. DrawContents renders them into the memory bitmap, and BitBlt copies that
 * bitmap to a target device context. Every slide query passes the rectangle (0,0,width,height) to
 * the manager, so images move only through the manager's start position. The slide and draw
 * methods need a manager, which CreateContents supplies.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

/****************************************
 * CAfxMemDC
 * 
 * 概要

 * DC管理クラスです。
 * 
 * ***/
public partial class CAfxMemDC : IDisposable
{
    private int m_nBackColorBrush;
    private unsafe HDC__* m_hOrgDC;
    private unsafe HDC__* m_hMemDC;
    private Size m_sizeMemDC;
    private unsafe HBITMAP__* m_hMemBitmap;
    private unsafe HBITMAP__* m_hOldBitmap;
    private CAfxImageManager m_ImageManager;//以下をまとめて管理できる デバイスコンテキスト

    /// <summary>
    /// Starts with no handles, zero size and no manager.
    /// </summary>
    public unsafe CAfxMemDC()
    {
        m_nBackColorBrush = 4;
        m_hOrgDC = null;
        m_hMemDC = null;
        m_sizeMemDC = new Size(0, 0); //ピクセル
        m_hMemBitmap = null;
        m_hOldBitmap = null;
        m_ImageManager = null;
    }

    //以下は DCリソース関連メソッド

    //背景を塗りつぶすBrushを指定
    public int GetBackColorBrush()
    {
        int nRetVal = m_nBackColorBrush;
        return nRetVal;
    }
    public void SetBackColorBrush(int nBackColorBrush)
    {
        m_nBackColorBrush = nBackColorBrush;
    }

    //ハンドルを取得
    public unsafe HDC__* GetHdc()
    {
        HDC__* hRetVal = m_hMemDC;
        return hRetVal;
    }

    //size取得
    public Size GetSize()
    {
        Size sizeRetVal = m_sizeMemDC;
        return sizeRetVal;
    }

    //従属している イメージ管理マネージャを返す
    public CAfxImageManager GetImageManger()
    {
        CAfxImageManager pRetVal = m_ImageManager;
        return pRetVal;
    }

    //デバイスコンテキストを破棄
    public unsafe void DestroyDC()
    {
        // The Graphics is released before the bitmap it draws on.
        if (m_hMemDC != null)
        {
            ReleaseHandle(m_hMemDC);
            m_hMemDC = null;
        }
        if (m_hMemBitmap != null)
        {
            ReleaseHandle(m_hMemBitmap);
            m_hMemBitmap = null;
        }
        // The original-DC and previous-bitmap handles are only cleared here; resetting the size
        // makes DcIsCreated return 0.
        m_hOldBitmap = null;
        m_hOrgDC = null;

        m_sizeMemDC = new Size(0, 0); //ピクセル

    }

    //イメージ リスト コンテンツ メソッド

    //指定パスより
    public int CreateContents(string strImageDir)
    {
        int nRetVal;
        // An existing manager is left untouched and 0 is returned; DestroyContents must run first
        // before reloading.
        if (m_ImageManager != null)
        {
            nRetVal = 0;
        }
        else
        {
            //管理開始
            m_ImageManager = new CAfxImageManager();
            // After a failed load the new manager is kept, so ContentsIsCreated still returns 1.
            if (m_ImageManager.Create(strImageDir) == 0
                ) nRetVal = 0;
            else nRetVal = 1;
        }
        return nRetVal;
    }

    //指定パスより
    public int CreateContents()
    {
        //管理開始
        if (m_ImageManager == null)
        {
            m_ImageManager = new CAfxImageManager();
        }

        // Reuses an existing manager and empties its list while keeping its settings.
        if (m_ImageManager.Create() == 0
            ) return 0;
        int nRetVal = 1;
        return nRetVal;
    }

    //イメージ リストを破棄
    public void DestroyContents()
    {
        // Does nothing when there is no manager.
        if (m_ImageManager == null
          ) return;

        //管理終了
        m_ImageManager.Destroy();
        m_ImageManager = null;
    }



    public int AddImage(Image imgData)
    {
        int nRetVal;
        // Returns 0 when there is no manager; otherwise returns the manager's result.
        if (m_ImageManager == null)
        {
            nRetVal = 0;
        }
        else
        {
            nRetVal = m_ImageManager.AddImage(imgData);
        }
        return nRetVal;
    }

    public unsafe int AddImage(Byte* pData, int nDataSize)
    {
        int nRetVal;
        if (m_ImageManager == null)
        {
            nRetVal = 0;
        }
        else
        {
            nRetVal = m_ImageManager.AddImage(pData, nDataSize);
        }
        return nRetVal;
    }

    //描画管理
    public int DrawContents()
    {
        int nRetVal;
        Graphics pGraphics = null;
        do
        {
            // ClearDC runs first, and a 0 result skips all drawing.
            if (ClearDC() == 0
              ) { nRetVal = 0; break;}
            //hdc化済みのimageを DCに描画

            pGraphics = CreateGraphics();
            Rectangle rctMemDC = new Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height);

            // The whole bitmap is painted black before the images, so margins and gaps show black.
            pGraphics.FillRectangle(Brushes.Black, rctMemDC);
            if (m_ImageManager.Draw(pGraphics, rctMemDC) == 0
                ) { nRetVal = 0; break;}
            nRetVal = 1; break;
        } while (true);
        // Once created, the Graphics is disposed on every path.
        if (pGraphics != null) pGraphics.Dispose();
        return nRetVal;
    }

    public unsafe int BitBlt(HDC__* hDC)
    {
        int nRetVal = 0;
        Bitmap bmpMem = GetMemBitmap();
        // Copies the memory bitmap unscaled at (0,0); returns 0 when hDC or the bitmap is null.
        if (hDC != null && bmpMem != null)
        {
            using (Graphics grpDst = Graphics.FromHdc((IntPtr)hDC))
            {
                grpDst.DrawImageUnscaled(bmpMem, 0, 0);
            }
            nRetVal = 1;
        }
        return nRetVal;
    }

    //中身が確保されているか
    public unsafe int DcIsCreated()
    {
        int nRetVal;
        // Requires both handles and a nonzero width and height.
        if (m_hMemDC == null
          ) nRetVal = 0;
        else if (m_hMemBitmap == null
          ) nRetVal = 0;
        else if (m_sizeMemDC.Width == 0
          ) nRetVal = 0;
        else if (m_sizeMemDC.Height == 0
          ) nRetVal = 0;
        else
        {
            nRetVal = 1;
        }
        return nRetVal;
    }

    public int ContentsIsCreated()
    {
        int nRetVal;
        if (m_ImageManager == null
          ) nRetVal = 0;
        else
        {
            nRetVal = 1;
        }
        return nRetVal;
    }

    //スライドのステップ
    public int CalcFirstImageMinHPosition()
    {
        // This wrapper and the slide wrappers below use the manager directly, so CreateContents
        // must have run.
        int nRetVal = m_ImageManager.CalcFirstImageMinHPosition(m_sizeMemDC.Width);
        return nRetVal;
    }

    //特定のイメージを フォーカスしたい
    public int CalcSlideCXToFirst(int nImage)
    {
        int nRetVal;
        Rectangle rctMemDC = new Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height);
        nRetVal = m_ImageManager.CalcSlideCXToFirst(rctMemDC, nImage);
        return nRetVal;
    }
    //特定のイメージを フォーカスしたい
    public int CalcSlideCXToLast(int nImage)
    {
        int nRetVal;
        Rectangle rctMemDC = new Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height);
        nRetVal = m_ImageManager.CalcSlideCXToLast(rctMemDC, nImage);
        return nRetVal;
    }

    //左から右にスライディング処理 1ピクセルスライド
    public int CalcLSlideCX()
    {
        int nRetVal;
        Rectangle rctMemDC = new Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height);
        nRetVal = m_ImageManager.CalcLSlideCX(rctMemDC);
        return nRetVal;
    }
    //右から左にスライディング処理 1ピクセルずらす
    public int CalcRSlideCX()
    {
        int nRetVal;
        Rectangle rctMemDC = new Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height);
        nRetVal = m_ImageManager.CalcRSlideCX(rctMemDC);
        return nRetVal;
    }

    public int IsSlidable()
    {
        int nRetVal = m_ImageManager.IsSlidable(m_sizeMemDC.Width);
        return nRetVal;
    }


    //以下は非管理領域に格納されている 管理領域のメソッドを保護ラップ
    //GDI+を 継承クラスだと、 DCをつくる（管理領域）ために組んだ アルゴリズムが 無意味になってしまうので、
    //対応必須
    public unsafe System.Drawing.Graphics CreateGraphics()
    {
        // Each call makes a new Graphics on the memory bitmap that the caller must dispose.
        System.Drawing.Graphics pRetVal = System.Drawing.Graphics.FromImage(GetMemBitmap());
        return pRetVal;
    }
    public unsafe System.Drawing.Image CreateImage()
    {
        // The clone is an independent bitmap; the memory bitmap stays owned here.
        System.Drawing.Image pRetVal = (System.Drawing.Image)GetMemBitmap().Clone();
        return pRetVal;
    }

    //イメージ リストと DCを破棄
    protected virtual void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            // The contents are destroyed before the DC.
            DestroyContents();
            DestroyDC();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
