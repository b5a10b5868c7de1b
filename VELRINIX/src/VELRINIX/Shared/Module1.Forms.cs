using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// The form registry: the program's forms are the open forms of the application
    /// (Application.OpenForms, hidden ones included).
    /// </summary>
    public static partial class Module1
    {
        /// <summary>Name of the "processing" overlay panel that VELRINIXForm puts over a screen.</summary>
        private const string PROCESSING_PANEL_NAME = "m_p_pnlProcessingScreen";

        /// <summary>The open form of exactly this type, or null when none is open.</summary>
        public static Form GetForm(Type typeForm)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeForm && !form.IsDisposed) return form;
            }
            return null;
        }

        public static Form FindForm(Type typeForm) { return GetForm(typeForm); }
        public static Form GetFormInstance(Type typeForm) { return GetForm(typeForm); }
        public static Form GetOpenForm(Type typeForm) { return GetForm(typeForm); }

        /// <summary>Closes every open form of the listed types; false when one of them stays open.</summary>
        public static bool AllFormClose(List<Type> lstType)
        {
            List<Form> lstClose = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                if (lstType.Contains(form.GetType())) lstClose.Add(form);
            }
            foreach (Form form in lstClose)
            {
                form.Close();
                if (!form.IsDisposed && form.Visible) return false;
            }
            return true;
        }

        public static bool CloseForms(List<Type> lstType) { return AllFormClose(lstType); }

        /// <summary>
        /// Closes the open my-number screens (FBSPROP*) except the menu FBSPROP0040 and the active
        /// form, so the menu starts over with no screen left behind it.
        /// </summary>
        public static void ResetForms()
        {
            List<Type> lstType = new List<Type>();
            foreach (Form form in Application.OpenForms)
            {
                Type type = form.GetType();
                if (type.Name.StartsWith("FBSPROP") && type != typeof(FBSPROP0040) && form != Form.ActiveForm && !lstType.Contains(type))
                {
                    lstType.Add(type);
                }
            }
            AllFormClose(lstType);
        }

        /// <summary>Repaints the main window (the folder list).</summary>
        public static void RefreshMainForm()
        {
            Form form = GetForm(typeof(VELRINIXFolderListForm));
            if (form != null) form.Refresh();
        }

        /// <summary>Hides the "processing" overlay of every open screen.</summary>
        public static void CloseProcessingDialog()
        {
            foreach (Form form in Application.OpenForms)
            {
                foreach (Control control in form.Controls.Find(PROCESSING_PANEL_NAME, false))
                {
                    control.Visible = false;
                }
            }
        }
    }

    public static partial class VELRINIXPublic
    {
        public static Form GetExForm(Type typeForm) { return Module1.GetForm(typeForm); }
    }
}

namespace Bratadex
{
    public static class Utility
    {
        public static System.Windows.Forms.Form OpenForm(Type typeForm) { return global::VELRINIX.Module1.GetForm(typeForm); }
    }
}
