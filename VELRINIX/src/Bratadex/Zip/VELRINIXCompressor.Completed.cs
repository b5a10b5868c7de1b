using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Bratadex.Zip
{
    public partial class VELRINIXCompressor
    {
        /// <summary>
        /// Reports a failed compression: the packing tool's exit code, or 9003/9005 from Compress
        /// and OnDoWork; an exception (no packing tool) as 9003. Success and cancellation say nothing.
        /// </summary>
        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int iRet = 0;
            if (null != e.Error)
            {
                Debug.WriteLine(e.Error);
                iRet = 9003;
            }
            else if (e.Cancelled)
            {
                return;
            }
            else if (e.Result is int)
            {
                iRet = (int)e.Result;
            }
            if (0 != iRet)
            {
                global::VELRINIX.VELRINIXCommon.displayError(iRet);
            }
        }
    }
}
