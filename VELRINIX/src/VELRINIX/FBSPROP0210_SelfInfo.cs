/*
 * Provides an entry panel for one person's record: a type choice between two radio buttons,
 * number, department, surname and given name in kanji and katakana, email with a confirmation box,
 * address and birthday. Every edit re-runs LayoutDisp, which hides the department row and shifts
 * the lower rows up for the second type, and then raises EditChanged. A paste key in the
 * confirmation box is forwarded as EmailConfirmationPasteKeyPressed. A caller checks the input
 * with ValidRequired, ValidLength and ValidFormat, then copies it into a CEmployee with GetEdit.
 * ValidLength trims and writes the text back into the boxes, so later reads see the trimmed
 * values.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Data;
using System.Text.RegularExpressions;

/// <summary>
/// 10＿本人情報
/// </summary>
/// <remarks></remarks>
namespace VELRINIX
{
	public class FBSPROP0210_SelfInfo : UserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picLine1;
		private System.Windows.Forms.Label lblControlType;
		private System.Windows.Forms.PictureBox picControlType;
		private System.Windows.Forms.RadioButton rdoControlType1;
		private System.Windows.Forms.RadioButton rdoControlType2;
		private System.Windows.Forms.Label lblControlNumber;
		private System.Windows.Forms.PictureBox picControlNumber;
		private System.Windows.Forms.TextBox txtControlNumber;
		private System.Windows.Forms.Label lblControlNumberComment;
		private System.Windows.Forms.Label lblDepartment;
		private System.Windows.Forms.TextBox txtDepartment;
		private System.Windows.Forms.Label lblDepartmentComment;
		private System.Windows.Forms.Label lblFullName;
		private System.Windows.Forms.PictureBox picFullName;
		private BratadexPlaceholderTextBox txtLastName;
		private BratadexPlaceholderTextBox txtFirstName;
		private System.Windows.Forms.Label lblFullNameComment;
		private System.Windows.Forms.Label lblFullNameKana;
		private System.Windows.Forms.PictureBox picFullNameKana;
		private BratadexPlaceholderTextBox txtLastNameKana;
		private BratadexPlaceholderTextBox txtFirstNameKana;
		private System.Windows.Forms.Label lblFullNameKanaComment;
		private System.Windows.Forms.Label lblMyNumber;
		private System.Windows.Forms.Label lblMyNumberComment;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.PictureBox picEmail;
		private System.Windows.Forms.TextBox txtEmail;
		/// <summary>
		/// Confirmation email box. It raises OnPasteKeyPressed, which is re-raised from this
		/// control. Its ShortcutsEnabled is turned off in InitializeComponent.
		/// </summary>
		private Bratadex.Ctrl.CBlockPasteTextBox txtEmail2;
		private System.Windows.Forms.Label lblEmailComment;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.Label lblAddressComment;
		private System.Windows.Forms.Label lblAddressComment2;
		private System.Windows.Forms.Label lblBirthday;
		/// <summary>
		/// Birthday picker. It is read only through GetDateString and SelectionIncomplete, and it
		/// reports edits through SelectionChanged.
		/// </summary>
		private FBSPROP0070_DateComboBox dcbBirthday;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Raised after each watched edit, once LayoutDisp has run. Text that ValidLength writes
		/// back also raises it when trimming changes a value.
		/// </summary>
		public event EventHandler EditChanged;
		protected void raise_EditChanged(object value0, EventArgs value1) { if (EditChanged != null) EditChanged(value0, value1); }

		/// <summary>
		/// The sender passed on is this control, not txtEmail2, so subscribers cannot tell which
		/// inner box raised the event.
		/// </summary>
		public event EventHandler EmailConfirmationPasteKeyPressed;
		protected void raise_EmailConfirmationPasteKeyPressed(object value0, EventArgs value1) { if (EmailConfirmationPasteKeyPressed != null) EmailConfirmationPasteKeyPressed(value0, value1); }
		
		// ユーザーコントロール は、コンポーネント一覧に後処理を実行するために dispose をオーバーライドします。
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			// When called from Dispose(), the designer components are released first. The finally
			// block makes sure the base dispose still runs if that throws.
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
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
		
		public FBSPROP0210_SelfInfo()
		{
			try
			{
				//このメソッドデザイナで必要です。
				//This style makes transparency work for all children of the control, simply set control.Parent.BackColor to transparency.
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				//Makes the control paint it's own background (it's children will still be painted in transparency).
				this.SetStyle(ControlStyles.UserPaint, true);
				//Make sure control is repainted when needed.
				this.SetStyle(ControlStyles.ResizeRedraw, true);
				// Handlers are attached only after InitializeComponent, so the values the designer
				// sets (such as rdoControlType1.Checked) do not raise EditChanged while the
				// control is being built.
				InitializeComponent();

				// コントロール値変更イベント
				rdoControlType1.CheckedChanged += Controls_OnChanged;
				// Only rdoControlType1 is hooked. CheckedChanged fires on both check and uncheck,
				// so picking rdoControlType2 still reaches Controls_OnChanged through
				// rdoControlType1 losing its check.
				txtControlNumber.TextChanged += Controls_OnChanged;
				txtDepartment.TextChanged += Controls_OnChanged;
				txtLastName.TextChanged += Controls_OnChanged;
				txtFirstName.TextChanged += Controls_OnChanged;
				txtLastNameKana.TextChanged += Controls_OnChanged;
				txtFirstNameKana.TextChanged += Controls_OnChanged;
				txtEmail.TextChanged += Controls_OnChanged;
				txtEmail2.TextChanged += Controls_OnChanged;
				// This paste notice is separate from TextChanged. Subscribers of
				// EmailConfirmationPasteKeyPressed get it in addition to any EditChanged that the
				// changed text causes.
				txtEmail2.OnPasteKeyPressed += txtEmail2_OnPasteKeyPressed;
				txtAddress.TextChanged += Controls_OnChanged;
				// The birthday picker takes part in the same change path through SelectionChanged,
				// so choosing a date also relayouts the panel and raises EditChanged.
				dcbBirthday.SelectionChanged += Controls_OnChanged;
			}
			catch
			{
				// If construction fails part way, the base is disposed and the exception is
				// rethrown, so a half-built control is not left holding window handles.
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Designer layout. The Top values set here match the employee branch of LayoutDisp (for
		/// example lblFullName 138 and dcbBirthday 337), and rdoControlType1 starts checked. The
		/// first screen therefore equals LayoutDisp(0) before any edit runs it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0210_SelfInfo));
			this.lblTitle = new System.Windows.Forms.Label();
			this.picLine1 = new System.Windows.Forms.PictureBox();
			this.lblControlType = new System.Windows.Forms.Label();
			this.picControlType = new System.Windows.Forms.PictureBox();
			this.rdoControlType1 = new System.Windows.Forms.RadioButton();
			this.rdoControlType2 = new System.Windows.Forms.RadioButton();
			this.lblControlNumber = new System.Windows.Forms.Label();
			this.picControlNumber = new System.Windows.Forms.PictureBox();
			this.txtControlNumber = new System.Windows.Forms.TextBox();
			this.lblControlNumberComment = new System.Windows.Forms.Label();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.txtDepartment = new System.Windows.Forms.TextBox();
			this.lblDepartmentComment = new System.Windows.Forms.Label();
			this.lblFullName = new System.Windows.Forms.Label();
			this.picFullName = new System.Windows.Forms.PictureBox();
			this.txtLastName = new BratadexPlaceholderTextBox();
			this.txtFirstName = new BratadexPlaceholderTextBox();
			this.lblFullNameComment = new System.Windows.Forms.Label();
			this.lblFullNameKana = new System.Windows.Forms.Label();
			this.picFullNameKana = new System.Windows.Forms.PictureBox();
			this.txtLastNameKana = new BratadexPlaceholderTextBox();
			this.txtFirstNameKana = new BratadexPlaceholderTextBox();
			this.lblFullNameKanaComment = new System.Windows.Forms.Label();
			this.lblMyNumber = new System.Windows.Forms.Label();
			this.lblMyNumberComment = new System.Windows.Forms.Label();
			this.lblEmail = new System.Windows.Forms.Label();
			this.picEmail = new System.Windows.Forms.PictureBox();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.txtEmail2 = new Bratadex.Ctrl.CBlockPasteTextBox();
			this.lblEmailComment = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.lblAddressComment = new System.Windows.Forms.Label();
			this.lblAddressComment2 = new System.Windows.Forms.Label();
			this.lblBirthday = new System.Windows.Forms.Label();
			this.dcbBirthday = new FBSPROP0070_DateComboBox();
			((System.ComponentModel.ISupportInitialize)(this.picControlType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picControlNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFullName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picEmail)).BeginInit();
			this.SuspendLayout();
			//
			// lblTitle
			//
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(16, 39);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(57, 12);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "本人情報";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// picLine1
			//
			this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
			this.picLine1.Location = new System.Drawing.Point(16, 59);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new System.Drawing.Size(750, 2);
			this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine1.TabIndex = 175;
			this.picLine1.TabStop = false;
			//
			// lblControlType
			//
			this.lblControlType.AutoSize = true;
			this.lblControlType.BackColor = System.Drawing.Color.Transparent;
			this.lblControlType.Location = new System.Drawing.Point(30, 12);
			this.lblControlType.Name = "lblControlType";
			this.lblControlType.Size = new System.Drawing.Size(29, 12);
			this.lblControlType.TabIndex = 0;
			this.lblControlType.Text = "区分";
			this.lblControlType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// picControlType
			//
			this.picControlType.BackColor = System.Drawing.Color.Transparent;
			this.picControlType.Image = ((System.Drawing.Image)(resources.GetObject("picControlType.Image")));
			this.picControlType.Location = new System.Drawing.Point(90, 10);
			this.picControlType.Name = "picControlType";
			this.picControlType.Size = new System.Drawing.Size(31, 16);
			this.picControlType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picControlType.TabIndex = 177;
			this.picControlType.TabStop = false;
			//
			// rdoControlType1
			//
			this.rdoControlType1.AutoSize = true;
			this.rdoControlType1.Checked = true;
			this.rdoControlType1.Location = new System.Drawing.Point(184, 10);
			this.rdoControlType1.Name = "rdoControlType1";
			this.rdoControlType1.Size = new System.Drawing.Size(59, 16);
			this.rdoControlType1.TabIndex = 1;
			this.rdoControlType1.TabStop = true;
			this.rdoControlType1.Text = "従業員";
			this.rdoControlType1.UseVisualStyleBackColor = true;
			//
			// rdoControlType2
			//
			this.rdoControlType2.AutoSize = true;
			this.rdoControlType2.Location = new System.Drawing.Point(288, 10);
			this.rdoControlType2.Name = "rdoControlType2";
			this.rdoControlType2.Size = new System.Drawing.Size(83, 16);
			this.rdoControlType2.TabIndex = 2;
			this.rdoControlType2.Text = "個人事業主";
			this.rdoControlType2.UseVisualStyleBackColor = true;
			//
			// lblControlNumber
			//
			this.lblControlNumber.AutoSize = true;
			this.lblControlNumber.BackColor = System.Drawing.Color.Transparent;
			this.lblControlNumber.Location = new System.Drawing.Point(30, 76);
			this.lblControlNumber.Name = "lblControlNumber";
			this.lblControlNumber.Size = new System.Drawing.Size(83, 12);
			this.lblControlNumber.TabIndex = 4;
			this.lblControlNumber.Text = "社員・管理番号";
			this.lblControlNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// picControlNumber
			//
			this.picControlNumber.BackColor = System.Drawing.Color.White;
			this.picControlNumber.Image = ((System.Drawing.Image)(resources.GetObject("picControlNumber.Image")));
			this.picControlNumber.Location = new System.Drawing.Point(117, 74);
			this.picControlNumber.Name = "picControlNumber";
			this.picControlNumber.Size = new System.Drawing.Size(31, 16);
			this.picControlNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picControlNumber.TabIndex = 181;
			this.picControlNumber.TabStop = false;
			//
			// txtControlNumber
			//
			this.txtControlNumber.Location = new System.Drawing.Point(160, 73);
			this.txtControlNumber.Name = "txtControlNumber";
			this.txtControlNumber.Size = new System.Drawing.Size(300, 19);
			this.txtControlNumber.TabIndex = 5;
			//
			// lblControlNumberComment
			//
			this.lblControlNumberComment.AutoSize = true;
			this.lblControlNumberComment.BackColor = System.Drawing.Color.Transparent;
			this.lblControlNumberComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblControlNumberComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblControlNumberComment.Location = new System.Drawing.Point(463, 77);
			this.lblControlNumberComment.Name = "lblControlNumberComment";
			this.lblControlNumberComment.Size = new System.Drawing.Size(61, 11);
			this.lblControlNumberComment.TabIndex = 6;
			this.lblControlNumberComment.Text = "50文字以内";
			this.lblControlNumberComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblDepartment
			//
			this.lblDepartment.AutoSize = true;
			this.lblDepartment.BackColor = System.Drawing.Color.Transparent;
			this.lblDepartment.Location = new System.Drawing.Point(30, 107);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(29, 12);
			this.lblDepartment.TabIndex = 7;
			this.lblDepartment.Text = "部署";
			this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtDepartment
			//
			this.txtDepartment.Location = new System.Drawing.Point(160, 104);
			this.txtDepartment.Name = "txtDepartment";
			this.txtDepartment.Size = new System.Drawing.Size(300, 19);
			this.txtDepartment.TabIndex = 8;
			//
			// lblDepartmentComment
			//
			this.lblDepartmentComment.AutoSize = true;
			this.lblDepartmentComment.BackColor = System.Drawing.Color.Transparent;
			this.lblDepartmentComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDepartmentComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblDepartmentComment.Location = new System.Drawing.Point(463, 108);
			this.lblDepartmentComment.Name = "lblDepartmentComment";
			this.lblDepartmentComment.Size = new System.Drawing.Size(61, 11);
			this.lblDepartmentComment.TabIndex = 9;
			this.lblDepartmentComment.Text = "50文字以内";
			this.lblDepartmentComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblFullName
			//
			this.lblFullName.AutoSize = true;
			this.lblFullName.BackColor = System.Drawing.Color.Transparent;
			this.lblFullName.Location = new System.Drawing.Point(30, 138);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new System.Drawing.Size(29, 12);
			this.lblFullName.TabIndex = 10;
			this.lblFullName.Text = "氏名";
			this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// picFullName
			//
			this.picFullName.BackColor = System.Drawing.Color.Transparent;
			this.picFullName.Image = ((System.Drawing.Image)(resources.GetObject("picFullName.Image")));
			this.picFullName.Location = new System.Drawing.Point(70, 136);
			this.picFullName.Name = "picFullName";
			this.picFullName.Size = new System.Drawing.Size(31, 16);
			this.picFullName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFullName.TabIndex = 191;
			this.picFullName.TabStop = false;
			//
			// txtLastName
			//
			this.txtLastName.Location = new System.Drawing.Point(160, 135);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(140, 19);
			this.txtLastName.TabIndex = 11;
			this.txtLastName.WatermarkText = "姓";
			//
			// txtFirstName
			//
			this.txtFirstName.Location = new System.Drawing.Point(320, 135);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(140, 19);
			this.txtFirstName.TabIndex = 12;
			this.txtFirstName.WatermarkText = "名";
			//
			// lblFullNameComment
			//
			this.lblFullNameComment.AutoSize = true;
			this.lblFullNameComment.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFullNameComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblFullNameComment.Location = new System.Drawing.Point(463, 139);
			this.lblFullNameComment.Name = "lblFullNameComment";
			this.lblFullNameComment.Size = new System.Drawing.Size(61, 11);
			this.lblFullNameComment.TabIndex = 13;
			this.lblFullNameComment.Text = "50文字以内";
			this.lblFullNameComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblFullNameKana
			//
			this.lblFullNameKana.AutoSize = true;
			this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameKana.Location = new System.Drawing.Point(30, 169);
			this.lblFullNameKana.Name = "lblFullNameKana";
			this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
			this.lblFullNameKana.TabIndex = 14;
			this.lblFullNameKana.Text = "氏名カナ";
			this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// picFullNameKana
			//
			this.picFullNameKana.BackColor = System.Drawing.Color.Transparent;
			this.picFullNameKana.Image = ((System.Drawing.Image)(resources.GetObject("picFullNameKana.Image")));
			this.picFullNameKana.Location = new System.Drawing.Point(85, 167);
			this.picFullNameKana.Name = "picFullNameKana";
			this.picFullNameKana.Size = new System.Drawing.Size(31, 16);
			this.picFullNameKana.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFullNameKana.TabIndex = 196;
			this.picFullNameKana.TabStop = false;
			//
			// txtLastNameKana
			//
			this.txtLastNameKana.Location = new System.Drawing.Point(160, 166);
			this.txtLastNameKana.Name = "txtLastNameKana";
			this.txtLastNameKana.Size = new System.Drawing.Size(140, 19);
			this.txtLastNameKana.TabIndex = 15;
			this.txtLastNameKana.WatermarkText = "セイ";
			//
			// txtFirstNameKana
			//
			this.txtFirstNameKana.Location = new System.Drawing.Point(320, 166);
			this.txtFirstNameKana.Name = "txtFirstNameKana";
			this.txtFirstNameKana.Size = new System.Drawing.Size(140, 19);
			this.txtFirstNameKana.TabIndex = 16;
			this.txtFirstNameKana.WatermarkText = "メイ";
			//
			// lblFullNameKanaComment
			//
			this.lblFullNameKanaComment.AutoSize = true;
			this.lblFullNameKanaComment.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameKanaComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFullNameKanaComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblFullNameKanaComment.Location = new System.Drawing.Point(463, 170);
			this.lblFullNameKanaComment.Name = "lblFullNameKanaComment";
			this.lblFullNameKanaComment.Size = new System.Drawing.Size(61, 11);
			this.lblFullNameKanaComment.TabIndex = 17;
			this.lblFullNameKanaComment.Text = "50文字以内";
			this.lblFullNameKanaComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblMyNumber
			//
			this.lblMyNumber.AutoSize = true;
			this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumber.Location = new System.Drawing.Point(30, 196);
			this.lblMyNumber.Name = "lblMyNumber";
			this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
			this.lblMyNumber.TabIndex = 18;
			this.lblMyNumber.Text = "個人番号";
			this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblMyNumberComment
			//
			this.lblMyNumberComment.AutoSize = true;
			this.lblMyNumberComment.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumberComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMyNumberComment.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.lblMyNumberComment.Location = new System.Drawing.Point(160, 196);
			this.lblMyNumberComment.Name = "lblMyNumberComment";
			this.lblMyNumberComment.Size = new System.Drawing.Size(154, 12);
			this.lblMyNumberComment.TabIndex = 19;
			this.lblMyNumberComment.Text = "編集画面から入力してください。";
			this.lblMyNumberComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblEmail
			//
			this.lblEmail.AutoSize = true;
			this.lblEmail.BackColor = System.Drawing.Color.Transparent;
			this.lblEmail.Location = new System.Drawing.Point(30, 223);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(69, 12);
			this.lblEmail.TabIndex = 20;
			this.lblEmail.Text = "メールアドレス";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// picEmail
			//
			this.picEmail.BackColor = System.Drawing.Color.Transparent;
			this.picEmail.Image = ((System.Drawing.Image)(resources.GetObject("picEmail.Image")));
			this.picEmail.Location = new System.Drawing.Point(103, 221);
			this.picEmail.Name = "picEmail";
			this.picEmail.Size = new System.Drawing.Size(31, 16);
			this.picEmail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picEmail.TabIndex = 200;
			this.picEmail.TabStop = false;
			//
			// txtEmail
			//
			this.txtEmail.Location = new System.Drawing.Point(160, 220);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(300, 19);
			this.txtEmail.TabIndex = 21;
			//
			// txtEmail2
			//
			this.txtEmail2.Location = new System.Drawing.Point(160, 251);
			this.txtEmail2.Name = "txtEmail2";
			this.txtEmail2.ShortcutsEnabled = false;
			this.txtEmail2.Size = new System.Drawing.Size(300, 19);
			this.txtEmail2.TabIndex = 22;
			//
			// lblEmailComment
			//
			this.lblEmailComment.AutoSize = true;
			this.lblEmailComment.BackColor = System.Drawing.Color.Transparent;
			this.lblEmailComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblEmailComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblEmailComment.Location = new System.Drawing.Point(463, 255);
			this.lblEmailComment.Name = "lblEmailComment";
			this.lblEmailComment.Size = new System.Drawing.Size(161, 11);
			this.lblEmailComment.TabIndex = 23;
			this.lblEmailComment.Text = "確認のため、再度入力してください。";
			this.lblEmailComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblAddress
			//
			this.lblAddress.AutoSize = true;
			this.lblAddress.BackColor = System.Drawing.Color.Transparent;
			this.lblAddress.Location = new System.Drawing.Point(30, 285);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(29, 12);
			this.lblAddress.TabIndex = 24;
			this.lblAddress.Text = "住所";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtAddress
			//
			this.txtAddress.Location = new System.Drawing.Point(160, 282);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(300, 19);
			this.txtAddress.TabIndex = 25;
			//
			// lblAddressComment
			//
			this.lblAddressComment.AutoSize = true;
			this.lblAddressComment.BackColor = System.Drawing.Color.Transparent;
			this.lblAddressComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAddressComment.ForeColor = System.Drawing.Color.FromArgb(221, 40, 127);
			this.lblAddressComment.Location = new System.Drawing.Point(463, 286);
			this.lblAddressComment.Name = "lblAddressComment";
			this.lblAddressComment.Size = new System.Drawing.Size(67, 11);
			this.lblAddressComment.TabIndex = 26;
			this.lblAddressComment.Text = "200文字以内";
			this.lblAddressComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblAddressComment2
			//
			this.lblAddressComment2.AutoSize = true;
			this.lblAddressComment2.BackColor = System.Drawing.Color.Transparent;
			this.lblAddressComment2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAddressComment2.ForeColor = System.Drawing.Color.Red;
			this.lblAddressComment2.Location = new System.Drawing.Point(160, 313);
			this.lblAddressComment2.Name = "lblAddressComment2";
			this.lblAddressComment2.Size = new System.Drawing.Size(239, 12);
			this.lblAddressComment2.TabIndex = 27;
			this.lblAddressComment2.Text = "※住民票に登録している住所を入力してください。";
			this.lblAddressComment2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblBirthday
			//
			this.lblBirthday.AutoSize = true;
			this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
			this.lblBirthday.Location = new System.Drawing.Point(30, 341);
			this.lblBirthday.Name = "lblBirthday";
			this.lblBirthday.Size = new System.Drawing.Size(53, 12);
			this.lblBirthday.TabIndex = 28;
			this.lblBirthday.Text = "生年月日";
			this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dcbBirthday
			//
			this.dcbBirthday.BackColor = System.Drawing.Color.Transparent;
			this.dcbBirthday.Location = new System.Drawing.Point(164, 337);
			this.dcbBirthday.Name = "dcbBirthday";
			this.dcbBirthday.Size = new System.Drawing.Size(238, 21);
			this.dcbBirthday.TabIndex = 29;
			//
			// FBSPROP0210_SelfInfo
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.dcbBirthday);
			this.Controls.Add(this.lblAddressComment);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.lblBirthday);
			this.Controls.Add(this.lblAddressComment2);
			this.Controls.Add(this.lblEmailComment);
			this.Controls.Add(this.txtEmail2);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.picEmail);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.lblMyNumberComment);
			this.Controls.Add(this.lblMyNumber);
			this.Controls.Add(this.picFullNameKana);
			this.Controls.Add(this.lblFullNameKanaComment);
			this.Controls.Add(this.txtFirstNameKana);
			this.Controls.Add(this.txtLastNameKana);
			this.Controls.Add(this.lblFullNameKana);
			this.Controls.Add(this.picFullName);
			this.Controls.Add(this.lblFullNameComment);
			this.Controls.Add(this.txtFirstName);
			this.Controls.Add(this.txtLastName);
			this.Controls.Add(this.lblFullName);
			this.Controls.Add(this.lblDepartmentComment);
			this.Controls.Add(this.txtDepartment);
			this.Controls.Add(this.lblDepartment);
			this.Controls.Add(this.lblControlNumberComment);
			this.Controls.Add(this.txtControlNumber);
			this.Controls.Add(this.picControlNumber);
			this.Controls.Add(this.lblControlNumber);
			this.Controls.Add(this.rdoControlType2);
			this.Controls.Add(this.rdoControlType1);
			this.Controls.Add(this.picControlType);
			this.Controls.Add(this.lblControlType);
			this.Controls.Add(this.picLine1);
			this.Controls.Add(this.lblTitle);
			this.Name = "FBSPROP0210_SelfInfo";
			this.Size = new System.Drawing.Size(770, 374);
			((System.ComponentModel.ISupportInitialize)(this.picControlType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picControlNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFullName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picEmail)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// コントロール値が変更された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void Controls_OnChanged(object sender, EventArgs e)
		{
			// 画面レイアウト再表示
			if (rdoControlType1.Checked == true)
			{
				// The layout is recomputed on every edit, not only when the type changes.
				// LayoutDisp only sets fixed positions, so running it again gives the same result.
				LayoutDisp(0);
			}
			else
			{
				// The second type hides the department row and moves the rows below it up.
				LayoutDisp(1);
			}
				
			// 編集変更通知
			raise_EditChanged(this, new EventArgs());
		}

		/// <summary>
		/// メールアドレス（確認）ペースト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void txtEmail2_OnPasteKeyPressed(object sender, EventArgs e)
		{
			// ペースト通知
			raise_EmailConfirmationPasteKeyPressed(this, new EventArgs());
		}

		/// <summary>
		/// データ取得
		/// </summary>
		/// <param name="Employee"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool GetEdit(CEmployee Employee)
		{
			// With a null target nothing is written, and the caller gets false.
			if (Employee == null)
			{
				return false;
			}

			// The Checked state of rdoControlType1 alone decides the type. Any state other than
			// checked, including both buttons unchecked, is stored as 1.
			if (rdoControlType1.Checked == true)
			{
				// 0 means employee and 1 means sole proprietor, the same coding that LayoutDisp
				// takes.
				Employee.ControlType = 0;
			}
			else
			{
				Employee.ControlType = 1;
			}
			// The text is copied as it stands. It is trimmed only if ValidLength ran first.
			Employee.ControlNumber = txtControlNumber.Text;
			// The department is written even when LayoutDisp has hidden its row, so a value typed
			// before switching type is still stored.
			Employee.Department = txtDepartment.Text;
			Employee.LastName = txtLastName.Text;
			Employee.FirstName = txtFirstName.Text;
			Employee.LastNameKana = txtLastNameKana.Text;
			Employee.FirstNameKana = txtFirstNameKana.Text;
			Employee.Email = txtEmail.Text;
			Employee.Address = txtAddress.Text;
			// The birthday is stored as the picker's string form, the same value the Birthday
			// property returns.
			Employee.Birthday = dcbBirthday.GetDateString();

			return true;
		}

		/// <summary>
		/// Only null or empty text fails here. Whitespace-only text passes, because trimming
		/// happens later in ValidLength. Department, address and birthday are not required.
		/// </summary>
		public bool ValidRequired()
		{
			// 社員・管理番号
			if (string.IsNullOrEmpty(txtControlNumber.Text) == true)
			{
				// The checks run top to bottom and stop at the first empty field. The caller gets
				// only false, with no indication of which field was empty.
				return false;
			}

			// 姓
			if (string.IsNullOrEmpty(txtLastName.Text) == true)
			{
				return false;
			}

			// 名
			if (string.IsNullOrEmpty(txtFirstName.Text) == true)
			{
				return false;
			}

			// 姓かな
			if (string.IsNullOrEmpty(txtLastNameKana.Text) == true)
			{
				return false;
			}

			// 名かな
			if (string.IsNullOrEmpty(txtFirstNameKana.Text) == true)
			{
				return false;
			}

			// メールアドレス
			if (string.IsNullOrEmpty(txtEmail.Text) == true)
			{
				return false;
			}

			// メールアドレス（確認）
			if (string.IsNullOrEmpty(txtEmail2.Text) == true)
			{
				// The confirmation box is required here, but whether it matches txtEmail is
				// checked only in ValidFormat.
				return false;
			}

			// Department, address and birthday are never looked at, so a form with only these
			// empty still passes.
			return true;
		}

		/// <summary>
		/// レイアウト編集
		/// </summary>
		/// <param name="nControlType">0=従業員、1=個人事業主</param>
		/// <remarks></remarks>
		public void LayoutDisp(int nControlType)
		{
			// 部署
			if (nControlType == 0)
			{
				// Only the three department controls change visibility. Every other row stays
				// visible in both layouts and only has its Top moved.
				lblDepartment.Visible = true;
				txtDepartment.Visible = true;
				lblDepartmentComment.Visible = true;
			}
			else
			{
				// 非表示
				lblDepartment.Visible = false;
				txtDepartment.Visible = false;
				lblDepartmentComment.Visible = false;
			}

			// 個人事業主の場合
			if (nControlType != 0)
			{
				// 氏名
				lblFullName.Top = 107;
				// For a sole proprietor the department row is hidden, and every later row moves up
				// by 31 px, for example 138 to 107 and 337 to 306. A new row must use the same
				// offset in both branches or rows will overlap.
				picFullName.Top = 105;
				txtLastName.Top = 104;
				txtFirstName.Top = 104;
				lblFullNameComment.Top = 108;

				// 氏名カナ
				lblFullNameKana.Top = 138;
				picFullNameKana.Top = 136;
				txtLastNameKana.Top = 135;
				txtFirstNameKana.Top = 135;
				lblFullNameKanaComment.Top = 139;

				// 個人番号
				lblMyNumber.Top = 165;
				// The personal number row has no input box, only a note label. Both labels share
				// one Top so they stay on a single line.
				lblMyNumberComment.Top = 165;

				// メールアドレス
				lblEmail.Top = 192;
				picEmail.Top = 190;
				txtEmail.Top = 189;
				// The confirmation box sits 31 px under txtEmail in both layouts, 189 to 220 here
				// and 220 to 251 below, so the two boxes keep their spacing.
				txtEmail2.Top = 220;
				lblEmailComment.Top = 224;

				// 住所
				lblAddress.Top = 254;
				txtAddress.Top = 251;
				lblAddressComment.Top = 255;
				// The red address note stays 31 px below txtAddress in both branches, 251 to 282
				// here and 282 to 313 below.
				lblAddressComment2.Top = 282;

				// 生年月日
				lblBirthday.Top = 310;
				dcbBirthday.Top = 306;
			}
			else
			{
				// 氏名
				lblFullName.Top = 138;
				picFullName.Top = 136;
				txtLastName.Top = 135;
				txtFirstName.Top = 135;
				lblFullNameComment.Top = 139;

				// 氏名カナ
				lblFullNameKana.Top = 169;
				picFullNameKana.Top = 167;
				txtLastNameKana.Top = 166;
				txtFirstNameKana.Top = 166;
				lblFullNameKanaComment.Top = 170;

				// 個人番号
				lblMyNumber.Top = 196;
				lblMyNumberComment.Top = 196;

				// メールアドレス
				lblEmail.Top = 223;
				picEmail.Top = 221;
				txtEmail.Top = 220;
				txtEmail2.Top = 251;
				lblEmailComment.Top = 255;

				// 住所
				lblAddress.Top = 285;
				txtAddress.Top = 282;
				lblAddressComment.Top = 286;
				lblAddressComment2.Top = 313;

				// 生年月日
				lblBirthday.Top = 341;
				// These values restore the designer positions from InitializeComponent, so
				// switching back to the first type gives the original screen.
				dcbBirthday.Top = 337;
			}
		}

		/// <summary>
		/// 文字数チェック
		/// </summary>
		public VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam)
		{
			// One variable carries three limits in turn: 50 for the number and name fields, then
			// 200 for the address, then 256 for both email boxes. The value added to
			// lstMessageParam is whichever limit was active at the failure.
			int nMaxLength;
			VELRINIXMessageCode nRet;
			string strControlNumber = null;
			string strDepartment = null;
			string strLastName = null;
			string strFirstName = null;
			string strLastNameKana = null;
			string strFirstNameKana = null;
			string strAddress = null;
			string strEmail = null;
			string strEmail2 = null;

			nMaxLength = 50;

			// 半角スペースを除去
			strControlNumber = txtControlNumber.Text.Trim(' ');
			// Writing the trimmed text back raises TextChanged whenever trimming changed it. That
			// reruns Controls_OnChanged, so validating can itself raise EditChanged.
			txtControlNumber.Text = strControlNumber;

			strDepartment = txtDepartment.Text.Trim(' ');
			txtDepartment.Text = strDepartment;

			strLastName = txtLastName.Text.Trim(' ');
			txtLastName.Text = strLastName;

			strFirstName = txtFirstName.Text.Trim(' ');
			txtFirstName.Text = strFirstName;

			strLastNameKana = txtLastNameKana.Text.Trim(' ');
			txtLastNameKana.Text = strLastNameKana;

			strFirstNameKana = txtFirstNameKana.Text.Trim(' ');
			txtFirstNameKana.Text = strFirstNameKana;

			// 住所
			strAddress = txtAddress.Text.Trim(' ');
			txtAddress.Text = strAddress;

			// メールアドレス
			strEmail = txtEmail.Text.Trim(' ');
			txtEmail.Text = strEmail;
			// The confirmation box is trimmed too, so the equality test in ValidFormat compares
			// the trimmed forms.
			strEmail2 = txtEmail2.Text.Trim(' ');
			txtEmail2.Text = strEmail2;

			// 社員・管理番号
			if (txtControlNumber.Text.Length > nMaxLength)
			{
				//名称取得
				lstMessageParam.Add("社員・管理番号");
				// Each failure adds the field name and then the limit as message parameters. The
				// list is appended to and never cleared, so the caller supplies it empty.
				lstMessageParam.Add(Convert.ToString(nMaxLength));
				// Every length failure uses MEPCP102 with two parameters, the field name and the
				// limit. For example, a 51-character number adds "社員・管理番号" and "50".
				nRet = VELRINIXMessageCode.MEPCP102;
			//部署
			}
			else if (txtDepartment.Text.Length > nMaxLength)
			{
				//名称取得
				lstMessageParam.Add("部署");
				lstMessageParam.Add(Convert.ToString(nMaxLength));
				// The department length is checked even when its row is hidden for the second
				// type.
				nRet = VELRINIXMessageCode.MEPCP102;
			//氏名（姓）
			}
			else if (txtLastName.Text.Length > nMaxLength)
			{
				//名称取得
				lstMessageParam.Add("氏名（姓）");
				lstMessageParam.Add(Convert.ToString(nMaxLength));
				nRet = VELRINIXMessageCode.MEPCP102;
			//氏名（名）
			}
			else if (txtFirstName.Text.Length > nMaxLength)
			{
				//名称取得
				lstMessageParam.Add("氏名（名）");
				lstMessageParam.Add(Convert.ToString(nMaxLength));
				nRet = VELRINIXMessageCode.MEPCP102;
			//氏名カナ（姓）
			}
			else if (txtLastNameKana.Text.Length > nMaxLength)
			{
				//名称取得
				lstMessageParam.Add("氏名カナ（姓）");
				lstMessageParam.Add(Convert.ToString(nMaxLength));
				nRet = VELRINIXMessageCode.MEPCP102;
			//氏名カナ（名）
			}
			else if (txtFirstNameKana.Text.Length > nMaxLength)
			{
				//名称取得
				lstMessageParam.Add("氏名カナ（名）");
				lstMessageParam.Add(Convert.ToString(nMaxLength));
				nRet = VELRINIXMessageCode.MEPCP102;
			}
			else
			{
				// Only the first failing field is reported. The 200-character address limit is
				// checked only after all the 50-character fields pass.
				nMaxLength = 200;

				// 住所
				if (txtAddress.Text.Length > nMaxLength)
				{
					//名称取得
					lstMessageParam.Add("住所");
					lstMessageParam.Add(Convert.ToString(nMaxLength));
					nRet = VELRINIXMessageCode.MEPCP102;
				}
				else
				{
					// メールアドレス（半角256文字以内）
					// メールアドレス
					nMaxLength = 256;
					// Length is counted in UTF-16 code units. A 257-character address fails here,
					// and a 256-character one passes.
					if (txtEmail.Text.Length > nMaxLength)
					{
						//名称取得
						lstMessageParam.Add("メールアドレス");
						lstMessageParam.Add(Convert.ToString(nMaxLength));
						nRet = VELRINIXMessageCode.MEPCP102;
						// メールアドレス（確認）
					}
					else if (txtEmail2.Text.Length > nMaxLength)
					{
						//名称取得
						lstMessageParam.Add("メールアドレス");
						lstMessageParam.Add(Convert.ToString(nMaxLength));
						// An overlong confirmation box reports the same field name as the main
						// email box, so the message cannot tell the two boxes apart.
						nRet = VELRINIXMessageCode.MEPCP102;
					}
					else
					{
						// 範囲内
						nRet = VELRINIXMessageCode.VELRINIX_NO_ERROR;
					}
				}
			}

			return nRet;
		}

		/// <summary>
		/// 文字種チェック
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam)
		{
			// Each branch sets nRet and stops at the first failure. This keeps the message
			// parameters for a single field only.
			VELRINIXMessageCode nRet;

			// 社員・管理番号
			string stControlNumber = null;
			Regex rg0;
			string stControlNumber0;

			// 部署
			string stDepartment = null;
			Regex rg1;
			string stDepartment0;

			// 氏名（姓）
			string stLastName = null;
			Regex rg2;
			string stLastName0;

			// 氏名（名）
			string stFirstName = null;
			Regex rg3;
			string stFirstName0;

			// 氏名カナ（姓）
			string stLastNameKana = null;
			Regex rg4;
			string stLastNameKana0;

			// 氏名カナ（名）
			string stFirstNameKana = null;
			Regex rg5;
			string stFirstNameKana0;

			// メールアドレス
			string stEmail = null;
			Regex rg6;
			string stEmail0;

			// メールアドレス形式チェック（文字種チェック用）
			string stEmac0;

			// 住所
			string stAddress = null;
			Regex rg7;
			string stAddress0;

			// 生年月日
			string stBirthday;
			DateTime DateData;

			// 社員・管理番号に,(カンマ)または"(ダブルクォーテーション)が含まれていないこと
			stControlNumber0 = txtControlNumber.Text;
			// One comma or double quote anywhere in the text is enough to match, since IsMatch is
			// not anchored.
			stControlNumber = @"[,""]+";
			// A new Regex is built on every call. The same pattern is repeated for the department,
			// names, email and address.
			rg0 = new Regex(stControlNumber);

			// 社員・管理番号に,(カンマ)または"(ダブルクォーテーション)が含まれている場合はエラー
			if (rg0.IsMatch(stControlNumber0))
			{
				//名称取得
				lstMessageParam.Add("社員・管理番号");
				// string.Format is given no arguments here, so it returns the literal text.
				lstMessageParam.Add(string.Format(@"""(ダブルクォーテーション)と,(カンマ)"));
				// MEPCP101 carries two parameters, the field name and the fixed text naming the
				// two forbidden characters.
				nRet = VELRINIXMessageCode.MEPCP101;
				// 部署に,(カンマ)または"(ダブルクォーテーション)が含まれていないこと
			}
			else
			{
				stDepartment0 = txtDepartment.Text;
				stDepartment = @"[,""]+";
				rg1 = new Regex(stDepartment);

				// 部署に,(カンマ)または"(ダブルクォーテーション)が含まれている場合はエラー
				if (rg1.IsMatch(stDepartment0))
				{
					//名称取得
					lstMessageParam.Add("部署");
					lstMessageParam.Add(string.Format(@"""(ダブルクォーテーション)と,(カンマ)"));
					nRet = VELRINIXMessageCode.MEPCP101;
					// 氏名（姓）が含まれていないこと
				}
				else
				{
					stLastName0 = txtLastName.Text;
					stLastName = @"[,""]+";
					rg2 = new Regex(stLastName);

					// 氏名（姓）が含まれている場合はエラー
					if (rg2.IsMatch(stLastName0))
					{
						//名称取得
						lstMessageParam.Add("氏名（姓）");
						lstMessageParam.Add(string.Format(@"""(ダブルクォーテーション)と,(カンマ)"));
						nRet = VELRINIXMessageCode.MEPCP101;
						// 氏名（名）が含まれていないこと
					}
					else
					{
						stFirstName0 = txtFirstName.Text;
						stFirstName = @"[,""]+";
						rg3 = new Regex(stFirstName);

						// 氏名（名）が含まれている場合はエラー
						if (rg3.IsMatch(stFirstName0))
						{
							//名称取得
							lstMessageParam.Add("氏名（名）");
							lstMessageParam.Add(string.Format(@"""(ダブルクォーテーション)と,(カンマ)"));
							nRet = VELRINIXMessageCode.MEPCP101;
							// 氏名カナ（姓）がすべて全角で入力されていること
						}
						else
						{
							stLastNameKana0 = txtLastNameKana.Text;
							// The match is anchored and needs at least one character. It allows
							// the Katakana block, Katakana Phonetic Extensions and the
							// voiced/semi-voiced sound marks. Half-width katakana, hiragana,
							// spaces and the ASCII hyphen all fail, so a two-part reading such as
							// "ヤマ ダ" is rejected.
							stLastNameKana = @"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$";
							rg4 = new Regex(stLastNameKana);

							// 氏名カナ（姓）に全角以外の文字を含む場合
							if (!rg4.IsMatch(stLastNameKana0))
							{
								//名称取得
								lstMessageParam.Add("氏名カナ（姓）");
								// The katakana failure adds only the field name, one parameter
								// where MEPCP101 and MEPCP102 use two.
								nRet = VELRINIXMessageCode.MEPCP105;
								// 氏名カナ（名）がすべて全角で入力されていること
							}
							else
							{
								stFirstNameKana0 = txtFirstNameKana.Text;
								stFirstNameKana = @"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$";
								rg5 = new Regex(stFirstNameKana);

								// 氏名カナ（名）に全角以外の文字を含む場合
								if (!rg5.IsMatch(stFirstNameKana0))
								{
									//名称取得
									lstMessageParam.Add("氏名カナ（名）");
									// The given-name reading is checked only after the surname
									// reading passes, with the same pattern.
									nRet = VELRINIXMessageCode.MEPCP105;
									// メールアドレスに,(カンマ)または"(ダブルクォーテーション)が含まれていないこと（一応メールアドレス形式チェックで検査できる）
								}
								else
								{
									stEmail0 = txtEmail.Text;
									stEmail = @"[,""]+";
									rg6 = new Regex(stEmail);

									// メールアドレスに,(カンマ)または"(ダブルクォーテーション)が含まれている場合はエラー
									if (rg6.IsMatch(stEmail0))
									{
										//名称取得
										lstMessageParam.Add("メールアドレス");
										lstMessageParam.Add(string.Format(@"""(ダブルクォーテーション)と,(カンマ)"));
										nRet = VELRINIXMessageCode.MEPCP101;
									}
									else
									{
										// The email is read again after the comma and quote check.
										// Since no code runs between the two reads, this is the
										// same text as stEmail0.
										stEmac0 = txtEmail.Text;

										// メールアドレス形式チェック（文字種チェック）
										if (Module1.StringCheck(stEmac0, true) == false)
										{
											//名称取得
											lstMessageParam.Add("メールアドレス");
											nRet = VELRINIXMessageCode.MEPCP106;
											// メールアドレス確認
										}
										else
										{
											//メールアドレスと確認用のメールアドレスを比較
											if (string.Compare(txtEmail.Text, txtEmail2.Text) != 0)
											{
												//名称取得
												lstMessageParam.Add("メールアドレス");
												nRet = VELRINIXMessageCode.MEPCP107;
												// 住所
											}
											else
											{
												stAddress0 = txtAddress.Text;
												stAddress = @"[,""]+";
												rg7 = new Regex(stAddress);

												// 住所に,(カンマ)または"(ダブルクォーテーション)が含まれている場合はエラー
												if (rg7.IsMatch(stAddress0))
												{
													//名称取得
													lstMessageParam.Add("住所");
													lstMessageParam.Add(string.Format(@"""(ダブルクォーテーション)と,(カンマ)"));
													// The address check comes after all the email
													// checks. An address with a comma is reported only
													// when the email fields are clean.
													nRet = VELRINIXMessageCode.MEPCP101;
													// 生年月日
												}
												else if (dcbBirthday.SelectionIncomplete())
												{
													//名称取得
													lstMessageParam.Add("生年月日");
													// MEPCP109 covers three cases: an incomplete picker
													// selection, text that does not parse and a future
													// date. Each of them adds only "生年月日".
													nRet = VELRINIXMessageCode.MEPCP109;
												}
												else
												{
													// The result is set to success first, so an empty
													// birthday string passes and only the checks below
													// can turn it into an error.
													nRet = VELRINIXMessageCode.VELRINIX_NO_ERROR;

													// 生年月日にデータが設定されていた場合
													stBirthday = dcbBirthday.GetDateString();
													// With no date chosen the string is empty, and the
													// success set just above is kept.
													if (string.IsNullOrEmpty(stBirthday) == false)
													{
														//日付型にキャストできなければエラー
														if (DateTime.TryParse(stBirthday, out DateData) == false)
														{
															//名称取得
															lstMessageParam.Add("生年月日");
															// DateTime.TryParse uses the current culture, so the
															// format GetDateString produces must be one that
															// culture accepts.
															nRet = VELRINIXMessageCode.MEPCP109;
														}
														else
														{
															//今日の日付を取得
															DateTime today = DateTime.Now;

															//生年月日が今日より未来だったらエラー
															if (today.CompareTo(DateData) < 0)
															{
																//名称取得
																lstMessageParam.Add("生年月日");
																// DateTime.Now includes the time of day, while a
																// parsed date-only string is midnight. A birthday of
																// today therefore passes, and one of tomorrow fails.
																nRet = VELRINIXMessageCode.MEPCP109;
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// Every path assigns nRet before this point, so the first error found, or
			// VELRINIX_NO_ERROR, is returned.
			return nRet;
		}

		// 区分
		public int ControlType
		{
			// This getter returns 1 when rdoControlType1 is checked and 2 otherwise. That is a
			// different coding from the 0 and 1 that GetEdit writes and LayoutDisp takes, so
			// values from the two must not be mixed.
			get
			{
				int returnValue;
				if (rdoControlType1.Checked)
				{
					returnValue = 1;
				}
				else
				{
					returnValue = 2;
				}
				return returnValue;
			}
		}

		// 社員・管理番号
		public string ControlNumber
		{
			get
			{
				string returnValue;
				// This reads the live text. It is untrimmed until ValidLength writes the trimmed
				// value back.
				returnValue = txtControlNumber.Text;
				return returnValue;
			}
		}

		// 部署
		public string Department
		{
			get
			{
				string returnValue;
				// The department text is returned even while its row is hidden.
				returnValue = txtDepartment.Text;
				return returnValue;
			}
		}

		// 氏名（姓）
		public string LastName
		{
			get
			{
				string returnValue;
				returnValue = txtLastName.Text;
				return returnValue;
			}
		}

		// 氏名（名）
		public string FirstName
		{
			get
			{
				string returnValue;
				returnValue = txtFirstName.Text;
				return returnValue;
			}
		}

		// 氏名カナ（姓）
		public string LastNameKana
		{
			get
			{
				string returnValue;
				returnValue = txtLastNameKana.Text;
				return returnValue;
			}
		}

		// 氏名カナ（名）
		public string FirstNameKana
		{
			get
			{
				string returnValue;
				returnValue = txtFirstNameKana.Text;
				return returnValue;
			}
		}

		// メールアドレス
		public string Email
		{
			get
			{
				string returnValue;
				returnValue = txtEmail.Text;
				return returnValue;
			}
		}

		// メールアドレス（確認）
		public string EmailConfirmation
		{
			get
			{
				string returnValue;
				// The confirmation text is exposed, but GetEdit does not copy it into CEmployee.
				returnValue = txtEmail2.Text;
				return returnValue;
			}
		}

		// 住所
		public string Address
		{
			get
			{
				string returnValue;
				returnValue = txtAddress.Text;
				return returnValue;
			}
		}

		// 生年月日
		public string Birthday
		{
			get
			{
				string returnValue;
				// This is the same string GetEdit stores and ValidFormat parses.
				returnValue = dcbBirthday.GetDateString();
				return returnValue;
			}
		}
	}
}
