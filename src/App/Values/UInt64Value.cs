/*
 * Stores a ulong under ValueKind.UInt64. Assign unboxes short, int, long, float and double before
 * casting them and sends every other input through Convert.ToUInt64. Merge takes the source's init
 * object and reads its typed value by Kind. Copy duplicates both the value and the init reference.
 */
using System;

internal sealed class UInt64Value : MemberBase
{
	private ulong value;

	public ulong GetValue()
	{
		return value;
	}

	public void SetValue(ulong newValue)
	{
		value = newValue;
	}

	public override object ToObject()
	{
		return GetValue();
	}

	public override void Assign(object newValue)
	{
		if (newValue is short)
		{
			// Casting a negative signed value wraps in an unchecked context, so short -1 becomes
			// 18446744073709551615.
			SetValue((ulong)(short)newValue);
			return;
		}
		if (newValue is int)
		{
			SetValue((ulong)(int)newValue);
			return;
		}
		if (newValue is long)
		{
			SetValue((ulong)(long)newValue);
			return;
		}
		if (newValue is float)
		{
			SetValue((ulong)(float)newValue);
			return;
		}
		// Every input that is not a double goes to Convert.ToUInt64. That call throws
		// OverflowException for a negative value such as the string "-1" or a negative decimal.
		if (!(newValue is double))
		{
			SetValue(Convert.ToUInt64(newValue));
			return;
		}
		SetValue((ulong)(double)newValue);
	}

	public override MemberBase Copy()
	{
		UInt64Value copy = new UInt64Value();
		copy.SetValue(value);
		copy.Init(Init());
		return copy;
	}

	public override ValueKind Kind
	{
		get
		{
			return ValueKind.UInt64;
		}
	}

	/// <summary>
	/// Kinds without a case, such as Object or String, throw ArgumentOutOfRangeException, and the
	/// method returns this on success. Unlike IntValue.Merge, this switch also accepts NativeInt.
	/// </summary>
	public override MemberBase Merge(MemberBase other)
	{
		Init(other.Init());
		switch (other.Kind)
		{
		case ValueKind.Bool:
			SetValue((ulong)Convert.ToByte(((BoolHolder)other).GetValue()));
			break;
		case ValueKind.Byte:
			SetValue((ulong)((ByteValue)other).GetValue());
			break;
		case ValueKind.Short:
			SetValue((ulong)((IntValue)other).GetValue());
			break;
		case ValueKind.UInt:
			SetValue((ulong)((UIntValue)other).GetValue());
			break;
		case ValueKind.SByte:
			SetValue((ulong)((SByteValue)other).GetStoredValue());
			break;
		case ValueKind.UShort:
			SetValue((ulong)((UShortValue)other).GetValue());
			break;
		case ValueKind.Double:
			SetValue((ulong)((DoubleValue)other).GetValue());
			break;
		case ValueKind.Long:
			SetValue((ulong)((LongValue)other).Value);
			break;
		case ValueKind.UInt64:
			SetValue(((UInt64Value)other).GetValue());
			break;
		case ValueKind.Enum:
			SetValue(Convert.ToUInt64(((EnumHolder)other).GetValue()));
			break;
		case ValueKind.Decimal:
			SetValue(Convert.ToUInt64(((DecimalValue)other).GetValue()));
			break;
		case ValueKind.Pointer:
			// The pointer passes through long first, so a pointer of -1 becomes ulong.MaxValue.
			SetValue((ulong)(long)((PointerValue)other).GetValue());
			break;
		case ValueKind.NativeInt:
			SetValue((ulong)((NativeIntValue)other).Value);
			break;
		case ValueKind.FloatHolder:
			SetValue((ulong)((FloatHolder)other).GetValue());
			break;
		case ValueKind.DoubleHolder:
			SetValue((ulong)((DoubleHolder)other).GetValue());
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
