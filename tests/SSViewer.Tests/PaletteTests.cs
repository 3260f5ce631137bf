/*
 * Drives the palette exports, the swatch drawer and the CRAM hex view of a freshly loaded form,
 * then compares the files, colours and words with what the state builder put in CRAM. The drawer
 * and the hex provider are reached through private fields. One test writes new words straight into
 * the shared SaveStateContent.bPalettes buffer and hands it to the drawer.
 */
using System.Drawing;
using System.IO;
using Xunit;
using static SSViewer.Tests.TestHelpers;

namespace SSViewer.Tests
{
	/// <summary>
	/// The Color RAM tab's colours and the palette exports. The loaded state has
	/// colour 1 = 0x0E00 (blue) and colour 18 = 0x000E (red).
	/// </summary>
	public class PaletteTests
	{
		[Fact]
		public void ExportsWriteTheLoadedColours()
		{
			using (MainForm frm = Loaded())
			{
				string szGIMP = TempFile(".gpl"), szGIMPAll = TempFile(".gpl"), szRAP = TempFile(".rap");
				// Palette 1 exports only colours 16 to 31, so GIMP colour number 2 is CRAM word
				// 18, the red one, after four header lines; -1 exports all 64.
				Assert.True(frm.SaveGIMPPalette(szGIMP, 1));
				Assert.True(frm.SaveGIMPPalette(szGIMPAll, -1));
				Assert.True(frm.SaveRAPPalette(szRAP, 1));
				string[] szGIMPLines = File.ReadAllLines(szGIMP);
				Assert.Equal("GIMP Palette", szGIMPLines[0]);
				Assert.Equal("Columns: 16", szGIMPLines[2]);
				Assert.Equal("  255 0 0\tColor number: 2", szGIMPLines[4 + 2]);
				Assert.Equal(4 + 64, File.ReadAllLines(szGIMPAll).Length);
				Assert.Equal("  0 0 255\tColor number: 1", File.ReadAllLines(szGIMPAll)[4 + 1]);
				// The red colour is written 0000FF, so a RAP line puts red in its last two hex
				// digits.
				Assert.Equal("Color02 = 0000FF", File.ReadAllLines(szRAP)[2 + 2]);

				string szRIFF = TempFile(".pal"), szRIFFAll = TempFile(".pal");
				Assert.True(frm.SaveRIFFPalette(szRIFF, 1));
				Assert.True(frm.SaveRIFFPalette(szRIFFAll, -1));
				byte[] bRIFF = File.ReadAllBytes(szRIFF);
				// 24 header bytes plus 16 four-byte entries give 88; the RIFF size field holds 80,
				// the length after its first 8 bytes.
				Assert.Equal(88, bRIFF.Length);
				Assert.Equal(new byte[] { 0x52, 0x49, 0x46, 0x46, 80, 0, 0, 0 }, new System.ArraySegment<byte>(bRIFF, 0, 8));
				// Data size 68 is the little-endian version 0x0300 and count 16, four bytes, plus
				// 64 entry bytes; each entry is red, green, blue, then a zero byte.
				Assert.Equal(new byte[] { 68, 0, 0, 0, 0, 3, 16, 0 }, new System.ArraySegment<byte>(bRIFF, 16, 8));
				Assert.Equal(new byte[] { 255, 0, 0, 0 }, new System.ArraySegment<byte>(bRIFF, 24 + 2 * 4, 4));
				byte[] bRIFFAll = File.ReadAllBytes(szRIFFAll);
				Assert.Equal(280, bRIFFAll.Length);
				Assert.Equal(new byte[] { 0, 0, 255, 0 }, new System.ArraySegment<byte>(bRIFFAll, 24 + 1 * 4, 4));

				string szH = TempFile(".h"), szBin = TempFile(".bin");
				Assert.True(frm.SaveHPalette(szH));
				Assert.Contains("\t0x000E, /* 02 */", File.ReadAllLines(szH)[3 + 18 + 2 + 2]);
				Assert.True(frm.SaveBINPalette(szBin));
				Assert.Equal(SaveStateContent.bPalettes, File.ReadAllBytes(szBin));
			}
		}

		[Fact]
		public void SwatchesAreFoundUnderThePointAndColoursConvertBothWays()
		{
			using (MainForm frm = Loaded())
			{
				PaletteDrawer pd = Field<PaletteDrawer>(frm, "paletteDrawer");
				pd.Size = new Size(700, 160);
				Assert.Equal(-1, pd.PointToNumber(new Point(-5, 5)));
				Assert.Equal(-1, pd.PointToNumber(new Point(5, 500)));
				int iFound = pd.PointToNumber(new Point(650, 150));
				Assert.InRange(iFound, 48, 63);
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), pd.GetColor(18).ToArgb());
				for (int iWord = 0; iWord < 0x1000; iWord += 2)
				{
					// Masking with 0x0EEE keeps the three used bits of each channel, so every word
					// tried must survive word to Color to word unchanged.
					int iColor = iWord & 0x0EEE;
					SaveStateContent.bPalettes[0] = (byte)(iColor >> 8);
					SaveStateContent.bPalettes[1] = (byte)iColor;
					pd.AssignPaletteData(SaveStateContent.bPalettes);
					Assert.Equal(iColor, pd.MakeColor(pd.GetColor(0)));
				}
				Assert.Equal(new byte[] { 0x0A, 0x42 }, pd.MakeColorBytes(0x0A42));
			}
		}

		[Fact]
		public void EditingCRAMInTheHexViewRedrawsTheColours()
		{
			using (MainForm frm = Loaded())
			{
				// Byte 1 is the low byte of CRAM word 0, so the drawer sees 0x00E0 as soon as the
				// provider is written.
				Field<HexEdit.DynamicByteProvider>(frm, "byteProviderCRAM").WriteByte(1, 0xE0);
				Assert.Equal(0x00E0, Field<PaletteDrawer>(frm, "paletteDrawer").GetColorData(0));
			}
		}
	}
}
