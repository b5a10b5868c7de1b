/*
 * Shows the employee under review in two stacked panels. SetEdit passes the employee to the self
 * panel. The family panel is shown and given the family list only for control type 0, and is
 * hidden otherwise.
 */
#pragma warning disable 109

namespace VELRINIX
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    
    public class FBSPROP0211_EmployeeInfo : System.Windows.Forms.UserControl
    {

        private Bratadex.Data.CEmployee m_Employee;

        private FBSPROP0211_SelfInfo si;

        private FBSPROP0211_FamilyInfo fi;

        private System.ComponentModel.Container components;

        public FBSPROP0211_EmployeeInfo() : base()
        {
            //この呼び出しはデザイナー コンポーザーで必要です。
            this.InitializeComponent();

            //InitializeComponent() の呼び出しの後に初期化の処理を追加します。
        }

        public bool SetEdit(Bratadex.Data.CEmployee Employee)
        {

            // Returns false only for a null employee; the confirmation form then shows an error
            // and does not open.
            if(Employee == null) return false;

            m_Employee = Employee;

            si.SetEdit(Employee);

            if(Employee.ControlType == 0)
            {

                fi.Visible = true;

                if (Employee.Families != null)
                {

                    fi.SetEdit(Employee.Families);

                }

            }
            else
            {

                fi.Visible = false;

            }

            return true;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The family panel starts at y 286, right under the 286-high self panel; AutoScroll lets
        /// taller content scroll.
        /// </summary>
        private void InitializeComponent()
        {
            this.si = new FBSPROP0211_SelfInfo();
            this.fi = new FBSPROP0211_FamilyInfo();
            this.SuspendLayout();
            // 
            // si
            // 
            this.si.BackColor = System.Drawing.Color.White;
            this.si.Location = new System.Drawing.Point(0, 0);
            this.si.Name = "si";
            this.si.Size = new System.Drawing.Size(770, 286);
            this.si.TabIndex = 0;
            // 
            // fi
            // 
            this.fi.BackColor = System.Drawing.Color.White;
            this.fi.Location = new System.Drawing.Point(0, 286);
            this.fi.Name = "fi";
            this.fi.Size = new System.Drawing.Size(770, 100);
            this.fi.TabIndex = 1;
            // 
            // FBSPROP0211_EmployeeInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fi);
            this.Controls.Add(this.si);
            this.Name = "FBSPROP0211_EmployeeInfo";
            this.Size = new System.Drawing.Size(770, 401);
            this.ResumeLayout(false);
        }

    }

}
