/*
 * Flat, borderless button that shows one embedded-resource image normally and swaps to a second
 * while the mouse is over it. The constructor stores both resource names, styles the button in
 * InitializeComponent, then decodes both images into cached bitmaps. The MouseEnter and MouseLeave
 * handlers assign those bitmaps to Image, and they are disposed along with the button.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Bratadex
{
  /// <summary>
  /// 画像ボタンクラス
  /// </summary>
  public class CImageButton : System.Windows.Forms.Button
  {
    protected string m_strImageNormal;
    protected string m_strImageHover;
    /// <summary>
    /// Cached bitmaps swapped in by the mouse handlers; this button owns them and releases them in
    /// Dispose.
    /// </summary>
    protected Bitmap m_bmpImageNormal;
    protected Bitmap m_bmpImageHover;

    /// <summary>
    /// 通常時の画像パス（ビルド時に画像の種類を【埋め込みリソース】に設定してビルドすること）
    /// </summary>
    public string ImageNormal
    {
      get { return m_strImageNormal; }
    }

    /// <summary>
    /// フォーカス時の画像パス（ビルド時に画像の種類を【埋め込みリソース】に設定してビルドすること）
    /// </summary>
    public string ImageHover
    {
      get { return m_strImageHover; }
    }

    /// <summary>
    /// 自分のリソースを開放する
    /// </summary>
    /// <param name="disposing"></param>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Releasing the bitmaps sits in try so that base.Dispose still runs in finally if a
          // Bitmap.Dispose throws.
          this.ReleaseImages();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    /// <summary>
    /// コントロールを初期化する
    /// </summary>
    /// <param name="strImageNormal">通常時の画像パス（ビルド時に画像の種類を【埋め込みリソース】に設定してビルドすること）</param>
    /// <param name="strImageHover">フォーカス時の画像パス（ビルド時に画像の種類を【埋め込みリソース】に設定してビルドすること）</param>
    public CImageButton(string strImageNormal, string strImageHover)
    {
      bool bInitialized = false;
      try
      {
        m_strImageNormal = strImageNormal;
        m_strImageHover = strImageHover;

        // Must come after the names are stored, because it loads the first Image from
        // m_strImageNormal.
        InitializeComponent();

        // GetManifestResourceStream returns null for a name not embedded in this assembly, and the
        // Bitmap constructor then throws, so the finally block disposes the button.
        m_bmpImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(m_strImageNormal));
        m_bmpImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(m_strImageHover));

        bInitialized = true;
      }
      finally
      {
        if (!bInitialized)
        {
          base.Dispose(true);
        }
      }
    }
    
    private void ReleaseImages()
    {
      if (m_bmpImageNormal != null)
      {
        m_bmpImageNormal.Dispose();
      }
      if (m_bmpImageHover != null)
      {
        m_bmpImageHover.Dispose();
      }
    }

    private void InitializeComponent()
    {
      this.BackColor = System.Drawing.Color.Transparent;
      this.Cursor = System.Windows.Forms.Cursors.Hand;
      this.FlatAppearance.BorderSize = 0;
      this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Margin = new System.Windows.Forms.Padding(0);     
      this.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(m_strImageNormal));
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
      this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
      this.TabStop = false;
      this.UseVisualStyleBackColor = false;
    }
    /// <summary>
    /// Entering swaps to the hover bitmap; leaving restores the cached normal one, not the separate
    /// bitmap that InitializeComponent assigned first.
    /// </summary>
    protected void OnMouseEnter(object sender, System.EventArgs e)
    {
      this.Image = m_bmpImageHover;
    }
    protected void OnMouseLeave(object sender, System.EventArgs e)
    {
      this.Image = m_bmpImageNormal;
    }
  }
}
