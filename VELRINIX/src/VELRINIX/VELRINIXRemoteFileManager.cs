using System;
using System.IO;
using System.Runtime.InteropServices;

namespace VELRINIX
{
	/// <summary>
	/// Local working folder of a download: the file is received into a folder of its own under
	/// the temporary folder and moved to the chosen place when complete
	/// (DownloadFile_OnAsyncRequestResultRetrieved), which then removes the folder.
	/// </summary>
	public unsafe class VELRINIXRemoteFileManager : IDisposable
	{
		private char* m_pa_chDownloadDir;

		public VELRINIXRemoteFileManager(ConnectSettings* p_cConnectSettings, ClientData* p_cClientData, LoginData* p_cLoginData, FileList* p_cAutobackupfolderList, FileList* p_cManualbackupfolderList, FileData* p_cFileData, int iMode)
		{
			m_pa_chDownloadDir = null;
		}

		/// <summary>Creates a new, empty download folder; 0 on success.</summary>
		public int makeDownloadDir()
		{
			string sDir = Path.Combine(Path.GetTempPath(), "VELRINIX", "download", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(sDir);
			freeDownloadDir();
			m_pa_chDownloadDir = (char*)Marshal.StringToHGlobalUni(sDir);
			return 0;
		}

		/// <summary>The download folder of makeDownloadDir (empty before it).</summary>
		public char* getDownloadDir()
		{
			if (null == m_pa_chDownloadDir)
			{
				makeDownloadDir();
			}
			return m_pa_chDownloadDir;
		}

		private void freeDownloadDir()
		{
			if (null != m_pa_chDownloadDir)
			{
				Marshal.FreeHGlobal((IntPtr)m_pa_chDownloadDir);
				m_pa_chDownloadDir = null;
			}
		}

		public void Dispose()
		{
			freeDownloadDir();
			GC.SuppressFinalize(this);
		}
	}
}
