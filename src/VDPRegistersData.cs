/*
 * Keeps a 24-byte register block in two buffers: a snapshot filled by AssignRegsData and a working
 * copy that the public properties edit. It presents the working copy as named fields for a
 * property grid. Each property reads or replaces one bit field of one or more bytes by masking and
 * shifting, and most setters keep the other bits of the byte. Each property has a paired
 * ShouldSerialize method that compares only that field's bits between the two buffers, so the grid
 * can mark fields edited since the last snapshot. DataBytes hands out the working buffer for
 * reading or bulk replacement.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace SSViewer
{
    public class VDPRegistersData
    {
        //--------------------------------------------
        // Local variables
        byte[] _oldVDPRegisters;
        /// <summary>
        /// Working copy read and written by every property and by DataBytes. Index n holds register
        /// $n, so register $17 is index 23, the highest index any property touches.
        /// </summary>
        byte[] _curVDPRegisters;

        //--------------------------------------------
        // Construction/Destruction
        public VDPRegistersData()
        {
            // Both buffers start zeroed and equal, so every ShouldSerialize method returns false
            // until a bit is changed. Before AssignRegsData runs, the baseline is all zero.
            _curVDPRegisters = new byte[24];
            _oldVDPRegisters = new byte[24];
        }

        //-----------------------------------------------------------------------------------------------
        // Properties
        //-----------------------------------------------------------------------------------------------
        [Browsable(false)]
        public byte[] DataBytes
        {
            // Returns the live array rather than a copy, so a caller writing into it changes what
            // every property reads and skips the masks the setters apply.
            get { return _curVDPRegisters; }
            set
            {
                // An array of any other length is ignored without error, and a null value throws
                // on the Length check. Only the working copy is replaced, so the snapshot stays
                // and each field that now differs from it is reported by its ShouldSerialize
                // method.
                if (value.Length == _curVDPRegisters.Length)
                    value.CopyTo(_curVDPRegisters, 0);
            }
        }

        //---------------------------------------------
        //
        // VDP Register 0
        //
        //---------------------------------------------
        [Description("Reg-$0, bit-4, Horizontal interrupt IRQ4 Enabled/Disabled")]
        [TypeConverter(typeof(EnableDisableTypeConverter))]
        [DisplayName("Horizontal interrupt")]
        [Category("$00 - Mode set 1")]
        public bool _VDPRegisters_0_4
        {
            // Tests bit 4 (mask 0x10) of register $00; for example, a byte of 0x14 reads true.
            get { return (_curVDPRegisters[0x0] & 0x10) != 0; }
            // Clears bit 4, then ORs it back only when value is true, so the other seven bits
            // survive; 0x14 set to false becomes 0x04.
            set { _curVDPRegisters[0x0] = (byte)((_curVDPRegisters[0x0] & ~0x10) | (value ? 0x10 : 0x00)); }
        }

        /// <summary>
        /// A PropertyGrid finds this method by name and shows the field in bold while it returns
        /// true, that is while bit 4 differs between the working copy and the snapshot. Changes to
        /// other bits of register $00 do not count here.
        /// </summary>
        bool ShouldSerialize_VDPRegisters_0_4()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x0] & 0x10) == (_oldVDPRegisters[0x0] & 0x10));
        }
        //---------------------------------------------
        [Description("Reg-$0, bit-2, colors for VDP draw usage")]
        [TypeConverter(typeof(LSBAllTypeConverter))]
        [DisplayName("Bits color usage")]
        [Category("$00 - Mode set 1")]
        public bool _VDPRegisters_0_2
        {
            // Mask 0x04 on register $00, which it shares with the bit 4 and bit 1 properties, so a
            // byte of 0x14 reads true here as well.
            get { return (_curVDPRegisters[0x0] & 0x04) != 0; }
            // Keeps bits 4 and 1 of the same byte, so editing one register $00 field never
            // disturbs the other two.
            set { _curVDPRegisters[0x0] = (byte)((_curVDPRegisters[0x0] & ~0x04) | (value ? 0x04 : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_0_2()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x0] & 0x04) == (_oldVDPRegisters[0x0] & 0x04));
        }
        //---------------------------------------------
        [Description("Reg-$0, bit-1, HV Counter Enabled/Disabled")]
        [TypeConverter(typeof(EnableDisableTypeConverter))]
        [DisplayName("HV Counter")]
        [Category("$00 - Mode set 1")]
        public bool _VDPRegisters_0_1
        {
            // Mask 0x02; a byte of 0x14 reads false here while the bit 4 and bit 2 properties read
            // true.
            get { return (_curVDPRegisters[0x0] & 0x02) != 0; }
            set { _curVDPRegisters[0x0] = (byte)((_curVDPRegisters[0x0] & ~0x02) | (value ? 0x02 : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_0_1()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x0] & 0x02) == (_oldVDPRegisters[0x0] & 0x02));
        }

        //---------------------------------------------
        //
        // VDP Register 1
        //
        //---------------------------------------------
        [Description("Reg-$1, bit-6, Rendering by VDP Enabled/Disabled")]
        [TypeConverter(typeof(EnableDisableTypeConverter))]
        [DisplayName("Display")]
        [Category("$01 - Mode set 2")]
        public bool _VDPRegisters_1_6
        {
            // Four properties share register $01 (masks 0x40, 0x20, 0x10 and 0x08); each touches
            // only its own bit, and bits 7, 2, 1 and 0 are never changed through them.
            get { return (_curVDPRegisters[0x1] & 0x40) != 0; }
            set { _curVDPRegisters[0x1] = (byte)((_curVDPRegisters[0x1] & ~0x40) | (value ? 0x40 : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_1_6()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x1] & 0x40) == (_oldVDPRegisters[0x1] & 0x40));
        }
        //---------------------------------------------
        [Description("Reg-$1, bit-5, Vertical interrupt Enabled/Disabled")]
        [TypeConverter(typeof(EnableDisableTypeConverter))]
        [DisplayName("Vertical interrupt")]
        [Category("$01 - Mode set 2")]
        public bool _VDPRegisters_1_5
        {
            // Mask 0x20 of register $01; a byte of 0x60 reads true here and in the bit 6 property.
            get { return (_curVDPRegisters[0x1] & 0x20) != 0; }
            set { _curVDPRegisters[0x1] = (byte)((_curVDPRegisters[0x1] & ~0x20) | (value ? 0x20 : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_1_5()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x1] & 0x20) == (_oldVDPRegisters[0x1] & 0x20));
        }
        //---------------------------------------------
        [Description("Reg-$1, bit-4, Direct Memory Access Enabled/Disabled")]
        [TypeConverter(typeof(EnableDisableTypeConverter))]
        [DisplayName("DMA")]
        [Category("$01 - Mode set 2")]
        public bool _VDPRegisters_1_4
        {
            // Mask 0x10 of register $01; a byte of 0x60 reads false here.
            get { return (_curVDPRegisters[0x1] & 0x10) != 0; }
            set { _curVDPRegisters[0x1] = (byte)((_curVDPRegisters[0x1] & ~0x10) | (value ? 0x10 : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_1_4()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x1] & 0x10) == (_oldVDPRegisters[0x1] & 0x10));
        }
        //---------------------------------------------
        [Description("Reg-$1, bit-3, CELL mode (V28 CELL mode always in NTSC)")]
        [TypeConverter(typeof(V28V30TypeConverter))]
        [DisplayName("CELL mode")]
        [Category("$01 - Mode set 2")]
        public bool _VDPRegisters_1_3
        {
            // Mask 0x08 of register $01; the V28V30TypeConverter decides how true and false are
            // shown.
            get { return (_curVDPRegisters[0x1] & 0x08) != 0; }
            set { _curVDPRegisters[0x1] = (byte)((_curVDPRegisters[0x1] & ~0x08) | (value ? 0x08 : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_1_3()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x1] & 0x08) == (_oldVDPRegisters[0x1] & 0x08));
        }

        //---------------------------------------------
        //
        // VDP Register 2
        //
        //---------------------------------------------
        [Description("Reg-$2, bits-5..3, Address will be XXX0_0000_0000_0000 (between $2000 and $E000)\nThe address can be $0.")]
        [TypeConverter(typeof(ScrollATypeConverter))]
        [DisplayName("ScrollA Address")]
        [Category("$02 - ScrollA address")]
        public byte _VDPRegisters_2
        {
            // Returns the whole byte, so bits outside 0x38 that arrive through AssignRegsData or
            // DataBytes appear here although ShouldSerialize ignores them.
            get { return _curVDPRegisters[0x2]; }
            // Stores only bits 5..3 and clears the rest of the byte, unlike the single-bit
            // setters; 0xFF stores 0x38.
            set { _curVDPRegisters[0x2] = (byte)(value & 0x38); }
        }
        bool ShouldSerialize_VDPRegisters_2()
        {         // must match prefix + property name
            // Masks with 0x38 on both sides, so stray bits outside the field never mark it as
            // changed.
            return !((_curVDPRegisters[0x2] & 0x38) == (_oldVDPRegisters[0x2] & 0x38));
        }

        //---------------------------------------------
        //
        // VDP Register 3
        //
        //---------------------------------------------
        [Description("Reg-$3, bits-5..1, In H40 CELL mode A11 must be 0.\nAddress will be XXXX_X000_0000_0000(between $800 and $F800) in H32 CELL mode\nAddress will be XXXX_0000_0000_0000(between $1000 and $F000) in H40 CELL mode\nThe address can be $0.")]
        [TypeConverter(typeof(WindowTypeConverter))]
        [DisplayName("Window Address")]
        [Category("$03 - Window address")]
        public byte _VDPRegisters_3
        {
            // Returns the raw byte; only the setter and the ShouldSerialize check apply the 0x3E
            // mask.
            get { return _curVDPRegisters[0x3]; }
            // Keeps bits 5..1 and zeroes bits 7, 6 and 0; 0x7F stores 0x3E.
            set { _curVDPRegisters[0x3] = (byte)(value & 0x3E); }
        }
        bool ShouldSerialize_VDPRegisters_3()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x3] & 0x3E) == (_oldVDPRegisters[0x3] & 0x3E));
        }

        //---------------------------------------------
        //
        // VDP Register 4
        //
        //---------------------------------------------
        [Description("Reg-$4, bits-2..0, Address will be XXX0_0000_0000_0000 (between $2000 and $E000)\nThe address can be $0000.")]
        [TypeConverter(typeof(ScrollBTypeConverter))]
        [DisplayName("ScrollB Address")]
        [Category("$04 - ScrollB address")]
        public byte _VDPRegisters_4
        {
            // Raw byte again; the value shown can carry bits above bit 2 when loaded from a dump.
            get { return _curVDPRegisters[0x4]; }
            // Keeps bits 2..0 only; 0x0C stores 0x04.
            set { _curVDPRegisters[0x4] = (byte)(value & 0x07); }
        }
        bool ShouldSerialize_VDPRegisters_4()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x4] & 0x07) == (_oldVDPRegisters[0x4] & 0x07));
        }

        //---------------------------------------------
        //
        // VDP Register 5
        //
        //---------------------------------------------
        [Description("Reg-$5, bits-7..0, A9 must be 0 in H40 CELL mode\nAddress will be XXXX_XXX0_0000_0000(between $0200 and $FE00) in H32 mode\nAddress will be XXXX_XX00_0000_0000(between $0400 and $FC00) in H40 mode")]
        [TypeConverter(typeof(SpritesTableTypeConverter))]
        [DisplayName("Sprites table Address")]
        [Category("$05 - Sprites table address")]
        public byte _VDPRegisters_5
        {
            // Returns the full byte, including bit 7 if a dump had it set.
            get { return _curVDPRegisters[0x5]; }
            // Clears bit 7 and keeps bits 6..0; 0xFF stores 0x7F.
            set { _curVDPRegisters[0x5] = (byte)(value & 0x7F); }
        }
        bool ShouldSerialize_VDPRegisters_5()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x5] & 0x7F) == (_oldVDPRegisters[0x5] & 0x7F));
        }

        //---------------------------------------------
        //
        // VDP Register 7
        //
        //---------------------------------------------
        [Description("Reg-$7, bits-5..4, Define palette number 0..3 for background color")]
        [DisplayName("Palette number")]
        [Category("$07 - Background color")]
        public byte _VDPRegisters_7_54
        {
            // Shifts bits 5..4 down to 0..3; a byte of 0x2A reads palette 2 (0x2A >> 4 = 2).
            get { return (byte)((_curVDPRegisters[0x7] >> 4) & 0x3); }
            // Only the low two bits of value survive the shift and mask, so 5 gives (0x50 & 0x30)
            // = 0x10, palette 1. Bits 3..0 keep the colour number.
            set { _curVDPRegisters[0x7] = (byte)((_curVDPRegisters[0x7] & ~0x30) | ((value << 4) & 0x30)); }
        }
        bool ShouldSerialize_VDPRegisters_7_54()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x7] & 0x30) == (_oldVDPRegisters[0x7] & 0x30));
        }
        //---------------------------------------------
        [Description("Reg-$7, bits-3..0, Define background color number 0..15 in selected palette")]
        [DisplayName("Color number")]
        [Category("$07 - Background color")]
        public byte _VDPRegisters_7_30
        {
            // Low nibble of the same register $07; a byte of 0x2A reads colour 10.
            get { return (byte)(_curVDPRegisters[0x7] & 0xF); }
            // Drops bits above 3 of value and keeps the palette bits; setting 0x13 on 0x2A stores
            // 0x23.
            set { _curVDPRegisters[0x7] = (byte)((_curVDPRegisters[0x7] & ~0xF) | (value & 0xF)); }
        }
        bool ShouldSerialize_VDPRegisters_7_30()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x7] & 0x0F) == (_oldVDPRegisters[0x7] & 0x0F));
        }

        //---------------------------------------------
        //
        // VDP Register A
        //
        //---------------------------------------------
        [Description("Reg-$A, bits-7..0, Defines on how many lines HINT will occurs.")]
        [TypeConverter(typeof(ByteHexTypeConverter))]
        [DisplayName("Lines count")]
        [Category("$0A - HINT counter")]
        public byte _VDPRegisters_A_70
        {
            // Whole byte with no mask, so every value 0..255 reads back as written.
            get { return _curVDPRegisters[0xA]; }
            set { _curVDPRegisters[0xA] = value; }
        }
        bool ShouldSerialize_VDPRegisters_A_70()
        {         // must match prefix + property name
            // The 0xFF mask leaves the whole byte in the comparison, so any change marks the
            // field.
            return !((_curVDPRegisters[0xA] & 0xFF) == (_oldVDPRegisters[0xA] & 0xFF));
        }

        //---------------------------------------------
        //
        // VDP Register B
        //
        //---------------------------------------------
        [Description("Reg-$B, bit-3, External interrupt IRQ2 Enabled/Disabled.")]
        [TypeConverter(typeof(EnableDisableTypeConverter))]
        [DisplayName("External interrupt")]
        [Category("$0B - Mode set 3")]
        public bool _VDPRegisters_B_3
        {
            // Register $0B holds three fields (masks 0x08, 0x04 and 0x03); bits 7..4 are never
            // changed through the properties.
            get { return (_curVDPRegisters[0xB] & 0x08) != 0; }
            // Keeps bits 2..0, which belong to the VScroll and HScroll mode fields.
            set { _curVDPRegisters[0xB] = (byte)((_curVDPRegisters[0xB] & ~0x08) | (value ? 0x08 : 0)); }
        }
        bool ShouldSerialize_VDPRegisters_B_3()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0xB] & 0x08) == (_oldVDPRegisters[0xB] & 0x08));
        }
		//---------------------------------------------
        [Description("Reg-$B, bit-2, Vertical scroll mode.")]
        [TypeConverter(typeof(VScrollModeTypeConverter))]
        [DisplayName("VScroll mode")]
        [Category("$0B - Mode set 3")]
        public bool _VDPRegisters_B_2
        {
            // Mask 0x04 of register $0B; a byte of 0x0E reads true.
            get { return (_curVDPRegisters[0xB] & 0x04) != 0; }
            // Keeps bit 3 and bits 1..0 of the byte unchanged.
            set { _curVDPRegisters[0xB] = (byte)((_curVDPRegisters[0xB] & ~0x04) | (value ? 0x04 : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_B_2()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0xB] & 0x04) == (_oldVDPRegisters[0xB] & 0x04));
        }
		//---------------------------------------------
        [Description("Reg-$B, bit-1..0, HV Counter Enabled/Disabled")]
        [TypeConverter(typeof(HScrollModeTypeConverter))]
        [DisplayName("HScroll mode")]
        [Category("$0B - Mode set 3")]
        public byte _VDPRegisters_B_10
        {
            // Two-bit field read as 0..3; a byte of 0x0E reads 2.
            get { return (byte)(_curVDPRegisters[0xB] & 0x03); }
            // Only the low two bits of value are stored, so 6 stores 2 and bits 7..2 are kept.
            set { _curVDPRegisters[0xB] = (byte)((_curVDPRegisters[0xB] & ~0x03) | (value & 0x03)); }
        }
        bool ShouldSerialize_VDPRegisters_B_10()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0xB] & 0x03) == (_oldVDPRegisters[0xB] & 0x03));
        }

        //---------------------------------------------
        //
        // VDP Register C
        //
        //---------------------------------------------
        [Description("Reg-$C, bit-7 and 0, H32/H40 CELL mod.\nBit 0 and 7 must be the same.")]
        [TypeConverter(typeof(CELLModeTypeConverter))]
        [DisplayName("CELL mode")]
        [Category("$0C - Mode set 4")]
        public bool _VDPRegisters_C_7_0
        {
            // True when either bit 7 or bit 0 is set, so a byte holding only one of them, such as
            // 0x80 or 0x01, still reads true.
            get { return (_curVDPRegisters[0xC] & (0x80 | 0x01)) != 0; }
            // Writes both bits together as 0x81 or 0x00, so after any edit through this setter
            // they agree again. Bits 6..1 are kept.
            set { _curVDPRegisters[0xC] = (byte)((_curVDPRegisters[0xC] & ~(0x80 | 0x01)) | (value ? (0x80 | 0x01) : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_C_7_0()
        {         // must match prefix + property name
            // Compares both bits as a pair; a change in either one alone marks the field.
            return !((_curVDPRegisters[0xC] & (0x80 | 0x01)) == (_oldVDPRegisters[0xC] & (0x80 | 0x01)));
        }
        //---------------------------------------------
        [Description("Reg-$C, bit-3, Shadow/Highlight Enabled/Disabled.")]
        [TypeConverter(typeof(EnableDisableTypeConverter))]
        [DisplayName("Shadow/Highlight")]
        [Category("$0C - Mode set 4")]
        public bool _VDPRegisters_C_3
        {
            // Mask 0x08 of register $0C, independent of bits 7 and 0 and of the interlace bits.
            get { return (_curVDPRegisters[0xC] & 0x8) != 0; }
            // Keeps every other bit of register $0C.
            set { _curVDPRegisters[0xC] = (byte)((_curVDPRegisters[0xC] & ~0x08) | (value ? 0x08 : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_C_3()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0xC] & 0x08) == (_oldVDPRegisters[0xC] & 0x08));
        }
        //---------------------------------------------
        [Description("Reg-$C, bit-2..1, VDP Interlace Mode")]
        [TypeConverter(typeof(VDPInterlaceTypeConverter))]
        [DisplayName("VDP Interlace")]
        [Category("$0C - Mode set 4")]
        public byte _VDPRegisters_C_21
        {
            // Bits 2..1 shifted down; a byte of 0x06 reads 3 and 0x04 reads 2.
            get { return (byte)((_curVDPRegisters[0xC] >> 1) & 0x3); }
            // The value is masked to two bits before the shift, so 6 stores as 2 (0x04); bits 7..3
            // and bit 0 are kept.
            set { _curVDPRegisters[0xC] = (byte)((_curVDPRegisters[0xC] & ~0x06) | ((value & 0x03) << 1)); }
        }
        bool ShouldSerialize_VDPRegisters_C_21()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0xC] & 0x06) == (_oldVDPRegisters[0xC] & 0x06));
        }

        //---------------------------------------------
        //
        // VDP Register D
        //
        //---------------------------------------------
        [Description("Reg-$D, bits-5..0, Address will be XXXX_XX00_0000_0000 (between $400 and $FC00)")]
        [TypeConverter(typeof(HScrollTableAddressTypeConverter))]
        [DisplayName("HScroll table address")]
        [Category("$0D - HScroll table address")]
        public byte _VDPRegisters_D_50
        {
            // The getter masks with 0x3F, so bits 7..6 loaded from a dump never show here.
            get { return (byte)(_curVDPRegisters[0xD] & 0x3F); }
            // Writes the whole byte, clearing bits 7..6 rather than keeping them; 0xFF stores
            // 0x3F.
            set { _curVDPRegisters[0xD] = (byte)(value & 0x3F); }
        }
        bool ShouldSerialize_VDPRegisters_D_50()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0xD] & 0x3F) == (_oldVDPRegisters[0xD] & 0x3F));
        }

        //---------------------------------------------
        //
        // VDP Register F
        //
        //---------------------------------------------
        [Description("Reg-$F, bits-7..0, After each VRAM/CRAM/VSRAM access (read or write), the internal address will be incremented by this value.")]
        [TypeConverter(typeof(ByteHexTypeConverter))]
        [DisplayName("Auto increment")]
        [Category("$0F - Auto increment")]
        public byte _VDPRegisters_F_70
        {
            // Whole byte with no mask, like register $0A.
            get { return _curVDPRegisters[0xF]; }
            set { _curVDPRegisters[0xF] = value; }
        }
        bool ShouldSerialize_VDPRegisters_F_70()
        {         // must match prefix + property name
            // Full-byte compare; any change marks the field.
            return !((_curVDPRegisters[0xF] & 0xFF) == (_oldVDPRegisters[0xF] & 0xFF));
        }

        //---------------------------------------------
        //
        // VDP Register 10
        //
        //---------------------------------------------
        [Description("Reg-$10, bit-5..4, Vertical Scroll size mode.\nRegister apply to both ScrollA and ScrollB.")]
        [TypeConverter(typeof(VScrollSizeModeTypeConverter))]
        [DisplayName("VScroll size mode")]
        [Category("$10 - Scroll size")]
        public byte _VDPRegisters_10_54
        {
            // Bits 5..4 of register $10 read as 0..3; a byte of 0x21 reads 2.
            get { return (byte)((_curVDPRegisters[0x10] >> 4) & 0x03); }
            // Masks value to two bits before shifting, so 5 stores 0x10; bits 7..6 and 3..0 are
            // kept.
            set { _curVDPRegisters[0x10] = (byte)((_curVDPRegisters[0x10] & ~0x30) | ((value & 0x03) << 4)); }
        }
        bool ShouldSerialize_VDPRegisters_10_54()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x10] & 0x30) == (_oldVDPRegisters[0x10] & 0x30));
        }
		//---------------------------------------------
        [Description("Reg-$10, bit-1..0, Horisontal Scroll size mode.\nRegister apply to both ScrollA and ScrollB.")]
        [TypeConverter(typeof(HScrollSizeModeTypeConverter))]
        [DisplayName("HScroll size mode")]
        [Category("$10 - Scroll size")]
        public byte _VDPRegisters_10_10
        {
            // Bits 1..0 of the same register; a byte of 0x21 reads 1.
            get { return (byte)(_curVDPRegisters[0x10] & 0x03); }
            // Keeps bits 7..2, including the VScroll size bits.
            set { _curVDPRegisters[0x10] = (byte)((_curVDPRegisters[0x10] & ~0x03) | (value & 0x03)); }
        }
        bool ShouldSerialize_VDPRegisters_10_10()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x10] & 0x03) == (_oldVDPRegisters[0x10] & 0x03));
        }

        //---------------------------------------------
        //
        // VDP Register 11
        //
        //---------------------------------------------
        [Description("Reg-$11, bit-4..0, Window horizontal position base pointer value in CELL.")]
        [TypeConverter(typeof(ByteHexTypeConverter))]
        [DisplayName("HPointer value")]
        [Category("$11 - Window horizontal position")]
        public byte _VDPRegisters_11_40
        {
            // Low five bits of register $11; a byte of 0x85 reads 5.
            get { return (byte)(_curVDPRegisters[0x11] & 0x1F); }
            // Keeps bits 7..5, so the bit 7 field of the same register survives; 0x25 on 0x80
            // stores 0x85.
            set { _curVDPRegisters[0x11] = (byte)((_curVDPRegisters[0x11] & ~0x1F) | (value & 0x1F)); }
        }
        bool ShouldSerialize_VDPRegisters_11_40()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x11] & 0x1F) == (_oldVDPRegisters[0x11] & 0x1F));
        }
		//---------------------------------------------
		[Description("Reg-$11, bit-7, Window horizontal position starting point.")]
        [TypeConverter(typeof(WindowHorizontalPositionTypeConverter))]
        [DisplayName("HWindow")]
        [Category("$11 - Window horizontal position")]
        public bool _VDPRegisters_11_7
        {
            // Bit 7 of register $11; a byte of 0x85 reads true.
            get { return (_curVDPRegisters[0x11] & 0x80) != 0; }
            // Keeps bits 6..0, including the five-bit pointer.
            set { _curVDPRegisters[0x11] = (byte)((_curVDPRegisters[0x11] & ~0x80) | (value ? 0x80 : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_11_7()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x11] & 0x80) == (_oldVDPRegisters[0x11] & 0x80));
        }

        //---------------------------------------------
        //
        // VDP Register 12
        //
        //---------------------------------------------
        [Description("Reg-$11, bit-4..0, Window vertical position base pointer value in CELL.")]
        [TypeConverter(typeof(ByteHexTypeConverter))]
        [DisplayName("VPointer value")]
        [Category("$12 - Window vertical position")]
        public byte _VDPRegisters_12_40
        {
            // Same layout as register $11 but on register $12; a byte of 0x9F reads 0x1F.
            get { return (byte)(_curVDPRegisters[0x12] & 0x1F); }
            // Values above 0x1F lose their high bits, so 0x21 stores 1; bits 7..5 are kept.
            set { _curVDPRegisters[0x12] = (byte)((_curVDPRegisters[0x12] & ~0x1F) | (value & 0x1F)); }
        }
        bool ShouldSerialize_VDPRegisters_12_40()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x12] & 0x1F) == (_oldVDPRegisters[0x12] & 0x1F));
        }
		//---------------------------------------------
		[Description("Reg-$11, bit-7, Window vertical position starting point.")]
        [TypeConverter(typeof(WindowVerticalPositionTypeConverter))]
        [DisplayName("VWindow")]
        [Category("$12 - Window vertical position")]
        public bool _VDPRegisters_12_7
        {
            // Bit 7 of register $12.
            get { return (_curVDPRegisters[0x12] & 0x80) != 0; }
            // Keeps bits 6..0 of register $12.
            set { _curVDPRegisters[0x12] = (byte)((_curVDPRegisters[0x12] & ~0x80) | (value ? 0x80 : 0x00)); }
        }
        bool ShouldSerialize_VDPRegisters_12_7()
        {         // must match prefix + property name
            return !((_curVDPRegisters[0x12] & 0x80) == (_oldVDPRegisters[0x12] & 0x80));
        }

        //---------------------------------------------
        //
        // VDP Register 17..13
        //
        //---------------------------------------------
        [Description("Regs-$14/$13, All bits use, DMA counter $13-low and $14-high register values.")]
        [TypeConverter(typeof(UInt16HexTypeConverter))]
        [DisplayName("DMA lenght")]
        [Category("$17..$13 - DMA")]
        public UInt16 _VDPRegisters_1413
        {
            // Joins index 19 as the low byte and index 20 as the high byte, so 0x34 and 0x12 give
            // 0x1234. The & 0xFF00 keeps the shifted value within 16 bits before the cast.
            get { return (UInt16)(_curVDPRegisters[19] | ((_curVDPRegisters[20] << 0x8) & 0xFF00)); }
            set
            {
                // Splits the value the same way, so 0x1234 stores 0x34 at index 19 and 0x12 at
                // index 20; every 16-bit value round-trips.
                _curVDPRegisters[19] = (byte)(value & 0xFF);
                _curVDPRegisters[20] = (byte)((value >> 0x8) & 0xFF);
            }
        }
        bool ShouldSerialize_VDPRegisters_1413()
        {         // must match prefix + property name
            // True when either byte differs from the snapshot.
            return !((_curVDPRegisters[19] == _oldVDPRegisters[19]) && (_curVDPRegisters[20] == _oldVDPRegisters[20]));
        }
        //---------------------------------------------
        [Description("Regs-$17/$15, All bits use except $17: bits-5..0, DMA source address $15-low, $16-mid and $17-high register values.")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        [DisplayName("DMA source address")]
        [Category("$17..$13 - DMA")]
        public UInt32 _VDPRegisters_1715
        {
            get
            {
                // Shifts index 21, index 22 and the low six bits of index 23 up by 1, 9 and 17, so
                // the result is always even. Bit 6 of $17 adds 0x800000 only while bit 7 is clear:
                // $17 = 0x40 reads 0x800000, but $17 = 0xC0 reads 0.
                return (UInt32)(((_curVDPRegisters[21] & 0xff) << 1) |
                                ((_curVDPRegisters[22] & 0xff) << 9) |
                                ((_curVDPRegisters[23] & 0x3f) << 17) |
                                (((_curVDPRegisters[23] & 0x80) == (0)) ? ((_curVDPRegisters[23] & 0x40) << 17) : 0));
            }
            set
            {
                // The inverse of the getter: $15, $16 and $17 take the address shifted right by 1,
                // 9 and 17, so a typed 0x30000 stores $16=0x80, $17=0x01 and reads back 0x30000.
                // While bit 7 is clear, bit 6 of $17 is replaced too, not only set.
                value >>= 1;
                // The value has already been halved, so an odd address loses its low bit. For
                // example, 0x1235 becomes 0x91A, is stored as $15 = 0x1A and $16 = 0x09, and reads
                // back as 0x1234.
                _curVDPRegisters[21] = (byte)((value >> 0x0) & 0xFF);
                _curVDPRegisters[22] = (byte)((value >> 0x8) & 0xFF);
                // Replaces bits 5..0 of $17 and keeps bits 7..6, which the DMA mode property
                // reads.
                _curVDPRegisters[23] = (byte)((_curVDPRegisters[23] & ~0x3F) | ((value >> 16) & 0x3F));
                // When bit 7 is set, the else branch clears bit 6, so a DMA mode of 3 reads as 2
                // after this setter runs.
                if ((_curVDPRegisters[23] & 0x80) == 0)
                    _curVDPRegisters[23] = (byte)((_curVDPRegisters[23] & 0xBF) | ((value >> 16) & 0x40));
                else
                    _curVDPRegisters[23] &= 0xBF;
            }
        }
        bool ShouldSerialize_VDPRegisters_1715()
        {         // must match prefix + property name
            // The three shifted bytes fill separate bit ranges (1..8, 9..16 and 17..24), so this
            // is true whenever any of the bytes at index 21, 22 or 23 differs. That includes bits
            // 7..6 of $17, so a change of DMA mode alone also marks this field.
            return !(((_curVDPRegisters[21] << 1) |
                        (_curVDPRegisters[22] << 9) |
                        (_curVDPRegisters[23] << 17)) == ((_oldVDPRegisters[21] << 1) |
                                                            (_oldVDPRegisters[22] << 9) |
                                                            (_oldVDPRegisters[23] << 17)));
        }
        //---------------------------------------------
        [Description("Reg-$17, bit-7..6, DMA mode.")]
        [TypeConverter(typeof(DMAModeModeTypeConverter))]
        [DisplayName("DMA mode")]
        [Category("$17..$13 - DMA")]
        public byte _VDPRegisters_17_76
        {
            // Top two bits of $17; a byte of 0x81 reads 2.
            get { return (byte)((_curVDPRegisters[23] >> 6) & 0x3); }
            // Only the low two bits of value remain after the shift and mask, so 3 stores 0xC0 and
            // 5 stores 0x40; bits 5..0 are kept.
            set { _curVDPRegisters[23] = (byte)((_curVDPRegisters[23] & ~0xC0) | ((value << 6) & 0xC0)); }
        }
        bool ShouldSerialize_VDPRegisters_17_76()
        {         // must match prefix + property name
            // Compares only bits 7..6, so source-address edits in bits 5..0 do not mark this
            // field.
            return !((_curVDPRegisters[23] & 0xC0) == (_oldVDPRegisters[23] & 0xC0));
        }

        //-----------------------------------------------------------------------------------------------
        // Methods
        //-----------------------------------------------------------------------------------------------
        byte[] SwapBytes(byte[] bData, int iLenght)
        {
            // Works on a copy, so bData is left unchanged and bytes from iLenght onward pass
            // through as they are.
            byte[] bResult = new byte[bData.Length];
            bData.CopyTo(bResult, 0);

            // Reverses each 4-byte group within the first iLenght bytes; 01 02 03 04 05 with
            // iLenght 4 gives 04 03 02 01 05. iLenght rounded up to a multiple of 4 must not
            // exceed bData.Length, or the indexing throws.
            for (int iIndex = 0; iIndex < iLenght; iIndex += 4)
            {
                bResult[iIndex + 3] = bData[iIndex + 0];
                bResult[iIndex + 2] = bData[iIndex + 1];
                bResult[iIndex + 1] = bData[iIndex + 2];
                bResult[iIndex + 0] = bData[iIndex + 3];
            }

            return bResult;
        }

        /// <summary>
        /// Loads both buffers from the same bytes, so every ShouldSerialize method returns false
        /// afterwards and all edit marks clear. Call it whenever a new dump becomes the baseline,
        /// then edit through the properties or DataBytes.
        /// </summary>
        public void AssignRegsData(byte[] bData)
        {
            // Array.CopyTo throws when bData is longer than 24 bytes or null. A shorter array
            // fills only the leading bytes and leaves the rest of each buffer as it was.
            bData.CopyTo(_oldVDPRegisters, 0);
            bData.CopyTo(_curVDPRegisters, 0);
        }


    }
}
