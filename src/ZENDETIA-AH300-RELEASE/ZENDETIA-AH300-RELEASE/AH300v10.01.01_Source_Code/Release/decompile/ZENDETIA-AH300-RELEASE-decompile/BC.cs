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
		copy.ge(ge());
		return copy;
	}

	public override object ToObject()
	{
		return GetValue();
	}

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
			return ValueKind.ByteValue;
		}
	}

	public override MemberBase Merge(MemberBase other)
	{
		ge(other.ge());
		switch (other.Kind)
		{
		case ValueKind.BoolHolder:
			SetValue(Convert.ToByte(((BoolHolder)other).xv()));
			break;
		case ValueKind.ByteValue:
			SetValue(((ByteValue)other).GetValue());
			break;
		case ValueKind.IntValue:
			SetValue((byte)((IntValue)other).Level());
			break;
		case ValueKind.UIntValue:
			SetValue((byte)((UIntValue)other).xx());
			break;
		case ValueKind.LongValue:
			SetValue((byte)((LongValue)other).Value());
			break;
		case ValueKind.SByteValue:
			SetValue((byte)((SByteValue)other).GetStoredValue());
			break;
		case ValueKind.EnumHolder:
			SetValue(Convert.ToByte(((EnumHolder)other).ady()));
			break;
		case ValueKind.DoubleHolder:
			SetValue((byte)((DoubleHolder)other).atk());
			break;
		case ValueKind.FloatHolder:
			SetValue((byte)((FloatHolder)other).awy());
			break;
		case ValueKind.PointerValue:
			SetValue((byte)(int)(IntPtr)((PointerValue)other).xz());
			break;
		case ValueKind.NativeIntValue:
			SetValue((byte)(uint)(UIntPtr)((NativeIntValue)other).Value());
			break;
		case ValueKind.UShortValue:
			SetValue((byte)((UShortValue)other).Code());
			break;
		case ValueKind.DoubleValue:
			SetValue((byte)((DoubleValue)other).axa());
			break;
		case ValueKind.UInt64Value:
			SetValue((byte)((UInt64Value)other).GetValue());
			break;
		case ValueKind.DecimalValue:
			SetValue(Convert.ToByte(((DecimalValue)other).bca()));
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
