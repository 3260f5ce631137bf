/*
 * Runs the load, save, save-as, exit and battery RAM handlers on states built by TestHelpers,
 * answering their dialogs through AnswerDialogs. Results are read from SaveStateContent's static
 * buffers, from the form's private fields and from the files on disk. Most tests load, edit, write
 * and load the written file again, so a value that survives shows both directions of a format. The
 * static state is shared between tests, which the assembly runs one at a time.
 */
using System;
using System.IO;
using System.Linq;
using HexEdit;
using Xunit;
using static SSViewer.Tests.TestHelpers;

namespace SSViewer.Tests
{
	/// <summary>
	/// Start, load, save, save as, exit, battery RAM import and export.
	/// </summary>
	public class SaveStateTests
	{
		[Fact]
		public void StartShowsMenusNineTabsAndNoFile()
		{
			using (MainForm frm = new MainForm())
			{
				Assert.Equal(new[] { "File", "Tools", "Help" }, Array.ConvertAll(frm.MainMenuStrip.Items.Cast<System.Windows.Forms.ToolStripItem>().ToArray(), i => i.Text));
				Assert.Equal(9, Field<System.Windows.Forms.TabControl>(frm, "tcDataTabs").TabCount);
				Assert.Equal("none", Field<System.Windows.Forms.ToolStripStatusLabel>(frm, "toolStripStatusText").Text);
			}
		}

		[Fact]
		public void LoadIDv6FillsBuffersRegistersAndStatus()
		{
			string szFile = WriteState(MakeIDState(true), ".003");
			using (MainForm frm = new MainForm())
			{
				// The open dialog is answered with the file name; the ".003" extension becomes
				// "slot: 3" in the status text.
				AnswerDialogs(() => Call(frm, "loadToolStripMenuItem_Click", null, EventArgs.Empty), szFile);
				Assert.Equal(SaveStateContent.SaveStateType.ID_Version6, SaveStateContent.bVersion);
				Assert.Equal(0x11223344u, SaveStateContent.cRegsDataObj.D0);
				Assert.Equal(0x200u, SaveStateContent.cRegsDataObj.PC);
				Assert.Equal((ushort)0x2700, SaveStateContent.cRegsDataObj.SR);
				Assert.Equal(0xAB, SaveStateContent.bCPURAM[0x10]);
				Assert.Equal(0x5A, SaveStateContent.bZ80RAM[0]);
				Assert.Equal(0xC3, Field<DynamicByteProvider>(frm, "byteProviderBRAM").Bytes[0]);
				// The built screen sets register 0x0C to 0x81, so the VDP hex view holds the raw
				// register bytes in register order.
				Assert.Equal(0x81, Field<DynamicByteProvider>(frm, "byteProviderVDPRegistersHEX").Bytes[0x0C]);
				Assert.Equal(Path.GetFileName(szFile) + ", SaveState Type: IDv6, slot: 3, Battery SRAM Loaded",
					Field<System.Windows.Forms.ToolStripStatusLabel>(frm, "toolStripStatusText").Text);
			}
		}

		[Fact]
		public void LoadIDv4SwapsRegisterCells()
		{
			// The v4 register block is 74 bytes, lacking bytes 60..67 of the v6 block and holding
			// PC high byte first at 68..71, yet D0, PC and SR come out as for v6.
			string szFile = WriteState(MakeIDState(false), ".5");
			using (MainForm frm = LoadInto(new MainForm(), szFile))
			{
				Assert.Equal(SaveStateContent.SaveStateType.ID_Version4, SaveStateContent.bVersion);
				Assert.Equal(0x11223344u, SaveStateContent.cRegsDataObj.D0);
				Assert.Equal(0x200u, SaveStateContent.cRegsDataObj.PC);
				Assert.Equal((ushort)0x2700, SaveStateContent.cRegsDataObj.SR);
				Assert.Equal(0xAB, Field<DynamicByteProvider>(frm, "byteProviderCPURAM").Bytes[0x10]);
				Assert.EndsWith(", SaveState Type: IDv4, slot: 5, Battery SRAM Loaded",
					Field<System.Windows.Forms.ToolStripStatusLabel>(frm, "toolStripStatusText").Text);
			}
		}

