/*
 * A ListView that turns on double buffering in its constructor and disposes itself if that setup
 * throws.
 */
using System.Windows.Forms;
using Bratadex;

namespace Bratadex.Ctrl
{
public class CDoubleBufferedListView
	: ListView
{


    // コンストラクタ
	public CDoubleBufferedListView()
	{
		bool b = false;
		try
		{
			DoubleBuffered = true;

			b = true;
		}
		finally
		{
			if ( !b )
			{
				Dispose( true );
			}
		}
	}

}

}
