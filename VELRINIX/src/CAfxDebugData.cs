/*
 * Holds one trace record: when it was made, the calling thread's IDs, the instance, function and
 * source location, plus a list of extra text lines. Set stamps the time and thread IDs itself and
 * rejects incomplete input; CAfxDebug.PrintTag builds records this way and hands them to
 * CAfxDebugLog. Clear resets every field and drops the information list, so after Clear or Dispose
 * the list-based methods return false.
 */
using System;
using System.Collections.Generic;
using System.Threading;

[Serializable]
internal partial class CAfxDebugData : IDisposable
{
	// 発生日時
	private ValueType m_dtOccured;
	// マネージスレッドID
	private int m_nManagedThreadId;
	// スレッドID
	private uint m_dwThreadId;
	// インスタンス名
	private string m_strInstance;
	// 関数名
	private string m_strFunction;
	// ソースファイル名
	private string m_strSource;
	// ソース行番号
	private int m_nSourceLine;
	// 付加情報リスト
	private List<string> m_lstInformation;

	/// <summary>
	/// Unlike the parameterless constructor, this one leaves the information list null, so
	/// AddInformation and SetInfoList return false on the record; Set's result is not checked here.
	/// </summary>
	public CAfxDebugData(string strInstance, string strFunction, string strSource, int nSourceLine)
	{
		Set(strInstance, strFunction, strSource, nSourceLine);
	}

	public CAfxDebugData()
	{
		Clear();
		m_lstInformation = new List<string>();
	}

	private void ReleaseResources()
	{
		Clear();
	}

	public ValueType GetOccuredTime()
	{
		return m_dtOccured;
	}

	public void SetOccuredTime(ValueType dtOccured)
	{
		m_dtOccured = dtOccured;
	}

	public int GetManagedThreadId()
	{
		return m_nManagedThreadId;
	}

	public void SetManagedThreadId(int nManagedThreadId)
	{
		m_nManagedThreadId = nManagedThreadId;
	}

	public uint GetThreadId()
	{
		return m_dwThreadId;
	}

	public void SetThreadId(uint dwThreadId)
	{
		m_dwThreadId = dwThreadId;
	}

	public string GetInstance()
	{
		return m_strInstance;
	}

	public void SetInstance(string strInstance)
	{
		m_strInstance = strInstance;
	}

	public string GetFunction()
	{
		return m_strFunction;
	}

	public void SetFunction(string strFunction)
	{
		m_strFunction = strFunction;
	}

	public string GetSource()
	{
		return m_strSource;
	}

	public void SetSource(string strSource)
	{
		m_strSource = strSource;
	}

	public int GetSourceLine()
	{
		return m_nSourceLine;
	}

	public void SetSourceLine(int nSourceLine)
	{
		m_nSourceLine = nSourceLine;
	}

	public List<string> GetInfoList()
	{
		return m_lstInformation;
	}

	/// <summary>
	/// Replaces the contents of the existing list with the non-null entries of lstInfo, e.g. ["a",
	/// null, "b"] leaves ["a", "b"]; if either list is null it returns false and changes nothing.
	/// </summary>
	public bool SetInfoList(List<string> lstInfo)
	{
		if (m_lstInformation == null)
		{
			return false;
		}

		if (lstInfo == null)
		{
			return false;
		}

		int nCount = lstInfo.Count;
		m_lstInformation.Clear();
		for (int i = 0; i < nCount; i++)
		{
			string strInfo = lstInfo[i];
			// null は追加しない
			if (strInfo == null)
			{
				continue;
			}
			m_lstInformation.Add(strInfo);
		}

		return true;
	}

	public void Clear()
	{
		m_dtOccured = null;
		m_nManagedThreadId = 0;
		m_dwThreadId = 0u;
		m_strInstance = null;
		m_strFunction = null;
		m_strSource = null;
		m_nSourceLine = 0;
		// With the list set to null, AddInformation and SetInfoList fail from now on; only the
		// parameterless constructor ever assigns a new list.
		if (m_lstInformation != null)
		{
			m_lstInformation.Clear();
			m_lstInformation = null;
		}
	}

	/// <summary>
	/// All checks run before any field is written, so a rejected call leaves the record unchanged;
	/// strInstance may be null, but function and source must be set and the line number must be at
	/// least 1.
	/// </summary>
	public bool Set(string strInstance, string strFunction, string strSource, int nSourceLine)
	{
		if (strFunction == null)
		{
			return false;
		}

		if (strSource == null)
		{
			return false;
		}

		if (nSourceLine <= 0)
		{
			return false;
		}

		DateTime dtNow = DateTime.Now;
		m_dtOccured = dtNow;
		m_nManagedThreadId = Thread.CurrentThread.ManagedThreadId;
		// NativeMethods returns the managed thread ID, so both ID fields end up holding the same
		// value.
		m_dwThreadId = NativeMethods.GetCurrentThreadId();
		m_strInstance = strInstance;
		m_strFunction = strFunction;
		m_strSource = strSource;
		m_nSourceLine = nSourceLine;

		return true;
	}

	public bool AddInformation(string strInfo)
	{
		if (m_lstInformation == null)
		{
			return false;
		}

		if (strInfo == null)
		{
			return false;
		}

		m_lstInformation.Add(strInfo);
		return true;
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			ReleaseResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
