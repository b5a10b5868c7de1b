using System;
using System.Drawing;
using System.Runtime.InteropServices;

/****************************************
 * CAfxMemDC: the memory device context held as a System.Drawing bitmap.
 * m_hMemBitmap is a handle of the Bitmap and m_hMemDC one of the Graphics drawing on it, so the
 * class's null checks keep their meaning; CreateGraphics/CreateImage/BitBlt draw through them.
 * ***/
public partial class CAfxMemDC
{
    //指定サイズの デバイスコンテキスト(と内部Bitmap)を作成  成功:1 失敗:0
    public unsafe int CreateDCW(Size sizeClient)
    {
        int nRetVal;
        if (sizeClient.Width <= 0 || sizeClient.Height <= 0)
        {
            nRetVal = 0;
        }
        else if (m_hMemDC != null)
        {
            // Already created: DestroyDC must be called first, as the callers do when the size
            // changes.
            nRetVal = 0;
        }
        else
        {
            Bitmap bmpMem = new Bitmap(sizeClient.Width, sizeClient.Height);
            Graphics grpMem = Graphics.FromImage(bmpMem);
            m_hMemBitmap = (HBITMAP__*)GCHandle.ToIntPtr(GCHandle.Alloc(bmpMem)).ToPointer();
            m_hMemDC = (HDC__*)GCHandle.ToIntPtr(GCHandle.Alloc(grpMem)).ToPointer();
            m_sizeMemDC = sizeClient;
            nRetVal = ClearDC();
        }
        return nRetVal;
    }

    //背景Brushで デバイスコンテキスト全体を塗りつぶす  成功:1 失敗:0
    public unsafe int ClearDC()
    {
        int nRetVal;
        if (DcIsCreated() == 0)
        {
            nRetVal = 0;
        }
        else
        {
            Graphics grpMem = (Graphics)GCHandle.FromIntPtr((IntPtr)m_hMemDC).Target;
            // m_nBackColorBrush is a stock brush number: 0 white, 1 light gray, 2 gray,
            // 3 dark gray, 4 black; 5 (null brush) leaves the contents as they are.
            switch (m_nBackColorBrush)
            {
                case 0: grpMem.Clear(Color.White); break;
                case 1: grpMem.Clear(Color.FromArgb(192, 192, 192)); break;
                case 2: grpMem.Clear(Color.FromArgb(128, 128, 128)); break;
                case 3: grpMem.Clear(Color.FromArgb(64, 64, 64)); break;
                case 5: break;
                default: grpMem.Clear(Color.Black); break;
            }
            nRetVal = 1;
        }
        return nRetVal;
    }

    //内部Bitmap（未作成なら null）
    private unsafe Bitmap GetMemBitmap()
    {
        if (m_hMemBitmap == null)
        {
            return null;
        }
        return (Bitmap)GCHandle.FromIntPtr((IntPtr)m_hMemBitmap).Target;
    }

    //ハンドルが指す Graphics / Bitmap を破棄してハンドルを解放
    private static unsafe void ReleaseHandle(void* pHandle)
    {
        GCHandle handle = GCHandle.FromIntPtr((IntPtr)pHandle);
        IDisposable target = handle.Target as IDisposable;
        handle.Free();
        if (target != null)
        {
            target.Dispose();
        }
    }
}
