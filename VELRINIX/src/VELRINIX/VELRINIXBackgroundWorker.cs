/*
 * BackgroundWorker subclass that carries one extra Int32, set through setLongValue and read
 * through getLongValue, starting at 0. Disposal runs an empty Dispose2 and then the base
 * BackgroundWorker disposal.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace VELRINIX
{
    /// <summary>BackgroundWorkerのラッパーでFBSライブラリ用の独自機能を追加したクラス</summary>
    internal class VELRINIXBackgroundWorker : BackgroundWorker
    {
        #region フィールド変数

        /// <summary>BackgroundWorkerで使用する値を保持するフィールド</summary>
        private Int32 m_lLongValue;

        #endregion

        #region コンストラクタ、デストラクタ

        public VELRINIXBackgroundWorker()
        {
            Boolean bIsSuccessful = false;

            try
            {
                #region フィールド初期化

                this.m_lLongValue = 0;

                #endregion

                bIsSuccessful = true;
            }
            finally
            {
                // If anything in the try block throws, bIsSuccessful stays false and the
                // half-built worker is disposed before the exception leaves the constructor.
                if (false == bIsSuccessful)
                {
                    this.Dispose();
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>リソースを解放する。</summary>
        private void Dispose2()
        {
        }

        /// <summary>フィールド変数m_lLongValueに値を格納する</summary>
        /// <param name="lLongValue">格納する値</param>
        /// <returns>無し</returns>
        public void setLongValue(Int32 lLongValue)
        {
            // Nothing here is synchronized. A value read inside DoWork on another thread relies on
            // the caller's ordering, such as setting it before RunWorkerAsync.
            this.m_lLongValue = lLongValue;
        }

        /// <summary>フィールド変数m_lLongValueを取得する</summary>
        /// <returns>フィールド変数m_lLongValue</returns>
        public Int32 getLongValue()
        {
            Int32 rc_m_lLongValue = this.m_lLongValue;
            return rc_m_lLongValue;
        }

        #endregion

        #region デストラクタ

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean bDisposing)
        {
            if (true == bDisposing)
            {
                try
                {
                    this.Dispose2();
                }
                finally
                {
                    // base.Dispose(true) sits in finally, so the component is still disposed if
                    // Dispose2 throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion
    }
}
