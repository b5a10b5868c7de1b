/*
 * Wraps a multiline, vertically scrolling TextBox so that callers read and write text with "\n"
 * line breaks while the inner box holds "\r\n". Text and TextLength convert the line breaks on
 * each access, and a Resize handler keeps the box filling the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public class FBSPROM0000_TextBox : UserControl
    {
        private TextBox textBox;
        private System.ComponentModel.Container components;
        public override string Text
        {
            get { return getText(); }
            set { setText(value); }
        }
        public int TextLength
        {
            get { return getTextLength(); }
        }
        private string getText()
        {
            // For example, "a\r\nb" comes back as "a\nb".
            string strText = textBox.Text.Replace("\r\n", "\n");
            return strText;
        }
        private void setText(string strValue)
        {
            // Each "\n" becomes "\r\n", so a value that already holds "\r\n" ends up with
            // "\r\r\n", and a null value throws at Replace.
            textBox.Text = strValue.Replace("\n", "\r\n");
        }
        private int getTextLength()
        {
            // Counts each line break as one character, so "a\r\nb" gives 3, not 4.
            int length = textBox.Text.Replace("\r\n", "\n").Length;
            return length;
        }
        private void Ctrl_OnResize(object sender, EventArgs e)
        {
            Size oSize = this.Size;
            textBox.Size = oSize;
        }
        public FBSPROM0000_TextBox() 
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBox = new TextBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Location = new Point(0, 0);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ScrollBars = ScrollBars.Vertical;
            this.textBox.Size = new Size(147, 147);
            this.textBox.TabIndex = 0;
            // 
            // FBSPROM0000_TextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textBox);
            this.Name = "FBSPROM0000_TextBox";
            this.Resize += new EventHandler(this.Ctrl_OnResize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
