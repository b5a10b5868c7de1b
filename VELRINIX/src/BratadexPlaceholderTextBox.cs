using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// TextBox that draws grey hint text while its Text is empty.
/// </summary>
public class BratadexPlaceholderTextBox : System.Windows.Forms.TextBox
{
    /// <summary>
    /// ウォーターマークメッセージ
    /// </summary>
    private string m_strWatermarkText;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public BratadexPlaceholderTextBox()
	{
	}

	/// <summary>
	/// メッセージプロシージャ
	/// </summary>
	/// <param name="msg">メッセージ</param>
	protected override void WndProc(ref Message msg)
	{
		// The hint is drawn after the base paint, on top of the empty box, and only for WM_PAINT.
		Graphics graphics = null;
		Color color;
		Rectangle rectangle;
		//要求処理
		const int WM_PAINT = 15;
		//呼出基底クラス
		base.WndProc(ref msg);
		//要求処理確認
		if (msg.Msg != WM_PAINT) return;
		//ウォーターマークが設定されていなければ抜ける
		if (string.IsNullOrEmpty(m_strWatermarkText) == true) return;
		//テキストが入力されていなければ
		if (string.IsNullOrEmpty(this.Text) == true)
		{
			//WMPAINTにて自分でテキストを書き込む
			graphics = Graphics.FromHwnd(this.Handle);
			//テキストボックスの描画領域
			rectangle = this.ClientRectangle;
			//テキストボックスの描画領域より 1 ピクセル移動する
			rectangle.Offset(1, 1);
			//色をセット
			color = SystemColors.ControlDark;
			//テキスト描画
			TextRenderer.DrawText(graphics, m_strWatermarkText, this.Font, rectangle, color, System.Windows.Forms.TextFormatFlags.Default);
			graphics.Dispose();
		}
	}

	/// <summary>
	/// ウォーターマークメッセージ
	/// </summary>
	public string WatermarkText
	{
		// Setting the text does not invalidate the control; the hint appears on the next repaint.
		set{
			//メッセージ格納
			this.m_strWatermarkText = value;
		}
		get
		{
			//メッセージ格納値を返す
			return (m_strWatermarkText);
		}
	}
}
