/*
 * Byte-kind value. Assign and Merge turn many numeric kinds into a single byte, either by an
 * explicit cast or through Convert.ToByte. Copy carries over the value and Init.
 */
using System;

internal sealed class ByteValue : MemberBase
{
	private byte value;

	public byte GetValue()
	{
		return value;
	}

	public void SetValue(byte newValue)
	{
		value = newValue;
	}

	public override MemberBase Copy()
	{
		ByteValue copy = new ByteValue();
		copy.SetValue(value);
		copy.Init(Init());
		return copy;
	}

	public override object ToObject()
	{
		return GetValue();
	}

	/// <summary>
	/// The explicit casts are not in a checked block, so by default they keep the low 8 bits: int
	/// 300 becomes 44 and -1 becomes 255. Float and double lose their fraction, so 3.7 becomes 3.
	/// </summary>
	public override void Assign(object newValue)
	{
		if (newValue is short)
		{
			SetValue((byte)(short)newValue);
			return;
		}
		if (newValue is int)
		{
			SetValue((byte)(int)newValue);
			return;
		}
		if (newValue is long)
		{
			SetValue((byte)(long)newValue);
			return;
		}
		if (newValue is ushort)
		{
			SetValue((byte)(ushort)newValue);
			return;
		}
		if (newValue is uint)
		{
			SetValue((byte)(uint)newValue);
			return;
		}
		if (newValue is ulong)
		{
			SetValue((byte)(ulong)newValue);
			return;
		}
		if (newValue is float)
		{
			SetValue((byte)(float)newValue);
			return;
		}
		// Every type not tested above (byte, sbyte, decimal, string, bool and others) goes through
		// Convert.ToByte, which throws when the value is out of range. For example, "300" throws.
		if (!(newValue is double))
		{
			SetValue(Convert.ToByte(newValue));
			return;
		}
		SetValue((byte)(double)newValue);
	}

	public override ValueKind Kind
	{
		get
		{
			return ValueKind.Byte;
		}
	}

	/// <summary>
	/// Takes the other value's Init first, then converts its value according to its kind. Bool,
	/// enum and decimal go through Convert.ToByte and are range-checked (true becomes 1); the other
	/// kinds use plain casts. An unknown kind throws after Init has already changed.
	/// </summary>
	public override MemberBase Merge(MemberBase other)
	{
		Init(other.Init());
		switch (other.Kind)
		{
		case ValueKind.Bool:
			SetValue(Convert.ToByte(((BoolHolder)other).GetValue()));
			break;
		case ValueKind.Byte:
			SetValue(((ByteValue)other).GetValue());
			break;
		case ValueKind.Short:
			SetValue((byte)((IntValue)other).GetValue());
			break;
		case ValueKind.UInt:
			SetValue((byte)((UIntValue)other).GetValue());
			break;
		case ValueKind.Long:
			SetValue((byte)((LongValue)other).Value);
			break;
		case ValueKind.SByte:
			SetValue((byte)((SByteValue)other).GetStoredValue());
			break;
		case ValueKind.Enum:
			SetValue(Convert.ToByte(((EnumHolder)other).GetValue()));
			break;
		case ValueKind.DoubleHolder:
			SetValue((byte)((DoubleHolder)other).GetValue());
			break;
		case ValueKind.FloatHolder:
			SetValue((byte)((FloatHolder)other).GetValue());
			break;
		case ValueKind.Pointer:
			// A pointer value goes to int first and then to byte, keeping only its low byte.
			SetValue((byte)(int)((PointerValue)other).GetValue());
			break;
		case ValueKind.NativeInt:
			SetValue((byte)(uint)((NativeIntValue)other).Value);
			break;
		case ValueKind.UShort:
			SetValue((byte)((UShortValue)other).GetValue());
			break;
		case ValueKind.Double:
			SetValue((byte)((DoubleValue)other).GetValue());
			break;
		case ValueKind.UInt64:
			SetValue((byte)((UInt64Value)other).GetValue());
			break;
		case ValueKind.Decimal:
			SetValue(Convert.ToByte(((DecimalValue)other).GetValue()));
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
