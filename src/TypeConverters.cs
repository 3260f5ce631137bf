using System;
using System.ComponentModel;
using System.Globalization;

namespace SSViewer
{
	/// <summary>
	/// Shows a number as "0x" and a fixed count of hex digits, and reads typed hex back with or
	/// without the "0x" prefix. A value too large for the property's type throws, and the
	/// property grid reports it.
	/// </summary>
	public abstract class HexTypeConverter : TypeConverter
	{
		readonly int _digits;
		readonly Type _type;

		protected HexTypeConverter(int digits, Type type)
		{
			_digits = digits;
			_type = type;
		}

		/// <summary>Number shown for a property value.</summary>
		protected virtual ulong ToNumber(object value)
		{
			return Convert.ToUInt64(value);
		}

		/// <summary>Property value for a typed number.</summary>
		protected virtual object FromNumber(ulong number)
		{
			return Convert.ChangeType(number, _type);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string s = value as string;
			if (s == null)
				return base.ConvertFrom(context, culture, value);
			s = s.Trim();
			if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				s = s.Substring(2);
			return FromNumber(ulong.Parse(s, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture));
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value != null)
				return "0x" + ToNumber(value).ToString("X" + _digits, CultureInfo.InvariantCulture);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	public class UInt32HexTypeConverter : HexTypeConverter { public UInt32HexTypeConverter() : base(8, typeof(uint)) { } }
	public class UInt16HexTypeConverter : HexTypeConverter { public UInt16HexTypeConverter() : base(4, typeof(ushort)) { } }
	public class ByteHexTypeConverter : HexTypeConverter { public ByteHexTypeConverter() : base(2, typeof(byte)) { } }

	/// <summary>
	/// For a register byte that holds VRAM address bits: the grid shows the address
	/// (reg &amp; mask) &lt;&lt; shift as 4 hex digits, and a typed address becomes
	/// (address &gt;&gt; shift) &amp; mask, so address bits below the register's reach are dropped.
	/// </summary>
	public abstract class VRAMAddressTypeConverter : HexTypeConverter
	{
		readonly int _mask;
		readonly int _shift;

		protected VRAMAddressTypeConverter(int mask, int shift) : base(4, typeof(byte))
		{
			_mask = mask;
			_shift = shift;
		}

		protected override ulong ToNumber(object value)
		{
			return (ulong)((Convert.ToInt32(value) & _mask) << _shift);
		}

		protected override object FromNumber(ulong number)
		{
			return (byte)((number >> _shift) & (ulong)_mask);
		}
	}

	public class ScrollATypeConverter : VRAMAddressTypeConverter { public ScrollATypeConverter() : base(0x38, 10) { } }
	public class WindowTypeConverter : VRAMAddressTypeConverter { public WindowTypeConverter() : base(0x3E, 10) { } }
	public class ScrollBTypeConverter : VRAMAddressTypeConverter { public ScrollBTypeConverter() : base(0x07, 13) { } }
	public class SpritesTableTypeConverter : VRAMAddressTypeConverter { public SpritesTableTypeConverter() : base(0x7F, 9) { } }
	public class HScrollTableAddressTypeConverter : VRAMAddressTypeConverter { public HScrollTableAddressTypeConverter() : base(0x3F, 10) { } }

	/// <summary>
	/// Shows each value of a fixed set by its name and offers the set as an exclusive drop-down.
	/// Typed text is matched to a name ignoring case; a value outside the set is shown as its
	/// number.
	/// </summary>
	public abstract class NamedValuesTypeConverter : TypeConverter
	{
		readonly object[] _values;
		readonly string[] _names;

		protected NamedValuesTypeConverter(object[] values, string[] names)
		{
			_values = values;
			_names = names;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string s = value as string;
			if (s != null)
			{
				int i = Array.FindIndex(_names, n => string.Equals(n, s.Trim(), StringComparison.OrdinalIgnoreCase));
				if (i >= 0)
					return _values[i];
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			int i = Array.IndexOf(_values, value);
			if (destinationType == typeof(string) && i >= 0)
				return _names[i];
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(_values);
		}
	}

	/// <summary>Names a bool field: the first name for a clear bit, the second for a set one.</summary>
	public abstract class BoolNamesTypeConverter : NamedValuesTypeConverter
	{
		protected BoolNamesTypeConverter(string clearName, string setName)
			: base(new object[] { false, true }, new string[] { clearName, setName }) { }
	}

	/// <summary>Names the byte values 0..3 of a two-bit field, in that order.</summary>
	public abstract class TwoBitNamesTypeConverter : NamedValuesTypeConverter
	{
		protected TwoBitNamesTypeConverter(string name0, string name1, string name2, string name3)
			: base(new object[] { (byte)0, (byte)1, (byte)2, (byte)3 }, new string[] { name0, name1, name2, name3 }) { }
	}

	public class EnableDisableTypeConverter : BoolNamesTypeConverter { public EnableDisableTypeConverter() : base("Disabled", "Enabled") { } }
	public class LSBAllTypeConverter : BoolNamesTypeConverter { public LSBAllTypeConverter() : base("Colour LSB only", "All colour bits") { } }
	public class V28V30TypeConverter : BoolNamesTypeConverter { public V28V30TypeConverter() : base("V28 CELL mode", "V30 CELL mode") { } }
	public class CELLModeTypeConverter : BoolNamesTypeConverter { public CELLModeTypeConverter() : base("H32 CELL mode", "H40 CELL mode") { } }
	public class VScrollModeTypeConverter : BoolNamesTypeConverter { public VScrollModeTypeConverter() : base("Full screen", "2 CELL columns") { } }
	public class WindowHorizontalPositionTypeConverter : BoolNamesTypeConverter { public WindowHorizontalPositionTypeConverter() : base("Left", "Right") { } }
	public class WindowVerticalPositionTypeConverter : BoolNamesTypeConverter { public WindowVerticalPositionTypeConverter() : base("Up", "Down") { } }

	public class HScrollModeTypeConverter : TwoBitNamesTypeConverter { public HScrollModeTypeConverter() : base("Full screen", "Prohibited", "Cell", "Line") { } }
	public class VDPInterlaceTypeConverter : TwoBitNamesTypeConverter { public VDPInterlaceTypeConverter() : base("No interlace", "Interlace", "Prohibited", "Double resolution") { } }
	public class VScrollSizeModeTypeConverter : TwoBitNamesTypeConverter { public VScrollSizeModeTypeConverter() : base("32 CELL", "64 CELL", "Prohibited", "128 CELL") { } }
	public class HScrollSizeModeTypeConverter : TwoBitNamesTypeConverter { public HScrollSizeModeTypeConverter() : base("32 CELL", "64 CELL", "Prohibited", "128 CELL") { } }

	/// <summary>
	/// Values 0 and 1 both have bit 7 of $17 clear, a transfer from 68000 memory; 1 also has bit 6
	/// set, which the DMA source address reads as its top bit, so the two keep distinct names.
	/// </summary>
	public class DMAModeModeTypeConverter : TwoBitNamesTypeConverter
	{
		public DMAModeModeTypeConverter() : base("68000 memory to VRAM", "68000 memory to VRAM (bit 6 set)", "VRAM fill", "VRAM copy") { }
	}
}