		[Fact]
		public void LoadGENSPushesPCAndSRAndWarnsOfNoSRAM()
		{
			string szFile = WriteState(MakeGENSState(), ".gs0");
			MainForm frm = new MainForm();
			string szSeen = AnswerDialogs(() => LoadInto(frm, szFile));
			using (frm)
			{
				Assert.Contains("Save State Does not contain SRAM Battery backed Memory!", szSeen);
				Assert.Equal(0x11223344u, SaveStateContent.cRegsDataObj.D0);
				Assert.Equal(0x00FF0000u, SaveStateContent.cRegsDataObj.USP);
				// The file holds SSP 0x00FFFE00; loading pushes PC (4 bytes) and SR (2 bytes) onto
				// the supervisor stack, so SSP drops by 6 to 0x00FFFDFA.
				Assert.Equal(0x00FFFDFAu, SaveStateContent.cRegsDataObj.SSP);
				// The pushed frame sits at CPU RAM offset 0xFDFA, the low 16 bits of SSP: SR
				// 0x2700 first, then PC 0x00000200, high bytes first.
				Assert.Equal(new byte[] { 0x27, 0x00, 0x00, 0x00, 0x02, 0x00 }, new ArraySegment<byte>(SaveStateContent.bCPURAM, 0xFDFA, 6));
				Assert.Equal(0xAB, SaveStateContent.bCPURAM[0x10]);
				// GENS stores CRAM words low byte first, yet word 18's low byte lands at its usual
				// offset, so loading swaps each pair back.
				Assert.Equal(0x0E, SaveStateContent.bPalettes[(16 + 2) * 2 + 1]);
				Assert.EndsWith(", SaveState Type: GENs, No Battery SRAM Loaded",
					Field<System.Windows.Forms.ToolStripStatusLabel>(frm, "toolStripStatusText").Text);
			}
		}

		[Fact]
		public void LoadOfUnknownHeaderIsRefusedAndLoadsNothing()
		{
			// 4096 zero bytes match none of the headers.
			string szFile = WriteState(new byte[4096], ".001");
			using (MainForm frm = new MainForm())
			{
				string szSeen = AnswerDialogs(() => LoadInto(frm, szFile));
				Assert.Contains("Invalid Save State file!", szSeen);
				Assert.Equal("none", Field<System.Windows.Forms.ToolStripStatusLabel>(frm, "toolStripStatusText").Text);
			}
		}

		[Fact]
		public void SaveWritesAnEditInTheLoadedFormat()
		{
			string szFile = WriteState(MakeIDState(false), ".2");
			using (MainForm frm = LoadInto(new MainForm(), szFile))
			{
				Field<DynamicByteProvider>(frm, "byteProviderVDPRAM").WriteByte(0x100, 0x77);
				Call(frm, "saveToolStripMenuItem_Click", null, EventArgs.Empty);
				// The unchanged file length shows Save kept the loaded v4 format.
				Assert.Equal(MakeIDState(false).Length, new FileInfo(szFile).Length);
				LoadInto(frm, szFile);
				Assert.Equal(SaveStateContent.SaveStateType.ID_Version4, SaveStateContent.bVersion);
				Assert.Equal(0x77, SaveStateContent.bVDPRAM[0x100]);
				Assert.Equal(0x11223344u, SaveStateContent.cRegsDataObj.D0);
				Assert.Equal(0x200u, SaveStateContent.cRegsDataObj.PC);
			}
		}

