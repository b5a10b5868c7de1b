/*
 * Provides the completion screen shown after a collection request is created, with one button that
 * leads to the request management screen. Show1 stores the session and terminal ids, moves the
 * form onto the previous screen's position and shows it. The button handler hides this form and
 * passes those same ids, plus this form as the way back, to FBSPROP0100.Show1. Show1 must run
 * before the button is clicked, or the ids passed on are still null.
 */
namespace VELRINIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Completion screen shown after a collection request is created; its only action leads on to
    /// the request management screen (FBSPROP0100).
    /// </summary>
    public class FBSPROP0122 : VELRINIXExForm
    {
        /// <summary>
        /// The two ids are written only by a successful Show1 call and are read only by the button
        /// handler, which forwards them unchanged.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private VELRINIXExForm m_frmBackTo;
        private VELRINIXImageButton btnMyNumberStateManage;
        private VELRINIXLabel lblAttention1;
        private VELRINIXLabel lblMessage1;
        private VELRINIXLabel lblMessage2;
        private VELRINIXLabel lblTitle;
        private PictureBox pictureBox1;
        private Container components;

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo) {
            // Without a session id the form is neither stored into nor shown, and the caller gets
            // false.
            if (string.IsNullOrEmpty(strSessionId)) {
                return false;
            }
            // A null frmBackTo leaves any earlier back-target in place rather than clearing it.
            if (frmBackTo != null) {
                this.m_frmBackTo = frmBackTo;
            }
            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;
            // The form is placed over the previous screen only while that screen still exists;
            // otherwise it keeps its current position.
            if ((frmBackTo != null) && !frmBackTo.IsDisposed) {
                Point point;
                Point location = frmBackTo.Location;
                // setLocation gets the position read back from base.Location after the assignment,
                // so it receives the value the form actually holds.
                base.Location = location;
                point = base.Location;
                this.setLocation(point);
            }
            // Activate follows Show so the form takes focus once it is visible.
            base.Show();
            base.Activate();
            return true;
        }

        private void btnMyNumberStateManage_Click(object sender, EventArgs e)
        {
            FBSPROP0100 pROP;
            // This form is hidden, not closed, and passed as the back-target so the next screen
            // can return to it.
            base.Hide();
            pROP = new FBSPROP0100();
            // If Show1 never succeeded on this form, both ids passed here are null.
            pROP.Show1(this.m_strSessionId, this.m_strTerminalAuthId, this);
        }

        /// <summary>
        /// Disposal is split on disposing so the components container is disposed only on an explicit
        /// Dispose call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The finally block makes sure base.Dispose(true) still runs when disposing
                    // the components container throws.
                    this.DisposeComponents();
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

        private void Form_Load(object sender, EventArgs e)
        {
        }

        private void DisposeComponents()
        {
            // The null check covers a form whose components container was never created.
            if (this.components != null)
            {
                IDisposable disposable = this.components;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        public FBSPROP0122()
        {
            // flag becomes true only after every step in the try block has succeeded.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                // These images replace the null ImageNormal and ImageHover set in
                // InitializeComponent, so they must be assigned after it.
                this.btnMyNumberStateManage.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqMgt.png"));
                this.btnMyNumberStateManage.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqMgtOv.png"));
                this.btnMyNumberStateManage.Click += new EventHandler(this.btnMyNumberStateManage_Click);
                flag = true;
            }
            finally
            {
                // If construction throws part-way, the half-built form is disposed before the
                // exception propagates.
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The four read-only labels are children of pictureBox1, so their locations are relative
        /// to it. The button is added straight to the form. Layout is suspended while properties
        /// are set and resumed at the end, so the controls are laid out only once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0122));
            this.pictureBox1 = new PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.lblMessage2 = new VELRINIXLabel();
            this.lblAttention1 = new VELRINIXLabel();
            this.btnMyNumberStateManage = new VELRINIXImageButton();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.pictureBox1.SuspendLayout();
            base.SuspendLayout();
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = (Image) resources.GetObject("pictureBox1.BackgroundImage");
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
            this.pictureBox1.Controls.Add(this.lblMessage2);
            this.pictureBox1.Controls.Add(this.lblAttention1);
            this.pictureBox1.InitialImage = (Image) resources.GetObject("pictureBox1.InitialImage");
            this.pictureBox1.Location = new Point(0x40, 200);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x330, 140);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.BorderStyle = BorderStyle.None;
            this.lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.lblTitle.Location = new Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new Size(0x2aa, 12);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "マイナンバー収集依頼　新規作成　完了";
            this.lblMessage1.BackColor = Color.Transparent;
            this.lblMessage1.BorderStyle = BorderStyle.None;
            this.lblMessage1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.lblMessage1.Location = new Point(0x15, 0x25);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new Size(0x29e, 12);
            this.lblMessage1.TabIndex = 3;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "マイナンバー収集依頼が完了しました。";
            this.lblMessage2.BackColor = Color.Transparent;
            this.lblMessage2.BorderStyle = BorderStyle.None;
            this.lblMessage2.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.lblMessage2.Location = new Point(0x15, 60);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.ReadOnly = true;
            this.lblMessage2.Size = new Size(0x29e, 12);
            this.lblMessage2.TabIndex = 4;
            this.lblMessage2.TabStop = false;
            this.lblMessage2.Text = "各収集対象者にメールが送信されます。";
            this.lblAttention1.BackColor = Color.Transparent;
            this.lblAttention1.BorderStyle = BorderStyle.None;
            this.lblAttention1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.lblAttention1.ForeColor = Color.Red;
            this.lblAttention1.Location = new Point(0x15, 0x55);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.ReadOnly = true;
            this.lblAttention1.Size = new Size(0x29e, 12);
            this.lblAttention1.TabIndex = 6;
            this.lblAttention1.TabStop = false;
            this.lblAttention1.Text = "※送信まで時間を要する場合があります。";
            this.btnMyNumberStateManage.AutoSize = true;
            this.btnMyNumberStateManage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnMyNumberStateManage.BackColor = Color.Transparent;
            this.btnMyNumberStateManage.Cursor = Cursors.Hand;
            this.btnMyNumberStateManage.FlatAppearance.BorderSize = 0;
            this.btnMyNumberStateManage.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnMyNumberStateManage.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnMyNumberStateManage.FlatStyle = FlatStyle.Flat;
            this.btnMyNumberStateManage.Image = (Image) resources.GetObject("btnMyNumberStateManage.Image");
            this.btnMyNumberStateManage.ImageHover = null;
            this.btnMyNumberStateManage.ImageInvalid = null;
            this.btnMyNumberStateManage.ImageNormal = null;
            this.btnMyNumberStateManage.Location = new Point(60, 0x157);
            this.btnMyNumberStateManage.Margin = new Padding(0);
            this.btnMyNumberStateManage.Name = "btnMyNumberStateManage";
            this.btnMyNumberStateManage.Size = new Size(0x8a, 0x2b);
            this.btnMyNumberStateManage.TabIndex = 92;
            this.btnMyNumberStateManage.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.WhiteSmoke;
            this.BackgroundImage = (Image) resources.GetObject("$this.BackgroundImage");
            base.ClientSize = new Size(0x3b0, 0x25a);
            base.Controls.Add(this.btnMyNumberStateManage);
            base.Controls.Add(this.pictureBox1);
            base.Name = "FBSPROP0122";
            base.ShowIcon = true;
            base.Load += new EventHandler(this.Form_Load);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
