/*
 * Opens and closes the folder list form's secondary windows: restore status, delete status,
 * auto-delete list, tag input, rename, new folder, delete confirmation and property screens. Each
 * single-instance screen lives in its own field. An open call builds the screen only when that
 * field is null: it attaches a FormClosed handler, places the screen, hands over the form's shared
 * login, settings, history and management objects and backup timer, sets the call-specific inputs
 * and shows it. Otherwise the open call just brings the existing screen forward. The matching
 * close call detaches the handler, calls closeSelf, disposes the screen and clears the field, so
 * the next open builds a fresh one. Property screens can be open several at a time and are kept in
 * a keyed collection, by file path or by a random GUID.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VELRINIX
{
  public partial class VELRINIXFolderListInvoke : VELRINIXExForm
  {
    #region needOpen変数
  #region needOpen系メソッド
    //=====================================
    //復元状況画面表示
    //=====================================
      public unsafe int openRestoreStateScreen(String p_sForceDisplayClientRestoreId)
    {
      // iRet starts at success and is set to success again before the return, so no path here
      // reports a failure code. Callers learn nothing from the result, and an exception from a
      // setter or from showSelf propagates instead.
      int iRet = RETURNCODE_SUCCESS;

      //既に開いている場合は最前面にして終了
      if ( null == this.m_p_cRestoreStateScreen )
      {
        //初回オープン
        this.m_p_cRestoreStateScreen = new VELRINIXRestoreStateForm();
        // The handler is attached right after creation. closeRestoreStateScreen removes it with a
        // new FormClosedEventHandler built from the same method, which works because delegates
        // with the same target and method compare equal.
        this.m_p_cRestoreStateScreen.FormClosed += new FormClosedEventHandler(this.closedRestoreStateScreen);

        //画面座標を設定する
        if ( 0 != this.m_pointLocation.X || 0 != this.m_pointLocation.Y )
        {
          // A stored m_pointLocation is used whenever either coordinate is non-zero, so (0, 40) is
          // honoured. Only exactly (0, 0) counts as unset and falls through to centring.
          this.m_p_cRestoreStateScreen.setLocation ( this.m_pointLocation );
        }
        else
        {
          // Centres the new screen over this form using integer division. A form at (100, 200)
          // sized 800x600 and a 400x300 screen give (100 + 200, 200 + 150) = (300, 350). A screen
          // wider than the form gets a negative offset: width 900 against 800 gives X = 100 +
          // (-100 / 2) = 50, left of the form's edge.
          Point pointLocation = new Point( 
            this.Location.X + ( this.Size.Width - this.m_p_cRestoreStateScreen.Size.Width ) / 2, 
            this.Location.Y + ( this.Size.Height - this.m_p_cRestoreStateScreen.Size.Height ) / 2 );
          this.m_p_cRestoreStateScreen.setLocation ( pointLocation );
        }
        // All shared objects are handed over before showSelf, so anything the screen does when it
        // is first shown already has them. Moving these calls after showSelf would show the screen
        // before it holds them.
        this.m_p_cRestoreStateScreen.setLoginData( this.m_p_cLoginData ); //ログインデータを渡す
        this.m_p_cRestoreStateScreen.setLoginSettings( this.m_p_cLoginSettings ); //ログイン設定を渡す
        this.m_p_cRestoreStateScreen.setBackupSettings( this.m_p_cBackupSettings ); //バックアップ設定を渡す
        this.m_p_cRestoreStateScreen.setWidgetSettings( this.m_p_cWidgetSettings ); //一般設定を渡す
        this.m_p_cRestoreStateScreen.setNoticeSettings( this.m_p_cNoticeSettings ); //通知設定を渡す
        this.m_p_cRestoreStateScreen.setConnectSettings( this.m_p_cConnectSettings ); //接続設定を渡す
        this.m_p_cRestoreStateScreen.setActiveTime( this.m_p_cActiveTime ); //アクティブ時間を渡す
        this.m_p_cRestoreStateScreen.setClientData( this.m_p_cClientData ); //クライアント情報を渡す
        this.m_p_cRestoreStateScreen.setForceLogout( this.m_p_bForceLogout ); //強制ログアウト通知を渡す
        this.m_p_cRestoreStateScreen.setBackupHistoryList( this.m_p_cBackupHistoryList ); //バックアップ履歴を渡す
        this.m_p_cRestoreStateScreen.setRestoreHistoryList( this.m_p_cRestoreHistoryList ); //復元履歴を渡す
        this.m_p_cRestoreStateScreen.setDeleteHistoryList( this.m_p_cDeleteHistoryList ); //削除履歴を渡す
        this.m_p_cRestoreStateScreen.setBackupManagement( this.m_p_cBackupManagement ); //バックアップ管理インスタンスを渡す
        this.m_p_cRestoreStateScreen.setRestoreManagement( this.m_p_cRestoreManagement ); //復元管理インスタンスを渡す
        this.m_p_cRestoreStateScreen.setTmrBackup( this.tmrBackup ); //定時バックアップタイマを渡す

        // The forced restore ID is applied only when the screen is created. If the screen is
        // already open, the argument is ignored and only activateSelf runs, so a caller asking for
        // a different row gets nothing more from this method.
        if ( null != p_sForceDisplayClientRestoreId )
        {
          //指定IDの行を表示して最前面にする場合
          m_p_cRestoreStateScreen.setForceDisplayClientRestoreId( p_sForceDisplayClientRestoreId );
        }
        // showSelf comes last, after the location, the shared objects and the optional ID are all
        // set.
        this.m_p_cRestoreStateScreen.showSelf(); //表示
      }
      else
      {
        //表示済みの場合は前面に表示
        this.m_p_cRestoreStateScreen.activateSelf();
      }

      iRet = VELRINIXFolderListInvoke.RETURNCODE_SUCCESS;
      return (iRet);
    }
    /// <summary>
    /// Convenience overload that passes null, so setForceDisplayClientRestoreId is skipped and the
    /// screen opens without a forced row.
    /// </summary>
    public int openRestoreStateScreen()
    {
      int iRet = this.openRestoreStateScreen(null);
      return (iRet);
    }
    //=====================================
    //削除状況画面表示
    //=====================================
    public unsafe int openDeleteStateScreen(String p_sForceDisplayClientRestoreId)
    {
      // Mirrors openRestoreStateScreen step for step but uses its own field and handler, so the
      // delete and restore screens can be open at the same time. The parameter keeps the
      // restore-ID name and, as there, reaches the screen only when it is created.
      int iRet = RETURNCODE_SUCCESS;

      //画面を開いているかチェック
      if(null == this.m_p_cDeleteStateScreen)
      {
        this.m_p_cDeleteStateScreen = new VELRINIXDeleteStateForm(); //削除状況画面の作成
        this.m_p_cDeleteStateScreen.FormClosed += new FormClosedEventHandler(this.closedDeleteStateScreen);

        //画面座標を設定する
        if ( 0 != this.m_pointLocation.X || 0 != this.m_pointLocation.Y )
        {
          this.m_p_cDeleteStateScreen.setLocation ( this.m_pointLocation );
        }
        else
        {
          // Example: form at (0, 0) sized 600x400 and a 300x300 screen give (150, 50).
          Point pointLocation = new Point( 
            this.Location.X + ( this.Size.Width - this.m_p_cDeleteStateScreen.Size.Width ) / 2, 
            this.Location.Y + ( this.Size.Height - this.m_p_cDeleteStateScreen.Size.Height ) / 2 );
          this.m_p_cDeleteStateScreen.setLocation ( pointLocation );
        }
        this.m_p_cDeleteStateScreen.setLoginData( this.m_p_cLoginData ); //ログインデータを渡す
        this.m_p_cDeleteStateScreen.setLoginSettings( this.m_p_cLoginSettings ); //ログイン設定を渡す
        this.m_p_cDeleteStateScreen.setBackupSettings( this.m_p_cBackupSettings ); //バックアップ設定を渡す
        this.m_p_cDeleteStateScreen.setWidgetSettings( this.m_p_cWidgetSettings ); //一般設定を渡す
        this.m_p_cDeleteStateScreen.setNoticeSettings( this.m_p_cNoticeSettings ); //通知設定を渡す
        this.m_p_cDeleteStateScreen.setConnectSettings( this.m_p_cConnectSettings ); //接続設定を渡す
        this.m_p_cDeleteStateScreen.setActiveTime( this.m_p_cActiveTime ); //アクティブ時間を渡す
        this.m_p_cDeleteStateScreen.setClientData( this.m_p_cClientData ); //クライアント情報を渡す
        this.m_p_cDeleteStateScreen.setForceLogout( this.m_p_bForceLogout ); //強制ログアウト通知を渡す
        this.m_p_cDeleteStateScreen.setBackupHistoryList( this.m_p_cBackupHistoryList ); //バックアップ履歴を渡す
        this.m_p_cDeleteStateScreen.setRestoreHistoryList( this.m_p_cRestoreHistoryList ); //復元履歴を渡す
        this.m_p_cDeleteStateScreen.setDeleteHistoryList( this.m_p_cDeleteHistoryList ); //削除履歴を渡す
        this.m_p_cDeleteStateScreen.setBackupManagement( this.m_p_cBackupManagement ); //バックアップ管理インスタンスを渡す
        this.m_p_cDeleteStateScreen.setRestoreManagement( this.m_p_cRestoreManagement ); //復元管理インスタンスを渡す
        this.m_p_cDeleteStateScreen.setTmrBackup( this.tmrBackup ); //定時バックアップタイマを渡す

        // An ID given while the delete screen is already open is dropped, because this branch only
        // runs on creation.
        if ( null != p_sForceDisplayClientRestoreId )
        {
          //指定IDの行を表示して最前面にする場合
          this.m_p_cDeleteStateScreen.setForceDisplayClientRestoreId( p_sForceDisplayClientRestoreId );
        }
        // The screen is shown only after every setter above has run.
        this.m_p_cDeleteStateScreen.showSelf(); //削除状況画面の表示
      }
      else
      {
        //表示済みの場合は前面に表示
        this.m_p_cDeleteStateScreen.activateSelf();
      }

      iRet = RETURNCODE_SUCCESS;
      return(iRet);
    }
    public int closeRestoreStateScreen()
    {
      // When the screen is not open this does nothing and still returns success, so a second call
      // after the screen is closed is a no-op.
      int iRet = RETURNCODE_SUCCESS;

      if(null != this.m_p_cRestoreStateScreen)
      {
        //復元状況画面を閉じる
        this.m_p_cRestoreStateScreen.FormClosed -= new FormClosedEventHandler(this.closedRestoreStateScreen);

        // The handler is detached first, so if closeSelf raises FormClosed,
        // closedRestoreStateScreen is not invoked for a close started here.
        this.m_p_cRestoreStateScreen.closeSelf(); //復元状況画面の終了

        if(null != this.m_p_cRestoreStateScreen)
        {
          // Dispose goes through an as-cast to IDisposable; a screen type without that interface
          // is simply left undisposed.
          IDisposable cDisposer = this.m_p_cRestoreStateScreen as IDisposable;
          if(null != cDisposer)
          {
            cDisposer.Dispose();
          }
          // Clearing the field is what lets the next openRestoreStateScreen build a new screen.
          // Left set, the open call would take the activateSelf branch on the disposed instance.
          this.m_p_cRestoreStateScreen = null;
        }
      }

      iRet = RETURNCODE_SUCCESS;
      return(iRet);
    }
    public virtual void closedRestoreStateScreen(object sender, FormClosedEventArgs e)
    {
      if (!this.IsDisposed)
      {
      }
    }
    public int closeDeleteStateScreen()
    {
      // Same close sequence as closeRestoreStateScreen: detach the handler, closeSelf, dispose,
      // clear the field. It returns success whether or not a screen was open.
      int iRet = RETURNCODE_SUCCESS;

      if(null != this.m_p_cDeleteStateScreen)
      {
        this.m_p_cDeleteStateScreen.FormClosed -= new FormClosedEventHandler(this.closedDeleteStateScreen);

        // Runs after the handler is removed, so closedDeleteStateScreen does not fire for this
        // close.
        this.m_p_cDeleteStateScreen.closeSelf(); //削除状況画面の終了

        if(null != this.m_p_cDeleteStateScreen)
        {
          IDisposable cDisposer = this.m_p_cDeleteStateScreen as IDisposable;
          if(null != cDisposer)
          {
            cDisposer.Dispose();
          }
          // A null field sends the next openDeleteStateScreen down the creation path.
          this.m_p_cDeleteStateScreen = null;
        }
      }

      iRet = RETURNCODE_SUCCESS;
      return(iRet);
    }
    public virtual void closedDeleteStateScreen(object sender, FormClosedEventArgs e)
    {
      if (!this.IsDisposed)
      {
      }
    }
    public unsafe int openAutoDeleteListScreen()
    {
      // Same single-instance flow as the restore screen, but there is no forced-row argument.
      int iRet = RETURNCODE_SUCCESS;

      //既に開いている場合は最前面にして終了
      if ( null == this.m_p_cAutoDeleteListScreen )
      {
        //初回オープン
        this.m_p_cAutoDeleteListScreen = new VELRINIXAutoDeleteListForm();
        // The handler pairs with the removal in closeAutoDeleteListScreen, which uses the same
        // method.
        this.m_p_cAutoDeleteListScreen.FormClosed += new FormClosedEventHandler(this.closedAutoDeleteListScreen);

        //画面座標を設定する
        if ( 0 != this.m_pointLocation.X || 0 != this.m_pointLocation.Y )
        {
          this.m_p_cAutoDeleteListScreen.setLocation ( this.m_pointLocation );
        }
        else
        {
          Point pointLocation = new Point( 
            this.Location.X + ( this.Size.Width - this.m_p_cAutoDeleteListScreen.Size.Width ) / 2, 
            this.Location.Y + ( this.Size.Height - this.m_p_cAutoDeleteListScreen.Size.Height ) / 2 );
          this.m_p_cAutoDeleteListScreen.setLocation ( pointLocation );
        }
        this.m_p_cAutoDeleteListScreen.setLoginData( this.m_p_cLoginData ); //ログインデータを渡す
        this.m_p_cAutoDeleteListScreen.setLoginSettings( this.m_p_cLoginSettings ); //ログイン設定を渡す
        this.m_p_cAutoDeleteListScreen.setBackupSettings( this.m_p_cBackupSettings ); //バックアップ設定を渡す
        this.m_p_cAutoDeleteListScreen.setWidgetSettings( this.m_p_cWidgetSettings ); //一般設定を渡す
        this.m_p_cAutoDeleteListScreen.setNoticeSettings( this.m_p_cNoticeSettings ); //通知設定を渡す
        this.m_p_cAutoDeleteListScreen.setConnectSettings( this.m_p_cConnectSettings ); //接続設定を渡す
        this.m_p_cAutoDeleteListScreen.setActiveTime( this.m_p_cActiveTime ); //アクティブ時間を渡す
        this.m_p_cAutoDeleteListScreen.setClientData( this.m_p_cClientData ); //クライアント情報を渡す
        this.m_p_cAutoDeleteListScreen.setForceLogout( this.m_p_bForceLogout ); //強制ログアウト通知を渡す
        this.m_p_cAutoDeleteListScreen.setBackupHistoryList( this.m_p_cBackupHistoryList ); //バックアップ履歴を渡す
        this.m_p_cAutoDeleteListScreen.setRestoreHistoryList( this.m_p_cRestoreHistoryList ); //復元履歴を渡す
        this.m_p_cAutoDeleteListScreen.setDeleteHistoryList( this.m_p_cDeleteHistoryList ); //削除履歴を渡す
        this.m_p_cAutoDeleteListScreen.setBackupManagement( this.m_p_cBackupManagement ); //バックアップ管理インスタンスを渡す
        this.m_p_cAutoDeleteListScreen.setRestoreManagement( this.m_p_cRestoreManagement ); //復元管理インスタンスを渡す
        this.m_p_cAutoDeleteListScreen.setTmrBackup( this.tmrBackup ); //定時バックアップタイマを渡す
        // Of the screens opened in this file, only this one also receives the scheduled and manual
        // backup folder lists, alongside the shared objects.
        this.m_p_cAutoDeleteListScreen.setAutobackupfolderList( this.m_p_cAutobackupfolderList ); //定時バックアップフォルダ一覧を渡す
        this.m_p_cAutoDeleteListScreen.setManualbackupfolderList( this.m_p_cManualbackupfolderList ); //手動バックアップフォルダ一覧を渡す

        // Shown after both folder lists are set.
        this.m_p_cAutoDeleteListScreen.showSelf(); //表示
      }
      else
      {
        //表示済みの場合は前面に表示
        this.m_p_cAutoDeleteListScreen.activateSelf();
      }

      iRet = VELRINIXFolderListInvoke.RETURNCODE_SUCCESS;
      return (iRet);
    }

    public int closeAutoDeleteListScreen()
    {
      // When the field is null the method does nothing and returns success.
      int iRet = RETURNCODE_SUCCESS;

      if(null != this.m_p_cAutoDeleteListScreen)
      {
        //自動削除一覧画面を閉じる
        this.m_p_cAutoDeleteListScreen.FormClosed -= new FormClosedEventHandler(this.closedAutoDeleteListScreen);

        // Called after the handler is detached, so closedAutoDeleteListScreen does not run for
        // this close.
        this.m_p_cAutoDeleteListScreen.closeSelf(); //自動削除一覧画面の終了

        if(null != this.m_p_cAutoDeleteListScreen)
        {
          IDisposable cDisposer = this.m_p_cAutoDeleteListScreen as IDisposable;
          if(null != cDisposer)
          {
            cDisposer.Dispose();
          }
          // Clearing the field makes the next openAutoDeleteListScreen create and populate a new
          // screen.
          this.m_p_cAutoDeleteListScreen = null;
        }
      }

      iRet = RETURNCODE_SUCCESS;
      return(iRet);
    }

    public virtual void closedAutoDeleteListScreen(object sender, FormClosedEventArgs e)
    {
      if (!this.IsDisposed)
      {
      }
    }

    //=====================================
    //タグ入力画面表示
    //=====================================
    public unsafe void openTagInputScreen(string[] a_sPathList, FileData* p_cToFileData, Object[] items, string sTags, int iToControl)
    {
      //既に開いている場合は最前面にして終了
      if ( null == this.m_p_cTagInputScreen )
      {
        //初回オープン
        this.m_p_cTagInputScreen = new VELRINIXTagInputForm();
        // When a tag screen is already open, every argument (paths, FileData pointer, items, tags
        // and target control) is ignored and the existing screen is just activated.
        this.m_p_cTagInputScreen.FormClosed += new FormClosedEventHandler(this.closedTagInputScreen);

        //画面座標を設定する
        if ( 0 != this.m_pointLocation.X || 0 != this.m_pointLocation.Y )
        {
          this.m_p_cTagInputScreen.setLocation ( this.m_pointLocation );
        }
        else
        {
          Point pointLocation = new Point( 
            this.Location.X + ( this.Size.Width - this.m_p_cTagInputScreen.Size.Width ) / 2, 
            this.Location.Y + ( this.Size.Height - this.m_p_cTagInputScreen.Size.Height ) / 2 );
          this.m_p_cTagInputScreen.setLocation ( pointLocation );
        }
        this.m_p_cTagInputScreen.setLoginData( this.m_p_cLoginData ); //ログインデータを渡す
        this.m_p_cTagInputScreen.setLoginSettings( this.m_p_cLoginSettings ); //ログイン設定を渡す
        this.m_p_cTagInputScreen.setBackupSettings( this.m_p_cBackupSettings ); //バックアップ設定を渡す
        this.m_p_cTagInputScreen.setWidgetSettings( this.m_p_cWidgetSettings ); //一般設定を渡す
        this.m_p_cTagInputScreen.setNoticeSettings( this.m_p_cNoticeSettings ); //通知設定を渡す
        this.m_p_cTagInputScreen.setConnectSettings( this.m_p_cConnectSettings ); //接続設定を渡す
        this.m_p_cTagInputScreen.setActiveTime( this.m_p_cActiveTime ); //アクティブ時間を渡す
        this.m_p_cTagInputScreen.setClientData( this.m_p_cClientData ); //クライアント情報を渡す
        this.m_p_cTagInputScreen.setForceLogout( this.m_p_bForceLogout ); //強制ログアウト通知を渡す
        this.m_p_cTagInputScreen.setBackupHistoryList( this.m_p_cBackupHistoryList ); //バックアップ履歴を渡す
        this.m_p_cTagInputScreen.setRestoreHistoryList( this.m_p_cRestoreHistoryList ); //復元履歴を渡す
        this.m_p_cTagInputScreen.setDeleteHistoryList( this.m_p_cDeleteHistoryList ); //削除履歴を渡す
        this.m_p_cTagInputScreen.setBackupManagement( this.m_p_cBackupManagement ); //バックアップ管理インスタンスを渡す
        this.m_p_cTagInputScreen.setRestoreManagement( this.m_p_cRestoreManagement ); //復元管理インスタンスを渡す
        this.m_p_cTagInputScreen.setTmrBackup( this.tmrBackup ); //定時バックアップタイマを渡す

        // The mode depends only on whether items is null. Null gives mode 1 (new input); any
        // array, even an empty one, gives mode 2 (editing existing input). The path list and
        // FileData pointer play no part in the choice.
        if ( null == items )
        {
            this.m_p_cTagInputScreen.setMode( 1 ); //新規入力モードで動作
        }
        else
        {
            this.m_p_cTagInputScreen.setMode( 2 ); //入力済み編集モードで動作
        }
        // The path list is passed as received; it is null when the items overload is used.
        this.m_p_cTagInputScreen.setPathList( a_sPathList ); //単一選択時の絶対パス
        // The FileData pointer is handed over as is and never dereferenced in this method. The
        // items overload passes a null pointer, which reaches setFileData unchanged.
        this.m_p_cTagInputScreen.setFileData( p_cToFileData ); //単一選択時のFileData*
        this.m_p_cTagInputScreen.setItems( items );
        this.m_p_cTagInputScreen.setTags( sTags );
        this.m_p_cTagInputScreen.setToControl( iToControl );
        // Shown only after the mode and all inputs are set.
        this.m_p_cTagInputScreen.showSelf();
      }
      else
      {
        //表示済みの場合は前面に表示
        this.m_p_cTagInputScreen.activateSelf();
      }
    }
    /// <summary>
    /// Items-based overload: it passes a null path list and a null FileData pointer, so with
    /// non-null items the screen opens in mode 2.
    /// </summary>
    public unsafe void openTagInputScreen(Object[] items, string sTags, int iToControl)
    {
      this.openTagInputScreen(null, null, items, sTags, iToControl);
    }
    /// <summary>
    /// Path-based overload: it passes null items and null tags, so the screen always opens in mode
    /// 1.
    /// </summary>
    public unsafe void openTagInputScreen(string[] a_sPathList, FileData* p_cToFileData, int iToControl)
    {
      this.openTagInputScreen(a_sPathList, p_cToFileData, null, null, iToControl);
    }
    public int closeTagInputScreen()
    {
      // Same close sequence as the other screens; when nothing is open the method returns success
      // without acting.
      int iRet = RETURNCODE_SUCCESS;

      if(null != this.m_p_cTagInputScreen)
      {
        this.m_p_cTagInputScreen.FormClosed -= new FormClosedEventHandler(this.closedTagInputScreen);

        // The handler is already detached, so closedTagInputScreen does not fire here.
        this.m_p_cTagInputScreen.closeSelf(); //タグ入力画面終了

        if(null != this.m_p_cTagInputScreen)
        {
          IDisposable cDisposer = this.m_p_cTagInputScreen as IDisposable;
          if(null != cDisposer)
          {
            cDisposer.Dispose();
          }
          // After this, the next openTagInputScreen call creates a screen and reapplies the mode
          // and inputs.
          this.m_p_cTagInputScreen = null;
        }
      }

      iRet = RETURNCODE_SUCCESS;
      return(iRet);
    }
    public virtual void closedTagInputScreen(object sender, FormClosedEventArgs e)
    {
      if (!this.IsDisposed)
      {
      }
    }

    //*************************************
    //
    // ＜名称＞
    // 　openRenameScreen
    // ＜機能＞
    // 　名前の変更画面を表示する
    // ＜戻り値＞
    // 　RETURNCODE_SUCCESS
    // ＜備考＞
    // 　なし
    //
    //*************************************
    public unsafe int openRenameScreen(Object item, String sFileName, int iFromControl)
    {
      // The item, file name and source control are applied only when the rename screen is created.
      // A second call while it is open drops the new values, and the screen keeps the item it was
      // first given.
      int iRet = RETURNCODE_SUCCESS;

      if(null == this.m_p_cRenameScreen)
      {
        //名前の変更画面が開いていなかったら表示する
        this.m_p_cRenameScreen = new VELRINIXRenameForm(); //名前の変更画面の作成
        // The handler is removed again in closeRenameScreen before closeSelf.
        this.m_p_cRenameScreen.FormClosed += new FormClosedEventHandler(this.closedRenameScreen);

        //画面座標を設定する
        if ( 0 != this.m_pointLocation.X || 0 != this.m_pointLocation.Y )
        {
          this.m_p_cRenameScreen.setLocation ( this.m_pointLocation );
        }
        else
        {
          Point pointLocation = new Point( 
            this.Location.X + ( this.Size.Width - this.m_p_cRenameScreen.Size.Width ) / 2, 
            this.Location.Y + ( this.Size.Height - this.m_p_cRenameScreen.Size.Height ) / 2 );
          this.m_p_cRenameScreen.setLocation ( pointLocation );
        }
        this.m_p_cRenameScreen.setLoginData( this.m_p_cLoginData ); //ログインデータを渡す
        this.m_p_cRenameScreen.setLoginSettings( this.m_p_cLoginSettings ); //ログイン設定を渡す
        this.m_p_cRenameScreen.setBackupSettings( this.m_p_cBackupSettings ); //バックアップ設定を渡す
        this.m_p_cRenameScreen.setWidgetSettings( this.m_p_cWidgetSettings ); //一般設定を渡す
        this.m_p_cRenameScreen.setNoticeSettings( this.m_p_cNoticeSettings ); //通知設定を渡す
        this.m_p_cRenameScreen.setConnectSettings( this.m_p_cConnectSettings ); //接続設定を渡す
        this.m_p_cRenameScreen.setActiveTime( this.m_p_cActiveTime ); //アクティブ時間を渡す
        this.m_p_cRenameScreen.setClientData( this.m_p_cClientData ); //クライアント情報を渡す
        this.m_p_cRenameScreen.setForceLogout( this.m_p_bForceLogout ); //強制ログアウト通知を渡す
        this.m_p_cRenameScreen.setBackupHistoryList( this.m_p_cBackupHistoryList ); //バックアップ履歴を渡す
        this.m_p_cRenameScreen.setRestoreHistoryList( this.m_p_cRestoreHistoryList ); //復元履歴を渡す
        this.m_p_cRenameScreen.setDeleteHistoryList( this.m_p_cDeleteHistoryList ); //削除履歴を渡す
        this.m_p_cRenameScreen.setBackupManagement( this.m_p_cBackupManagement ); //バックアップ管理インスタンスを渡す
        this.m_p_cRenameScreen.setRestoreManagement( this.m_p_cRestoreManagement ); //復元管理インスタンスを渡す
        this.m_p_cRenameScreen.setTmrBackup( this.tmrBackup ); //定時バックアップタイマを渡す

        // The item object is passed as received; this method makes no copy of it.
        this.m_p_cRenameScreen.setItem(item);
        this.m_p_cRenameScreen.setFileName( sFileName );
        this.m_p_cRenameScreen.setFromControl( iFromControl );
        // Shown after the item, name and source control are set.
        this.m_p_cRenameScreen.showSelf();      //名前の変更画面の表示
      }
      else
      {
        this.m_p_cRenameScreen.activateSelf();
      }
      iRet = RETURNCODE_SUCCESS;
      return(iRet);
    }
    //*************************************
    //
    // ＜名称＞
    // 　closeRenameScreen
    // ＜機能＞
    // 　名前の変更画面を閉じる
    // ＜戻り値＞
    // 　RETURNCODE_SUCCESS
    // ＜備考＞
    // 　なし
    //
    //*************************************
    public int closeRenameScreen()
    {
      // Returns success whether or not a rename screen was open.
      int iRet = RETURNCODE_SUCCESS;

      if(null != this.m_p_cRenameScreen)
      {
        this.m_p_cRenameScreen.FormClosed -= new FormClosedEventHandler(this.closedRenameScreen);
        // The handler was detached just above, so closeSelf does not reach closedRenameScreen
        // through FormClosed.
        this.m_p_cRenameScreen.closeSelf(); //名前の変更画面の終了

        if(null != this.m_p_cRenameScreen)
        {
          IDisposable cDisposer = this.m_p_cRenameScreen as IDisposable;
          if(null != cDisposer)
          {
            cDisposer.Dispose();
          }
          // A null field lets the next openRenameScreen start over with a new item.
          this.m_p_cRenameScreen = null;
        }
      }

      iRet = RETURNCODE_SUCCESS;
      return(iRet);
    }
    public virtual void closedRenameScreen(object sender, FormClosedEventArgs e)
    {
      if (!this.IsDisposed)
      {
      }
    }

    //*************************************
    //
    // ＜名称＞
    // 　openCreateFolderScreen
    // ＜機能＞
    // 　新規フォルダの作成画面を表示する
    // ＜戻り値＞
    // 　RETURNCODE_SUCCESS
    // ＜備考＞
    // 　なし
    //
    //*************************************
    public unsafe int openCreateFolderScreen(FileData* p_cParentFileData, int iFromControl)
    {
      // Single-instance like rename: when the screen is already open, the new parent and source
      // control are ignored.
      int iRet = RETURNCODE_SUCCESS;

      if(null == this.m_p_cCreateFolderScreen)
      {
        //新規フォルダの作成画面が開いていなかったら表示する
        this.m_p_cCreateFolderScreen = new VELRINIXCreateFolderForm(); //新規フォルダの作成画面の作成
        this.m_p_cCreateFolderScreen.FormClosed += new FormClosedEventHandler(this.closedCreateFolderScreen);

        //画面座標を設定する
        if ( 0 != this.m_pointLocation.X || 0 != this.m_pointLocation.Y )
        {
          this.m_p_cCreateFolderScreen.setLocation ( this.m_pointLocation );
        }
        else
        {
          Point pointLocation = new Point( 
            this.Location.X + ( this.Size.Width - this.m_p_cCreateFolderScreen.Size.Width ) / 2, 
            this.Location.Y + ( this.Size.Height - this.m_p_cCreateFolderScreen.Size.Height ) / 2 );
          this.m_p_cCreateFolderScreen.setLocation ( pointLocation );
        }
        this.m_p_cCreateFolderScreen.setLoginData( this.m_p_cLoginData ); //ログインデータを渡す
        this.m_p_cCreateFolderScreen.setLoginSettings( this.m_p_cLoginSettings ); //ログイン設定を渡す
        this.m_p_cCreateFolderScreen.setBackupSettings( this.m_p_cBackupSettings ); //バックアップ設定を渡す
        this.m_p_cCreateFolderScreen.setWidgetSettings( this.m_p_cWidgetSettings ); //一般設定を渡す
        this.m_p_cCreateFolderScreen.setNoticeSettings( this.m_p_cNoticeSettings ); //通知設定を渡す
        this.m_p_cCreateFolderScreen.setConnectSettings( this.m_p_cConnectSettings ); //接続設定を渡す
        this.m_p_cCreateFolderScreen.setActiveTime( this.m_p_cActiveTime ); //アクティブ時間を渡す
        this.m_p_cCreateFolderScreen.setClientData( this.m_p_cClientData ); //クライアント情報を渡す
        this.m_p_cCreateFolderScreen.setForceLogout( this.m_p_bForceLogout ); //強制ログアウト通知を渡す
        this.m_p_cCreateFolderScreen.setBackupHistoryList( this.m_p_cBackupHistoryList ); //バックアップ履歴を渡す
        this.m_p_cCreateFolderScreen.setRestoreHistoryList( this.m_p_cRestoreHistoryList ); //復元履歴を渡す
        this.m_p_cCreateFolderScreen.setDeleteHistoryList( this.m_p_cDeleteHistoryList ); //削除履歴を渡す
        this.m_p_cCreateFolderScreen.setBackupManagement( this.m_p_cBackupManagement ); //バックアップ管理インスタンスを渡す
        this.m_p_cCreateFolderScreen.setRestoreManagement( this.m_p_cRestoreManagement ); //復元管理インスタンスを渡す
        this.m_p_cCreateFolderScreen.setTmrBackup( this.tmrBackup ); //定時バックアップタイマを渡す

        // The parent FileData pointer is forwarded without being dereferenced here. Together with
        // the source control, it is the only call-specific input this screen gets.
        this.m_p_cCreateFolderScreen.setParentFileData( p_cParentFileData );
        this.m_p_cCreateFolderScreen.setFromControl( iFromControl );
        // Shown once the parent and source control are set.
        this.m_p_cCreateFolderScreen.showSelf();      //新規フォルダの作成画面の表示
      }
      else
      {
        this.m_p_cCreateFolderScreen.activateSelf();
      }
      iRet = RETURNCODE_SUCCESS;
        return(iRet);
    }
    //*************************************
    //
    // ＜名称＞
    // 　closeCreateFolderScreen
    // ＜機能＞
    // 　新規フォルダの作成画面を閉じる
    // ＜戻り値＞
    // 　RETURNCODE_SUCCESS
    // ＜備考＞
    // 　なし
    //
    //*************************************
    public int closeCreateFolderScreen()
    {
      // A no-op returning success when the new-folder screen is not open.
      int iRet = RETURNCODE_SUCCESS;

      if(null != this.m_p_cCreateFolderScreen)
      {
        this.m_p_cCreateFolderScreen.FormClosed -= new FormClosedEventHandler(this.closedCreateFolderScreen);
        // closeSelf runs with the handler already detached.
        this.m_p_cCreateFolderScreen.closeSelf(); //新規フォルダの作成画面の終了

        if(null != this.m_p_cCreateFolderScreen)
        {
          IDisposable cDisposer = this.m_p_cCreateFolderScreen as IDisposable;
          if(null != cDisposer)
          {
            cDisposer.Dispose();
          }
          // Cleared so that the next openCreateFolderScreen builds a screen for its new parent.
          this.m_p_cCreateFolderScreen = null;
        }
      }

      iRet = RETURNCODE_SUCCESS;
      return(iRet);
    }
    public virtual void closedCreateFolderScreen(object sender, FormClosedEventArgs e)
    {
      if (!this.IsDisposed)
      {
      }
    }

    //*************************************
    //
    // ＜名称＞
    // 　openDeleteConfirmScreen
    // ＜機能＞
    // 　削除確認画面を表示する
    // ＜戻り値＞
    // 　RETURNCODE_SUCCESS
    // ＜備考＞
    // 　なし
    //
    //*************************************
    public unsafe int openDeleteConfirmScreen(Object[] items, FileData* p_cParentFileData, int iFromControl)
    {
      // Single-instance like the others. While a confirmation is open, a new call with different
      // items only activates the existing screen.
      int iRet = RETURNCODE_SUCCESS;

      if(null == this.m_p_cDeleteConfirmScreen)
      {
        //削除確認画面が開いていなかったら表示する
        this.m_p_cDeleteConfirmScreen = new VELRINIXDeleteConfirmForm(); //削除確認画面の作成
        // The handler is removed in closeDeleteConfirmScreen before closeSelf runs.
        this.m_p_cDeleteConfirmScreen.FormClosed += new FormClosedEventHandler(this.closedDeleteConfirmScreen);

        //画面座標を設定する
        if ( 0 != this.m_pointLocation.X || 0 != this.m_pointLocation.Y )
        {
          this.m_p_cDeleteConfirmScreen.setLocation ( this.m_pointLocation );
        }
        else
        {
          Point pointLocation = new Point( 
            this.Location.X + ( this.Size.Width - this.m_p_cDeleteConfirmScreen.Size.Width ) / 2, 
            this.Location.Y + ( this.Size.Height - this.m_p_cDeleteConfirmScreen.Size.Height ) / 2 );
          this.m_p_cDeleteConfirmScreen.setLocation ( pointLocation );
        }
        this.m_p_cDeleteConfirmScreen.setLoginData( this.m_p_cLoginData ); //ログインデータを渡す
        this.m_p_cDeleteConfirmScreen.setLoginSettings( this.m_p_cLoginSettings ); //ログイン設定を渡す
        this.m_p_cDeleteConfirmScreen.setBackupSettings( this.m_p_cBackupSettings ); //バックアップ設定を渡す
        this.m_p_cDeleteConfirmScreen.setWidgetSettings( this.m_p_cWidgetSettings ); //一般設定を渡す
        this.m_p_cDeleteConfirmScreen.setNoticeSettings( this.m_p_cNoticeSettings ); //通知設定を渡す
        this.m_p_cDeleteConfirmScreen.setConnectSettings( this.m_p_cConnectSettings ); //接続設定を渡す
        this.m_p_cDeleteConfirmScreen.setActiveTime( this.m_p_cActiveTime ); //アクティブ時間を渡す
        this.m_p_cDeleteConfirmScreen.setClientData( this.m_p_cClientData ); //クライアント情報を渡す
        this.m_p_cDeleteConfirmScreen.setForceLogout( this.m_p_bForceLogout ); //強制ログアウト通知を渡す
        this.m_p_cDeleteConfirmScreen.setBackupHistoryList( this.m_p_cBackupHistoryList ); //バックアップ履歴を渡す
        this.m_p_cDeleteConfirmScreen.setRestoreHistoryList( this.m_p_cRestoreHistoryList ); //復元履歴を渡す
        this.m_p_cDeleteConfirmScreen.setDeleteHistoryList( this.m_p_cDeleteHistoryList ); //削除履歴を渡す
        this.m_p_cDeleteConfirmScreen.setBackupManagement( this.m_p_cBackupManagement ); //バックアップ管理インスタンスを渡す
        this.m_p_cDeleteConfirmScreen.setRestoreManagement( this.m_p_cRestoreManagement ); //復元管理インスタンスを渡す
        this.m_p_cDeleteConfirmScreen.setTmrBackup( this.tmrBackup ); //定時バックアップタイマを渡す

        // The items array and parent pointer are passed as received, with no copy or dereference
        // in this method.
        this.m_p_cDeleteConfirmScreen.setItems( items );
        this.m_p_cDeleteConfirmScreen.setParentFileData( p_cParentFileData );
        this.m_p_cDeleteConfirmScreen.setFromControl( iFromControl );
        // Shown after items, parent and source control are set.
        this.m_p_cDeleteConfirmScreen.showSelf();      //削除確認画面の表示

      }
      else
      {
        this.m_p_cDeleteConfirmScreen.activateSelf();
      }
      iRet = RETURNCODE_SUCCESS;
        return(iRet);
    }
    //*************************************
    //
    // ＜名称＞
    // 　closeDeleteConfirmScreen
    // ＜機能＞
    // 　削除確認画面を閉じる
    // ＜戻り値＞
    // 　RETURNCODE_SUCCESS
    // ＜備考＞
    // 　なし
    //
    //*************************************
    public int closeDeleteConfirmScreen()
    {
      // Returns success whether or not a delete confirmation was open.
      int iRet = RETURNCODE_SUCCESS;

      if(null != this.m_p_cDeleteConfirmScreen)
      {
        this.m_p_cDeleteConfirmScreen.FormClosed -= new FormClosedEventHandler(this.closedDeleteConfirmScreen);
        // Called after the handler is detached, so closedDeleteConfirmScreen is skipped.
        this.m_p_cDeleteConfirmScreen.closeSelf(); //削除確認画面の終了

        if(null != this.m_p_cDeleteConfirmScreen)
        {
          IDisposable cDisposer = this.m_p_cDeleteConfirmScreen as IDisposable;
          if(null != cDisposer)
          {
            cDisposer.Dispose();
          }
          // Clearing the field lets the next openDeleteConfirmScreen create a screen for its own
          // items.
          this.m_p_cDeleteConfirmScreen = null;
        }
      }

      iRet = RETURNCODE_SUCCESS;
      return(iRet);
    }
    public virtual void closedDeleteConfirmScreen(object sender, FormClosedEventArgs e)
    {
      if (!this.IsDisposed)
      {
      }
    }

    //*************************************
    //
    // ＜名称＞
    // 　openPropertyScreen
    // ＜機能＞
    // 　プロパティ画面を表示する
    // ＜戻り値＞
    // 　なし
    // ＜備考＞
    // 　なし
    //
    //*************************************
    public unsafe void openPropertyScreen(Object[] items)
    {
      // Unlike the single-field screens, several property screens can be open together. Each is
      // stored in m_pa_htPropertyScreenList under a key, and that key decides whether a call
      // reuses an open window or creates a new one.
      VELRINIXPropertyForm pcPropertyScreen = null;
      String sScreenKey = null;

      pcPropertyScreen = null;
      sScreenKey = null;

      // items is null when the ListView overload is called on an empty selection; nothing is shown
      // then.
      if(null == items)
      {
        // A null items array shows nothing. The ListView overload passes null when no row is
        // selected.
        return;
      }
      // With exactly one item, the key is that item's FileData path, so asking again for the same
      // file brings its existing window forward. items[0] must be a VELRINIXListViewItem, or the
      // cast throws InvalidCastException.
      if(1 == items.Length)
      {
        //1件選択の場合
        sScreenKey = new string(Module1.getFileDataPath(((VELRINIXListViewItem)items[0]).getFileData()));
      }
      else
      {
        //1件以外の場合
        System.Guid id = System.Guid.NewGuid();
        // With zero or several items, a fresh GUID key can never match an entry, so each call
        // opens a separate window. Two requests for the same multi-selection give two windows, and
        // an empty array from a direct caller also lands here.
        sScreenKey = id.ToString();
      }

      // A key that is absent creates a window; a key that is present only activates the stored
      // one.
      if(false == this.m_pa_htPropertyScreenList.ContainsKey(sScreenKey))
      {
        //初回オープン
        pcPropertyScreen = new VELRINIXPropertyForm();
        // The handler pairs with the removal in closePropertyScreen, which finds the window by the
        // same key.
        pcPropertyScreen.FormClosed += new FormClosedEventHandler(this.closedPropertyScreen);

        //画面座標を設定する
        if ( 0 != this.m_pointLocation.X || 0 != this.m_pointLocation.Y )
        {
          pcPropertyScreen.setLocation ( this.m_pointLocation );
        }
        else
        {
          Point pointLocation = new Point( 
            this.Location.X + ( this.Size.Width - pcPropertyScreen.Size.Width ) / 2, 
            this.Location.Y + ( this.Size.Height - pcPropertyScreen.Size.Height ) / 2 );
          pcPropertyScreen.setLocation ( pointLocation );
        }
        pcPropertyScreen.setLoginData( this.m_p_cLoginData ); //ログインデータを渡す
        pcPropertyScreen.setLoginSettings( this.m_p_cLoginSettings ); //ログイン設定を渡す
        pcPropertyScreen.setBackupSettings( this.m_p_cBackupSettings ); //バックアップ設定を渡す
        pcPropertyScreen.setWidgetSettings( this.m_p_cWidgetSettings ); //一般設定を渡す
        pcPropertyScreen.setNoticeSettings( this.m_p_cNoticeSettings ); //通知設定を渡す
        pcPropertyScreen.setConnectSettings( this.m_p_cConnectSettings ); //接続設定を渡す
        pcPropertyScreen.setActiveTime( this.m_p_cActiveTime ); //アクティブ時間を渡す
        pcPropertyScreen.setClientData( this.m_p_cClientData ); //クライアント情報を渡す
        pcPropertyScreen.setForceLogout( this.m_p_bForceLogout ); //強制ログアウト通知を渡す
        pcPropertyScreen.setBackupHistoryList( this.m_p_cBackupHistoryList ); //バックアップ履歴を渡す
        pcPropertyScreen.setRestoreHistoryList( this.m_p_cRestoreHistoryList ); //復元履歴を渡す
        pcPropertyScreen.setDeleteHistoryList( this.m_p_cDeleteHistoryList ); //削除履歴を渡す
        pcPropertyScreen.setBackupManagement( this.m_p_cBackupManagement ); //バックアップ管理インスタンスを渡す
        pcPropertyScreen.setRestoreManagement( this.m_p_cRestoreManagement ); //復元管理インスタンスを渡す
        pcPropertyScreen.setTmrBackup( this.tmrBackup ); //定時バックアップタイマを渡す

        // The key is handed to the screen with setScreenKey. closePropertyScreen needs exactly
        // this key to find and close the window.
        pcPropertyScreen.setScreenKey( sScreenKey );
        pcPropertyScreen.setItems( items );
        pcPropertyScreen.showSelf(); //表示
        // The screen is stored only after showSelf returns. The indexer adds the key, which
        // ContainsKey has just shown to be absent.
        this.m_pa_htPropertyScreenList[sScreenKey] = pcPropertyScreen;
      }
      else
      {
        //表示済みの場合は前面に表示
        ((VELRINIXPropertyForm)this.m_pa_htPropertyScreenList[sScreenKey]).activateSelf();
      }
    }

    public void openPropertyScreen(ListView.SelectedListViewItemCollection selectedItems)
    {
        // Converts a ListView selection to an object array and forwards it to the core overload.
        int i;
        Object[] items = null;

        i = 0;
        items = null;

        // With no selected rows, items stays null and the core overload returns without opening
        // anything.
        if(0 < selectedItems.Count)
        {
            // One slot per selected row, filled in the collection's index order.
            items = new Object[selectedItems.Count]; //ｸﾘｯｸされたアイテム一覧
            for(i = 0; i < selectedItems.Count; i++)
            {
                // Each row is passed through Clone rather than handed over directly, so the array
                // does not hold the ListView's own item objects.
                items[i] = selectedItems[i].Clone();
            }
        }
        // A one-row selection therefore keys the window by that row's file path; larger selections
        // get a GUID key.
        this.openPropertyScreen(items);
    }
    //*************************************
    //
    // ＜名称＞
    // 　closePropertyScreen
    // ＜機能＞
    // 　プロパティ画面を閉じる
    // ＜戻り値＞
    // 　RETURNCODE_SUCCESS
    // ＜備考＞
    // 　なし
    //
    //*************************************
    public int closePropertyScreen(String sScreenKey)
    {
      // Looks up the window by the key given at open. An unknown key is a no-op that still returns
      // success.
      int iRet = RETURNCODE_SUCCESS;

      if(true == this.m_pa_htPropertyScreenList.ContainsKey(sScreenKey))
      {
        ((VELRINIXPropertyForm)this.m_pa_htPropertyScreenList[sScreenKey]).FormClosed -= new FormClosedEventHandler(this.closedPropertyScreen);

        ((VELRINIXPropertyForm)this.m_pa_htPropertyScreenList[sScreenKey]).closeSelf(); //画面の終了

        // The entry is read again after closeSelf; if it is non-null, it is disposed through an
        // IDisposable cast.
        if(null != this.m_pa_htPropertyScreenList[sScreenKey])
        {
          IDisposable cDisposer = this.m_pa_htPropertyScreenList[sScreenKey] as IDisposable;
          if(null != cDisposer)
          {
            cDisposer.Dispose();
          }
          // Nulling the entry before removing it means the disposed form is no longer reachable
          // through the collection.
          this.m_pa_htPropertyScreenList[sScreenKey] = null;
        }
        // Removing the key means a later open for the same path finds no entry and builds a new
        // window instead of activating this disposed one.
        this.m_pa_htPropertyScreenList.Remove(sScreenKey);
      }

      iRet = RETURNCODE_SUCCESS;
      return(iRet);
    }
    public virtual void closedPropertyScreen(object sender, FormClosedEventArgs e)
    {
      if (!this.IsDisposed)
      {
      }
    }
    #endregion
    #endregion
  }
}
