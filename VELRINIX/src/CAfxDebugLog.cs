/*
 * Collects trace records in a dictionary keyed by thread ID and can write itself to a file with
 * BinaryFormatter. Add and GetLastData key on the caller's current thread, so each thread only
 * sees its own records. Save needs a path set through SetFilePath first; Clear and Dispose empty
 * the dictionary and drop that path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

[Serializable]
internal class CAfxDebugLog : IDisposable
{
	// 保存先ファイルパス
	private string m_strFilePath;
	// スレッドID毎のデバッグデータ
	private Dictionary<uint, List<CAfxDebugData>> m_dicData;

	public CAfxDebugLog()
	{
		m_dicData = new Dictionary<uint, List<CAfxDebugData>>();
		m_strFilePath = null;
	}

	private void ReleaseResources()
	{
		Clear();
	}

	public string GetFilePath()
	{
		return m_strFilePath;
	}

	public void SetFilePath(string strFilePath)
	{
		m_strFilePath = strFilePath;
	}

	public void Clear()
	{
		if (m_dicData != null)
		{
			m_dicData.Clear();
		}
		m_strFilePath = null;
	}

	public bool Add(CAfxDebugData data)
	{
		if (data == null)
		{
			return false;
		}

		if (m_dicData == null)
		{
			return false;
		}

		uint dwThreadId = NativeMethods.GetCurrentThreadId();
		if (!m_dicData.ContainsKey(dwThreadId))
		{
			m_dicData[dwThreadId] = new List<CAfxDebugData>();
		}
		m_dicData[dwThreadId].Add(data);

		return true;
	}

	public CAfxDebugData GetLastData()
	{
		if (m_dicData == null)
		{
			return null;
		}

		uint dwThreadId = NativeMethods.GetCurrentThreadId();
		if (!m_dicData.ContainsKey(dwThreadId))
		{
			// Reading for a thread with no records adds an empty list under its ID, so the call
			// returns null and the dictionary gains a key.
			m_dicData[dwThreadId] = new List<CAfxDebugData>();
		}

		List<CAfxDebugData> lstData = m_dicData[dwThreadId];
		if (lstData == null)
		{
			return null;
		}

		int nLastIndex = lstData.Count - 1;
		if (nLastIndex <= -1)
		{
			return null;
		}

		return lstData[nLastIndex];
	}

	public bool Save()
	{
		if (m_dicData == null)
		{
			return false;
		}

		if (m_strFilePath == null)
		{
			return false;
		}

		// FileMode.Create overwrites an existing file; the whole object graph is serialized,
		// including every stored CAfxDebugData.
		using (FileStream stream = new FileStream(m_strFilePath, FileMode.Create))
		{
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Serialize(stream, this);
			stream.Close();
		}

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
