/*
 * Turns a transparent, text-less Label into a hover-image button with a hand cursor, no margin and
 * flat style. Two stored images drive it: the MouseEnter handler shows the hover image and the
 * MouseLeave handler puts back the normal one. The ImageNormal and ImageHover properties only
 * store their image, so the picture on screen changes at the next enter or leave of the pointer.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Windows.Forms;

namespace Bratadex.Ctrl
{
    public class CLabelImageButton: Label
    {
        private Image m_imgNormal = null;
        private Image m_imgHover = null;

        public CLabelImageButton()
        {
            // Stays false if any setup step throws, so the finally block disposes the half-built
            // label; the exception still propagates to the caller.
            Boolean l_blnInitComponent = false;
            try
            {
                //コンポーネント初期化
                BackColor = System.Drawing.Color.Transparent;
                Cursor = System.Windows.Forms.Cursors.Hand;
                FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                Margin = new Padding(0);
                Text = "";

                //イベントの登録
                this.MouseEnter += new System.EventHandler(OnMouseEnter);
                this.MouseLeave += new System.EventHandler(OnMouseLeave);

                //プロパティの初期化
                m_imgNormal = null;
                m_imgHover = null;

                l_blnInitComponent = true;
            }
            finally
            {
                //コンポーネントの初期化に失敗時
                if (l_blnInitComponent == false)
                {
                    //破棄
                    Dispose();
                }
            }
        }

        private void OnMouseEnter(object sender, System.EventArgs e)
        {
            // With no hover image set, this clears the label's image while the pointer is over it.
            Image = m_imgHover;
        }

        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            Image = m_imgNormal;
        }

        public Image ImageNormal
        {
            get 
            {
                return m_imgNormal;
            }
            set
            {
                // Stores the image without showing it, so a label whose Image was never set stays
                // blank until the first MouseLeave.
                m_imgNormal = value;
            }
        }

        public Image ImageHover
        {
            get 
            {
                return m_imgHover;
            }
            set 
            {
                m_imgHover = value;
            }
        }
    }
}