		[Fact]
		public void SaveAsPicksTheFormatFromTheFilterAndKeepsAGENSStatesContents()
		{
			string szFile = WriteState(MakeGENSState(), ".gs1"), szV6 = TempFile(".004"), szV4 = TempFile(".3");
			MainForm frm = new MainForm();
			AnswerDialogs(() => LoadInto(frm, szFile));
			using (frm)
			{
				// "path|n" picks filter n of the save dialog; here 4 writes ID v6 and 11 writes ID
				// v4.
				AnswerDialogs(() => Call(frm, "saveAsToolStripMenuItem_Click", null, EventArgs.Empty), szV6 + "|4");
				AnswerDialogs(() => Call(frm, "saveAsToolStripMenuItem_Click", null, EventArgs.Empty), szV4 + "|11");
				foreach (string szSaved in new[] { szV6, szV4 })
				{
					LoadInto(frm, szSaved);
					Assert.Equal(szSaved == szV6 ? SaveStateContent.SaveStateType.ID_Version6 : SaveStateContent.SaveStateType.ID_Version4, SaveStateContent.bVersion);
					Assert.Equal(0x11223344u, SaveStateContent.cRegsDataObj.D0);
					// SSP keeps the value pushed on the GENS load, so writing and reloading an ID
					// state does not push PC and SR again.
					Assert.Equal(0x00FFFDFAu, SaveStateContent.cRegsDataObj.SSP);
					Assert.Equal(0x200u, SaveStateContent.cRegsDataObj.PC);
					Assert.Equal(0xAB, SaveStateContent.bCPURAM[0x10]);
					Assert.Equal(0x01, SaveStateContent.bVDPRAM[0xC001]);
				}
			}
		}

		[Fact]
		public void SaveAsOverALongerFileTruncatesItAndLaterSavesGoToTheNewFile()
		{
			string szFile = WriteState(MakeIDState(true), ".002"), szV4 = WriteState(MakeIDState(true), ".7");
			using (MainForm frm = LoadInto(new MainForm(), szFile))
			{
				// The target holds a longer v6 state; filter 15 writes v4, and "OK" answers the
				// box that follows the dialog.
				AnswerDialogs(() => Call(frm, "saveAsToolStripMenuItem_Click", null, EventArgs.Empty), szV4 + "|15", "OK");
				// The file is cut to the v4 length rather than keeping the v6 tail.
				Assert.Equal(MakeIDState(false).Length, new FileInfo(szV4).Length);
				Assert.Equal(Path.GetFileName(szV4) + ", SaveState Type: IDv4, slot: 7, Battery SRAM Loaded",
					Field<System.Windows.Forms.ToolStripStatusLabel>(frm, "toolStripStatusText").Text);
				Field<DynamicByteProvider>(frm, "byteProviderCPURAM").WriteByte(0x20, 0x66);
				Call(frm, "saveToolStripMenuItem_Click", null, EventArgs.Empty);
				// The later Save goes to the Save As target, leaving the first file byte for byte
				// as built.
				Assert.Equal(MakeIDState(true), File.ReadAllBytes(szFile));
				LoadInto(frm, szV4);
				Assert.Equal(SaveStateContent.SaveStateType.ID_Version4, SaveStateContent.bVersion);
				Assert.Equal(0x66, SaveStateContent.bCPURAM[0x20]);
			}
		}

		[Fact]
		public void SavingALoadedStateAgainAndAgainWritesTheSameRegisters()
		{
			// Uses SaveStateContent alone; both v6 writes equal the source, so the v4 write
			// between them leaves the register cells as loaded.
			Assert.True(SaveStateContent.Load(WriteState(MakeIDState(true), ".001")));
			string szFirst = TempFile(".001"), szV4 = TempFile(".1"), szAgain = TempFile(".001");
			Assert.True(SaveStateContent.Save(szFirst, SaveStateContent.SaveStateType.ID_Version6));
			Assert.True(SaveStateContent.Save(szV4, SaveStateContent.SaveStateType.ID_Version4));
			Assert.True(SaveStateContent.Save(szAgain, SaveStateContent.SaveStateType.ID_Version6));
			Assert.Equal(MakeIDState(true), File.ReadAllBytes(szFirst));
			Assert.Equal(MakeIDState(true), File.ReadAllBytes(szAgain));
		}

