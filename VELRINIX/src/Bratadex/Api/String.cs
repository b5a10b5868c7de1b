/*
 * Converts multibyte strings in the active code page (CP_ACP) to UTF-16 through
 * Module1.MultiByteToWideChar. A caller first asks RequiredSizeOnCharToTChar for a byte count,
 * allocates that buffer and then passes it to CharToTChar, whose size argument counts chars, not
 * bytes.
 */
using System.Runtime.InteropServices;

namespace Bratadex.Api
{
    /// <summary>文字列変換ユーティリティ</summary>
    public class String
    {
        #region メソッド

        /// <summary>マルチバイト文字列をワイド文字列に変換する際に必要なバッファサイズ（バイト数）を取得する。</summary>
        /// <param name="lpszSource">変換元文字列</param>
        /// <param name="pRequiredSize">必要なサイズの格納先</param>
        /// <returns>True=成功、False=失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool RequiredSizeOnCharToTChar(sbyte* lpszSource, uint* pRequiredSize)
        {
            int iCharCount = 0;
            uint dwCharSize = 0;

            if (null == lpszSource)
            {
                return false;
            }

            // 変換後の文字数を取得する（CP_ACP）
            iCharCount = Module1.MultiByteToWideChar(0u, 0u, lpszSource, -1, null, 0);
            // A zero count is treated as failure, so pRequiredSize is written only on the true
            // path.
            if (0 == iCharCount)
            {
                return false;
            }

            // The size is in bytes, two per UTF-16 char, with room for one char more than the
            // count: a count of 4 gives 4 * 2 + 2 = 10.
            dwCharSize = 2u;
            *(int*)pRequiredSize = iCharCount * (int)dwCharSize + (int)dwCharSize;

            return true;
        }

        /// <summary>マルチバイト文字列をワイド文字列に変換する。</summary>
        /// <param name="lpszSource">変換元文字列</param>
        /// <param name="lpszDestination">変換先バッファ</param>
        /// <param name="nDestSize">変換先バッファの文字数</param>
        /// <returns>True=成功、False=失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool CharToTChar(sbyte* lpszSource, char* lpszDestination, uint nDestSize)
        {
            int iResult = 0;

            if (null == lpszSource)
            {
                return false;
            }

            if (null == lpszDestination)
            {
                return false;
            }

            // 変換する（CP_ACP）
            iResult = Module1.MultiByteToWideChar(0u, 0u, lpszSource, -1, lpszDestination, (int)nDestSize);
            // nDestSize goes on as a capacity in chars, so a byte count from
            // RequiredSizeOnCharToTChar is halved before it is passed here. Any zero result
            // returns false.
            if (0 == iResult)
            {
                return false;
            }

            return true;
        }

        /// <summary>文字を文字列に変換する。</summary>
        /// <param name="cSource">変換元文字</param>
        /// <returns>変換後の文字列、NUL文字の場合は空文字列</returns>
        public static string TCharToStr([MarshalAs(UnmanagedType.U2)] char cSource)
        {
            // A NUL char yields an empty string rather than a one-char string that holds U+0000.
            if (0 == cSource)
            {
                return "";
            }

            char cWork = cSource;
            return cWork.ToString();
        }

        #endregion
    }
}
