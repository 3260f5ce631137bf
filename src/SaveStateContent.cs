/*
 * Holds the contents of one save state in static fields and moves them between those fields and
 * files. Load picks a format by comparing the start of the file with four known headers. It reads
 * the v4 and v6 bodies in sequence and the two GENS_ formats at fixed offsets. Save writes the
 * fields back in v4 or v6 layout. LoadSRAM and SaveSRAM move bSaveRAM to and from a separate file
 * in which each byte takes a two-byte cell. All methods share these static fields, report failures
 * in a message box and return false.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Linq;

namespace SSViewer
{
    /// <summary>
    /// Helper class to manage Save State content.
    /// </summary>
    public static class SaveStateContent
    {
        #region Private
        /// <summary>
        /// Set true by LoadSRAM and by a v4 or v6 Load, and false by a GENS_ Load, which zeroes
        /// bSaveRAM. Read through IsSRAMExists.
        /// </summary>
        static private Boolean bSRAMImported = false;
        /// <summary>
        /// The byte at offset 0x50 of a GENS_ file. It picks where wZ80Bnk is read from and, for
        /// GENS_VersionX2, how palettes are decoded.
        /// </summary>
        static private Byte bGENS_Subversion = 0x00;
        /// <summary>
        /// A GENS_ file length Load accepts, alone or with GENESIS_LENGHT_EX added; Load also
        /// accepts two fixed lengths.
        /// </summary>
        static private int GENESIS_STATE_LENGHT = 0x22478;
        static private int GENESIS_LENGHT_EX = 0x30D8;
        #endregion
        #region Public properties

        /// <summary>
        /// Load sets this as soon as a header matches, before the body is parsed, so it keeps the
        /// new value even if the rest of the load fails. Save falls back on it when no target is
        /// given, and sets it to the format written once a save succeeds.
        /// </summary>
        static public SaveStateType bVersion = SaveStateType.Invalid;
        static public bool IsSRAMExists { get { return bSRAMImported; } }
        
        /// <summary>
        /// Compared byte for byte with the start of a file. The text headers are ASCII-encoded and
        /// include their trailing zero bytes.
        /// </summary>
        static public byte[] SAVE_STATE_FILE_HEADER_v6 = Encoding.ASCII.GetBytes("InviteDRIVE_SState_v1.00_+-\\|\0\0");
        static public byte[] SAVE_STATE_FILE_HEADER_v4 = Encoding.ASCII.GetBytes("InviteDRIVE_SState_v1.00_v4\0\0");
        static public byte[] SAVE_STATE_FILE_HEADER_GENS2 = { 0x47, 0x53, 0x54, 0x00, 0x00, 0x00, 0xE0, 0x40 };
        static public byte[] SAVE_STATE_FILE_HEADER_GENS = { 0x47, 0x53, 0x54, 0x40, 0xE0, 0x00, 0x00, 0x00 };

        /// <summary>
        /// 82-byte register image in the RegistersData layout: D0 at 0, A0 at 32, SSP 68, USP 72,
        /// PC 76, SR 80. After Load it is in host byte order. Save writes this array and does not
        /// read cRegsDataObj's register fields, so values edited through its properties are not
        /// saved unless they are copied back here.
        /// </summary>
        static public byte[] Registers = new byte[82];
        static public RegistersData cRegsDataObj = new RegistersData();
        
        /// <summary>
        /// Load reads these 24 bytes as one block and passes them to cVDPRegsDataObj.
        /// </summary>
        static public byte[] bVDPRegisters = new byte[24];
        static public VDPRegistersData cVDPRegsDataObj = new VDPRegistersData();

        /// <summary>
        /// Each of these is stored in the file as two bytes. Save writes them with BitConverter in
        /// host order, and Load reads them with ReadUInt16, which is little-endian. A GENS_ Load
        /// sets A11100 and A11200 to 0.
        /// </summary>
        static public UInt16 wZ80Bnk = 0x0000;
        static public UInt16 A11100 = 0x100;
        static public UInt16 A11200 = 0x100;
        
        static public byte[] bPSGRegisters = new byte[16];
        
        /// <summary>
        /// These sizes are only the defaults. Load replaces most of these arrays with the result of
        /// ReadBytes, which is shorter when the file ends early. bZ80RAM and bMAPPERSTATE are
        /// copied into in place and keep their length. Save writes each array at its current
        /// length.
        /// </summary>
        static public byte[] bSaveRAM = new byte[32768];
        static public byte[] bPalettes = new byte[128];
        static public byte[] bVDPRAM = new byte[65536];
        static public byte[] bVSRAM = new byte[80];
        static public byte[] bCPURAM = new byte[65536];
        static public byte[] bZ80RAM = new byte[16384];
        static public byte[] bMAPPERSTATE = new byte[512];
        #endregion
        #region Private functions
        /// <summary>
        /// Seeks to the start before each check, so Load can try the headers one after another. On
        /// a match the stream is left just past the header, which is where the v4 and v6 bodies
        /// begin. A file shorter than the header returns fewer bytes and compares unequal.
        /// </summary>
        static private bool CheckHeader(BinaryReader bReader, Byte[] Header)
        {
            bReader.BaseStream.Seek(0, SeekOrigin.Begin);
            
            byte[] bHeaderTest = bReader.ReadBytes(Header.Length);

            if (!Header.SequenceEqual(bHeaderTest))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes from offset 0, so it has to run before any body bytes are written.
        /// </summary>
        static private void WriteHeader(BinaryWriter bWriter, Byte[] Header)
        {
            bWriter.BaseStream.Seek(0, SeekOrigin.Begin);
            bWriter.Write(Header);
        }
        #endregion
        #region Supporting enum
        /// <summary>
        /// ID_VersionDefault only asks Save to reuse bVersion. Load only ever sets bVersion to one
        /// of the four concrete formats.
        /// </summary>
        public enum SaveStateType
        {
            Invalid = 0,
            ID_VersionDefault,
            ID_Version4,
            ID_Version6,
            GENS_VersionX,
            GENS_VersionX2
        }
        #endregion

        #region Save/load functions
        /// <summary>
        /// Writes the header, the register bytes, bVDPRegisters, wZ80Bnk, A11100, A11200,
        /// bPSGRegisters, bSaveRAM, bPalettes, bVDPRAM, bVSRAM, bCPURAM, bZ80RAM and bMAPPERSTATE
        /// in that order. The v4 layout keeps 74 register bytes, the first 8192 bytes of bZ80RAM
        /// and the first 20 bytes of bMAPPERSTATE. No GENS_ format can be written.
        /// </summary>
        static public bool Save(string sFileName, SaveStateType ssVersion = SaveStateType.ID_VersionDefault)
        {
            // A default request fails when the loaded format is not v4 or v6, for example after a
            // GENS_ Load or before any Load. An explicit v4 or v6 target is still accepted.
            if (bVersion != SaveStateType.ID_Version4 &&
                bVersion != SaveStateType.ID_Version6 &&
                ssVersion == SaveStateType.ID_VersionDefault)
            {
                MessageBox.Show("Unable to save Save State file: unknown target file version!",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                return false; 
            }
            
            if (ssVersion == SaveStateType.ID_VersionDefault)
                ssVersion = bVersion;
            
            try
            {
                // Create the file, or truncate it if it exists, so no tail of a longer file stays
                using (FileStream fStream = File.Open(sFileName, FileMode.Create))
                {
                    using (BinaryWriter bWriter = new BinaryWriter(fStream))
                    {
                        // By here ssVersion is concrete, so the default branch catches an explicit
                        // GENS_ or Invalid target.
                        switch (ssVersion)
                        {
                            case SaveStateType.ID_Version4:
                                WriteHeader(bWriter, SAVE_STATE_FILE_HEADER_v4);
                            break;

                            case SaveStateType.ID_Version6:
                                WriteHeader(bWriter, SAVE_STATE_FILE_HEADER_v6);
                            break;

                            default:
                                MessageBox.Show("Unable to save Save State file: unknown target file version!",
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                            return false; 
                        }

                        if (ssVersion == SaveStateType.ID_Version4)
                        {//Activate registers save workaround
                            //Regs
                            byte[] bSwappedRegisters = cRegsDataObj.SwapBytes(Registers, Registers.Length);
                            // The swapped copy reverses cells 0..79 and leaves SR as is; Registers
                            // itself is not changed. Bytes 0..59 and 68..81 are written, 74 in
                            // total, skipping 60..67; this is the split the v4 load reads back.
                            bWriter.Write(bSwappedRegisters, 0, 60);
                            bWriter.Write(bSwappedRegisters, 68, 14);
                        }
                        else
                        {//Zero regs workaround disable
                            // Only the first 68 bytes are reversed, and SSP through SR are written
                            // in the order held. Registers itself is not changed here either.
                            bWriter.Write(cRegsDataObj.SwapBytes(Registers, 68));
                        }

                        //VDP
                        bWriter.Write(bVDPRegisters);

                        bWriter.Write(BitConverter.GetBytes(wZ80Bnk));
                        bWriter.Write(BitConverter.GetBytes(A11100));
                        bWriter.Write(BitConverter.GetBytes(A11200));

                        bWriter.Write(bPSGRegisters);

                        //RAM
                        bWriter.Write(bSaveRAM);
                        bWriter.Write(bPalettes);
                        bWriter.Write(bVDPRAM);
                        bWriter.Write(bVSRAM);
                        bWriter.Write(bCPURAM);
                        // The v4 Load copies these 8192 bytes back into the start of bZ80RAM.
                        if (ssVersion == SaveStateType.ID_Version4)
                        {
                            bWriter.Write(bZ80RAM, 0, 8192);
                        }
                        else
                        {
                            bWriter.Write(bZ80RAM);
                        }
                        if (ssVersion == SaveStateType.ID_Version4)
                        {
                            // The v4 Load reads up to 512 bytes here and copies only what it gets,
                            // so these 20 bytes come back.
                            bWriter.Write(bMAPPERSTATE, 0, 20);
                        }
                        else
                        {
                            bWriter.Write(bMAPPERSTATE);
                        }
                    }
                    fStream.Close();
                }
                // The written file is now the loaded one, so a later default Save keeps its format.
                bVersion = ssVersion;
            }
            catch (IOException e)
            {
                // Only IOException is handled; other exceptions, such as
                // UnauthorizedAccessException from File.Open, reach the caller.
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a file made of two-byte cells and keeps the second byte of each, the layout
        /// SaveSRAM writes. Example: a 0x8000-byte file fills bSaveRAM[0..16383], and later entries
        /// keep their old values.
        /// </summary>
        static public bool LoadSRAM(string sFileName)
        {
            try
            {
                // Open the file
                using (FileStream fStream = File.Open(sFileName, FileMode.Open))
                {
                    using (BinaryReader bReader = new BinaryReader(fStream))
                    {
                        //Check SRAM save
                        if ((fStream.Length & 0x7FF) != 0 ||
                        fStream.Length > 0x10000 ||
                        fStream.Length < 0x800 ||
                        (fStream.Length & 1) != 0)
                        {
                            // Reached when the length is not a multiple of 0x800 or lies outside
                            // 0x800..0x10000. The largest valid file, 0x10000 bytes, gives 32768
                            // cells, exactly the default bSaveRAM size.
                            MessageBox.Show("Save RAM File Has inapplicable size!",
                           "Error",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
                            return false;
                        }

                        //Split the save
                        for (int i = 0; i < (fStream.Length / 2); i++)
                        {
                            // ReadUInt16 is little-endian, so >> 8 keeps the second byte of the
                            // pair: the bytes 0x00, 0x5A give 0x5A.
                            bSaveRAM[i] = (byte)(bReader.ReadUInt16() >> 8);
                        }
                    }
                    fStream.Close();
                    bSRAMImported = true;
                }
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }

        static public bool SaveSRAM(string sFileName)
        {
            try
            {
                // Open the file, or create it if it doesn't exist
                using (FileStream fStream = File.Open(sFileName, FileMode.OpenOrCreate))
                {
                    using (BinaryWriter bWriter = new BinaryWriter(fStream))
                    {
                        // Write the data in 2-byte chunks.
                        for (int i = 0; i < bSaveRAM.Length; i++)
                        {
                            // The zero byte comes first and the value second, the order LoadSRAM
                            // takes apart.
                            bWriter.Write((byte)0);
                            bWriter.Write(bSaveRAM[i]);
                        }
                        // OpenOrCreate does not truncate. Setting the length trims a longer old
                        // file; with the default bSaveRAM this is 65536 bytes.
                        fStream.SetLength(bSaveRAM.Length*2);
                    }
                    fStream.Close();
                }
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Detects the format from the header, then fills the static fields. v4 and v6 bodies are
        /// read in sequence right after the header; GENS_ bodies are read by seeking to fixed
        /// offsets. Nothing is rolled back on failure, so fields read before an error keep their
        /// new values.
        /// </summary>
        static public bool Load(string sFileName)
        {
            try
            {
                using (FileStream fStream = File.Open(sFileName, FileMode.Open))
                {
                    using (BinaryReader bReader = new BinaryReader(fStream))
                    {
                        if (CheckHeader(bReader, SAVE_STATE_FILE_HEADER_v4))
                        {
                            bVersion = SaveStateType.ID_Version4;
                        }
                        else if (CheckHeader(bReader, SAVE_STATE_FILE_HEADER_v6))
                        {
                            bVersion = SaveStateType.ID_Version6;
                        }
                        else if (CheckHeader(bReader, SAVE_STATE_FILE_HEADER_GENS))
                        {
                            bVersion = SaveStateType.GENS_VersionX;
                        }
                        else if (CheckHeader(bReader, SAVE_STATE_FILE_HEADER_GENS2))
                        {
                            bVersion = SaveStateType.GENS_VersionX2;
                        }
                        else
                        {
                            MessageBox.Show("Invalid Save State file!",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            return false;
                        }

                        //Zero regs workaround
                        if (bVersion == SaveStateType.ID_Version4)
                        {
                            // The v4 body stores 74 register bytes. The first 60 go to offsets
                            // 0..59 and the last 14 to 68..81, so Registers[60..67] keep their
                            // previous contents.
                            byte[] bInputREGScopy = bReader.ReadBytes(74);
                            Array.Copy(bInputREGScopy, 0, Registers, 0, 60);
                            Array.Copy(bInputREGScopy, 60, Registers, 68, 14);

                            // Reverses the twenty 4-byte cells 0..79 into host order and leaves SR
                            // at 80..81 as read, which is why AssignRegsData is told not to swap
                            // again. SwapBytes returns a new array, so Registers is replaced.
                            Registers = cRegsDataObj.SwapBytes(Registers, Registers.Length);
                            cRegsDataObj.AssignRegsData(Registers, false);
                            
                            bVDPRegisters = bReader.ReadBytes(24);
                            cVDPRegsDataObj.AssignRegsData(bVDPRegisters);

                            wZ80Bnk = bReader.ReadUInt16();
                            A11100 = bReader.ReadUInt16();
                            A11200 = bReader.ReadUInt16();

                            bPSGRegisters = bReader.ReadBytes(16);

                            //RAM
                            bSaveRAM = bReader.ReadBytes(32768);
                            bPalettes = bReader.ReadBytes(128);
                            bVDPRAM = bReader.ReadBytes(65536);
                            bVSRAM = bReader.ReadBytes(80);
                            bCPURAM = bReader.ReadBytes(65536);
                            // Only the first 8192 bytes of bZ80RAM change; the rest keeps whatever
                            // it held.
                            Array.Copy(bReader.ReadBytes(8192), bZ80RAM, 8192);
                            // ReadBytes returns only what is left when the file is short, such as
                            // the 20 bytes a v4 Save writes. Copying bReadBytes.Length therefore
                            // replaces only that many bytes of bMAPPERSTATE.
                            byte[] bReadBytes = bReader.ReadBytes(512);
                            Array.Copy(bReadBytes, bMAPPERSTATE, bReadBytes.Length);

                            bSRAMImported = true;
                        }
                        else if (bVersion == SaveStateType.ID_Version6)
                        {
                            // The first 68 bytes are swapped into host order, as the v4 load
                            // does, so Registers holds what Save expects.
                            Registers = cRegsDataObj.SwapBytes(bReader.ReadBytes(Registers.Length), 68);
                            cRegsDataObj.AssignRegsData(Registers, false);

                            bVDPRegisters = bReader.ReadBytes(24);
                            cVDPRegsDataObj.AssignRegsData(bVDPRegisters);

                            wZ80Bnk = bReader.ReadUInt16();
                            A11100 = bReader.ReadUInt16();
                            A11200 = bReader.ReadUInt16();

                            bPSGRegisters = bReader.ReadBytes(16);

                            //RAM
                            bSaveRAM = bReader.ReadBytes(32768);
                            bPalettes = bReader.ReadBytes(128);
                            bVDPRAM = bReader.ReadBytes(65536);
                            bVSRAM = bReader.ReadBytes(80);
                            bCPURAM = bReader.ReadBytes(65536);
                            // v6 stores all 16384 bytes of bZ80RAM, copied in place as in the v4
                            // branch.
                            byte[] bReadBytes = bReader.ReadBytes(16384);
                            Array.Copy(bReadBytes, bZ80RAM, bReadBytes.Length);
                            bReadBytes = bReader.ReadBytes(512);
                            Array.Copy(bReadBytes, bMAPPERSTATE, bReadBytes.Length);

                            bSRAMImported = true;
                        }
                        else if (bVersion == SaveStateType.GENS_VersionX2 ||
                                 bVersion == SaveStateType.GENS_VersionX)
                        {
                            // GENS_ files are accepted only at these four lengths. Their body is
                            // read at fixed offsets, not in sequence.
                            if (fStream.Length == GENESIS_STATE_LENGHT ||
                                fStream.Length == (GENESIS_STATE_LENGHT + GENESIS_LENGHT_EX) ||
                                fStream.Length == 0x105550 ||
                                fStream.Length == 0x3434E)
                            {
                                //Detect GENS version
                                bReader.BaseStream.Seek(0x50, SeekOrigin.Begin);
                                bGENS_Subversion = bReader.ReadByte();
                                
                                //Registers
                                bReader.BaseStream.Seek(0x80, SeekOrigin.Begin);
                                
                                // The 64 bytes from 0x80 fill Registers[0..63] without any swap,
                                // so they stay in the file's byte order. This covers D0..D7,
                                // A0..A6 and offsets 60..63.
                                for (int i = 0; i < 64; i++)
                                {
                                    Registers[i] = bReader.ReadByte();
                                }

                                bReader.BaseStream.Seek(0xD0, SeekOrigin.Begin);
                                
                                //SR
                                Registers[80] = bReader.ReadByte();
                                Registers[81] = bReader.ReadByte();

                                // The four PC bytes come from 0xC8 and go to offsets 76..79.
                                bReader.BaseStream.Seek(0xC8, SeekOrigin.Begin);
                                
                                //PC
                                for (int i = 0; i < 4; i++)
                                {
                                    Registers[i + 76] = bReader.ReadByte();
                                }

                                bReader.BaseStream.Seek(0xD2, SeekOrigin.Begin);
                               
                                // Registers[81] is the high byte of SR as BitConverter reads it on
                                // a little-endian host, so this tests SR bit 13. When it is clear,
                                // the first 4 bytes from 0xD2 go to the SSP slot at 68 and the
                                // next 4 to USP at 72. When it is set, that order is reversed.
                                if ((Registers[81] & 0x20) != 0x20)
                                {
                                    for (int i = 68; i < 72; i++)
                                    {
                                        Registers[i] = bReader.ReadByte();
                                    }
                                    for (int i = 72; i < 76; i++)
                                    {
                                        Registers[i] = bReader.ReadByte();
                                    }

                                }
                                else
                                {
                                    for (int i = 72; i < 76; i++)
                                    {
                                        Registers[i] = bReader.ReadByte();
                                    }
                                    for (int i = 68; i < 72; i++)
                                    {
                                        Registers[i] = bReader.ReadByte();
                                    }
                                }

                                
                                //VDP Registers
                                bReader.BaseStream.Seek(0xFA, SeekOrigin.Begin);
                                bVDPRegisters = bReader.ReadBytes(24);
                                cVDPRegsDataObj.AssignRegsData(bVDPRegisters);
                                
                                // Subversion 2 or 3 reads wZ80Bnk at 0x448, and 0 or 4 and above
                                // read it at 0x43C. Subversion 1 seeks nowhere, so the value comes
                                // from 0x112, just past the 24 VDP bytes read from 0xFA.
                                if (bGENS_Subversion >= 2 && bGENS_Subversion < 4)
                                {
                                    bReader.BaseStream.Seek(0x0448, SeekOrigin.Begin);
                                }
                                else if (bGENS_Subversion >= 4 || bGENS_Subversion==0)
                                {
                                    bReader.BaseStream.Seek(0x043C, SeekOrigin.Begin);
                                }

                                //Z80 bank
                                wZ80Bnk = bReader.ReadUInt16();

                                //A11100
                                A11100 = 0;
                                A11200 = 0;

                                //PSG Registers
                                bReader.BaseStream.Seek(0x60, SeekOrigin.Begin);
                                bPSGRegisters = bReader.ReadBytes(16);

                                // Zeroed in place, so bSaveRAM keeps its length.
                                for (int i = 0; i < bSaveRAM.Length; i++)
                                {
                                    bSaveRAM[i] = 0;
                                }

                                MessageBox.Show("Save State Does not contain SRAM Battery backed Memory!",
                               "Warning",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);


                                //Palettes
                                bReader.BaseStream.Seek(0x112, SeekOrigin.Begin);

                                // For GENS_VersionX2 with subversion 0, each little-endian 16-bit
                                // entry has R in bits 0..2, G in 3..5 and a third field in 6..8.
                                // These move to bits 9..11, 5..7 and 1..3, and the result is
                                // stored high byte first. Example: the bytes 0x07, 0x00 give R 7
                                // and output bytes 0x0E, 0x00.
                                if (bVersion==SaveStateType.GENS_VersionX2 && bGENS_Subversion == 0)
                                {
                                    for (int i = 0; i < bPalettes.Length;i+=2)
                                    {
                                        int iColor = bReader.ReadByte() | (bReader.ReadByte() << 8);
                                        int R = iColor & 7;
                                        int G = (iColor >> 3) & 7;
                                        iColor = ((iColor >> 6) & 7) << 1 | (G<<5) | (R<<9);
                                        bPalettes[i] = (byte)(iColor >> 8);
                                        bPalettes[i+1] = (byte)iColor;
                                    }
                                }
                                else
                                {
                                    // Other files keep the entry bits and only swap each byte pair
                                    // through i^1: file bytes 0x12, 0x34 are stored as 0x34, 0x12.
                                    for (int i = 0; i < bPalettes.Length; i++)
                                    {
                                        bPalettes[i^1] = bReader.ReadByte();
                                    }
                                }

                                //Jump to VDP RAM
                                bReader.BaseStream.Seek(0x12478, SeekOrigin.Begin);

                                //VDP RAM
                                bVDPRAM = bReader.ReadBytes(65536);

                                bReader.BaseStream.Seek(0x192, SeekOrigin.Begin);

                                //VSRAM
                                bVSRAM = bReader.ReadBytes(80);

                                //Jump to Work RAM
                                bReader.BaseStream.Seek(0x2478, SeekOrigin.Begin);
                                //Work RAM
                                bCPURAM = bReader.ReadBytes(65536);

                                // Pushes PC and then SR onto the stack in bCPURAM, most
                                // significant byte first. It uses the value in the SSP slot at 68,
                                // whichever value the bit-13 branch put there, and writes the
                                // lowered pointer back to that slot. Example: 0x00FFFE00 puts PC
                                // at 0xFDFC..0xFDFF and SR at 0xFDFA..0xFDFB, and leaves
                                // 0x00FFFDFA.
                                uint uiStackPointerRegister = BitConverter.ToUInt32(Registers, 68);
                                uint uiReturnAddressRegister = BitConverter.ToUInt32(Registers, 76);
                                ushort uiStatusRegister = BitConverter.ToUInt16(Registers, 80);
                                

                                uiStackPointerRegister -= 4;
                                byte[] uiRADRBytes = BitConverter.GetBytes(uiReturnAddressRegister);
                                // Only the low 16 bits index bCPURAM, which holds 65536 bytes.
                                uint RAMRepReturnAddr = uiStackPointerRegister & 0xFFFF;
                                for (uint i = 0; i < 4; i++)
                                {
                                    bCPURAM[RAMRepReturnAddr + i] = uiRADRBytes[3 - i];
                                }

                                uiStackPointerRegister -= 2;
                                byte[] uiSRBytes = BitConverter.GetBytes(uiStatusRegister);
                                uint RAMRepStatusRegister = uiStackPointerRegister & 0xFFFF;
                                for (uint i = 0; i < 2; i++)
                                {
                                    bCPURAM[RAMRepStatusRegister + i] = uiSRBytes[1 - i];
                                }
                                Array.Copy(BitConverter.GetBytes(uiStackPointerRegister), 0, Registers, 68, 4);
                                
                                // Registers is final now and already in the order to decode, so no
                                // swap is requested.
                                cRegsDataObj.AssignRegsData(Registers, false);

                                //Jump to Z80 RAM
                                bReader.BaseStream.Seek(0x474, SeekOrigin.Begin);
                                // 8192 bytes fill the start of bZ80RAM; its upper half keeps its
                                // old contents.
                                Array.Copy(bReader.ReadBytes(8192), bZ80RAM, 8192);

                                //MAPPERSTATE
                                for (int i = 0; i < bMAPPERSTATE.Length; i++)
                                {
                                    // Mapper state is not read from these files, so it is cleared.
                                    bMAPPERSTATE[i] = 0;
                                }

                                bSRAMImported = false;
                            }
                            else
                            {
                                // Reached for a GENS_ header on a file of any other length.
                                MessageBox.Show("Invalid file header!",
                                                "Error",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        else
                        {
                         
                            MessageBox.Show("Invalid file header!",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    fStream.Close();
                }
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }
        #endregion
    }
}
