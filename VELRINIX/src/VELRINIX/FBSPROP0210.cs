/*
 * Shows a form for entering a new employee or sole-proprietor record and then passes the entered
 * data on to the next screen. Show1 stores the session ID, the terminal auth ID and the form to
 * return to, takes over that form's position, and shows this form. Each edit in the EmployeeInfo
 * panel turns the continue button on or off through ValidRequired. Pressing continue checks
 * lengths, then formats, then copies the input into a CEmployee and opens FBSPROP0211. Pressing
 * back asks for confirmation, hides this form and shows the stored previous form at the same
 * position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Data;

namespace VELRINIX
{
	/// <summary>
	/// 画面ID：FBSPROP0210
	/// 画面名：従業員・個人事業主情報　新規登録
	/// </summary>
	public class FBSPROP0210 : VELRINIXExForm
	{
		#region コントロール

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picAttention;
		private System.Windows.Forms.Label lblAttention1;
		private System.Windows.Forms.Label lblAttention2;
		private System.Windows.Forms.Label lblAttention3;
		/// <summary>
		/// Input panel that holds all the entry fields. Its EditChanged event drives btnNext, and
		/// btnNext_OnCommand reads its validation results and values.
		/// </summary>
		private FBSPROP0210_EmployeeInfo EmployeeInfo;
		private FBSPROP0050_ImageButton btnOpen0040;
		private FBSPROP0050_ImageButton btnNext;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components;

		#endregion

		#region メンバ変数

		//セッションID
		private string m_strSessionId;
		//端末認証ID
		private string m_strTerminalAuthId;

		//直前に表示していた画面
		private VELRINIXExForm m_frmBackTo;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// 固有フィールドの初期化を行う
		/// </summary>
		private void InitPrivate()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;

			m_frmBackTo = null;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FBSPROP0210()
		{
			// Stays false if any step below throws. The finally block then disposes the half-built
			// form, and the exception still propagates.
			bool bResult = false;

			try
			{
				//初期化処理
				InitPrivate();

				//
				// Windows フォーム デザイナ サポートに必要です。
				//
				InitializeComponent();

				//イベントを登録する
				Load +=new EventHandler(Form_Load);

				btnOpen0040.Command +=new Bratadex.Delegate.ButtonCommandHandler(btnOpen0040_OnCommand);

				btnNext.Command +=new Bratadex.Delegate.ButtonCommandHandler(btnNext_OnCommand);

				EmployeeInfo.EditChanged +=new EventHandler(EmployeeInfo_OnEditChanged);
				EmployeeInfo.EmailConfirmationPasteKeyPressed +=new EventHandler(EmployeeInfo_OnEmailConfirmationPasteKeyPressed);

				bResult = true;
			}
			finally
			{
				// Calls the base Dispose directly, not this class's override.
				if ( !bResult ) base.Dispose(true);
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				try
				{
					if ( components != null ) components.Dispose();
				}
				finally
				{
					// Runs even when components.Dispose throws, so the base form is still
					// released.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0210));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picAttention = new System.Windows.Forms.PictureBox();
			this.lblAttention1 = new System.Windows.Forms.Label();
			this.lblAttention2 = new System.Windows.Forms.Label();
			this.lblAttention3 = new System.Windows.Forms.Label();
			this.EmployeeInfo = new FBSPROP0210_EmployeeInfo();
			this.btnOpen0040 = new FBSPROP0050_ImageButton();
			this.btnNext = new FBSPROP0050_ImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pictureBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
			this.SuspendLayout();
			//
			// pictureBox1
			//
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Controls.Add(this.lblTitle);
			this.pictureBox1.Controls.Add(this.picAttention);
			this.pictureBox1.Controls.Add(this.lblAttention1);
			this.pictureBox1.Controls.Add(this.lblAttention2);
			this.pictureBox1.Controls.Add(this.lblAttention3);
			this.pictureBox1.Location = new System.Drawing.Point(64, 30);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(816, 500);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			//
			// lblTitle
			//
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(203, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "従業員・個人事業主情報\u3000新規登録";
			//
			// picAttention
			//
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			this.picAttention.Location = new System.Drawing.Point(21, 48);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(32, 32);
			this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 5;
			this.picAttention.TabStop = false;
			//
			// lblAttention1
			//
			this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
			this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point(61, 40);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.Size = new System.Drawing.Size(390, 12);
			this.lblAttention1.TabIndex = 6;
			this.lblAttention1.Text = "※個人番号を登録したい場合は、マイナンバー情報編集画面で登録してください。";
			//
			// lblAttention2
			//
			this.lblAttention2.BackColor = System.Drawing.Color.White;
			this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point(61, 58);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.Size = new System.Drawing.Size(476, 12);
			this.lblAttention2.TabIndex = 7;
			this.lblAttention2.Text = "※従業員の家族情報を追加登録する場合は、画面下部の「家族情報を追加する」ボタンを押下し、";
			//
			// lblAttention3
			//
			this.lblAttention3.BackColor = System.Drawing.Color.White;
			this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention3.ForeColor = System.Drawing.Color.Red;
			this.lblAttention3.Location = new System.Drawing.Point(61, 76);
			this.lblAttention3.Name = "lblAttention3";
			this.lblAttention3.Size = new System.Drawing.Size(224, 12);
			this.lblAttention3.TabIndex = 8;
			this.lblAttention3.Text = "\u3000 家族人数分の入力欄を表示させてください。";
			//
			// EmployeeInfo
			//
			this.EmployeeInfo.AutoScroll = true;
			this.EmployeeInfo.BackColor = System.Drawing.Color.White;
			this.EmployeeInfo.Location = new System.Drawing.Point(80, 141);
			this.EmployeeInfo.Name = "EmployeeInfo";
			this.EmployeeInfo.Size = new System.Drawing.Size(792, 382);
			this.EmployeeInfo.TabIndex = 11;
			//
			// btnOpen0040
			//
			this.btnOpen0040.BackColor = System.Drawing.Color.Transparent;
			this.btnOpen0040.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.Image")));
			this.btnOpen0040.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageHover")));
			this.btnOpen0040.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageNormal")));
			this.btnOpen0040.Location = new System.Drawing.Point(60, 532);
			this.btnOpen0040.Margin = new System.Windows.Forms.Padding(0);
			this.btnOpen0040.Name = "btnOpen0040";
			this.btnOpen0040.Size = new System.Drawing.Size(158, 43);
			this.btnOpen0040.TabIndex = 91;
			//
			// btnNext
			//
			this.btnNext.BackColor = System.Drawing.Color.Transparent;
			this.btnNext.Enabled = false;
			this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
			this.btnNext.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNext.ImageHover")));
			this.btnNext.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNext.ImageNormal")));
			this.btnNext.Location = new System.Drawing.Point(744, 532);
			this.btnNext.Margin = new System.Windows.Forms.Padding(0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(138, 43);
			this.btnNext.TabIndex = 92;
			//
			// FBSPROP0210
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnOpen0040);
			this.Controls.Add(this.EmployeeInfo);
			this.Controls.Add(this.pictureBox1);
			this.Name = "FBSPROP0210";
			this.ShowIcon = true;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// [プロパティ] 遷移元画面
		/// </summary>
		public VELRINIXExForm BackTo
		{
			get
			{
				// Has no setter and is assigned only by Show1. The back button uses it to return
				// to the previous screen.
				return m_frmBackTo;
			}
		}

		/// <summary>
		/// [プロパティ] セッションID
		/// </summary>
		public string SessionId
		{
			get
			{
				return m_strSessionId;
			}
			set
			{
				m_strSessionId = value;
			}
		}

		/// <summary>
		/// [プロパティ] 端末認証ID
		/// </summary>
		public string TerminalAuthId
		{
			get
			{
				return m_strTerminalAuthId;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}

		#endregion

		#region ボタンコマンド

		/// <summary>
		/// 画面を表示する。
		/// </summary>
		public bool Show1(
			string strSessionId,
			string strTerminalAuthId,
			VELRINIXExForm frmBackTo)
		{
			// Returns false without storing or showing anything when the session ID is null or
			// empty. For example, passing "" returns false.
			bool bResult = false;

			//画面を開く
			if ( !String.IsNullOrEmpty(strSessionId) )
			{
				//直前に表示していた画面を退避する
				if ( frmBackTo != null ) m_frmBackTo = frmBackTo;

				//渡されたパラメータを退避する
				m_strSessionId = strSessionId;
				// The terminal auth ID is stored as given, even when it is null.
				m_strTerminalAuthId = strTerminalAuthId;

				// A null or already-disposed previous form keeps the form's current position.
				if ( frmBackTo != null && !frmBackTo.IsDisposed )
				{
					//画面位置を引き継ぐ
					Location = frmBackTo.Location;
					setLocation(Location);
				}

				Show();
				Activate();
				// Clears focus so that no input field is selected when the form first appears.
				ActiveControl = null;

				bResult = true;
			}

			return bResult;
		}

		#endregion

		#region イベント

		/// <summary>
		/// 画面がロードされた。
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 前画面に戻るボタンが押下された。
		/// </summary>
		private void btnOpen0040_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			//確認メッセージを表示する
			if ( !Module1.DispConfirmMessage(Bratadex.VELRINIXMessageCode.MWPCP119, null) ) return;

			// Runs only after the user confirms. The form is hidden, not closed, so the entered
			// values stay in memory.
			Hide();

			// If there is no usable previous form, nothing becomes visible after the hide.
			if ( m_frmBackTo != null && !m_frmBackTo.IsDisposed )
			{
				//画面位置を引き継ぐ
				m_frmBackTo.setLocation(this.Location);
				m_frmBackTo.Location = this.Location;

				m_frmBackTo.Show();
				m_frmBackTo.Activate();
			}
		}

		/// <summary>
		/// 「続ける」ボタンが押下された。
		/// </summary>
		private void btnNext_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			Bratadex.VELRINIXMessageCode eResult = Bratadex.VELRINIXMessageCode.MNone;
			List<String> arrParam = null;
			CEmployee objEmployee;

			//入力チェック
			objEmployee = null;

			//文字数の入力チェック
			arrParam = new List<String>();
			// The first failing check stops processing. The same list, which ValidLength may
			// replace through ref, is then passed on to ValidFormat.
			eResult = EmployeeInfo.ValidLength(ref arrParam);
			if ( eResult != Bratadex.VELRINIXMessageCode.MNone )
			{
				//入力漏れまたは入力誤りがあります。ご確認下さい
				Module1.DispMessage(eResult, arrParam);
				return;
			}

			//書式をチェックする
			eResult = EmployeeInfo.ValidFormat(ref arrParam);
			if ( eResult != Bratadex.VELRINIXMessageCode.MNone )
			{
				Module1.DispMessage(eResult, arrParam);
				return;
			}

			//入力した情報を取得する
			objEmployee = new CEmployee();
			//値のタイプ変換に失敗した場合
			if ( !EmployeeInfo.GetEdit(objEmployee) )
			{
				//システムエラーが発生しました。システム管理者に問い合わせて下さい。
				Module1.DispMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				// A false result from GetEdit means the entered values could not be converted into
				// the CEmployee fields.
				return;
			}

			Hide();

			FBSPROP0211 frm;
			frm = new FBSPROP0211();
			// Passes this form as the return target, so FBSPROP0211 can bring back this hidden
			// form with its input intact.
			if ( !frm.Show1(m_strSessionId, m_strTerminalAuthId, objEmployee, this) )
			{
				Module1.DispMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				return;
			}
		}
		#endregion

		#region 編集検知
		/// <summary>
		/// 入力情報の編集があった。
		/// </summary>
		private void EmployeeInfo_OnEditChanged(object sender, EventArgs e)
		{
			//有効になるSWの設定
			var bEnabled = EmployeeInfo.ValidRequired();

			//続けるボタン
			btnNext.Enabled = bEnabled;
		}
		#endregion

		#region メールアドレス確認用のコピペイベント
		/// <summary>
		/// メールアドレス用の「確認用」部分のコピペを通知してきた。
		/// </summary>
		private void EmployeeInfo_OnEmailConfirmationPasteKeyPressed(object sender, EventArgs e)
		{
			List<string> arr = null;

			arr = new List<string>();
			// The field name is sent as the message parameter when a paste into the confirmation
			// email field is reported.
			arr.Add("確認用のメールアドレス");
			Module1.DispMessage(Bratadex.VELRINIXMessageCode.MEPCP108, arr);
		}
		#endregion
	}
}
