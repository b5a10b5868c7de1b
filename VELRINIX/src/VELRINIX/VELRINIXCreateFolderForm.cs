/*
 * Lets the user type a folder name and, on Create, calls exec and reacts to the result code it
 * returns. The constructor builds the controls and loads the button images. Load disables Create,
 * and each text change re-enables it only for a name that is not empty and not made of spaces
 * alone. A non-zero result from exec may show an error through VELRINIXCommon.displayError and,
 * for three specific codes, closes the form. Cancel clears m_bExecFlg and closes. The caller reads
 * the typed name through getFileName and the outcome through getExecFlg, and Dispose releases the
 * parent FileData pointer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Web;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Runtime.ExceptionServices;

namespace VELRINIX
{
	// --------------------------------------
	/// <summary>
	/// フォルダ作成画面クラス
	/// </summary>
	// --------------------------------------
	public partial class VELRINIXCreateFolderForm : VELRINIXExForm
	{
		// --------------------------------------
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		// --------------------------------------
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel pnlBottom;
		private	VELRINIXImageLabelButton btnCreate;
		private VELRINIXImageLabelButton btnCancel;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblMessage;
		// --------------------------------------
		/// <summary>
		/// 親ファイル定義クラス
		/// </summary>
		// --------------------------------------
		private unsafe FileData* m_p_cParentFileData;
		// --------------------------------------
		/// <summary>
		/// 呼び出し元フォームコントロールステータス
		/// </summary>
		// --------------------------------------
		private int m_iFromControl;
		// --------------------------------------
		/// <summary>
		/// 作成ボタンフラグ
		/// </summary>
		/// <remarks>
		/// ［設定値］
		/// 　TRUE　：OKで閉じる（処理実行）
		/// 　FALSE　キャンセルで閉じる（処理停止）
		/// </remarks>
		// --------------------------------------
		private bool m_bExecFlg;

		// --------------------------------------
		/// <summary>
		/// 本クラスのデフォルトコンストラクタです。
		/// </summary>
		/// <return>生成した本クラスのオブジェクト</return>
		// --------------------------------------
		public unsafe VELRINIXCreateFolderForm()
		{
			// The same guard as in the other forms is used here. createFlg turns true only after
			// InitializeComponent and every image load succeed. Otherwise the finally block
			// disposes the partly built form, and the exception still propagates.
			bool createFlg = false;
			try
			{
				//
				// Windows フォーム デザイナで必要です。
				// 
				InitializeComponent();
				
				// 変数の初期化
				m_p_cParentFileData	= null;
				// m_iFromControl is only stored for setFromControl and getFromControl. No code in
				// this form reads it for its own logic.
				m_iFromControl		= 0;
				m_bExecFlg			= false;
				

				// 画像パスを設定
				btnCancel.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCancel2.png" ) );
				btnCancel.ImageHover = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCancel2Over.png" ) );

				// Create is the only button here that gets an ImageInvalid image. Load disables it
				// and txtFileName_TextChanged switches it on and off.
				btnCreate.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCreate.png" ) );
				btnCreate.ImageHover = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCreateOver.png" ) );
				btnCreate.ImageInvalid = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCreateInvalid.png" ) );
				createFlg = true;
			}
			finally
			{
				if( createFlg == false )
				{
					base.Dispose( true );
				}
			}
		}

		// --------------------------------------
		/// <summary>
		/// 使用しているリソースに後始末をします。
		/// </summary>
		/// <return>無</return>
		// --------------------------------------
		private unsafe void releaseResources()
		{
			// メモリの解放
			if( m_p_cParentFileData != null )
			{
				// The pointer is set to null after Module1.deleteFileData, so a repeated
				// releaseResources call skips it. Any pointer the caller got from
				// getParentFileData must not be used after disposal.
				Module1.deleteFileData( m_p_cParentFileData, 1u );
				m_p_cParentFileData = null;
			}

			if( components != null )
			{
				components.Dispose();
			}
		}

		// --------------------------------------
		/// <summary>
		/// 親ファイル情報を返却
		/// </summary>
		/// <returns>親ファイル定義クラス</returns>
		// --------------------------------------
		public unsafe FileData* getParentFileData()
		{
			// メンバの値を返す
			return this.m_p_cParentFileData;
		}

		// --------------------------------------
		/// <summary>
		/// 呼び出し元フォームコントロールステータスを設定
		/// </summary>
		/// <param name="iFromControl">コントロールステータス</param>
		/// <return>無</return>
		// --------------------------------------
		public void setFromControl( int iFromControl )
		{
			// The value is kept only so the caller can read it back later through getFromControl.
			m_iFromControl = iFromControl;
		}

		// --------------------------------------
		/// <summary>
		/// 呼び出し元フォームコントロールステータスを返却
		/// </summary>
		/// <returns>コントロールステータス</returns>
		// --------------------------------------
		public int getFromControl()
		{
			// メンバの値を返す
			return this.m_iFromControl;
		}

		// --------------------------------------
		/// <summary>
		/// OKボタンフラグを返却
		/// </summary>
		/// <returns>OKボタンフラグ</returns>
		// --------------------------------------
		[return : MarshalAs(UnmanagedType.U1)]
		public bool getExecFlg()
		{
			// メンバの値を返す
			return this.m_bExecFlg;
		}

		// --------------------------------------
		/// <summary>
		/// フォルダ名を返却
		/// </summary>
		/// <returns>フォルダ名</returns>
		// --------------------------------------
		public String getFileName()
		{
			// メンバの値を返す
			return this.txtFileName.Text;
		}

		// --------------------------------------
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		// --------------------------------------
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXCreateFolderForm));
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnCreate = new VELRINIXImageLabelButton();
			this.btnCancel = new VELRINIXImageLabelButton();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 240 ) ), ( (System.Byte)( 239 ) ), ( (System.Byte)( 240 ) ) );
			this.pnlBottom.Controls.Add( this.btnCreate );
			this.pnlBottom.Controls.Add( this.btnCancel );
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point( 0, 150 );
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size( 544, 62 );
			this.pnlBottom.TabIndex = 54;
			// 
			// btnCreate
			// 
			this.btnCreate.BackColor = System.Drawing.Color.Transparent;
			this.btnCreate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCreate.Image = ( (System.Drawing.Image)( resources.GetObject( "btnCreate.Image" ) ) );
			this.btnCreate.ImageHover = null;
			this.btnCreate.ImageInvalid = null;
			this.btnCreate.ImageNormal = null;
			this.btnCreate.Location = new System.Drawing.Point( 403, 10 );
			this.btnCreate.Margin = new System.Windows.Forms.Padding( 0 );
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size( 132, 43 );
			this.btnCreate.TabIndex = 18;
			this.btnCreate.Click += new System.EventHandler( this.btnCreate_Click );
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Image = ( (System.Drawing.Image)( resources.GetObject( "btnCancel.Image" ) ) );
			this.btnCancel.ImageHover = null;
			this.btnCancel.ImageInvalid = null;
			this.btnCancel.ImageNormal = null;
			this.btnCancel.Location = new System.Drawing.Point( 9, 10 );
			this.btnCancel.Margin = new System.Windows.Forms.Padding( 0 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 132, 43 );
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
			// 
			// txtFileName
			// 
			this.txtFileName.Font = new System.Drawing.Font( "MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (System.Byte)( 128 ) ) );
			this.txtFileName.Location = new System.Drawing.Point( 33, 110 );
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size( 490, 19 );
			this.txtFileName.TabIndex = 59;
			this.txtFileName.TextChanged += new System.EventHandler( this.txtFileName_TextChanged );
			this.txtFileName.KeyDown += new System.Windows.Forms.KeyEventHandler( this.txtFileName_KeyDown );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (System.Byte)( 128 ) ) );
			this.label1.Location = new System.Drawing.Point( 30, 20 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 120, 14 );
			this.label1.TabIndex = 58;
			this.label1.Text = "フォルダ作成　入力";
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Font = new System.Drawing.Font( "MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (System.Byte)( 128 ) ) );
			this.lblMessage.ForeColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 221 ) ), ( (System.Byte)( 40 ) ), ( (System.Byte)( 127 ) ) );
			this.lblMessage.Location = new System.Drawing.Point( 30, 50 );
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size( 168, 36 );
			this.lblMessage.TabIndex = 57;
			this.lblMessage.Text = "255文字以内\r\n使用不可文字（\\ / : * ? \" < > |）\r\n" +
				"名前の先頭に（.）は使用できません";
			// 
			// VELRINIXCreateFolderForm
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size( 544, 212 );
			this.Controls.Add( this.txtFileName );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.lblMessage );
			this.Controls.Add( this.pnlBottom );
			this.MaximumSize = new System.Drawing.Size( 560, 250 );
			this.MinimumSize = new System.Drawing.Size( 560, 250 );
			this.Name = "VELRINIXCreateFolderForm";
			this.ShowIcon = true;
			this.Load += new System.EventHandler( this.VELRINIXCreateFolderForm_Load );
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.VELRINIXCreateFolderForm_KeyDown );
			this.pnlBottom.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
	
		}

		// --------------------------------------
		/// <summary>
		/// 画面ロード
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <return>無</return>
		// --------------------------------------
		private void VELRINIXCreateFolderForm_Load( object sender, System.EventArgs e )
		{
			// 作成ボタンを非活性
			this.btnCreate.Enabled = false;
		}

		// --------------------------------------
		/// <summary>
		/// フォームテキスト入力時イベント
		/// テキストボックスの値によって作成ボタンを活性、非活性を制御する
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <return>無</return>
		// --------------------------------------
		private void txtFileName_TextChanged( object sender, System.EventArgs e )
		{
			// Only two things are tested here: emptiness and input made wholly of ASCII spaces.
			// For example, "   " disables Create, while " a" or a tab enables it. The limits
			// listed in lblMessage are not checked at this point.
			if( this.txtFileName.Text.Length > 0 && !Regex.IsMatch( this.txtFileName.Text, "^ +$" ) )
			{
				// テキストが１文字以上の場合は、作成ボタンを活性
				this.btnCreate.Enabled = true;
			}
			else
			{
				// テキストが０文字以下の場合は、作成ボタンを非活性
				this.btnCreate.Enabled = false;
			}
		}

		// --------------------------------------
		/// <summary>
		/// キャンセルボタン押下
		/// 親画面を閉じて戻る
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <return>無</return>
		// --------------------------------------
		private void btnCancel_Click( object sender, System.EventArgs e )
		{
			// Cancel and any other close-without-running path go through cancel(), which clears
			// m_bExecFlg before closing.
			this.cancel();
		}

		// --------------------------------------
		/// <summary>
		/// 作成ボタン押下
		/// 親画面を閉じて戻る
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <return>無</return>
		// --------------------------------------
		private unsafe void btnCreate_Click( object sender, System.EventArgs e )
		{
			// 変数の宣言
			int iResult			= 0;

			// フォルダを作成する
			iResult = exec();
			// A result of zero ends this handler with no further work. For any other code, the
			// error is shown unless the code is 9006 and the byte at m_p_bForceLogout is 1. Codes
			// 9006, 1132 and 1133 then close the form with closeSelf(true, 5). Any other code
			// returns and leaves the form open with the typed name still in place.
			if( 0 != iResult )
			{
				// 表示
				if( 9006 != iResult || 1 != *(byte*)m_p_bForceLogout )
				{
					VELRINIXCommon.displayError( iResult );
				}
				// サーバ切断
				if( 9006 == iResult )
				{
					closeSelf( true, 5 );
				}
				// 同名フォルダが存在している場合
				else if( 1132 == iResult )
				{
					closeSelf( true, 5 );
				}
				// 文字数超過エラー
				else if( 1133 == iResult )
				{
					closeSelf( true, 5 );
				}
				return;
			}
		}

		// --------------------------------------
		/// <summary>
		/// キー押下イベント
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <return>無</return>
		// --------------------------------------
		private void VELRINIXCreateFolderForm_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// スタブ
		}

		// --------------------------------------
		/// <summary>
		/// テキストボックスキー押下
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <return>無</return>
		// --------------------------------------
		private void txtFileName_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
		}

		// --------------------------------------
		/// <summary>
		/// キャンセル時の共通処理
		/// </summary>
		/// <return>無</return>
		// --------------------------------------
		private void cancel()
		{
			// フラグ設定
			m_bExecFlg = false;

			// 画面を閉じる
			this.closeSelf( false );
		}

		// --------------------------------------
		/// <summary>
		/// 使用しているリソースを破棄します。
		/// </summary>
		/// <param name="bDisposing">リソースを破棄する場合は true、破棄しない場合は false。(TRUE/FALSE)</param>
		/// <return>無</return>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool bDisposing )
		{	
			// When true, base.Dispose(true) runs in a finally block, so the form is torn down even
			// if releasing the pointer throws. When false, only the base is called, and
			// m_p_cParentFileData is not released.
			if( bDisposing )
			{
				try
				{
					releaseResources();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}
