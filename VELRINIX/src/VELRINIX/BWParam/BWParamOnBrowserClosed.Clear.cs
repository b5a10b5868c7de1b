using System;

namespace VELRINIX.BWParam
{
    public partial class BWParamOnBrowserClosed
    {
        /// <summary>
        /// Empties the parameter: the progress state, the queued reload data (released with their
        /// file data when bMemoryRelease) and the file id of the list. The settings pointers belong
        /// to the main screen and are only forgotten.
        /// </summary>
        public unsafe void clear(bool bMemoryRelease)
        {
            this.clearProgressParam();

            if (null != this.m_pa_cBWParamOnBrowserClosedDataList)
            {
                foreach (BWParamOnBrowserClosedData cData in this.m_pa_cBWParamOnBrowserClosedDataList)
                {
                    if (null != cData)
                    {
                        cData.clear(bMemoryRelease);
                    }
                }
                this.m_pa_cBWParamOnBrowserClosedDataList.Clear();
            }

            if (true == bMemoryRelease && null != this.m_pa_strFileListFileId)
            {
                NativeMemory.Free(this.m_pa_strFileListFileId);
            }
            this.m_pa_strFileListFileId = null;

            this.m_pa_cConnectSettings = null;
            this.m_pa_cClientData = null;
            this.m_pa_cLoginData = null;
        }
    }
}
