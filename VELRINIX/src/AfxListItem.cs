/*
 * A clickable label that serves as one selectable row of a list. Clicking it flips its selection
 * flag, recolors it with the system highlight colors or its stored default colors, and raises
 * SelectedChanged. The Selected, DefaultBackColor and DefaultForeColor setters only store values.
 * The colors change on screen only after SetSelection or Layout runs. Data carries an arbitrary
 * payload for the owner.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public class AfxListItem : Label
{
    public event EventHandler SelectedChanged;
    private Object m_objData;
    /// <summary>
    /// Selection flag that drives the coloring; writing it through Selected does not repaint the
    /// row.
    /// </summary>
    private bool m_bSelected;
    /// <summary>
    /// Colors used while the row is not selected; an owning list may replace the back color, for
    /// striping, before calling Layout.
    /// </summary>
    private Color m_clrDefaultBack;
    private Color m_clrDefaultFore;

    public AfxListItem() : base()
    {
        m_bSelected = false;
        m_clrDefaultBack = System.Drawing.SystemColors.Window;
        m_clrDefaultFore = System.Drawing.SystemColors.WindowText;
        m_objData = null;

        // AutoSize is off so the size the owner assigns stays fixed.
        this.AutoSize = false;
        this.BorderStyle = BorderStyle.FixedSingle;
        this.Font = new Font("MS UI Gothic", 12, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel, 128);
        this.TextAlign = ContentAlignment.MiddleLeft;
        this.Click += new System.EventHandler(this.OnClick);
    }
    /// <summary>
    /// 選択状態を設定する
    /// </summary>
    /// <param name="bSelected"></param>
    public void SetSelection(bool bSelected)
    {
        this.m_bSelected = bSelected;

        if(m_bSelected)
        {
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.BackColor = System.Drawing.SystemColors.Highlight;
        }
        else
        {
            this.ForeColor = m_clrDefaultFore;
            this.BackColor = m_clrDefaultBack;
        }
    }
    /// <summary>
    /// レイアウトを再計算する
    /// </summary>
    public void Layout()
    {
        // Reapplies the coloring from the current flag, so values stored through the property
        // setters become visible.
        SetSelection(this.m_bSelected);
    }

    /// <summary>
    /// Moves focus to the parent first, so the item needs a parent control, then toggles, recolors
    /// and notifies listeners.
    /// </summary>
    public void OnClick(Object sender, EventArgs e)
    {
        //フォーカス切替
        this.Parent.Select();

        // Flips the flag: a true flag becomes false and a false flag becomes true.
        m_bSelected = m_bSelected? false : true;

        SetSelection(m_bSelected);

        if (SelectedChanged != null)
        {
            SelectedChanged(this, new System.EventArgs());
        }
    }

    public Object Data
    {
        get
        {
            return this.m_objData;
        }
        set
        {
            this.m_objData = value;
        }
    }

    public bool Selected
    {
        get
        {
            return m_bSelected;
        }
        set
        {
            this.m_bSelected = value;
        }

    }
    public Color DefaultBackColor
    {
        get
        {
            return this.m_clrDefaultBack;
        }
        set
        {
            this.m_clrDefaultBack = value;
        }

    }
    public Color DefaultForeColor
    {
        get
        {
            return this.m_clrDefaultFore;
        }
        set
        {
            this.m_clrDefaultFore = value;
        }

    }

}
