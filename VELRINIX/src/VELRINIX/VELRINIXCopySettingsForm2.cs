/*
 * A modal dialog asks what to do with one source file whose name already exists at the
 * destination. The caller runs Show1, which fills in the message and blocks in ShowDialog, then
 * reads OverWrite, SameOperation and Cancelled. The copy button is enabled only while a radio
 * button is checked. Copy maps the choice to '2', '0' or '1' and clears the cancel flag; every
 * other way of closing leaves Cancelled true.
 */
namespace VELRINIX
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using Bratadex.VELRINIXCopy;

	// --------------------------------------
	/// <summary>
	/// コピー先に同名ファイルが存在した時、ファイル毎の動作を選ぶ画面クラス
	/// </summary>
	// --------------------------------------
	public class VELRINIXCopySettingsForm2 : VELRINIXExForm
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel pnlBottom;
		private VELRINIXImageLabelButton btnCopy;
		private VELRINIXImageLabelButton btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.RadioButton rdoOverwrite;
		private System.Windows.Forms.RadioButton rdoRenameCopy;
		private System.Windows.Forms.RadioButton rdoNoCopy;
		private System.Windows.Forms.CheckBox chkSameOperation;
		// --------------------------------------
		/// <summary>
		/// 同名ファイル上書きフラグ（'0':コピー不可 '1':rename '2':上書き）
		/// </summary>
		// --------------------------------------
		private char m_chOverwriteFlg;
		// --------------------------------------
		/// <summary>
		/// 以降の同名ファイルにも同じ動作を適用するか
		/// </summary>
		// --------------------------------------
		private bool m_bSameOperation;
		// --------------------------------------
		/// <summary>
		/// キャンセルで閉じたか（コピー処理を中止する）
		/// </summary>
		// --------------------------------------
		private bool m_bCancelled;

		public VELRINIXCopySettingsForm2()
		{
			bool createFlg = false;
			try
			{
				InitializeComponent();

				// Cancelled starts true, so closing with the window's close box counts as a
				// cancel, just like the cancel button.
				m_chOverwriteFlg = '1';
				m_bSameOperation = false;
				m_bCancelled = true;

				btnCancel.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCancel2.png" ) );
				btnCancel.ImageHover = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCancel2Over.png" ) );
				btnCopy.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCopy.png" ) );
				btnCopy.ImageHover = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCopyOver.png" ) );
				btnCopy.ImageInvalid = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCopyInvalid.png" ) );
				// Runs once here because no radio button is checked in the designer; the
				// CheckedChanged handlers rerun it after each choice.
				changeCopyEnabled();
				createFlg = true;
			}
			finally
			{
				// The finally disposes the form only when construction failed; the exception still
				// propagates to the caller.
				if( createFlg == false )
				{
					base.Dispose( true );
				}
			}
		}

		/// <summary>[取得] 同名ファイル上書きフラグ</summary>
		public char OverWrite { get { return m_chOverwriteFlg; } }
		/// <summary>[取得] 以降も同じ動作</summary>
		public bool SameOperation { get { return m_bSameOperation; } }
		/// <summary>[取得] キャンセルされたか</summary>
		public bool Cancelled { get { return m_bCancelled; } }

		// --------------------------------------
		/// <summary>
		/// コピー元の名前とコピー先を表示し、選ばれるまで待つ
		/// </summary>
		/// <param name="ClientPath">コピー先情報</param>
		// --------------------------------------
		public void Show1( ClientPathParam ClientPath )
		{
			// With a null ClientPath the message label stays empty, but the dialog still opens.
			if( ClientPath != null )
			{
				lblFileName.Text = "「" + ClientPath.SourceName + "」は、コピー先（" + ClientPath.DestinationPath + "）に既に存在します。";
			}
			this.ShowDialog();
		}

		private void InitializeComponent()
		{
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnCopy = new VELRINIXImageLabelButton();
			this.btnCancel = new VELRINIXImageLabelButton();
			this.label1 = new System.Windows.Forms.Label();
			this.lblFileName = new System.Windows.Forms.Label();
			this.rdoOverwrite = new System.Windows.Forms.RadioButton();
			this.rdoRenameCopy = new System.Windows.Forms.RadioButton();
			this.rdoNoCopy = new System.Windows.Forms.RadioButton();
			this.chkSameOperation = new System.Windows.Forms.CheckBox();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// pnlBottom
			this.pnlBottom.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 240 ) ), ( (System.Byte)( 239 ) ), ( (System.Byte)( 240 ) ) );
			this.pnlBottom.Controls.Add( this.btnCopy );
			this.pnlBottom.Controls.Add( this.btnCancel );
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point( 0, 210 );
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size( 544, 62 );
			// btnCopy
			this.btnCopy.BackColor = System.Drawing.Color.Transparent;
			this.btnCopy.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCopy.Location = new System.Drawing.Point( 403, 10 );
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size( 132, 43 );
			this.btnCopy.Text = "コピー";
			this.btnCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCopy.Click += new System.EventHandler( this.btnCopy_Click );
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
			this.label1.Location = new System.Drawing.Point( 30, 22 );
			this.label1.Name = "label1";
			this.label1.Text = "同名ファイルが存在した場合の動作";
			// lblFileName
			this.lblFileName.Location = new System.Drawing.Point( 30, 48 );
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size( 490, 30 );
			// rdoOverwrite
			this.rdoOverwrite.AutoSize = true;
			this.rdoOverwrite.Location = new System.Drawing.Point( 33, 86 );
			this.rdoOverwrite.Name = "rdoOverwrite";
			this.rdoOverwrite.Text = "上書きでコピー";
			this.rdoOverwrite.CheckedChanged += new System.EventHandler( this.rdo_CheckedChanged );
			// rdoRenameCopy
			this.rdoRenameCopy.AutoSize = true;
			this.rdoRenameCopy.Location = new System.Drawing.Point( 33, 108 );
			this.rdoRenameCopy.Name = "rdoRenameCopy";
			this.rdoRenameCopy.Text = "別名でコピー";
			this.rdoRenameCopy.CheckedChanged += new System.EventHandler( this.rdo_CheckedChanged );
			// rdoNoCopy
			this.rdoNoCopy.AutoSize = true;
			this.rdoNoCopy.Location = new System.Drawing.Point( 33, 130 );
			this.rdoNoCopy.Name = "rdoNoCopy";
			this.rdoNoCopy.Text = "コピーしない";
			this.rdoNoCopy.CheckedChanged += new System.EventHandler( this.rdo_CheckedChanged );
			// chkSameOperation
			this.chkSameOperation.AutoSize = true;
			this.chkSameOperation.Location = new System.Drawing.Point( 33, 166 );
			this.chkSameOperation.Name = "chkSameOperation";
			this.chkSameOperation.Text = "以降の同名ファイル／フォルダにも同じ動作を適用する";
			// VELRINIXCopySettingsForm2
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size( 544, 272 );
			this.Controls.Add( this.chkSameOperation );
			this.Controls.Add( this.rdoNoCopy );
			this.Controls.Add( this.rdoRenameCopy );
			this.Controls.Add( this.rdoOverwrite );
			this.Controls.Add( this.lblFileName );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.pnlBottom );
			this.Name = "VELRINIXCopySettingsForm2";
			this.ShowIcon = true;
			this.pnlBottom.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private void rdo_CheckedChanged( object sender, System.EventArgs e )
		{
			changeCopyEnabled();
		}

		private void changeCopyEnabled()
		{
			this.btnCopy.Enabled = ( this.rdoOverwrite.Checked || this.rdoRenameCopy.Checked || this.rdoNoCopy.Checked );
		}

		private void btnCancel_Click( object sender, System.EventArgs e )
		{
			m_bCancelled = true;
			this.Close();
		}

		private void btnCopy_Click( object sender, System.EventArgs e )
		{
			if( this.rdoOverwrite.Checked )
			{
				m_chOverwriteFlg = '2';
			}
			else if( this.rdoNoCopy.Checked )
			{
				m_chOverwriteFlg = '0';
			}
			else
			{
				// Reached when neither overwrite nor no-copy is checked, which with the button
				// enabled means rename.
				m_chOverwriteFlg = '1';
			}
			// SameOperation is stored only on this path, so after a cancel it keeps the false set
			// by the constructor.
			m_bSameOperation = this.chkSameOperation.Checked;
			m_bCancelled = false;
			this.Close();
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
