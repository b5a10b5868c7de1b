/*
 * Sorts list items by the position of their Data string in a fixed list of default user-item ids,
 * which reproduces the top-to-bottom order on screen.
 */
using System;
using System.Collections.Generic;

namespace VELRINIX {
    public class FBSPROP0240_ListBoxComparer : IComparer<AfxListItem> {
        // ユーザー項目リスト 項目名の既定値ディクショナリ
        private String[] m_aryDefaultDataId;

        public FBSPROP0240_ListBoxComparer() {
            // ユーザー項目リスト 項目名の既定値ディクショナリを作成する。
            // ※画面の上から順に表示させるため並び順を再現させる。
            m_aryDefaultDataId = new String[] {
                "control_number", 
                "department", 
                "name", 
                "name_kana", 
                "mynumber", 
                "address",
                "birthday",
                "family_name",
                "family_name_kana",
                "family_mynumber",
                "family_birthday"
            };
        }

        /// <summary>
        /// Each item's rank is its Array.IndexOf position, so "name" (2) against "address" (5)
        /// gives -1. Data that is null, not a string or not in the list gets -1 and sorts before
        /// every default id. Two such items compare equal, so this comparer does not order them
        /// among themselves.
        /// </summary>
        public virtual int Compare(AfxListItem x, AfxListItem y) {
            String strUserItemNameX = null;
            String strUserItemNameY = null;
            Int32 nRetVal = 0;
            Int32 nIndexOfDefaultUserItemNameDictX = 0;
            Int32 nIndexOfDefaultUserItemNameDictY = 0;

            strUserItemNameX = x.Data as String;
            strUserItemNameY = y.Data as String;

            // 比較する
            nIndexOfDefaultUserItemNameDictX = Array.IndexOf(m_aryDefaultDataId, strUserItemNameX);
            nIndexOfDefaultUserItemNameDictY = Array.IndexOf(m_aryDefaultDataId, strUserItemNameY);
            if(nIndexOfDefaultUserItemNameDictX < nIndexOfDefaultUserItemNameDictY) {
                nRetVal = -1;
            }
            else if(nIndexOfDefaultUserItemNameDictX > nIndexOfDefaultUserItemNameDictY) {
                nRetVal = 1;
            }
            else {
                nRetVal = 0;
            }

            return nRetVal;
        }
    }
}
