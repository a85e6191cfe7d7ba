/*
 * Wraps one sbyte as a MemberBase that can be boxed out, assigned from a boxed value, copied, or
 * merged from another MemberBase. Assign picks a conversion by the runtime type of the boxed
 * input, while Merge picks one by the other member's Kind. Copy and Merge both carry the source's
 * Init state across along with its number.
 */
using System;

internal sealed class SByteValue : MemberBase
{
    private sbyte value;

    public sbyte GetStoredValue()
    {
        return value;
    }

    public void SetStoredValue(sbyte value)
    {
        this.value = value;
    }

    public override object ToObject()
    {
        return GetStoredValue();
    }

    /// <summary>
    /// Each branch checks the exact boxed type before unboxing, because unboxing a boxed int as
    /// long would throw. In an unchecked context the integer casts wrap, so int 300 becomes 44. The
    /// final Convert.ToSByte call is reached by a boxed sbyte, bool, decimal, string or null. It
    /// throws OverflowException for out-of-range input and returns 0 for null.
    /// </summary>
    public override void Assign(object value)
    {
        if (value is byte)
            SetStoredValue((sbyte)(byte)value);
        else if (value is short)
            SetStoredValue((sbyte)(short)value);
        else if (value is int)
            SetStoredValue((sbyte)(int)value);
        else if (value is long)
            SetStoredValue((sbyte)(long)value);
        else if (value is ushort)
            SetStoredValue((sbyte)(ushort)value);
        else if (value is uint)
            SetStoredValue((sbyte)(uint)value);
        else if (value is ulong)
            SetStoredValue((sbyte)(ulong)value);
        else if (value is float)
            SetStoredValue((sbyte)(float)value);
        else if (value is double)
            SetStoredValue((sbyte)(double)value);
        else
            SetStoredValue(Convert.ToSByte(value));
    }

    public override MemberBase Copy()
    {
        SByteValue copy = new SByteValue();
        copy.SetStoredValue(value);
        // Gives the copy this instance's Init state, so the duplicate matches in state as well as
        // value.
        copy.Init(Init());
        return copy;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.SByte;
        }
    }

    public override MemberBase Merge(MemberBase other)
    {
        // Init state is taken before the switch, so an unsupported kind that throws below has
        // already replaced it.
        Init(other.Init());
        // In an unchecked context the casts truncate and wrap, so a Byte 200 becomes -56. Bool,
        // Enum and Decimal go through Convert.ToSByte instead, which throws for values outside
        // -128..127.
        switch (other.Kind)
        {
            case ValueKind.Bool:
                SetStoredValue(Convert.ToSByte(((BoolHolder) other).GetValue()));
                break;

            case ValueKind.SByte:
                SetStoredValue(((SByteValue) other).GetStoredValue());
                break;

            case ValueKind.Enum:
                SetStoredValue(Convert.ToSByte(((EnumHolder) other).GetValue()));
                break;

            case ValueKind.Byte:
                SetStoredValue((sbyte) ((ByteValue) other).GetValue());
                break;

            case ValueKind.Short:
                SetStoredValue((sbyte) ((IntValue) other).GetValue());
                break;

            case ValueKind.UInt:
                SetStoredValue((sbyte) ((UIntValue) other).GetValue());
                break;

            case ValueKind.UShort:
                SetStoredValue((sbyte) ((UShortValue) other).GetValue());
                break;

            case ValueKind.Double:
                SetStoredValue((sbyte) ((DoubleValue) other).GetValue());
                break;

            case ValueKind.Long:
                SetStoredValue((sbyte) ((LongValue) other).Value);
                break;

            case ValueKind.UInt64:
                SetStoredValue((sbyte) ((UInt64Value) other).GetValue());
                break;

            case ValueKind.Decimal:
                SetStoredValue(Convert.ToSByte(((DecimalValue) other).GetValue()));
                break;

            case ValueKind.Pointer:
                SetStoredValue((sbyte) (int) ((PointerValue) other).GetValue());
                break;

            case ValueKind.FloatHolder:
                SetStoredValue((sbyte) ((FloatHolder) other).GetValue());
                break;

            case ValueKind.DoubleHolder:
                SetStoredValue((sbyte) ((DoubleHolder) other).GetValue());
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
        // Returns this so the caller can chain on the merged member.
        return this;
    }
}
