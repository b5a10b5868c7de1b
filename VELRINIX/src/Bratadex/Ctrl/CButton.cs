/*
 * A WinForms button whose constructor clears the Selectable style so it cannot take focus; if that
 * setup throws, the half-built control is disposed before the exception propagates.
 */
using System.Windows.Forms;

namespace Bratadex.Ctrl
{
    /// <summary>
    /// コントロール専用ボタン
    /// </summary>
    public class CButton : System.Windows.Forms.Button
    {
        public CButton()
        {
            bool t_bAllocSucc = false;

            try
            {
                SetStyle(ControlStyles.Selectable, false);
                
                t_bAllocSucc = true;
            }
            finally
            {
                if(!t_bAllocSucc)
                {
                    this.Dispose(true);
                }
            }
        }
    };
}
