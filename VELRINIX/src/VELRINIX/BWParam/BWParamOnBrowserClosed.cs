/*
 * Carries what is handed around when a browser is closed. It holds a list of per-file records,
 * each with a file id, a parent file id, a list item, a FileData pointer, a reload kind and an
 * updated flag. Around that list sit connection pointers and a progress state. getReloadKind folds
 * the records' kinds into one answer, with AllList winning over OnePoint and OnePoint over None. A
 * progress step runs from setProgressProcessKind, which marks work pending, to
 * setProgressCompletedResult, which stores the return code and marks it done, and
 * clearProgressParam returns to idle.
 */
using System;
using System.Collections.Generic;


namespace VELRINIX.BWParam
{
    public class BWParamOnBrowserClosedData : IDisposable
    {
        private String m_pa_strFileId = null;
        private String m_pa_strParentFileId = null;
        private VELRINIXListViewItem m_pa_cVELRINIXListViewItem = null;
        private unsafe FileData* m_pa_cFileData = null;
        /// <summary>
        /// ReloadKind.None is 1, so a zero-initialized ReloadKind would not be None; this
        /// initializer, the constructor and clear therefore set None explicitly.
        /// </summary>
        private ReloadKind m_pa_cReloadKind = ReloadKind.None;
        private bool m_pa_bExistUpdatedFileData = false;

        public unsafe BWParamOnBrowserClosedData(String pa_strFileId, String pa_strParentFileId)
        {
            this.m_pa_strFileId = null;
            this.m_pa_strParentFileId = null;

            this.m_pa_cVELRINIXListViewItem = null;

            this.m_pa_cFileData = null;

            this.m_pa_cReloadKind = BWParamOnBrowserClosedData.ReloadKind.None;
            this.m_pa_bExistUpdatedFileData = false;

            // Ids are stored as given, null included; the getters turn null or empty into
            // String.Empty.
            this.m_pa_strFileId = pa_strFileId;
            this.m_pa_strParentFileId = pa_strParentFileId;
        }

        private void release()
        {
            this.clear(true);
        }

        /// <summary>
        /// Resets the record to its empty state. The strings and the list item reference are always
        /// dropped. The FileData pointer is freed with Module1.acof and nulled only when
        /// bMemoryRelease is true; with false it is left as it is, neither freed nor nulled.
        /// </summary>
        public void clear(bool bMemoryRelease)
        {
            //  文字列
            this.m_pa_strFileId = null;
            this.m_pa_strParentFileId = null;

            //  VELRINIXListViewItem
            this.m_pa_cVELRINIXListViewItem = null;

            //  FileData構造体
            unsafe
            {
                FileData* pa_cFileData = null;

                if (true == bMemoryRelease)
                {
                    // The pointer must be non-null both as a pointer and as an nint before it is
                    // freed. The field is nulled afterwards, so a later clear(true) or Dispose
                    // does not free it a second time.
                    if ((false == (null == this.m_pa_cFileData))
                            && (false == (0 == (nint)this.m_pa_cFileData)))
                    {
                        pa_cFileData = this.m_pa_cFileData;
                        if (null != pa_cFileData)
                        {
                            Module1.acof(pa_cFileData, 1u);
                        }
                        this.m_pa_cFileData = null;
                    }
                }
            }

            this.m_pa_cReloadKind = BWParamOnBrowserClosedData.ReloadKind.None;
            this.m_pa_bExistUpdatedFileData = false;
        }

        //
        //  ゲッター
        //
        public String getFileId()
        {
            // Never returns null: null and empty both map to String.Empty, so callers can compare
            // without a null check.
            return (false == String.IsNullOrEmpty(this.m_pa_strFileId))
                            ? this.m_pa_strFileId
                            : String.Empty;
        }

        public String getParentFileId()
        {
            return (false == String.IsNullOrEmpty(this.m_pa_strParentFileId))
                            ? this.m_pa_strParentFileId
                            : String.Empty;
        }

        public VELRINIXListViewItem getVELRINIXListViewItem()
        {
            VELRINIXListViewItem cVELRINIXListViewItem = null;

            cVELRINIXListViewItem = this.m_pa_cVELRINIXListViewItem;

            return cVELRINIXListViewItem;
        }

