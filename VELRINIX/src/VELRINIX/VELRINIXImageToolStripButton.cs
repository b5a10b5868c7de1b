/*
 * Tool strip button that shows only an image and swaps between a hover bitmap and a normal bitmap
 * as the mouse enters and leaves. The button owns the three bitmaps assigned to it and disposes
 * them with itself. The constructor leaves all three null and Image is only changed by the mouse
 * events, so callers should assign Image and ImageNormal after construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public class VELRINIXImageToolStripButton : System.Windows.Forms.ToolStripButton
    {
        public Bitmap ImageNormal { get; set; }
        public Bitmap ImageHover { get; set; }
        public Bitmap ImageInvalid { get; set; }

        public VELRINIXImageToolStripButton()
        {
            try
            {
                InitializeComponent();

                this.ImageNormal = null;
                this.ImageHover = null;
                this.ImageInvalid = null;

            }
            catch
            {
                // Releases whatever was created before the failure, then rethrows the original
                // exception unchanged.
                this.Dispose(true);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Bitmaps are released only on the explicit disposing path, so a Bitmap given to these
            // properties must not be shared with or disposed by other code.
            if (disposing)
            {
                if (ImageNormal != null)
                {
                    ImageNormal.Dispose();
                }
                if (ImageHover != null)
                {
                    ImageHover.Dispose();
                }
                if (ImageInvalid != null)
                {
                    ImageInvalid.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoSize = true;
            this.AutoToolTip = false;
            this.BackColor = Color.Transparent;
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImageScaling = ToolStripItemImageScaling.None;
            this.ImageTransparentColor = Color.Transparent;
            this.Margin = new Padding(0);
            this.Text = "";
            this.ToolTipText = "";
            this.MouseEnter += new EventHandler(ImageToolStripButton_MouseEnter);
            this.MouseLeave += new EventHandler(ImageToolStripButton_MouseLeave);
        }


        private void ImageToolStripButton_MouseEnter(object sender, System.EventArgs e)
        {
            // If ImageHover is null the button shows no image while the pointer is over it.
            this.Image = ImageHover;
        }

        private void ImageToolStripButton_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the normal image, so without an ImageNormal the button goes blank after the
            // first hover.
            this.Image = ImageNormal;
        }

        #endregion
    }
}
