/*
 * Closes every open sync folder screen: it scans the application's open forms for an exact type
 * match against a fixed list, collects the matches, then closes each one not yet disposed.
 */
using System;
using System.Collections.Generic;

namespace VELRINIX
{
    /// <summary>
    /// 同期フォルダ画面管理: closes every sync folder screen when their host closes.
    /// </summary>
    public class CSyncFolderFormManager
    {
        private static readonly Type[] s_typForms =
        {
            typeof(FBSPROM0100), typeof(FBSPROM0101), typeof(FBSPROM0110), typeof(FBSPROM0111),
            typeof(FBSPROM0120), typeof(FBSPROM0130), typeof(FBSPROM0140), typeof(FBSPROM0200), typeof(FBSPROM0210),
        };

        public void CloseAll()
        {
            // Matches are gathered first because closing a form removes it from
            // Application.OpenForms, which would break the enumeration.
            List<System.Windows.Forms.Form> lstForm = new List<System.Windows.Forms.Form>();
            foreach (System.Windows.Forms.Form frm in System.Windows.Forms.Application.OpenForms)
            {
                // Matching is by exact type, so a subclass of a listed screen is not found.
                if (Array.IndexOf(s_typForms, frm.GetType()) >= 0)
                {
                    lstForm.Add(frm);
                }
            }
            foreach (System.Windows.Forms.Form frm in lstForm)
            {
                if (!frm.IsDisposed)
                {
                    frm.Close();
                }
            }
        }
    }
}
