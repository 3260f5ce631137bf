/*
 * Main window of a viewer and editor for save-state files. Loading fills the static
 * SaveStateContent, and AssignContent copies its arrays into DynamicByteProvider objects. Those
 * objects are shown by hex boxes, property grids and the palette drawer, and a native renderer
 * draws the screen from four of them. Edits stay in the providers until ActuateData copies them
 * back into SaveStateContent, which Save and Save As then write to disk. szLoadedPathFileName and
 * SaveStateContent.bVersion together decide which menu items are enabled, what the status bar says
 * and the default name in every save dialog. The palette and VDP RAM exporters write bytes from
 * SaveStateContent or colors from the palette drawer as bin, C header, RIFF, GIMP or RomArtist
 * files.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HexEdit;

namespace SSViewer
{
	public partial class MainForm : Form
	{
		// do not forget to place VDPReneder.dll (compiled for x86 app. platform) to the same folder ^_^
		[DllImport("gdi32.dll", CharSet = CharSet.Auto)]
		public static extern bool DeleteObject(IntPtr hObject);
		/// <summary>
		/// Takes four unmanaged buffers and a flag word and returns a GDI bitmap handle.
		/// InvalidateScreenBox turns that handle into a Bitmap and then releases it with
		/// DeleteObject.
		/// </summary>
		[DllImport("VDPRenderer.dll", EntryPoint = "?VDPRenderScreen@@YAPAUHBITMAP__@@PAE000I@Z", CallingConvention = CallingConvention.Cdecl)] // VC++ compilators adding some prefix. Use dumpbin, people, use it!
		private static extern IntPtr VDPRenderScreen(IntPtr bVDPRAM, IntPtr bCRAM, IntPtr bVSRAM, IntPtr bVDPRegisters, uint wFlags);

		// Renderer Flags
		static ushort bRENDER_BGA = 0x0001;
		/// <summary>
		/// Each flag is a separate bit, so flags combine with | and are tested with &amp;. The
		/// three RENDER bits are user toggles kept in RenderOptions, while the FLIP and SLICE bits
		/// are added on every render call.
		/// </summary>
		static ushort bRENDER_BGB = 0x0002;
		static ushort bRENDER_SPRITES = 0x0004;
		static ushort bFLIP_VSRAM = 0x0008;
		static ushort bFLIP_VRAM = 0x0010;
		static ushort bFLIP_CRAM = 0x0020;
		static ushort bSLICE_CRAM = 0x0040;

		/// <summary>
		/// Starts with planes A and B and sprites all on, which is 0x0007. Only the three Show
		/// handlers change it.
		/// </summary>
		private int RenderOptions = bRENDER_BGA | bRENDER_BGB | bRENDER_SPRITES;
		/// <summary>
		/// An empty string means no file is loaded. The field is static, so it is shared by every
		/// MainForm instance.
		/// </summary>
		private static string szLoadedPathFileName;

		public MainForm()
		{
			// Reset before InitializeComponent, so that no handler can see a stale name.
			szLoadedPathFileName = "";
			InitializeComponent();
		}

		/// <summary>
		/// Copies a managed byte array into memory from AllocHGlobal, and the caller must free it
		/// with FreeHGlobal. The array needs at least one byte, because an empty array throws at
		/// bManagedCopy[0] when the element size is read.
		/// </summary>
		private IntPtr MakeUnmanagedCopy(Byte[] bManagedCopy)
		{
			// For a byte array the element size is 1, so the allocation is exactly Length bytes.
			IntPtr ret_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(bManagedCopy[0]) * bManagedCopy.Length);
			Marshal.Copy(bManagedCopy, 0, ret_ptr, bManagedCopy.Length);
			return ret_ptr;
		}

		/// <summary>
		/// Renders the screen into pbScreen. This does nothing while bVersion is Invalid, so
		/// pbScreen.Image stays null until a state is loaded, and the Tools menu items stay
		/// disabled until then.
		/// </summary>
		private void InvalidateScreenBox()
		{
			if (SaveStateContent.bVersion == SaveStateContent.SaveStateType.Invalid)
				return;

			// The buffers come from the providers rather than from SaveStateContent, so the render
			// follows what the hex views currently hold.
			IntPtr ptrVDPRAM = MakeUnmanagedCopy(byteProviderVDPRAM.Bytes.ToArray());
			IntPtr ptrCRAM = MakeUnmanagedCopy(byteProviderCRAM.Bytes.ToArray());
			IntPtr ptrVSRAM = MakeUnmanagedCopy(byteProviderVSRAM.Bytes.ToArray());
			IntPtr ptrVDPRegisters = MakeUnmanagedCopy(byteProviderVDPRegistersHEX.Bytes.ToArray());

			// With every layer on, the word is 0x0007 | 0x0078 = 0x007F. With plane A turned off,
			// it is 0x0006 | 0x0078 = 0x007E.
			IntPtr hBmp = VDPRenderScreen(ptrVDPRAM,ptrCRAM, ptrVSRAM, ptrVDPRegisters, (ushort)(RenderOptions | bFLIP_VSRAM | bFLIP_VRAM | bFLIP_CRAM | bSLICE_CRAM));
			
			Bitmap scr = Image.FromHbitmap(hBmp);

			// The native buffers are freed right after the call returns, so the renderer may use
			// them only during the call.
			Marshal.FreeHGlobal(ptrVDPRAM);
			Marshal.FreeHGlobal(ptrCRAM);
			Marshal.FreeHGlobal(ptrVSRAM);
			Marshal.FreeHGlobal(ptrVDPRegisters);
			
			// Releases the GDI handle returned by the renderer, after FromHbitmap has built the
			// managed Bitmap from it.
			DeleteObject(hBmp);

			// The previous render is released once the new one is shown.
			Image imgOld = pbScreen.Image;
			// The old image is disposed only after the swap, so the PictureBox never paints an
			// image that has already been disposed.
			pbScreen.Image = scr;
			if (imgOld != null)
				imgOld.Dispose();
		}

		/// <summary>
		/// Spreads the freshly loaded SaveStateContent over every view and then renders the screen.
		/// The loader calls it only after SaveStateContent.Load succeeds.
		/// </summary>
		private void AssignContent()
		{
			// vdp ram
			byteProviderVDPRAM.ForceDataAssign(SaveStateContent.bVDPRAM);
			// Each provider is marked bSizeFixed after its data is assigned. For CPU RAM, VDP
			// registers, VSRAM and BRAM this overrides the false value set in the Designer.
			byteProviderVDPRAM.bSizeFixed = true;
			bvVideoRAM.ByteProvider = byteProviderVDPRAM;

			// cpu ram
			byteProviderCPURAM.ForceDataAssign(SaveStateContent.bCPURAM);
			byteProviderCPURAM.bSizeFixed = true;
			bvCPURAM.ByteProvider = byteProviderCPURAM;

			// palettes
			paletteDrawer.AssignPaletteData(SaveStateContent.bPalettes);

			// cpu registers
			pgRegisters.SelectedObject = SaveStateContent.cRegsDataObj;
			
			// vdp registers as property object
			pgVDPRegisters.SelectedObject = SaveStateContent.cVDPRegsDataObj;

			//vdp registers as hex view
			byteProviderVDPRegistersHEX.ForceDataAssign(SaveStateContent.bVDPRegisters);
			byteProviderVDPRegistersHEX.bSizeFixed = true;
			bvVDPRegistersHEX.ByteProvider = byteProviderVDPRegistersHEX;

			// colors only
			byteProviderCRAM.ForceDataAssign(SaveStateContent.bPalettes);
			// CRAM feeds two views: the palette drawer above and this hex box below. Both are
			// filled from the same bPalettes array.
			byteProviderCRAM.bSizeFixed = true;
			bvCRAM.ByteProvider = byteProviderCRAM;

			// vsram
			byteProviderVSRAM.ForceDataAssign(SaveStateContent.bVSRAM);
			byteProviderVSRAM.bSizeFixed = true;
			bvScrollRAM.ByteProvider = byteProviderVSRAM;

			// srm
			byteProviderBRAM.ForceDataAssign(SaveStateContent.bSaveRAM);
			byteProviderBRAM.bSizeFixed = true;
			bvBRAM.ByteProvider = byteProviderBRAM;

			// no off-view
			InvalidateScreenBox();
		}

		private void loadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog opd = new OpenFileDialog();
			opd.CheckFileExists = true;
			opd.CheckPathExists = true;
			opd.Title = "Select Save State Files";
			opd.Filter = "All supported files (*.00?;*.?;*.gs?)|*.001;*.002;*.003;*.004;*.005;*.006;*.007;*.008;*.1;*.2;*.3;*.4;*.5;*.6;*.7;*.8;*.gs?|InviteDRIVE v6 Save State Files (*.00?)|*.001;*.002;*.003;*.004;*.005;*.006;*.007;*.008|InviteDRIVE v4 Save State Files (*.?)|*.1;*.2;*.3;*.4;*.5;*.6;*.7;*.8|GENS Save State Files(*.gs?)|*.gs?|All files (*.*)|*.*";
			if (opd.ShowDialog() == DialogResult.OK)
			{
				// On success the path is recorded, the status bar is drawn and then the views are
				// filled. On failure the path is cleared, so the status shows "none" and the Tools
				// items stay disabled.
				if (SaveStateContent.Load(opd.FileName))
				{
					szLoadedPathFileName = opd.FileName;
					DrawStatus();
					AssignContent();
				}
				else
				{
					szLoadedPathFileName = "";
					DrawStatus();
				}
			}
		}

		private void fixedWidthToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Flips the check mark and passes the new state on to the palette drawer.
			fixedWidthToolStripMenuItem.Checked = (fixedWidthToolStripMenuItem.Checked) ? false : true;
			paletteDrawer.FixedWidth(fixedWidthToolStripMenuItem.Checked);
		}

		private void DrawStatus()
		{
			string szStatusString;
			
			// Either an invalid state or an empty path shows "none". Both must be set for the file
			// details to appear.
			if (SaveStateContent.bVersion == SaveStateContent.SaveStateType.Invalid || szLoadedPathFileName == "")
			{
				szStatusString = "none";
			}
			else
			{
				string ext = Path.GetExtension(szLoadedPathFileName);
				szStatusString = Path.GetFileName(szLoadedPathFileName);
				if (SaveStateContent.bVersion == SaveStateContent.SaveStateType.GENS_VersionX)
				{
					szStatusString += ", SaveState Type: GENs";
				}
				else if (SaveStateContent.bVersion == SaveStateContent.SaveStateType.GENS_VersionX2)
				{
					szStatusString += ", SaveState Type: GENsX2";
				}
				else
				{
					// ID_Version6 gives 4 | 2 = 6, and any other non-GENS type gives 4. The status
					// then reads "IDv6" or "IDv4".
					int iVersion = 4 | (SaveStateContent.bVersion == SaveStateContent.SaveStateType.ID_Version6 ? 2 : 0);
					int iSlot;
					szStatusString += ", SaveState Type: IDv" + iVersion;
					// The slot number comes from the extension with the dot removed, so ".003"
					// gives 3 and ".7" gives 7. An extension that is not a number gives slot 0.
					if (!int.TryParse(ext.Replace(".", ""), out iSlot))
						iSlot = 0;
					szStatusString += ", slot: " + iSlot;
				}
				
				szStatusString += (SaveStateContent.IsSRAMExists) ? ", Battery SRAM Loaded" : ", No Battery SRAM Loaded";
			}

			// The text turns red whenever no battery SRAM is present, including when it reads
			// "none".
			toolStripStatusText.ForeColor = SaveStateContent.IsSRAMExists ? Color.Black : Color.Red;
			toolStripStatusText.Text = szStatusString;
		}

		private void palleteDrawer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The result of PointToNumber is discarded here.
			paletteDrawer.PointToNumber(e.Location);
		}

		private void cmVDPRam_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			copyToolStripMenuItem.Enabled = bvVideoRAM.CanCopy();
			// Save as *.bin is enabled together with Select All, both following
			// bvVideoRAM.CanSelectAll().
			saveAsbinToolStripMenuItem.Enabled = selectAllToolStripMenuItem.Enabled = bvVideoRAM.CanSelectAll();
			fixedViewToolStripMenuItem.Checked = bvVideoRAM.UseFixedBytesPerLine;
			showASCIIToolStripMenuItem.Checked = bvVideoRAM.StringViewVisible;
			showGroupSeparatorToolStripMenuItem.Checked = bvVideoRAM.GroupSeparatorVisible;
		}

		private void fixedViewToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			var tsmItem = (ToolStripMenuItem)sender;
			// Each toggle handler flips the checked state of the sender and copies it to its hex
			// box setting. The Opening handlers set the mark from the box before the menu shows,
			// so the two stay in step.
			tsmItem.Checked = (tsmItem.Checked) ? false : true;
			bvVideoRAM.UseFixedBytesPerLine = tsmItem.Checked;
		}

		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bvVideoRAM.SelectAll();
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bvVideoRAM.CopyHex();
		}

		private void showASCIIToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var tsmItem = (ToolStripMenuItem)sender;
			tsmItem.Checked = (tsmItem.Checked) ? false : true;
			bvVideoRAM.StringViewVisible = tsmItem.Checked;
		}
		private void showGroupSeparatorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var tsmItem = (ToolStripMenuItem)sender;
			tsmItem.Checked = (tsmItem.Checked) ? false : true;
			bvVideoRAM.GroupSeparatorVisible = tsmItem.Checked;
		}
		private void tsmCRAMHexView_Click(object sender, EventArgs e)
		{
			var tsmItem = (ToolStripMenuItem)sender;
			tsmItem.Checked = (tsmItem.Checked) ? false : true;
			bvCRAM.UseFixedBytesPerLine = tsmItem.Checked;
		}

		private void cmCRAM_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			tsmCRAMCopy.Enabled = bvCRAM.CanCopy();
			tsmCRAMSelectAll.Enabled = bvCRAM.CanSelectAll();
			tsmCRAMHexView.Checked = bvCRAM.UseFixedBytesPerLine;
		}

		private void tsmCRAMSelectAll_Click(object sender, EventArgs e)
		{
			bvCRAM.SelectAll();
		}

		private void tsmCRAMCopy_Click(object sender, EventArgs e)
		{
			bvCRAM.CopyHex();
		}

		private void cmCPURam_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			tsCPURAM_Copy.Enabled = bvCPURAM.CanCopy();
			tsCPURAM_SelectAll.Enabled = bvCPURAM.CanSelectAll();
			tsCPURAM_FixedHexView.Checked = bvCPURAM.UseFixedBytesPerLine;
			tsCPURAM_ShowASCII.Checked = bvCPURAM.StringViewVisible;
			tsCPURAM_ShowGroupSeparator.Checked = bvCPURAM.GroupSeparatorVisible;
		}

		private void tsCPURAM_Copy_Click(object sender, EventArgs e)
		{
			bvCPURAM.CopyHex();
		}

		private void tsCPURAM_SelectAll_Click(object sender, EventArgs e)
		{
			bvCPURAM.SelectAll();
		}

		private void tsCPURAM_FixedHexView_Click(object sender, EventArgs e)
		{
			var tsmItem = (ToolStripMenuItem)sender;
			tsmItem.Checked = (tsmItem.Checked) ? false : true;
			bvCPURAM.UseFixedBytesPerLine = tsmItem.Checked;
		}

		private void tsCPURAM_ShowASCII_Click(object sender, EventArgs e)
		{
			var tsmItem = (ToolStripMenuItem)sender;
			tsmItem.Checked = (tsmItem.Checked) ? false : true;
			bvCPURAM.StringViewVisible = tsmItem.Checked;
		}
		private void tsCPURAM_ShowGroupSeparator_Click(object sender, EventArgs e)
		{
			var tsmItem = (ToolStripMenuItem)sender;
			tsmItem.Checked = (tsmItem.Checked) ? false : true;
			bvCPURAM.GroupSeparatorVisible = tsmItem.Checked;
		}

		private void cmScreen_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Each show item is checked when its bit is set in RenderOptions.
			showPlaneAToolStripMenuItem.Checked = (RenderOptions & bRENDER_BGA) != 0;
			showPlaneBToolStripMenuItem.Checked = (RenderOptions & bRENDER_BGB) != 0;
			showSpritesToolStripMenuItem.Checked = (RenderOptions & bRENDER_SPRITES) != 0;
			zoomViewToolStripMenuItem.Checked = pbScreen.SizeMode == PictureBoxSizeMode.Zoom;
			normalViewToolStripMenuItem.Checked = pbScreen.SizeMode == PictureBoxSizeMode.CenterImage;
			stretchViewToolStripMenuItem.Checked = pbScreen.SizeMode == PictureBoxSizeMode.StretchImage;
		}

		private void showPlaneAToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showPlaneAToolStripMenuItem.Checked = (showPlaneAToolStripMenuItem.Checked) ? false : true;
			// ~bRENDER_BGA is promoted to int and becomes -2 (all bits set except bit 0), so only
			// plane A's bit is cleared. The next line sets it again if the item is now checked.
			RenderOptions &= ~bRENDER_BGA;
			RenderOptions |= showPlaneAToolStripMenuItem.Checked ? bRENDER_BGA : 0;
			InvalidateScreenBox();
		}

		private void showPlaneBToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showPlaneBToolStripMenuItem.Checked = (showPlaneBToolStripMenuItem.Checked) ? false : true;
			RenderOptions &= ~bRENDER_BGB;
			RenderOptions |= showPlaneBToolStripMenuItem.Checked ? bRENDER_BGB : 0;
			InvalidateScreenBox();
		}

		private void showSpritesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showSpritesToolStripMenuItem.Checked = (showSpritesToolStripMenuItem.Checked) ? false : true;
			RenderOptions &= ~bRENDER_SPRITES;
			RenderOptions |= showSpritesToolStripMenuItem.Checked ? bRENDER_SPRITES : 0;
			InvalidateScreenBox();
		}

		private void zoomViewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The three size modes act as a radio group: one is checked and the other two are
			// cleared. cmScreen_Opening also recomputes them from SizeMode.
			zoomViewToolStripMenuItem.Checked = true;
			normalViewToolStripMenuItem.Checked = stretchViewToolStripMenuItem.Checked = false;
			pbScreen.SizeMode = PictureBoxSizeMode.Zoom;
		}

		private void normalViewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			normalViewToolStripMenuItem.Checked = true;
			zoomViewToolStripMenuItem.Checked = stretchViewToolStripMenuItem.Checked = false;
			pbScreen.SizeMode = PictureBoxSizeMode.CenterImage;
		}

		private void stretchViewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			stretchViewToolStripMenuItem.Checked = true;
			normalViewToolStripMenuItem.Checked = zoomViewToolStripMenuItem.Checked = false;
			pbScreen.SizeMode = PictureBoxSizeMode.StretchImage;
		}

		private void select_all__VSRAM_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bvScrollRAM.SelectAll();
		}

		private void Fixed_view__VSRAM_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var tsmItem = (ToolStripMenuItem)sender;
			tsmItem.Checked = (tsmItem.Checked) ? false : true;
			bvScrollRAM.UseFixedBytesPerLine = tsmItem.Checked;
		}

		private void copy_VSRAM_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bvScrollRAM.CopyHex();
		}

		private void cmVSRAM_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only the fixed-view mark is refreshed here. Copy and Select All keep their current
			// enabled state.
			Fixed_view__VSRAM_ToolStripMenuItem.Checked = bvScrollRAM.UseFixedBytesPerLine;
		}

		/// <summary>
		/// toolStripMenuItem1, 2 and 3 are the Copy, Select All and Fixed Hex view items of the
		/// BRAM context menu.
		/// </summary>
		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			bvBRAM.CopyHex();
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			bvBRAM.SelectAll();
		}

		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			var tsmItem = (ToolStripMenuItem)sender;
			tsmItem.Checked = (tsmItem.Checked) ? false : true;
			bvBRAM.UseFixedBytesPerLine = tsmItem.Checked;
		}

		private void cmBRAM_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			toolStripMenuItem3.Checked = bvBRAM.UseFixedBytesPerLine;
		}

		private void fileToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
		{
			// Save As needs only a loaded state. Save also needs an IDv4 or IDv6 state and at
			// least one provider with changes.
			saveAsToolStripMenuItem.Enabled = SaveStateContent.bVersion != SaveStateContent.SaveStateType.Invalid;
			saveToolStripMenuItem.Enabled = (SaveStateContent.bVersion == SaveStateContent.SaveStateType.ID_Version4 || SaveStateContent.bVersion == SaveStateContent.SaveStateType.ID_Version6)
				&& (byteProviderVDPRAM.HasChanges() || byteProviderCPURAM.HasChanges()
					|| byteProviderVDPRegistersHEX.HasChanges() || byteProviderCRAM.HasChanges()
					|| byteProviderVSRAM.HasChanges() || byteProviderBRAM.HasChanges());
		}

		/// <summary>
		/// With bApplyChanges set to false, the provider's Bytes are read without calling
		/// ApplyChanges first.
		/// </summary>
		private byte[] GetDataFromProvider(DynamicByteProvider dbp, bool bApplyChanges = true)
		{
			if (bApplyChanges)
				dbp.ApplyChanges();
			return dbp.Bytes.ToArray();
		}

		private void ActuateData(bool bApplyChanges = true)
		{
			// Pulls every edited area back into SaveStateContent, so that Save writes what the
			// views hold. CPU registers come from the property-grid object, and the rest come from
			// the providers.
			SaveStateContent.Registers = SaveStateContent.cRegsDataObj.GetData();
			SaveStateContent.bVDPRAM = GetDataFromProvider(byteProviderVDPRAM, bApplyChanges);
			SaveStateContent.bCPURAM = GetDataFromProvider(byteProviderCPURAM, bApplyChanges);
			SaveStateContent.bVDPRegisters = GetDataFromProvider(byteProviderVDPRegistersHEX, bApplyChanges);
			SaveStateContent.bPalettes = GetDataFromProvider(byteProviderCRAM, bApplyChanges);
			SaveStateContent.bVSRAM = GetDataFromProvider(byteProviderVSRAM, bApplyChanges);
			SaveStateContent.bSaveRAM = GetDataFromProvider(byteProviderBRAM, bApplyChanges);
		}

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ActuateData();
			// Writes to the last loaded or Save As path, using ID_VersionDefault as the type.
			SaveStateContent.Save(szLoadedPathFileName, SaveStateContent.SaveStateType.ID_VersionDefault); // default we save as last type
		}

		private void byteProviderCRAM_Changed(object sender, System.EventArgs e)
		{
			// Keeps the palette drawer in step with hex edits to CRAM by reading the provider
			// without applying its changes.
			paletteDrawer.AssignPaletteData(GetDataFromProvider(byteProviderCRAM,false));
		}

		private void pgVDPRegisters_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// A property-grid edit to a VDP register is pushed into the hex provider. The handler
			// below pushes hex edits the other way, into DataBytes.
			byteProviderVDPRegistersHEX.ForceDataAssign(SaveStateContent.cVDPRegsDataObj.DataBytes);
		}

		private void byteProviderVDPRegistersHEX_Changed(object sender, System.EventArgs e)
		{
			SaveStateContent.cVDPRegsDataObj.DataBytes = byteProviderVDPRegistersHEX.Bytes.ToArray();
		}

		private void tcDataTabs_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// The screen is re-rendered each time its tab is selected, so edits made in the other
			// tabs show up there.
			if (e.TabPage == tabScreen)
			{
				InvalidateScreenBox();
			}
		}

		private void paletteDrawer_DoubleClick(object sender, EventArgs e)
		{
			MouseEventArgs me = (MouseEventArgs)e;
			// A negative number means the click did not land on a color cell.
			int iNumber = paletteDrawer.PointToNumber(me.Location);
			if (iNumber < 0) return;
			colorDialog1.Color = paletteDrawer.GetColor(iNumber);
			colorDialog1.ShowHelp = true;
			int[] _savedcolors = new int[16];
			for (int i = 0; i < 16; i++)
				_savedcolors[i] = ColorTranslator.ToOle(paletteDrawer.GetColor(i + (iNumber & 0xF0)));
			colorDialog1.FullOpen = true;
			colorDialog1.CustomColors = _savedcolors;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				int newColor = paletteDrawer.MakeColor(colorDialog1.Color);
				// Each color takes two bytes, so color 37 is written at offset 74 of bPalettes.
				// Then the drawer, the CRAM provider and the hex box are refreshed from that
				// array.
				paletteDrawer.MakeColorBytes(newColor).CopyTo(SaveStateContent.bPalettes, iNumber << 1);
				paletteDrawer.AssignPaletteData(SaveStateContent.bPalettes);
				byteProviderCRAM.ForceDataAssign(SaveStateContent.bPalettes);
				bvCRAM.Invalidate();
			}

		}

		private void importSaveRamToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog opd = new OpenFileDialog();
			opd.CheckFileExists = true;
			opd.CheckPathExists = true;
			opd.Title = "Select Save State Files";
			opd.Filter = "Battery Backed Save RAM File (*.srm)|*.srm|All files (*.*)|*.*";

			if (opd.ShowDialog() == DialogResult.OK)
			{
				if (SaveStateContent.LoadSRAM(opd.FileName))
				{
					byteProviderBRAM.ForceDataAssign(SaveStateContent.bSaveRAM);
					// Rewrites byte 0 with the value it already holds, using the provider's write
					// path instead of ForceDataAssign.
					byteProviderBRAM.WriteByte(0, SaveStateContent.bSaveRAM[0]);
					bvBRAM.Invalidate();
					DrawStatus();
				}
			}
		}

		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfdScripts = new SaveFileDialog();
			sfdScripts.OverwritePrompt = true;
			sfdScripts.CheckPathExists = true;
			sfdScripts.Title = "Select Save State File (Extension .001 means Slot 1, .002 - Slot 2 and etc...)";
			sfdScripts.Filter = "InviteDRIVE v6 Slot1 (*.001)|*.001"
								+ "|InviteDRIVE v6 Slot2 (*.002)|*.002"
								+ "|InviteDRIVE v6 Slot3 (*.003)|*.003"
								+ "|InviteDRIVE v6 Slot4 (*.004)|*.004"
								+ "|InviteDRIVE v6 Slot5 (*.005)|*.005"
								+ "|InviteDRIVE v6 Slot6 (*.006)|*.006"
								+ "|InviteDRIVE v6 Slot7 (*.007)|*.007"
								+ "|InviteDRIVE v6 Slot8 (*.008)|*.008"
								+ "|InviteDRIVE v4 Slot1 (*.1)|*.1"
								+ "|InviteDRIVE v4 Slot2 (*.2)|*.2"
								+ "|InviteDRIVE v4 Slot3 (*.3)|*.3"
								+ "|InviteDRIVE v4 Slot4 (*.4)|*.4"
								+ "|InviteDRIVE v4 Slot5 (*.5)|*.5"
								+ "|InviteDRIVE v4 Slot6 (*.6)|*.6"
								+ "|InviteDRIVE v4 Slot7 (*.7)|*.7"
								+ "|InviteDRIVE v4 Slot8 (*.8)|*.8";
			sfdScripts.AddExtension = true;
			// The default name is the loaded file's name without its extension; the dialog adds
			// the chosen filter's slot extension to a name typed without one.
			sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName);
			if (sfdScripts.ShowDialog() == DialogResult.OK)
			{
				// Copies the edits into SaveStateContent before the type is chosen and the file is
				// written.
				ActuateData();
				// FilterIndex is 1-based. Indexes 1-8 are the v6 entries and 9-16 the v4 entries,
				// so for example "*.3" is index 11 and saves as v4. A name typed with an extension
				// is kept as typed.
				if (SaveStateContent.Save(sfdScripts.FileName, (sfdScripts.FilterIndex > 8)
						? SaveStateContent.SaveStateType.ID_Version4
						: SaveStateContent.SaveStateType.ID_Version6))
				{
					// The saved file becomes the loaded one, for the status bar and later Saves.
					szLoadedPathFileName = sfdScripts.FileName;
					DrawStatus();
				}
			}
		}

		private void totalScreenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (pbScreen.Image != null)
			{
				SaveFileDialog sfdScripts = new SaveFileDialog();
				sfdScripts.OverwritePrompt = true;
				sfdScripts.CheckPathExists = true;
				sfdScripts.Title = "Select image file";
				sfdScripts.Filter = "Windows bitmap (*.bmp)|*.bmp"
									+ "|Major graphic (*.emf)|*.emf"
									+ "|Exchangeable image (*.exif)|*.exif"
									+ "|Graphics Interchange (*.gif)|*.gif"
									+ "|Joint Photographic Experts Group (*.jpeg)|*.jpeg"
									+ "|Portable Network Graphics (*.png)|*.png"
									+ "|Tagged Image (*.tif)|*.tif"
									+ "|Windows Metafile (*.wmf)|*.wmf";

				sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName);
				if (sfdScripts.ShowDialog() == DialogResult.OK)
				{
					// FilterIndex is 1-based, so *.png, the sixth filter, reaches case 5.
					switch (sfdScripts.FilterIndex - 1)
					{
						case 0: pbScreen.Image.Save(sfdScripts.FileName, System.Drawing.Imaging.ImageFormat.Bmp); break;
						case 1: pbScreen.Image.Save(sfdScripts.FileName, System.Drawing.Imaging.ImageFormat.Emf); break;
						case 2: pbScreen.Image.Save(sfdScripts.FileName, System.Drawing.Imaging.ImageFormat.Exif); break;
						case 3: pbScreen.Image.Save(sfdScripts.FileName, System.Drawing.Imaging.ImageFormat.Gif); break;
						case 4: pbScreen.Image.Save(sfdScripts.FileName, System.Drawing.Imaging.ImageFormat.Jpeg); break;
						case 5: pbScreen.Image.Save(sfdScripts.FileName, System.Drawing.Imaging.ImageFormat.Png); break;
						case 6: pbScreen.Image.Save(sfdScripts.FileName, System.Drawing.Imaging.ImageFormat.Tiff); break;
						case 7: pbScreen.Image.Save(sfdScripts.FileName, System.Drawing.Imaging.ImageFormat.Wmf); break;
					}
				}
			}
		}

		private void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			// All three Tools items share one condition: a loaded file name and a rendered screen
			// image.
			exportSaveRamToolStripMenuItem.Enabled = totalScreenToolStripMenuItem.Enabled
				= importSaveRamToolStripMenuItem.Enabled
				= szLoadedPathFileName != "" && pbScreen.Image != null;
		}

		private void exportSaveRamToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfdScripts = new SaveFileDialog();
			sfdScripts.OverwritePrompt = true;
			sfdScripts.CheckPathExists = true;
			sfdScripts.Title = "Select Save RAM File";
			sfdScripts.Filter = "Battery Backed Save RAM File (*.srm)|*.srm";
			sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName);
			// The extension test only matches names that still have a dot. For example, "a.b.001"
			// becomes "a.b", which then becomes "a.b.srm".
			if (Path.GetExtension(sfdScripts.FileName) != "") sfdScripts.FileName += ".srm";

			if (sfdScripts.ShowDialog() == DialogResult.OK)
			{
				SaveStateContent.SaveSRAM(sfdScripts.FileName);
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox1 abAboutBox = new AboutBox1();
			abAboutBox.ShowDialog();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Checks every provider for changes. Answering No cancels the exit.
			if (byteProviderVDPRAM.HasChanges() || byteProviderCPURAM.HasChanges()
					|| byteProviderVDPRegistersHEX.HasChanges() || byteProviderCRAM.HasChanges()
					|| byteProviderVSRAM.HasChanges() || byteProviderBRAM.HasChanges())
			{
				if (MessageBox.Show("You are have made some changes and doe's not save it. Exit anyway?", "Exception", MessageBoxButtons.YesNo) == DialogResult.No)
					return;
			}

			Close();
		}

		private void colorDrawerStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// All five palette export entries are enabled together, gated on
			// bvCRAM.CanSelectAll().
			exportGIMPPaletteToolStripMenuItem.Enabled = exportRIFFPaletteToolStripMenuItem.Enabled
				= saverapToolStripMenuItem.Enabled = savebinToolStripMenuItem.Enabled = exportAshToolStripMenuItem.Enabled = bvCRAM.CanSelectAll();
		}

		/// <summary>
		/// Writes bPalettes byte for byte, so hex edits in bvCRAM appear only after ActuateData.
		/// Changes made through the color dialog appear at once, because that handler writes into
		/// bPalettes directly.
		/// </summary>
		public bool SaveBINPalette(string sFileName)
		{
			try
			{
				using (FileStream fs = File.Open(sFileName, FileMode.OpenOrCreate))
				{
					// Truncating the file that OpenOrCreate opened keeps old bytes from remaining
					// after shorter new output.
					fs.SetLength(0);
					using (StreamWriter sw = new StreamWriter(fs))
					{
						foreach (byte bColor in SaveStateContent.bPalettes)
						{
							fs.WriteByte(bColor);
						}
					}
					fs.Close();
				}
			}
			catch (IOException ex)
			{
				// Only IOException is caught and shown, and the method then returns false. Any
				// other exception reaches the caller.
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
		}

		private void SaveBINPalette()
		{
			SaveFileDialog sfdScripts = new SaveFileDialog();
			sfdScripts.OverwritePrompt = true;
			sfdScripts.CheckPathExists = true;
			sfdScripts.Title = "Select Save binary file";
			sfdScripts.Filter = "Binary files (*.bin)|*.bin";
			// The default name is the loaded file's name followed by "_pal".
			sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName) + "_pal";
			if (Path.GetExtension(sfdScripts.FileName) != "") sfdScripts.FileName += ".bin";

			if (sfdScripts.ShowDialog() == DialogResult.OK)
			{
				SaveBINPalette(sfdScripts.FileName);
			}
		}

		/// <summary>
		/// Writes four 16-entry unsigned short arrays, named pal0 to pal3, with each entry's color
		/// number in a trailing comment.
		/// </summary>
		public bool SaveHPalette(string sFileName)
		{
			try
			{
				using (FileStream fs = File.Open(sFileName, FileMode.OpenOrCreate))
				{
					fs.SetLength(0);
					using (StreamWriter sw = new StreamWriter(fs))
					{
						sw.WriteLine("// C Header file.");
						sw.WriteLine("// Generated by InviteDrive Save State Viewer.");
						sw.WriteLine("");
						for (int iPalNumber = 0; iPalNumber < 4; iPalNumber++)
						{
							// The braces are passed as arguments because a literal brace inside a
							// format string would be read as a placeholder.
							sw.WriteLine("unsigned short pal{0}[16] = {1}", iPalNumber, "{");
							for (int iColorNumber = 0; iColorNumber < 16; iColorNumber++)
							{
								// Palette p, color c is drawer index p * 16 + c, so pal2 color 5
								// reads index 37.
								int iColorValue = paletteDrawer.GetColorData(iColorNumber + iPalNumber * 16);
								sw.WriteLine("\t0x{0}, /* {1} */", iColorValue.ToString("X4"), iColorNumber.ToString("D2"));
							}
							sw.WriteLine("{1}  /* pal{0} */", iPalNumber, "}");
							sw.WriteLine("");
						}
					}
					fs.Close();
				}
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
		}

		private void SaveHPalette()
		{
			SaveFileDialog sfdScripts = new SaveFileDialog();
			sfdScripts.OverwritePrompt = true;
			sfdScripts.CheckPathExists = true;
			sfdScripts.Title = "Select Save C header file";
			sfdScripts.Filter = "C header file (*.h)|*.h";
			sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName);
			if (Path.GetExtension(sfdScripts.FileName) != "") sfdScripts.FileName += ".h";

			if (sfdScripts.ShowDialog() == DialogResult.OK)
			{
				SaveHPalette(sfdScripts.FileName);
			}
		}

		/// <summary>
		/// Builds a RIFF "PAL " file in memory and writes it in one call. A negative iPalNumber
		/// exports all 64 colors, and 0 to 3 export one 16-color palette.
		/// </summary>
		public bool SaveRIFFPalette(string sFileName, int iPalNumber)
		{
			try
			{
				byte[] bRIFFPalette;
				UInt16 dataColors = 16;
				UInt16 dataPalatte;
				int dataLen;
				// Worked example for one palette: 16 colors give a data chunk of 4 + 64 = 68 bytes
				// and a file of 24 + 64 = 88 bytes. All palettes give 260 and 280.
				if (iPalNumber < 0) dataColors *= 4;
				dataPalatte = (UInt16)(4 + dataColors * 4);
				dataLen = 24 + dataColors * 4;
				bRIFFPalette = new byte[dataLen];
				bRIFFPalette[0] = 0x52; //'R'
				bRIFFPalette[1] = 0x49; //'I'
				bRIFFPalette[2] = 0x46; //'F'
				bRIFFPalette[3] = 0x46; //'F'
				// The RIFF size counts everything after the first 8 bytes, so 88 - 8 = 80 for one
				// palette.
				WordHelpers.PutInt32(dataLen - 8 /*'RIFF' + iLen*/, bRIFFPalette, 4);
				bRIFFPalette[8] = 0x50; //'P'
				bRIFFPalette[9] = 0x41; //'A'
				bRIFFPalette[10] = 0x4c; //'L'
				bRIFFPalette[11] = 0x20; //' '
				bRIFFPalette[12] = 0x64; //'d'
				bRIFFPalette[13] = 0x61; //'a'
				bRIFFPalette[14] = 0x74; //'t'
				bRIFFPalette[15] = 0x61; //'a'
				// The data chunk size covers the 2-byte version, the 2-byte count and the 4-byte
				// entries.
				WordHelpers.PutInt32(dataPalatte, bRIFFPalette, 16);
				bRIFFPalette[20] = 0x00;
				bRIFFPalette[21] = 0x03; //Microsoft standard
				WordHelpers.PutInt16(dataColors, bRIFFPalette, 22);
				// Each entry is 4 bytes at offset 24 + i * 4. The fourth byte is never set, so it
				// keeps the 0 the new array holds.
				for (int i = 0; i < dataColors; i++)
				{
					Color _color;
					if (iPalNumber >= 0)
					{
						_color = paletteDrawer.GetColor(i + iPalNumber * 16);
					}
					else
					{
						_color = paletteDrawer.GetColor(i);
					}
					int indx = 24 + i * 4;
					bRIFFPalette[indx] = _color.R;
					bRIFFPalette[indx + 1] = _color.G;
					bRIFFPalette[indx + 2] = _color.B;
				}

				using (FileStream fs = File.Open(sFileName, FileMode.OpenOrCreate))
				{
					fs.SetLength(0);
					fs.Write(bRIFFPalette, 0, dataLen);
					fs.Close();
				}
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
		}

		private void SaveRIFFPalette(int iPalNumber)
		{
			SaveFileDialog sfdScripts = new SaveFileDialog();
			sfdScripts.OverwritePrompt = true;
			sfdScripts.CheckPathExists = true;
			sfdScripts.Title = "Select Save RIFF palette";
			sfdScripts.Filter = "RIFF palette File (*.pal)|*.pal";
			// The default name is the loaded name plus the palette number, such as "game2", or
			// "_all" for every palette.
			if (iPalNumber >= 0)
				sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName) + iPalNumber;
			else
				sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName) + "_all";
			if (Path.GetExtension(sfdScripts.FileName) != "") sfdScripts.FileName += ".pal";

			if (sfdScripts.ShowDialog() == DialogResult.OK)
			{
				SaveRIFFPalette(sfdScripts.FileName, iPalNumber);
			}
		}

		public bool SaveGIMPPalette(string sFileName, int iPalNumber)
		{
			// Maps a 3-bit field (0 to 7) of the color data to a component from 0 to 255 through
			// this table.
			int[] colm = { 0, 52, 87, 116, 144, 172, 206, 255 };
			int cCount = 16;
			if (iPalNumber < 0) cCount *= 4;
			try
			{
				using (FileStream fs = File.Open(sFileName, FileMode.OpenOrCreate))
				{
					fs.SetLength(0);
					using (StreamWriter sw = new StreamWriter(fs))
					{
						sw.WriteLine("GIMP Palette");
						sw.WriteLine("Name: {0}", Path.GetFileNameWithoutExtension(sFileName));
						// Columns is 16 for one palette and 64 for all of them.
						sw.WriteLine("Columns: {0}", cCount);
						sw.WriteLine("#");
						for (int i = 0; i < cCount; i++)
						{
							int _color;
							if (iPalNumber >= 0)
							{
								_color = paletteDrawer.GetColorData(i + iPalNumber * 16);
							} else
							{
								_color = paletteDrawer.GetColorData(i);
							}
							// Worked example: data 0x0E0A gives field values 5, 0 and 7, which
							// become 172, 0 and 255 and are written in that order.
							int c0 = colm[(_color >> 1) & 7];
							int c1 = colm[(_color >> 5) & 7];
							int c2 = colm[(_color >> 9) & 7];
							sw.WriteLine("  {0} {1} {2}\t{3}", c0.ToString("D"), c1.ToString("D"), c2.ToString("D"), "Color number: " + i.ToString("D"));
						}
					}
					fs.Close();
				}
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
		}

		private void SaveGIMPPalette(int iPalNumber)
		{
			SaveFileDialog sfdScripts = new SaveFileDialog();
			sfdScripts.OverwritePrompt = true;
			sfdScripts.CheckPathExists = true;
			sfdScripts.Title = "Select Save GIMP palette";
			sfdScripts.Filter = "GIMP palette File (*.gpl)|*.gpl";
			if (iPalNumber >= 0)
				sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName) + iPalNumber;
			else
				sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName);
			if (Path.GetExtension(sfdScripts.FileName) != "") sfdScripts.FileName += ".gpl";

			if (sfdScripts.ShowDialog() == DialogResult.OK)
			{
				SaveGIMPPalette(sfdScripts.FileName,iPalNumber);
			}
		}

		/// <summary>
		/// Writes 16 lines for one palette, so callers pass 0 to 3; there is no all-palettes form.
		/// The fields are decoded with the same table as the GIMP export.
		/// </summary>
		public bool SaveRAPPalette(string sFileName, int iPalNumber)
		{
			int[] colm = { 0, 52, 87, 116, 144, 172, 206, 255 };
			try
			{
				using (FileStream fs = File.Open(sFileName, FileMode.OpenOrCreate))
				{
					fs.SetLength(0);
					using (StreamWriter sw = new StreamWriter(fs))
					{
						sw.WriteLine("RomArtist Palette v1.40");
						sw.WriteLine("");
						
						for (int i = 0; i < 16; i++)
						{
							int _color = paletteDrawer.GetColorData(i + iPalNumber * 16);
							int c0 = colm[(_color >> 1) & 7];
							int c1 = colm[(_color >> 5) & 7];
							int c2 = colm[(_color >> 9) & 7];

							// Writes the components as hex from c2 down to c0, so data 0x0E0A
							// becomes "FF00AC".
							sw.WriteLine("Color{0} = {1}{2}{3}", i.ToString("D2"), c2.ToString("X2"), c1.ToString("X2"), c0.ToString("X2"));
						}
					}
					fs.Close();
				}
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
		}

		private void SaveRAPPalette(int iPalNumber)
		{
			SaveFileDialog sfdScripts = new SaveFileDialog();
			sfdScripts.OverwritePrompt = true;
			sfdScripts.CheckPathExists = true;
			sfdScripts.Title = "Select Save RomArtist palette";
			sfdScripts.Filter = "RomArtist palette File (*.rap)|*.rap";
			// The default name is the loaded file's name with the palette number appended.
			sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName) + iPalNumber;
			if (Path.GetExtension(sfdScripts.FileName) != "") sfdScripts.FileName += ".rap";

			if (sfdScripts.ShowDialog() == DialogResult.OK)
			{
				SaveRAPPalette(sfdScripts.FileName, iPalNumber);
			}
		}

		/// <summary>
		/// Writes SaveStateContent.bVDPRAM, not the provider's bytes, so the file reflects the last
		/// load or ActuateData call.
		/// </summary>
		public bool SaveBINVDPRam(string sFileName)
		{
			try
			{
				using (FileStream fs = File.Open(sFileName, FileMode.OpenOrCreate))
				{
					fs.SetLength(0);
					using (StreamWriter sw = new StreamWriter(fs))
					{
						foreach (byte bVDPRam in SaveStateContent.bVDPRAM)
						{
							fs.WriteByte(bVDPRam);
						}
					}
					fs.Close();
				}
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
		}

		private void SaveBINVDPRam()
		{
			SaveFileDialog sfdScripts = new SaveFileDialog();
			sfdScripts.OverwritePrompt = true;
			sfdScripts.CheckPathExists = true;
			sfdScripts.Title = "Select Save binary file";
			sfdScripts.Filter = "Binary files (*.bin)|*.bin";
			sfdScripts.FileName = Path.GetFileNameWithoutExtension(szLoadedPathFileName) + "_vdp_ram";
			if (Path.GetExtension(sfdScripts.FileName) != "") sfdScripts.FileName += ".bin";

			if (sfdScripts.ShowDialog() == DialogResult.OK)
			{
				SaveBINVDPRam(sfdScripts.FileName);
			}
		}

		/// <summary>
		/// PAL0 to PAL3 under Save *.rap map to palettes 0 to 3.
		/// </summary>
		private void pAL0ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveRAPPalette(0);
		}

		private void pAL1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveRAPPalette(1);
		}

		private void pAL2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveRAPPalette(2);
		}

		private void pAL3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveRAPPalette(3);
		}

		private void exportAshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveHPalette();
		}

		private void savebinToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveBINPalette();
		}

		private void saveAsbinToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveBINVDPRam();
		}

		/// <summary>
		/// The RIFF submenu items pass 0 to 3. ALLPAL passes -1, which means all 64 colors.
		/// </summary>
		private void pAL0ToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			SaveRIFFPalette(0);
		}

		private void pAL1ToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			SaveRIFFPalette(1);
		}

		private void pAL2ToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			SaveRIFFPalette(2);
		}

		private void pAL3ToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			SaveRIFFPalette(3);
		}

		private void aLLPALToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveRIFFPalette(-1);
		}

		/// <summary>
		/// The GIMP submenu follows the same mapping, with ALLPAL passing -1 for all colors.
		/// </summary>
		private void pAL0ToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			SaveGIMPPalette(0);
		}

		private void pAL1ToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			SaveGIMPPalette(1);
		}

		private void pAL2ToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			SaveGIMPPalette(2);
		}

		private void pAL3ToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			SaveGIMPPalette(3);
		}

		private void aLLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveGIMPPalette(-1);
		}


	}
}
