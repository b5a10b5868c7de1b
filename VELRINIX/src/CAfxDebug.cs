/*
 * Defining DEBUG keeps this file's Debug.WriteLine calls compiled in every build; PrintTag builds
 * one record for a call site, prints it and appends it to a shared log created on first use.
 */
#define DEBUG
using System.Diagnostics;
using System.Runtime.InteropServices;

internal class CAfxDebug
{
	// デバッグログ
	public static CAfxDebugLog m_Log;

	public static bool PrintTag(string strInstance, string strFunction, string strSource, int nSourceLine)
	{
		CAfxDebugData objData = new CAfxDebugData();
		if (!objData.Set(strInstance, strFunction, strSource, nSourceLine))
		{
			return false;
		}

		string strLine = objData.ComposePrintLine();
		Debug.WriteLine(strLine);

		if (m_Log == null)
		{
			m_Log = new CAfxDebugLog();
		}

		if (!m_Log.Add(objData))
		{
			return false;
		}

		return true;
	}
}

internal static class NativeMethods
{
	public static uint GetCurrentThreadId() { return (uint)System.Threading.Thread.CurrentThread.ManagedThreadId; }
}
