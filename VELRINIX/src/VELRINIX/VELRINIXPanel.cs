/*
 * A panel with a transparent background, so its parent's drawing shows through. The constructor
 * enables transparent back colors before assigning Color.Transparent, and it disposes the base
 * control if that setup throws. Dispose runs the private cleanup step and then the base class.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace VELRINIX
{
    class VELRINIXPanel : Panel
    {
        /// <summary>
        /// 
        /// コンストラクタ
        /// 
        /// </summary>
        public VELRINIXPanel()
        {
            bool bInit = false;

            try
            {
                // Must come before the BackColor assignment, because a control without this style
                // rejects Color.Transparent.
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = Color.Transparent;

                bInit = true;
            }
            finally
            {
                if (!bInit)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 
        /// Dispose
        /// 
        /// </summary>
        /// <param name="bDisposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    finalizeManaged();
                }
                finally
                {
                    // Runs even if the cleanup step throws, so the base control is always
                    // disposed.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// 
        /// 終端化で、マネージドリソースの解放をします。
        /// 
        /// </summary>
        private void finalizeManaged()
        {
        }
    }
}
