using System;
using System.Runtime.InteropServices;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace VELRINIX
{
    /// <summary>
    /// Unmanaged allocation and the fixed UTF-16 buffers of the native data structs. Every struct of
    /// the data layer is flat (fixed char buffers, no managed references), so a block can be copied
    /// byte for byte and crosses threads as a pointer.
    /// </summary>
    internal static unsafe class NativeMemory
    {
        public const int ID = 64;
        public const int NAME = 260;
        public const int PATH = 1024;
        public const int DATE = 32;

        /// <summary>Allocates nSize bytes (at least one).</summary>
        public static void* Alloc(int nSize)
        {
            return (void*)Marshal.AllocHGlobal(Math.Max(nSize, 1));
        }

        /// <summary>Allocates one zeroed T.</summary>
        public static T* New<T>() where T : unmanaged
        {
            T* p = (T*)Alloc(sizeof(T));
            Zero(p, sizeof(T));
            return p;
        }

        /// <summary>Allocates a flat copy of *src (lists and parents are copied by their owners).</summary>
        public static T* Clone<T>(T* src) where T : unmanaged
        {
            if (src == null) return null;
            T* p = (T*)Alloc(sizeof(T));
            *p = *src;
            return p;
        }

        public static void Free(void* p)
        {
            if (p == null) return;
            Marshal.FreeHGlobal((IntPtr)p);
        }

        public static void Zero(void* p, int size)
        {
            byte* b = (byte*)p;
            for (int i = 0; i < size; i++) b[i] = 0;
        }

        /// <summary>Copies s into a fixed buffer of cap chars, truncated, always NUL-terminated.</summary>
        public static void Set(char* dst, int cap, string s)
        {
            int n = 0;
            if (s != null)
            {
                for (; n < s.Length && n < cap - 1; n++) dst[n] = s[n];
            }
            dst[n] = '\0';
        }

        public static void Set(char* dst, int cap, char* src)
        {
            Set(dst, cap, src == null ? null : new string(src));
        }

        /// <summary>The buffer, or null when it holds an empty string (for callers that test for null).</summary>
        public static char* OrNull(char* buf)
        {
            return (buf == null || *buf == '\0') ? null : buf;
        }

        /// <summary>The text of the buffer, or null when it is empty.</summary>
        public static string OrNullString(char* buf)
        {
            return (buf == null || *buf == '\0') ? null : new string(buf);
        }

        /// <summary>First char of a code string ("d" -> 'd'), '\0' when empty.</summary>
        public static char Code(string s)
        {
            return string.IsNullOrEmpty(s) ? '\0' : s[0];
        }

        public static int ToInt(string s)
        {
            int n;
            return int.TryParse(s, out n) ? n : 0;
        }

        public static long ToLong(string s)
        {
            decimal d;
            return decimal.TryParse(s, out d) ? (long)d : 0L;
        }
    }

    /// <summary>
    /// A growable array of item pointers; the list struct that embeds it owns the items.
    /// </summary>
    public unsafe struct NativePtrArray
    {
        public void** m_ppItems;
        public int m_nCount;
        public int m_nCapacity;

        public void Add(void* pItem)
        {
            if (m_nCount == m_nCapacity)
            {
                int nNew = m_nCapacity == 0 ? 16 : m_nCapacity * 2;
                void** pp = (void**)Marshal.AllocHGlobal(nNew * sizeof(void*));
                for (int i = 0; i < m_nCount; i++) pp[i] = m_ppItems[i];
                if (m_ppItems != null) Marshal.FreeHGlobal((IntPtr)m_ppItems);
                m_ppItems = pp;
                m_nCapacity = nNew;
            }
            m_ppItems[m_nCount++] = pItem;
        }

        public void* Get(int i)
        {
            return (i < 0 || i >= m_nCount) ? null : m_ppItems[i];
        }

        /// <summary>Frees the item array (not the items; the owner frees those first).</summary>
        public void Release()
        {
            if (m_ppItems != null) Marshal.FreeHGlobal((IntPtr)m_ppItems);
            m_ppItems = null;
            m_nCount = 0;
            m_nCapacity = 0;
        }
    }
}
