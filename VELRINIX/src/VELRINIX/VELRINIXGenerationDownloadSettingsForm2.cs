/*
 * Reuses the restore-point dialog to choose one file generation, adding a size column next to the
 * date. setGenerationList keeps its own copy of the generations and adds rows in the same order,
 * so a row index finds its generation. The keepSelection override stores that generation's number
 * and size, which the caller reads with the getters after a download close.
 */
namespace VELRINIX
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Bratadex.Data;

	// --------------------------------------
	/// <summary>
	/// 世代ダウンロード設定画面クラス（ファイルの世代一覧から選ぶ）。
	/// 画面と操作は VELRINIXGenerationDownloadSettingsForm のもので、一覧にサイズ列を加える
	/// </summary>
	// --------------------------------------
	public class VELRINIXGenerationDownloadSettingsForm2 : VELRINIXGenerationDownloadSettingsForm
	{
		private System.Windows.Forms.ColumnHeader clhFileSize;

		private List<CGeneration> m_lstGeneration;	// 世代一覧
		private int m_nGenerationNumber;		// 選択した世代番号
		private int m_nFileSize;				// 選択した世代のサイズ

		public VELRINIXGenerationDownloadSettingsForm2()
		{
			m_lstGeneration = new List<CGeneration>();
			// -1 marks that no generation was chosen; it stays -1 after a cancel.
			m_nGenerationNumber = -1;
			m_nFileSize = -1;

			this.clhFileSize = new System.Windows.Forms.ColumnHeader();
			this.clhFileSize.Text = "サイズ";
			this.clhFileSize.Width = 200;
			// The column is appended after the base InitializeComponent has run, so it becomes the
			// second column and matches the one SubItem added per row.
			this.lvGeneration.Columns.Add( this.clhFileSize );
			this.label1.Text = "ダウンロードする世代を選択してください";
			this.Name = "VELRINIXGenerationDownloadSettingsForm2";
		}

		// --------------------------------------
		/// <summary>
		/// 世代一覧を設定し、画面の一覧に表示する（先頭は最新世代）
		/// </summary>
		// --------------------------------------
		public void setGenerationList( List<CGeneration> lstGeneration )
		{
			m_lstGeneration = new List<CGeneration>();
			lvGeneration.Items.Clear();
			if( lstGeneration == null )
			{
				return;
			}
			foreach( CGeneration oGeneration in lstGeneration )
			{
				// Only the date, number and size are copied, so later changes to the caller's
				// objects do not affect what keepSelection reads.
				CGeneration oCopy = new CGeneration();
				oCopy.TargetDate = oGeneration.TargetDate;
				oCopy.GenerationNumber = oGeneration.GenerationNumber;
				oCopy.FileSize = oGeneration.FileSize;
				m_lstGeneration.Add( oCopy );
				ListViewItem item = new ListViewItem( oCopy.TargetDate );
				// The format "#,0" groups thousands, so a size of 1234567 shows as "1,234,567
				// バイト", with the separator following the current culture.
				item.SubItems.Add( oCopy.FileSize.ToString( "#,0" ) + " バイト" );
				lvGeneration.Items.Add( item );
			}
			if( 0 < lvGeneration.Items.Count )
			{
				lvGeneration.Items[0].Selected = true;
			}
			changeDownloadEnabled();
		}

		public int getGenerationNumber() { return m_nGenerationNumber; }
		public int getFileSize() { return m_nFileSize; }

		protected override void keepSelection( int nIndex )
		{
			// The base implementation is not called, so getTargetDate stays null on this form.
			m_nGenerationNumber = m_lstGeneration[nIndex].GenerationNumber;
			m_nFileSize = m_lstGeneration[nIndex].FileSize;
		}
	}
}
