/*
 * Closes a fixed set of My Number form types, then drives one of three follow-ups on the resident
 * VELRINIXFolderListForm: relogin after authentication loss, a normal logout, or the
 * maintenance-mode exit. Each follow-up first runs CloseAll and then looks up the resident form
 * through Module1.FindForm. It stops with false if the forms could not be closed or if the
 * resident form is missing or disposed. The constructor builds the type list once, and afterwards
 * it is only read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Bratadex.Form
{
    // フォームの管理クラス
    public class CMyNumberFormManager
    {
        #region フィールド

        /// <summary>My Number系フォームの型のリスト。</summary>
        private List<Type> m_lstMyNumberFormType;

        #endregion

        /// <summary>
        /// Every form type that CloseAll should close must be added here. A type left off this list
        /// is not passed to Module1.CloseForms, so this class does not close it.
        /// </summary>
        public CMyNumberFormManager()
        {
            // フィールド初期化
            this.m_lstMyNumberFormType = new List<Type>();

            // ここでフォームをリストに登録する
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0010));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0020));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0021));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0022));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0030));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0040));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0050));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0060));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0070));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0071));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0072));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0080));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0081));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0090));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0100));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0110));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0120));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0121));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0122));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0130));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0131));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0132));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0140));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0141));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0210));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0211));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0212));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0220));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0221));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0222));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0230));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0231));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0232));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0240));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0250));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0260));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0261));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0270));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0280));
            this.m_lstMyNumberFormType.Add(typeof(global::VELRINIX.FBSPROP0290));
        }

        /// <summary>全てのMy Number帳票処理を終了する（フォームを閉じる）。</summary>
        /// <returns>(Boolean)処理結果、True=成功、False=失敗、空フォーム無し含む</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CloseAll()
        {
            // MY NUMBER帳票処理を終了する
            bool rc_CloseAllForm = Module1.CloseForms(this.m_lstMyNumberFormType);  // クローズ処理（MY NUMBER帳票を閉じる）

            // The result is returned unchanged from Module1.CloseForms; this class adds no retry
            // and no handling of partial closes.
            return rc_CloseAllForm;
        }

        /// <summary>帳票認証を失った時のログイン処理をする為にログインフォームを表示します。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CloseAllByAuthLost()
        {
            // As in Logout and LogoutMaintenance, the lookup comes after CloseAll. If the resident
            // form is then missing or disposed, the method returns false after the My Number forms
            // are already closed.
            global::VELRINIX.VELRINIXFolderListForm folderListForm = null;

            // すべての帳票処理を閉じる
            if (this.CloseAll() == false)
            {
                // A failed close stops here, before the resident form is looked up or touched.
                return false;
            }

            // 常駐画面のオブジェクトを取得する
            folderListForm = Module1.FindForm(typeof(global::VELRINIX.VELRINIXFolderListForm)) as global::VELRINIX.VELRINIXFolderListForm;

            // 常駐画面が見つからなかった場合
            if (null == folderListForm)
            {
                return false;
            }

            // 常駐画面がDisposeされた
            if (true == folderListForm.IsDisposed)
            {
                // A disposed form is rejected before getLoginData is read from it.
                return false;
            }

            // ログアウトして、帳票認証を失った時にログイン画面を起動する（常駐画面を閉じない）
            LoginData* pSettings = folderListForm.getLoginData();
            // The LoginData pointer is read just before this call, after the disposed check, and
            // this class does not keep it.
            Module1.LogoutForRelogin(pSettings, '0');

            // True means only that the relogin call was made; this method reads no result from it.
            return true;
        }

        /// <summary>ログアウトする。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Logout()
        {
            // Same close-and-find sequence as CloseAllByAuthLost, but it ends with
            // folderListForm.asyncLogout instead of a relogin.
            global::VELRINIX.VELRINIXFolderListForm folderListForm = null;

            // すべての帳票処理を閉じる
            if (this.CloseAll() == false)
            {
                return false;
            }

            // 常駐画面のオブジェクトを取得する
            folderListForm = Module1.FindForm(typeof(global::VELRINIX.VELRINIXFolderListForm)) as global::VELRINIX.VELRINIXFolderListForm;

            // 常駐画面が見つからなかった場合
            if (null == folderListForm)
            {
                return false;
            }

            // 常駐画面がDisposeされた
            if (true == folderListForm.IsDisposed)
            {
                return false;
            }

            // ログアウト処理する
            folderListForm.asyncLogout();

            // True reports only that asyncLogout was invoked on a live resident form; this method
            // sees nothing of how the logout ends.
            return true;
        }

        /// <summary>管理者メンテナンスモードでログアウトする。</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LogoutMaintenance()
        {
            // Same sequence again, ending with closeSelf(false, 5) on the resident form instead of
            // a logout call.
            global::VELRINIX.VELRINIXFolderListForm folderListForm = null;

            // すべての帳票処理を閉じる
            if (this.CloseAll() == false)
            {
                return false;
            }

            // 常駐画面のオブジェクトを取得する
            folderListForm = Module1.FindForm(typeof(global::VELRINIX.VELRINIXFolderListForm)) as global::VELRINIX.VELRINIXFolderListForm;

            // 常駐画面が見つからなかった場合
            if (null == folderListForm)
            {
                return false;
            }

            // 常駐画面がDisposeされた
            if (true == folderListForm.IsDisposed)
            {
                return false;
            }

            // 最終:ウェルカム画面起動
            folderListForm.closeSelf(false, 5);

            // As with the other two methods, true means only that the resident form was found live
            // and closeSelf was called on it.
            return true;
        }
    }
}
