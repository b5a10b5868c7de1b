/*
 * A scrollable list control that hosts AfxListItem rows inside an inner panel and keeps them in
 * m_lstListItem, whose order is the display order. Callers add items, then call Layout to stack
 * the rows, stripe their backgrounds and size the panel. The operations that reorder or drop rows
 * (UpSelectedItem, DownSelectedItem, RemoveSelection and sorting) change only the list or the
 * panel's children. Layout must run afterwards for row positions and stripes to match. Each row's
 * SelectedChanged is forwarded as ListItemSelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// FBSPROP0240_ListBox の概要の説明です。
    /// </summary>
    public class FBSPROP0240_ListBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised once per row click, with this control as sender, after that row's selection has
        /// toggled.
        /// </summary>
        public event EventHandler ListItemSelectionChanged;

        private System.Windows.Forms.Panel pnlItems;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private List<AfxListItem> m_lstListItem;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Alternating stripes by index: even indexes (0, 2, ...) get the pale tint and odd ones
        /// get white, so index 3 is white.
        /// </summary>
        public static System.Drawing.Color GetBackColor(int nIndex)
        {
            Color clrBack = Color.White;
            if(nIndex % 2 == 0)
            {
                clrBack = Color.FromArgb(238,247,248);
            }
            else
            {
                clrBack = Color.FromArgb(255,255,255);
            }
            return clrBack;
        }

        /// <summary>
        /// Copies only the Text and Data of each given item into new rows; the given items
        /// themselves and their selection state are not carried over. Returns false for null or
        /// empty input, otherwise true.
        /// </summary>
        public bool AddItem(List<AfxListItem> lstItem)
        {
            bool bResult;
            int nCnt;
            AfxListItem li;

            if(lstItem == null)
            {
                bResult = false;
                return bResult;
            }

            if(lstItem.Count == 0)
            {
                bResult = false;
                return bResult;
            }

            for(nCnt = 0; nCnt < lstItem.Count; nCnt++)
            {
                li = lstItem[nCnt];
                AddItem(li.Text, li.Data);
            }
            bResult = true;

            return bResult;
        }

        /// <summary>
        /// The new row is appended last, so the returned index is Count - 1, for example 0 for the
        /// first row. Its position is not set until Layout runs.
        /// </summary>
        public int AddItem(string strText, Object objItemData)
        {
            int nResult;
            AfxListItem li = null;
            li = new AfxListItem();
            // - リストにリストアイテムを追加する
            pnlItems.Controls.Add(li);

            m_lstListItem.Add(li);
            li.Text = strText;
            li.Data = objItemData;

            li.SelectedChanged += new System.EventHandler(this.ListItem_OnSelectedChanged);

            nResult = m_lstListItem.Count - 1;

            return nResult;
        }
        /// <summary>
        /// リストをレイアウトする
        /// </summary>
        public void Layout(bool bSort)
        {
            AfxListItem li;
            int nNextTop;
            int nBottom;
            int nCnt;
            Color clrBack;
            FBSPROP0240_ListBoxComparer lic = null;

            li = null;

            if(m_lstListItem == null)
            {
                return;
            }

            // When sorting, the list order is replaced by the comparer's order before positions
            // are computed.
            if(bSort)
            {
                lic = new FBSPROP0240_ListBoxComparer();
                m_lstListItem.Sort(lic);
            }

            // Rows start at -1 and each next top is the previous bottom minus 1, so neighboring
            // FixedSingle borders overlap into one line. For 20-pixel rows, the first spans -1 to
            // 19 and the second starts at 18.
            nNextTop = -1;

            for(nCnt = 0; nCnt < m_lstListItem.Count; nCnt++)
            {
                li = m_lstListItem[nCnt];
                li.Left = -1;
                li.Top = nNextTop;
                li.Width = this.Width;

                // The stripe is stored before li.Layout so the recolor uses it; a selected row
                // keeps the highlight instead.
                clrBack = FBSPROP0240_ListBox.GetBackColor(nCnt);
                li.DefaultBackColor = clrBack;

                li.Layout();
                nNextTop = li.Bottom - 1;
            }

            // nNextTop stays -1 only when there are no rows, which gives a panel height of 0.
            // Otherwise the height is the last row's bottom: a bottom of 39 gives nNextTop 38 and
            // a height of 39.
            if(nNextTop == -1)
            {
                nBottom = 0;
            }
            else
            {
                nBottom = nNextTop + 1;
            }

            pnlItems.Height = nBottom;

            // With AutoScroll on, a panel taller than the control makes the control scroll.
            pnlItems.Width = this.ClientSize.Width;
            pnlItems.Refresh();

            pnlItems.Select();
        }
        /// <summary>
        /// アイテムをすべて消す
        /// </summary>
        public void Clear()
        {
            int nCnt;
            AfxListItem li = null;

            if(m_lstListItem == null)
            {
                return;
            }

            if(m_lstListItem.Count == 0)
            {
                return;
            }

            for(nCnt = 0; nCnt < m_lstListItem.Count; nCnt++)
            {
                li = m_lstListItem[nCnt];
                pnlItems.Controls.Remove(li);
                li.SelectedChanged -= new System.EventHandler(this.ListItem_OnSelectedChanged);
                li.Dispose();
            }
            m_lstListItem.Clear();
        }

        public int CountSelectedItem()
        {
            int nResult;
            int nCount;
            int nCnt;
            AfxListItem li = null;
            nCount = 0;
            if(m_lstListItem == null)
            {
                nResult = nCount;
                return nResult;
            }

            for(nCnt = 0; nCnt < m_lstListItem.Count; nCnt++)
            {
                li = m_lstListItem[nCnt];
                if(li.Selected == true)
                {
                    nCount = nCount + 1;
                }
            }
            nResult = nCount;
            return nResult;
        }
        /// <summary>
        /// 選択状態をはずす
        /// </summary>
        public void RemoveSelection()
        {
            int nCnt;
            int nCnt2;
            AfxListItem li = null;
            List<AfxListItem> lstRemove = null;

            if(m_lstListItem == null)
            {
                return;
            }

            if(m_lstListItem.Count == 0)
            {
                return;
            }

            lstRemove = new List<AfxListItem>();
            for(nCnt = 0; nCnt < m_lstListItem.Count; nCnt++)
            {
                li = m_lstListItem[nCnt];
                if(li.Selected == true)
                {
                    pnlItems.Controls.Remove(li);
                    lstRemove.Add(li);
                }
            }

            for(nCnt2 = 0; nCnt2 < lstRemove.Count; nCnt2++)
            {
                li = lstRemove[nCnt2];
                m_lstListItem.Remove(li);
            }
        }
        
        /// <summary>
        /// Returns null rather than an empty list when there are no rows or none are selected, so
        /// callers must check for null. Rows come back in display order.
        /// </summary>
        public List<AfxListItem> GetSelectedItem()
        {
            List<AfxListItem> lstResult;
            List<AfxListItem> lstSelect = null;
            AfxListItem li = null;

            int nCnt;

            if(m_lstListItem == null)
            {
                lstResult = null;
                return lstResult;
            }

            if(m_lstListItem.Count == 0)
            {
                lstResult = null;
                return lstResult;
            }


            lstSelect = new List<AfxListItem>();
            for(nCnt = 0; nCnt < m_lstListItem.Count; nCnt++)
            {
                li = m_lstListItem[nCnt];
                if(li.Selected == true)
                {
                    lstSelect.Add(li);
                }
            }

            if(lstSelect.Count == 0)
            {
                lstResult = null;
            }
            else
            {
                lstResult = lstSelect;
            }

            return lstResult;
        }

        /// <summary>
        /// Removes all selected rows and reinserts them as one block starting one slot above the
        /// first selected row. For A,B,C,D with C and D selected, the block goes to index 1, giving
        /// A,C,D,B. Returns false when the first selected row is already at the top.
        /// </summary>
        public bool UpSelectedItem()
        {
            List<AfxListItem> lstSelect = null;
            bool bResult;
            int nCnt;
            int nIndex;
            AfxListItem li = null;

            if(m_lstListItem == null)
            {
                bResult = false;
                return bResult;
            }

            if(m_lstListItem.Count == 0)
            {
                bResult = false;
                return bResult;
            }

            lstSelect = GetSelectedItem();

            if(lstSelect == null)
            {
                bResult = false;
                return bResult;
            }

            nIndex = m_lstListItem.IndexOf(lstSelect[0]);

            if(nIndex == 0)
            {
                bResult = false;
                return bResult;
            }

            int nNewIndex = nIndex - 1;

            for(nCnt = 0; nCnt < lstSelect.Count; nCnt++)
            {
                li = lstSelect[nCnt];
                m_lstListItem.Remove(li);
            }

            m_lstListItem.InsertRange(nNewIndex, lstSelect);

            bResult = true;

            return bResult;
        }
        /// <summary>
        /// Removes all selected rows and reinserts them as one block starting one slot below the
        /// first selected row's old index. For A,B,C,D with B and C selected, the result is
        /// A,D,B,C. Returns false when the first selected index plus the selection count minus 1
        /// equals the last index.
        /// </summary>
        public bool DownSelectedItem()
        {
            List<AfxListItem> lstSelect = null;
            bool bResult;
            int nCnt;
            AfxListItem li = null;
            int nLastListIndex;
            int nIndex;


            if(m_lstListItem == null)
            {
                bResult = false;
                return bResult;
            }

            if(m_lstListItem.Count == 0)
            {
                bResult = false;
                return bResult;
            }

            lstSelect = GetSelectedItem();

            if(lstSelect == null)
            {
                bResult = false;
                return bResult;
            }
            nLastListIndex = m_lstListItem.Count - 1;

            nIndex = m_lstListItem.IndexOf(lstSelect[0]);

            if((nIndex + (lstSelect.Count - 1)) == nLastListIndex)
            {
                bResult = false;
                return bResult;
            }
            int nNewIndex = nIndex + 1;

            for(nCnt = 0; nCnt < lstSelect.Count; nCnt++)
            {
                li = lstSelect[nCnt];
                m_lstListItem.Remove(li);
            }

            m_lstListItem.InsertRange(nNewIndex, lstSelect);

            bResult = true;

            return bResult;
        }

        public void ListItem_OnSelectedChanged(System.Object sender, System.EventArgs e)
        {
            if (ListItemSelectionChanged != null)
            {
                ListItemSelectionChanged(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// A click on the control's own empty area moves focus to the panel.
        /// </summary>
        public void OnClick(System.Object sender, System.EventArgs e)
        {
            pnlItems.Select();
        }

        /// <summary>
        /// Returns the internal list itself, not a copy.
        /// </summary>
        public List<AfxListItem> Items
        {
            get
            {
                return this.m_lstListItem;
            }
        }
        
        /// <summary>
        /// The list is created before InitializeComponent and the click wiring. On any exception
        /// the partly built control is disposed and the original exception is rethrown.
        /// </summary>
        public FBSPROP0240_ListBox()
        {
            try
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                m_lstListItem = new List<AfxListItem>();

                // この呼び出しは、Windows.Form コンポーネント デザイナで必要です。
                InitializeComponent();

                this.Click += new System.EventHandler(this.OnClick);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlItems = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlItems
            // 
            this.pnlItems.Location = new System.Drawing.Point(0, 0);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(0, 0);
            this.pnlItems.TabIndex = 0;
            this.pnlItems.TabStop = true;
            // 
            // FBSPROP0240_ListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlItems);
            this.Name = "FBSPROP0240_ListBox";
            this.Size = new System.Drawing.Size(103, 151);
            this.ResumeLayout(false);
        }
        #endregion

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // When disposing, the owned components are released inside try so base.Dispose still
            // runs even if that release throws.
            if (disposing)
            {
               try{
               DisposeComponents();
               }
               finally{
                base.Dispose(true);
               }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
    }
}
