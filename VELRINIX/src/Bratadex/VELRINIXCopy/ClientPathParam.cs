/*
 * Holds the identity and folder details for a client-side copy: a validity flag, the user's login
 * and account IDs, the client folder path and the source folder name, all exposed as plain
 * settable properties. Clear resets every field to false or an empty string. Both the constructor
 * and Dispose(true) route through Clear, so a fresh instance and a disposed one look the same.
 * Disposal wipes the values but releases no other resource, and the object can still be read and
 * filled again afterwards.
 */
using System;

namespace Bratadex.VELRINIXCopy
{
    /// <summary>
    /// クライアントフォルダパス情報クラス
    /// </summary>
    public class ClientPathParam : IDisposable
    {
        #region フィールド

        /// <summary>
        /// Defaults to false through Clear, so an instance reports no authority until a caller sets
        /// it explicitly.
        /// </summary>
        private bool m_bAuthority;                          // 正当性チェック
        private string m_strUserLoginId = String.Empty;     // ユーザログインＩＤ
        private string m_strUserAccountId = String.Empty;   // ユーザアカウントＩＤ
        private string m_strDestinationPath = String.Empty; // クライアントフォルダパス情報
        private string m_strSourceName = String.Empty;      // コピー元フォルダ名称

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ClientPathParamクラスの新しいインスタンスを初期化します。
        /// </summary>
        public ClientPathParam()
        {
            // Clear is the only place the defaults are set for construction, so a new field needs
            // its reset line there to start in a known state and to be wiped on Dispose.
            this.Clear();
        }

        #endregion

        #region パブリック・メソッド

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            m_bAuthority = false;
            m_strUserLoginId = string.Empty;
            m_strUserAccountId = string.Empty;
            m_strDestinationPath = string.Empty;
            m_strSourceName = string.Empty;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// [取得/設定] 正当性チェック
        /// </summary>
        public bool Authority
        {
            get
            {
                return m_bAuthority;
            }
            set
            {
                m_bAuthority = value;
            }
        }

        /// <summary>
        /// [取得/設定] ユーザログインＩＤ
        /// </summary>
        public string UserLoginId
        {
            get
            {
                return m_strUserLoginId;
            }
            // The setters store whatever they are given, including null, so the empty-string
            // default from Clear holds only until a caller assigns null.
            set
            {
                m_strUserLoginId = value;
            }
        }

        /// <summary>
        /// [取得/設定] ユーザアカウントＩＤ
        /// </summary>
        public string UserAccountId
        {
            get
            {
                return m_strUserAccountId;
            }
            set
            {
                m_strUserAccountId = value;
            }
        }

        /// <summary>
        /// [取得/設定] クライアントフォルダパス情報
        /// </summary>
        public string DestinationPath
        {
            get
            {
                return m_strDestinationPath;
            }
            set
            {
                m_strDestinationPath = value;
            }
        }

        /// <summary>
        /// [取得/設定] コピー元フォルダ名称
        /// </summary>
        public string SourceName
        {
            get
            {
                return m_strSourceName;
            }
            set
            {
                m_strSourceName = value;
            }
        }

        #endregion

        #region プロテクト・メソッド

        /// <summary>
        /// 破棄処理
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the public Dispose passes true; a call with false leaves every value untouched.
            if (disposing)
            {
                this.Clear();
            }
        }

        #endregion

        #region インターフェイス IDisposable の実装

        /// <summary>
        /// マネージド・リソース、アンマネージド・リソースを解放します。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // No finalizer is declared in this class, so this call only matters for a derived
            // class that adds one.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
