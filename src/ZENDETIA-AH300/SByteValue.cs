using System;

internal sealed class SByteValue : MemberBase
{
    private sbyte value;

    public sbyte GetStoredValue()
    {
        return value;
    }

    public void SetStoredValue(sbyte a)
    {
        value = a;
    }

    public override object ToObject()
    {
        return GetStoredValue();
    }

    public override void Assign(object a)
    {
        if (a is byte)
            SetStoredValue((sbyte)(byte)a);
        else if (a is short)
            SetStoredValue((sbyte)(short)a);
        else if (a is int)
            SetStoredValue((sbyte)(int)a);
        else if (a is long)
            SetStoredValue((sbyte)(long)a);
        else if (a is ushort)
            SetStoredValue((sbyte)(ushort)a);
        else if (a is uint)
            SetStoredValue((sbyte)(uint)a);
        else if (a is ulong)
            SetStoredValue((sbyte)(ulong)a);
        else if (a is float)
            SetStoredValue((sbyte)(float)a);
        else if (a is double)
            SetStoredValue((sbyte)(double)a);
        else
            SetStoredValue(Convert.ToSByte(a));
    }

    public override MemberBase Copy()
    {
        SByteValue a = new SByteValue();
        a.SetStoredValue(value);
        a.Init(Init());
        return a;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.SByte;
        }
    }

    public override MemberBase Merge(MemberBase a)
    {
        Init(a.Init());
        switch (a.Kind)
        {
            case ValueKind.Bool:
                SetStoredValue(Convert.ToSByte(((BoolHolder) a).GetValue()));
                break;

            case ValueKind.SByte:
                SetStoredValue(((SByteValue) a).GetStoredValue());
                break;

            case ValueKind.Enum:
                SetStoredValue(Convert.ToSByte((object) ((EnumHolder) a).GetValue()));
                break;

            case ValueKind.Byte:
                SetStoredValue((sbyte) ((ByteValue) a).GetValue());
                break;

            case ValueKind.Short:
                SetStoredValue((sbyte) ((IntValue) a).GetValue());
                break;

            case ValueKind.UInt:
                SetStoredValue((sbyte) ((UIntValue) a).GetValue());
                break;

            case ValueKind.UShort:
                SetStoredValue((sbyte) ((UShortValue) a).GetValue());
                break;

            case ValueKind.Double:
                SetStoredValue((sbyte) ((DoubleValue) a).GetValue());
                break;

            case ValueKind.Long:
                SetStoredValue((sbyte) ((LongValue) a).Value);
                break;

            case ValueKind.UInt64:
                SetStoredValue((sbyte) ((UInt64Value) a).GetValue());
                break;

            case ValueKind.Decimal:
                SetStoredValue(Convert.ToSByte(((DecimalValue) a).GetValue()));
                break;

            case ValueKind.Pointer:
                SetStoredValue((sbyte) (int) ((PointerValue) a).GetValue());
                break;

            case ValueKind.FloatHolder:
                SetStoredValue((sbyte) ((FloatHolder) a).GetValue());
                break;

            case ValueKind.DoubleHolder:
                SetStoredValue((sbyte) ((DoubleHolder) a).GetValue());
                break;

            case ValueKind.String:
            case ValueKind.Object:
            case ValueKind.DateTime:
            case ValueKind.TimeSpan:
            case ValueKind.Guid:
            case ValueKind.Array:
            case ValueKind.Null:
            case ValueKind.Reference:
            case ValueKind.Type:
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
