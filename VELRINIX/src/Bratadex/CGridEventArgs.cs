/*
 * Event argument types for grid rows. One carries the row that was just laid out; the other
 * carries the row whose left button was pressed, together with which command that was. Both
 * implement IDisposable through the Dispose(bool) pattern but hold no resources, so disposing
 * releases nothing and leaves the row reference in place.
 */
using System;

namespace Bratadex
{
  /// <summary>
  /// 行のレイアウト通知イベント
  /// </summary>
  public class CGridRowLayoutedEventArgs : System.EventArgs, IDisposable
  {
    protected CGridRow m_rowLayouted;

    /// <summary>
    /// レイアウトされた行を取得する
    /// </summary>
    public CGridRow RowLayouted
    {
      get { return m_rowLayouted; }
      set { m_rowLayouted = value; }
    }

    /// <summary>
    /// Empty hook called by Dispose(true); because it is private, subclasses extend Dispose(bool)
    /// instead.
    /// </summary>
    private void ReleaseManagedResources()
    {
    }

    /// <summary>
    /// 行のレイアウト通知イベントを初期化する
    /// </summary>
    /// <param name="rowLayouted">レイアウトされた行</param>
    public CGridRowLayoutedEventArgs(CGridRow rowLayouted)
      : base()
    {
      m_rowLayouted = rowLayouted;
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.ReleaseManagedResources();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      // Tells the garbage collector not to run a finalizer for this object after explicit
      // disposal.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// コマンド入りのチェックボックスのうち左のボタンが押された時の通知イベント
  /// </summary>
  public class CGridRowCommandedEventArgs : System.EventArgs, IDisposable
  {
    protected CGridRow m_rowCommanded;
    /// <summary>
    /// Which command the row's button triggered; the setter allows it to be changed after
    /// construction.
    /// </summary>
    protected GridRowCommand m_enumCommand;

    /// <summary>
    /// 左のボタンを押した行を取得する
    /// </summary>
    public CGridRow RowCommanded
    {
      get { return m_rowCommanded; }
      set { m_rowCommanded = value; }
    }

    /// <summary>
    /// 左のボタンを押したコマンド種別を取得する
    /// </summary>
    public GridRowCommand Command
    {
      get { return m_enumCommand; }
      set { m_enumCommand = value; }
    }

    private void ReleaseManagedResources()
    {
    }

    /// <summary>
    /// コントロールを初期化する
    /// </summary>
    /// <param name="rowCommanded">左のボタンを押した行</param>
    /// <param name="enumCommand">左のボタンを押したコマンド種別</param>
    public CGridRowCommandedEventArgs(CGridRow rowCommanded, GridRowCommand enumCommand)
      : base()
    {
      m_rowCommanded = rowCommanded;
      m_enumCommand = enumCommand;
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.ReleaseManagedResources();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
