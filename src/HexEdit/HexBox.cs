using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace HexEdit
{
	/// <summary>
	/// Shows a DynamicByteProvider as lines of hex bytes, with optional line offsets, column
	/// header and character view, and overwrites the caret's nibble as hex digits are typed.
	/// Every character sits in a fixed cell measured from the font, so proportional fonts line up.
	/// Only the visible lines are painted.
	/// </summary>
	public class HexBox : Control
	{
		private const int iMargin = 4;
		private static readonly StringFormat sfCell = new StringFormat(StringFormat.GenericTypographic)
			{ Alignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip };
		private static readonly string[] sHexDigits = new string[16];
		private static readonly string[] sChars = new string[256];

		private readonly VScrollBar _vScrollBar = new VScrollBar();
		private DynamicByteProvider _byteProvider;
		private BorderStyle _borderStyle = BorderStyle.None;
		private int _iBytesPerLine = 16;
		private int _iGroupSize = 4;
		private bool _bUseFixedBytesPerLine;
		private bool _bLineInfoVisible;
		private bool _bColumnInfoVisible;
		private bool _bStringViewVisible;
		private bool _bGroupSeparatorVisible;
		private bool _bVScrollBarVisible;

		// Cell widths of a hex digit and of a string view character, and the line height. A zero
		// line height means the font has not been measured yet.
		private int _iHexCell, _iCharCell, _iLineHeight;
		// Set by UpdateLayout.
		private Rectangle _rcView;
		private int _iLineBytes = 1, _iVisibleLines = 1, _iOffsetDigits, _iHexX, _iStringX, _iDataY;

		private int _iTopLine;
		// The caret is a byte and a nibble (0 is the high one). A selection runs from the anchor
		// to the caret, both included.
		private int _iCaret, _iNibble, _iAnchor;
		private int _iSelStart, _iSelLength;
		private bool _bMouseSelecting;

		static HexBox()
		{
			for (int i = 0; i < 16; i++)
				sHexDigits[i] = "0123456789ABCDEF"[i].ToString();
			for (int i = 0; i < 256; i++)
				sChars[i] = (i >= 0x20 && i < 0x7F) ? ((char)i).ToString() : ".";
		}

		public HexBox()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			EvenForeColor = OddForeColor = SystemColors.WindowText;
			SelectionBackColor = SystemColors.Highlight;
			SelectionForeColor = SystemColors.HighlightText;
			ShadowSelectionColor = SystemColors.ControlDark;
			_vScrollBar.Visible = false;
			_vScrollBar.TabStop = false;
			_vScrollBar.Scroll += delegate { _iTopLine = _vScrollBar.Value; Invalidate(); };
			Controls.Add(_vScrollBar);
		}

		#region Properties
		/// <summary>
		/// The bytes shown; null shows nothing. The box repaints when the provider raises Changed.
		/// </summary>
		public DynamicByteProvider ByteProvider
		{
			get { return _byteProvider; }
			set
			{
				if (_byteProvider != null)
					_byteProvider.Changed -= ByteProvider_Changed;
				_byteProvider = value;
				if (_byteProvider != null)
					_byteProvider.Changed += ByteProvider_Changed;
				_iTopLine = _iCaret = _iNibble = _iAnchor = _iSelStart = _iSelLength = 0;
				Invalidate();
			}
		}

		public BorderStyle BorderStyle
		{
			get { return _borderStyle; }
			set { _borderStyle = value; Invalidate(); }
		}

		/// <summary>
		/// The bytes on a line while UseFixedBytesPerLine is true.
		/// </summary>
		public int BytesPerLine
		{
			get { return _iBytesPerLine; }
			set { _iBytesPerLine = value; Invalidate(); }
		}

		/// <summary>
		/// True shows BytesPerLine bytes on each line, false as many as the width allows.
		/// </summary>
		public bool UseFixedBytesPerLine
		{
			get { return _bUseFixedBytesPerLine; }
			set { _bUseFixedBytesPerLine = value; Invalidate(); }
		}

		public bool LineInfoVisible
		{
			get { return _bLineInfoVisible; }
			set { _bLineInfoVisible = value; Invalidate(); }
		}

		public bool ColumnInfoVisible
		{
			get { return _bColumnInfoVisible; }
			set { _bColumnInfoVisible = value; Invalidate(); }
		}

		public bool StringViewVisible
		{
			get { return _bStringViewVisible; }
			set { _bStringViewVisible = value; Invalidate(); }
		}

		public bool GroupSeparatorVisible
		{
			get { return _bGroupSeparatorVisible; }
			set { _bGroupSeparatorVisible = value; Invalidate(); }
		}

		/// <summary>
		/// The bytes between two group separators.
		/// </summary>
		public int GroupSize
		{
			get { return _iGroupSize; }
			set { _iGroupSize = value; Invalidate(); }
		}

		public bool VScrollBarVisible
		{
			get { return _bVScrollBarVisible; }
			set { _bVScrollBarVisible = value; Invalidate(); }
		}

		/// <summary>
		/// True ignores typed digits.
		/// </summary>
		public bool ReadOnly { get; set; }

		public Color EvenForeColor { get; set; }
		public Color OddForeColor { get; set; }
		public Color SelectionBackColor { get; set; }
		public Color SelectionForeColor { get; set; }
		/// <summary>
		/// The selection's back color while the box has no focus.
		/// </summary>
		public Color ShadowSelectionColor { get; set; }
		#endregion

		#region Selection and clipboard
		public bool CanCopy()
		{
			return _iSelLength > 0;
		}

		public bool CanSelectAll()
		{
			return ByteCount > 0;
		}

		public void SelectAll()
		{
			_iAnchor = _iSelStart = 0;
			_iSelLength = ByteCount;
			Invalidate();
		}

		/// <summary>
		/// Puts the selected bytes on the clipboard as hex pairs separated by spaces, "0A FF 10".
		/// Without a selection the clipboard is left alone.
		/// </summary>
		public void CopyHex()
		{
			if (!CanCopy())
				return;
			StringBuilder sb = new StringBuilder(_iSelLength * 3);
			for (int i = 0; i < _iSelLength; i++)
			{
				if (i > 0)
					sb.Append(' ');
				sb.Append(_byteProvider.Bytes[_iSelStart + i].ToString("X2"));
			}
			Clipboard.SetText(sb.ToString());
		}
		#endregion

		private int ByteCount
		{
			get { return _byteProvider == null ? 0 : _byteProvider.Bytes.Count; }
		}

		private void ByteProvider_Changed(object sender, EventArgs e)
		{
			Invalidate();
		}

		private void MeasureCells()
		{
			float fHex = 0, fChar = 0;
			using (Bitmap bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				for (char c = '!'; c < '\x7F'; c++)
				{
					float w = g.MeasureString(c.ToString(), Font, PointF.Empty, sfCell).Width;
					fChar = Math.Max(fChar, w);
					if ("0123456789ABCDEF".IndexOf(c) >= 0)
						fHex = Math.Max(fHex, w);
				}
			}
			_iHexCell = (int)Math.Ceiling(fHex) + 1;
			_iCharCell = (int)Math.Ceiling(fChar) + 1;
			_iLineHeight = Font.Height;
		}

		/// <summary>
		/// Works out where everything goes from the size, the options and the provider's current
		/// length, which ForceDataAssign may have changed without an event, and places the scroll
		/// bar. Runs before every paint and keyboard move.
		/// </summary>
		private void UpdateLayout()
		{
			if (_iLineHeight == 0)
				MeasureCells();
			int iBorder = _borderStyle == BorderStyle.None ? 0 : 1;
			Rectangle rc = Rectangle.Inflate(ClientRectangle, -iBorder, -iBorder);
			_vScrollBar.Visible = _bVScrollBarVisible;
			if (_bVScrollBarVisible)
			{
				_vScrollBar.SetBounds(rc.Right - _vScrollBar.Width, rc.Top, _vScrollBar.Width, rc.Height);
				rc.Width -= _vScrollBar.Width;
			}
			_rcView = rc;

			int iCount = ByteCount;
			_iOffsetDigits = Math.Max(4, (iCount - 1).ToString("X").Length);
			_iHexX = rc.Left + iMargin + (_bLineInfoVisible ? (_iOffsetDigits + 1) * _iHexCell : 0);
			_iDataY = rc.Top + iMargin + (_bColumnInfoVisible ? _iLineHeight + iMargin : 0);
			if (_bUseFixedBytesPerLine)
				_iLineBytes = Math.Max(1, _iBytesPerLine);
			else
			{
				// A byte takes two digits and a gap, plus its character when the string view
				// shows; the string view starts one more cell after the last gap.
				int iWidth = rc.Right - iMargin - _iHexX - (_bStringViewVisible ? _iHexCell : 0);
				_iLineBytes = Math.Max(1, iWidth / (3 * _iHexCell + (_bStringViewVisible ? _iCharCell : 0)));
			}
			_iStringX = _iHexX + (3 * _iLineBytes + 1) * _iHexCell;
			_iVisibleLines = Math.Max(1, (rc.Bottom - _iDataY) / _iLineHeight);

			int iLines = (iCount + _iLineBytes - 1) / _iLineBytes;
			_iTopLine = Math.Max(0, Math.Min(_iTopLine, iLines - _iVisibleLines));
			_vScrollBar.Maximum = Math.Max(0, iLines - 1);
			_vScrollBar.LargeChange = _iVisibleLines;
			_vScrollBar.Value = _iTopLine;
			_vScrollBar.Enabled = iLines > _iVisibleLines;

			if (_iCaret >= iCount || _iAnchor >= iCount || _iSelStart + _iSelLength > iCount)
				_iCaret = _iNibble = _iAnchor = _iSelStart = _iSelLength = 0;
		}

		#region Painting
		protected override void OnFontChanged(EventArgs e)
		{
			_iLineHeight = 0;
			base.OnFontChanged(e);
			Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		private void DrawCell(Graphics g, string s, Brush br, int x, int y, int iWidth)
		{
			g.DrawString(s, Font, br, new RectangleF(x, y, iWidth, _iLineHeight), sfCell);
		}

		private void DrawHexText(Graphics g, string s, Brush br, int x, int y)
		{
			for (int i = 0; i < s.Length; i++)
				DrawCell(g, s[i].ToString(), br, x + i * _iHexCell, y, _iHexCell);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			UpdateLayout();
			Graphics g = e.Graphics;
			if (_borderStyle != BorderStyle.None)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
			g.SetClip(_rcView);

			bool bFocused = Focused;
			int iCount = ByteCount;
			using (SolidBrush brFore = new SolidBrush(ForeColor))
			using (SolidBrush brEven = new SolidBrush(EvenForeColor))
			using (SolidBrush brOdd = new SolidBrush(OddForeColor))
			using (SolidBrush brSelFore = new SolidBrush(SelectionForeColor))
			using (SolidBrush brSelBack = new SolidBrush(bFocused ? SelectionBackColor : ShadowSelectionColor))
			using (SolidBrush brBack = new SolidBrush(BackColor))
			using (Pen penSeparator = new Pen(SystemColors.ControlDark))
			{
				if (_bColumnInfoVisible)
					for (int i = 0; i < _iLineBytes; i++)
						DrawHexText(g, (i & 0xFF).ToString("X2"), brFore, _iHexX + 3 * i * _iHexCell, _rcView.Top + iMargin);

				// One more line than fits whole, for the partly visible one at the bottom.
				for (int iLine = _iTopLine; iLine <= _iTopLine + _iVisibleLines; iLine++)
				{
					int iFirst = iLine * _iLineBytes;
					if (iFirst >= iCount)
						break;
					int y = _iDataY + (iLine - _iTopLine) * _iLineHeight;
					if (_bLineInfoVisible)
						DrawHexText(g, iFirst.ToString("X" + _iOffsetDigits), brFore, _rcView.Left + iMargin, y);

					for (int i = 0; i < _iLineBytes && iFirst + i < iCount; i++)
					{
						int iPos = iFirst + i;
						byte b = _byteProvider.Bytes[iPos];
						int x = _iHexX + 3 * i * _iHexCell;
						Brush br = (iPos & 1) == 0 ? brEven : brOdd;
						if (iPos >= _iSelStart && iPos < _iSelStart + _iSelLength)
						{
							// The gap after a byte is filled too when the next selected byte is on
							// this line, so a selection reads as one block.
							bool bNext = i + 1 < _iLineBytes && iPos + 1 < _iSelStart + _iSelLength;
							g.FillRectangle(brSelBack, x, y, (bNext ? 3 : 2) * _iHexCell, _iLineHeight);
							if (_bStringViewVisible)
								g.FillRectangle(brSelBack, _iStringX + i * _iCharCell, y, _iCharCell, _iLineHeight);
							if (bFocused)
								br = brSelFore;
						}
						if (_bGroupSeparatorVisible && i > 0 && _iGroupSize > 0 && i % _iGroupSize == 0)
							g.DrawLine(penSeparator, x - _iHexCell / 2, y, x - _iHexCell / 2, y + _iLineHeight);
						DrawCell(g, sHexDigits[b >> 4], br, x, y, _iHexCell);
						DrawCell(g, sHexDigits[b & 0xF], br, x + _iHexCell, y, _iHexCell);
						if (_bStringViewVisible)
							DrawCell(g, sChars[b], br, _iStringX + i * _iCharCell, y, _iCharCell);
					}
				}

				// The caret is the nibble's cell drawn inverted, shown only while focused.
				int iCaretLine = _iCaret / _iLineBytes - _iTopLine;
				if (bFocused && iCount > 0 && iCaretLine >= 0 && iCaretLine <= _iVisibleLines)
				{
					byte b = _byteProvider.Bytes[_iCaret];
					int x = _iHexX + (3 * (_iCaret % _iLineBytes) + _iNibble) * _iHexCell;
					int y = _iDataY + iCaretLine * _iLineHeight;
					g.FillRectangle(brFore, x, y, _iHexCell, _iLineHeight);
					DrawCell(g, sHexDigits[_iNibble == 0 ? b >> 4 : b & 0xF], brBack, x, y, _iHexCell);
				}
			}
		}
		#endregion

		#region Mouse and keyboard
		/// <summary>
		/// Moves the caret to iPos, clamped to the content, and scrolls it into view. bExtend
		/// selects from the anchor to it; otherwise the anchor moves along and nothing is selected.
		/// </summary>
		private void MoveCaret(int iPos, int iNibble, bool bExtend)
		{
			_iCaret = Math.Max(0, Math.Min(iPos, ByteCount - 1));
			_iNibble = iNibble;
			if (!bExtend)
				_iAnchor = _iCaret;
			_iSelStart = Math.Min(_iAnchor, _iCaret);
			_iSelLength = bExtend ? Math.Abs(_iCaret - _iAnchor) + 1 : 0;

			int iLine = _iCaret / _iLineBytes;
			if (iLine < _iTopLine)
				_iTopLine = iLine;
			else if (iLine >= _iTopLine + _iVisibleLines)
				_iTopLine = iLine - _iVisibleLines + 1;
			Invalidate();
		}

		/// <summary>
		/// The byte under a point, and the nibble when the point is on the hex digits. A point
		/// above the data gives the line above the top one, so dragging there scrolls up.
		/// </summary>
		private int HitTest(Point pt, out int iNibble)
		{
			iNibble = 0;
			int dy = pt.Y - _iDataY;
			int iLine = Math.Max(0, _iTopLine + (dy < 0 ? -1 : dy / _iLineHeight));
			int iColumn;
			if (_bStringViewVisible && pt.X >= _iStringX)
				iColumn = (pt.X - _iStringX) / _iCharCell;
			else
			{
				int iCell = Math.Max(0, pt.X - _iHexX) / _iHexCell;
				iColumn = iCell / 3;
				iNibble = Math.Min(1, iCell % 3);
			}
			return iLine * _iLineBytes + Math.Min(iColumn, _iLineBytes - 1);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (e.Button != MouseButtons.Left || ByteCount == 0)
				return;
			int iNibble;
			int iPos = HitTest(e.Location, out iNibble);
			MoveCaret(iPos, iNibble, (ModifierKeys & Keys.Shift) != 0);
			_bMouseSelecting = true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!_bMouseSelecting)
				return;
			int iNibble;
			int iPos = HitTest(e.Location, out iNibble);
			if (iPos != _iCaret)
				MoveCaret(iPos, iNibble, true);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_bMouseSelecting = false;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// UpdateLayout clamps the top line at the next paint.
			_iTopLine = Math.Max(0, _iTopLine - e.Delta / 120 * 3);
			Invalidate();
		}

		/// <summary>
		/// Arrow and page keys are not delivered to a plain Control unless asked for.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
				case Keys.PageUp:
				case Keys.PageDown:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// Arrows and page keys move the caret by bytes; Left from a low nibble goes to the same
		/// byte's high nibble first. Shift selects from the anchor.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			int iStep;
			UpdateLayout();
			switch (e.KeyCode)
			{
				case Keys.Left: iStep = _iNibble == 1 ? 0 : -1; break;
				case Keys.Right: iStep = 1; break;
				case Keys.Up: iStep = -_iLineBytes; break;
				case Keys.Down: iStep = _iLineBytes; break;
				case Keys.PageUp: iStep = -_iLineBytes * _iVisibleLines; break;
				case Keys.PageDown: iStep = _iLineBytes * _iVisibleLines; break;
				default: return;
			}
			if (ByteCount > 0)
				MoveCaret(_iCaret + iStep, 0, e.Shift);
			e.Handled = true;
		}

		/// <summary>
		/// A hex digit overwrites the caret's nibble through the provider's WriteByte, then the
		/// caret moves to the low nibble, or from it to the next byte.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (ReadOnly || ByteCount == 0 || !Uri.IsHexDigit(e.KeyChar))
				return;
			e.Handled = true;
			int iDigit = Uri.FromHex(e.KeyChar);
			byte b = _byteProvider.Bytes[_iCaret];
			b = (_iNibble == 0) ? (byte)((b & 0x0F) | (iDigit << 4)) : (byte)((b & 0xF0) | iDigit);
			_byteProvider.WriteByte(_iCaret, b);
			if (_iNibble == 1 && _iCaret + 1 < ByteCount)
				MoveCaret(_iCaret + 1, 0, false);
			else
				MoveCaret(_iCaret, 1, false);
		}
		#endregion
	}
}
