/*
 * Checks the server for a newer version, downloads the installer, and opens the guide and terms
 * links for the version information screen. bwVersion_DoWork runs on a background worker and
 * stores the latest version in native VersionData memory. A failure is passed on as an exception
 * whose message is the numeric result code. bwVersion_RunWorkerCompleted reads that code back, or
 * compares the stored version with the label and offers the update. bwUpdate_DoWork writes the
 * installer to the temporary folder and keeps its path in a native buffer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
	/// <summary>
	/// バージョン情報画面: the version check, the update download and the links.
	/// </summary>
	public partial class VELRINIXAboutForm
	{
		/// <summary>
		/// 0 when both are the same version, above 0 when strLatest is newer than strOwn.
		/// </summary>
		public static int compareVersion(string strLatest, string strOwn)
		{
			Version cLatest;
			Version cOwn;
			// A leading 'v' is dropped, so "v1.2" equals "1.2". A null or unparsable string on
			// either side gives 0, which counts as up to date.
			if (!Version.TryParse((strLatest ?? "").TrimStart('v'), out cLatest) || !Version.TryParse((strOwn ?? "").TrimStart('v'), out cOwn))
			{
				return 0;
			}
			// Parts compare as numbers: "1.10" against "1.9" gives above 0.
			return cLatest.CompareTo(cOwn);
		}

		private unsafe void bwVersion_DoWork(object sender, DoWorkEventArgs e)
		{
			CInterfaceGetVersion cGetVersion = new CInterfaceGetVersion();
			CRequestResult rr = null;
			CVersionRoot cRoot = null;
			int nRC = 0;

			cGetVersion.SessionId = (m_p_cLoginData == null) ? null : new string(m_p_cLoginData->SessionId);
			cGetVersion.TerminalAuthId = (m_p_cConnectSettings == null) ? null : new string(m_p_cConnectSettings->TerminalAuthId);
			rr = cGetVersion.SyncRequest();
			nRC = Bratadex.VELRINIXThread.CRequestResultCode.Of(rr);
			// Only the code travels in the message, because RunWorkerCompleted parses it back with
			// Convert.ToInt32.
			if (nRC != 0)
			{
				throw new Exception(nRC.ToString());
			}
			cRoot = rr.XmlData as CVersionRoot;
			// The struct is allocated on the first check and reused by later ones.
			if (m_p_cVersionData == null)
			{
				m_p_cVersionData = NativeMemory.New<VersionData>();
			}
			NativeMemory.Set(m_p_cVersionData->Version, NativeMemory.DATE, (cRoot == null) ? null : cRoot.Version);
		}

		private unsafe void bwVersion_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The screen may have closed while the worker ran.
			if (IsDisposed)
			{
				return;
			}
			if (null != e.Error)
			{
				int num = Convert.ToInt32(e.Error.Message);
				// A 9006 is shown unless the force-logout flag byte is 1.
				if (9006 != num || 1 != *(byte*)m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(num);
				}
				// These codes end the session, so the screen closes with 5, the logout form id.
				if (9006 == num || 1132 == num || 1133 == num)
				{
					closeSelf(true, 5);
				}
				return;
			}
			if (e.Cancelled)
			{
				return;
			}
			string strLatest = new string(m_p_cVersionData->Version);
			string strOwn = lblVersion.Text;
			// The own version is read from the label text. If that text is unparsable, the result
			// is 0 and the "latest" message is shown.
			m_bNeedUpdate = compareVersion(strLatest, strOwn) > 0;
			if (m_bNeedUpdate)
			{
				// The next press of the button downloads and starts the update.
				if (VELRINIXCommon.displayWarningConfirm("新しいバージョン（v" + strLatest.TrimStart('v') + "）があります。更新しますか？"))
				{
					asyncUpdate();
				}
			}
			else
			{
				VELRINIXCommon.displayInfo("お使いのバージョンは最新です。");
			}
		}

		/// <summary>
		/// Downloads the installer into the temporary folder; bwUpdate_RunWorkerCompleted starts it.
		/// </summary>
		private unsafe void bwUpdate_DoWork(object sender, DoWorkEventArgs e)
		{
			CInterfaceDownloadInstaller cDownload = new CInterfaceDownloadInstaller();
			CRequestResult rr = null;
			int nRC = 0;
			// The name takes its version from m_p_cVersionData, so a version check must have
			// filled it first.
			string strPath = Path.Combine(Path.GetTempPath(), "VELRINIXSetup_" + new string(m_p_cVersionData->Version) + ".exe");

			cDownload.SessionId = (m_p_cLoginData == null) ? null : new string(m_p_cLoginData->SessionId);
			cDownload.TerminalAuthId = (m_p_cConnectSettings == null) ? null : new string(m_p_cConnectSettings->TerminalAuthId);
			rr = cDownload.SyncRequest();
			nRC = Bratadex.VELRINIXThread.CRequestResultCode.Of(rr);
			if (nRC != 0)
			{
				throw new Exception(nRC.ToString());
			}
			// With no byte data, an empty file is written.
			File.WriteAllBytes(strPath, (rr.ByteData == null) ? new byte[0] : rr.ByteData.ToArray());
			// Cancellation is seen only after the write, so a cancelled download leaves the file
			// but keeps the previous installer path.
			if (bwUpdate.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			if (m_pa_chInstallerPath != null)
			{
				Module1.free(m_pa_chInstallerPath);
			}
			// The buffer has room for the path plus a terminating character, and the old buffer
			// was freed above.
			m_pa_chInstallerPath = (char*)NativeMemory.Alloc((strPath.Length + 1) * sizeof(char));
			NativeMemory.Set(m_pa_chInstallerPath, strPath.Length + 1, strPath);
		}

		private void lnkToWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(CInterface.Domain + "/service/velrinix/guide");
		}

		private unsafe void lnkToTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The terms form is built once and kept in the field; later clicks only show and
			// activate it.
			if (m_p_cVELRINIXTermOfService == null)
			{
				string strUrl = CInterface.Domain + "/service/velrinix/terms";
				// The string is pinned while the constructor reads the pointer.
				fixed (char* pUrl = strUrl)
				{
					m_p_cVELRINIXTermOfService = new VELRINIXTermOfService(pUrl);
				}
				m_p_cVELRINIXTermOfService.FormClosed += new FormClosedEventHandler(VELRINIXTermOfServiceForm_FormClosed);
				m_p_cVELRINIXTermOfService.hideCheckBox();
			}
			m_p_cVELRINIXTermOfService.Show();
			m_p_cVELRINIXTermOfService.Activate();
		}
	}
}
