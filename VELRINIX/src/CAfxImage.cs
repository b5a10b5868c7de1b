/*
 * Holds one image together with where and how large it is to be drawn, and draws it either through
 * a Graphics object or onto a device context handle. One of the Create overloads loads the pixels
 * and records the source size. CalcDstSize or CalcDstRect then scales the height to a requested
 * value and derives two border rectangles around the result. The Draw and IsVisible methods only
 * read those rectangles, so they need a prior Calc call; until then the destination is empty and
 * both Draw overloads return 0. Methods report success as 1 and failure as 0.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

public class CAfxImage : IDisposable
{
	/// <summary>
	/// Matches the two 1-pixel rings built by the Calc methods, which reach 2 pixels beyond the
	/// destination on every side.
	/// </summary>
	private const int c_iBorderThick = 2;
	private const uint SRCCOPY = 0x00CC0020;

	private string m_strFilePath;
	private Size m_sizeSrc;
	/// <summary>
	/// Its location is set only by CalcDstRect; CalcDstSize keeps whatever location is already
	/// there, which is 0,0 after Destroy.
	/// </summary>
	private Rectangle m_rctDst;
	private Rectangle m_rctInnerBorder;
	private Rectangle m_rctOuterBorder;
	private Image m_imgSrc;
	/// <summary>
	/// Used as a flag, where non-zero means selected; Destroy leaves it unchanged.
	/// </summary>
	private int m_bSelected;

	public CAfxImage()
	{
		this.Destroy();
	}

	private void appa()
	{
		this.Destroy();
	}

	public System.Drawing.Image GetImage()
	{
		Image iReturn = this.m_imgSrc;
		return iReturn;
	}

	public string GetFilePath()
	{
		string sReturn = this.m_strFilePath;
		return sReturn;
	}

	public Size GetSrcSize()
	{
		Size cReturn = this.m_sizeSrc;
		return cReturn;
	}

	public Rectangle GetDstRect()
	{
		Rectangle cReturn = this.m_rctDst;
		return cReturn;
	}

	public Rectangle GetDstInnerBorderRect()
	{
		Rectangle cReturn = this.m_rctInnerBorder;
		return cReturn;
	}

	public Rectangle GetDstOuterBorderRect()
	{
		Rectangle cReturn = this.m_rctOuterBorder;
		return cReturn;
	}

	public int IsSelected()
	{
		int iReturn = this.m_bSelected;
		return iReturn;
	}

	/// <summary>
	/// Keeps the caller's Image reference as it is and takes its size; a null image returns 0 and
	/// leaves the previous state in place.
	/// </summary>
	public int Create(System.Drawing.Image imgData)
	{
		int iReturn;
		Size cTmpSize;

		if (null == imgData)
		{
			iReturn = 0;
		}
		else
		{
			this.m_imgSrc = imgData;
			cTmpSize = this.m_imgSrc.Size;
			this.m_sizeSrc = cTmpSize;

			iReturn = 1;
		}
		return iReturn;
	}

	public unsafe int Create(byte* pData, int nDataSize)
	{
		byte[] pbTmp = null;
		System.Drawing.ImageConverter cConv = null;
		Size cTmpSize;
		int iReturn;

		// The buffer is two bytes longer than the copied data, so its last two bytes stay zero.
		pbTmp = new byte[nDataSize + 2];
		Marshal.Copy((System.IntPtr)pData, pbTmp, 0, nDataSize);

		cConv = new System.Drawing.ImageConverter();

		// ImageConverter decodes the bytes as an image; no file path is recorded for this source.
		this.m_imgSrc = ((System.Drawing.Image)(cConv.ConvertFrom(pbTmp)));
		cTmpSize = this.m_imgSrc.Size;
		this.m_sizeSrc = cTmpSize;

		iReturn = 1;

		return iReturn;
	}

	public int Create(string strFilePath)
	{
		int iReturn;
		Size cTmpSize;

		// A missing file returns 0 before any field changes, so an earlier image and path survive.
		if (false == System.IO.File.Exists(strFilePath))
		{
			iReturn = 0;
		}
		else
		{
			this.m_strFilePath = strFilePath;

			this.m_imgSrc = System.Drawing.Image.FromFile(this.m_strFilePath);
			cTmpSize = this.m_imgSrc.Size;
			this.m_sizeSrc = cTmpSize;

			iReturn = 1;
		}
		return iReturn;
	}

	/// <summary>
	/// Resets the path, sizes, rectangles and image reference to their empty state, which the Draw
	/// methods treat as nothing to draw.
	/// </summary>
	public void Destroy()
	{
		this.m_strFilePath = null;
		this.m_sizeSrc = new Size(0, 0);
		this.m_rctDst = new Rectangle(0, 0, 0, 0);
		this.m_rctInnerBorder = new Rectangle(0, 0, 0, 0);
		this.m_rctOuterBorder = new Rectangle(0, 0, 0, 0);
		this.m_imgSrc = null;
		return;
	}

	//画像サイズを縦を基準に算出
	public int CalcDstSize(int cyImage, int bAspectRatioKeeping)
	{
		int iReturn;
		double dRatio;

		if (cyImage <= 0)
		{
			iReturn = 0;
		}
		else
		{
			if (0 != bAspectRatioKeeping)
			{
				// For example, a 400x300 source at cyImage 150 gives a ratio of 0.5 and a width of
				// 200; the cast truncates, so a width of 401 would also give 200.
				dRatio = ((double)cyImage) / ((double)this.m_sizeSrc.Height);
				this.m_rctDst.Width = (int)(this.m_sizeSrc.Width * dRatio);
			}
			else
			{
				this.m_rctDst.Width = cyImage;
			}
			this.m_rctDst.Height = cyImage;

			// Each ring grows the previous rectangle by 1 on every side: from a destination at
			// 10,10 sized 200x150, the inner border is 9,9 sized 202x152 and the outer border is
			// 8,8 sized 204x154.
			this.m_rctInnerBorder = this.m_rctDst;
			this.m_rctInnerBorder.X -= 1;
			this.m_rctInnerBorder.Y -= 1;
			this.m_rctInnerBorder.Width += 2;
			this.m_rctInnerBorder.Height += 2;
			this.m_rctOuterBorder = this.m_rctInnerBorder;
			this.m_rctOuterBorder.X -= 1;
			this.m_rctOuterBorder.Y -= 1;
			this.m_rctOuterBorder.Width += 2;
			this.m_rctOuterBorder.Height += 2;

			iReturn = 1;
		}
		return iReturn;
	}

	//画像サイズを縦を基準に算出
	public int CalcDstRect(Point ptImage, int cyImage, int bAspectRatioKeeping)
	{
		int iReturn;
		double dRatio;

		if (cyImage <= 0)
		{
			iReturn = 0;
		}
		else
		{
			if (0 != bAspectRatioKeeping)
			{
				dRatio = ((double)cyImage) / ((double)this.m_sizeSrc.Height);
				this.m_rctDst.Width = (int)(this.m_sizeSrc.Width * dRatio);
			}
			else
			{
				this.m_rctDst.Width = cyImage;
			}
			this.m_rctDst.Height = cyImage;

			// The location is set after the size, and before the borders are copied from it, so
			// both rings follow the new position.
			this.m_rctDst.Location = ptImage;

			this.m_rctInnerBorder = this.m_rctDst;
			this.m_rctInnerBorder.X -= 1;
			this.m_rctInnerBorder.Y -= 1;
			this.m_rctInnerBorder.Width += 2;
			this.m_rctInnerBorder.Height += 2;
			this.m_rctOuterBorder = this.m_rctInnerBorder;
			this.m_rctOuterBorder.X -= 1;
			this.m_rctOuterBorder.Y -= 1;
			this.m_rctOuterBorder.Width += 2;
			this.m_rctOuterBorder.Height += 2;

			iReturn = 1;
		}
		return iReturn;
	}

	public Point GetDstTopLeft()
	{
		Point ptReturn;
		Point ptTopLeft;

		ptTopLeft = new Point(this.m_rctDst.Left, this.m_rctDst.Top);
		ptReturn = ptTopLeft;
		return ptReturn;
	}

	public Point GetDstTopRight()
	{
		Point ptReturn;
		Point ptTopRight;

		ptTopRight = new Point(this.m_rctDst.Right, this.m_rctDst.Top);
		ptReturn = ptTopRight;
		return ptReturn;
	}

	public Point GetDstBottomLeft()
	{
		Point ptReturn;
		Point ptBottomLeft;

		ptBottomLeft = new Point(this.m_rctDst.Left, this.m_rctDst.Bottom);
		ptReturn = ptBottomLeft;
		return ptReturn;
	}

	public Point GetDstBottomRight()
	{
		Point ptReturn;
		Point ptBottomRight;

		ptBottomRight = new Point(this.m_rctDst.Right, this.m_rctDst.Bottom);
		ptReturn = ptBottomRight;
		return ptReturn;
	}

	//画像の少なくとも1部が表示可能な座標にあるかチェック
	public int IsVisible(Rectangle rctMemDC)
	{
		int iReturn;
		Point ptTopLeft;
		Point ptTopRight;
		Point ptBottomLeft;
		Point ptBottomRight;

		ptTopLeft = this.GetDstTopLeft();
		ptTopRight = this.GetDstTopRight();
		ptBottomLeft = this.GetDstBottomLeft();
		ptBottomRight = this.GetDstBottomRight();

		// Returns 0 only when none of the four corners is inside. Right and Bottom are one past
		// the last pixel, and Contains treats those edges as outside.
		if (true != rctMemDC.Contains(ptTopLeft) && true != rctMemDC.Contains(ptTopRight) && true != rctMemDC.Contains(ptBottomLeft) && true != rctMemDC.Contains(ptBottomRight))
		{
			iReturn = 0;
		}
		else
		{
			iReturn = 1;
		}
		return iReturn;
	}

	//画像の全体が表示可能な座標にあるかチェック
	public int IsVisibleFully(Rectangle rctMemDC)
	{
		int iReturn;
		Point ptTopLeft;
		Point ptTopRight;
		Point ptBottomLeft;
		Point ptBottomRight;

		ptTopLeft = this.GetDstTopLeft();
		ptTopRight = this.GetDstTopRight();
		ptBottomLeft = this.GetDstBottomLeft();
		ptBottomRight = this.GetDstBottomRight();

		// All four corners must be inside, so the destination's Right and Bottom must stay
		// strictly below the target's Right and Bottom.
		if (true != rctMemDC.Contains(ptTopLeft))
		{
			iReturn = 0;
		}
		else if (true != rctMemDC.Contains(ptTopRight))
		{
			iReturn = 0;
		}
		else if (true != rctMemDC.Contains(ptBottomLeft))
		{
			iReturn = 0;
		}
		else if (true != rctMemDC.Contains(ptBottomRight))
		{
			iReturn = 0;
		}
		else
		{
			iReturn = 1;
		}
		return iReturn;
	}

	public int Draw(ref System.Drawing.Graphics grpDst)
	{
		int iReturn;
		SolidBrush cBrush;
		System.Drawing.Pen pnOutline;
		Pen pnBlue = null;
		Pen pnYellow = null;
		cBrush = null;

		if (null == grpDst)
		{
			iReturn = 0;
		}
		else if (0 == this.m_rctDst.Width)
		{
			iReturn = 0;
		}
		else if (0 == this.m_rctDst.Height)
		{
			iReturn = 0;
		}
		else
		{
			grpDst.DrawImage(this.m_imgSrc, m_rctDst.X, m_rctDst.Y, m_rctDst.Width, m_rctDst.Height);

			// A selected image gets a blue ring with a yellow ring around it; an unselected one is
			// dimmed by black at alpha 128 laid over it.
			if (0 != this.m_bSelected)
			{
				pnBlue = Pens.Blue;
				pnOutline = pnBlue;
				grpDst.DrawRectangle(pnOutline, this.m_rctInnerBorder);

				pnYellow = Pens.Yellow;
				pnOutline = pnYellow;
				grpDst.DrawRectangle(pnOutline, this.m_rctOuterBorder);
			}
			else
			{
				Color t1 = Color.Black;
				cBrush = new SolidBrush(Color.FromArgb(128, t1));
				grpDst.FillRectangle(cBrush, this.m_rctDst);
			}
			iReturn = 1;
		}
		return iReturn;
	}

	public unsafe int Draw(HDC__* hDstDC)
	{
		int iReturn;
		HDC__* hSrcDC;
		HDC__* hDeskDc;
		HBITMAP__* hBmpOld;
		Bitmap bmpTmp = null;

		if (null == hDstDC)
		{
			iReturn = 0;
		}
		else if (0 == this.m_rctDst.Width)
		{
			iReturn = 0;
		}
		else if (0 == this.m_rctDst.Height)
		{
			iReturn = 0;
		}
		else
		{
			// Every handle acquired from here on is released in reverse order on each exit path:
			// first the device context, then the memory context, then the bitmap.
			hDeskDc = Module1.GetDC(0);
			if (null == hDeskDc)
			{
				iReturn = 0;
			}
			else
			{
				hSrcDC = Module1.CreateCompatibleDC(hDeskDc);
				if (null == hSrcDC)
				{
					Module1.ReleaseDC(0, hDeskDc);
					iReturn = 0;
				}
				else
				{
					// 画像を読み込む前にメモリDCが背景色で塗りつぶされている場合、
					// 透明色を含む画像 (アイコンなど) をメモリDCに読み込んではならない.
					// そのメモリDCから表示先にBitBlt,StretchBlt,AlphaBlendしても
					// 間違った色で表示されてしまう.
					// これらのAPIは、透明色を表示色に置き換えるから。
					bmpTmp = new Bitmap(this.m_imgSrc);
					if (null == bmpTmp)
					{
						Module1.DeleteDC(hSrcDC);
						Module1.ReleaseDC(0, hDeskDc);
						iReturn = 0;
					}
					else
					{
						// The bitmap copy is turned into a handle and selected into the memory
						// context, and the old selection is kept so it can be put back.
						IntPtr hBitmapTmp = bmpTmp.GetHbitmap();
						hBmpOld = (HBITMAP__*)Module1.SelectObject(hSrcDC, hBitmapTmp.ToInt32());
						Size sizeTmp = this.m_rctDst.Size;
						Point pointTmp = this.m_rctDst.Location;
						Rectangle rctDst = new Rectangle(pointTmp, sizeTmp);

						// The whole source, at its original size, is stretched into the
						// destination rectangle; SRCCOPY copies pixels without mixing them with
						// the target.
						if (0 == Module1.StretchBlt(hDstDC, rctDst.X, rctDst.Y, rctDst.Width, rctDst.Height, hSrcDC, 0, 0, this.m_sizeSrc.Width, this.m_sizeSrc.Height, SRCCOPY))
						{
							Module1.SelectObject(hSrcDC, hBmpOld);
							Module1.DeleteDC(hSrcDC);
							Module1.ReleaseDC(0, hDeskDc);
							Module1.DeleteObject(hBitmapTmp);
							bmpTmp.Dispose();
							iReturn = 0;
						}
						else
						{
							// Both outcomes run the same cleanup and differ only in the returned
							// value.
							Module1.SelectObject(hSrcDC, hBmpOld); // no error checking!
							Module1.DeleteDC(hSrcDC);
							Module1.ReleaseDC(0, hDeskDc);
							Module1.DeleteObject(hBitmapTmp);
							bmpTmp.Dispose();

							iReturn = 1;
						}
					}
				}
			}
		}
		return iReturn;
	}

	/// <summary>
	/// Takes effect on the next call to Draw with a Graphics object; the device-context Draw does
	/// not read it.
	/// </summary>
	public void SetSelected(int bSelected)
	{
		this.m_bSelected = bSelected;
		return;
	}

	public static int GetDstBorderThick()
	{
		int iReturn = c_iBorderThick;
		return iReturn;
	}

	#region IDisposable **************************************************
	/// <summary>オブジェクトが保持しているリソースを解放する</summary>
	/// <param name="disposing">マネージリソースとアンマネージリソースの両方を解放する場合はtrue、アンマネージリソースの場合はfalse
	/// </param>
	protected virtual void Dispose(bool disposing)
	{
		// Only the disposing path clears state, through appa and then Destroy; a call with false
		// does nothing.
		if (disposing)
		{
			// マネージリソースの解放処理
			this.appa();
		}
		return;
	}

	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	}
	#endregion
}
