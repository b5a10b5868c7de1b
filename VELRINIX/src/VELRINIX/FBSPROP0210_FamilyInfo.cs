/*
 * Manages a variable-length list of family-member sub-controls that are stacked vertically under
 * the count label. The add button appends a member, up to 10. A member's Remove event deletes it,
 * then renumbers and re-stacks the members below it. After each add or remove, the closing line,
 * the button and the control's own height are moved to follow the last member. GetEdit rebuilds
 * the employee's family list from the members, and the validations walk them in list order and
 * stop at the first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	public class FBSPROP0210_FamilyInfo : UserControl
	{
		private System.Windows.Forms.Label lblFamilyCountValue;
		private System.Windows.Forms.Label lblFamilyCount;
		private System.Windows.Forms.PictureBox picLine1;
		private System.Windows.Forms.PictureBox picLine2;
		private System.Windows.Forms.Label lblTitle;
		private FBSPROP0050_ImageButton btnAddFamily;
		/// <summary>
		/// List order is kept equal to on-screen order and to each member's ControlIndex by the add
		/// and remove handlers.
		/// </summary>
		private List<FBSPROP0210_FamilyMemberInfo> m_lstFamilyMemberInfo;
		private System.ComponentModel.Container components = null;


		public FBSPROP0210_FamilyInfo()
		{
			InitializeComponent();


			this.m_lstFamilyMemberInfo = new List<FBSPROP0210_FamilyMemberInfo>();


			this.btnAddFamily.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnAddFamily_OnCommand);
		}


		/// <summary>
		/// 家族情報、編集情報を取得する
		/// </summary>
		/// <param name="Employee"></param>
		/// <returns></returns>
		public bool GetEdit(Bratadex.Data.CEmployee Employee)
		{
			if (null == Employee) return false;

			
			if(null == this.m_lstFamilyMemberInfo) return false;
			int count = this.m_lstFamilyMemberInfo.Count;


			FBSPROP0210_FamilyMemberInfo FamilyMemberInfo = null;
			Bratadex.Data.CEmployeeFamily Family = null;


			// Families is replaced by a new list on every call, so earlier entries are discarded.
			// A member whose GetEdit returns false is skipped without failing the call. For
			// example, with 3 members where the second fails, Families ends with 2 entries and the
			// method returns true.
			Employee.Families = new List<Bratadex.Data.CEmployeeFamily>();
			for (int i = 0; i < count; i++)
			{
				FamilyMemberInfo = this.m_lstFamilyMemberInfo[i];


				Family = new Bratadex.Data.CEmployeeFamily();
				if (false == FamilyMemberInfo.GetEdit(Family)) continue;


				Employee.Families.Add(Family);
			}


			return true;
		}


		/// <summary>
		/// 必須チェック
		/// </summary>
		/// <returns></returns>
		public bool ValidRequired()
		{
			if (null == this.m_lstFamilyMemberInfo) return true;


			int count = this.m_lstFamilyMemberInfo.Count;
			// With no members there is nothing to check, so the required check passes.
			if (0 == count) return true;

            FBSPROP0210_FamilyMemberInfo FamilyMemberInfo = null;
			for (int i = 0; i < count; i++)
			{
				FamilyMemberInfo = this.m_lstFamilyMemberInfo[i];


				if (false == FamilyMemberInfo.ValidRequired()) return false;
			}


			return true;
		}


		/// <summary>
		/// フィールド値の長さをチェックする
		/// </summary>
		/// <returns></returns>
		public Bratadex.VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam)
		{
			if (null == this.m_lstFamilyMemberInfo) return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR; ;


			int count = this.m_lstFamilyMemberInfo.Count;
			if (0 == count) return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR; ;


			Bratadex.VELRINIXMessageCode retcode = Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
            FBSPROP0210_FamilyMemberInfo FamilyMemberInfo = null;

			for (int i = 0; i < count; i++)
			{
				FamilyMemberInfo = this.m_lstFamilyMemberInfo[i];


				// All members share lstMessageParam, and the loop returns the first member's
				// non-NO_ERROR code.
				retcode = FamilyMemberInfo.ValidLength(ref lstMessageParam);
				if (retcode != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR) return retcode;
			}


			return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
		}


		/// <summary>
		/// フィールド値の形式をチェックする
		/// </summary>
		/// <returns></returns>
		public Bratadex.VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam)
		{
			if (null == this.m_lstFamilyMemberInfo) return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR; ;


			int count = this.m_lstFamilyMemberInfo.Count;
			if (0 == count) return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR; ;


			Bratadex.VELRINIXMessageCode retcode = Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
            FBSPROP0210_FamilyMemberInfo FamilyMemberInfo = null;

			for (int i = 0; i < count; i++)
			{
				FamilyMemberInfo = this.m_lstFamilyMemberInfo[i];


				retcode = FamilyMemberInfo.ValidFormat(ref lstMessageParam);
				if (retcode != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR) return retcode;
			}


			return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
		}


		public event EventHandler EditChanged;
		/// <summary>
		/// EditChangedイベントを発生させる
		/// </summary>
		protected void raise_EditChanged(Object sender, System.EventArgs e)
		{
			if (this.EditChanged != null) this.EditChanged(sender, e);
		}


		/// <summary>
		/// 家族情報を追加する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void btnAddFamily_OnCommand(
			object sender, Bratadex.EventArgs.CButtonCommandEventArgs e
		)
		{
            FBSPROP0210_FamilyMemberInfo NewFamilyMemberInfo = new FBSPROP0210_FamilyMemberInfo();
			// Read before the Add, so this is the new member's zero-based index.
			int ControlIndex = this.m_lstFamilyMemberInfo.Count;


            NewFamilyMemberInfo.ControlIndex = ControlIndex;
			

			this.m_lstFamilyMemberInfo.Add(NewFamilyMemberInfo);
			this.Controls.Add(NewFamilyMemberInfo);


            int top = this.lblFamilyCount.Bottom;
			// The first member goes directly under the count label. A later one goes under the
			// previous member, which is index ControlIndex - 1 because the new one was already
			// appended.
			if (ControlIndex > 0)
			{
                int i = ControlIndex - 1;
                FBSPROP0210_FamilyMemberInfo FamilyMemberInfo =
    				this.m_lstFamilyMemberInfo[i];
				top = FamilyMemberInfo.Bottom;
			}


            Point loc = new Point(0, top);
            NewFamilyMemberInfo.Location = loc;
            // Titles are one-based, so ControlIndex 0 shows number 1.
            NewFamilyMemberInfo.Title =
				String.Format("家族情報{0}", ControlIndex + 1);


            NewFamilyMemberInfo.EditChanged +=
				new EventHandler(this.FamilyMemberInfo_OnEditChanged);
            NewFamilyMemberInfo.Remove +=
				new EventHandler(this.FamilyMemberInfo_OnRemove);



            // The line is moved 20 px below the new member, the button 5 px below the line, and
            // this control's bottom 20 px below the button.
            this.picLine2.Top = NewFamilyMemberInfo.Bottom + 20;
			this.btnAddFamily.Top = this.picLine2.Top + 5;
			this.Height = this.btnAddFamily.Bottom + 20;


            this.lblFamilyCountValue.Text = String.Format("{0}人 ／ 10人", ControlIndex + 1);
			// Adding the tenth member (ControlIndex 9) shows 10 of 10 and disables the button.
			if (ControlIndex + 1 == 10)
			{
				this.btnAddFamily.Enabled = false;
			}
			else
			{
				this.btnAddFamily.Enabled = true;
			}


			// イベント発火
			this.raise_EditChanged(this, new System.EventArgs());
		}


		/// <summary>
		/// 家族情報を削除する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void FamilyMemberInfo_OnRemove(Object sender, System.EventArgs e)
		{
			FBSPROP0210_FamilyMemberInfo FamilyMemberInfo = null;


            FamilyMemberInfo = sender as FBSPROP0210_FamilyMemberInfo;
			int top = FamilyMemberInfo.Top;


            // The index is taken before Remove, because every member after it shifts down by one.
            int locIndex = this.m_lstFamilyMemberInfo.IndexOf(FamilyMemberInfo);


			this.m_lstFamilyMemberInfo.Remove(FamilyMemberInfo);
			this.Controls.Remove(FamilyMemberInfo);


			int count = this.m_lstFamilyMemberInfo.Count;


            // Only members from the removed position onward change. Each gets the slot that opened
            // above it. For example, removing index 1 of 4 moves the old index 2 to index 1 at the
            // removed Top, titled 2.
            for (int i = locIndex; i < count; i++)
			{
				FamilyMemberInfo = this.m_lstFamilyMemberInfo[i];


                // ControlIndex 変更
				FamilyMemberInfo.ControlIndex = i;


                // 位置を調整する
				FamilyMemberInfo.Top = top;


                // タイトル変更
                FamilyMemberInfo.Title =
					String.Format("家族情報{0}", i + 1);


				top = FamilyMemberInfo.Bottom;
			}


			int nextTop = 0;
			// If the last member was removed, the loop does not run and top is still the removed
			// member's Top, which under the stacking rule equals the previous member's Bottom. 80
			// is the line's designer position for an empty list.
			if (count > 0)
			{
				nextTop = top + 20;
			}
			else
			{
				nextTop = 80;
			}


            this.picLine2.Top = nextTop;
			this.btnAddFamily.Top = this.picLine2.Top + 5;
			this.Height = this.btnAddFamily.Bottom + 20;


            this.lblFamilyCountValue.Text = String.Format("{0}人 ／ 10人", count);
			// After a removal at most 9 members remain, so adding is always allowed again.
			this.btnAddFamily.Enabled = true;


			// イベント発火
			this.raise_EditChanged(this, new System.EventArgs());
		}


		/// <summary>
		/// 家族情報編集状態変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void FamilyMemberInfo_OnEditChanged(
			Object sender, System.EventArgs e
		)
		{
			// イベント発火
			this.raise_EditChanged(this, new System.EventArgs());
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// The designer positions picLine2 at 80 and the button at 85, which is the empty-list
		/// layout that the remove handler restores.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0210_FamilyInfo));
			this.lblFamilyCountValue = new System.Windows.Forms.Label();
			this.lblFamilyCount = new System.Windows.Forms.Label();
			this.picLine1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picLine2 = new System.Windows.Forms.PictureBox();
			this.btnAddFamily = new FBSPROP0050_ImageButton();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
			this.SuspendLayout();
			// 
			// lblFamilyCountValue
			// 
			this.lblFamilyCountValue.AutoSize = true;
			this.lblFamilyCountValue.BackColor = System.Drawing.Color.Transparent;
			this.lblFamilyCountValue.Location = new System.Drawing.Point(158, 47);
			this.lblFamilyCountValue.Name = "lblFamilyCountValue";
			this.lblFamilyCountValue.Size = new System.Drawing.Size(67, 12);
			this.lblFamilyCountValue.TabIndex = 2;
			this.lblFamilyCountValue.Text = "0人 ／ 10人";
			this.lblFamilyCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFamilyCount
			// 
			this.lblFamilyCount.AutoSize = true;
			this.lblFamilyCount.BackColor = System.Drawing.Color.Transparent;
			this.lblFamilyCount.Location = new System.Drawing.Point(36, 48);
			this.lblFamilyCount.Name = "lblFamilyCount";
			this.lblFamilyCount.Size = new System.Drawing.Size(53, 12);
			this.lblFamilyCount.TabIndex = 1;
			this.lblFamilyCount.Text = "扶養家族";
			this.lblFamilyCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picLine1
			// 
			this.picLine1.BackColor = System.Drawing.Color.Transparent;
			this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
			this.picLine1.Location = new System.Drawing.Point(16, 32);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new System.Drawing.Size(750, 2);
			this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine1.TabIndex = 172;
			this.picLine1.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(16, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(57, 12);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "家族情報";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picLine2
			// 
			this.picLine2.BackColor = System.Drawing.Color.Transparent;
			this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
			this.picLine2.Location = new System.Drawing.Point(16, 80);
			this.picLine2.Name = "picLine2";
			this.picLine2.Size = new System.Drawing.Size(750, 2);
			this.picLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine2.TabIndex = 173;
			this.picLine2.TabStop = false;
			// 
			// btnAddFamily
			// 
			this.btnAddFamily.BackColor = System.Drawing.Color.Transparent;
			this.btnAddFamily.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFamily.Image")));
			this.btnAddFamily.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnAddFamily.ImageHover")));
			this.btnAddFamily.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnAddFamily.ImageNormal")));
			this.btnAddFamily.Location = new System.Drawing.Point(15, 85);
			this.btnAddFamily.Margin = new System.Windows.Forms.Padding(0);
			this.btnAddFamily.Name = "btnAddFamily";
			this.btnAddFamily.Size = new System.Drawing.Size(138, 30);
			this.btnAddFamily.TabIndex = 3;
			// 
			// FBSPROP0210_FamilyInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.picLine2);
			this.Controls.Add(this.btnAddFamily);
			this.Controls.Add(this.lblFamilyCountValue);
			this.Controls.Add(this.lblFamilyCount);
			this.Controls.Add(this.picLine1);
			this.Controls.Add(this.lblTitle);
			this.Name = "FBSPROP0210_FamilyInfo";
			this.Size = new System.Drawing.Size(770, 120);
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
