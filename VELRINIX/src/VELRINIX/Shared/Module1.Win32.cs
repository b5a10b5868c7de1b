using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// Managed replacements of the Win32 and C runtime calls of the native layer, so they run under
    /// Mono as well: mutex handles are GCHandles of System.Threading.Mutex, code page conversion
    /// goes through Encoding.Default (the system's ANSI code page), and the GDI calls keep their
    /// device contexts and bitmaps in System.Drawing (see GdiHandles).
    /// </summary>
    public static unsafe partial class Module1
    {
        private const int SM_CXVSCROLL = 2;
        private const int SM_CYHSCROLL = 3;

        public static void Sleep(int nMilliseconds) { Thread.Sleep(nMilliseconds); }

        /// <summary>The scroll bar sizes the screens ask for; 0 for any other metric.</summary>
        public static int GetSystemMetrics(int nIndex)
        {
            switch (nIndex)
            {
                case SM_CXVSCROLL: return SystemInformation.VerticalScrollBarWidth;
                case SM_CYHSCROLL: return SystemInformation.HorizontalScrollBarHeight;
                default: return 0;
            }
        }

        #region C runtime

        public static void free(void* p) { NativeMemory.Free(p); }

        /// <summary>time(NULL): seconds since 1970-01-01 UTC.</summary>
        public static long adlx(int iUnused) { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
        public static long aess(long* pTime)
        {
            long t = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            if (pTime != null) *pTime = t;
            return t;
        }

        /// <summary>difftime(t1, t0): seconds from t0 to t1.</summary>
        public static double adlw(long t1, long t0) { return t1 - t0; }
        public static double aesr(long t1, long t0) { return adlw(t1, t0); }

        #endregion

        #region code page conversion

        private static int StrLen(sbyte* p) { int n = 0; while (p[n] != 0) n++; return n; }
        private static int StrLen(char* p) { int n = 0; while (p[n] != 0) n++; return n; }

        /// <summary>
        /// Converts cbSource bytes of the ANSI code page (-1: up to and with the NUL) to UTF-16.
        /// Returns the characters written, or the characters needed when cchDest is 0; 0 when the
        /// buffer is too small.
        /// </summary>
        public static int MultiByteToWideChar(uint uCodePage, uint uFlags, sbyte* pSource, int cbSource, char* pDest, int cchDest)
        {
            if (pSource == null) return 0;
            bool bNul = cbSource < 0;
            int cb = bNul ? StrLen(pSource) : cbSource;
            string s = new string(pSource, 0, cb, Encoding.Default);
            int cch = s.Length + (bNul ? 1 : 0);
            if (pDest == null || cchDest == 0) return cch;
            if (cchDest < cch) return 0;
            for (int i = 0; i < s.Length; i++) pDest[i] = s[i];
            if (bNul) pDest[s.Length] = '\0';
            return cch;
        }

        /// <summary>The reverse of MultiByteToWideChar, with the same counting rules.</summary>
        public static int WideCharToMultiByte(int iCodePage, int iFlags, char* pSource, int cchSource, sbyte* pDest, int cbDest, sbyte* pDefaultChar, int* pUsedDefaultChar)
        {
            if (pSource == null) return 0;
            bool bNul = cchSource < 0;
            int cch = bNul ? StrLen(pSource) : cchSource;
            byte[] aby = Encoding.Default.GetBytes(new string(pSource, 0, cch));
            int cb = aby.Length + (bNul ? 1 : 0);
            if (pDest == null || cbDest == 0) return cb;
            if (cbDest < cb) return 0;
            for (int i = 0; i < aby.Length; i++) pDest[i] = (sbyte)aby[i];
            if (bNul) pDest[aby.Length] = 0;
            return cb;
        }

        #endregion

        #region windows and mutexes

        /// <summary>Activates the program's window with this handle; 1 when it was found.</summary>
        public static int SetForegroundWindow(HWND__* hWnd)
        {
            Form form = Control.FromHandle((IntPtr)hWnd) as Form;
            if (form == null) return 0;
            form.Activate();
            return 1;
        }

        private static Mutex MutexOf(IntPtr h)
        {
            return h == IntPtr.Zero ? null : GCHandle.FromIntPtr(h).Target as Mutex;
        }

        /// <summary>Waits for the mutex of the handle: 0 when it is held (or there is none to hold), -1 when it was abandoned.</summary>
        public static int ajhe(void* hMutex)
        {
            Mutex mutex = MutexOf((IntPtr)hMutex);
            if (mutex == null) return 0;
            try
            {
                mutex.WaitOne();
                return 0;
            }
            catch (AbandonedMutexException)
            {
                return -1;
            }
        }

        public static int lockBackupFileList(void* hMutex) { return ajhe(hMutex); }

        public static int ReleaseMutex(IntPtr hMutex)
        {
            Mutex mutex = MutexOf(hMutex);
            if (mutex == null) return 0;
            try
            {
                mutex.ReleaseMutex();
                return 1;
            }
            catch (ApplicationException)
            {
                // Not held by this thread: the Win32 call fails the same way.
                return 0;
            }
        }

        public static int ReleaseMutex(void* hMutex) { return ReleaseMutex((IntPtr)hMutex); }

        public static int CloseHandle(IntPtr h)
        {
            if (h == IntPtr.Zero) return 0;
            GCHandle handle = GCHandle.FromIntPtr(h);
            IDisposable target = handle.Target as IDisposable;
            handle.Free();
            if (target != null) target.Dispose();
            return 1;
        }

        public static int CloseHandle(void* h) { return CloseHandle((IntPtr)h); }

        #endregion

        #region GDI

        public static HDC__* GetDC(int hWnd) { return GdiHandles.NewDC(null); }
        public static HDC__* CreateCompatibleDC(HDC__* hDC) { return GdiHandles.NewDC(null); }
        public static void DeleteDC(HDC__* hDC) { GdiHandles.DeleteDC(hDC); }
        public static int ReleaseDC(int hWnd, HDC__* hDC) { GdiHandles.DeleteDC(hDC); return 1; }

        /// <summary>Selects a bitmap (an HBITMAP value) into the DC and returns the one selected before.</summary>
        public static HBITMAP__* SelectObject(HDC__* hDC, int hBitmap) { return GdiHandles.Select(hDC, (HBITMAP__*)hBitmap); }
        public static HBITMAP__* SelectObject(HDC__* hDC, HBITMAP__* hBitmap) { return GdiHandles.Select(hDC, hBitmap); }

        /// <summary>Frees an HBITMAP of Bitmap.GetHbitmap, which under Mono is a GDI+ image: gdi32 has no DeleteObject there.</summary>
        public static int DeleteObject(IntPtr hBitmap) { return GdipDisposeImage(hBitmap) == 0 ? 1 : 0; }

        [DllImport("gdiplus.dll")]
        private static extern int GdipDisposeImage(IntPtr image);

        public static int StretchBlt(HDC__* hDest, int x, int y, int cx, int cy, HDC__* hSource, int xSrc, int ySrc, int cxSrc, int cySrc, uint dwRop)
        {
            return GdiHandles.Blt(hDest, new Rectangle(x, y, cx, cy), hSource, new Rectangle(xSrc, ySrc, cxSrc, cySrc));
        }

        #endregion
    }

    /// <summary>Win32 calls of the global-namespace and VELRINIX screens named through NativeMethods.</summary>
    internal static unsafe partial class NativeMethods
    {
        public const int SM_CXVSCROLL = 2;

        public static int GetSystemMetrics(int nIndex) { return Module1.GetSystemMetrics(nIndex); }
        public static void* malloc(int cb) { return (void*)Marshal.AllocHGlobal(cb); }
        public static void free(void* p) { NativeMemory.Free(p); }
    }

    partial class VELRINIXCommon
    {
        public static unsafe void free(void* p) { NativeMemory.Free(p); }
        public static unsafe void Free(bool* p) { NativeMemory.Free(p); }
        public static unsafe void Free(char* p) { NativeMemory.Free(p); }

        private static readonly unsafe int* s_pErrno = NewErrno();

        private static unsafe int* NewErrno()
        {
            int* p = (int*)Marshal.AllocHGlobal(sizeof(int));
            *p = 0;
            return p;
        }

        /// <summary>The C runtime's errno: the managed code sets none, so it reads 0.</summary>
        public static unsafe int* _errno() { return s_pErrno; }

        public static unsafe int getStrLen(char* p) { int n = 0; while (p[n] != 0) n++; return n; }
    }

    /// <summary>
    /// Device contexts of the GDI calls of CAfxImage, kept as System.Drawing objects. A DC of GetDC
    /// or CreateCompatibleDC is a handle of this table that remembers its selected bitmap (an
    /// HBITMAP of Bitmap.GetHbitmap, read back with Image.FromHbitmap). The destination is a real
    /// device context (Graphics.GetHdc) and is drawn through Graphics.FromHdc.
    /// </summary>
    internal static unsafe class GdiHandles
    {
        private class DeviceContext
        {
            public HBITMAP__* hSelected;
        }

        private static readonly Dictionary<IntPtr, DeviceContext> s_dicDC = new Dictionary<IntPtr, DeviceContext>();

        public static HDC__* NewDC(HBITMAP__* hBitmap)
        {
            DeviceContext dc = new DeviceContext();
            dc.hSelected = hBitmap;
            IntPtr h = GCHandle.ToIntPtr(GCHandle.Alloc(dc));
            lock (s_dicDC) s_dicDC[h] = dc;
            return (HDC__*)h;
        }

        private static DeviceContext Find(HDC__* hDC)
        {
            DeviceContext dc;
            lock (s_dicDC) return s_dicDC.TryGetValue((IntPtr)hDC, out dc) ? dc : null;
        }

        public static void DeleteDC(HDC__* hDC)
        {
            DeviceContext dc = Find(hDC);
            if (dc == null) return;
            lock (s_dicDC) s_dicDC.Remove((IntPtr)hDC);
            GCHandle.FromIntPtr((IntPtr)hDC).Free();
        }

        /// <summary>Selects a bitmap into a table DC and returns the one selected before.</summary>
        public static HBITMAP__* Select(HDC__* hDC, HBITMAP__* hBitmap)
        {
            DeviceContext dc = Find(hDC);
            if (dc == null) return null;
            HBITMAP__* hOld = dc.hSelected;
            dc.hSelected = hBitmap;
            return hOld;
        }

        /// <summary>Draws the bitmap of hSource, scaled from rctSource to rctDest; 1 on success.</summary>
        public static int Blt(HDC__* hDest, Rectangle rctDest, HDC__* hSource, Rectangle rctSource)
        {
            DeviceContext dcSource = Find(hSource);
            if (dcSource == null || dcSource.hSelected == null) return 0;
            try
            {
                using (Image image = Image.FromHbitmap((IntPtr)dcSource.hSelected))
                using (Graphics g = Graphics.FromHdc((IntPtr)hDest))
                {
                    g.DrawImage(image, rctDest, rctSource, GraphicsUnit.Pixel);
                }
                return 1;
            }
            catch (ArgumentException)
            {
                return 0;
            }
            catch (ExternalException)
            {
                return 0;
            }
        }
    }
}
