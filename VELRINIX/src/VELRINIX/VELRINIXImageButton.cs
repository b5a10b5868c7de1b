/*
 * A flat, transparent, hand-cursor Button that swaps its Image between a hover bitmap and a normal
 * bitmap as the mouse enters and leaves. InitializeComponent sets the look and wires the two mouse
 * handlers. The remove methods unhook those handlers, after which the image stops changing. Five
 * object slots hold caller data that the button itself never reads, and the three bitmaps belong
 * to the button, which disposes each non-null one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public class VELRINIXImageButton : Button
    {
        private Bitmap m_pImageNormal;

        public Bitmap ImageNormal
        {
            get { return m_pImageNormal; }
            set { m_pImageNormal = value; }
        }

        private Bitmap m_pImageHover;

        public Bitmap ImageHover
        {
            get { return m_pImageHover; }
            set { m_pImageHover = value; }
        }

        private Bitmap m_pImageInvalid;

        public Bitmap ImageInvalid
        {
            get { return m_pImageInvalid; }
            set { m_pImageInvalid = value; }
        }

        private object m_p_cParam1;
        private object m_p_cParam2;
        private object m_p_cParam3;
        private object m_p_cParam4;
        private object m_p_cParam5;

        public VELRINIXImageButton()
        {
            // The flag becomes true only after every step has run, so the finally block disposes
            // the base control only when construction throws partway.
            bool initializeAbortFlag = false;
            try
            {
                this.InitializeComponent();
                ImageNormal = null;
                ImageHover = null;
                ImageInvalid = null;
                m_p_cParam1 = null;
                m_p_cParam2 = null;
                m_p_cParam3 = null;
                m_p_cParam4 = null;
                m_p_cParam5 = null;
                initializeAbortFlag = true;
            }
            finally
            {
                if (!initializeAbortFlag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// A bitmap shared with another control would be disposed here as well, so each button
        /// needs its own. With disposing false only the base runs, since managed bitmaps must not
        /// be touched from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    {
                        IDisposable _disposableObj = ImageNormal;
                        if (_disposableObj != null) _disposableObj.Dispose();
                    }
                    {
                        IDisposable _disposableObj = ImageHover;
                        if (_disposableObj != null) _disposableObj.Dispose();
                    }
                    {
                        IDisposable _disposableObj = ImageInvalid;
                        if (_disposableObj != null) _disposableObj.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public void setParam1(object p_cParam1)
        {
            m_p_cParam1 = p_cParam1;
        }

        public object getParam1()
        {
            return m_p_cParam1;
        }

        public void setParam2(object p_cParam2)
        {
            m_p_cParam2 = p_cParam2;
        }

        public object getParam2()
        {
            return m_p_cParam2;
        }

        public void setParam3(object p_cParam3)
        {
            m_p_cParam3 = p_cParam3;
        }

        public object getParam3()
        {
            return m_p_cParam3;
        }

        public void setParam4(object p_cParam4)
        {
            m_p_cParam4 = p_cParam4;
        }

        public object getParam4()
        {
            return m_p_cParam4;
        }

        public void setParam5(object p_cParam5)
        {
            m_p_cParam5 = p_cParam5;
        }

        public object getParam5()
        {
            return m_p_cParam5;
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal by target and method.
        /// </summary>
        public void removeMouseEnterEvent()
        {
            MouseEnter -= new EventHandler(ImageButton_MouseEnter);
        }

        public void removeMouseLeaveEvent()
        {
            MouseLeave -= new EventHandler(ImageButton_MouseLeave);
        }

        /// <summary>
        /// Gives a borderless flat look with a transparent background that turns white while
        /// hovered or pressed, and sizes the button to its content.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.White;
            this.FlatAppearance.MouseOverBackColor = Color.White;
            this.FlatStyle = FlatStyle.Flat;
            this.Margin = new Padding(0);
            this.MouseEnter += new EventHandler(this.ImageButton_MouseEnter);
            this.MouseLeave += new EventHandler(this.ImageButton_MouseLeave);
        }

        /// <summary>
        /// default(Image) is null, so a null ImageHover clears the picture on hover instead of
        /// keeping the old one.
        /// </summary>
        private void ImageButton_MouseEnter(object sender, EventArgs e)
        {
            {
                Object _tmp = ImageHover;
                this.Image = _tmp != null ? (Image)_tmp : default(Image);
            }
        }

        /// <summary>
        /// Restores ImageNormal, or no image if it is null; until the first leave, the button shows
        /// whatever Image was set directly.
        /// </summary>
        private void ImageButton_MouseLeave(object sender, EventArgs e)
        {
            {
                Object _tmp = ImageNormal;
                this.Image = _tmp != null ? (Image)_tmp : default(Image);
            }
        }
    }
}
