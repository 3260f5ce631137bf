namespace SSViewer
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importSaveRamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportSaveRamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.totalScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusText = new System.Windows.Forms.ToolStripStatusLabel();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.colorDrawerStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.fixedWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.saverapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.savebinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportAshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportRIFFPaletteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL0ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL2ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL3ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.aLLPALToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmVDPRam = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.fixedViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showASCIIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showGroupSeparatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.saveAsbinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmCRAM = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmCRAMCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCRAMSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCRAMSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmCRAMHexView = new System.Windows.Forms.ToolStripMenuItem();
			this.cmCPURam = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsCPURAM_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsCPURAM_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsCPURAM_FixedHexView = new System.Windows.Forms.ToolStripMenuItem();
			this.tsCPURAM_ShowASCII = new System.Windows.Forms.ToolStripMenuItem();
			this.tsCPURAM_ShowGroupSeparator = new System.Windows.Forms.ToolStripMenuItem();
			this.cmScreen = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.showPlaneAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showPlaneBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showSpritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.zoomViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.normalViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stretchViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmVSRAM = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copy_VSRAM_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.select_all_VSRAM_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.Fixed_view__VSRAM_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmBRAM = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.byteProviderEmpty = new HexEdit.DynamicByteProvider();
			this.byteProviderVDPRAM = new HexEdit.DynamicByteProvider();
			this.byteProviderCPURAM = new HexEdit.DynamicByteProvider();
			this.byteProviderVDPRegistersHEX = new HexEdit.DynamicByteProvider();
			this.byteProviderCRAM = new HexEdit.DynamicByteProvider();
			this.byteProviderVSRAM = new HexEdit.DynamicByteProvider();
			this.byteProviderBRAM = new HexEdit.DynamicByteProvider();
			this.tcDataTabs = new TabControlNF();
			this.tabScreen = new TabPageNF();
			this.pbScreen = new System.Windows.Forms.PictureBox();
			this.tabVideoRAM = new TabPageNF();
			this.bvVideoRAM = new HexEdit.HexBox();
			this.tabColorRAM = new TabPageNF();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.paletteDrawer = new PaletteDrawer();
			this.bvCRAM = new HexEdit.HexBox();
			this.tabScrollRAM = new TabPageNF();
			this.bvScrollRAM = new HexEdit.HexBox();
			this.tabVDPRegisters = new TabPageNF();
			this.pgVDPRegisters = new System.Windows.Forms.PropertyGrid();
			this.tabVDPRegistersHEX = new TabPageNF();
			this.bvVDPRegistersHEX = new HexEdit.HexBox();
			this.tabCPURegisters = new TabPageNF();
			this.pgRegisters = new System.Windows.Forms.PropertyGrid();
			this.tabCPURAM = new TabPageNF();
			this.bvCPURAM = new HexEdit.HexBox();
			this.tabSaveRAM = new System.Windows.Forms.TabPage();
			this.bvBRAM = new HexEdit.HexBox();
			this.exportGIMPPaletteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL0ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL1ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL2ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.pAL3ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.aLLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.colorDrawerStrip.SuspendLayout();
			this.cmVDPRam.SuspendLayout();
			this.cmCRAM.SuspendLayout();
			this.cmCPURam.SuspendLayout();
			this.cmScreen.SuspendLayout();
			this.cmVSRAM.SuspendLayout();
			this.cmBRAM.SuspendLayout();
			this.tcDataTabs.SuspendLayout();
			this.tabScreen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbScreen)).BeginInit();
			this.tabVideoRAM.SuspendLayout();
			this.tabColorRAM.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabScrollRAM.SuspendLayout();
			this.tabVDPRegisters.SuspendLayout();
			this.tabVDPRegistersHEX.SuspendLayout();
			this.tabCPURegisters.SuspendLayout();
			this.tabCPURAM.SuspendLayout();
			this.tabSaveRAM.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.viewToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(741, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.loadToolStripMenuItem,
			this.saveToolStripMenuItem,
			this.saveAsToolStripMenuItem,
			this.toolStripSeparator1,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
			// 
			// loadToolStripMenuItem
			// 
			this.loadToolStripMenuItem.Image = global::SSViewer.Properties.Resources.folder_open_icon_16;
			this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
			this.loadToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.loadToolStripMenuItem.Text = "Load";
			this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Image = global::SSViewer.Properties.Resources.save_icon_16;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Image = global::SSViewer.Properties.Resources.export_icon_16;
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.saveAsToolStripMenuItem.Text = "Save As";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(111, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Image = global::SSViewer.Properties.Resources.delete_icon_16;
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.importSaveRamToolStripMenuItem,
			this.exportSaveRamToolStripMenuItem,
			this.toolStripSeparator6,
			this.totalScreenToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.viewToolStripMenuItem.Text = "Tools";
			this.viewToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewToolStripMenuItem_DropDownOpening);
			// 
			// importSaveRamToolStripMenuItem
			// 
			this.importSaveRamToolStripMenuItem.Image = global::SSViewer.Properties.Resources.doc_import_icon_16;
			this.importSaveRamToolStripMenuItem.Name = "importSaveRamToolStripMenuItem";
			this.importSaveRamToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.importSaveRamToolStripMenuItem.Text = "Import Save Ram";
			this.importSaveRamToolStripMenuItem.Click += new System.EventHandler(this.importSaveRamToolStripMenuItem_Click);
			// 
			// exportSaveRamToolStripMenuItem
			// 
			this.exportSaveRamToolStripMenuItem.Image = global::SSViewer.Properties.Resources.doc_export_icon_16;
			this.exportSaveRamToolStripMenuItem.Name = "exportSaveRamToolStripMenuItem";
			this.exportSaveRamToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.exportSaveRamToolStripMenuItem.Text = "Export Save Ram";
			this.exportSaveRamToolStripMenuItem.Click += new System.EventHandler(this.exportSaveRamToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(169, 6);
			// 
			// totalScreenToolStripMenuItem
			// 
			this.totalScreenToolStripMenuItem.Image = global::SSViewer.Properties.Resources.monitor_icon_16;
			this.totalScreenToolStripMenuItem.Name = "totalScreenToolStripMenuItem";
			this.totalScreenToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
			this.totalScreenToolStripMenuItem.Text = "Save Screen Image";
			this.totalScreenToolStripMenuItem.Click += new System.EventHandler(this.totalScreenToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Image = global::SSViewer.Properties.Resources.app_window_16;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.toolStripStatusText});
			this.statusStrip1.Location = new System.Drawing.Point(0, 465);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(741, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(68, 17);
			this.toolStripStatusLabel1.Text = "Loaded file:";
			// 
			// toolStripStatusText
			// 
			this.toolStripStatusText.Name = "toolStripStatusText";
			this.toolStripStatusText.Size = new System.Drawing.Size(34, 17);
			this.toolStripStatusText.Text = "none";
			// 
			// colorDrawerStrip
			// 
			this.colorDrawerStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fixedWidthToolStripMenuItem,
			this.toolStripSeparator8,
			this.saverapToolStripMenuItem,
			this.savebinToolStripMenuItem,
			this.exportAshToolStripMenuItem,
			this.exportRIFFPaletteToolStripMenuItem,
			this.exportGIMPPaletteToolStripMenuItem});
			this.colorDrawerStrip.Name = "colorDrawerStrip";
			this.colorDrawerStrip.Size = new System.Drawing.Size(181, 164);
			this.colorDrawerStrip.Opening += new System.ComponentModel.CancelEventHandler(this.colorDrawerStrip_Opening);
			// 
			// fixedWidthToolStripMenuItem
			// 
			this.fixedWidthToolStripMenuItem.Name = "fixedWidthToolStripMenuItem";
			this.fixedWidthToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.fixedWidthToolStripMenuItem.Text = "FixedWidth";
			this.fixedWidthToolStripMenuItem.Click += new System.EventHandler(this.fixedWidthToolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
			// 
			// saverapToolStripMenuItem
			// 
			this.saverapToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.pAL0ToolStripMenuItem,
			this.pAL1ToolStripMenuItem,
			this.pAL2ToolStripMenuItem,
			this.pAL3ToolStripMenuItem});
			this.saverapToolStripMenuItem.Name = "saverapToolStripMenuItem";
			this.saverapToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.saverapToolStripMenuItem.Text = "Save *.rap";
			// 
			// pAL0ToolStripMenuItem
			// 
			this.pAL0ToolStripMenuItem.Name = "pAL0ToolStripMenuItem";
			this.pAL0ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.pAL0ToolStripMenuItem.Text = "PAL0";
			this.pAL0ToolStripMenuItem.Click += new System.EventHandler(this.pAL0ToolStripMenuItem_Click);
			// 
			// pAL1ToolStripMenuItem
			// 
			this.pAL1ToolStripMenuItem.Name = "pAL1ToolStripMenuItem";
			this.pAL1ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.pAL1ToolStripMenuItem.Text = "PAL1";
			this.pAL1ToolStripMenuItem.Click += new System.EventHandler(this.pAL1ToolStripMenuItem_Click);
			// 
			// pAL2ToolStripMenuItem
			// 
			this.pAL2ToolStripMenuItem.Name = "pAL2ToolStripMenuItem";
			this.pAL2ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.pAL2ToolStripMenuItem.Text = "PAL2";
			this.pAL2ToolStripMenuItem.Click += new System.EventHandler(this.pAL2ToolStripMenuItem_Click);
			// 
			// pAL3ToolStripMenuItem
			// 
			this.pAL3ToolStripMenuItem.Name = "pAL3ToolStripMenuItem";
			this.pAL3ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.pAL3ToolStripMenuItem.Text = "PAL3";
			this.pAL3ToolStripMenuItem.Click += new System.EventHandler(this.pAL3ToolStripMenuItem_Click);
			// 
			// savebinToolStripMenuItem
			// 
			this.savebinToolStripMenuItem.Name = "savebinToolStripMenuItem";
			this.savebinToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.savebinToolStripMenuItem.Text = "Save *.bin";
			this.savebinToolStripMenuItem.Click += new System.EventHandler(this.savebinToolStripMenuItem_Click);
			// 
			// exportAshToolStripMenuItem
			// 
			this.exportAshToolStripMenuItem.Name = "exportAshToolStripMenuItem";
			this.exportAshToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.exportAshToolStripMenuItem.Text = "Export as *.h";
			this.exportAshToolStripMenuItem.Click += new System.EventHandler(this.exportAshToolStripMenuItem_Click);
			// 
			// exportRIFFPaletteToolStripMenuItem
			// 
			this.exportRIFFPaletteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.pAL0ToolStripMenuItem1,
			this.pAL1ToolStripMenuItem1,
			this.pAL2ToolStripMenuItem1,
			this.pAL3ToolStripMenuItem1,
			this.aLLPALToolStripMenuItem});
			this.exportRIFFPaletteToolStripMenuItem.Name = "exportRIFFPaletteToolStripMenuItem";
			this.exportRIFFPaletteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.exportRIFFPaletteToolStripMenuItem.Text = "Export RIFF palette";
			// 
			// pAL0ToolStripMenuItem1
			// 
			this.pAL0ToolStripMenuItem1.Name = "pAL0ToolStripMenuItem1";
			this.pAL0ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
			this.pAL0ToolStripMenuItem1.Text = "PAL0";
			this.pAL0ToolStripMenuItem1.Click += new System.EventHandler(this.pAL0ToolStripMenuItem1_Click);
			// 
			// pAL1ToolStripMenuItem1
			// 
			this.pAL1ToolStripMenuItem1.Name = "pAL1ToolStripMenuItem1";
			this.pAL1ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
			this.pAL1ToolStripMenuItem1.Text = "PAL1";
			this.pAL1ToolStripMenuItem1.Click += new System.EventHandler(this.pAL1ToolStripMenuItem1_Click);
			// 
			// pAL2ToolStripMenuItem1
			// 
			this.pAL2ToolStripMenuItem1.Name = "pAL2ToolStripMenuItem1";
			this.pAL2ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
			this.pAL2ToolStripMenuItem1.Text = "PAL2";
			this.pAL2ToolStripMenuItem1.Click += new System.EventHandler(this.pAL2ToolStripMenuItem1_Click);
			// 
			// pAL3ToolStripMenuItem1
			// 
			this.pAL3ToolStripMenuItem1.Name = "pAL3ToolStripMenuItem1";
			this.pAL3ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
			this.pAL3ToolStripMenuItem1.Text = "PAL3";
			this.pAL3ToolStripMenuItem1.Click += new System.EventHandler(this.pAL3ToolStripMenuItem1_Click);
			// 
			// aLLPALToolStripMenuItem
			// 
			this.aLLPALToolStripMenuItem.Name = "aLLPALToolStripMenuItem";
			this.aLLPALToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.aLLPALToolStripMenuItem.Text = "ALLPAL";
			this.aLLPALToolStripMenuItem.Click += new System.EventHandler(this.aLLPALToolStripMenuItem_Click);
			// 
			// cmVDPRam
			// 
			this.cmVDPRam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.copyToolStripMenuItem,
			this.selectAllToolStripMenuItem,
			this.toolStripSeparator2,
			this.fixedViewToolStripMenuItem,
			this.showASCIIToolStripMenuItem,
			this.showGroupSeparatorToolStripMenuItem,
			this.toolStripSeparator9,
			this.saveAsbinToolStripMenuItem});
			this.cmVDPRam.Name = "cmVDPRam";
			this.cmVDPRam.Size = new System.Drawing.Size(192, 148);
			this.cmVDPRam.Opening += new System.ComponentModel.CancelEventHandler(this.cmVDPRam_Opening);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.selectAllToolStripMenuItem.Text = "Select All";
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(188, 6);
			// 
			// fixedViewToolStripMenuItem
			// 
			this.fixedViewToolStripMenuItem.Name = "fixedViewToolStripMenuItem";
			this.fixedViewToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.fixedViewToolStripMenuItem.Text = "Fixed HEX view";
			this.fixedViewToolStripMenuItem.Click += new System.EventHandler(this.fixedViewToolStripMenuItem_Click);
			// 
			// showASCIIToolStripMenuItem
			// 
			this.showASCIIToolStripMenuItem.Name = "showASCIIToolStripMenuItem";
			this.showASCIIToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.showASCIIToolStripMenuItem.Text = "Show ASCII";
			this.showASCIIToolStripMenuItem.Click += new System.EventHandler(this.showASCIIToolStripMenuItem_Click);
			// 
			// showGroupSeparatorToolStripMenuItem
			// 
			this.showGroupSeparatorToolStripMenuItem.Name = "showGroupSeparatorToolStripMenuItem";
			this.showGroupSeparatorToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.showGroupSeparatorToolStripMenuItem.Text = "Show Group separator";
			this.showGroupSeparatorToolStripMenuItem.Click += new System.EventHandler(this.showGroupSeparatorToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(188, 6);
			// 
			// saveAsbinToolStripMenuItem
			// 
			this.saveAsbinToolStripMenuItem.Name = "saveAsbinToolStripMenuItem";
			this.saveAsbinToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.saveAsbinToolStripMenuItem.Text = "Save as *.bin";
			this.saveAsbinToolStripMenuItem.Click += new System.EventHandler(this.saveAsbinToolStripMenuItem_Click);
			// 
			// cmCRAM
			// 
			this.cmCRAM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmCRAMCopy,
			this.tsmCRAMSelectAll,
			this.tsmCRAMSep1,
			this.tsmCRAMHexView});
			this.cmCRAM.Name = "cmCRAM";
			this.cmCRAM.Size = new System.Drawing.Size(152, 76);
			this.cmCRAM.Opening += new System.ComponentModel.CancelEventHandler(this.cmCRAM_Opening);
			// 
			// tsmCRAMCopy
			// 
			this.tsmCRAMCopy.Name = "tsmCRAMCopy";
			this.tsmCRAMCopy.Size = new System.Drawing.Size(151, 22);
			this.tsmCRAMCopy.Text = "Copy";
			this.tsmCRAMCopy.Click += new System.EventHandler(this.tsmCRAMCopy_Click);
			// 
			// tsmCRAMSelectAll
			// 
			this.tsmCRAMSelectAll.Name = "tsmCRAMSelectAll";
			this.tsmCRAMSelectAll.Size = new System.Drawing.Size(151, 22);
			this.tsmCRAMSelectAll.Text = "Select All";
			this.tsmCRAMSelectAll.Click += new System.EventHandler(this.tsmCRAMSelectAll_Click);
			// 
			// tsmCRAMSep1
			// 
			this.tsmCRAMSep1.Name = "tsmCRAMSep1";
			this.tsmCRAMSep1.Size = new System.Drawing.Size(148, 6);
			// 
			// tsmCRAMHexView
			// 
			this.tsmCRAMHexView.Name = "tsmCRAMHexView";
			this.tsmCRAMHexView.Size = new System.Drawing.Size(151, 22);
			this.tsmCRAMHexView.Text = "Fixed Hex view";
			this.tsmCRAMHexView.Click += new System.EventHandler(this.tsmCRAMHexView_Click);
			// 
			// cmCPURam
			// 
			this.cmCPURam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsCPURAM_Copy,
			this.tsCPURAM_SelectAll,
			this.toolStripSeparator3,
			this.tsCPURAM_FixedHexView,
			this.tsCPURAM_ShowASCII,
			this.tsCPURAM_ShowGroupSeparator});
			this.cmCPURam.Name = "cmVDPRam";
			this.cmCPURam.Size = new System.Drawing.Size(192, 120);
			this.cmCPURam.Opening += new System.ComponentModel.CancelEventHandler(this.cmCPURam_Opening);
			// 
			// tsCPURAM_Copy
			// 
			this.tsCPURAM_Copy.Name = "tsCPURAM_Copy";
			this.tsCPURAM_Copy.Size = new System.Drawing.Size(191, 22);
			this.tsCPURAM_Copy.Text = "Copy";
			this.tsCPURAM_Copy.Click += new System.EventHandler(this.tsCPURAM_Copy_Click);
			// 
			// tsCPURAM_SelectAll
			// 
			this.tsCPURAM_SelectAll.Name = "tsCPURAM_SelectAll";
			this.tsCPURAM_SelectAll.Size = new System.Drawing.Size(191, 22);
			this.tsCPURAM_SelectAll.Text = "Select All";
			this.tsCPURAM_SelectAll.Click += new System.EventHandler(this.tsCPURAM_SelectAll_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(188, 6);
			// 
			// tsCPURAM_FixedHexView
			// 
			this.tsCPURAM_FixedHexView.Name = "tsCPURAM_FixedHexView";
			this.tsCPURAM_FixedHexView.Size = new System.Drawing.Size(191, 22);
			this.tsCPURAM_FixedHexView.Text = "Fixed HEX view";
			this.tsCPURAM_FixedHexView.Click += new System.EventHandler(this.tsCPURAM_FixedHexView_Click);
			// 
			// tsCPURAM_ShowASCII
			// 
			this.tsCPURAM_ShowASCII.Name = "tsCPURAM_ShowASCII";
			this.tsCPURAM_ShowASCII.Size = new System.Drawing.Size(191, 22);
			this.tsCPURAM_ShowASCII.Text = "Show ASCII";
			this.tsCPURAM_ShowASCII.Click += new System.EventHandler(this.tsCPURAM_ShowASCII_Click);
			// 
			// tsCPURAM_ShowGroupSeparator
			// 
			this.tsCPURAM_ShowGroupSeparator.Name = "tsCPURAM_ShowGroupSeparator";
			this.tsCPURAM_ShowGroupSeparator.Size = new System.Drawing.Size(191, 22);
			this.tsCPURAM_ShowGroupSeparator.Text = "Show Group separator";
			this.tsCPURAM_ShowGroupSeparator.Click += new System.EventHandler(this.tsCPURAM_ShowGroupSeparator_Click);
			// 
			// cmScreen
			// 
			this.cmScreen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.showPlaneAToolStripMenuItem,
			this.showPlaneBToolStripMenuItem,
			this.showSpritesToolStripMenuItem,
			this.toolStripSeparator5,
			this.zoomViewToolStripMenuItem,
			this.normalViewToolStripMenuItem,
			this.stretchViewToolStripMenuItem});
			this.cmScreen.Name = "cmScreen";
			this.cmScreen.Size = new System.Drawing.Size(148, 142);
			this.cmScreen.Opening += new System.ComponentModel.CancelEventHandler(this.cmScreen_Opening);
			// 
			// showPlaneAToolStripMenuItem
			// 
			this.showPlaneAToolStripMenuItem.Name = "showPlaneAToolStripMenuItem";
			this.showPlaneAToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.showPlaneAToolStripMenuItem.Text = "Show Plane A";
			this.showPlaneAToolStripMenuItem.Click += new System.EventHandler(this.showPlaneAToolStripMenuItem_Click);
			// 
			// showPlaneBToolStripMenuItem
			// 
			this.showPlaneBToolStripMenuItem.Name = "showPlaneBToolStripMenuItem";
			this.showPlaneBToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.showPlaneBToolStripMenuItem.Text = "Show Plane B";
			this.showPlaneBToolStripMenuItem.Click += new System.EventHandler(this.showPlaneBToolStripMenuItem_Click);
			// 
			// showSpritesToolStripMenuItem
			// 
			this.showSpritesToolStripMenuItem.Name = "showSpritesToolStripMenuItem";
			this.showSpritesToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.showSpritesToolStripMenuItem.Text = "Show Sprites";
			this.showSpritesToolStripMenuItem.Click += new System.EventHandler(this.showSpritesToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(144, 6);
			// 
			// zoomViewToolStripMenuItem
			// 
			this.zoomViewToolStripMenuItem.Name = "zoomViewToolStripMenuItem";
			this.zoomViewToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.zoomViewToolStripMenuItem.Text = "Zoom View";
			this.zoomViewToolStripMenuItem.Click += new System.EventHandler(this.zoomViewToolStripMenuItem_Click);
			// 
			// normalViewToolStripMenuItem
			// 
			this.normalViewToolStripMenuItem.Name = "normalViewToolStripMenuItem";
			this.normalViewToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.normalViewToolStripMenuItem.Text = "Real Size View";
			this.normalViewToolStripMenuItem.Click += new System.EventHandler(this.normalViewToolStripMenuItem_Click);
			// 
			// stretchViewToolStripMenuItem
			// 
			this.stretchViewToolStripMenuItem.Name = "stretchViewToolStripMenuItem";
			this.stretchViewToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.stretchViewToolStripMenuItem.Text = "Stretch View";
			this.stretchViewToolStripMenuItem.Click += new System.EventHandler(this.stretchViewToolStripMenuItem_Click);
			// 
			// cmVSRAM
			// 
			this.cmVSRAM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.copy_VSRAM_ToolStripMenuItem,
			this.select_all_VSRAM_ToolStripMenuItem,
			this.toolStripSeparator4,
			this.Fixed_view__VSRAM_ToolStripMenuItem});
			this.cmVSRAM.Name = "cmCRAM";
			this.cmVSRAM.Size = new System.Drawing.Size(152, 76);
			this.cmVSRAM.Opening += new System.ComponentModel.CancelEventHandler(this.cmVSRAM_Opening);
			// 
			// copy_VSRAM_ToolStripMenuItem
			// 
			this.copy_VSRAM_ToolStripMenuItem.Name = "copy_VSRAM_ToolStripMenuItem";
			this.copy_VSRAM_ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.copy_VSRAM_ToolStripMenuItem.Text = "Copy";
			this.copy_VSRAM_ToolStripMenuItem.Click += new System.EventHandler(this.copy_VSRAM_ToolStripMenuItem_Click);
			// 
			// select_all_VSRAM_ToolStripMenuItem
			// 
			this.select_all_VSRAM_ToolStripMenuItem.Name = "select_all_VSRAM_ToolStripMenuItem";
			this.select_all_VSRAM_ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.select_all_VSRAM_ToolStripMenuItem.Text = "Select All";
			this.select_all_VSRAM_ToolStripMenuItem.Click += new System.EventHandler(this.select_all__VSRAM_ToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(148, 6);
			// 
			// Fixed_view__VSRAM_ToolStripMenuItem
			// 
			this.Fixed_view__VSRAM_ToolStripMenuItem.Name = "Fixed_view__VSRAM_ToolStripMenuItem";
			this.Fixed_view__VSRAM_ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.Fixed_view__VSRAM_ToolStripMenuItem.Text = "Fixed Hex view";
			this.Fixed_view__VSRAM_ToolStripMenuItem.Click += new System.EventHandler(this.Fixed_view__VSRAM_ToolStripMenuItem_Click);
			// 
			// cmBRAM
			// 
			this.cmBRAM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItem1,
			this.toolStripMenuItem2,
			this.toolStripSeparator7,
			this.toolStripMenuItem3});
			this.cmBRAM.Name = "cmCRAM";
			this.cmBRAM.Size = new System.Drawing.Size(152, 76);
			this.cmBRAM.Opening += new System.ComponentModel.CancelEventHandler(this.cmBRAM_Opening);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
			this.toolStripMenuItem1.Text = "Copy";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(151, 22);
			this.toolStripMenuItem2.Text = "Select All";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(148, 6);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(151, 22);
			this.toolStripMenuItem3.Text = "Fixed Hex view";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
			// 
			// byte providers
			// 
			this.byteProviderEmpty.bSizeFixed = true;
			this.byteProviderVDPRAM.bSizeFixed = true;
			this.byteProviderCPURAM.bSizeFixed = false;
			this.byteProviderVDPRegistersHEX.bSizeFixed = false;
			this.byteProviderVDPRegistersHEX.Changed += new System.EventHandler(this.byteProviderVDPRegistersHEX_Changed);
			this.byteProviderCRAM.bSizeFixed = true;
			this.byteProviderCRAM.Changed += new System.EventHandler(this.byteProviderCRAM_Changed);
			this.byteProviderVSRAM.bSizeFixed = false;
			this.byteProviderBRAM.bSizeFixed = false;
			// 
			// tcDataTabs
			// 
			this.tcDataTabs.Controls.Add(this.tabScreen);
			this.tcDataTabs.Controls.Add(this.tabVideoRAM);
			this.tcDataTabs.Controls.Add(this.tabColorRAM);
			this.tcDataTabs.Controls.Add(this.tabScrollRAM);
			this.tcDataTabs.Controls.Add(this.tabVDPRegisters);
			this.tcDataTabs.Controls.Add(this.tabVDPRegistersHEX);
			this.tcDataTabs.Controls.Add(this.tabCPURegisters);
			this.tcDataTabs.Controls.Add(this.tabCPURAM);
			this.tcDataTabs.Controls.Add(this.tabSaveRAM);
			this.tcDataTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcDataTabs.Location = new System.Drawing.Point(0, 24);
			this.tcDataTabs.Name = "tcDataTabs";
			this.tcDataTabs.SelectedIndex = 0;
			this.tcDataTabs.Size = new System.Drawing.Size(741, 441);
			this.tcDataTabs.TabIndex = 0;
			this.tcDataTabs.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcDataTabs_Selecting);
			// 
			// tabScreen
			// 
			this.tabScreen.Controls.Add(this.pbScreen);
			this.tabScreen.Location = new System.Drawing.Point(4, 22);
			this.tabScreen.Name = "tabScreen";
			this.tabScreen.Padding = new System.Windows.Forms.Padding(3);
			this.tabScreen.Size = new System.Drawing.Size(733, 415);
			this.tabScreen.TabIndex = 0;
			this.tabScreen.Text = "SCREEN";
			this.tabScreen.UseVisualStyleBackColor = true;
			// 
			// pbScreen
			// 
			this.pbScreen.ContextMenuStrip = this.cmScreen;
			this.pbScreen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbScreen.Location = new System.Drawing.Point(3, 3);
			this.pbScreen.Name = "pbScreen";
			this.pbScreen.Size = new System.Drawing.Size(727, 409);
			this.pbScreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbScreen.TabIndex = 0;
			this.pbScreen.TabStop = false;
			// 
			// tabVideoRAM
			// 
			this.tabVideoRAM.Controls.Add(this.bvVideoRAM);
			this.tabVideoRAM.Location = new System.Drawing.Point(4, 22);
			this.tabVideoRAM.Name = "tabVideoRAM";
			this.tabVideoRAM.Size = new System.Drawing.Size(733, 415);
			this.tabVideoRAM.TabIndex = 3;
			this.tabVideoRAM.Text = "Video RAM";
			this.tabVideoRAM.UseVisualStyleBackColor = true;
			// 
			// bvVideoRAM
			// 
			this.bvVideoRAM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bvVideoRAM.ByteProvider = null;
			this.bvVideoRAM.ColumnInfoVisible = true;
			this.bvVideoRAM.ContextMenuStrip = this.cmVDPRam;
			this.bvVideoRAM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bvVideoRAM.EvenForeColor = System.Drawing.Color.MidnightBlue;
			this.bvVideoRAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bvVideoRAM.ForeColor = System.Drawing.Color.Black;
			this.bvVideoRAM.GroupSize = 8;
			this.bvVideoRAM.LineInfoVisible = true;
			this.bvVideoRAM.Location = new System.Drawing.Point(0, 0);
			this.bvVideoRAM.Name = "bvVideoRAM";
			this.bvVideoRAM.OddForeColor = System.Drawing.Color.DimGray;
			this.bvVideoRAM.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			this.bvVideoRAM.SelectionForeColor = System.Drawing.Color.Black;
			this.bvVideoRAM.ShadowSelectionColor = System.Drawing.Color.Silver;
			this.bvVideoRAM.Size = new System.Drawing.Size(733, 415);
			this.bvVideoRAM.StringViewVisible = true;
			this.bvVideoRAM.TabIndex = 0;
			this.bvVideoRAM.VScrollBarVisible = true;
			// 
			// tabColorRAM
			// 
			this.tabColorRAM.Controls.Add(this.splitContainer1);
			this.tabColorRAM.Location = new System.Drawing.Point(4, 22);
			this.tabColorRAM.Name = "tabColorRAM";
			this.tabColorRAM.Size = new System.Drawing.Size(733, 415);
			this.tabColorRAM.TabIndex = 4;
			this.tabColorRAM.Text = "Color RAM";
			this.tabColorRAM.UseVisualStyleBackColor = true;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.paletteDrawer);
			this.splitContainer1.Panel2.Controls.Add(this.bvCRAM);
			this.splitContainer1.Panel2.Cursor = System.Windows.Forms.Cursors.Default;
			this.splitContainer1.Size = new System.Drawing.Size(733, 415);
			this.splitContainer1.SplitterDistance = 172;
			this.splitContainer1.TabIndex = 1;
			// 
			// paletteDrawer
			// 
			this.paletteDrawer.BackColor = System.Drawing.SystemColors.Control;
			this.paletteDrawer.ContextMenuStrip = this.colorDrawerStrip;
			this.paletteDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paletteDrawer.Location = new System.Drawing.Point(0, 0);
			this.paletteDrawer.Name = "paletteDrawer";
			this.paletteDrawer.Size = new System.Drawing.Size(731, 170);
			this.paletteDrawer.TabIndex = 0;
			this.paletteDrawer.DoubleClick += new System.EventHandler(this.paletteDrawer_DoubleClick);
			// 
			// bvCRAM
			// 
			this.bvCRAM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bvCRAM.ByteProvider = null;
			this.bvCRAM.BytesPerLine = 2;
			this.bvCRAM.ColumnInfoVisible = true;
			this.bvCRAM.ContextMenuStrip = this.cmCRAM;
			this.bvCRAM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bvCRAM.EvenForeColor = System.Drawing.Color.MidnightBlue;
			this.bvCRAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bvCRAM.ForeColor = System.Drawing.Color.Black;
			this.bvCRAM.GroupSize = 8;
			this.bvCRAM.LineInfoVisible = true;
			this.bvCRAM.Location = new System.Drawing.Point(0, 0);
			this.bvCRAM.Name = "bvCRAM";
			this.bvCRAM.OddForeColor = System.Drawing.Color.DimGray;
			this.bvCRAM.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			this.bvCRAM.SelectionForeColor = System.Drawing.Color.Black;
			this.bvCRAM.ShadowSelectionColor = System.Drawing.Color.Silver;
			this.bvCRAM.Size = new System.Drawing.Size(731, 237);
			this.bvCRAM.TabIndex = 1;
			this.bvCRAM.VScrollBarVisible = true;
			// 
			// tabScrollRAM
			// 
			this.tabScrollRAM.Controls.Add(this.bvScrollRAM);
			this.tabScrollRAM.Location = new System.Drawing.Point(4, 22);
			this.tabScrollRAM.Name = "tabScrollRAM";
			this.tabScrollRAM.Size = new System.Drawing.Size(733, 415);
			this.tabScrollRAM.TabIndex = 5;
			this.tabScrollRAM.Text = "Scroll RAM";
			this.tabScrollRAM.UseVisualStyleBackColor = true;
			// 
			// bvScrollRAM
			// 
			this.bvScrollRAM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bvScrollRAM.ByteProvider = null;
			this.bvScrollRAM.BytesPerLine = 2;
			this.bvScrollRAM.ColumnInfoVisible = true;
			this.bvScrollRAM.ContextMenuStrip = this.cmVSRAM;
			this.bvScrollRAM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bvScrollRAM.EvenForeColor = System.Drawing.Color.MidnightBlue;
			this.bvScrollRAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bvScrollRAM.ForeColor = System.Drawing.Color.Black;
			this.bvScrollRAM.GroupSize = 8;
			this.bvScrollRAM.LineInfoVisible = true;
			this.bvScrollRAM.Location = new System.Drawing.Point(0, 0);
			this.bvScrollRAM.Name = "bvScrollRAM";
			this.bvScrollRAM.OddForeColor = System.Drawing.Color.DimGray;
			this.bvScrollRAM.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			this.bvScrollRAM.SelectionForeColor = System.Drawing.Color.Black;
			this.bvScrollRAM.ShadowSelectionColor = System.Drawing.Color.Silver;
			this.bvScrollRAM.Size = new System.Drawing.Size(733, 415);
			this.bvScrollRAM.TabIndex = 2;
			this.bvScrollRAM.VScrollBarVisible = true;
			// 
			// tabVDPRegisters
			// 
			this.tabVDPRegisters.Controls.Add(this.pgVDPRegisters);
			this.tabVDPRegisters.Location = new System.Drawing.Point(4, 22);
			this.tabVDPRegisters.Name = "tabVDPRegisters";
			this.tabVDPRegisters.Size = new System.Drawing.Size(733, 415);
			this.tabVDPRegisters.TabIndex = 6;
			this.tabVDPRegisters.Text = "VDP Registers";
			this.tabVDPRegisters.UseVisualStyleBackColor = true;
			// 
			// pgVDPRegisters
			// 
			this.pgVDPRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgVDPRegisters.Location = new System.Drawing.Point(0, 0);
			this.pgVDPRegisters.Name = "pgVDPRegisters";
			this.pgVDPRegisters.Size = new System.Drawing.Size(733, 415);
			this.pgVDPRegisters.TabIndex = 0;
			this.pgVDPRegisters.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgVDPRegisters_PropertyValueChanged);
			// 
			// tabVDPRegistersHEX
			// 
			this.tabVDPRegistersHEX.Controls.Add(this.bvVDPRegistersHEX);
			this.tabVDPRegistersHEX.Location = new System.Drawing.Point(4, 22);
			this.tabVDPRegistersHEX.Name = "tabVDPRegistersHEX";
			this.tabVDPRegistersHEX.Size = new System.Drawing.Size(733, 415);
			this.tabVDPRegistersHEX.TabIndex = 7;
			this.tabVDPRegistersHEX.Text = "VDP Registers HEX";
			this.tabVDPRegistersHEX.UseVisualStyleBackColor = true;
			// 
			// bvVDPRegistersHEX
			// 
			this.bvVDPRegistersHEX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bvVDPRegistersHEX.ByteProvider = null;
			this.bvVDPRegistersHEX.BytesPerLine = 2;
			this.bvVDPRegistersHEX.ColumnInfoVisible = true;
			this.bvVDPRegistersHEX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bvVDPRegistersHEX.EvenForeColor = System.Drawing.Color.MidnightBlue;
			this.bvVDPRegistersHEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bvVDPRegistersHEX.ForeColor = System.Drawing.Color.Black;
			this.bvVDPRegistersHEX.GroupSize = 8;
			this.bvVDPRegistersHEX.LineInfoVisible = true;
			this.bvVDPRegistersHEX.Location = new System.Drawing.Point(0, 0);
			this.bvVDPRegistersHEX.Name = "bvVDPRegistersHEX";
			this.bvVDPRegistersHEX.OddForeColor = System.Drawing.Color.DimGray;
			this.bvVDPRegistersHEX.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			this.bvVDPRegistersHEX.SelectionForeColor = System.Drawing.Color.Black;
			this.bvVDPRegistersHEX.ShadowSelectionColor = System.Drawing.Color.Silver;
			this.bvVDPRegistersHEX.Size = new System.Drawing.Size(733, 415);
			this.bvVDPRegistersHEX.TabIndex = 3;
			this.bvVDPRegistersHEX.VScrollBarVisible = true;
			// 
			// tabCPURegisters
			// 
			this.tabCPURegisters.Controls.Add(this.pgRegisters);
			this.tabCPURegisters.Location = new System.Drawing.Point(4, 22);
			this.tabCPURegisters.Name = "tabCPURegisters";
			this.tabCPURegisters.Padding = new System.Windows.Forms.Padding(3);
			this.tabCPURegisters.Size = new System.Drawing.Size(733, 415);
			this.tabCPURegisters.TabIndex = 1;
			this.tabCPURegisters.Text = "Console CPU Registers";
			this.tabCPURegisters.UseVisualStyleBackColor = true;
			// 
			// pgRegisters
			// 
			this.pgRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgRegisters.Location = new System.Drawing.Point(3, 3);
			this.pgRegisters.Name = "pgRegisters";
			this.pgRegisters.Size = new System.Drawing.Size(727, 409);
			this.pgRegisters.TabIndex = 0;
			// 
			// tabCPURAM
			// 
			this.tabCPURAM.Controls.Add(this.bvCPURAM);
			this.tabCPURAM.Location = new System.Drawing.Point(4, 22);
			this.tabCPURAM.Name = "tabCPURAM";
			this.tabCPURAM.Padding = new System.Windows.Forms.Padding(3);
			this.tabCPURAM.Size = new System.Drawing.Size(733, 415);
			this.tabCPURAM.TabIndex = 0;
			this.tabCPURAM.Text = "Console CPU RAM";
			this.tabCPURAM.UseVisualStyleBackColor = true;
			// 
			// bvCPURAM
			// 
			this.bvCPURAM.ByteProvider = null;
			this.bvCPURAM.ColumnInfoVisible = true;
			this.bvCPURAM.ContextMenuStrip = this.cmCPURam;
			this.bvCPURAM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bvCPURAM.EvenForeColor = System.Drawing.Color.MidnightBlue;
			this.bvCPURAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.bvCPURAM.ForeColor = System.Drawing.Color.Black;
			this.bvCPURAM.LineInfoVisible = true;
			this.bvCPURAM.Location = new System.Drawing.Point(3, 3);
			this.bvCPURAM.Name = "bvCPURAM";
			this.bvCPURAM.OddForeColor = System.Drawing.Color.DimGray;
			this.bvCPURAM.ReadOnly = true;
			this.bvCPURAM.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			this.bvCPURAM.SelectionForeColor = System.Drawing.Color.Black;
			this.bvCPURAM.ShadowSelectionColor = System.Drawing.Color.Silver;
			this.bvCPURAM.Size = new System.Drawing.Size(727, 409);
			this.bvCPURAM.StringViewVisible = true;
			this.bvCPURAM.TabIndex = 1;
			this.bvCPURAM.VScrollBarVisible = true;
			// 
			// tabSaveRAM
			// 
			this.tabSaveRAM.Controls.Add(this.bvBRAM);
			this.tabSaveRAM.Location = new System.Drawing.Point(4, 22);
			this.tabSaveRAM.Name = "tabSaveRAM";
			this.tabSaveRAM.Size = new System.Drawing.Size(733, 415);
			this.tabSaveRAM.TabIndex = 8;
			this.tabSaveRAM.Text = "Save BRAM";
			this.tabSaveRAM.UseVisualStyleBackColor = true;
			// 
			// bvBRAM
			// 
			this.bvBRAM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bvBRAM.ByteProvider = null;
			this.bvBRAM.ColumnInfoVisible = true;
			this.bvBRAM.ContextMenuStrip = this.cmBRAM;
			this.bvBRAM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bvBRAM.EvenForeColor = System.Drawing.Color.MidnightBlue;
			this.bvBRAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.bvBRAM.ForeColor = System.Drawing.Color.Black;
			this.bvBRAM.GroupSize = 8;
			this.bvBRAM.LineInfoVisible = true;
			this.bvBRAM.Location = new System.Drawing.Point(0, 0);
			this.bvBRAM.Name = "bvBRAM";
			this.bvBRAM.OddForeColor = System.Drawing.Color.DimGray;
			this.bvBRAM.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			this.bvBRAM.SelectionForeColor = System.Drawing.Color.Black;
			this.bvBRAM.ShadowSelectionColor = System.Drawing.Color.Silver;
			this.bvBRAM.Size = new System.Drawing.Size(733, 415);
			this.bvBRAM.StringViewVisible = true;
			this.bvBRAM.TabIndex = 1;
			this.bvBRAM.VScrollBarVisible = true;
			// 
			// exportGIMPPaletteToolStripMenuItem
			// 
			this.exportGIMPPaletteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.pAL0ToolStripMenuItem2,
			this.pAL1ToolStripMenuItem2,
			this.pAL2ToolStripMenuItem2,
			this.pAL3ToolStripMenuItem2,
			this.aLLToolStripMenuItem});
			this.exportGIMPPaletteToolStripMenuItem.Name = "exportGIMPPaletteToolStripMenuItem";
			this.exportGIMPPaletteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.exportGIMPPaletteToolStripMenuItem.Text = "Export GIMP palette";
			// 
			// pAL0ToolStripMenuItem2
			// 
			this.pAL0ToolStripMenuItem2.Name = "pAL0ToolStripMenuItem2";
			this.pAL0ToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
			this.pAL0ToolStripMenuItem2.Text = "PAL0";
			this.pAL0ToolStripMenuItem2.Click += new System.EventHandler(this.pAL0ToolStripMenuItem2_Click);
			// 
			// pAL1ToolStripMenuItem2
			// 
			this.pAL1ToolStripMenuItem2.Name = "pAL1ToolStripMenuItem2";
			this.pAL1ToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
			this.pAL1ToolStripMenuItem2.Text = "PAL1";
			this.pAL1ToolStripMenuItem2.Click += new System.EventHandler(this.pAL1ToolStripMenuItem2_Click);
			// 
			// pAL2ToolStripMenuItem2
			// 
			this.pAL2ToolStripMenuItem2.Name = "pAL2ToolStripMenuItem2";
			this.pAL2ToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
			this.pAL2ToolStripMenuItem2.Text = "PAL2";
			this.pAL2ToolStripMenuItem2.Click += new System.EventHandler(this.pAL2ToolStripMenuItem2_Click);
			// 
			// pAL3ToolStripMenuItem2
			// 
			this.pAL3ToolStripMenuItem2.Name = "pAL3ToolStripMenuItem2";
			this.pAL3ToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
			this.pAL3ToolStripMenuItem2.Text = "PAL3";
			this.pAL3ToolStripMenuItem2.Click += new System.EventHandler(this.pAL3ToolStripMenuItem2_Click);
			// 
			// aLLToolStripMenuItem
			// 
			this.aLLToolStripMenuItem.Name = "aLLToolStripMenuItem";
			this.aLLToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.aLLToolStripMenuItem.Text = "ALLPAL";
			this.aLLToolStripMenuItem.Click += new System.EventHandler(this.aLLToolStripMenuItem_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(741, 487);
			this.Controls.Add(this.tcDataTabs);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Invite Drive Save State Viewer";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.colorDrawerStrip.ResumeLayout(false);
			this.cmVDPRam.ResumeLayout(false);
			this.cmCRAM.ResumeLayout(false);
			this.cmCPURam.ResumeLayout(false);
			this.cmScreen.ResumeLayout(false);
			this.cmVSRAM.ResumeLayout(false);
			this.cmBRAM.ResumeLayout(false);
			this.tcDataTabs.ResumeLayout(false);
			this.tabScreen.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbScreen)).EndInit();
			this.tabVideoRAM.ResumeLayout(false);
			this.tabColorRAM.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tabScrollRAM.ResumeLayout(false);
			this.tabVDPRegisters.ResumeLayout(false);
			this.tabVDPRegistersHEX.ResumeLayout(false);
			this.tabCPURegisters.ResumeLayout(false);
			this.tabCPURAM.ResumeLayout(false);
			this.tabSaveRAM.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem totalScreenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusText;
		private HexEdit.DynamicByteProvider byteProviderVDPRAM;
		private HexEdit.DynamicByteProvider byteProviderEmpty;
		private HexEdit.DynamicByteProvider byteProviderCPURAM;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private HexEdit.DynamicByteProvider byteProviderVDPRegistersHEX;
		private System.Windows.Forms.ContextMenuStrip colorDrawerStrip;
		private System.Windows.Forms.ToolStripMenuItem fixedWidthToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmVDPRam;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem fixedViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showASCIIToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showGroupSeparatorToolStripMenuItem;
		private HexEdit.DynamicByteProvider byteProviderCRAM;
		private System.Windows.Forms.ContextMenuStrip cmCRAM;
		private System.Windows.Forms.ToolStripMenuItem tsmCRAMCopy;
		private System.Windows.Forms.ToolStripMenuItem tsmCRAMSelectAll;
		private System.Windows.Forms.ToolStripSeparator tsmCRAMSep1;
		private System.Windows.Forms.ToolStripMenuItem tsmCRAMHexView;
		private System.Windows.Forms.ContextMenuStrip cmCPURam;
		private System.Windows.Forms.ToolStripMenuItem tsCPURAM_Copy;
		private System.Windows.Forms.ToolStripMenuItem tsCPURAM_SelectAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tsCPURAM_FixedHexView;
		private System.Windows.Forms.ToolStripMenuItem tsCPURAM_ShowASCII;
		private System.Windows.Forms.ToolStripMenuItem tsCPURAM_ShowGroupSeparator;
		private System.Windows.Forms.ContextMenuStrip cmScreen;
		private System.Windows.Forms.ToolStripMenuItem showPlaneAToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showPlaneBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showSpritesToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmVSRAM;
		private System.Windows.Forms.ToolStripMenuItem copy_VSRAM_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem select_all_VSRAM_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem Fixed_view__VSRAM_ToolStripMenuItem;
		private HexEdit.DynamicByteProvider byteProviderVSRAM;
		private TabPageNF tabVDPRegistersHEX;
		private TabPageNF tabVDPRegisters;
		private System.Windows.Forms.PropertyGrid pgVDPRegisters;
		private TabPageNF tabScrollRAM;
		private HexEdit.HexBox bvScrollRAM;
		private TabPageNF tabColorRAM;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private PaletteDrawer paletteDrawer;
		private HexEdit.HexBox bvCRAM;
		private TabPageNF tabVideoRAM;
		private HexEdit.HexBox bvVideoRAM;
		private TabPageNF tabCPURAM;
		private HexEdit.HexBox bvCPURAM;
		private TabPageNF tabCPURegisters;
		private System.Windows.Forms.PropertyGrid pgRegisters;
		private TabPageNF tabScreen;
		private System.Windows.Forms.PictureBox pbScreen;
		private TabControlNF tcDataTabs;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem zoomViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem normalViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stretchViewToolStripMenuItem;
		private HexEdit.HexBox bvVDPRegistersHEX;
		private System.Windows.Forms.ToolStripMenuItem importSaveRamToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportSaveRamToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.TabPage tabSaveRAM;
		private HexEdit.DynamicByteProvider byteProviderBRAM;
		private System.Windows.Forms.ContextMenuStrip cmBRAM;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private HexEdit.HexBox bvBRAM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem saverapToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pAL0ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pAL1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pAL2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pAL3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem savebinToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportAshToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem saveAsbinToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportRIFFPaletteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pAL0ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem pAL1ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem pAL2ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem pAL3ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aLLPALToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportGIMPPaletteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pAL0ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem pAL1ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem pAL2ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem pAL3ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem aLLToolStripMenuItem;
	}
}
