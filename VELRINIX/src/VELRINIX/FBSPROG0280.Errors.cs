using System;
using System.Collections;

namespace VELRINIX
{
	public partial class FBSPROG0280
	{
		/// <summary>The X-VELRINIX-Error-Code the service sent, or 0 when there is none.</summary>
		private static int GetResponseErrorCode(Hashtable htResponseHeader)
		{
			return Module1.GetResponseMessageCode(htResponseHeader);
		}

		/// <summary>Logs where the failed poll came from and shows the error of the code.</summary>
		private void ExceptionVelrinix(string strFile, string strFunction, int iLine, int iStatusCode)
		{
			Module1.writeErrorLog(strFile, strFunction, iLine, iStatusCode);
			VELRINIXCommon.displayError(iStatusCode);
		}
	}
}