        /// <summary>
        /// Returns the stored pointer itself, not a copy; it stays owned by this record and is
        /// invalid after clear(true) or Dispose frees it.
        /// </summary>
        public unsafe FileData* getFileData()
        {
            FileData* pa_cFileData = null;

            pa_cFileData = this.m_pa_cFileData;

            return pa_cFileData;
        }

        public void setReloadKind(BWParamOnBrowserClosedData.ReloadKind pa_cReloadKind)
        {
            this.m_pa_cReloadKind = pa_cReloadKind;
        }

        public BWParamOnBrowserClosedData.ReloadKind getReloadKind()
        {
            BWParamOnBrowserClosedData.ReloadKind eReloadKind = this.m_pa_cReloadKind;

            return eReloadKind;
        }

        public void setExistUpdatedFileData(bool pa_bExistUpdatedFileData )
        {
            this.m_pa_bExistUpdatedFileData = pa_bExistUpdatedFileData;
        }

        public bool existUpdatedFileData()
        {
            return this.m_pa_bExistUpdatedFileData;
        }

        /// <summary>
        /// Reload request of one record; the outer getReloadKind ranks AllList above OnePoint above
        /// None.
        /// </summary>
        public enum ReloadKind
        {
            None = 1,
            OnePoint = 2,
            AllList = 3,
        }

