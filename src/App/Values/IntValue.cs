/*
 * Stores a short and reports ValueKind.Short. Assign unboxes each common numeric type before
 * narrowing it with an explicit cast and sends every other input through Convert.ToInt16. Merge
 * takes the other member's init object and then reads that member's typed value according to its
 * Kind. Copy returns a new instance holding the same value and the same init reference.
 */
using System;

internal sealed class IntValue : MemberBase
{
    private short value;

    public short GetValue()
    {
        return this.value;
    }

    public void SetValue(short value)
    {
        this.value = value;
    }

    public override object ToObject()
    {
        return GetValue();
    }

    public override void Assign(object value)
    {
        // A boxed value must be unboxed to its exact type before it is narrowed, because casting a
        // boxed int straight to short throws InvalidCastException. In an unchecked context, int
        // 70000 becomes 4464.
        if (value is int)
        {
            SetValue((short) (int) value);
            return;
        }

        if (value is long)
        {
            SetValue((short) (long) value);
            return;
        }

        if (value is ushort)
        {
            SetValue((short) (ushort) value);
            return;
        }

        if (value is uint)
        {
            SetValue((short) (uint) value);
            return;
        }

        if (value is ulong)
        {
            SetValue((short) (ulong) value);
            return;
        }

        // Float and double casts drop the fraction toward zero, so 3.9 is stored as 3 and -3.9 as
        // -3.
        if (value is float)
        {
            SetValue((short) (float) value);
            return;
        }

        if (value is double)
        {
            SetValue((short) (double) value);
            return;
        }

        // Other inputs, such as byte, string, decimal or bool, are range-checked by
        // Convert.ToInt16. For example, the string "40000" throws OverflowException instead of
        // wrapping.
        SetValue(Convert.ToInt16(value));
    }

    public override MemberBase Copy()
    {
        IntValue intValue = new IntValue();

        intValue.SetValue(this.value);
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

    /// <summary>
    /// Copies the source's init object and then converts its value by kind. Kinds without a case,
    /// such as NativeInt, Object and String, throw ArgumentOutOfRangeException. The method returns
    /// this.
    /// </summary>
    public override MemberBase Merge(MemberBase value)
    {
        Init(value.Init());

        switch (value.Kind)
        {
            case ValueKind.Bool:
                // The bool goes through Convert.ToByte first, so true is stored as 1 and false as
                // 0.
                SetValue((short) Convert.ToByte(((BoolHolder) value).GetValue()));
                break;
            case ValueKind.Byte:
                SetValue((short) ((ByteValue) value).GetValue());
                break;
            case ValueKind.SByte:
                SetValue((short) ((SByteValue) value).GetStoredValue());
                break;
            case ValueKind.Short:
                SetValue(((IntValue) value).GetValue());
                break;
            case ValueKind.UInt:
                SetValue((short) ((UIntValue) value).GetValue());
                break;
            case ValueKind.Long:
                SetValue((short) ((LongValue) value).Value);
                break;
            case ValueKind.Enum:
                // Enum and decimal sources use Convert.ToInt16, which throws on overflow, while
                // the cast branches wrap out-of-range values.
                SetValue(Convert.ToInt16(((EnumHolder) value).GetValue()));
                break;
            case ValueKind.UShort:
                SetValue((short) ((UShortValue) value).GetValue());
                break;
            case ValueKind.Double:
                SetValue((short) ((DoubleValue) value).GetValue());
                break;
            case ValueKind.UInt64:
                SetValue((short) ((UInt64Value) value).GetValue());
                break;
            case ValueKind.DoubleHolder:
                SetValue((short) ((DoubleHolder) value).GetValue());
                break;
            case ValueKind.FloatHolder:
                SetValue((short) ((FloatHolder) value).GetValue());
                break;
            case ValueKind.Pointer:
                // The IntPtr is first converted to int. On a 64-bit process that conversion throws
                // OverflowException when the pointer does not fit in 32 bits.
                SetValue((short) (int) ((PointerValue) value).GetValue());
                break;
            case ValueKind.Decimal:
                SetValue(Convert.ToInt16(((DecimalValue) value).GetValue()));
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
