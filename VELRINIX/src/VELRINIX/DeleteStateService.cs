/*
 * Keeps one process-wide instance that owns a native history list and an account id pointer, and
 * forwards history operations to NativeModule functions. Both getInstance variants create and load
 * the instance only when none exists. unset disposes the instance and clears it, so the next
 * getInstance call loads again. saveToDat saves through NativeModule and then raises saveEvents,
 * while saveToDatWithoutEvent saves silently. beginLock, endLock and isLocked only set and read a
 * flag.
 */
using System;
using System.Runtime.InteropServices;



namespace VELRINIX
{
	/// <summary>
	/// 削除状態サービスクラス
	/// </summary>
	public partial class DeleteStateService : IDisposable
	{
		#region 内部変数
		static DeleteStateService _self = null;

		/// <summary>
		/// Owned by this instance: Dispose(true) releases it through HistoryList_DeletingDestructor
		/// and then sets it to null.
		/// </summary>
		private unsafe HistoryList* _historyList;
		/// <summary>
		/// Borrowed from the caller of getInstanceWithAccountId, and Dispose only clears it, so the
		/// caller's buffer must stay valid while saves pass it to native code.
		/// </summary>
		private unsafe char* _accountId;
		private bool _isLocked;
		#endregion

		#region 構築子
		private unsafe DeleteStateService()
		{
			this._historyList = null;
			this._accountId = null;
			this._isLocked = false;
		}
		#endregion

		#region イベントキーハンドラ
		
		public event DeleteStateServiceEventHandler saveEvents;

		#endregion


		#region パブリックメソッド(クライアントが使用)

		/// <summary>
		/// このクラスのインスタンスを取得する。
		/// </summary>
		public static DeleteStateService getInstance(){
			
			if(_self == null){

				_self = new DeleteStateService();
				
				 _self.loadFromDat();
			}
			return _self;
		}

		public static unsafe DeleteStateService getInstanceWithAccountId(char* accountId){

			if(_self == null){

				_self = new DeleteStateService();

				// Only the first caller's id is kept; when an instance already exists, the pointer
				// passed in is dropped and the existing instance is returned.
				_self._accountId = accountId;
				
				_self.loadFromDat();
			}
			
			return _self;
		}

		/// <summary>
		/// このクラスのインスタンスを破棄する。
		/// </summary>
		public static void unset(){

			if(_self != null){
				_self.Dispose();
			}
			// Set to null even when it was already null, so a second unset call does nothing more.
			_self = null;
		}

		/// <summary>
		/// このクラスのインスタンスをキャンセルで破棄する。
		/// </summary>
		public static void unsetWithCancel(){
			unsetWithAnyFactor(1);
		}

		/// <summary>
		/// このクラスのインスタンスをシャットダウンで破棄する。
		/// </summary>
		public static void unsetWithShutdown(){
			unsetWithAnyFactor(4);
		}

		#endregion


		#region IDisposableの実装
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
	
			if (A_0) {
				unsafe {

					if(this._historyList != null)
					{
						NativeModule.HistoryList_DeletingDestructor(this._historyList, 1u);
					}
					this._historyList = null;
					this._accountId = null;
					this._isLocked = false;
				}				
			}

		}

		public void Dispose() {
			this.Dispose( true );
			GC.SuppressFinalize(this);
		}
		#endregion


		#region メソッド(クライアントが使用)

		/// <summary>
		/// ディスクへの保存
		/// <returns>STAT_NORMALかSTAT_ERROR</returns>
		/// </summary>
		public unsafe int saveToDat(){
			int result = 0;

			// With no history list loaded, the method returns 0 and raises no event.
			if(this._historyList != null)
			{
				// Subscribers are notified after the native save returns, whatever result it gave.
				result = NativeModule.HistoryList_saveToFiles(this._historyList, this._accountId);

				// デリートステートのセーブ終了通知
				this.raise_saveEvents();
			}


			return result;
		}

		/// <summary>
		/// ディスクへの保存（イベントを起こさない）
		/// </summary>
		public unsafe int saveToDatWithoutEvent(){
			
			int result = 0;

			if(this._historyList != null)
			{
				result = NativeModule.HistoryList_saveToFiles(this._historyList, this._accountId);
			}

			return result;
		}

		/// <summary>
		/// 書き込み中の状態を設定
		/// </summary>
		public void beginLock(){
			this._isLocked = true;
		}

		/// <summary>
		/// 書き込み中の状態を開放
		/// </summary>
		public void endLock(){
			this._isLocked = false;
		}

		/// <summary>
		/// isLockされているかを返す
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public Boolean isLocked(){
			return this._isLocked;
		}

		/// <summary>
		/// getHistoryList
		/// </summary>
		public unsafe HistoryList* getHistoryList(){
			return this._historyList;
		}

		/// <summary>
		/// addHistoryData
		/// </summary>
		/// <returns>STAT_NORMALかSTAT_ERROR</returns>
		public unsafe int addHistoryData( HistoryData* historyData, [MarshalAs(UnmanagedType.U2)] char insertMode ){
			return NativeModule.HistoryList_exInsertHistoryData(this._historyList, historyData, insertMode);
		}

		public unsafe int addHistoryData( HistoryData* historyData){
			// The one-argument overload always inserts with mode '1'.
			return this.addHistoryData(historyData, '1');
		}

		/// <summary>
		/// getHistoryData
		/// </summary>
		public unsafe HistoryData* getHistoryData( long llIdx ){
			return NativeModule.HistoryList_peek(this._historyList, (int)llIdx);
		}

		/// <summary>
		/// findOneFromClientAutobackupId
		/// </summary>
		public unsafe HistoryData* findOneFromClientAutobackupId(char* clientAutobackupId){
			
			// Linear scan that returns the first entry whose id string equals the given one, or
			// null when nothing matches or the list is empty; the count is read again on every
			// pass.
			for(long i = 0; i < NativeModule.HistoryList_count(this._historyList); i++)
			{
				HistoryData* hitem = NativeModule.HistoryList_peek(this._historyList, (int)i);
				
				char* s1 = clientAutobackupId;
				char* s2 = NativeModule.HistoryData_getClientAutobackupIdString(hitem);
				int ret = 0;

				while (true)
				{
					// Compares UTF-16 units as signed 16-bit values until one differs or both
					// reach the terminating zero. For example, "AB" against "AB" reaches zero with
					// ret 0, and "AB" against "AC" stops at 'B' < 'C' with ret -1; only ret 0
					// counts as a match.
					short v1 = (short)*s1;
					short v2 = (short)*s2;

					if (v1 < v2)
					{
						ret = -1;

						break;
					}
						
					if (v1 > v2)
					{
						ret = 1;

						break;
					}
						
					if (v1 == 0)
					{
						break;
					}

					s1++;
					s2++;
				}
				
				if(ret == 0){
					return hitem;
				}
			}

			return null;
		}

		#endregion


		#region デリゲート(プロシージャで定義されているのに…)
		
		/// <summary>
		/// 保存終了通知
		/// </summary>
		protected void raise_saveEvents(){
			if (saveEvents != null) {
				saveEvents();
			}
		}

		#endregion
	}
}
