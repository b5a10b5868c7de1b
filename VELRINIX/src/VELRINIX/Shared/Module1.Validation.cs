using System;
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>Input checks, grid row arithmetic, text helpers and the clipboard helpers.</summary>
    public static partial class Module1
    {
        /// <summary>Longest mail address the screens accept.</summary>
        private const int MAIL_ADDRESS_MAX_LENGTH = 256;

        /// <summary>Digits of a My Number (individual number), check digit included.</summary>
        private const int MY_NUMBER_LENGTH = 12;

        /// <summary>Numeric message id of a network failure (the server name could not be resolved).</summary>
        private const int MESSAGE_ID_NETWORK_ERROR = 1077;

        private static readonly Regex s_regexMailAddress = new Regex(
            @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~.-]+@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)+$");

        #region validation

        /// <summary>
        /// True when strMailAddress has the form local@domain.tld with the characters a mail address
        /// allows; an empty address passes only when bAllowEmpty.
        /// </summary>
        public static bool IsMailAddress(string strMailAddress, bool bAllowEmpty)
        {
            if (string.IsNullOrEmpty(strMailAddress)) return bAllowEmpty;
            return strMailAddress.Length <= MAIL_ADDRESS_MAX_LENGTH && s_regexMailAddress.IsMatch(strMailAddress);
        }

        public static bool IsValidMailAddress(string strMailAddress, bool bAllowEmpty) { return IsMailAddress(strMailAddress, bAllowEmpty); }
        public static bool StringCheck(string strMailAddress, bool bAllowEmpty) { return IsMailAddress(strMailAddress, bAllowEmpty); }

        /// <summary>
        /// The check digit of a 12-digit My Number: with P(n) the n-th digit counted leftwards from
        /// the one before the check digit and Q(n) = n + 1 for n up to 6, n - 5 above, the remainder
        /// r of the sum of P(n) * Q(n) by 11 gives 0 when r is 0 or 1, else 11 - r.
        /// </summary>
        public static bool ValidMyNumberCheckDigit(string strMyNumber)
        {
            if (strMyNumber == null || strMyNumber.Length != MY_NUMBER_LENGTH) return false;
            int nSum = 0;
            for (int n = 1; n < MY_NUMBER_LENGTH; n++)
            {
                char c = strMyNumber[MY_NUMBER_LENGTH - 1 - n];
                if (c < '0' || c > '9') return false;
                nSum += (c - '0') * (n <= 6 ? n + 1 : n - 5);
            }
            int nRemainder = nSum % 11;
            int nCheckDigit = nRemainder <= 1 ? 0 : 11 - nRemainder;
            return strMyNumber[MY_NUMBER_LENGTH - 1] == (char)('0' + nCheckDigit);
        }

        /// <summary>True for 12 digits whose last digit is the check digit of the first 11.</summary>
        public static bool IsValidMyNumber(string strMyNumber)
        {
            return strMyNumber != null && Regex.IsMatch(strMyNumber, "^[0-9]{12}$") && ValidMyNumberCheckDigit(strMyNumber);
        }

        /// <summary>True when the year, month and day boxes together name a date of the calendar.</summary>
        public static bool CheckDate(ComboBox cmbYear, ComboBox cmbMonth, ComboBox cmbDay)
        {
            int nYear, nMonth, nDay;
            if (!int.TryParse(cmbYear.Text, out nYear) || !int.TryParse(cmbMonth.Text, out nMonth) || !int.TryParse(cmbDay.Text, out nDay))
            {
                return false;
            }
            return nYear >= 1 && nYear <= 9999 && nMonth >= 1 && nMonth <= 12 && nDay >= 1 && nDay <= DateTime.DaysInMonth(nYear, nMonth);
        }

        /// <summary>True for a result code that a failed network connection gives: 1077 (a name that did not resolve) or 9003 (a failed request).</summary>
        public static bool myIsNetWorkrrorN(int iResultCode)
        {
            return iResultCode == MESSAGE_ID_NETWORK_ERROR || iResultCode == 9003;
        }

        #endregion

        #region grid rows

        /// <summary>
        /// Rows of the grid stand RowHeight - 1 pixels apart (neighbours share a border line). The
        /// number of row controls a grid of nHeight pixels shows: the whole rows plus one that is cut.
        /// </summary>
        public static int ahil(int nRowHeight, int nHeight)
        {
            if (nRowHeight <= 1 || nHeight <= 0) return 0;
            return nHeight / (nRowHeight - 1) + 1;
        }

        /// <summary>Rows scrolled past between the top nStart and the current top nPos of the rows panel.</summary>
        public static int ahim(int nRowHeight, int nStart, int nPos)
        {
            if (nRowHeight <= 1 || nPos >= nStart) return 0;
            return (nStart - nPos) / (nRowHeight - 1);
        }

        /// <summary>The last scroll position: how far the rows panel can move up inside its container.</summary>
        public static int ahin(int nRowsHeight, int nContainerHeight)
        {
            return Math.Max(0, nRowsHeight - nContainerHeight);
        }

        #endregion

        #region text

        /// <summary>Escapes &amp; &lt; &gt; " ' for an XML element text.</summary>
        public static string ahej(string strText)
        {
            if (strText == null) return null;
            return strText.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        private static string GetWNetErrorText(string strFunction, uint dwError)
        {
            string strText;
            switch (dwError)
            {
                case 0: strText = "正常に終了しました。"; break;
                case 5: strText = "アクセスが拒否されました。"; break;
                case 53: strText = "ネットワークパスが見つかりません。"; break;
                case 67: strText = "ネットワーク名が見つかりません。"; break;
                case 85: strText = "ローカルデバイス名は既に使用されています。"; break;
                case 86: strText = "指定されたネットワークパスワードが間違っています。"; break;
                case 234: strText = "バッファが小さすぎます。"; break;
                case 1200: strText = "指定されたデバイス名は無効です。"; break;
                case 1203: strText = "ネットワークのプロバイダがパスを受け付けません。"; break;
                case 1219: strText = "同じユーザーで複数の接続はできません。"; break;
                case 1222: strText = "ネットワークが存在しないか、開始されていません。"; break;
                case 1326: strText = "ユーザー名またはパスワードが正しくありません。"; break;
                case 2250: strText = "このネットワーク接続は存在しません。"; break;
                case 2401: strText = "この接続には開いているファイルがあります。"; break;
                default: strText = "エラーが発生しました。"; break;
            }
            return string.Format("{0}: {1} ({2})", strFunction, strText, dwError);
        }

        public static string GetWNetAddConnection2ErrorText(uint dwError) { return GetWNetErrorText("WNetAddConnection2", dwError); }
        public static string GetWNetUseConnectionErrorText(uint dwError) { return GetWNetErrorText("WNetUseConnection", dwError); }
        public static string GetWNetCancelConnection2ErrorText(uint dwError) { return GetWNetErrorText("WNetCancelConnection2", dwError); }
        public static string GetWNetGetUniversalNameErrorText(uint dwError) { return GetWNetErrorText("WNetGetUniversalName", dwError); }
        public static string GetWNetGetResourceInformationErrorText(uint dwError) { return GetWNetErrorText("WNetGetResourceInformation", dwError); }

        #endregion

        #region clipboard

        /// <summary>1 when the clipboard holds a file drop list, else 0.</summary>
        public static int isClipboardFileDropList()
        {
            return Clipboard.ContainsFileDropList() ? 1 : 0;
        }

        /// <summary>Reads the file drop list of the clipboard; 1 on success, 0 when there is none.</summary>
        public static int getClipboardFileDropList(ref StringCollection oPaths)
        {
            if (!Clipboard.ContainsFileDropList()) return 0;
            // Mono lists another program's files on the clipboard but hands no list over.
            StringCollection oList = Clipboard.GetFileDropList();
            if (oList == null) return 0;
            oPaths = oList;
            return 1;
        }

        /// <summary>
        /// Reads the "Preferred DropEffect" the copying program put beside the file list (Move for a
        /// cut, Copy otherwise); 1 on success, 0 when it cannot be read.
        /// </summary>
        public static int getClipboardDropEffect(ref DragDropEffects ddeEffect)
        {
            IDataObject data = Clipboard.GetDataObject();
            if (data == null) return 0;
            object oEffect = data.GetData("Preferred DropEffect");
            MemoryStream stream = oEffect as MemoryStream;
            if (stream == null || stream.Length < 4)
            {
                ddeEffect = DragDropEffects.Copy;
                return data.GetDataPresent(DataFormats.FileDrop) ? 1 : 0;
            }
            byte[] abyEffect = new byte[4];
            stream.Position = 0;
            stream.Read(abyEffect, 0, 4);
            ddeEffect = (DragDropEffects)BitConverter.ToInt32(abyEffect, 0);
            return 1;
        }

        #endregion
    }
}

namespace Bratadex
{
    /// <summary>Row arithmetic of the scrolling grids (same rules as Module1.ahim).</summary>
    public static class CommonCs
    {
        public static int CalcRowIndex(int nRowHeight, int nStart, int nPos) { return global::VELRINIX.Module1.ahim(nRowHeight, nStart, nPos); }

        /// <summary>Height of nRows rows of nRowHeight pixels that share their border lines.</summary>
        public static int RoundUpDivision(this int nRows, int nRowHeight)
        {
            if (nRows <= 0 || nRowHeight <= 1) return 0;
            return nRows * (nRowHeight - 1) + 1;
        }
    }
}

namespace Bratadex.Api
{
    /// <summary>Win32 WNet function whose failure a WNetException describes.</summary>
    public enum Win32ApiWNet
    {
        WNETADDCONNECTION2,
        WNETUSECONNECTION,
        WNETCANCELCONNECTION2,
        WNETGETUNIVERSALNAME,
        WNETGETRESOURCEINFORMATION,
    }
}
