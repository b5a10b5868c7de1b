/*
 * A link label that switches between a clickable look and plain black text, and that owns a file
 * ID held as a native character buffer. setFileId frees any earlier buffer before storing a new
 * copy, and getFileId returns the raw pointer. Explicit disposal frees the buffer through
 * finalizeManaged. A pointer obtained from getFileId is invalid after the next setFileId or
 * disposal.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace VELRINIX
{
    public class VELRINIXLinkLabel : LinkLabel
    {
        /// <summary>リンク可能か</summary>
        private bool m_bLinkEnabled;

        /// <summary>表示テキストに件に対応づくファイル ID</summary>
        private unsafe char* m_pa_chFileId;

        /// <summary>
        /// 
        /// コンストラクタ
        /// 
        /// </summary>
        public unsafe VELRINIXLinkLabel()
        {
            // Set last in the try block; if anything before it throws, the finally disposes the
            // base control so a half-built label is released.
            bool bInit = false;

            try
            {
                m_pa_chFileId = null;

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
        /// リンク可能かを設定。リンク可能になると赤字になる。
        /// 
        /// </summary>
        /// <param name="bLinkEnabled"></param>
        public void setLinkEnabled([MarshalAs(UnmanagedType.U1)] bool bLinkEnabled)
        {
            m_bLinkEnabled = bLinkEnabled;

            // Enabled gives red while pressed, a hand cursor, system underlining and a blue link
            // color; disabled makes everything black, uses the default cursor and never
            // underlines, so the text reads like a plain label.
            if (m_bLinkEnabled)
            {
                ActiveLinkColor = Color.Red;
                Cursor = System.Windows.Forms.Cursors.Hand;
                LinkBehavior = System.Windows.Forms.LinkBehavior.SystemDefault;
                LinkColor = System.Drawing.Color.FromArgb(0x0c, 0x43, 0xba);
            }
            else
            {
                ActiveLinkColor = System.Drawing.Color.Black;
                Cursor = System.Windows.Forms.Cursors.Default;
                LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
                LinkColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 
        /// リンク可能か取得。
        /// 
        /// </summary>
        /// <returns>
        /// リンク可能
        /// </returns>
        /// <summary>The file id this crumb jumps to (a native copy, freed with the label).</summary>
        public unsafe void setFileId(string sFileId)
        {
            // Frees the previous buffer first, so passing null clears the ID and leaves the
            // pointer null.
            finalizeManaged();
            if (null != sFileId)
            {
                // Length + 1 chars leaves room for a terminating '\0'; for example, a 5-char ID
                // takes 6 chars, or 12 bytes.
                m_pa_chFileId = (char*)NativeMemory.Alloc((sFileId.Length + 1) * sizeof(char));
                NativeMemory.Set(m_pa_chFileId, sFileId.Length + 1, sFileId);
            }
        }

        /// <summary>
        /// Returns the stored pointer, not a copy; it is null when no ID is set.
        /// </summary>
        public unsafe char* getFileId()
        {
            return m_pa_chFileId;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool getLinkEnabled()
        {
            bool bLinkEnabled;      // リンク可能か

            bLinkEnabled = m_bLinkEnabled;

            return bLinkEnabled;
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
            // The buffer is freed first, and the finally block still disposes the base control if
            // that throws.
            if (bDisposing)
            {
                try
                {
                    finalizeManaged();
                }
                finally
                {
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
        unsafe
        private void finalizeManaged()
        {
            // Nulling the pointer after freeing lets both setFileId and Dispose call this again
            // without freeing twice.
            if (m_pa_chFileId != null)
            {
                Module1.free(m_pa_chFileId);
                m_pa_chFileId = null;
            }
        }
    }
}
