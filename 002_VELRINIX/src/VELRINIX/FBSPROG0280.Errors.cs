using System;
using System.Collections;

namespace VELRINIX
{
	public partial class FBSPROG0280
	{
		/// <summary>The X-VELRINIX-Error-Code the service sent, or 0 when there is none.</summary>
		private static int GetResponseErrorCode(Hashtable htResponseHeader)
		{
			int iErrorCode = 0;
			if (htResponseHeader != null && htResponseHeader["X-VELRINIX-Error-Code"] != null)
			{
				int.TryParse(htResponseHeader["X-VELRINIX-Error-Code"].ToString(), out iErrorCode);
			}
			return iErrorCode;
		}

		/// <summary>Logs where the failed poll came from and shows the error of the code.</summary>
		private void ExceptionVelrinix(string strFile, string strFunction, int iLine, int iStatusCode)
		{
			Module1.writeErrorLog(strFile, strFunction, iLine, iStatusCode);
			VELRINIXCommon.displayError(iStatusCode);
		}
	}
}
