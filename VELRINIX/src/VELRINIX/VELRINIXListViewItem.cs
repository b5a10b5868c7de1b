/*
 * A list view row that also owns two unmanaged FileData copies: the current entry and the one from
 * before a move. The setters store a clone of what they are given and free the copy they replace.
 * Clone gives the new row clones of its own, and Dispose frees both, so no pointer is shared
 * between rows or with the caller.
 */
using System;

using System.Windows.Forms;



namespace VELRINIX
{
    public class VELRINIXListViewItem : System.Windows.Forms.ListViewItem, IDisposable
    {
        private unsafe FileData* m_p_cFileData;
        private unsafe FileData* m_p_cOldFileData;
        public unsafe VELRINIXListViewItem()
        {
            m_p_cFileData = null;
            m_p_cOldFileData = null;
        }

        /// <summary>
        /// Frees each held copy with Module1.acof and nulls its field, so a second Dispose finds
        /// null and frees nothing.
        /// </summary>
        private unsafe void releaseFileData()
        {
            FileData* pa_cFileData = null;
            FileData* pa_cOldFileData = null;

            if (null != m_p_cFileData)
            {
                pa_cFileData = m_p_cFileData;
                if (null != pa_cFileData)
                {
                    Module1.acof(pa_cFileData, 1u);
                }
                m_p_cFileData = null;
            }
            if (null != m_p_cOldFileData)
            {
                pa_cOldFileData = m_p_cOldFileData;
                if (null != pa_cOldFileData)
                {
                    Module1.acof(pa_cOldFileData, 1u);
                }
                m_p_cOldFileData = null;
            }
        }

        /// <summary>
        /// Returns the held pointer, not a copy; it stays owned by this item and is freed by the
        /// next setFileData or by Dispose.
        /// </summary>
        public unsafe FileData* getFileData()
        {
            FileData* pa_cFileData = null;
            pa_cFileData = m_p_cFileData;

            return pa_cFileData;
        }

        public unsafe FileData* getOldFileData()
        {
            FileData* pa_cFileData = null;
            pa_cFileData = m_p_cOldFileData;

            return pa_cFileData;
        }

        /// <summary>Keeps a copy of the entry as the current file data (the caller keeps its own).</summary>
        public unsafe void setFileData(FileData* p_cFileData)
        {
            // Cloning before freeing the old copy keeps this correct when p_cFileData is the very
            // pointer already held.
            FileData* pa_cFileData = Module1.cloneFileData(p_cFileData);
            Module1.acof(m_p_cFileData, 1u);
            m_p_cFileData = pa_cFileData;
        }

        /// <summary>Keeps a copy of the entry as the file data before a move.</summary>
        public unsafe void setOldFileData(FileData* p_cFileData)
        {
            FileData* pa_cFileData = Module1.cloneFileData(p_cFileData);
            Module1.acof(m_p_cOldFileData, 1u);
            m_p_cOldFileData = pa_cFileData;
        }

        /// <summary>
        /// A copy of the item holding its own copies of the file data. Under Mono
        /// ListViewItem.Clone makes a plain ListViewItem, so the copy is then made here.
        /// </summary>
        public override unsafe object Clone()
        {
            ListViewItem oCopy = (ListViewItem)base.Clone();
            VELRINIXListViewItem cItem = oCopy as VELRINIXListViewItem;
            if (null == cItem)
            {
                cItem = new VELRINIXListViewItem();
                cItem.Text = oCopy.Text;
                // SubItems[0] is the item's own text, already copied through Text, so copying
                // starts at index 1.
                for (int i = 1; i < oCopy.SubItems.Count; i++)
                {
                    cItem.SubItems.Add(oCopy.SubItems[i].Text);
                }
                // An ImageKey, when set, is copied in preference to ImageIndex.
                if (!string.IsNullOrEmpty(oCopy.ImageKey)) cItem.ImageKey = oCopy.ImageKey; else cItem.ImageIndex = oCopy.ImageIndex;
                cItem.Name = oCopy.Name;
                cItem.Tag = oCopy.Tag;
                cItem.ToolTipText = oCopy.ToolTipText;
            }
            // The copy gets fresh clones through the setters, so disposing either item leaves the
            // other's data intact; a null source pointer leaves the copy's field as it was.
            if (null != m_p_cFileData) cItem.setFileData(m_p_cFileData);
            if (null != m_p_cOldFileData) cItem.setOldFileData(m_p_cOldFileData);
            return cItem;
        }

        #region IDisposable メンバ

        protected virtual void Dispose(bool disposing)
        {
            unsafe{
                if (disposing)
                {
                    this.releaseFileData();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
