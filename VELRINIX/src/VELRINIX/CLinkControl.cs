/*
 * Holds a marker picture box, a link label and a tool tip that are handed in together, and exposes
 * each through a read-only property. Nothing here creates, changes or disposes them.
 */
#region Using Directives

using System.Windows.Forms;

#endregion


namespace VELRINIX
{
/// <summary>
/// マーカー・リンクラベル・ツールチップの組を保持する。
/// </summary>
public class CLinkControl
{
    #region 内部変数

    private PictureBox m_picMarker;     //　マーカー
    private VELRINIXLinkLabel m_llLabel;     //　リンクラベル
    private ToolTip m_ttToolTip;        //　ツールチップ

    #endregion


    #region 外部公開メソッド

    //コンストラクタ
    public CLinkControl( PictureBox picMarker
                        , VELRINIXLinkLabel llLabel
                        , ToolTip ttToolTip )
    {
        // The references are stored as given, null included, and no setter exists, so the grouping
        // stays fixed for the object's life.
        this.m_picMarker = picMarker;
        this.m_llLabel = llLabel;
        this.m_ttToolTip = ttToolTip;
    }

    //プロパティ -------------------------------------------------------------

    //マーカーを返す。
    public PictureBox Marker
    {
        get
        {
            return this.m_picMarker;
        }
    }

    //リンクラベルを返す。
    public VELRINIXLinkLabel Label
    {
        get
        {
            return this.m_llLabel;
        }
    }

    //ツールチップを返す。
    public ToolTip ToolTip
    {
        get
        {
            return this.m_ttToolTip;
        }
    }

    #endregion
}
}
