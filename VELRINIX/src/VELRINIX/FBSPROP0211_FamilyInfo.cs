/*
 * Shows a heading, the number of dependants, and one member control per family entry, stacked
 * under the count label. SetEdit discards the member controls from any earlier call. It then
 * builds and fills a new one for each entry and calls LayoutControls. LayoutControls places the
 * members, numbers their titles, sets this control's height and writes the count. The list and
 * this control's Controls collection hold the same member controls, so both must be changed
 * together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Bratadex.Data;

namespace VELRINIX {
    /// <summary>
    /// Family part of the registration confirmation (FBSPROP0211): the number of dependants and one
    /// read-only FBSPROP0211_FamilyMemberInfo per family member, stacked from top to bottom.
    /// </summary>
    public class FBSPROP0211_FamilyInfo : UserControl {
        private Label lblTitle;
        private PictureBox picLine1;
        private Label lblFamilyCount;
        private Label lblFamilyCountValue;
        private System.ComponentModel.Container components = null;

        /// <summary>家族メンバー情報リスト</summary>
        private List<FBSPROP0211_FamilyMemberInfo> m_lstFamilyMemberInfo;

        public FBSPROP0211_FamilyInfo() {
            m_lstFamilyMemberInfo = new List<FBSPROP0211_FamilyMemberInfo>();
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the shown members by the given family list; false when the list is null or a
        /// member cannot be shown.
        /// </summary>
        public bool SetEdit(List<CEmployeeFamily> Families) {
            if (Families == null) return false;

            // Old members are removed from the Controls collection before they are disposed, and
            // the list is cleared afterwards, so a second call does not stack new members on top
            // of the earlier ones.
            foreach (FBSPROP0211_FamilyMemberInfo ctrOld in m_lstFamilyMemberInfo) {
                this.Controls.Remove(ctrOld);
                ctrOld.Dispose();
            }
            m_lstFamilyMemberInfo.Clear();

            foreach (CEmployeeFamily Family in Families) {
                FBSPROP0211_FamilyMemberInfo newMember = new FBSPROP0211_FamilyMemberInfo();
                // A member that cannot be filled ends the call at once with false, before layout
                // runs.
                if (newMember.SetEdit(Family) == false) return false;
                m_lstFamilyMemberInfo.Add(newMember);
                this.Controls.Add(newMember);
            }

            this.LayoutControls();
            return true;
        }

        /// <summary>
        /// Stacks the members under the count label, numbers their titles and fits the height.
        /// </summary>
        public void LayoutControls() {
            Int32 intTop = lblFamilyCount.Bottom;
            // Each member starts at the bottom of the one before it. For example, with the count
            // label ending at 64 and members 40 and 60 high, they sit at 64 and 104 and the
            // control becomes 184 high. With no members, the height is the count label's bottom
            // plus 20 and the count reads 0人.
            for (Int32 i = 0; i < m_lstFamilyMemberInfo.Count; i++) {
                FBSPROP0211_FamilyMemberInfo ctrFamilyMemberInfo = m_lstFamilyMemberInfo[i];
                ctrFamilyMemberInfo.Location = new Point(0, intTop);
                ctrFamilyMemberInfo.Title = String.Format("家族情報{0}", i + 1);
                intTop = ctrFamilyMemberInfo.Bottom;
            }
            this.Height = intTop + 20; // 上下10の余白を取る
            lblFamilyCountValue.Text = String.Format("{0}人", m_lstFamilyMemberInfo.Count);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblTitle = new Label();
            this.picLine1 = new PictureBox();
            this.lblFamilyCount = new Label();
            this.lblFamilyCountValue = new Label();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "家族情報";
            //
            // picLine1
            //
            this.picLine1.BackColor = Color.LightGray;
            this.picLine1.Location = new Point(10, 38);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new Size(750, 2);
            this.picLine1.TabStop = false;
            //
            // lblFamilyCount
            //
            this.lblFamilyCount.AutoSize = true;
            this.lblFamilyCount.BackColor = Color.Transparent;
            this.lblFamilyCount.Location = new Point(33, 52);
            this.lblFamilyCount.Name = "lblFamilyCount";
            this.lblFamilyCount.TabIndex = 1;
            this.lblFamilyCount.Text = "扶養家族";
            //
            // lblFamilyCountValue
            //
            this.lblFamilyCountValue.AutoSize = true;
            this.lblFamilyCountValue.BackColor = Color.Transparent;
            this.lblFamilyCountValue.Location = new Point(161, 52);
            this.lblFamilyCountValue.Name = "lblFamilyCountValue";
            this.lblFamilyCountValue.TabIndex = 2;
            this.lblFamilyCountValue.Text = "0人";
            //
            // FBSPROP0211_FamilyInfo
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblFamilyCount);
            this.Controls.Add(this.lblFamilyCountValue);
            this.Name = "FBSPROP0211_FamilyInfo";
            this.Size = new Size(770, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
