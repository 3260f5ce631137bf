/*
 * Exercises the views of a form loaded with a v6 state: hex editing and copying, the rendered
 * screen and its layer menu, image and VRAM dumps, the about box, and the register grids with
 * their type converters. Input goes through the controls' protected handlers via reflection. A
 * menu's Opening or DropDownOpening handler is called before any check that reads the Enabled or
 * Checked state it sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using HexEdit;
using Xunit;
using static SSViewer.Tests.TestHelpers;

namespace SSViewer.Tests
{
	/// <summary>
	/// Screen, hex views, VRAM dump, about box and the register grids.
	/// </summary>
	public class ViewTests
	{
		/// <summary>
		/// Feeds the string to the box's protected OnKeyPress, one call per character.
		/// </summary>
		static void Type(HexBox hb, string szKeys)
		{
			foreach (char c in szKeys)
				Call(hb, "OnKeyPress", new KeyPressEventArgs(c));
		}

		[Fact]
		public void TypedDigitsEditTheByteAndEnableSaveButReadOnlyRefuses()
		{
			using (MainForm frm = Loaded())
			{
				DynamicByteProvider dbp = Field<DynamicByteProvider>(frm, "byteProviderVDPRAM");
				ToolStripMenuItem tsmSave = Field<ToolStripMenuItem>(frm, "saveToolStripMenuItem");
				// The File menu's opening handler sets Save's Enabled state: false with no edits,
				// true once a view holds one.
				Call(frm, "fileToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
				Assert.False(tsmSave.Enabled);

				// The CPU RAM view refuses typing: no change is recorded and the shared buffer
				// keeps 0.
				Type(Field<HexBox>(frm, "bvCPURAM"), "7");
				Assert.False(Field<DynamicByteProvider>(frm, "byteProviderCPURAM").HasChanges());
				Assert.Equal(0, SaveStateContent.bCPURAM[0]);

				// Two digits fill byte 0 with 0xA5 and move on; the third digit starts byte 1 in
				// its high nibble, giving 0xC0.
				Type(Field<HexBox>(frm, "bvVideoRAM"), "a5c");
				Assert.Equal(0xA5, dbp.Bytes[0]);
				Assert.Equal(0xC0, dbp.Bytes[1]);
				Call(frm, "fileToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
				Assert.True(tsmSave.Enabled);
			}
		}

		[Fact]
		public void ContextMenuCopiesTheDraggedSelectionAsHex()
		{
			using (MainForm frm = Loaded())
			{
				frm.Show();
				Field<TabControl>(frm, "tcDataTabs").SelectedTab = Field<TabPage>(frm, "tabVideoRAM");
				HexBox hb = Field<HexBox>(frm, "bvVideoRAM");
				Call(frm, "cmVDPRam_Opening", null, new CancelEventArgs());
				Assert.False(Field<ToolStripMenuItem>(frm, "copyToolStripMenuItem").Enabled);

				// Drag across the first line, from byte 31 to byte 33 (bytes 32 and 33 are tile 1's 0x11).
				Call(hb, "UpdateLayout");
				int iHexX = Field<int>(hb, "_iHexX"), iHexCell = Field<int>(hb, "_iHexCell"), iDataY = Field<int>(hb, "_iDataY");
				int iLineBytes = Field<int>(hb, "_iLineBytes"), iLineHeight = Field<int>(hb, "_iLineHeight");
				// Each byte takes three character cells in the hex column; byte b sits at column b
				// % iLineBytes and row b / iLineBytes, and +1 moves the point inside the cell.
				Point Where(int iByte) => new Point(iHexX + (iByte % iLineBytes) * 3 * iHexCell + 1, iDataY + iByte / iLineBytes * iLineHeight + 1);
				Call(hb, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, Where(31).X, Where(31).Y, 0));
				Call(hb, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, Where(33).X, Where(33).Y, 0));
				Call(hb, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, Where(33).X, Where(33).Y, 0));
				Call(frm, "cmVDPRam_Opening", null, new CancelEventArgs());
				Assert.True(Field<ToolStripMenuItem>(frm, "copyToolStripMenuItem").Enabled);
				Call(frm, "copyToolStripMenuItem_Click", null, EventArgs.Empty);
				// The drag selects bytes 31 to 33 inclusive, copied as space-separated two-digit
				// hex.
				Assert.Equal("00 11 11", Clipboard.GetText());

				Call(frm, "selectAllToolStripMenuItem_Click", null, EventArgs.Empty);
				Call(frm, "copyToolStripMenuItem_Click", null, EventArgs.Empty);
				// 65536 bytes at two digits plus a separator each, without one after the last,
				// give 65536 × 3 − 1 characters.
				Assert.Equal(65536 * 3 - 1, Clipboard.GetText().Length);
			}
		}

		[Fact]
		public void VRAMDumpWritesAllOfVideoRAM()
		{
			using (MainForm frm = Loaded())
			{
				string szFile = TempFile(".bin");
				AnswerDialogs(() => Call(frm, "saveAsbinToolStripMenuItem_Click", null, EventArgs.Empty), szFile);
				byte[] bDump = File.ReadAllBytes(szFile);
				Assert.Equal(65536, bDump.Length);
				Assert.Equal(0x11, bDump[32]);
			}
		}

		[Fact]
		public void ScreenIsRenderedFromTheRegistersAndFollowsTheLayerItems()
		{
			using (MainForm frm = Loaded())
			{
				PictureBox pb = Field<PictureBox>(frm, "pbScreen");
				Bitmap bmp = (Bitmap)pb.Image;
				Assert.Equal(new Size(320, 240), bmp.Size);
				// Pixel (100, 100) is over empty plane A cells and shows the red backdrop; (3, 3)
				// lies in the first 8×8 cell and shows tile 1's blue.
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), bmp.GetPixel(100, 100).ToArgb());
				Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), bmp.GetPixel(3, 3).ToArgb());

				// The menu's Opening sets the check marks from the render options, then the click.
				Call(frm, "cmScreen_Opening", null, new CancelEventArgs());
				// The first click hides plane A, so the backdrop shows at (3, 3); the second click
				// brings it back.
				Call(frm, "showPlaneAToolStripMenuItem_Click", null, EventArgs.Empty);
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), ((Bitmap)pb.Image).GetPixel(3, 3).ToArgb());
				Call(frm, "cmScreen_Opening", null, new CancelEventArgs());
				Call(frm, "showPlaneAToolStripMenuItem_Click", null, EventArgs.Empty);
				Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), ((Bitmap)pb.Image).GetPixel(3, 3).ToArgb());

				Call(frm, "stretchViewToolStripMenuItem_Click", null, EventArgs.Empty);
				Assert.Equal(PictureBoxSizeMode.StretchImage, pb.SizeMode);
			}
		}

		[Fact]
		public void SelectingTheScreenTabShowsEditsMadeOnOtherTabs()
		{
			using (MainForm frm = Loaded())
			{
				frm.Show();
				TabControl tc = Field<TabControl>(frm, "tcDataTabs");
				tc.SelectedTab = Field<TabPage>(frm, "tabVideoRAM");
				// Plane A's first cell now names tile 0, which is empty.
				Field<DynamicByteProvider>(frm, "byteProviderVDPRAM").WriteByte(0xC001, 0x00);
				// Reselecting the screen tab renders again from VRAM, so the edit made on another
				// tab shows as backdrop at (3, 3).
				tc.SelectedTab = Field<TabPage>(frm, "tabScreen");
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), ((Bitmap)Field<PictureBox>(frm, "pbScreen").Image).GetPixel(3, 3).ToArgb());
			}
		}

		[Fact]
		public void ScreenImageIsSavedInTheChosenFormat()
		{
			using (MainForm frm = Loaded())
			{
				Call(frm, "viewToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
				Assert.True(Field<ToolStripMenuItem>(frm, "totalScreenToolStripMenuItem").Enabled);
				string szPNG = TempFile(".png");
				// Filter 6 of the save dialog writes PNG, which RawFormat confirms.
				AnswerDialogs(() => Call(frm, "totalScreenToolStripMenuItem_Click", null, EventArgs.Empty), szPNG + "|6");
				using (Image img = Image.FromFile(szPNG))
				{
					Assert.Equal(ImageFormat.Png, img.RawFormat);
					Assert.Equal(new Size(320, 240), img.Size);
				}
			}
		}

		[Fact]
		public void AboutBoxOpensAndCloses()
		{
			using (MainForm frm = new MainForm())
			{
				string szSeen = AnswerDialogs(() => Call(frm, "aboutToolStripMenuItem_Click", null, EventArgs.Empty), "OK");
				Assert.Contains("Invite Drive Save State Viewer", szSeen);
			}
		}

		static PropertyDescriptor Property(object o, string szName)
		{
			return TypeDescriptor.GetProperties(o)[szName];
		}

		[Fact]
		public void ConvertersShowAndReadBackEachKindOfField()
		{
			VDPRegistersData vdp = new VDPRegistersData();
			vdp.AssignRegsData(new byte[24]);
			RegistersData regs = new RegistersData();
			regs.AssignRegsData(new byte[82], false);

			PropertyDescriptor pdD0 = Property(regs, "D0");
			// Hex input may omit leading zeros; the display pads D0 to eight digits after 0x.
			pdD0.SetValue(regs, pdD0.Converter.ConvertFromString("0xFF00A5"));
			Assert.Equal("0x00FF00A5", pdD0.Converter.ConvertToString(regs.D0));
			// SR and byte registers read hex without the prefix: "2700" is 0x2700 and "7f" is
			// 0x7F.
			Assert.Equal((ushort)0x2700, Property(regs, "SR").Converter.ConvertFromString("2700"));
			Assert.Equal((byte)0x7F, Property(vdp, "_VDPRegisters_A_70").Converter.ConvertFromString("7f"));

			PropertyDescriptor pdHint = Property(vdp, "_VDPRegisters_0_4");
			// Flags show as Enabled or Disabled; enabling bit 4 of register 0 turns its zero byte
			// into 0x10.
			Assert.Equal("Disabled", pdHint.Converter.ConvertToString(false));
			pdHint.SetValue(vdp, pdHint.Converter.ConvertFromString("Enabled"));
			Assert.Equal(0x10, vdp.DataBytes[0]);

			PropertyDescriptor pdSize = Property(vdp, "_VDPRegisters_10_54");
			Assert.True(pdSize.Converter.GetStandardValuesSupported() && pdSize.Converter.GetStandardValuesExclusive());
			Assert.Equal(4, pdSize.Converter.GetStandardValues().Count);
			foreach (object oValue in pdSize.Converter.GetStandardValues())
				Assert.Equal(oValue, pdSize.Converter.ConvertFromString(pdSize.Converter.ConvertToString(oValue)));

			PropertyDescriptor pdScrollA = Property(vdp, "_VDPRegisters_2");
			// Register 2 holds plane A's address shifted right by 10: 0xE000 >> 10 = 0x38, and the
			// text is rebuilt from it.
			pdScrollA.SetValue(vdp, pdScrollA.Converter.ConvertFromString("0xE000"));
			Assert.Equal(0x38, vdp.DataBytes[2]);
			Assert.Equal("0xE000", pdScrollA.Converter.ConvertToString(vdp._VDPRegisters_2));
			PropertyDescriptor pdSprites = Property(vdp, "_VDPRegisters_5");
			pdSprites.SetValue(vdp, pdSprites.Converter.ConvertFromString("0xD800"));
			// The sprite table address is stored shifted right by 9: 0xD800 >> 9 = 0x6C.
			Assert.Equal(0x6C, vdp.DataBytes[5]);
		}

		[Fact]
		public void DMASourceAddressReadsBackWhatIsTyped()
		{
			VDPRegistersData vdp = new VDPRegistersData();
			vdp.AssignRegsData(new byte[24]);
			// The first write sets high bits that 0x30000 leaves clear, so the second write must
			// clear them.
			vdp._VDPRegisters_1715 = 0x7FFFFE;
			vdp._VDPRegisters_1715 = 0x30000;
			Assert.Equal(0x30000u, vdp._VDPRegisters_1715);
			// The address is held in words: 0x30000 >> 1 = 0x018000, spread low byte first over
			// registers 21, 22 and 23 as 0x00, 0x80, 0x01.
			Assert.Equal(new byte[] { 0x00, 0x80, 0x01 }, new ArraySegment<byte>(vdp.DataBytes, 21, 3));
		}

		[Fact]
		public void VDPGridAndHexViewFollowEachOther()
		{
			using (MainForm frm = Loaded())
			{
				PropertyGrid pg = Field<PropertyGrid>(frm, "pgVDPRegisters");
				// This flag covers both bits of register 0x0C, clearing 0x81 to 0x00; the grid's
				// changed handler is called directly to carry the value to the hex view.
				Property(pg.SelectedObject, "_VDPRegisters_C_7_0").SetValue(pg.SelectedObject, false);
				Call(frm, "pgVDPRegisters_PropertyValueChanged", pg, new PropertyValueChangedEventArgs(null, true));
				Assert.Equal(0x00, Field<DynamicByteProvider>(frm, "byteProviderVDPRegistersHEX").Bytes[0x0C]);

				// Typing "04" at the start of the hex view sets register 0 to 0x04, which the
				// shared register object reads as bit 2 set.
				Type(Field<HexBox>(frm, "bvVDPRegistersHEX"), "04");
				Assert.True(SaveStateContent.cVDPRegsDataObj._VDPRegisters_0_2);
			}
		}

		[Fact]
		public void CPURegisterEditIsSavedAndLoadsBack()
		{
			string szFile = WriteState(MakeIDState(true), ".006");
			using (MainForm frm = LoadInto(new MainForm(), szFile))
			{
				object oRegs = Field<PropertyGrid>(frm, "pgRegisters").SelectedObject;
				// The edit goes through the grid's object; Save writes it into the loaded file and
				// the reload reads it back beside the unchanged D0.
				Property(oRegs, "A3").SetValue(oRegs, Property(oRegs, "A3").Converter.ConvertFromString("0x00FF8000"));
				Call(frm, "saveToolStripMenuItem_Click", null, EventArgs.Empty);
				LoadInto(frm, szFile);
				Assert.Equal(0x00FF8000u, SaveStateContent.cRegsDataObj.A3);
				Assert.Equal(0x11223344u, SaveStateContent.cRegsDataObj.D0);
			}
		}
	}
}
