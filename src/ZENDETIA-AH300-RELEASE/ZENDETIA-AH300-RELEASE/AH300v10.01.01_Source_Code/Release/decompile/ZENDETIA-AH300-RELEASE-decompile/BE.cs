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
		copy.ge(ge());
		return copy;
	}

	public override ValueKind Kind
	{
		get
		{
			return ValueKind.UInt64Value;
		}
	}

	public override MemberBase Merge(MemberBase other)
	{
		ge(other.ge());
		switch (other.Kind)
		{
		case ValueKind.BoolHolder:
			SetValue((ulong)Convert.ToByte(((BoolHolder)other).xv()));
			break;
		case ValueKind.ByteValue:
			SetValue((ulong)((ByteValue)other).GetValue());
			break;
		case ValueKind.IntValue:
			SetValue((ulong)((IntValue)other).Level());
			break;
		case ValueKind.UIntValue:
			SetValue((ulong)((UIntValue)other).xx());
			break;
		case ValueKind.SByteValue:
			SetValue((ulong)((SByteValue)other).GetStoredValue());
			break;
		case ValueKind.UShortValue:
			SetValue((ulong)((UShortValue)other).Code());
			break;
		case ValueKind.DoubleValue:
			SetValue((ulong)((DoubleValue)other).axa());
			break;
		case ValueKind.LongValue:
			SetValue((ulong)((LongValue)other).Value());
			break;
		case ValueKind.UInt64Value:
			SetValue(((UInt64Value)other).GetValue());
			break;
		case ValueKind.EnumHolder:
			SetValue(Convert.ToUInt64(((EnumHolder)other).ady()));
			break;
		case ValueKind.DecimalValue:
			SetValue(Convert.ToUInt64(((DecimalValue)other).bca()));
			break;
		case ValueKind.PointerValue:
			SetValue((ulong)(long)(IntPtr)((PointerValue)other).xz());
			break;
		case ValueKind.NativeIntValue:
			SetValue((ulong)(UIntPtr)((NativeIntValue)other).Value());
			break;
		case ValueKind.FloatHolder:
			SetValue((ulong)((FloatHolder)other).awy());
			break;
		case ValueKind.DoubleHolder:
			SetValue((ulong)((DoubleHolder)other).atk());
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}
}
