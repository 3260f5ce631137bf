using System;
using System.Drawing;
using System.Windows.Forms;

namespace SSViewer
{
	/// <summary>
	/// Shows CRAM's 64 colors as 4 rows of 16, PAL0 to PAL3. Each color is a 16-bit word stored
	/// high byte first, with 3-bit red, green and blue levels at bits 1-3, 5-7 and 9-11.
	/// </summary>
	public class PaletteDrawer : Control
	{
		// The same level table the GIMP and RAP exports use.
		private static readonly int[] colm = { 0, 52, 87, 116, 144, 172, 206, 255 };
		private const int iLabelWidth = 40;
		private const int iFixedCellWidth = 32;

		private byte[] bData;
		private bool bFixedWidth;

		public PaletteDrawer()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public void AssignPaletteData(byte[] data)
		{
			bData = data;
			Invalidate();
		}

		/// <summary>
		/// True keeps every swatch iFixedCellWidth wide, false shares the control's width among
		/// the 16 columns.
		/// </summary>
		public void FixedWidth(bool bFixed)
		{
			bFixedWidth = bFixed;
			Invalidate();
		}

		private int CellWidth()
		{
			return bFixedWidth ? iFixedCellWidth : Math.Max(1, (ClientSize.Width - iLabelWidth) / 16);
		}

		private int CellHeight()
		{
			return Math.Max(1, ClientSize.Height / 4);
		}

		/// <summary>
		/// The color number 0-63 under the point, or -1 when it is on no swatch.
		/// </summary>
		public int PointToNumber(Point pt)
		{
			int x = pt.X - iLabelWidth;
			if (x < 0 || pt.Y < 0) return -1;
			int iColumn = x / CellWidth();
			int iRow = pt.Y / CellHeight();
			if (iColumn >= 16 || iRow >= 4) return -1;
			return iRow * 16 + iColumn;
		}

		public int GetColorData(int n)
		{
			if (bData == null) return 0;
			return (bData[n << 1] << 8) | bData[(n << 1) + 1];
		}

		public Color GetColor(int n)
		{
			int w = GetColorData(n);
			return Color.FromArgb(colm[(w >> 1) & 7], colm[(w >> 5) & 7], colm[(w >> 9) & 7]);
		}

		// The index of the level in colm nearest to v.
		private static int NearestLevel(int v)
		{
			int iBest = 0;
			for (int i = 1; i < colm.Length; i++)
				if (Math.Abs(colm[i] - v) < Math.Abs(colm[iBest] - v)) iBest = i;
			return iBest;
		}

		public int MakeColor(Color c)
		{
			return (NearestLevel(c.R) << 1) | (NearestLevel(c.G) << 5) | (NearestLevel(c.B) << 9);
		}

		/// <summary>
		/// The word's two bytes in CRAM order, high byte first.
		/// </summary>
		public byte[] MakeColorBytes(int iColor)
		{
			return new byte[] { (byte)(iColor >> 8), (byte)iColor };
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (bData == null) return;
			int w = CellWidth(), h = CellHeight();
			using (SolidBrush textBrush = new SolidBrush(ForeColor))
			{
				for (int iRow = 0; iRow < 4; iRow++)
				{
					e.Graphics.DrawString("PAL" + iRow, Font, textBrush, 2, iRow * h + (h - Font.Height) / 2);
					for (int i = 0; i < 16; i++)
					{
						using (SolidBrush b = new SolidBrush(GetColor(iRow * 16 + i)))
							e.Graphics.FillRectangle(b, iLabelWidth + i * w + 1, iRow * h + 1, w - 2, h - 2);
					}
				}
			}
		}
	}
}