        #region IDisposable メンバ

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.release();
            }
        }

        /// <summary>
        /// Dispose(true) reaches clear(true) through release; calling it twice frees nothing more,
        /// because the pointer was nulled the first time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    public partial class BWParamOnBrowserClosed : IDisposable
    {
        /// <summary>
        /// Unmanaged connection, client and login pointers; the constructor nulls them and the
        /// getters return them as stored.
        /// </summary>
        private unsafe ConnectSettings*     m_pa_cConnectSettings       = null;
        private unsafe ClientData*          m_pa_cClientData            = null;
        private unsafe LoginData*           m_pa_cLoginData             = null;

        private ProgressProcessKind         m_eProgressProcessKind      = ProgressProcessKind.None;
        private bool                        m_pa_bProgressCompleted     = false;
        private int                         m_pa_iProgressReturnCode    = 0;

        private List<BWParamOnBrowserClosedData> m_pa_cBWParamOnBrowserClosedDataList = null;

        private unsafe char*            m_pa_strFileListFileId      = null;

        public unsafe BWParamOnBrowserClosed()
        {
            this.m_pa_cConnectSettings = null;
            this.m_pa_cClientData = null;
            this.m_pa_cLoginData = null;
            
            // Starts idle with completed true, so isProgressCompleted reports done before any step
            // has begun.
            this.clearProgressParam();

            this.m_pa_cBWParamOnBrowserClosedDataList = new List<BWParamOnBrowserClosedData>();
            
            this.m_pa_strFileListFileId = null;
        }

        private void release()
        {
            this.clear(true);
        }

        //
        //  ゲッター
        //
        public unsafe ConnectSettings* getConnectSettings()
        {
            return this.m_pa_cConnectSettings;
        }

        public unsafe ClientData* getClientData()
        {
            return this.m_pa_cClientData;
        }

        public unsafe LoginData* getLoginData()
        {
            return this.m_pa_cLoginData;
        }

        public void clearProgressParam()
        {
            this.m_pa_bProgressCompleted = true;
            this.m_pa_iProgressReturnCode = 0;
            this.m_eProgressProcessKind = BWParamOnBrowserClosed.ProgressProcessKind.None;
        }

        /// <summary>
        /// Begins a step by storing its kind and clearing completed; the return code keeps its old
        /// value until setProgressCompletedResult overwrites it.
        /// </summary>
        public void setProgressProcessKind(BWParamOnBrowserClosed.ProgressProcessKind eProgressProcessKind)
        {
            this.m_eProgressProcessKind = eProgressProcessKind;
            this.m_pa_bProgressCompleted = false;
        }

        public BWParamOnBrowserClosed.ProgressProcessKind getProgressProcessKind()
        {
            return this.m_eProgressProcessKind;
        }

        /// <summary>
        /// Ends the current step by storing iRC and marking it completed; the kind is left as set,
        /// so the finished step can still be read.
        /// </summary>
        public void setProgressCompletedResult(int iRC)
        {
            this.m_pa_iProgressReturnCode = iRC;
            this.m_pa_bProgressCompleted = true;
        }

        public bool isProgressCompleted()
        {
            return this.m_pa_bProgressCompleted;
        }

        public int getProgressReturnCode()
        {
            return this.m_pa_iProgressReturnCode;
        }

        public int getBrowserClosedDataCount()
        {
            int iRetCount = 0;

            if (null != this.m_pa_cBWParamOnBrowserClosedDataList)
            {
                iRetCount = this.m_pa_cBWParamOnBrowserClosedDataList.Count;
            }

            return iRetCount;
        }

        /// <summary>
        /// Returns null when the list is null or the index is at or past Count; stored entries may
        /// themselves be null.
        /// </summary>
        public BWParamOnBrowserClosedData getBrowserClosedData(int intIdx)
        {
            BWParamOnBrowserClosedData pa_cBWParamOnBrowserClosedData = null;

            if ((null != this.m_pa_cBWParamOnBrowserClosedDataList)
                    && (this.m_pa_cBWParamOnBrowserClosedDataList.Count > intIdx))
            {
                pa_cBWParamOnBrowserClosedData = this.m_pa_cBWParamOnBrowserClosedDataList[intIdx];
            }

            return pa_cBWParamOnBrowserClosedData;
        }

        /// <summary>
        /// Folds all records into one kind: AllList if any record asks for it, else OnePoint if any
        /// does, else None. Null records are skipped, and an empty or null list gives None.
        /// Example: the kinds [None, OnePoint, AllList, OnePoint] set OnePoint at index 1, then
        /// AllList at index 2, where the loop stops and AllList is returned.
        /// </summary>
        public BWParamOnBrowserClosedData.ReloadKind getReloadKind()
        {
            int iIdx = 0;

            BWParamOnBrowserClosedData.ReloadKind eReloadKind = BWParamOnBrowserClosedData.ReloadKind.None;
            bool bNeedEndFindReloadKind = false;

            BWParamOnBrowserClosedData.ReloadKind eWorkReloadKind;

            if ((null != this.m_pa_cBWParamOnBrowserClosedDataList)
                    && (0 < this.m_pa_cBWParamOnBrowserClosedDataList.Count))
            {
                bNeedEndFindReloadKind = false;
                for (iIdx = 0; (iIdx < this.m_pa_cBWParamOnBrowserClosedDataList.Count); iIdx++)
                {
                    if (null != this.m_pa_cBWParamOnBrowserClosedDataList[iIdx])
                    {
                        eWorkReloadKind = this.m_pa_cBWParamOnBrowserClosedDataList[iIdx].getReloadKind();

                        // There is no case for None, so a None record never downgrades a OnePoint
                        // already found.
                        switch (eWorkReloadKind)
                        {
                            case BWParamOnBrowserClosedData.ReloadKind.OnePoint:
                                eReloadKind = BWParamOnBrowserClosedData.ReloadKind.OnePoint;
                                break;
                            case BWParamOnBrowserClosedData.ReloadKind.AllList:
                                eReloadKind = BWParamOnBrowserClosedData.ReloadKind.AllList;
                                bNeedEndFindReloadKind = true;
                                break;
                        }

                        if (true == bNeedEndFindReloadKind)
                        {
                            break;
                        }
                    }
                }
            }

            return eReloadKind;
        }

        #region IDisposable メンバ

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.release();
            }
        }

        /// <summary>
        /// These numbers differ from ReloadKind's. OnePoint and AllList match, but None is 0 here
        /// against 1 there, and GetListViewItem is 1, the number of ReloadKind.None. Casting
        /// between the two enums therefore does not map None to None.
        /// </summary>
        public enum ProgressProcessKind
        {
            None = 0,
            GetListViewItem = 1,
            OnePoint = 2,
            AllList = 3,
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
