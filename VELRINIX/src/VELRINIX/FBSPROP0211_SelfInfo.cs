/*
 * Shows one employee's entered data as read-only caption-and-value rows under a heading.
 * InitializeComponent builds each row through InitializeRow at a fixed top. SetEdit first calls
 * LayoutDisp with the control type, which hides the department row and shifts the rows below it.
 * It then fills each value from the CEmployee, replacing the My Number with a mask. LayoutDisp can
 * also be called on its own to switch the layout without new data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Bratadex.Ctrl;
using Bratadex.Data;

namespace VELRINIX {
    /// <summary>
    /// Personal part of the registration confirmation (FBSPROP0211): the entered employee or sole
    /// proprietor shown read-only, the My Number masked. The rows follow FBSPROP0071_SelfInfo.
    /// </summary>
    public class FBSPROP0211_SelfInfo : UserControl {
        private Label lblTitle;
        private PictureBox picLine1;
        private Label lblControlType;
        private Label lblControlTypeValue;
        private Label lblControlNumber;
        private CDragableTextBox txtControlNumber;
        private Label lblDepartment;
        private CDragableTextBox txtDepartment;
        private Label lblFullName;
        private CDragableTextBox txtFullName;
        private Label lblFullNameKana;
        private CDragableTextBox txtFullNameKana;
        private Label lblMyNumber;
        private Label lblMyNumberValue;
        private Label lblEmail;
        private CDragableTextBox txtEmail;
        private Label lblAddress;
        private CDragableTextBox txtAddress;
        private Label lblBirthday;
        private Label lblBirthdayValue;
        private System.ComponentModel.Container components = null;

        public FBSPROP0211_SelfInfo() {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the given employee; false for a null employee.
        /// </summary>
        public bool SetEdit(CEmployee Employee) {
            if (Employee == null) return false;

            this.LayoutDisp(Employee.ControlType);

            // Any control type other than 0 is shown as a sole proprietor, matching the layout
            // LayoutDisp chose for it.
            this.lblControlTypeValue.Text = (Employee.ControlType == 0) ? "従業員" : "個人事業主";
            this.txtControlNumber.Text = Employee.ControlNumber;
            this.txtDepartment.Text = Employee.Department;
            // Concatenation treats null parts as empty text, so a missing name still shows the
            // separating space.
            this.txtFullName.Text = Employee.LastName + " " + Employee.FirstName;
            this.txtFullNameKana.Text = Employee.LastNameKana + " " + Employee.FirstNameKana;
            // The number itself is never shown on a confirmation, only a mask when one was entered.
            this.lblMyNumberValue.Text = String.IsNullOrEmpty(Employee.MyNumber) ? String.Empty : "************";
            this.txtEmail.Text = Employee.Email;
            this.txtAddress.Text = Employee.Address;
            this.lblBirthdayValue.Text = Employee.Birthday;

            return true;
        }

        /// <summary>
        /// The department row shows only for an employee (control type 0); the rows below it move
        /// up by one row (26 pixels) for a sole proprietor.
        /// </summary>
        public void LayoutDisp(int nControlType) {
            Label[] aLabel = { lblFullName, lblFullNameKana, lblMyNumber, lblEmail, lblAddress, lblBirthday };
            Control[] aValue = { txtFullName, txtFullNameKana, lblMyNumberValue, txtEmail, txtAddress, lblBirthdayValue };
            // Rows start right under the control number row (78) at 104 when the department row is
            // hidden, and at 130 below it otherwise. For type 1 the six rows land at 104, 130 and
            // so on up to 234; for type 0 they land at 130 up to 260.
            int nTop = (nControlType == 0) ? 130 : 104;

            // Only positions and visibility change here; the control's height stays as
            // InitializeComponent set it.
            this.lblDepartment.Visible = (nControlType == 0);
            this.txtDepartment.Visible = (nControlType == 0);
            for (int i = 0; i < aLabel.Length; i++) {
                aLabel[i].Top = nTop + i * 26;
                aValue[i].Top = nTop + i * 26;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>One caption and its value at a row's top.</summary>
        private void InitializeRow(Label lblCaption, Control ctrValue, string strCaption, string strName, int nTop, int nTabIndex) {
            lblCaption.AutoSize = true;
            lblCaption.BackColor = Color.Transparent;
            // Captions sit at x 33 and values at x 157 on the same top, so each pair reads as one
            // row.
            lblCaption.Location = new Point(33, nTop);
            lblCaption.Name = "lbl" + strName;
            lblCaption.Text = strCaption;
            ctrValue.BackColor = Color.White;
            ctrValue.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            ctrValue.Location = new Point(157, nTop);
            // Value names follow the field names: a Label gets lbl, the name and Value
            // (lblMyNumberValue), and anything else gets txt and the name (txtEmail).
            ctrValue.Name = ((ctrValue is Label) ? "lbl" : "txt") + strName + ((ctrValue is Label) ? "Value" : "");
            ctrValue.Size = new Size(580, 14);
            ctrValue.TabIndex = nTabIndex;
            ctrValue.TabStop = false;
            Label lblValue = ctrValue as Label;
            if (lblValue != null) {
                // A Label value then sizes itself to its text, replacing the 580-by-14 size set
                // above.
                lblValue.AutoSize = true;
            }
            TextBox txtValue = ctrValue as TextBox;
            if (txtValue != null) {
                // A TextBox value is borderless and read-only, so it looks like a label and cannot
                // be edited.
                txtValue.BorderStyle = BorderStyle.None;
                txtValue.ReadOnly = true;
            }
            this.Controls.Add(lblCaption);
            this.Controls.Add(ctrValue);
        }

        /// <summary>
        /// Rows are 26 pixels apart, from 52 to 260, with tab indexes 1 to 9. The control's height
        /// of 286 is the last row's top plus one row.
        /// </summary>
        private void InitializeComponent() {
            this.lblTitle = new Label();
            this.picLine1 = new PictureBox();
            this.lblControlType = new Label();
            this.lblControlTypeValue = new Label();
            this.lblControlNumber = new Label();
            this.txtControlNumber = new CDragableTextBox();
            this.lblDepartment = new Label();
            this.txtDepartment = new CDragableTextBox();
            this.lblFullName = new Label();
            this.txtFullName = new CDragableTextBox();
            this.lblFullNameKana = new Label();
            this.txtFullNameKana = new CDragableTextBox();
            this.lblMyNumber = new Label();
            this.lblMyNumberValue = new Label();
            this.lblEmail = new Label();
            this.txtEmail = new CDragableTextBox();
            this.lblAddress = new Label();
            this.txtAddress = new CDragableTextBox();
            this.lblBirthday = new Label();
            this.lblBirthdayValue = new Label();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "本人情報";
            this.Controls.Add(this.lblTitle);
            //
            // picLine1
            //
            this.picLine1.BackColor = Color.LightGray;
            this.picLine1.Location = new Point(10, 38);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new Size(750, 2);
            this.picLine1.TabStop = false;
            this.Controls.Add(this.picLine1);
            //
            // rows
            //
            this.InitializeRow(this.lblControlType, this.lblControlTypeValue, "管理種別", "ControlType", 52, 1);
            this.InitializeRow(this.lblControlNumber, this.txtControlNumber, "管理番号", "ControlNumber", 78, 2);
            this.InitializeRow(this.lblDepartment, this.txtDepartment, "部署", "Department", 104, 3);
            this.InitializeRow(this.lblFullName, this.txtFullName, "氏名", "FullName", 130, 4);
            this.InitializeRow(this.lblFullNameKana, this.txtFullNameKana, "氏名（カナ）", "FullNameKana", 156, 5);
            this.InitializeRow(this.lblMyNumber, this.lblMyNumberValue, "マイナンバー", "MyNumber", 182, 6);
            this.InitializeRow(this.lblEmail, this.txtEmail, "メールアドレス", "Email", 208, 7);
            this.InitializeRow(this.lblAddress, this.txtAddress, "住所", "Address", 234, 8);
            this.InitializeRow(this.lblBirthday, this.lblBirthdayValue, "生年月日", "Birthday", 260, 9);
            //
            // FBSPROP0211_SelfInfo
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Name = "FBSPROP0211_SelfInfo";
            this.Size = new Size(770, 286);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
