/*
 * Holds backup progress counters and an auto-backup flag in a MarshalByRefObject, so another
 * application domain reads and writes this one instance through a proxy instead of a copy.
 */
using System;

namespace VELRINIX
{
    /// <summary>
    /// バックアップ履歴マーシャルオブジェクト
    /// </summary>
    public class BackupHistoryMarshalObject : MarshalByRefObject
    {
        /// <summary>
        /// ターゲットオブジェクト数
        /// </summary>
        private long _targetObjectCount;

        /// <summary>
        /// 完了オブジェクト数
        /// </summary>
        private long _completedObjectCount;

        /// <summary>
        /// 登録待ちルートディレクトリ数
        /// </summary>
        private long _waitingRootDirCount;

        /// <summary>
        /// 自動バックアップ実行中判断
        /// </summary>
        private bool _isAutoBackupExecuting;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BackupHistoryMarshalObject()
        {
            _targetObjectCount = 0;
            _completedObjectCount = 0;
            _waitingRootDirCount = 0;

            _isAutoBackupExecuting = false;
        }

        /// <summary>
        /// Returning null gives the remoting lease no expiry, so the object lives as long as its
        /// application domain and proxies do not lose it to a lease timeout.
        /// </summary>
        public override object  InitializeLifetimeService()
        {
 	        return null;
        }

        /// <summary>
        /// プロパティメソッド群
        /// </summary>
        public long TargetObjectCount
        {
            // Each property is a bare read or write of its field with no range check or locking,
            // so any long, negative included, is stored as given.
            get
            {
                return _targetObjectCount;
            }
            set
            {
                _targetObjectCount = value;
            }
        }

        public long CompletedObjectCount
        {
            get
            {
                return _completedObjectCount;
            }

            set
            {
                _completedObjectCount = value;
            }
        }

        public long WaitingRootDirCount
        {
            get
            {
                return _waitingRootDirCount;
            }
            set
            {
                _waitingRootDirCount = value;
            }
        }

        public bool IsAutoBackupExecuting
        {
            get
            {
                return _isAutoBackupExecuting;
            }
            set
            {
                _isAutoBackupExecuting = value;
            }
        }
    }
}
