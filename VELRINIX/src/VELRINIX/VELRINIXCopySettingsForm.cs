/*
 * Asks the user how same-named files should be handled during a copy, and keeps the choice for the
 * caller to read back once the form closes. The constructor builds the controls, loads the button
 * images and disables the Copy button. On Load a hidden radio button is checked, so none of the
 * three visible options starts selected. Each visible option's CheckedChanged handler re-runs
 * changeCopyEnabled, so Copy becomes clickable once one of them is picked. Copy stores a character
 * code in m_chOverwriteFlg and sets m_bExecFlg; Cancel clears m_bExecFlg. The caller reads both
 * through getOverwriteFlg and getExecFlg, while setItems keeps clones of the items it is given
 * until Dispose releases them along with the FileData pointer.
 */
namespace VELRINIX
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Runtime.ExceptionServices;

	// --------------------------------------
	/// <summary>
	/// コピー機能の設定画面クラス
	/// </summary>
	// --------------------------------------
	public class VELRINIXCopySettingsForm : VELRINIXExForm
	{
		// --------------------------------------
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		// --------------------------------------
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel pnlBottom;
		/// <summary>
		/// btnCopy is disabled whenever none of rdoOverwrite, rdoRenameCopy or rdoNoCopy is
		/// checked. btnCopy_Click also disables it at once, so a second press cannot run the
		/// handler again.
		/// </summary>
		private VELRINIXImageLabelButton btnCopy;
		private VELRINIXImageLabelButton btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// When Copy is clicked, rdoOverwrite, rdoRenameCopy and rdoNoCopy are mapped to the
		/// characters '2', '1' and '0' in m_chOverwriteFlg. If none of them is checked, the click
		/// still records '1'.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoOverwrite;
		/// <summary>
		/// rdoNoSelected is invisible and has no handler. All four radio buttons share the form as
		/// their container, so checking this one on Load unchecks the others and leaves no visible
		/// option selected.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoNoSelected;
		private System.Windows.Forms.RadioButton rdoRenameCopy;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rdoNoCopy;
		// --------------------------------------
		/// <summary>
		/// 形式選択アイテムリスト
		/// </summary>
		// --------------------------------------
		private object[] m_items;
		// --------------------------------------
		/// <summary>
		/// ファイル定義クラス
		/// </summary>
		// --------------------------------------
		private unsafe FileData* m_p_cFileData;
		// --------------------------------------
		/// <summary>
		/// 呼び出し元フォームコントロールステータス
		/// </summary>
		// --------------------------------------
		private int m_iFromControl;
		// --------------------------------------
		/// <summary>
		/// 送信先フォームコントロールステータス
		/// </summary>
		// --------------------------------------
		private int m_iToControl;
		// --------------------------------------
		/// <summary>
		/// 同名ファイル上書きフラグ
		/// </summary>
		/// <remarks>
		/// ［設定値］
		/// 　0:コピー不可
		/// 　1:rename
		///  　2:上書き
		/// </remarks>
		// --------------------------------------
		private char m_chOverwriteFlg;
		// --------------------------------------
		/// <summary>
		/// OKボタンフラグ
		/// </summary>
		/// <remarks>
		/// ［設定値］
		/// 　TRUE：OKで閉じる（処理実行）
		/// 　FALSE:キャンセルで閉じる（処理中止）
		/// </remarks>
		// --------------------------------------
		private bool m_bExecFlg;

		// --------------------------------------
		/// <summary>
		/// 本クラスのデフォルトコンストラクタです。
		/// </summary>
		/// <returns>生成した本クラスのオブジェクト</returns>
		// --------------------------------------
		public unsafe VELRINIXCopySettingsForm()
		{
			// createFlg becomes true only after every step below succeeds. If InitializeComponent,
			// a resource lookup or a Bitmap constructor throws, the finally block disposes the
			// half-built form and the exception still reaches the caller.
			bool createFlg = false;
			try
			{
				//
				// Windows フォーム デザイナで必要です。
				// 
				InitializeComponent();
				
				// 変数の初期化
				m_items				= null;
				m_p_cFileData		= null;
				m_iFromControl		= 0;
				m_iToControl		= 0;
				// '\0' means no choice has been recorded yet. Only btnCopy_Click replaces it, with
				// '0', '1' or '2'. These are characters, not the numbers 0 to 2.
				m_chOverwriteFlg	= '\0';
				m_bExecFlg			= false;

				// 画像パスを設定
				btnCancel.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCancel2.png" ) );
				// InitializeComponent sets ImageNormal, ImageHover and ImageInvalid to null, so
				// these assignments must come after it. Each name must match an embedded manifest
				// resource, or the Bitmap constructor throws and the constructor's finally block
				// disposes the form.
				btnCancel.ImageHover = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCancel2Over.png" ) );

				btnCopy.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCopy.png" ) );
				btnCopy.ImageHover = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCopyOver.png" ) );
				// Only btnCopy gets an ImageInvalid image, because it is the only button in this
				// form that is ever disabled.
				btnCopy.ImageInvalid = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCopyInvalid.png" ) );

				// コピーボタンの有効/無効を判定
				changeCopyEnabled();

				// This point is reached only when nothing above has thrown. changeCopyEnabled has
				// run against all-unchecked radio buttons, so the form starts with Copy disabled.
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
		/// <returns>無</returns>
		// --------------------------------------
		private unsafe void releaseResources()
		{
			// メモリの解放
			if( m_items != null )
			{
				m_items = null;
				m_items = null;
			}
			// The pointer is set to null after it is handed to Module1.deleteFileData, so a second
			// call to releaseResources does not pass it again. Any pointer the caller got from
			// getFileData must not be used after this runs.
			if( m_p_cFileData != null )
			{
				Module1.deleteFileData( m_p_cFileData, 1u );
				m_p_cFileData = null;
			}

			if( components != null )
			{
				components.Dispose();
			}
		}

		// --------------------------------------
		/// <summary>
		/// 形式選択アイテムリストを設定
		/// </summary>
		/// <param name="items">形式選択アイテム</param>
		/// <returns>無</returns>
		// --------------------------------------
		public void setItems( Object[] items )
		{

			// 引数のアイテムオブジェクトをメンバにセット
			int i = 0;

			// すでに保持しているオブジェクトがあれば破棄
			if( m_items != null )
			{
				// The old array is dropped, not changed in place. An array handed out earlier by
				// getItems therefore keeps its old clones.
				m_items = null;
				m_items = null;
			}

			// 引数項目がnullでない場合
			if( items != null && 0 < items.Length )
			{
				// 項目が存在する場合
				m_items = new Object[items.Length];
				if( m_items != null )
				{
					// アイテムコピー
					for( i = 0; i < items.Length; i++ )
					{
						// The type test is exact, so a subclass of either type, or any other type,
						// leaves a null slot in m_items. A null element makes GetType throw a
						// NullReferenceException, which stops the copy partway through.
						if( items[i].GetType() == typeof( VELRINIXTreeNode ) )
						{
							// VELRINIXTreeNodeの場合
							m_items[i] = ((VELRINIXTreeNode)items[i]).Clone();
						}
						else if( items[i].GetType() == typeof( VELRINIXListViewItem ) )
						{
							// VELRINIXListViewItemの場合
							m_items[i] = ((VELRINIXListViewItem)items[i]).Clone();
						}
					}
				}
			}
		}

		// --------------------------------------
		/// <summary>
		/// 形式選択アイテムリストを返却
		/// </summary>
		/// <returns>配列に変換済みのオブジェクトリスト</returns>
		// --------------------------------------
		public Object[] getItems()
		{
			// メンバの値を返す
			return this.m_items;
		}

		// --------------------------------------
		/// <summary>
		/// ファイル情報を返却
		/// </summary>
		/// <returns>ファイル定義クラス</returns>
		// --------------------------------------
		public unsafe FileData* getFileData()
		{
			// メンバの値を返す
			return this.m_p_cFileData;
		}

		// --------------------------------------
		/// <summary>
		/// 呼び出し元フォームコントロールステータスを設定
		/// </summary>
		/// <param name="iFromControl">コントロールステータス</param>
		/// <returns>無</returns>
		// --------------------------------------
		public void setFromControl( int iFromControl )
		{
			// The value is only stored here for getFromControl to return. Nothing in this form
			// acts on it.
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
		/// 送信先フォームコントロールステータスを設定
		/// </summary>
		/// <param name="iToControl">コントロールステータス</param>
		/// <returns>無</returns>
		// --------------------------------------
		public void setToControl( int iToControl )
		{
			// 値設定
			m_iToControl = iToControl;
		}

		// --------------------------------------
		/// <summary>
		/// 送信先フォームコントロールステータスを返却
		/// </summary>
		/// <returns>コントロールステータス</returns>
		// --------------------------------------
		public int getToControl()
		{
			// メンバの値を返す
			return this.m_iToControl;
		}

		// --------------------------------------
		/// <summary>
		/// 同名ファイル上書きフラグを返却
		/// </summary>
		/// <returns>上書きフラグ</returns>
		// --------------------------------------
		[return: MarshalAs( UnmanagedType.U2 )]
		public char getOverwriteFlg()
		{
			// メンバの値を返す
			return this.m_chOverwriteFlg;
		}

		// --------------------------------------
		/// <summary>
		/// OKボタンフラグを返却
		/// </summary>
		/// <returns>OKボタンフラグ</returns>
		// --------------------------------------
		[return: MarshalAs( UnmanagedType.U1 )]
		public bool getExecFlg()
		{
			// メンバの値を返す
			return this.m_bExecFlg;
		}

		// --------------------------------------
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		// --------------------------------------
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXCopySettingsForm));
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnCopy = new VELRINIXImageLabelButton();
			this.btnCancel = new VELRINIXImageLabelButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.rdoNoCopy = new System.Windows.Forms.RadioButton();
			this.rdoOverwrite = new System.Windows.Forms.RadioButton();
			this.rdoRenameCopy = new System.Windows.Forms.RadioButton();
			this.rdoNoSelected = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 240 ) ), ( (System.Byte)( 239 ) ), ( (System.Byte)( 240 ) ) );
			this.pnlBottom.Controls.Add( this.btnCopy );
			this.pnlBottom.Controls.Add( this.btnCancel );
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point( 0, 210 );
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size( 544, 62 );
			this.pnlBottom.TabIndex = 54;
			// 
			// btnCopy
			// 
			this.btnCopy.BackColor = System.Drawing.Color.Transparent;
			this.btnCopy.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCopy.Image = ( (System.Drawing.Image)( resources.GetObject( "btnCopy.Image" ) ) );
			this.btnCopy.ImageHover = null;
			this.btnCopy.ImageInvalid = null;
			this.btnCopy.ImageNormal = null;
			this.btnCopy.Location = new System.Drawing.Point( 403, 10 );
			this.btnCopy.Margin = new System.Windows.Forms.Padding( 0 );
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size( 132, 43 );
			this.btnCopy.TabIndex = 18;
			this.btnCopy.Click += new System.EventHandler( this.btnCopy_Click );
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (System.Byte)( 128 ) ) );
			this.label1.Location = new System.Drawing.Point( 30, 22 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 276, 14 );
			this.label1.TabIndex = 57;
			this.label1.Text = "コピー時、同名ファイルが存在した場合の動作";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font( "MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (System.Byte)( 128 ) ) );
			this.label2.ForeColor = System.Drawing.Color.Red;
			this.label2.Location = new System.Drawing.Point( 40, 52 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 312, 12 );
			this.label2.TabIndex = 58;
			this.label2.Text = "この設定は、今回の操作ファイル／フォルダすべてに適用されます。";
			// 
			// rdoNoCopy
			// 
			this.rdoNoCopy.AutoSize = true;
			this.rdoNoCopy.Location = new System.Drawing.Point( 33, 126 );
			this.rdoNoCopy.Name = "rdoNoCopy";
			this.rdoNoCopy.Size = new System.Drawing.Size( 371, 16 );
			this.rdoNoCopy.TabIndex = 61;
			this.rdoNoCopy.TabStop = true;
			this.rdoNoCopy.Text = "同名ファイルは、コピーしない（同名ファイル／フォルダ以外はコピーされます）";
			this.rdoNoCopy.UseVisualStyleBackColor = true;
			this.rdoNoCopy.CheckedChanged += new System.EventHandler( this.rdoNoCopy_CheckedChanged );
			// 
			// rdoOverwrite
			// 
			this.rdoOverwrite.AutoSize = true;
			this.rdoOverwrite.Location = new System.Drawing.Point( 33, 82 );
			this.rdoOverwrite.Name = "rdoOverwrite";
			this.rdoOverwrite.Size = new System.Drawing.Size( 198, 16 );
			this.rdoOverwrite.TabIndex = 59;
			this.rdoOverwrite.TabStop = true;
			this.rdoOverwrite.Text = "同名ファイルは、すべて上書きでコピー";
			this.rdoOverwrite.UseVisualStyleBackColor = true;
			this.rdoOverwrite.CheckedChanged += new System.EventHandler( this.rdoOverwrite_CheckedChanged );
			// 
			// rdoRenameCopy
			// 
			this.rdoRenameCopy.AutoSize = true;
			this.rdoRenameCopy.Location = new System.Drawing.Point( 33, 104 );
			this.rdoRenameCopy.Name = "rdoRenameCopy";
			this.rdoRenameCopy.Size = new System.Drawing.Size( 189, 16 );
			this.rdoRenameCopy.TabIndex = 60;
			this.rdoRenameCopy.TabStop = true;
			this.rdoRenameCopy.Text = "同名ファイルは、すべて別名でコピー";
			this.rdoRenameCopy.UseVisualStyleBackColor = true;
			this.rdoRenameCopy.CheckedChanged += new System.EventHandler( this.rdoRenameCopy_CheckedChanged );
			// 
			// rdoNoSelected
			// 
			this.rdoNoSelected.AutoSize = true;
			this.rdoNoSelected.Location = new System.Drawing.Point( 410, 126 );
			this.rdoNoSelected.Name = "rdoNoSelected";
			this.rdoNoSelected.Size = new System.Drawing.Size( 66, 16 );
			this.rdoNoSelected.TabIndex = 62;
			this.rdoNoSelected.Text = "選択なし";
			this.rdoNoSelected.UseVisualStyleBackColor = true;
			this.rdoNoSelected.Visible = false;
			//
			// label3
			//
			this.label3.Font = new System.Drawing.Font( "MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (System.Byte)( 128 ) ) );
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Location = new System.Drawing.Point( 31, 160 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 510, 30 );
			this.label3.TabIndex = 63;
			this.label3.Text = "一度にコピーするファイル数に応じて時間がかかります。コピー中は他の操作はできませんのでご注意ください。\r" +
				"\n　　[例]1,000ファイルの場合：約1時間程度、5,000ファイルの場合：約5時間程度の時間がかかります。";
			// 
			// VELRINIXCopySettingsForm
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size( 544, 272 );
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.rdoNoCopy );
			this.Controls.Add( this.rdoRenameCopy );
			this.Controls.Add( this.rdoOverwrite );
			this.Controls.Add( this.rdoNoSelected );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.pnlBottom );
			this.Name = "VELRINIXCopySettingsForm";
			this.ShowIcon = true;
			this.Load += new System.EventHandler( this.VELRINIXCopySettingsForm_Load );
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
		/// <returns>無</returns>
		// --------------------------------------
		private void VELRINIXCopySettingsForm_Load( object sender, System.EventArgs e )
		{
			// 初期は選択なしとする
			this.rdoNoSelected.Checked = true;
		}

		// --------------------------------------
		/// <summary>
		/// コピー設定画面でのキャンセルボタン押下
		/// 処理中止
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <returns>無</returns>
		// --------------------------------------
		private void btnCancel_Click( object sender, System.EventArgs e )
		{
			// フラグ設定
			m_bExecFlg = false;

			// 画面を閉じる
			closeSelf( false );
		}

		// --------------------------------------
		/// <summary>
		/// コピーボタン押下
		/// 選択されたコピー方法を設定して画面を閉じる
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <returns>無</returns>
		// --------------------------------------
		private void btnCopy_Click( object sender, System.EventArgs e )
		{
			// 二重起動対策（ボタンを非活性化する）
			this.btnCopy.Enabled = false;

			// ラジオボタンにチェックが入っているかで、どのコピー方法にするか判定する
			if( this.rdoOverwrite.Checked == true )
			{
				// すべて上書きコピー
				m_chOverwriteFlg = '2';
			}
			else if( this.rdoRenameCopy.Checked == true )
			{
				// すべて別名コピー
				m_chOverwriteFlg = '1';
			}
			else if( this.rdoNoCopy.Checked == true )
			{
				// コピーしない
				m_chOverwriteFlg = '0';
			}
			else
			{
				// 選択なしでOKした場合は、別名コピーを適当選択しておく（厳密にはエラーが起こるのだが・・・デフォルトはこれにしておく）
				m_chOverwriteFlg = '1';
			}

			// フラグ設定
			m_bExecFlg = true;

			// いったん画面を見えなくする
			this.Visible = false;

			// 画面を閉じる
			this.closeSelf( false );
		}

		// --------------------------------------
		/// <summary>
		/// rdoOverwriteラジオボタンチェックイベント。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <returns>無</returns>
		// --------------------------------------
		private void rdoOverwrite_CheckedChanged( object sender, System.EventArgs e )
		{
			// コピーボタンの有効/無効を判定
			changeCopyEnabled();
		}

		// --------------------------------------
		/// <summary>
		/// rdoRenameCopyラジオボタンチェックイベント。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <returns>無</returns>
		// --------------------------------------
		private void rdoRenameCopy_CheckedChanged( object sender, System.EventArgs e )
		{
			// コピーボタンの有効/無効を判定
			changeCopyEnabled();
		}

		// --------------------------------------
		/// <summary>
		/// rdoNoCopyラジオボタンチェックイベント。
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		/// <returns>無</returns>
		// --------------------------------------
		private void rdoNoCopy_CheckedChanged( object sender, System.EventArgs e )
		{
			// コピーボタンの有効/無効を判定
			changeCopyEnabled();
		}

		// --------------------------------------
		/// <summary>
		/// コピーボタンの有効/無効を切り替える
		/// </summary>
		/// <returns>無</returns>
		// --------------------------------------
		private void changeCopyEnabled()
		{
			// いずれかのラジオボタンにチェックが入っているかを判定する
			if( this.rdoOverwrite.Checked == true || this.rdoRenameCopy.Checked == true || this.rdoNoCopy.Checked == true )
			{
				// 選択あり
				this.btnCopy.Enabled = true;
			}
			else
			{
				// 選択なし
				this.btnCopy.Enabled = false;
			}
		}

		// --------------------------------------
		/// <summary>
		/// 使用しているリソースを破棄します。
		/// </summary>
		/// <param name="bDisposing">リソースを破棄する場合は true、破棄しない場合は false。(TRUE/FALSE)</param>
		/// <returns>無</returns>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool bDisposing )
		{
			// When true, base.Dispose runs in a finally block, so the base form is disposed even
			// if releaseResources throws. When false, only the base is called, and m_items and the
			// FileData pointer are left untouched.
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
