using System;

internal sealed class UShortValue : MemberBase
{
    private ushort data;

    public ushort Code()
    {
        return this.data;
    }

    public void Code(ushort value)
    {
        this.data = value;
    }

    public override object ToObject()
    {
        return this.Code();
    }

    public override void Assign(object value)
    {
        if (value is short)
        {
            this.Code((ushort) ((short) value));
            return;
        }
        if (value is int)
        {
            this.Code((ushort) ((int) value));
            return;
        }
        if (value is long)
        {
            this.Code((ushort) ((long) value));
            return;
        }
        if (value is uint)
        {
            this.Code((ushort) ((uint) value));
            return;
        }
        if (value is ulong)
        {
            this.Code((ushort) ((ulong) value));
            return;
        }
        if (value is float)
        {
            this.Code((ushort) ((float) value));
            return;
        }
        if (value is double)
        {
            this.Code((ushort) ((double) value));
            return;
        }
        this.Code(Convert.ToUInt16(value));
    }

    public override MemberBase Copy()
    {
        UShortValue b = new UShortValue();
        b.Code(this.data);
        b.Init(base.Init());
        return b;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.UShort;
        }
    }

    public override MemberBase Merge(MemberBase obj)
    {
        this.Init(obj.Init());
        switch (obj.Kind)
        {
            case ValueKind.Bool:
                this.Code((ushort) Convert.ToByte(((BoolHolder) obj).GetValue()));
                break;

            case ValueKind.Byte:
                this.Code((ushort) ((ByteValue) obj).GetValue());
                break;

            case ValueKind.Short:
                this.Code((ushort) ((IntValue) obj).Level());
                break;

            case ValueKind.UInt:
                this.Code((ushort) ((UIntValue) obj).GetValue());
                break;

            case ValueKind.SByte:
                this.Code((ushort) ((SByteValue) obj).GetStoredValue());
                break;

            case ValueKind.UShort:
                this.Code(((UShortValue) obj).Code());
                break;

            case ValueKind.Double:
                this.Code((ushort) ((DoubleValue) obj).GetValue());
                break;

            case ValueKind.Long:
                this.Code((ushort) ((LongValue) obj).Value);
                break;

            case ValueKind.UInt64:
                this.Code((ushort) ((UInt64Value) obj).GetValue());
                break;

            case ValueKind.Enum:
                this.Code(Convert.ToUInt16((object) ((EnumHolder) obj).GetValue()));
                break;

            case ValueKind.Decimal:
                this.Code(Convert.ToUInt16(((DecimalValue) obj).GetValue()));
                break;

            case ValueKind.Pointer:
                this.Code((ushort) (int) (IntPtr) ((PointerValue) obj).GetValue());
                break;

            case ValueKind.NativeInt:
                this.Code((ushort) (uint) (UIntPtr) ((NativeIntValue) obj).Value);
                break;

            case ValueKind.FloatHolder:
                this.Code((ushort) ((FloatHolder) obj).GetValue());
                break;

            case ValueKind.DoubleHolder:
                this.Code((ushort) ((DoubleHolder) obj).GetValue());
                break;

            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
