/*
 * Event data carrying a selected thumbnail index, where -1 means none. The wrapped EventArgs is
 * ignored, and Dispose resets the index to -1.
 */
using System;

internal class CAfxPreviewThumbnailEventArgs : EventArgs, IDisposable
{
    private int m_nSelectedImage;

    public CAfxPreviewThumbnailEventArgs(EventArgs e)
    {
        m_nSelectedImage = -1;
    }

    public int GetSelectedImage()
    {
        int nRetVal = m_nSelectedImage;
        return nRetVal;
    }
    public void SetSelectedImage(int nImage)
    {
        m_nSelectedImage = nImage;
    }

    protected virtual void Dispose(bool bDisposing)
    {
        if (bDisposing)
        {
            m_nSelectedImage = -1;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
