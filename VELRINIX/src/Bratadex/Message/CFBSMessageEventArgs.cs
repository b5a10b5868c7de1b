/*
 * Event arguments that carry a message code, its string parameters, and the source file and line
 * that raised it. The constructor stores the four values as given, and each property reads or
 * replaces one of them. Dispose follows the standard pattern, routing through Dispose(bool) to the
 * private managed cleanup step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Bratadex.Message
{
    public class CFBSMessageEventArgs : System.EventArgs, IDisposable
    {
        
        private string m_strSourceFile;
        private int m_nSourceLine;
        private VELRINIXMessageCode m_enumVELRINIXMessageCode;        // あずけるPRO(etc)と依存のないメッセージコード
        /// <summary>
        /// Stored by reference, so later changes the caller makes to the list show through
        /// MessageParam.
        /// </summary>
        private List<string> m_lstMessageParam;
        
        /// <summary>
        /// No argument is checked; a null file name or parameter list is kept as is.
        /// </summary>
        public CFBSMessageEventArgs( string strSourceFile, int nSourceLine, VELRINIXMessageCode enumVELRINIXMessageCode, List<string> lstMessageParam )
        {
            this.m_strSourceFile = strSourceFile;
            this.m_nSourceLine = nSourceLine;
            this.m_enumVELRINIXMessageCode = enumVELRINIXMessageCode;
            this.m_lstMessageParam = lstMessageParam;
        }
		
		public string SourceFile{
			get{
				return this.m_strSourceFile;
			 }
			set{
				this.m_strSourceFile = value;
			 }
		}
		
		public Int32 SourceLine{
			get{
				return this.m_nSourceLine;
			 }
			set{
				this.m_nSourceLine = value;
			 }
		}
		
		public VELRINIXMessageCode VELRINIXMessageCode{
			get{
				return this.m_enumVELRINIXMessageCode;
			 }
			set{
				this.m_enumVELRINIXMessageCode = value;
			 }
		}
		
		public List<string> MessageParam{
			get{
				return this.m_lstMessageParam;
			 }
			set{
				this.m_lstMessageParam = value;
			 }
		}
		
        /// <summary>
        /// Cleanup runs only when bDisposing is true, as it is from Dispose(); with false nothing
        /// happens.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                finalizeManaged();
            }
        }

        /// <summary>
        /// 
        /// クラスを破棄する。
        /// 
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this object after explicit disposal.
            GC.SuppressFinalize(this);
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
