/*
 * Lets the user pick and order output field ids using two list boxes. The add button moves items
 * from the unselected list to the selected list, the delete button moves them back, and the up and
 * down buttons move one selected item. SetItem fills both lists from a comma-separated id string
 * and a fixed set of eleven ids, and Id2Name supplies each label. The two lists' selection-changed
 * handlers enable each button only when the current selection allows it, and each add or delete
 * move raises ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bratadex.EventArgs;

namespace VELRINIX
{
    public partial class FBSPROP0240_Selector : UserControl
    {
        public FBSPROP0240_Selector() : base()
        {
            Boolean bSuccess = false;

            try
            {
                // Setstyle の使用法については、下記のサイトを参照してください。
                // http://msdn.microsoft.com/ja-jp/library/system.windows.forms.controlstyles.aspx
                // http://msdn.microsoft.com/en-us/library/system.windows.forms.controlstyles.aspx

                SetStyle(ControlStyles.SupportsTransparentBackColor, true);	// 透過対応
                SetStyle(ControlStyles.UserPaint, true);			// 自前で描画する
                SetStyle(ControlStyles.ResizeRedraw, true);			// サイズ変更があると、再描画する

                InitializeComponent();

                // Nothing is selected right after construction, so all four buttons start
                // disabled; the list selection handlers wired below are what enable them later.
                btnAdd.Enabled = false;
                btnDelete.Enabled = false;
                btnUp.Enabled = false;
                btnDown.Enabled = false;

                lbxUnselected.ListItemSelectionChanged += new EventHandler(lbxUnselected_OnListItemSelectionChanged);
                lbxSelected.ListItemSelectionChanged += new EventHandler(lbxSelected_OnListItemSelectionChanged);

                btnAdd.Command += btnAdd_OnCommand;
                btnUp.Command += btnUp_OnCommand;
                btnDown.Command += btnDown_OnCommand;
                btnDelete.Command += btnDelete_OnCommand;

                bSuccess = true;
            }
            finally
            {
                // 上記の初期化が失敗したら、
                // 作り掛けのコンポーネントが部分的に残ることになり、
                // それを外部から（Idispossableインターフェースを通じて）
                // 解放しようがないので、失敗した場合はここで解放しておく
                if (!bSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Maps a known field id to its display label by testing each id in turn with CompareTo;
        /// for example "name" yields "氏名". A null, empty or unknown id falls through every branch
        /// and returns null.
        /// </summary>
        public String Id2Name(String strDataId)
        {
            String strDataName = null;

            if (String.IsNullOrEmpty(strDataId) == true)
            {
            }
            else if (strDataId.CompareTo("control_number") == 0)
            { strDataName = "社員・管理番号"; }
            else if (strDataId.CompareTo("department") == 0)
            { strDataName = "部署"; }
            else if (strDataId.CompareTo("name") == 0)
            { strDataName = "氏名"; }
            else if (strDataId.CompareTo("name_kana") == 0)
            { strDataName = "氏名カナ"; }
            else if (strDataId.CompareTo("mynumber") == 0)
            { strDataName = "個人番号"; }
            else if (strDataId.CompareTo("address") == 0)
            { strDataName = "住所"; }
            else if (strDataId.CompareTo("birthday") == 0)
            { strDataName = "生年月日"; }
            else if (strDataId.CompareTo("family_name") == 0)
            { strDataName = "家族氏名"; }
            else if (strDataId.CompareTo("family_name_kana") == 0)
            { strDataName = "家族氏名カナ"; }
            else if (strDataId.CompareTo("family_mynumber") == 0)
            { strDataName = "家族個人番号"; }
            else if (strDataId.CompareTo("family_birthday") == 0)
            { strDataName = "家族生年月日"; }

            return strDataName;
        }

        /// <summary>
        /// When disposing, the designer container is released first, and base.Dispose runs in
        /// finally so the control itself is still released if that throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Puts the ids named in strDataIdList into the selected list in the given order, then puts
        /// every remaining id from the fixed set into the unselected list. Returns true or throws;
        /// a null argument throws at Split.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean SetItem(String strDataIdList)
        {
            String[] strAllDataIdList = null;
            String strDataId = null;
            String[] strDataIdListInside = null;
            Int32 intItem = 0;
            Int32 intSize = 0;
            Int32 intIndex = 0;
            Dictionary<String, Int32> dicDataIdListInside = null;

            // This array fixes both the set of known ids and the order in which unselected items
            // are added.
            strAllDataIdList = new String[] {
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
            dicDataIdListInside = new Dictionary<String, Int32>();

            // Splitting "name,,address" gives "name", "" and "address"; the empty entry is
            // skipped, so the selected list gets name then address, and the other nine ids go to
            // the unselected list.
            strDataIdListInside = strDataIdList.Split(',');
            intSize = strDataIdListInside.Length;
            for (intIndex = 0; intIndex < intSize; intIndex++)
            {
                // 空要素を読み飛ばす
                strDataId = strDataIdListInside[intIndex];
                if (String.IsNullOrEmpty(strDataId))
                {
                    continue;
                }

                intItem = Selected.AddItem(Id2Name(strDataId), strDataId);
                // The dictionary records which ids were placed on the selected side; an id that
                // appears twice in the input makes Dictionary.Add throw ArgumentException.
                dicDataIdListInside.Add(strDataId, intItem);
            }
            Selected.Layout(false);

            // 選択済みでない項目を未選択側に追加する
            intSize = strAllDataIdList.Length;
            for (intIndex = 0; intIndex < intSize; intIndex++)
            {
                strDataId = strAllDataIdList[intIndex];

                // Only ids not already selected are added here, so no id ends up in both lists.
                // Ids in the input that are outside the fixed set stay selected with a null label.
                if (!dicDataIdListInside.ContainsKey(strDataId))
                {
                    Unselected.AddItem(Id2Name(strDataId), strDataId);
                }
            }
            Unselected.Layout(true);

            return true;
        }

        public Int32 SelectedCount
        {
            get { return lbxSelected.Items.Count; }
        }

        public FBSPROP0240_ListBox Selected
        {
            get { return lbxSelected; }
        }

        public Int32 UnselectedCount
        {
            get { return lbxUnselected.Items.Count; }
        }

        public FBSPROP0240_ListBox Unselected
        {
            get { return lbxUnselected; }
        }

        public Boolean Checked
        {
            // Marshals the value as a one-byte boolean when it is returned to unmanaged callers.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return chkPrintTitle.Checked; }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Called only after an add or delete move has changed the lists.
        /// </summary>
        protected void raise_ValueChanged(object value0, System.EventArgs value1)
        {
            EventHandler handler;
            handler = this.ValueChanged;
            if (handler != null)
            {
                // フィールドから値を取得しておかないと、
                // ヌルチェック後に値が変更され、handlerがnullになる恐れがある。
                handler(value0, value1);
            }
        }

        private void lbxUnselected_OnListItemSelectionChanged(object sender, EventArgs e)
        {
            // Adding needs at least one chosen item in the unselected list.
            if (lbxUnselected.CountSelectedItem() > 0)
            {
                btnAdd.Enabled = true;
                return;
            }
            btnAdd.Enabled = false;
        }

        private void lbxSelected_OnListItemSelectionChanged(object sender, EventArgs e)
        {
            // Moving up or down acts on a single item, so these buttons are enabled only when
            // exactly one item is chosen; deleting works for one or more.
            if (lbxSelected.CountSelectedItem() == 1)
            {
                btnUp.Enabled = true;
                btnDown.Enabled = true;
            }
            else
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }

            if (lbxSelected.CountSelectedItem() > 0)
            {
                btnDelete.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
            }
        }

        private void btnAdd_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            List<AfxListItem> aliSelected = null;
            aliSelected = lbxUnselected.GetSelectedItem();
            // If nothing was taken from the source list, or the destination refuses the items, the
            // method returns before anything is removed, so no item is lost from both lists.
            if (aliSelected == null)
            {
                return;
            }

            if (lbxSelected.AddItem(aliSelected) == false)
            {
                return;
            }

            lbxSelected.Layout(false);

            // The moved items are removed from the source only after the destination has accepted
            // them. The add button is then reset from whatever selection remains.
            lbxUnselected.RemoveSelection();
            lbxUnselected.Layout(true);
            if (lbxUnselected.CountSelectedItem() > 0)
            {
                btnAdd.Enabled = true;
            }
            else
            {
                btnAdd.Enabled = false;
            }

            // ValueChangedイベントを起こす
            raise_ValueChanged(this, new EventArgs());
        }

        private void btnUp_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            lbxSelected.UpSelectedItem();
            lbxSelected.Layout(false);
        }

        private void btnDown_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            lbxSelected.DownSelectedItem();
            lbxSelected.Layout(false);
        }

        private void btnDelete_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            List<AfxListItem> aliSelected = null;
            aliSelected = lbxSelected.GetSelectedItem();
            if (aliSelected == null)
            {
                return;
            }

            // Mirrors the add move in the other direction: the unselected list must accept the
            // items before they are removed from the selected list.
            if (lbxUnselected.AddItem(aliSelected) == false)
            {
                return;
            }

            lbxUnselected.Layout(true);

            lbxSelected.RemoveSelection();
            lbxSelected.Layout(false);
            if (lbxSelected.CountSelectedItem() > 0)
            {
                btnDelete.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
            }

            // ValueChangedイベントを起こす
            raise_ValueChanged(this, new EventArgs());

            // 項目移動ボタンの使用不可
            btnUp.Enabled = false;
            // After a delete the up and down buttons are disabled regardless of what stays
            // selected, and they are enabled again by the next selection change.
            btnDown.Enabled = false;
        }
    }
}