		[Fact]
		public void SaveRefusesADefaultTargetAfterGENS()
		{
			string szFile = WriteState(MakeGENSState(), ".gs2");
			// A GENS load opens the missing-SRAM box; with no answers left, AnswerDialogs closes
			// it.
			AnswerDialogs(() => SaveStateContent.Load(szFile));
			bool bSaved = true;
			string szSeen = AnswerDialogs(() => bSaved = SaveStateContent.Save(TempFile(".001")));
			Assert.False(bSaved);
			Assert.Contains("unknown target file version", szSeen);
		}

		[Fact]
		public void ExitAsksWhenAViewHoldsEditsAndNoKeepsTheWindow()
		{
			using (MainForm frm = Loaded())
			{
				frm.Show();
				Field<DynamicByteProvider>(frm, "byteProviderBRAM").WriteByte(1, 0x42);
				// One edited battery RAM byte is enough for the exit prompt; "No" leaves the form
				// shown.
				string szSeen = AnswerDialogs(() => Call(frm, "exitToolStripMenuItem_Click", null, EventArgs.Empty), "No");
				Assert.Contains("Exit anyway?", szSeen);
				Assert.True(frm.Visible);
			}
		}

		[Fact]
		public void SaveRamImportFillsTheViewAndRefusesOtherSizes()
		{
			byte[] bSRM = new byte[0x800];
			// Each 16-bit word of the file is 0x00 followed by the low byte of its index, so word
			// k holds (byte)k second.
			for (int i = 0; i < bSRM.Length; i += 2)
				bSRM[i + 1] = (byte)(i / 2);
			using (MainForm frm = Loaded())
			{
				AnswerDialogs(() => Call(frm, "importSaveRamToolStripMenuItem_Click", null, EventArgs.Empty), WriteState(bSRM, ".srm"));
				DynamicByteProvider dbpBRAM = Field<DynamicByteProvider>(frm, "byteProviderBRAM");
				// Import keeps the second byte of each word: view byte 0x7F is 0x7F and byte 0x3FF
				// is (byte)0x3FF = 0xFF.
				Assert.Equal(0x7F, dbpBRAM.Bytes[0x7F]);
				Assert.Equal(0xFF, dbpBRAM.Bytes[0x3FF]);
				Assert.True(dbpBRAM.HasChanges());

				string szSeen = AnswerDialogs(() => Call(frm, "importSaveRamToolStripMenuItem_Click", null, EventArgs.Empty), WriteState(new byte[0x900], ".srm"));
				Assert.Contains("Save RAM File Has inapplicable size!", szSeen);
			}
		}

		[Fact]
		public void SaveRamExportImportsBackToTheSameBytes()
		{
			using (MainForm frm = Loaded())
			{
				new Random(5).NextBytes(SaveStateContent.bSaveRAM);
				byte[] bExpected = (byte[])SaveStateContent.bSaveRAM.Clone();
				string szFile = TempFile(".srm");
				// A longer existing file plus the "OK" answer for the box it brings checks that
				// export replaces it.
				File.WriteAllBytes(szFile, new byte[70000]);
				AnswerDialogs(() => Call(frm, "exportSaveRamToolStripMenuItem_Click", null, EventArgs.Empty), szFile, "OK");
				// 32768 bytes of battery RAM export as 65536, two bytes each, the reverse of the
				// import's halving.
				Assert.Equal(65536, new FileInfo(szFile).Length);
				// A fresh zero buffer makes the comparison prove the bytes came back from the
				// file.
				SaveStateContent.bSaveRAM = new byte[32768];
				Assert.True(SaveStateContent.LoadSRAM(szFile));
				Assert.Equal(bExpected, SaveStateContent.bSaveRAM);
			}
		}
	}
}
