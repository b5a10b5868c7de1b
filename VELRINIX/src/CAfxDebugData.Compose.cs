using System;
using System.Text;

internal partial class CAfxDebugData
{
	/// <summary>
	/// One line of debug output: occurred time, managed and native thread ids, instance,
	/// function, source file and line, then each piece of added information.
	/// For example "2024/01/02 03:04:05.678 [1:1234] CAfxImage::Draw (CAfxImage.cpp:42) info".
	/// </summary>
	public string ComposePrintLine()
	{
		StringBuilder sb = new StringBuilder();
		if (m_dtOccured is DateTime)
		{
			sb.Append(((DateTime)m_dtOccured).ToString("yyyy/MM/dd HH:mm:ss.fff"));
			sb.Append(' ');
		}
		sb.AppendFormat("[{0}:{1}] ", m_nManagedThreadId, m_dwThreadId);
		if (m_strInstance != null)
		{
			sb.Append(m_strInstance);
			sb.Append("::");
		}
		sb.Append(m_strFunction);
		sb.AppendFormat(" ({0}:{1})", m_strSource, m_nSourceLine);
		if (m_lstInformation != null)
		{
			foreach (string strInfo in m_lstInformation)
			{
				sb.Append(' ');
				sb.Append(strInfo);
			}
		}
		return sb.ToString();
	}
}
