/*
 * A Windows Forms screen that lists files for saving and lets the user pick a save destination for
 * all of them at once or file by file. It then moves on to a final confirmation screen. Each
 * button hides this form and opens a child screen, which is created once, stored in a field and
 * reused while it exists. The login, settings and history objects held by the base form, plus the
 * file list and lock flag set from outside, are copied into each child when it is created. When
 * the confirmation screen closes, its handler either shows this form again or closes it, and then
 * drops the child.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXOfficeSaveDestSpecForm : VELRINIXExForm
    {
        /// <summary>
        /// Container for designer components; apou disposes it only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXImageButton btnNext;
        private VELRINIXLabel lblTitle;
        private VELRINIXImageButton btnSaveDestBatchSpec;
        private VELRINIXImageButton btnBack;
        private VELRINIXLabel lblMessage1;
        private System.Windows.Forms.Panel pnlOfficeFileList;
        /// <summary>
        /// Unmanaged pointer to the file list, stored as given by setFileList. apou only sets it to
        /// null and never frees it, so the memory belongs to whoever supplied the pointer.
        /// </summary>
        private unsafe FileList* m_p_cFileList;
        /// <summary>
        /// Lock-file flag set by setLockFileExists; it is read only when the confirmation screen is
        /// created.
        /// </summary>
        private Boolean m_bLockFileExists;
        /// <summary>
        /// Null while no folder selection screen exists. When it is non-null, activateSelf and
        /// further destination clicks go to this instance instead of creating a new one.
        /// </summary>
        private VELRINIXOfficeFolderSelectionForm m_p_cOfficeFolderSelectionScreen;
        /// <summary>
        /// Null while no confirmation screen exists. closedOfficeConfirmExecutionScreen resets it
        /// to null so that the next Next click builds a fresh instance.
        /// </summary>
        private VELRINIXOfficeConfirmExecutionForm m_p_cOfficeConfirmExecutionScreen;
        /// <summary>
        /// Save-destination table; apou releases it and sets it back to null.
        /// </summary>
        private Hashtable m_pa_htSaveDestList;

        // ------------------------------------------------------------
        // コンストラクタ
        // ------------------------------------------------------------
        public unsafe VELRINIXOfficeSaveDestSpecForm( )
        {
            // Becomes true only after every step in the try block succeeds. If any step throws,
            // such as loading an embedded image, the finally block can tell the form was left half
            // built.
            var isCreated = false;
            try
            {
                // Windows フォーム デザイナ サポートに必要です。
                this.InitializeComponent();
                // 初期化
                m_p_cFileList                   = null;
                // Fields are reset after InitializeComponent, so the child screens and the file
                // pointer always start out absent.
                m_bLockFileExists               = false;
                m_p_cOfficeFolderSelectionScreen   = null;
                m_p_cOfficeConfirmExecutionScreen  = null;
                m_pa_htSaveDestList             = null;
                m_iFormGroup                        = 4;
                
                // 画像の設定
                this.btnSaveDestBatchSpec.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly( ).GetManifestResourceStream( "btnSaveDestBatchSpec.png" ) );
                // These image assignments must come after InitializeComponent, which sets
                // ImageNormal, ImageHover and ImageInvalid to null on every button and would
                // otherwise overwrite them.
                this.btnSaveDestBatchSpec.ImageHover = new Bitmap( Assembly.GetExecutingAssembly( ).GetManifestResourceStream( "btnSaveDestBatchSpecOver.png" ) );
                this.btnBack.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly( ).GetManifestResourceStream( "imgButtonBack.png" ) );
                this.btnBack.ImageHover = new Bitmap( Assembly.GetExecutingAssembly( ).GetManifestResourceStream( "imgButtonBackOver.png" ) );
                this.btnNext.ImageNormal = new Bitmap( Assembly.GetExecutingAssembly( ).GetManifestResourceStream( "imgButtonNext.png" ) );
                this.btnNext.ImageHover = new Bitmap( Assembly.GetExecutingAssembly( ).GetManifestResourceStream( "imgButtonNextOver.png" ) );
                // Only btnNext gets an ImageInvalid image; the other two buttons keep the null set
                // by InitializeComponent.
                this.btnNext.ImageInvalid = new Bitmap( Assembly.GetExecutingAssembly( ).GetManifestResourceStream( "imgButtonNext2.png" ) );
                // Reached only when every resource stream loaded and every control was built.
                isCreated = true;
            }
            finally
            {
                // On failure the base form is disposed here and the exception still propagates to
                // the caller, so no half-built form is handed back.
                if ( !isCreated )
                {
                    // Calls the base Dispose directly, so apou is not run for a form whose fields
                    // may not all be set.
                    base.Dispose( true );
                }
            }
        }

        // ------------------------------------------------------------
        //  デストラクタ処理
        // ------------------------------------------------------------
        unsafe private void apou( )
        {
            // ファイルリスト初期化
            m_p_cFileList = null;
            // オフィスフォルダ選択画面が開いていたらインスタンスを閉じて削除
            if ( null != m_p_cOfficeFolderSelectionScreen )
            {
                // A child screen still open when this form is disposed is disposed with it, so it
                // cannot outlive its parent.
                m_p_cOfficeFolderSelectionScreen.Dispose( );
                m_p_cOfficeFolderSelectionScreen = null;
            }
            // オフィスファイル実行最終確認猶予期間中画面が開いていたらインスタンスを閉じて削除
            if ( null != m_p_cOfficeConfirmExecutionScreen )
            {
                // Same as for the folder selection screen: the confirmation child is disposed
                // along with this form.
                m_p_cOfficeConfirmExecutionScreen.Dispose( );
                m_p_cOfficeConfirmExecutionScreen = null;
            }
            // 保存先指定リストのインスタンスが生成されていたら削除
            if ( null != m_pa_htSaveDestList )
            {
                // The table is released through IDisposable only when it implements that
                // interface; otherwise the reference is simply dropped below.
                IDisposable p_cSaveDestList = ( object )m_pa_htSaveDestList as IDisposable;
                if ( null != p_cSaveDestList )
                {
                    p_cSaveDestList.Dispose( );
                }
                // Cleared in every case, so a second pass through apou skips this block.
                m_pa_htSaveDestList = null;
            }
            // components may still be null here, so the check avoids a null dereference.
            if ( components != null )
            {
                components.Dispose( );
            }
        }

        // ------------------------------------------------------------
        // ファイルリストの設定
        //
        // 引　数： p_cFileList     ---> ファイルリスト
        // ------------------------------------------------------------
        unsafe public void setFileList( FileList* p_cFileList )
        {
            // Only the pointer is kept. It is forwarded to the confirmation screen when that
            // screen is created, so it must be set before Next is clicked; later calls do not
            // reach an existing confirmation screen.
            m_p_cFileList = p_cFileList;
        }

        // ------------------------------------------------------------
        // 保存禁止ロックファイル存在フラグの設定
        //
        // 引　数： bLockFileExists ---> 保存禁止ロックファイル存在フラグ
        // ------------------------------------------------------------
        public void setLockFileExists( [MarshalAs( UnmanagedType.U1 )] Boolean bLockFileExists )
        {
            // Like the file list, this value reaches only a confirmation screen created after the
            // call.
            m_bLockFileExists = bLockFileExists;
        }

        // ------------------------------------------------------------
        // 画面を表示する
        // ------------------------------------------------------------
        public void activateSelf( )
        {
            // 個人保存先指定画面
            if ( null != m_p_cOfficeFolderSelectionScreen )
            {
                // When a child screen exists, activating the flow brings up that child instead of
                // this hidden form.
                m_p_cOfficeFolderSelectionScreen.activateSelf( );
                return ;
            }
            // オフィスファイル実行最終確認猶予期間中画面
            if ( null != m_p_cOfficeConfirmExecutionScreen )
            {
                // The folder selection screen is checked first, so if both children exist only
                // that one is activated.
                m_p_cOfficeConfirmExecutionScreen.activateSelf( );
                return ;
            }
            // Reached only when neither child exists, so this form itself is activated.
            base.activateSelf( );
        }

        // ------------------------------------------------------------
        // InitializeComponent
        // ------------------------------------------------------------
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager c_cResources = null;
            // ダイアログリソースの取得
            c_cResources = new System.ComponentModel.ComponentResourceManager( typeof( VELRINIXOfficeSaveDestSpecForm ) );
            // 各コントロールのインスタンス化
            this.pictureBox1            = new System.Windows.Forms.PictureBox();
            this.btnNext                = new VELRINIXImageButton();
            this.lblTitle               = new VELRINIXLabel();
            this.btnSaveDestBatchSpec   = new VELRINIXImageButton();
            this.btnBack                = new VELRINIXImageButton();
            this.lblMessage1            = new VELRINIXLabel();
            this.pnlOfficeFileList      = new System.Windows.Forms.Panel();

            ( ( System.ComponentModel.ISupportInitialize )( this.pictureBox1 ) ).BeginInit();

            this.SuspendLayout();
        
            this.pictureBox1.BackColor		    = System.Drawing.Color.Transparent;
            this.pictureBox1.Image			    = ( ( System.Drawing.Image )( c_cResources.GetObject( "pictureBox1.Image" ) ) );
            this.pictureBox1.Location		    = new System.Drawing.Point( 64, 20 );
            this.pictureBox1.Name			    = "pictureBox1";
            this.pictureBox1.Size			    = new System.Drawing.Size( 550, 370 );
            this.pictureBox1.SizeMode		    = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex		    = 51;
            this.pictureBox1.TabStop		    = false;
            // 
            // btnNext  
            // 
            this.btnNext.AutoSize                = true;
            this.btnNext.AutoSizeMode            = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.BackColor               = System.Drawing.Color.Transparent;
            this.btnNext.Cursor                  = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle               = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image                   = ( ( System.Drawing.Image )( c_cResources.GetObject( "btnNext.Image" ) ) );
            this.btnNext.ImageHover              = null;
            this.btnNext.ImageInvalid              = null;
            this.btnNext.ImageNormal              = null;
            this.btnNext.Location                = new System.Drawing.Point( 476, 393 );
            this.btnNext.Margin                  = new System.Windows.Forms.Padding( 0 );
            this.btnNext.Name                    = "btnNext";
            this.btnNext.Size                    = new System.Drawing.Size( 138, 43 );
            this.btnNext.TabIndex                = 66;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click                   += new System.EventHandler( this.btnNext_Click );
            
            this.lblTitle.BackColor              = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle            = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font                   = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTitle.Location               = new System.Drawing.Point( 90, 40 );
            this.lblTitle.Name                   = "lblTitle";
            this.lblTitle.ReadOnly               = true;
            this.lblTitle.Size                   = new System.Drawing.Size( 280, 12 );
            this.lblTitle.TabIndex               = 67;
            this.lblTitle.TabStop                = false;
            this.lblTitle.Text                   = "MS Office Onlineファイル 保存先指定";
            // 
            // btnSaveDestBatchSpec  
            // 
            this.btnSaveDestBatchSpec.AutoSize                = true;
            this.btnSaveDestBatchSpec.AutoSizeMode            = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSaveDestBatchSpec.BackColor               = System.Drawing.Color.White;
            this.btnSaveDestBatchSpec.Cursor                  = System.Windows.Forms.Cursors.Hand;
            this.btnSaveDestBatchSpec.FlatAppearance.BorderSize = 0;
            this.btnSaveDestBatchSpec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSaveDestBatchSpec.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSaveDestBatchSpec.FlatStyle               = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveDestBatchSpec.Image                   = ( ( System.Drawing.Image )( c_cResources.GetObject( "btnSaveDestBatchSpec.Image" ) ) );
            this.btnSaveDestBatchSpec.ImageHover              = null;
            this.btnSaveDestBatchSpec.ImageInvalid              = null;
            this.btnSaveDestBatchSpec.ImageNormal              = null;
            this.btnSaveDestBatchSpec.Location                = new System.Drawing.Point( 448, 120 );
            this.btnSaveDestBatchSpec.Margin                  = new System.Windows.Forms.Padding( 0 );
            this.btnSaveDestBatchSpec.Name                    = "btnSaveDestBatchSpec";
            this.btnSaveDestBatchSpec.Size                    = new System.Drawing.Size( 142, 32 );
            this.btnSaveDestBatchSpec.TabIndex                = 69;
            this.btnSaveDestBatchSpec.UseVisualStyleBackColor = false;
            this.btnSaveDestBatchSpec.Click                   += new System.EventHandler( this.btnSaveDestBatchSpec_Click );
            // 
            // btnBack  
            // 
            this.btnBack.AutoSize                = true;
            this.btnBack.AutoSizeMode            = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.BackColor               = System.Drawing.Color.Transparent;
            this.btnBack.Cursor                  = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle               = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image                   = ( ( System.Drawing.Image )( c_cResources.GetObject( "btnBack.Image" ) ) );
            this.btnBack.ImageHover              = null;
            this.btnBack.ImageInvalid              = null;
            this.btnBack.ImageNormal              = null;
            this.btnBack.Location                = new System.Drawing.Point( 64, 393 );
            this.btnBack.Margin                  = new System.Windows.Forms.Padding( 0 );
            this.btnBack.Name                    = "btnBack";
            this.btnBack.Size                    = new System.Drawing.Size( 138, 43 );
            this.btnBack.TabIndex                = 70;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click                   += new System.EventHandler( this.btnBack_Click );

            
            this.lblMessage1.BackColor           = System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle         = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font                = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage1.ForeColor           = System.Drawing.SystemColors.WindowText;
            this.lblMessage1.Location            = new System.Drawing.Point( 90, 69 );
            this.lblMessage1.Multiline           = true;
            this.lblMessage1.Name                = "lblMessage1";
            this.lblMessage1.ReadOnly            = true;
            this.lblMessage1.Size                = new System.Drawing.Size( 503, 31 );
            this.lblMessage1.TabIndex            = 78;
            this.lblMessage1.TabStop             = false;
            this.lblMessage1.Text                = "保存先を一括で指定したい場合は、「保存先を一括で指定」を選択してください。" + "\r\n" + "ファイルごとに保存先を指定する場合は、それぞれのファイルの「保存先指定」を選択してください。";

            this.pnlOfficeFileList.AutoScroll       = true;
            this.pnlOfficeFileList.ForeColor        = System.Drawing.Color.FromArgb(238, 238, 238);
            this.pnlOfficeFileList.Location         = new System.Drawing.Point(90, 155);
            this.pnlOfficeFileList.Name             = "pnlOfficeFileList";
            this.pnlOfficeFileList.Size             = new System.Drawing.Size(500, 203);
            this.pnlOfficeFileList.TabIndex         = 79;
            
            // 
            // VELRINIXOfficeSaveDestSpecForm
            // 
            this.AutoScaleDimensions    = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode          = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage        = ( ( System.Drawing.Image )( c_cResources.GetObject( "$this.BackgroundImage" ) ) );
            this.ClientSize             = new System.Drawing.Size( 678, 450 );
            this.Controls.Add( this.pnlOfficeFileList );
            this.Controls.Add( this.lblMessage1 );
            this.Controls.Add( this.btnBack );
            this.Controls.Add( this.btnSaveDestBatchSpec );
            this.Controls.Add( this.lblTitle );
            this.Controls.Add( this.btnNext );
            this.Controls.Add( this.pictureBox1 );
            this.Name					= "VELRINIXOfficeSaveDestSpecForm";
            this.ShowIcon               = true;
            
            this.FormClosed             += new System.Windows.Forms.FormClosedEventHandler( this.VELRINIXOfficeSaveDestSpecForm_FormClosed );
            this.Load                   += new System.EventHandler( this.VELRINIXOfficeSaveDestSpecForm_Load );
            this.Shown                  += new System.EventHandler( this.VELRINIXOfficeSaveDestSpecForm_Shown );

            ( ( System.ComponentModel.ISupportInitialize )( this.pictureBox1 ) ).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // ------------------------------------------------------------
        // フォームクローズイベントハンドラ
        // ------------------------------------------------------------
        private void VELRINIXOfficeSaveDestSpecForm_FormClosed( object sender, System.Windows.Forms.FormClosedEventArgs e )
        {
        }

        // ------------------------------------------------------------
        // Onlineファイル保存先指定画面表示イベントハンドラ
        // ------------------------------------------------------------
        private void VELRINIXOfficeSaveDestSpecForm_Shown( object sender, EventArgs e )
        {
        }

        // ------------------------------------------------------------
        // 「保存先を一括で指定」をクリックしたときの処理
        // ------------------------------------------------------------
        private void btnSaveDestBatchSpec_Click( object sender, EventArgs e )
        {
            // オフィスフォルダ選択画面を開く
            openOfficeFolderSelectionScreen( null );
            // 自画面を隠す
            this.hideSelf( );
        }

        // ------------------------------------------------------------
        // 「保存先指定」ボタン押下イベントハンドラ
        // ------------------------------------------------------------
        private void btnEachSaveDestSpec_Click( object sender, EventArgs e )
        {
            // オフィスフォルダ選択画面を開く
            openOfficeFolderSelectionScreen( ( String )( ( VELRINIXImageButton )sender ).getParam1( ) );
            // 自画面を隠す
            this.hideSelf( );
        }

        // ------------------------------------------------------------
        // 「戻る」ボタン押下イベントハンドラ
        // ------------------------------------------------------------
        private void btnBack_Click( object sender, EventArgs e )
        {
            // 自画面を閉じる
            this.closeSelf( false );
        }

        // ------------------------------------------------------------
        // 「次へ」ボタン押下イベントハンドラ
        // ------------------------------------------------------------
        private void btnNext_Click( object sender, EventArgs e )
        {
            // オフィスファイル実行最終確認画面を開く
            openOfficeConfirmExecutionScreen( );
            // 自画面を隠す
            this.hideSelf( );
        }

        // ------------------------------------------------------------
        // 保存先指定処理
        //
        // 引　数： p_sUniqueId     ---> 文書識別子(NULLは全文書)
        // ------------------------------------------------------------
        unsafe private void openOfficeFolderSelectionScreen( System.String p_sUniqueId )
        {
            // A second destination click while the selection screen exists only activates it. The
            // new p_sUniqueId is ignored in that case, because setUniqueId runs only at creation.
            if ( null == m_p_cOfficeFolderSelectionScreen )
            {
                // オフィスフォルダ選択画面のインスタンスの作成
                m_p_cOfficeFolderSelectionScreen = new VELRINIXOfficeFolderSelectionForm( );
                // 閉じるイベントのハンドラ登録
                m_p_cOfficeFolderSelectionScreen.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.closedOfficeFolderSelectionScreen );
                // 初回起動時は、表示するX,Y座標を決定
                if ( 0 != m_pointLocation.X || 0 != m_pointLocation.Y )
                {
                    // A nonzero stored location means an earlier screen handed its position back,
                    // so the child opens where that screen was. A stored position of exactly (0,0)
                    // counts as none and leads to centering.
                    m_p_cOfficeFolderSelectionScreen.setLocation( m_pointLocation );
                }
                else
                {
                    // Centers the child over this form using integer division. For example, with
                    // this form at (100,50) and size 694x489 and a child of 500x300, the child
                    // goes to (100+97, 50+94) = (197,144). A child larger than this form gets a
                    // position up and to the left.
                    Point p_point = new System.Drawing.Point( this.Location.X + ( this.Size.Width - m_p_cOfficeFolderSelectionScreen.Size.Width ) / 2
                                                            , this.Location.Y + ( this.Size.Height - m_p_cOfficeFolderSelectionScreen.Size.Height ) / 2 );
                    // The location is set before showSelf below, so the screen appears already in
                    // place.
                    m_p_cOfficeFolderSelectionScreen.setLocation( p_point );
                }
                // ログインデータ
                m_p_cOfficeFolderSelectionScreen.setLoginData( m_p_cLoginData );
                // ログイン情報
                m_p_cOfficeFolderSelectionScreen.setLoginSettings( m_p_cLoginSettings );
                // バックアップ情報
                m_p_cOfficeFolderSelectionScreen.setBackupSettings( m_p_cBackupSettings );
                // ウィジェット
                m_p_cOfficeFolderSelectionScreen.setWidgetSettings( m_p_cWidgetSettings );
                // お知らせ情報
                m_p_cOfficeFolderSelectionScreen.setNoticeSettings( m_p_cNoticeSettings );
                // 接続情報
                m_p_cOfficeFolderSelectionScreen.setConnectSettings( m_p_cConnectSettings );
                // アクティブ時間
                m_p_cOfficeFolderSelectionScreen.setActiveTime( m_p_cActiveTime );
                // クライアント情報
                m_p_cOfficeFolderSelectionScreen.setClientData( m_p_cClientData );
                // 強制ログアウト情報
                m_p_cOfficeFolderSelectionScreen.setForceLogout( m_p_bForceLogout );
                // バックアップ履歴リスト
                m_p_cOfficeFolderSelectionScreen.setBackupHistoryList( m_p_cBackupHistoryList );
                // リストア履歴リスト
                m_p_cOfficeFolderSelectionScreen.setRestoreHistoryList( m_p_cRestoreHistoryList );
                // 削除履歴リスト
                m_p_cOfficeFolderSelectionScreen.setDeleteHistoryList( m_p_cDeleteHistoryList );
                // バックアップ管理
                m_p_cOfficeFolderSelectionScreen.setBackupManagement( m_p_cBackupManagement );
                // リストア管理
                m_p_cOfficeFolderSelectionScreen.setRestoreManagement( m_p_cRestoreManagement );
                // バックアップタイマ
                m_p_cOfficeFolderSelectionScreen.setTmrBackup( this.tmrBackup );
                // マイフォルダデータ
                m_p_cOfficeFolderSelectionScreen.setMyfolderData( m_p_cMyfolderData );
                // グループフォルダデータ
                m_p_cOfficeFolderSelectionScreen.setGroupfolderData( m_p_cGroupfolderData );
                // 自動バックアップ対象フォルダ データ
                m_p_cOfficeFolderSelectionScreen.setAutobackupfolderData( m_p_cAutobackupfolderData );
                // 手動バックアップ対象フォルダ データ
                m_p_cOfficeFolderSelectionScreen.setManualbackupfolderData( m_p_cManualbackupfolderData );
                // 自動バックアップ対象フォルダ リスト
                m_p_cOfficeFolderSelectionScreen.setAutobackupfolderList( m_p_cAutobackupfolderList );
                // 手動バックアップ対象フォルダ リスト
                m_p_cOfficeFolderSelectionScreen.setManualbackupfolderList( m_p_cManualbackupfolderList );
                // 文書識別子
	            m_p_cOfficeFolderSelectionScreen.setUniqueId( p_sUniqueId );
                // ファイル保存先指定情報画面を表示する。
                m_p_cOfficeFolderSelectionScreen.showSelf();
            }
            else
            {
                // 既に個人選択画面が表示されていたら、アクティブにするだけ
                m_p_cOfficeFolderSelectionScreen.activateSelf( );
            }
        }

        // ------------------------------------------------------------
        // オフィスフォルダ選択画面インスタンス削除処理
        //
        // 戻り値：0 … 必ず0を返却
        // ------------------------------------------------------------
        private int closeOfficeFolderSelectionScreen( )
        {
            // 戻り値
            int iRet = 0;

            // オフィスフォルダ選択画面がインスタンス化されていたら、インスタンスを解放
            if ( null != m_p_cOfficeFolderSelectionScreen )
            {
                // 閉じるイベントのハンドラ解除
                m_p_cOfficeFolderSelectionScreen.FormClosed -= new System.Windows.Forms.FormClosedEventHandler( this.closedOfficeFolderSelectionScreen );
                // オフィスフォルダ選択画面を閉じる
                m_p_cOfficeFolderSelectionScreen.closeSelf( );
                // オフィスフォルダ選択画面がインスタンス化されていたら、インスタンスを解放
                if ( null != m_p_cOfficeFolderSelectionScreen )
                {
                    ( ( IDisposable )m_p_cOfficeFolderSelectionScreen ).Dispose( );
                    // 念のためnullをセット
                    m_p_cOfficeFolderSelectionScreen = null;
                }
            }

            // 戻り値設定
            iRet = 0;
            // Always returns 0. The FormClosed handler is detached before closeSelf, so closing
            // from here does not run closedOfficeFolderSelectionScreen.
            return iRet;
        }

        // ------------------------------------------------------------
        // ファイル実行最終確認猶予期間中画面表示処理
        // ------------------------------------------------------------
        unsafe private void openOfficeConfirmExecutionScreen( )
        {
            // Same single-instance pattern as the folder selection screen: a repeated Next click
            // while the screen exists only activates it.
            if ( null == m_p_cOfficeConfirmExecutionScreen )
            {
                // ファイル実行最終確認猶予期間中画面インスタンスの作成
                m_p_cOfficeConfirmExecutionScreen = new VELRINIXOfficeConfirmExecutionForm( );
                // 閉じるイベントのハンドラ登録
                m_p_cOfficeConfirmExecutionScreen.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.closedOfficeConfirmExecutionScreen );
                // 初回起動時は、表示するX,Y座標を決定
                if ( 0 != m_pointLocation.X || 0 != m_pointLocation.Y )
                {
                    // The stored position from the last closed child takes priority over
                    // centering.
                    m_p_cOfficeConfirmExecutionScreen.setLocation( m_pointLocation );
                }
                else
                {
                    // Same centering formula as for the folder selection screen, applied to the
                    // confirmation screen's size.
                    Point p_point = new System.Drawing.Point( this.Location.X + ( this.Size.Width - m_p_cOfficeConfirmExecutionScreen.Size.Width ) / 2
                                                        , this.Location.Y + ( this.Size.Height - m_p_cOfficeConfirmExecutionScreen.Size.Height ) / 2 );
                    // The location is set before the data setters and before showSelf.
                    m_p_cOfficeConfirmExecutionScreen.setLocation( p_point );
                }
                // ログインデータ
                m_p_cOfficeConfirmExecutionScreen.setLoginData( m_p_cLoginData );
                // ログイン情報
                m_p_cOfficeConfirmExecutionScreen.setLoginSettings( m_p_cLoginSettings );
                // バックアップ情報
                m_p_cOfficeConfirmExecutionScreen.setBackupSettings( m_p_cBackupSettings );
                // ウィジェット
                m_p_cOfficeConfirmExecutionScreen.setWidgetSettings( m_p_cWidgetSettings );
                // お知らせ情報
                m_p_cOfficeConfirmExecutionScreen.setNoticeSettings( m_p_cNoticeSettings );
                // 接続情報
                m_p_cOfficeConfirmExecutionScreen.setConnectSettings( m_p_cConnectSettings );
                // アクティブ時間
                m_p_cOfficeConfirmExecutionScreen.setActiveTime( m_p_cActiveTime );
                // クライアント情報
                m_p_cOfficeConfirmExecutionScreen.setClientData( m_p_cClientData );
                // 強制ログアウト情報
                m_p_cOfficeConfirmExecutionScreen.setForceLogout( m_p_bForceLogout );
                // バックアップ履歴リスト
                m_p_cOfficeConfirmExecutionScreen.setBackupHistoryList( m_p_cBackupHistoryList );
                // リストア履歴リスト
                m_p_cOfficeConfirmExecutionScreen.setRestoreHistoryList( m_p_cRestoreHistoryList );
                // 削除履歴リスト
                m_p_cOfficeConfirmExecutionScreen.setDeleteHistoryList( m_p_cDeleteHistoryList );
                // バックアップ管理
                m_p_cOfficeConfirmExecutionScreen.setBackupManagement( m_p_cBackupManagement );
                // リストア管理
                m_p_cOfficeConfirmExecutionScreen.setRestoreManagement( m_p_cRestoreManagement );
                // バックアップタイマ
                m_p_cOfficeConfirmExecutionScreen.setTmrBackup( this.tmrBackup );
                // ファイルリスト
                m_p_cOfficeConfirmExecutionScreen.setFileList( m_p_cFileList );
                // 保存禁止ロックファイル存在フラグ
                m_p_cOfficeConfirmExecutionScreen.setLockFileExists( m_bLockFileExists );

                // ファイル実行最終確認猶予期間中画面を表示する。
                m_p_cOfficeConfirmExecutionScreen.showSelf( );
            }
            else
            {
                // 既にファイル実行最終確認猶予期間中画面が表示されていたら、アクティブにするだけ
                m_p_cOfficeConfirmExecutionScreen.activateSelf( );
            }
        }

        // ------------------------------------------------------------
        // ファイル実行最終確認猶予期間中画面インスタンス削除処理
        //
        // 戻り値：0 … 必ず0を返却
        // ------------------------------------------------------------
        private int closeOfficeConfirmExecutionScreen( )
        {
            // 戻り値
            int iRet = 0;

            // ファイル実行最終確認猶予期間中画面がインスタンス化されていたら、インスタンスを解放
            if ( null != m_p_cOfficeConfirmExecutionScreen )
            {
                // 閉じるイベントのハンドラ解除
                m_p_cOfficeConfirmExecutionScreen.FormClosed -= new System.Windows.Forms.FormClosedEventHandler( this.closedOfficeConfirmExecutionScreen );
                // ファイル実行最終確認猶予期間中画面を閉じる
                m_p_cOfficeConfirmExecutionScreen.closeSelf( );
                // ファイル実行最終確認猶予期間中画面がインスタンス化されていたら、インスタンスを解放
                if ( null != m_p_cOfficeConfirmExecutionScreen )
                {
                    ( ( IDisposable )m_p_cOfficeConfirmExecutionScreen ).Dispose( );
                    // 念のためnullをセット
                    m_p_cOfficeConfirmExecutionScreen = null;
                }
            }

            // 戻り値設定
            iRet = 0;
            return iRet;
        }

        // ------------------------------------------------------------
        // オフィスファイル実行最終確認猶予期間中画面 Form Closeイベントハンドラ
        // ------------------------------------------------------------
        private void closedOfficeConfirmExecutionScreen( object sender, System.Windows.Forms.FormClosedEventArgs e )
        {
            // すでに画面が閉じている場合は以降の処理は行わない
            if ( this.IsDisposed )
            {
                // If this form is already disposed, nothing is read or shown. apou will already
                // have disposed the child and cleared the field if it ran during that disposal.
                return;
            }

            // 表示位置を引き継ぐ
            m_pointLocation = m_p_cOfficeConfirmExecutionScreen.getLocation( );
            // 親画面も閉じる場合
            if ( m_p_cOfficeConfirmExecutionScreen.getParentClose( ) )
            {
                // 次に開く画面が指定されていれば、その画面を指定して閉じる
                if ( 0 != m_p_cOfficeConfirmExecutionScreen.getOpenFormId( ) )
                {
                    // A nonzero form id from the child is passed on so that closing this form
                    // leads to that screen; zero means no next screen was chosen.
                    this.closeSelf( true, m_p_cOfficeConfirmExecutionScreen.getOpenFormId( ) );
                }
                else
                {
                    // Closes this form without naming a next screen.
                    this.closeSelf( true );
                }
            }
            else
            {
                // 自画面を再表示する
                this.showSelf( );
            }

            // ファイル実行最終確認猶予期間中画面がインスタンス化されていたら、インスタンスを解放
            if ( null != m_p_cOfficeConfirmExecutionScreen )
            {
                ( ( IDisposable )m_p_cOfficeConfirmExecutionScreen ).Dispose( );
                // The null check above skips the Dispose call when closing this form already ran
                // apou, which disposes the child and sets this field to null. Clearing the field
                // here lets the next Next click create a new instance with the current file list
                // and lock flag.
                m_p_cOfficeConfirmExecutionScreen = null;
            }
        }

        /// <summary>
        /// In .NET Framework this attribute lets exceptions that signal corrupted process state be
        /// handled in this method. Here it only lets the finally block run for them.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        {
            // True on an explicit Dispose call, when child screens and managed resources are
            // released through apou. False on the finalizer path, which skips apou because managed
            // objects may already be finalized.
            if (disposing)
            {
                // The try/finally makes sure the base form is disposed even if disposing a child
                // screen or the table throws.
                try
                {
                    // apou releases the child screens and components before the base form tears
                    // down its own handles.
                    this.apou();
                }
                finally
                {
                    // Runs whether apou succeeded or threw; an exception from apou still
                    // propagates after this.
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: only the base class cleanup runs.
                base.Dispose(false);
            }
        }
    }
}
