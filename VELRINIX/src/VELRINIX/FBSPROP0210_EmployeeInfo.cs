/*
 * Combines a self-information panel (si) stacked above a family panel (fi) and presents them to
 * callers as one editor. Edits from either panel are re-raised as this control's own EditChanged,
 * and the email paste key event from si is forwarded the same way. si.ControlType decides whether
 * fi is shown, and only when it is 1 do GetEdit and the three validation methods consult fi. In
 * every aggregate method si is checked first, and the first failure is returned without checking
 * fi.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	public class FBSPROP0210_EmployeeInfo : UserControl
	{
		private FBSPROP0210_SelfInfo si;
		private FBSPROP0210_FamilyInfo fi;
		private System.ComponentModel.Container components = null;


		public FBSPROP0210_EmployeeInfo()
		{
			InitializeComponent();


			// These subscriptions come after InitializeComponent because si and fi are only
			// created there.
			this.si.EmailConfirmationPasteKeyPressed +=
				new EventHandler(this.SelfInfo_OnEmailConfirmationPasteKeyPressed);
			this.si.EditChanged += new EventHandler(this.SelfInfo_OnEditChanged);
			this.fi.EditChanged += new EventHandler(this.FamilyInfo_OnEditChanged);
		}


		public event EventHandler EditChanged;
		/// <summary>
		/// EditChangedイベントを発生させる
		/// </summary>
		protected void raise_EditChanged(Object sender, System.EventArgs e)
		{
			if (this.EditChanged != null) this.EditChanged(sender, e);
		}


		public event EventHandler EmailConfirmationPasteKeyPressed;
		/// <summary>
		/// EmailConfirmationPasteKeyPresssedイベントを発生させる
		/// </summary>
		protected void raise_EmailConfirmationPasteKeyPressed(Object sender, System.EventArgs e)
		{
			if (this.EmailConfirmationPasteKeyPressed != null) this.EmailConfirmationPasteKeyPressed(sender, e);
		}


		/// <summary>
		/// 自分情報「Email貼付キー入力」イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void SelfInfo_OnEmailConfirmationPasteKeyPressed(Object sender, System.EventArgs e)
		{
			// The event is re-raised with this control as sender, so listeners see the
			// EmployeeInfo rather than the inner si panel.
			this.raise_EmailConfirmationPasteKeyPressed(this, new System.EventArgs());
		}


		/// <summary>
		/// 自分情報編集状態変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void SelfInfo_OnEditChanged(Object sender, System.EventArgs e)
		{ 
            // ControlType連動
			int ControlType = this.si.ControlType;
			// 1 shows the family panel and 2 hides it. Any other value leaves its visibility
			// unchanged. EditChanged is raised in every case.
			switch (ControlType)
			{
                case 1:
                    // 扶養家族情報の表示
				    this.fi.Visible = true;
				    break;

                case 2:
                    // 扶養家族情報の非表示
				    this.fi.Visible = false;
				    break;
			}


			// イベント発火
			this.raise_EditChanged(this, new System.EventArgs());
		}


		/// <summary>
		/// 家属情報編集状態変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void FamilyInfo_OnEditChanged(Object sender, System.EventArgs e)
		{
			// イベント発火
			this.raise_EditChanged(this, new System.EventArgs());
		}


		/// <summary>
		/// 従業員情報、編集情報を取得する
		/// </summary>
		/// <param name="Employee"></param>
		/// <returns></returns>
		public bool GetEdit(Bratadex.Data.CEmployee Employee)
		{
			if (null == Employee) return false;


			// If the self data cannot be read, the method returns false before the family data is
			// touched.
			if (false == this.si.GetEdit(Employee)) return false;


			// When ControlType is not 1, fi.GetEdit is skipped, so Employee.Families is left as it
			// was.
			if ((1 == this.si.ControlType))
			{
                // 家族情報取得
				if (false == this.fi.GetEdit(Employee)) return false;
			}


			return true;
		}


		/// <summary>
		/// 必須チェック
		/// </summary>
		/// <returns></returns>
		public bool ValidRequired()
		{
			// Short-circuits, so fi is only checked once si passes and ControlType is 1.
			if (false == this.si.ValidRequired()) return false;


			if ((1 == this.si.ControlType))
			{
				if (false == this.fi.ValidRequired()) return false;
			}


			return true;
		}

		/// <summary>
		/// フィールド値の長さをチェックする
		/// </summary>
		/// <returns></returns>
		public Bratadex.VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam)
		{
			// The same message-parameter list is passed to si and fi. The returned code and the
			// parameters come from whichever panel failed first.
			Bratadex.VELRINIXMessageCode retcode = this.si.ValidLength(ref lstMessageParam);
            if (retcode != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR) return retcode;


			if ((1 == this.si.ControlType))
			{
				retcode = fi.ValidLength(ref lstMessageParam);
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
			Bratadex.VELRINIXMessageCode retcode = this.si.ValidFormat(ref lstMessageParam);
			if (retcode != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR) return retcode;


			if ((1 == this.si.ControlType))
			{
				retcode = fi.ValidFormat(ref lstMessageParam);
				if (retcode != Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR) return retcode;
			}


			return Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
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
		/// fi is placed at Y 374, exactly where the 374-high si ends, so the two stack. At 770 wide
		/// they overflow the 645-wide control, and AutoScroll makes that content scrollable.
		/// </summary>
		private void InitializeComponent()
		{
			this.si = new FBSPROP0210_SelfInfo();
			this.fi = new FBSPROP0210_FamilyInfo();
			this.SuspendLayout();
			// 
			// si
			// 
			this.si.BackColor = System.Drawing.Color.White;
			this.si.Location = new System.Drawing.Point(0, 0);
			this.si.Name = "si";
			this.si.Size = new System.Drawing.Size(770, 374);
			this.si.TabIndex = 0;
			// 
			// fi
			// 
			this.fi.BackColor = System.Drawing.Color.White;
			this.fi.Location = new System.Drawing.Point(0, 374);
			this.fi.Name = "fi";
			this.fi.Size = new System.Drawing.Size(770, 120);
			this.fi.TabIndex = 1;
			// 
			// FBSPROP0210_EmployeeInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.fi);
			this.Controls.Add(this.si);
			this.Name = "FBSPROP0210_EmployeeInfo";
			this.Size = new System.Drawing.Size(645, 452);
			this.ResumeLayout(false);
		}
	}
}
