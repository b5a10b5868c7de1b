/*
 * Carries one file's record: an identifier string, size, modification time, a status character and
 * a seek position. Each is a plain field read and written through a paired getter and setter with
 * no validation. Disposal uses the same pattern as the attribute type: the public Dispose passes
 * true, so ReleaseResources runs, and then finalization is suppressed.
 */
using System;
using System.Runtime.InteropServices;

public class CAfxBackupFileDataInformation : IDisposable
{
	/// <summary>
	/// The constructor leaves this unset, so GetFileId returns null until SetFileId is called.
	/// </summary>
	private string m_fileId;
	private long m_nFileSize;
	private long m_tmModified;
	private char m_cStatus;
	/// <summary>
	/// Stored exactly as given; nothing here checks it against the file size or rejects negative
	/// values.
	/// </summary>
	private long m_seekpos;
	public CAfxBackupFileDataInformation()
	{
		this.m_nFileSize = 0L;
		this.m_tmModified = 0L;
		this.m_cStatus = '\0';
		this.m_seekpos = 0L;
	}

	private void ReleaseResources()
	{
	}
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseResources();
		}
	}
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
	public string GetFileId()
	{
		string fileId = this.m_fileId;
		return fileId;
	}
	public void SetFileId(string fileId)
	{
		this.m_fileId = fileId;
	}
	public long GetFileSize()
	{
		long nFileSize = this.m_nFileSize;
		return nFileSize;
	}
	public void SetFileSize(long nFileSize)
	{
		this.m_nFileSize = nFileSize;
	}
	public long GetModifiedTime()
	{
		long tmModified = this.m_tmModified;
		return tmModified;
	}
	public void SetModifiedTime(long tmModified)
	{
		this.m_tmModified = tmModified;
	}
	[return: MarshalAs(UnmanagedType.U2)]
	public char GetStatus()
	{
		char cStatus = this.m_cStatus;
		return cStatus;
	}
	/// <summary>
	/// U2 marshals the char as an unsigned 16-bit value across interop.
	/// </summary>
	public void SetStatus([MarshalAs(UnmanagedType.U2)] char cStatus)
	{
		this.m_cStatus = cStatus;
	}
	public long GetSeekPos()
	{
		long seekpos = this.m_seekpos;
		return seekpos;
	}
	public void SetSeekPos(long seekpos)
	{
		this.m_seekpos = seekpos;
	}
}
