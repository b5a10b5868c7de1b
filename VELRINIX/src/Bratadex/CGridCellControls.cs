/*
 * Custom label and text-box controls for the first column of a grid row. Each constructor applies
 * a shared 12-pixel font and fixed-size styling, and the composite cells also add child controls
 * that callers reach through read-only properties. Every constructor uses the same guard: a flag
 * set as the last step of the try block tells the finally block whether construction finished, and
 * if any step threw, the partly built control is disposed before the exception leaves the
 * constructor. Only the icon cell positions its own children. It works out their layout from its
 * client size, so its owner calls LayoutCtrl once the cell has its real size.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace Bratadex
{
  /// <summary>
  /// 行の1列目用テキストボックス
  /// </summary>
  public class CGridCellTextBox : TextBox
  {
    /// <summary>
    /// 行の1列目用カスタムコントロールを初期化する
    /// </summary>
    public CGridCellTextBox()
      : base()
    {
      // Stays false until the last styling step succeeds; the finally block reads it to decide
      // whether to dispose.
      bool bInitialized = false;
      try
      {
        // Must come before the transparent BackColor on the next line, because a control that
        // doesn't support transparent backgrounds throws when given Color.Transparent.
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        this.BackColor = Color.Transparent;
        this.BorderStyle = BorderStyle.None;
        // Read-only, borderless and out of the tab order, so the box shows text as a display cell
        // rather than taking input.
        this.ReadOnly = true;
        this.TabStop = false;
        // With AutoSize off, the height comes from whatever size the owner sets rather than from
        // the font.
        this.AutoSize = false;
        // Pixel units fix the text at 12 pixels tall; each cell control in this file creates its
        // own instance of this same font.
        this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        this.TextAlign = HorizontalAlignment.Left;

        bInitialized = true;
      }
      finally
      {
        if (!bInitialized)
        {
          // Runs only when a step above threw; the exception still propagates after the dispose.
          base.Dispose(true);
        }
      }
    }
  }

  /// <summary>
  /// 行の1列目用ラベル
  /// </summary>
  public class CGridCellLabel : Label
  {
    /// <summary>
    /// 表の行の1列目用カスタムコントロールを初期化する
    /// </summary>
    public CGridCellLabel()
      : base()
    {
      bool bInitialized = false;
      try
      {
        this.AutoSize = false;
        // Each label cell draws its own single-line border.
        this.BorderStyle = BorderStyle.FixedSingle;
        this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        this.TextAlign = ContentAlignment.MiddleLeft;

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
  }

  /// <summary>
  /// 行の1列目用題目付きラベル
  /// </summary>
  public class CGridCellLabelTitled : Label
  {
    /// <summary>
    /// Borderless read-only text box that stays at the label's top-left with its default size until
    /// the owner positions it through Title.
    /// </summary>
    protected TextBox m_txtTitle;
    protected Label m_lblContent;

    /// <summary>
    /// タイトル入力コントロールを取得する
    /// </summary>
    public TextBox Title
    {
      get { return m_txtTitle; }
    }

    /// <summary>
    /// 内容表示コントロールを取得する
    /// </summary>
    public Label Content
    {
      get { return m_lblContent; }
    }

    /// <summary>
    /// コントロールを初期化する
    /// </summary>
    public CGridCellLabelTitled()
      : base()
    {
      bool bInitialized = false;
      try
      {
        this.AutoSize = false;
        this.BorderStyle = BorderStyle.FixedSingle;
        this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        this.TextAlign = ContentAlignment.MiddleLeft;

        // Neither child gets a size or location here; the owner sets them through Title and
        // Content.
        m_txtTitle = new TextBox();
        m_txtTitle.AutoSize = false;
        m_txtTitle.BorderStyle = BorderStyle.None;
        m_txtTitle.ReadOnly = true;
        m_txtTitle.TabStop = false;
        m_txtTitle.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        m_txtTitle.TextAlign = HorizontalAlignment.Left;

        m_lblContent = new Label();
        m_lblContent.AutoSize = false;
        m_lblContent.BorderStyle = BorderStyle.None;
        m_lblContent.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        // Content aligns to the top-left, unlike the host label's MiddleLeft, so wrapped text
        // starts at the top.
        m_lblContent.TextAlign = ContentAlignment.TopLeft;

        // Adding both makes them children of this label, so they are disposed along with it and
        // drawn over its own text.
        this.Controls.Add(m_txtTitle);
        this.Controls.Add(m_lblContent);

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
  }

  /// <summary>
  /// 行の1列目用アイコン付きラベル
  /// </summary>
  public class CGridCellIconTextBox : Label
  {
    /// <summary>
    /// Fixed 20×20 icon at x = 6, centred vertically; the text box to its right is placed from this
    /// box's Right edge.
    /// </summary>
    protected PictureBox m_picThumbnail;
    protected TextBox m_txtContent;

    /// <summary>
    /// サムネイルを表示するプレクチャーボックスコントロールを取得する
    /// </summary>
    public PictureBox Thumbnail
    {
      get { return m_picThumbnail; }
    }

    /// <summary>
    /// 右側に入力テキストを表示するテキストボックスコントロールを取得する
    /// </summary>
    public TextBox Content
    {
      get { return m_txtContent; }
    }

    /// <summary>
    /// 行の1列目用アイコン付きラベルを初期化する
    /// </summary>
    public CGridCellIconTextBox()
      : base()
    {
      bool bInitialized = false;
      try
      {
        this.AutoSize = false;
        this.BorderStyle = BorderStyle.FixedSingle;
        this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        this.TextAlign = ContentAlignment.MiddleLeft;

        m_picThumbnail = new PictureBox();
        m_picThumbnail.AutoSize = false;
        // Zoom scales any assigned image to fit the 20×20 box while keeping its aspect ratio.
        m_picThumbnail.SizeMode = PictureBoxSizeMode.Zoom;
        m_picThumbnail.BorderStyle = BorderStyle.None;
        m_picThumbnail.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        m_picThumbnail.BackColor = Color.Transparent;
        m_picThumbnail.TabStop = false;
        m_picThumbnail.Size = new Size(20, 20);
        // Centring uses the client height at construction time, before the owner has sized the
        // cell; LayoutCtrl repeats this once the size is known.
        m_picThumbnail.Location = new Point(6, (this.ClientSize.Height - 20) / 2);
        m_picThumbnail.Margin = new Padding(0);

        // The CGridCellTextBox constructor sets a transparent back colour, but the next line
        // replaces it with white.
        m_txtContent = new CGridCellTextBox();
        m_txtContent.BackColor = Color.White;
        m_txtContent.BorderStyle = BorderStyle.None;
        m_txtContent.ReadOnly = true;
        m_txtContent.TabStop = false;
        m_txtContent.AutoSize = false;
        m_txtContent.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        m_txtContent.TextAlign = HorizontalAlignment.Left;
        // The width leaves 36 pixels: a 6-pixel left margin, the 20-pixel icon, a 4-pixel gap and
        // a 6-pixel right margin. The height is fixed at the 12-pixel font size.
        m_txtContent.Size = new Size(this.ClientSize.Width - 36, 12);
        m_txtContent.Location = new Point((m_picThumbnail.Right) + 4, (this.ClientSize.Height - 12) / 2);

        this.Controls.Add(m_picThumbnail);
        this.Controls.Add(m_txtContent);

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

    /// <summary>
    /// 実際のレイアウト情報を通知する
    /// </summary>
    public void LayoutCtrl()
    {
      // The icon must be placed first, because the text box's x is read from m_picThumbnail.Right.
      // For a 200×30 client area, the icon lands at (6, 5) and the text box is 164×12 at (30, 9),
      // ending 6 pixels short of the right edge.
      m_picThumbnail.Location = new Point(6, (this.ClientSize.Height - 20) / 2);
      m_txtContent.Size = new Size(this.ClientSize.Width - 36, 12);
      m_txtContent.Location = new Point((m_picThumbnail.Right) + 4, (this.ClientSize.Height - 12) / 2);
    }

    /// <summary>
    /// 背景色を変更する
    /// </summary>
    public override Color BackColor
    {
      get
      {
        return base.BackColor;
      }
      set
      {
        base.BackColor = value;
        // Guards against the setter running before the constructor has created the child controls.
        if (m_picThumbnail != null)
        {
          // Keeps the icon background and text box matching the cell, replacing the white set in
          // the constructor.
          m_picThumbnail.BackColor = value;
        }
        if (m_txtContent != null)
        {
          m_txtContent.BackColor = value;
        }
      }
    }
  }

  /// <summary>
  /// 行の1列目用チェックボックス付きラベル
  /// </summary>
  public class CGridCellCheckBox : Label
  {
    /// <summary>
    /// Flat check box added at the label's top-left; its position and checked state are left to the
    /// owner through CheckBox.
    /// </summary>
    private CheckBox m_cbxCtrl;

    /// <summary>
    /// チェックボックスコントロールを取得する
    /// </summary>
    public CheckBox CheckBox
    {
      get { return m_cbxCtrl; }
    }

    /// <summary>
    /// 行の1列目用チェックボックス付きラベルを初期化する
    /// </summary>
    public CGridCellCheckBox()
      : base()
    {
      bool bInitialized = false;
      try
      {
        this.AutoSize = false;
        this.BorderStyle = BorderStyle.FixedSingle;
        this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        this.TextAlign = ContentAlignment.MiddleLeft;

        m_cbxCtrl = new CheckBox();
        m_cbxCtrl.FlatStyle = FlatStyle.Flat;
        this.Controls.Add(m_cbxCtrl);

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
  }

  /// <summary>
  /// 行の1列目用開くボタン付きラベル
  /// </summary>
  public class CGridCellCommand1 : Label
  {
    protected CImageButton m_btnOpen;

    /// <summary>
    /// 開くボタンコントロールを取得する
    /// </summary>
    public CImageButton OpenButton
    {
      get { return m_btnOpen; }
    }

    /// <summary>
    /// 行の1列目用開くボタン付きラベルを初期化する
    /// </summary>
    public CGridCellCommand1()
      : base()
    {
      bool bInitialized = false;
      try
      {
        this.AutoSize = false;
        this.BorderStyle = BorderStyle.FixedSingle;
        this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        this.TextAlign = ContentAlignment.MiddleLeft;

        // Both button images are loaded by embedded-resource name. If a resource is missing,
        // CImageButton throws and the guard below disposes this label.
        m_btnOpen = new CImageButton("imgBtnOpSm.png", "imgBtnOpSmOv.png");
        this.Controls.Add(m_btnOpen);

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
  }

  /// <summary>
  /// 行の1列目用初期化ボタン付きラベル
  /// </summary>
  public class CGridCellCommand2 : Label
  {
    protected CImageButton m_btnReset;

    /// <summary>
    /// 初期化ボタンコントロールを取得する
    /// </summary>
    public CImageButton ResetButton
    {
      get { return m_btnReset; }
    }

    /// <summary>
    /// 行の1列目用初期化ボタン付きラベルを初期化する
    /// </summary>
    public CGridCellCommand2()
      : base()
    {
      bool bInitialized = false;
      try
      {
        this.AutoSize = false;
        this.BorderStyle = BorderStyle.FixedSingle;
        this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        this.TextAlign = ContentAlignment.MiddleLeft;

        // Same pattern as the open-button cell, using the reset button's normal and hover images.
        m_btnReset = new CImageButton("imgBtnRstSm.png", "imgBtnRstSmOv.png");
        this.Controls.Add(m_btnReset);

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
  }

  /// <summary>
  /// 行の1列目用Xボタン付きラベル
  /// </summary>
  public class CGridCellCommand3 : Label
  {
    protected CImageButton m_btnX;

    /// <summary>
    /// Xボタンコントロールを取得する
    /// </summary>
    public CImageButton XButton
    {
      get { return m_btnX; }
    }

    /// <summary>
    /// 行の1列目用Xボタン付きラベルを初期化する
    /// </summary>
    public CGridCellCommand3()
      : base()
    {
      bool bInitialized = false;
      try
      {
        this.AutoSize = false;
        this.BorderStyle = BorderStyle.FixedSingle;
        this.Font = new Font("MS UI Gothic", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
        this.TextAlign = ContentAlignment.MiddleLeft;

        // Same pattern again, with this button's own normal and hover images.
        m_btnX = new CImageButton("imgBtnCls.png", "imgBtnClsOv.png");
        this.Controls.Add(m_btnX);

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
  }
}
