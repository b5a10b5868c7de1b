/*
 * Shows a dialog where the user picks one restore point from a list and a destination folder, then
 * hands both back through getters. The caller sets the file id, path and folder flag, then calls
 * setRestorePointList. That call fills m_lstTargetDate and the list view in the same order, so row
 * i stands for entry i. Changing the selection or the folder text re-evaluates the download
 * button. A download click checks that the folder exists, stores the chosen row through the
 * virtual keepSelection and sets m_bExecFlg, which the caller reads with getExecFlg after the form
 * closes.
 */
namespace VELRINIX
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	// --------------------------------------
	/// <summary>
	/// 世代ダウンロード設定画面クラス（復元ポイントの日時から選ぶ）
	/// </summary>
	// --------------------------------------
	public class VELRINIXGenerationDownloadSettingsForm : VELRINIXExForm
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel pnlBottom;
		private VELRINIXImageLabelButton btnDownload;
		private VELRINIXImageLabelButton btnCancel;
		protected System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblFilePath;
		protected System.Windows.Forms.ListView lvGeneration;
		private System.Windows.Forms.ColumnHeader clhTargetDate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtDownloadPath;
		private System.Windows.Forms.Button btnBrowse;

		private string m_sFromFileId;			// 対象ファイルＩＤ
		private string m_sFromFilePath;			// 対象ファイルのクライアントパス
		private char m_chFolderFlg;				// フォルダフラグ
		private List<string> m_lstTargetDate;		// 復元ポイント（"YYYY/MM/DD hh:mm:ss"）
		private string m_sDownloadPath;			// ダウンロード先
		private string m_sTargetDate;			// 選択した復元基準日時
		private bool m_bExecFlg;				// TRUE：ダウンロードで閉じる　FALSE：キャンセルで閉じる

		public VELRINIXGenerationDownloadSettingsForm()
		{
			// createFlg stays false if InitializeComponent or any image load throws, so the
			// finally block disposes the base form before the exception leaves the constructor.
			bool createFlg = false;
			try
			{
				InitializeComponent();

				m_sFromFileId = null;
				m_sFromFilePath = null;
				m_chFolderFlg = '0';
				m_lstTargetDate = new List<string>();
				m_sDownloadPath = null;
				m_sTargetDate = null;
				m_bExecFlg = false;

				// GetManifestResourceStream returns null for a missing resource name, and the
				// Bitmap constructor then throws, which takes the dispose path below.
				btnCancel.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCancel2.png" ) );
				btnCancel.ImageHover = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCancel2Over.png" ) );
				btnDownload.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnExecute.png" ) );
				btnDownload.ImageHover = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnExecuteOver.png" ) );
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

		public void setFromFileId( string sFromFileId ) { m_sFromFileId = sFromFileId; }
		public string getFromFileId() { return m_sFromFileId; }
		/// <summary>
		/// The path is also shown in lblFilePath, which has AutoEllipsis set, so a path too long
		/// for its 480-pixel width is cut with an ellipsis.
		/// </summary>
		public void setFromFilePath( string sFromFilePath ) { m_sFromFilePath = sFromFilePath; lblFilePath.Text = sFromFilePath; }
		public void setFolderFlg( char chFolderFlg ) { m_chFolderFlg = chFolderFlg; }

		// --------------------------------------
		/// <summary>
		/// 復元ポイント一覧を設定し、画面の一覧に表示する（要素は日時文字列 char*）
		/// </summary>
		// --------------------------------------
		public unsafe void setRestorePointList( RestorePointList* p_cRestorePointList )
		{
			int i;
			// Both the kept list and the rows are cleared before the null check, so a null pointer
			// leaves the dialog with nothing to choose.
			m_lstTargetDate = new List<string>();
			lvGeneration.Items.Clear();
			if( p_cRestorePointList == null )
			{
				return;
			}
			for( i = 0; i < p_cRestorePointList->m_cItems.m_nCount; i++ )
			{
				// Each item is read as a null-terminated UTF-16 string. The string goes into
				// m_lstTargetDate and into the view in the same step, which keeps row index and
				// list index equal for keepSelection.
				string sTargetDate = new string( (char*)p_cRestorePointList->m_cItems.Get( i ) );
				m_lstTargetDate.Add( sTargetDate );
				lvGeneration.Items.Add( new ListViewItem( sTargetDate ) );
			}
			if( 0 < lvGeneration.Items.Count )
			{
				// Selecting the first row raises SelectedIndexChanged; the explicit
				// changeDownloadEnabled call below also covers an empty list.
				lvGeneration.Items[0].Selected = true;
			}
			changeDownloadEnabled();
		}

		public string getDownloadPath() { return m_sDownloadPath; }
		public string getTargetDate() { return m_sTargetDate; }

		/// <summary>
		/// The bool is marshalled as one byte when this method is called across native interop.
		/// </summary>
		[return: MarshalAs( UnmanagedType.U1 )]
		public bool getExecFlg() { return m_bExecFlg; }

		private void InitializeComponent()
		{
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnDownload = new VELRINIXImageLabelButton();
			this.btnCancel = new VELRINIXImageLabelButton();
			this.label1 = new System.Windows.Forms.Label();
			this.lblFilePath = new System.Windows.Forms.Label();
			this.lvGeneration = new System.Windows.Forms.ListView();
			this.clhTargetDate = new System.Windows.Forms.ColumnHeader();
			this.label2 = new System.Windows.Forms.Label();
			this.txtDownloadPath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// pnlBottom
			this.pnlBottom.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 240 ) ), ( (System.Byte)( 239 ) ), ( (System.Byte)( 240 ) ) );
			this.pnlBottom.Controls.Add( this.btnDownload );
			this.pnlBottom.Controls.Add( this.btnCancel );
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point( 0, 270 );
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size( 544, 62 );
			// btnDownload
			this.btnDownload.BackColor = System.Drawing.Color.Transparent;
			this.btnDownload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDownload.Location = new System.Drawing.Point( 403, 10 );
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size( 132, 43 );
			this.btnDownload.Text = "ダウンロード";
			this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDownload.Click += new System.EventHandler( this.btnDownload_Click );
			// btnCancel
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.Location = new System.Drawing.Point( 9, 10 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 132, 43 );
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
			// label1
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font( "MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ( (System.Byte)( 128 ) ) );
			this.label1.Location = new System.Drawing.Point( 30, 20 );
			this.label1.Name = "label1";
			this.label1.Text = "ダウンロードする時点（復元ポイント）を選択してください";
			// lblFilePath
			this.lblFilePath.AutoEllipsis = true;
			this.lblFilePath.Location = new System.Drawing.Point( 30, 44 );
			this.lblFilePath.Name = "lblFilePath";
			this.lblFilePath.Size = new System.Drawing.Size( 480, 16 );
			// lvGeneration
			this.lvGeneration.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] { this.clhTargetDate } );
			this.lvGeneration.FullRowSelect = true;
			this.lvGeneration.HideSelection = false;
			this.lvGeneration.MultiSelect = false;
			this.lvGeneration.Location = new System.Drawing.Point( 33, 66 );
			this.lvGeneration.Name = "lvGeneration";
			this.lvGeneration.Size = new System.Drawing.Size( 478, 130 );
			this.lvGeneration.View = System.Windows.Forms.View.Details;
			this.lvGeneration.SelectedIndexChanged += new System.EventHandler( this.lvGeneration_SelectedIndexChanged );
			this.clhTargetDate.Text = "保存日時";
			this.clhTargetDate.Width = 240;
			// label2
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 30, 208 );
			this.label2.Name = "label2";
			this.label2.Text = "ダウンロード先";
			// txtDownloadPath
			this.txtDownloadPath.Location = new System.Drawing.Point( 33, 228 );
			this.txtDownloadPath.Name = "txtDownloadPath";
			this.txtDownloadPath.Size = new System.Drawing.Size( 398, 19 );
			this.txtDownloadPath.TextChanged += new System.EventHandler( this.txtDownloadPath_TextChanged );
			// btnBrowse
			this.btnBrowse.Location = new System.Drawing.Point( 437, 226 );
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size( 74, 23 );
			this.btnBrowse.Text = "参照...";
			this.btnBrowse.Click += new System.EventHandler( this.btnBrowse_Click );
			// VELRINIXGenerationDownloadSettingsForm
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size( 544, 332 );
			this.Controls.Add( this.btnBrowse );
			this.Controls.Add( this.txtDownloadPath );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.lvGeneration );
			this.Controls.Add( this.lblFilePath );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.pnlBottom );
			this.Name = "VELRINIXGenerationDownloadSettingsForm";
			this.ShowIcon = true;
			this.pnlBottom.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private void lvGeneration_SelectedIndexChanged( object sender, System.EventArgs e ) { changeDownloadEnabled(); }
		private void txtDownloadPath_TextChanged( object sender, System.EventArgs e ) { changeDownloadEnabled(); }

		// --------------------------------------
		/// <summary>
		/// 世代とダウンロード先が選ばれている時だけダウンロードボタンを活性にする
		/// </summary>
		// --------------------------------------
		protected void changeDownloadEnabled()
		{
			// A selected row with the folder text "   " trims to length 0, so the button stays
			// disabled until real text is typed or browsed.
			this.btnDownload.Enabled = ( 0 < lvGeneration.SelectedIndices.Count && 0 < txtDownloadPath.Text.Trim().Length );
		}

		private void btnBrowse_Click( object sender, System.EventArgs e )
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.Description = "ダウンロード先フォルダを指定してください。";
			dialog.RootFolder = Environment.SpecialFolder.Desktop;
			dialog.ShowNewFolderButton = false;
			// On OK, setting Text raises TextChanged, which re-evaluates the button; Cancel leaves
			// the text as it was.
			if( DialogResult.OK == dialog.ShowDialog( this ) )
			{
				txtDownloadPath.Text = dialog.SelectedPath;
			}
		}

		private void btnCancel_Click( object sender, System.EventArgs e )
		{
			// With the flag false, the caller sees a cancel and leaves the target date and
			// download path unset.
			m_bExecFlg = false;
			closeSelf( false );
		}

		// --------------------------------------
		/// <summary>
		/// ダウンロードボタン押下：選択した世代とダウンロード先を保持して画面を閉じる
		/// </summary>
		// --------------------------------------
		private void btnDownload_Click( object sender, System.EventArgs e )
		{
			int nIndex;
			if( 0 == lvGeneration.SelectedIndices.Count )
			{
				return;
			}
			// The trimmed text must name an existing folder; if it does not, an error is shown and
			// the dialog stays open with its state unchanged.
			if( !System.IO.Directory.Exists( txtDownloadPath.Text.Trim() ) )
			{
				VELRINIXCommon.displayError( "ダウンロード先フォルダが存在しません。" );
				return;
			}
			// Disabling the button first keeps a second click from running this handler again
			// before the form is gone.
			this.btnDownload.Enabled = false;
			nIndex = lvGeneration.SelectedIndices[0];
			// The base class stores the date string for this row; a subclass can override
			// keepSelection to store other values for the same index.
			keepSelection( nIndex );
			m_sDownloadPath = txtDownloadPath.Text.Trim();
			// The flag is set only after the selection and path are stored, so a caller that sees
			// true also has both values.
			m_bExecFlg = true;
			this.Visible = false;
			this.closeSelf( false );
		}

		// --------------------------------------
		/// <summary>
		/// 一覧で選ばれた行（nIndex）の値を保持する
		/// </summary>
		// --------------------------------------
		protected virtual void keepSelection( int nIndex )
		{
			// nIndex is a list-view row, valid here only because setRestorePointList adds rows and
			// list entries in the same order.
			m_sTargetDate = m_lstTargetDate[nIndex];
		}

		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool bDisposing )
		{
			if( bDisposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( bDisposing );
		}
	}
}
