/*
 * A MemberBase that holds one ushort. Assign accepts a boxed number and Merge takes another
 * MemberBase; both narrow by explicit casts for most kinds and through Convert.ToUInt16 for the
 * rest. Copy builds a separate instance carrying the same value.
 */
using System;

internal sealed class UShortValue : MemberBase
{
    private ushort value;

    public ushort GetValue()
    {
        return this.value;
    }

    public void SetValue(ushort value)
    {
        this.value = value;
    }

    public override object ToObject()
    {
        return this.GetValue();
    }

    /// <summary>
    /// Each test matches only the exact boxed type, so a boxed byte, ushort, sbyte, decimal or
    /// string falls through to Convert.ToUInt16. In the default unchecked context the casts wrap:
    /// int 70000 becomes 4464, short -1 becomes 65535, and double 3.7 truncates to 3.
    /// </summary>
    public override void Assign(object value)
    {
        if (value is short)
        {
            this.SetValue((ushort) ((short) value));
            return;
        }
        if (value is int)
        {
            this.SetValue((ushort) ((int) value));
            return;
        }
        if (value is long)
        {
            this.SetValue((ushort) ((long) value));
            return;
        }
        if (value is uint)
        {
            this.SetValue((ushort) ((uint) value));
            return;
        }
        if (value is ulong)
        {
            this.SetValue((ushort) ((ulong) value));
            return;
        }
        if (value is float)
        {
            this.SetValue((ushort) ((float) value));
            return;
        }
        if (value is double)
        {
            this.SetValue((ushort) ((double) value));
            return;
        }
        // Unlike the casts above, Convert throws OverflowException for out-of-range input such as
        // sbyte -1. It rounds a decimal to the nearest even number (2.5 gives 2) and returns 0 for
        // null.
        this.SetValue(Convert.ToUInt16(value));
    }

    public override MemberBase Copy()
    {
        UShortValue b = new UShortValue();
        b.SetValue(this.value);
        // Whatever base.Init() returns is carried into the new instance, so the copy matches this
        // one in that respect too.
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

    /// <summary>
    /// Changes and returns this instance rather than a new one. Init is applied before the switch,
    /// so an unhandled kind throws ArgumentOutOfRangeException after that part has already changed.
    /// </summary>
    public override MemberBase Merge(MemberBase obj)
    {
        this.Init(obj.Init());
        switch (obj.Kind)
        {
            case ValueKind.Bool:
                // Convert.ToByte maps true to 1 and false to 0.
                this.SetValue((ushort) Convert.ToByte(((BoolHolder) obj).GetValue()));
                break;

            case ValueKind.Byte:
                this.SetValue((ushort) ((ByteValue) obj).GetValue());
                break;

            case ValueKind.Short:
                this.SetValue((ushort) ((IntValue) obj).GetValue());
                break;

            case ValueKind.UInt:
                this.SetValue((ushort) ((UIntValue) obj).GetValue());
                break;

            case ValueKind.SByte:
                this.SetValue((ushort) ((SByteValue) obj).GetStoredValue());
                break;

            case ValueKind.UShort:
                this.SetValue(((UShortValue) obj).GetValue());
                break;

            case ValueKind.Double:
                this.SetValue((ushort) ((DoubleValue) obj).GetValue());
                break;

            case ValueKind.Long:
                this.SetValue((ushort) ((LongValue) obj).Value);
                break;

            case ValueKind.UInt64:
                this.SetValue((ushort) ((UInt64Value) obj).GetValue());
                break;

            // Enum and Decimal sources go through Convert and throw on overflow, while the other
            // cases narrow by cast.
            case ValueKind.Enum:
                this.SetValue(Convert.ToUInt16(((EnumHolder) obj).GetValue()));
                break;

            case ValueKind.Decimal:
                this.SetValue(Convert.ToUInt16(((DecimalValue) obj).GetValue()));
                break;

            case ValueKind.Pointer:
                this.SetValue((ushort) (int) ((PointerValue) obj).GetValue());
                break;

            case ValueKind.NativeInt:
                this.SetValue((ushort) (uint) ((NativeIntValue) obj).Value);
                break;

            case ValueKind.FloatHolder:
                this.SetValue((ushort) ((FloatHolder) obj).GetValue());
                break;

            case ValueKind.DoubleHolder:
                this.SetValue((ushort) ((DoubleHolder) obj).GetValue());
                break;

            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
