/*
 * A read-only WinForms panel that shows one family member's name, name reading and birthday under
 * a title and a divider line. The constructor builds the layout, and SetEdit then fills the value
 * controls from a CEmployeeFamily record. The Title and caption properties change only the fixed
 * labels.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Bratadex.Ctrl;
using Bratadex.Data;

namespace VELRINIX {
    public class FBSPROP0211_FamilyMemberInfo : UserControl {
        private Label lblFullName;
        /// <summary>
        /// Made read-only, borderless and skipped by Tab in InitializeComponent, so it serves as
        /// display text.
        /// </summary>
        private CDragableTextBox txtFullName;
        private Label lblFullNameKana;
        private CDragableTextBox txtFullNameKana;
        private Label lblBirthdayValue;
        private Label lblBirthday;
        private PictureBox picLine1;
        private Label lblTitle;
        /// <summary>
        /// Nothing in this class assigns it, so the null check in Dispose skips it.
        /// </summary>
        private Container components = null;

        public FBSPROP0211_FamilyMemberInfo() {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the given family member's name, name reading and birthday.
        /// </summary>
        /// <returns>True if it succeeded in the process, False otherwise.</returns>
        public bool SetEdit(CEmployeeFamily Family) {
            // A null record returns false and leaves the earlier name, kana and birthday on
            // screen.
            if (Family == null) return false;

            // Name and kana are each built as last name, one space, first name, so an empty part
            // still leaves the space behind.
            txtFullName.Text = Family.LastName + " " + Family.FirstName;
            txtFullNameKana.Text = Family.LastNameKana + " " + Family.FirstNameKana;
            // The birthday string is shown as given, with no date formatting here.
            lblBirthdayValue.Text = Family.Birthday;

            return true;
        }

        /// <summary>
        /// Reads and writes the bold heading label; its default text is set in InitializeComponent.
        /// </summary>
        public string Title {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }


        /// <summary>
        /// FullName, FullNameKana and Birthday set only the captions to the left; the values come
        /// only from SetEdit.
        /// </summary>
        public string FullName {
            get { return this.lblFullName.Text; }
            set { this.lblFullName.Text = value; }
        }
        public string FullNameKana {
            get { return lblFullNameKana.Text; }
            set { lblFullNameKana.Text = value; }
        }
        public string Birthday {
            get { return lblBirthday.Text; }
            set { lblBirthday.Text = value; }
        }

        protected override void Dispose(bool disposing) {
            // Only the components container is disposed here; child controls go with base.Dispose.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs in the constructor and must finish before any property or SetEdit call, since every
        /// control field is null until here. Layout stays suspended while the eight controls are
        /// placed. picLine1 loads its image from this class's resources inside BeginInit and
        /// EndInit.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0211_FamilyMemberInfo));
            this.lblBirthdayValue = new Label();
            this.txtFullNameKana = new CDragableTextBox();
            this.txtFullName = new CDragableTextBox();
            this.lblBirthday = new Label();
            this.lblFullNameKana = new Label();
            this.lblFullName = new Label();
            this.picLine1 = new PictureBox();
            this.lblTitle = new Label();
            ((ISupportInitialize)this.picLine1).BeginInit();
            this.SuspendLayout();
            //
            // lblBirthdayValue
            //
            this.lblBirthdayValue.BackColor = Color.Transparent;
            this.lblBirthdayValue.Location = new Point(157, 116);
            this.lblBirthdayValue.Name = "lblBirthdayValue";
            this.lblBirthdayValue.Size = new Size(500, 14);
            this.lblBirthdayValue.TabIndex = 6;
            this.lblBirthdayValue.Text = "生年月日表示";
            this.lblBirthdayValue.TextAlign = ContentAlignment.MiddleLeft;
            //
            // txtFullNameKana
            //
            this.txtFullNameKana.BackColor = Color.Transparent;
            this.txtFullNameKana.BorderStyle = BorderStyle.None;
            this.txtFullNameKana.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFullNameKana.Location = new Point(157, 86);
            this.txtFullNameKana.Name = "txtFullNameKana";
            this.txtFullNameKana.ReadOnly = true;
            this.txtFullNameKana.Size = new Size(500, 14);
            this.txtFullNameKana.TabIndex = 4;
            this.txtFullNameKana.TabStop = false;
            this.txtFullNameKana.Text = "氏名カナ表示";
            //
            // txtFullName
            //
            this.txtFullName.BackColor = Color.Transparent;
            this.txtFullName.BorderStyle = BorderStyle.None;
            this.txtFullName.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            this.txtFullName.Location = new Point(157, 56);
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.ReadOnly = true;
            this.txtFullName.Size = new Size(500, 14);
            this.txtFullName.TabIndex = 2;
            this.txtFullName.TabStop = false;
            this.txtFullName.Text = "氏名表示";
            //
            // lblBirthday
            //
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.BackColor = Color.Transparent;
            this.lblBirthday.Location = new Point(42, 117);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new Size(53, 12);
            this.lblBirthday.TabIndex = 5;
            this.lblBirthday.Text = "生年月日";
            this.lblBirthday.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblFullNameKana
            //
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = Color.Transparent;
            this.lblFullNameKana.Location = new Point(42, 87);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new Size(48, 12);
            this.lblFullNameKana.TabIndex = 3;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblFullName
            //
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = Color.Transparent;
            this.lblFullName.Location = new Point(42, 57);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new Size(29, 12);
            this.lblFullName.TabIndex = 1;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = ContentAlignment.MiddleLeft;
            //
            // picLine1
            //
            this.picLine1.Image = ((Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new Point(36, 38);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new Size(730, 2);
            this.picLine1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 184;
            this.picLine1.TabStop = false;
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new Point(36, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(64, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "家族情報1";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            //
            // FBSPROP0211_FamilyMemberInfo
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblBirthdayValue);
            this.Controls.Add(this.txtFullNameKana);
            this.Controls.Add(this.txtFullName);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblTitle);
            this.Name = "FBSPROP0211_FamilyMemberInfo";
            this.Size = new Size(770, 150);
            ((ISupportInitialize)this.picLine1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
