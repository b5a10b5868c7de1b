/*
 * Holds a file's size, modification time and one status character as plain fields, each read and
 * written through a paired getter and setter with no checks or conversion. Disposal follows the
 * standard pattern: the public Dispose calls the virtual overload with true, then suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;

public class CAfxBackupFileDataAttribute : IDisposable
{
	private long m_nFileSize;
	private long m_tmModified;
	private char m_cStatus;
	public CAfxBackupFileDataAttribute()
	{
		this.m_nFileSize = 0;
		this.m_tmModified = 0;
		// Every field starts at zero, with the status at the NUL character, until a setter is
		// called.
		this.m_cStatus = '\x0000';
	}
	private void ReleaseResources()
	{
	}
	/// <summary>
	/// ReleaseResources runs only when disposing is true, that is, when the call comes through the
	/// public Dispose.
	/// </summary>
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
	/// <summary>
	/// U2 marshals the char as an unsigned 16-bit value in interop calls.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U2)]
	public char GetStatus()
	{
		char cStatus = this.m_cStatus;
		return cStatus;
	}
	public void SetStatus([MarshalAs(UnmanagedType.U2)] char cStatus)
	{
		this.m_cStatus = cStatus;
	}
}
