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
