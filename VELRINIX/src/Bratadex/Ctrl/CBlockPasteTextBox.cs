/*
 * Text box that turns off the built-in editing shortcuts and turns Ctrl+V and Shift+Insert into an
 * OnPasteKeyPressed event, so the owning form can react to a paste attempt while the keystroke
 * itself is swallowed.
 */
using System;
using System.Windows.Forms;

namespace Bratadex.Ctrl
{
    /// <summary>
    /// テキストボックスのコピー貼り付けを不可とする。（Ctrl+CDPからの操作を無効化する）
    /// </summary>
    class CBlockPasteTextBox : TextBox
    {

        // ***********************************************************************
        // * イベントハンドラー
        // ***********************************************************************

        public event EventHandler OnPasteKeyPressed;
        protected void raise_OnPasteKeyPressed(object value0, System.EventArgs value1)
        {
            // Copying the delegate to a local first means the null check and the call use the same
            // subscriber list, even if a handler is removed in between.
            EventHandler ev = OnPasteKeyPressed;
            if (ev != null)
            { ev(value0, value1); }
        }

        /// <summary>
        /// コンストラクタ
        /// デフォルトでコピー貼り付けは無効化。
        /// </summary>
        public CBlockPasteTextBox()
        {
            try
            {
                this.ShortcutsEnabled = false;
            }
            catch
            {
                // If setting the property throws, the half-built control is disposed before the
                // exception is rethrown to whoever tried to create it.
                this.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// キーを押したときの処理をオーバーライド
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys key)
        {
            // Tests bits rather than equality, so extra modifiers still match: Ctrl+Shift+V has
            // the Control bit and key code V and is caught here too. Returning true marks the key
            // as handled, so the base text box never sees it.
            if ((key & Keys.Control) == Keys.Control && (key & Keys.KeyCode) == Keys.V)
            {
                raise_OnPasteKeyPressed(this, new System.EventArgs());
                return true;
            }
            else if ((key & Keys.Shift) == Keys.Shift && (key & Keys.KeyCode) == Keys.Insert)
            {
                raise_OnPasteKeyPressed(this, new System.EventArgs());
                return true;
            }
            return base.ProcessCmdKey(ref msg, key);
        }
    }
}
