/*
 * Holds one set of CPU register values in separate fields and exposes each one as a property for a
 * property grid. AssignRegsData decodes an 82-byte register image into the fields. It also keeps
 * its own copy of that image as a baseline. Each ShouldSerialize method compares one field with
 * the matching bytes of that baseline, so a property counts as changed only after it has been
 * edited. GetData packs the fields back into a new array as long as the baseline. AssignRegsData
 * must run before GetData or any ShouldSerialize method, because both read the baseline array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace SSViewer
{
    /// <summary>
    /// Every method here uses the same image layout. D0..D7 sit at offsets 0..31 and A0..A6 at
    /// 32..59. SSP is at 68, USP at 72, PC at 76, and SR takes the two bytes at 80..81, for 82
    /// bytes in all. AssignRegsData and the ShouldSerialize methods do not read offsets 60..67.
    /// </summary>
    public class RegistersData
    {
        #region Private fields
        //Address registers
        uint _a0;
        uint _a1;
        uint _a2;
        uint _a3;
        uint _a4;
        uint _a5;
        uint _a6;
        uint _ssp;
        //User stack pointer, program counter
        uint _usp;
        uint _pc;
        //Status Register
        ushort _sr;

        //Data registers
        uint _d0;
        uint _d1;
        uint _d2;
        uint _d3;
        uint _d4;
        uint _d5;
        uint _d6;
        uint _d7;

        /// <summary>
        /// Holds a copy of the image last given to AssignRegsData, after its optional swap. It is
        /// the baseline the ShouldSerialize methods compare against, and it sets the length of
        /// GetData's output. The property setters change only the fields and never this array.
        /// </summary>
        byte[] _bData;
        #endregion

        #region Exposed Properties
        
        #region Address registers
        /// <summary>
        /// The attributes set the group and help text a property grid shows, and the converter used
        /// to display and parse the value. The setters only store the value.
        /// </summary>
        [Category("Address registers")]
        [Description("32 Bit address register #0")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint A0
        {
            get { return _a0; }
            set { _a0 = value; }
        }

        [Category("Address registers")]
        [Description("32 Bit address register #1")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint A1
        {
            get { return _a1; }
            set { _a1 = value; }
        }

        [Category("Address registers")]
        [Description("32 Bit address register #2")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint A2
        {
            get { return _a2; }
            set { _a2 = value; }
        }

        [Category("Address registers")]
        [Description("32 Bit address register #3")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint A3
        {
            get { return _a3; }
            set { _a3 = value; }
        }

        [Category("Address registers")]
        [Description("32 Bit address register #4")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint A4
        {
            get { return _a4; }
            set { _a4 = value; }
        }

        [Category("Address registers")]
        [Description("32 Bit address register #5")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint A5
        {
            get { return _a5; }
            set { _a5 = value; }
        }

        [Category("Address registers")]
        [Description("32 Bit address register #6")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint A6
        {
            get { return _a6; }
            set { _a6 = value; }
        }
        #endregion

        #region Data registers
                
        [Category("Data registers")]
        [Description("32 Bit data register #0")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint D0
        {
            get { return _d0; }
            set { _d0 = value; }
        }
                
        [Category("Data registers")]
        [Description("32 Bit data register #1")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint D1
        {
            get { return _d1; }
            set { _d1 = value; }
        }
       
        [Category("Data registers")]
        [Description("32 Bit data register #2")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint D2
        {
            get { return _d2; }
            set { _d2 = value; }
        }

        [Category("Data registers")]
        [Description("32 Bit data register #3")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint D3
        {
            get { return _d3; }
            set { _d3 = value; }
        }
        
        [Category("Data registers")]
        [Description("32 Bit data register #4")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint D4
        {
            get { return _d4; }
            set { _d4 = value; }
        }
        
        [Category("Data registers")]
        [Description("32 Bit data register #5")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint D5
        {
            get { return _d5; }
            set { _d5 = value; }
        }
        
        [Category("Data registers")]
        [Description("32 Bit data register #6")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint D6
        {
            get { return _d6; }
            set { _d6 = value; }
        }
       
        [Category("Data registers")]
        [Description("32 Bit data register #7")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint D7
        {
            get { return _d7; }
            set { _d7 = value; }
        }
        #endregion

        #region CPU spec registers
        
        /// <summary>
        /// SSP, USP and PC map to image offsets 68, 72 and 76; no property covers offsets 60..67.
        /// </summary>
        [Category("CPU spec registers")]
        [Description("32 Bit Supervisor stack pointer")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint SSP
        {
            get { return _ssp; }
            set { _ssp = value; }
        }
        
        [Category("CPU spec registers")]
        [Description("32 Bit user stack pointer")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint USP
        {
            get { return _usp; }
            set { _usp = value; }
        }

        [Category("CPU spec registers")]
        [Description("32 Bit processor counter register")]
        [TypeConverter(typeof(UInt32HexTypeConverter))]
        public uint PC
        {
            get { return _pc; }
            set { _pc = value; }
        }
        
        /// <summary>
        /// SR is the only 16-bit register, so it uses the UInt16 converter and two image bytes at
        /// offset 80.
        /// </summary>
        [Category("CPU spec registers")]
        [Description("16 Bit processor status register")]
        [TypeConverter(typeof(UInt16HexTypeConverter))]
        public ushort SR
        {
            get { return _sr; }
            set { _sr = value; }
        }
        #endregion
        #endregion
        
        #region Public methods
        #region Swap bytes
        /// <summary>
        /// Swap the bytes within 32/16 Bit cells
        /// </summary>
        /// <param name="bData">Data array</param>
        /// <param name="iLenght">lenght of array portion</param>
        /// <returns>Byte array with swapped bytes</returns>
        public byte[] SwapBytes(byte[] bData, int iLenght)
        {
            // Starts from a full copy of bData, so every byte outside the swapped cells comes back
            // unchanged. bData itself is not modified.
            byte[] bRet = new byte[bData.Length];

            bData.CopyTo(bRet,0);

            // iLenght is rounded down to a multiple of 4, and each 4-byte cell below that bound is
            // reversed. Example: 82 becomes 80, so cells 0..79 are reversed and bytes 80..81 (SR)
            // keep their order; 68 stops just before SSP. iLenght must not exceed bData.Length, or
            // the indexing throws.
            for (int i = 0; i < (iLenght & 0xFFFFFFFC); i += 4)
            {
                bRet[i + 3]=bData[i];
                bRet[i + 2]=bData[i + 1];
                bRet[i + 1]=bData[i + 2];
                bRet[i + 0]=bData[i + 3];
            }

            return bRet;
        }
        #endregion

        #region Registers get/set
        /// <summary>
        /// Writes each field with BitConverter in host byte order, with no swap back, into a new
        /// array as long as _bData. It needs AssignRegsData to have run first and _bData to hold at
        /// least 82 bytes. Any bytes past 82 stay zero.
        /// </summary>
        public byte[] GetData()
        {
            byte[] bRet = new byte[_bData.Length];
            int i = 0;
            Array.Copy(BitConverter.GetBytes(_d0), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_d1), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_d2), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_d3), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_d4), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_d5), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_d6), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_d7), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_a0), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_a1), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_a2), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_a3), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_a4), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_a5), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_a6), 0, bRet, i, 4);
            i += 4;
            // SSP and PC are first written at 60 and 64, filling the range AssignRegsData skips.
            // They are written again at their decoded slots, 68 and 76, below.
            Array.Copy(BitConverter.GetBytes(_ssp), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_pc), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_ssp), 0, bRet, i, 4); i += 4;
            Array.Copy(BitConverter.GetBytes(_usp), 0, bRet, i, 4);
            i += 4;
            Array.Copy(BitConverter.GetBytes(_pc), 0, bRet, i, 4);
            i += 4;
            // GetBytes of a ushort yields two bytes, so only offsets 80..81 are filled.
            Array.Copy(BitConverter.GetBytes(_sr), 0, bRet, i, 2);
            
            return bRet;    
        }
        
        /// <summary>
        /// Decodes an image of at least 82 bytes into the fields; a shorter one makes the SR read
        /// throw. With bSwapBytes, the default, the first 68 bytes are reversed per 4-byte cell,
        /// and SSP, USP, PC and SR are read in the order given. Pass false when the image is
        /// already in host order, as SaveStateContent.Load does.
        /// </summary>
        public void AssignRegsData(byte[] bData, bool bSwapBytes = true)
        {
            if (bSwapBytes)
            {
                _bData = SwapBytes(bData, 68);
            }
            else
            {
                // Copies instead of keeping the caller's array, so later changes to bData don't
                // move the baseline.
                _bData = new byte[bData.Length];
                bData.CopyTo(_bData, 0);
            }
            
            _d0 = BitConverter.ToUInt32(_bData, 0);
	        _d1 = BitConverter.ToUInt32(_bData, 4);
	        _d2 = BitConverter.ToUInt32(_bData, 8);
	        _d3 = BitConverter.ToUInt32(_bData, 12);
	        _d4 = BitConverter.ToUInt32(_bData, 16);
	        _d5 = BitConverter.ToUInt32(_bData, 20);
	        _d6 = BitConverter.ToUInt32(_bData, 24);
	        _d7 = BitConverter.ToUInt32(_bData, 28);

	        _a0 = BitConverter.ToUInt32(_bData, 32);
	        _a1 = BitConverter.ToUInt32(_bData, 36);
	        _a2 = BitConverter.ToUInt32(_bData, 40);
	        _a3 = BitConverter.ToUInt32(_bData, 44);
	        _a4 = BitConverter.ToUInt32(_bData, 48);
	        _a5 = BitConverter.ToUInt32(_bData, 52);
	        _a6 = BitConverter.ToUInt32(_bData, 56);

	        // Offsets 60..67 are skipped; SSP starts at 68.
	        _ssp = BitConverter.ToUInt32(_bData, 68);
	        _usp = BitConverter.ToUInt32(_bData, 72);

	        _pc = BitConverter.ToUInt32(_bData, 76);
	        _sr = BitConverter.ToUInt16(_bData, 80);
        }
        #endregion
        #endregion
        #region Serialization helpers
        #region Compare
        /// <summary>
        /// Follows the System.ComponentModel ShouldSerialize naming pattern: a property grid or
        /// designer treats A0 as changed when this returns true. Here that happens when the field
        /// differs from the value at the same offset in _bData. Every method below works the same
        /// way, and each throws if AssignRegsData has not run.
        /// </summary>
        private bool ShouldSerializeA0()
        {
            return _a0 != BitConverter.ToUInt32(_bData, 32);
        }

        private bool ShouldSerializeA1()
        {
            return _a1 != BitConverter.ToUInt32(_bData, 36);
        }

        private bool ShouldSerializeA2()
        {
            return _a2 != BitConverter.ToUInt32(_bData, 40);
        }

        private bool ShouldSerializeA3()
        {
            return _a3 != BitConverter.ToUInt32(_bData, 44);
        }

        private bool ShouldSerializeA4()
        {
            return _a4 != BitConverter.ToUInt32(_bData, 48);
        }

        private bool ShouldSerializeA5()
        {
            return _a5 != BitConverter.ToUInt32(_bData, 52);
        }

        private bool ShouldSerializeA6()
        {
            return _a6 != BitConverter.ToUInt32(_bData, 56);
        }

        private bool ShouldSerializeD0()
        {
            return _d0 != BitConverter.ToUInt32(_bData, 0);
        }

        private bool ShouldSerializeD1()
        {
            return _d1 != BitConverter.ToUInt32(_bData, 4);
        }

        private bool ShouldSerializeD2()
        {
            return _d2 != BitConverter.ToUInt32(_bData, 8);
        }

        private bool ShouldSerializeD3()
        {
            return _d3 != BitConverter.ToUInt32(_bData, 12);
        }

        private bool ShouldSerializeD4()
        {
            return _d4 != BitConverter.ToUInt32(_bData, 16);
        }

        private bool ShouldSerializeD5()
        {
            return _d5 != BitConverter.ToUInt32(_bData, 20);
        }

        private bool ShouldSerializeD6()
        {
            return _d6 != BitConverter.ToUInt32(_bData, 24);
        }

        private bool ShouldSerializeD7()
        {
            return _d7 != BitConverter.ToUInt32(_bData, 28);
        }

        /// <summary>
        /// Offsets match AssignRegsData: SSP 68, USP 72, PC 76.
        /// </summary>
        private bool ShouldSerializeSSP()
        {
            return _ssp != BitConverter.ToUInt32(_bData, 68);
        }

        private bool ShouldSerializeUSP()
        {
            return _usp != BitConverter.ToUInt32(_bData, 72);
        }

        private bool ShouldSerializePC()
        {
            return _pc != BitConverter.ToUInt32(_bData, 76);
        }

        /// <summary>
        /// Reads two bytes at 80, matching the 16-bit SR field.
        /// </summary>
        private bool ShouldSerializeSR()
        {
            return _sr != BitConverter.ToUInt16(_bData, 80);
        }
        #endregion
        #endregion
    }
}
