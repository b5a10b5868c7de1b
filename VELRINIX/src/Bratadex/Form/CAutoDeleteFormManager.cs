/*
 * Closes a fixed set of form types and starts a logout through the folder list form. The
 * constructor records the types; CloseAll hands that list to Module1.AllFormClose, and Logout and
 * LogoutMaintenance go on only when that returns true. Each logout path then looks up the
 * VELRINIXFolderListForm and returns false if it is missing or disposed; otherwise it starts the
 * async logout or closes that form with a maintenance reason, and returns true.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using VELRINIX;

namespace Bratadex.Form {
	public class CAutoDeleteFormManager {

		#region 変数
		/// <summary>
		/// Adding a type here puts it under every CloseAll, Logout and LogoutMaintenance call.
		/// </summary>
		private List<Type> m_lstAutoDeleteFormType;
		#endregion

		#region メソッド
		public CAutoDeleteFormManager() {
			m_lstAutoDeleteFormType = new List<Type>();
			m_lstAutoDeleteFormType.Add(typeof(VELRINIXAutoDeleteListForm));
			m_lstAutoDeleteFormType.Add(typeof(FBSPRON0140));
			m_lstAutoDeleteFormType.Add(typeof(FBSPRON0150));
			m_lstAutoDeleteFormType.Add(typeof(FBSPRON0160));
			m_lstAutoDeleteFormType.Add(typeof(FBSPRON0161));
			m_lstAutoDeleteFormType.Add(typeof(FBSPRON0200));
			m_lstAutoDeleteFormType.Add(typeof(FBSPRON0210));
			m_lstAutoDeleteFormType.Add(typeof(FBSPRON0220));
			m_lstAutoDeleteFormType.Add(typeof(FBSPRON0230));
		}
		public bool CloseAll() {
			return Module1.AllFormClose(this.m_lstAutoDeleteFormType);
		}
		public bool Logout() {
			if (this.CloseAll() == false) return false;

			VELRINIXFolderListForm f = Module1.GetForm(typeof(VELRINIXFolderListForm)) as VELRINIXFolderListForm;
			if (f == null) return false;
			if (f.IsDisposed) return false;

			//--- ログアウトへ
			f.asyncLogout();

			return true;
		}

		//--- ファイル一覧の統合管理ボタンへ遷移した場合のログアウト処理
		//--- ※：VELRINIXAutoDeleteListFormは開いていないため、CloseAll()の実行は必要ない。
		public bool Logout2() {
			VELRINIXFolderListForm f = null;
			f = Module1.GetForm(typeof(VELRINIXFolderListForm)) as VELRINIXFolderListForm;
			if (f == null) return false;
			if (f.IsDisposed) return false;

			//--- ログアウトへ
			f.asyncLogout();

			return true;
		}

		//--- 端末認証IDが無効になった場合のログアウト処理（端末認証IDを削除してからLogout2）
		public unsafe bool LogoutDeletingTerminalAuthId2() {
			// The terminal auth id is destroyed first and regardless of the result, so it is gone
			// even when Logout2 then finds no folder list form and returns false.
			VELRINIXCommon.DestroyTerminalAuthId(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);

			return this.Logout2();
		}

		public bool LogoutMaintenance() {
			if (this.CloseAll() == false) return false;

			VELRINIXFolderListForm f = Module1.GetForm(typeof(VELRINIXFolderListForm)) as VELRINIXFolderListForm;
			if (f == null) return false;
			if (f.IsDisposed) return false;

			//--- ログアウトへ
			f.closeSelf(false, ECloseReason.LogoffByMaintenance);

			return true;
		}
		#endregion
	}
}
