/*
 * Shows a send-back section: a date label and a read-only, multi-line comment box with a fixed 80
 * px height. Two SetEdit overloads fill the section from different employee types. The CEmployee
 * overload normalises line breaks and measures the wrapped text to decide whether the box shows a
 * vertical scroll bar. The CMyNumberEmployeeEmployee overload assigns both values as given,
 * keeping whatever scroll bar setting the designer or an earlier call left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using Bratadex;
using Bratadex.Data;
using Bratadex.Http;
using Bratadex.Ctrl;
using Bratadex.EventArgs;
using Bratadex.Delegate;
//$要求番号 2004
using Bratadex.Http.ResponseData;

namespace VELRINIX
{
	public class FBSPROP0060_Remand : System.Windows.Forms.UserControl
	{
		public FBSPROP0060_Remand() : base()
		{
			// If construction throws, ok stays false and the finally disposes the base control
			// before the exception propagates.
			bool ok = false;
			try
			{
				this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
				this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
				this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
				//注意: InitializeComponent() 呼び出しは、'フォームデザイナ' に必要です。
				InitializeComponent();
				ok = true;
			}
			finally
			{
				if (!ok) base.Dispose(true);
			}
		}
		// ///////////////////////////////////////////////////////////////////////

		private System.Windows.Forms.PictureBox picLine1;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblRemandDateValue;
		private CDragableTextBox txtRemandCommentValue;
		// ///////////////////////////////////////////////////////////////////////
		// プロパティ

		public string RemandDate
		{
			get
			{
				string RemandDate = null;
				RemandDate = this.lblRemandDateValue.Text;
				return RemandDate;
			}
			set
			{
				this.lblRemandDateValue.Text = value;
			}
		}

		/// <summary>
		/// Reads and writes through the TextBox cast, so the comment box's plain TextBox Text is
		/// the stored value.
		/// </summary>
		public string RemandComment
		{
			get
			{
				string RemandComment = null;
				RemandComment = ((TextBox)this.txtRemandCommentValue).Text;
				return RemandComment;
			}
			set
			{
				((TextBox)this.txtRemandCommentValue).Text = value;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						if (components != null)
						{
							components.Dispose();
						}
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

		private System.ComponentModel.Container components = null;

		// メモ : 以下のプロシージャは、Windows フォーム デザイナで必要です。
		// Windows フォーム デザイナを使って変更してください。 
		// コード エディタは使用しないでください。
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0060_Remand));
			this.txtRemandCommentValue = new Bratadex.Ctrl.CDragableTextBox();
			this.picLine1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblRemandDateValue = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
			this.SuspendLayout();
			//
			//txtRemandCommentValue
			//
			((System.Windows.Forms.TextBoxBase)this.txtRemandCommentValue).BackColor = System.Drawing.Color.Transparent;
			this.txtRemandCommentValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRemandCommentValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtRemandCommentValue.Location = new System.Drawing.Point(176, 39);
			((System.Windows.Forms.TextBox)this.txtRemandCommentValue).Multiline = true;
			this.txtRemandCommentValue.Name = "txtRemandCommentValue";
			this.txtRemandCommentValue.ReadOnly = true;
			this.txtRemandCommentValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemandCommentValue.Size = new System.Drawing.Size(590, 32);
			this.txtRemandCommentValue.TabIndex = 2;
			this.txtRemandCommentValue.TabStop = false;
			((System.Windows.Forms.TextBox)this.txtRemandCommentValue).Text = "個人番号確認用ファイルの解像度が低く、確認できなかったため、解像度が高いものを再アップロードをお願いします。";
			//
			//picLine1
			//
			this.picLine1.Image = (System.Drawing.Image)(resources.GetObject("picLine1.Image"));
			this.picLine1.Location = new System.Drawing.Point(16, 6);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new System.Drawing.Size(750, 2);
			this.picLine1.TabIndex = 94;
			this.picLine1.TabStop = false;
			//
			//lblTitle
			//
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(80, 14);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "差し戻し理由";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblRemandDateValue
			//
			this.lblRemandDateValue.AutoSize = true;
			this.lblRemandDateValue.BackColor = System.Drawing.Color.Transparent;
			this.lblRemandDateValue.Location = new System.Drawing.Point(176, 16);
			this.lblRemandDateValue.Name = "lblRemandDateValue";
			this.lblRemandDateValue.Size = new System.Drawing.Size(119, 12);
			this.lblRemandDateValue.TabIndex = 1;
			this.lblRemandDateValue.Text = "YYYY/MM/DD HH:MM";
			this.lblRemandDateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//FBSPROP0060_Remand
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblRemandDateValue);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.txtRemandCommentValue);
			this.Controls.Add(this.picLine1);
			this.Name = "FBSPROP0060_Remand";
			this.Size = new System.Drawing.Size(780, 80);
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		// ///////////////////////////////////////////////////////////////////////


		// ///////////////////////////////////////////////////////////////////////
		//　PublicMethod
		/// <summary>
		/// 編集内容を表示する。
		/// 
		/// 要求番号　：2065
		/// </summary>
		/// <param name="Employee">	社員情報 </param>
		public bool SetEdit(CEmployee Employee)
		{
			// A null employee returns false and leaves the current date and comment displayed.
			bool SetEdit = false;
			string wkText = null;
			

			//社員情報がなかった場合はリターン
			if (Employee == null)
			{
				SetEdit = false;
			}
			else
			{
				//差し戻し日付
				RemandDate = Employee.RemandDate;

				//差し戻し理由
				wkText = Employee.RemandComment;
				// Lone CRs and CRLF pairs are first turned into LF, then each LF becomes one
				// Environment.NewLine. For example, "a\rb\r\nc" becomes "a\nb\nc" and ends with
				// two line breaks; without the first step, a CRLF would be doubled.
				wkText = wkText.Replace("\r\n", "\n");
				wkText = wkText.Replace("\r", "\n");
				wkText = wkText.Replace("\n", Environment.NewLine);
				RemandComment = wkText;


				Size clientSize = new Size();
				Size preferredSize = new Size();
				

				//テキストボックスのサイズを取得
				clientSize = this.txtRemandCommentValue.ClientSize;

				//テキストの描画サイズ取得
				preferredSize = TextRenderer.MeasureText(((TextBox)this.txtRemandCommentValue).Text, this.txtRemandCommentValue.Font, clientSize, TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);

				//テキストボックスのサイズ(clientSize)を超えていた場合
				Size size2 = this.txtRemandCommentValue.ClientSize;
				// The text is measured with word wrap at the box's current client size. If the
				// wrapped height exceeds the 32 px client height (about two 12 px lines), the
				// vertical bar is shown; otherwise it is hidden.
				if (preferredSize.Height > size2.Height)
				{
					//スクロールバーを垂直スクロールバーにする
					this.txtRemandCommentValue.ScrollBars = ScrollBars.Vertical;
				}
				else
				{
					//スクロールバーを無しにする
					this.txtRemandCommentValue.ScrollBars = ScrollBars.None;
				}

				//戻り値を設定
				SetEdit = true;
			}
			return SetEdit;
		}
		// SetEdit

		// ///////////////////////////////////////////////////////////////////////
		//　PublicMethod
		/// <summary>
		/// 編集内容を表示する。
		/// 
		/// 個人番号確認文書のアップロード番号　：2004
		/// 
		/// 要求番号　：2065
		/// </summary>
		/// <param name="xmlEmployee">	社員情報 </param>
		public bool SetEdit(CMyNumberEmployeeEmployee xmlEmployee)
		{
			// Unlike the CEmployee overload, this one neither normalises line breaks nor updates
			// the scroll bar setting.
			bool SetEdit = false;
			

			//社員情報がなかった場合はリターン
			if (xmlEmployee == null)
			{
				SetEdit = false;
			}
			else
			{
				//差し戻し日付
				RemandDate = xmlEmployee.RemandDate;

				//差し戻し理由
				RemandComment = xmlEmployee.RemandComment;

				//戻り値を設定
				SetEdit = true;
			}
			return SetEdit;
		}
		// SetEdit
	}
	//FBSPROP0060_Remand
}
//Namespace
