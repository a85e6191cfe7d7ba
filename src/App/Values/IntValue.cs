using System;

internal sealed class IntValue : MemberBase
{
    private short level;

    public short Level()
    {
        return this.level;
    }

    public void Level(short level)
    {
        this.level = level;
    }

    public override object ToObject()
    {
        return Level();
    }

    public override void Assign(object value)
    {
        if (value is int)
        {
            Level((short) (int) value);
            return;
        }

        if (value is long)
        {
            Level((short) (long) value);
            return;
        }

        if (value is ushort)
        {
            Level((short) (ushort) value);
            return;
        }

        if (value is uint)
        {
            Level((short) (uint) value);
            return;
        }

        if (value is ulong)
        {
            Level((short) (ulong) value);
            return;
        }

        if (value is float)
        {
            Level((short) (float) value);
            return;
        }

        if (value is double)
        {
            Level((short) (double) value);
            return;
        }

        Level(Convert.ToInt16(value));
    }

    public override MemberBase Copy()
    {
        IntValue intValue = new IntValue();

        intValue.Level(this.level);
        intValue.Init(Init());

        return intValue;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Short;
        }
    }

    public override MemberBase Merge(MemberBase value)
    {
        Init(value.Init());

        switch (value.Kind)
        {
            case ValueKind.Bool:
                Level((short) Convert.ToByte(((BoolHolder) value).GetValue()));
                break;
            case ValueKind.Byte:
                Level((short) ((ByteValue) value).GetValue());
                break;
            case ValueKind.SByte:
                Level((short) ((SByteValue) value).GetStoredValue());
                break;
            case ValueKind.Short:
                Level(((IntValue) value).Level());
                break;
            case ValueKind.UInt:
                Level((short) ((UIntValue) value).GetValue());
                break;
            case ValueKind.Long:
                Level((short) ((LongValue) value).Value);
                break;
            case ValueKind.Enum:
                Level(Convert.ToInt16(((EnumHolder) value).GetValue()));
                break;
            case ValueKind.UShort:
                Level((short) ((UShortValue) value).Code());
                break;
            case ValueKind.Double:
                Level((short) ((DoubleValue) value).GetValue());
                break;
            case ValueKind.UInt64:
                Level((short) ((UInt64Value) value).GetValue());
                break;
            case ValueKind.DoubleHolder:
                Level((short) ((DoubleHolder) value).GetValue());
                break;
            case ValueKind.FloatHolder:
                Level((short) ((FloatHolder) value).GetValue());
                break;
            case ValueKind.Pointer:
                Level((short) (int) (IntPtr) ((PointerValue) value).GetValue());
                break;
            case ValueKind.Decimal:
                Level(Convert.ToInt16(((DecimalValue) value).GetValue()));
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
