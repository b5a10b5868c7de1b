/*
 * Percent-encodes strings for use in URLs. Every string overload ends in PercentEncodeString, with
 * UTF-8 as the default encoding, so EscapeDataString and EscapeUriString give identical results.
 * The pointer overload reads a null-terminated UTF-16 string and copies the result into the
 * caller's buffer of nEscapedSize. It returns false when that copy fails.
 */
using System;
using System.Text;
using System.Web;

internal class CBratadexUrlEncode
{
	public CBratadexUrlEncode()
	{
	}

	public static unsafe Boolean EscapeDataString(char* lpszSource, sbyte* lpszEscaped, UInt32 nEscapedSize)
	{
		string strToEscape = null;
		string strEscaped = null;

		// Reads characters up to the first null character.
		strToEscape = new String(lpszSource);

		strEscaped = CBratadexUrlEncode.EscapeDataString(strToEscape);
		if (NativeFunctions.CopyStringToBuffer(strEscaped, lpszEscaped, nEscapedSize) == false)
		{
			return false;
		}

		return true;
	}

	public static string EscapeDataString(string strToEscape)
	{
		string strEscaped = CBratadexUrlEncode.EscapeDataString(strToEscape, Encoding.UTF8);
		return strEscaped;
	}

	public static string EscapeDataString(string strToEscape, Encoding enc)
	{
		string strEscaped = CBratadexUrlEncode.PercentEncodeString(strToEscape, enc);
		return strEscaped;
	}

	public static string EscapeUriString(string strToEscape)
	{
		string strEscaped = CBratadexUrlEncode.EscapeUriString(strToEscape, Encoding.UTF8);
		return strEscaped;
	}

	public static string EscapeUriString(string strToEscape, Encoding enc)
	{
		string strEscaped = CBratadexUrlEncode.PercentEncodeString(strToEscape, enc);
		return strEscaped;
	}

	/// <summary>
	/// Null stays null and empty stays empty. A space is written as "%20", not the "+" that
	/// HttpUtility.UrlEncode gives, which matters where the target expects the RFC form.
	/// </summary>
	public static string PercentEncodeString(string strToEscape, Encoding enc)
	{
		if (strToEscape == null)
		{
			return null;
		}

		if (strToEscape.Length == 0)
		{
			return String.Empty;
		}

		// UrlEncode already turns a literal "+" into "%2b", so Replace only changes the spaces.
		// For example, "a b+c" becomes "a+b%2bc" and then "a%20b%2bc".
		return HttpUtility.UrlEncode(strToEscape, enc).Replace("+", "%20");
	}
}
