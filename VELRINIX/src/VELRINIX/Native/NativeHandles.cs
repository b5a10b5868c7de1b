// Opaque Win32 handle types of the native layer (HDC, HBITMAP, HWND). Only pointers to them are used:
// a handle value is carried as the pointer itself, e.g. (HDC__*)hdc.ToPointer() and (IntPtr)p.

/// <summary>Opaque device-context handle.</summary>
public struct HDC__
{
    public int unused;
}

/// <summary>Opaque bitmap handle.</summary>
public struct HBITMAP__
{
    public int unused;
}

/// <summary>Opaque window handle.</summary>
public struct HWND__
{
    public int unused;
}
