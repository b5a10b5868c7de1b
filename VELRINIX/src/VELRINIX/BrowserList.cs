using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// The browser windows the folder list opened for MS Office Online editing, each under its
    /// screen key with the id of the file it edits. tmrBrowserMonitoring_Tick walks the list to
    /// find the windows that have been closed.
    /// </summary>
    public class BrowserList : IDisposable
    {
        /// <summary>One open browser window.</summary>
        public class Entry
        {
            public string ScreenKey;
            public string FileId;
            public Form Window;
        }

        private List<Entry> m_lstEntry = new List<Entry>();

        /// <summary>Adds a window under its screen key.</summary>
        public void Add(string sScreenKey, string sFileId, Form cWindow)
        {
            Entry cEntry = new Entry();
            cEntry.ScreenKey = sScreenKey;
            cEntry.FileId = sFileId;
            cEntry.Window = cWindow;
            m_lstEntry.Add(cEntry);
        }

        /// <summary>The open window that edits the file, or null.</summary>
        public Entry FindByFileId(string sFileId)
        {
            foreach (Entry cEntry in m_lstEntry)
            {
                if (cEntry.FileId == sFileId && null != cEntry.Window && !cEntry.Window.IsDisposed)
                {
                    return cEntry;
                }
            }
            return null;
        }

        /// <summary>Takes out and returns the entries whose window has been closed.</summary>
        public List<Entry> TakeClosed()
        {
            List<Entry> lstClosed = m_lstEntry.FindAll(x => null == x.Window || x.Window.IsDisposed || !x.Window.Visible);
            m_lstEntry.RemoveAll(x => lstClosed.Contains(x));
            return lstClosed;
        }

        public int Count
        {
            get { return m_lstEntry.Count; }
        }

        /// <summary>Closes every window still open.</summary>
        public void Dispose()
        {
            foreach (Entry cEntry in m_lstEntry)
            {
                if (null != cEntry.Window && !cEntry.Window.IsDisposed)
                {
                    cEntry.Window.Dispose();
                }
            }
            m_lstEntry.Clear();
        }
    }
}
