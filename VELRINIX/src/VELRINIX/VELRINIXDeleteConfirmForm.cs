/*
 * A confirmation dialog lists the items about to be deleted and reports whether the user chose to
 * delete. The caller passes the items, which setItems clones and lists by text. The caller also
 * passes a parent file data pointer and a source control status, which the form only stores and
 * hands back through the getters. Delete sets the exec flag and closes, and cancel clears it and
 * closes; the caller then reads getExecFlg and the stored values.
 */
namespace VELRINIX
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	// --------------------------------------
	/// <summary>
	/// 削除確認画面クラス
	/// </summary>
	// --------------------------------------
	public class VELRINIXDeleteConfirmForm : VELRINIXExForm
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel pnlBottom;
		private VELRINIXImageLabelButton btnDelete;
		private VELRINIXImageLabelButton btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox lstItems;
		// --------------------------------------
		/// <summary>
		/// 削除対象アイテムリスト（複製）
		/// </summary>
		// --------------------------------------
		private object[] m_items;
		// --------------------------------------
		/// <summary>
		/// 親フォルダのファイル定義クラス（呼び出し元が保持する）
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
		/// OKボタンフラグ（TRUE：削除で閉じる　FALSE：キャンセルで閉じる）
		/// </summary>
		// --------------------------------------
		private bool m_bExecFlg;

		// --------------------------------------
		/// <summary>
		/// 本クラスのデフォルトコンストラクタです。
		/// </summary>
		// --------------------------------------
		public unsafe VELRINIXDeleteConfirmForm()
		{
			bool createFlg = false;
			try
			{
				InitializeComponent();

				// 変数の初期化
				m_items				= null;
				// setParentFileData keeps this pointer without copying it, and nothing in this
				// class frees it.
				m_p_cParentFileData	= null;
				m_iFromControl		= 0;
				m_bExecFlg			= false;

				// 画像パスを設定
				btnCancel.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCancel2.png" ) );
				btnCancel.ImageHover = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnCancel2Over.png" ) );
				btnDelete.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnExecute.png" ) );
				btnDelete.ImageHover = new Bitmap( Assembly.GetExecutingAssembly().GetManifestResourceStream( "btnExecuteOver.png" ) );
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
		/// 削除対象アイテムリストを設定（VELRINIXTreeNode / VELRINIXListViewItem を複製して保持）
		/// </summary>
		// --------------------------------------
		public void setItems( Object[] items )
		{
			int i = 0;
			// Earlier items and rows are dropped first, so a second call replaces rather than
			// appends.
			m_items = null;
			lstItems.Items.Clear();
			// A null or empty array leaves m_items null and the label's designer text unchanged.
			if( items != null && 0 < items.Length )
			{
				m_items = new Object[items.Length];
				for( i = 0; i < items.Length; i++ )
				{
					// Only tree nodes and list view items are cloned and listed; an element of any
					// other type leaves a null slot and no row.
					if( items[i] is VELRINIXTreeNode )
					{
						m_items[i] = ((VELRINIXTreeNode)items[i]).Clone();
						lstItems.Items.Add( ((VELRINIXTreeNode)items[i]).Text );
					}
					else if( items[i] is VELRINIXListViewItem )
					{
						m_items[i] = ((VELRINIXListViewItem)items[i]).Clone();
						lstItems.Items.Add( ((VELRINIXListViewItem)items[i]).Text );
					}
				}
				// The count is taken from the array length rather than from the rows added.
				label2.Text = m_items.Length.ToString() + "件のファイル／フォルダを削除します。よろしいですか？";
			}
		}

		/// <summary>
		/// Returns the clones made by setItems, or null if none were set, so the caller works on
		/// copies rather than on the nodes it passed.
		/// </summary>
		public Object[] getItems()
		{
			return this.m_items;
		}

		public unsafe void setParentFileData( FileData* p_cParentFileData )
		{
			this.m_p_cParentFileData = p_cParentFileData;
		}

		public unsafe FileData* getParentFileData()
		{
			return this.m_p_cParentFileData;
		}

		public void setFromControl( int iFromControl )
		{
			m_iFromControl = iFromControl;
		}

		public int getFromControl()
		{
			return this.m_iFromControl;
		}

		[return: MarshalAs( UnmanagedType.U1 )]
		public bool getExecFlg()
		{
			return this.m_bExecFlg;
		}

		// --------------------------------------
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		// --------------------------------------
		private void InitializeComponent()
		{
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.btnDelete = new VELRINIXImageLabelButton();
			this.btnCancel = new VELRINIXImageLabelButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lstItems = new System.Windows.Forms.ListBox();
			this.pnlBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = System.Drawing.Color.FromArgb( ( (System.Byte)( 240 ) ), ( (System.Byte)( 239 ) ), ( (System.Byte)( 240 ) ) );
			this.pnlBottom.Controls.Add( this.btnDelete );
			this.pnlBottom.Controls.Add( this.btnCancel );
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point( 0, 210 );
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size( 544, 62 );
			this.pnlBottom.TabIndex = 54;
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.Transparent;
			this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDelete.Location = new System.Drawing.Point( 403, 10 );
			this.btnDelete.Margin = new System.Windows.Forms.Padding( 0 );
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size( 132, 43 );
			this.btnDelete.TabIndex = 18;
			this.btnDelete.Text = "削除";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDelete.Click += new System.EventHandler( this.btnDelete_Click );
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point( 9, 10 );
			this.btnCancel.Margin = new System.Windows.Forms.Padding( 0 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 132, 43 );
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.label1.Text = "削除の確認";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font( "MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ( (System.Byte)( 128 ) ) );
			this.label2.ForeColor = System.Drawing.Color.Red;
			this.label2.Location = new System.Drawing.Point( 30, 52 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 312, 12 );
			this.label2.TabIndex = 58;
			this.label2.Text = "削除します。よろしいですか？";
			// 
			// lstItems
			// 
			this.lstItems.Location = new System.Drawing.Point( 33, 76 );
			this.lstItems.Name = "lstItems";
			this.lstItems.Size = new System.Drawing.Size( 478, 120 );
			this.lstItems.TabIndex = 59;
			// 
			// VELRINIXDeleteConfirmForm
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size( 544, 272 );
			this.Controls.Add( this.lstItems );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.pnlBottom );
			this.Name = "VELRINIXDeleteConfirmForm";
			this.ShowIcon = true;
			this.pnlBottom.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		// --------------------------------------
		/// <summary>
		/// キャンセルボタン押下（処理中止）
		/// </summary>
		// --------------------------------------
		private void btnCancel_Click( object sender, System.EventArgs e )
		{
			// Cancel leaves the items and other stored values in place; only the exec flag tells
			// the caller that nothing should be deleted.
			m_bExecFlg = false;
			closeSelf( false );
		}

		// --------------------------------------
		/// <summary>
		/// 削除ボタン押下（実行フラグを立てて画面を閉じる）
		/// </summary>
		// --------------------------------------
		private void btnDelete_Click( object sender, System.EventArgs e )
		{
			// 二重起動対策
			this.btnDelete.Enabled = false;
			// The button is disabled before closing so that a second click can't run the handler
			// again while the form goes away.
			m_bExecFlg = true;
			this.Visible = false;
			this.closeSelf( false );
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool bDisposing )
		{
			if( bDisposing )
			{
				try
				{
					// The finally makes sure base disposal runs even if disposing the components
					// throws.
					m_items = null;
					if( components != null )
					{
						components.Dispose();
					}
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
