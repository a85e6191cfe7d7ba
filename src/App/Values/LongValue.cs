/*
 * Wraps a 64-bit signed integer as a MemberBase item. ToObject hands the number out boxed, Assign
 * converts an arbitrary object into it, and Copy clones both the number and the Init() state.
 * Merge adopts another item's Init() state and then converts that item's number according to its
 * Kind. Conversions from floating point truncate, and 64-bit unsigned sources are cast rather than
 * range-checked.
 */
using System;

/// <summary>
/// 64bit符号付き整数値を保持する項目を表します。
/// </summary>
internal sealed class LongValue : MemberBase
{
    /// <summary>
    /// 整数値を取得または設定します。
    /// </summary>
    public long Value { get; set; }

    public override object ToObject()
    {
        return Value;
    }

    /// <summary>
    /// ulong, float and double are cast rather than passed to Convert.ToInt64, so 2.7 becomes 2
    /// instead of 3, and 18446744073709551615 becomes -1 instead of throwing OverflowException.
    /// </summary>
    public override void Assign(object value)
    {
        if (value is ulong)
        {
            Value = (long)(ulong)value;
        }
        else if (value is float)
        {
            Value = (long)(float)value;
        }
        else if (value is double)
        {
            Value = (long)(double)value;
        }
        else
        {
            // Every other type goes through Convert.ToInt64, which gives 0 for null, parses
            // strings, and throws OverflowException for values outside the long range.
            Value = Convert.ToInt64(value);
        }
    }

    /// <summary>
    /// このインスタンスの値のコピーである新しいオブジェクトを作成します。
    /// </summary>
    /// <returns>これのコピーである新しいオブジェクト。</returns>
    public override MemberBase Copy()
    {
        var copy = new LongValue();
        copy.Value = Value;
        copy.Init(Init());
        return copy;
    }

    /// <summary>
    /// このオブジェクトが表す値の種類を取得します。
    /// </summary>
    public override ValueKind Kind
    {
        get { return ValueKind.Long; }
    }

    /// <summary>
    /// このオブジェクトの値を他の値で更新します。
    /// </summary>
    /// <param name="value">インスタンスの現在の値を更新するのに使用する値。</param>
    /// <returns>更新されたこのオブジェクト。</returns>
    public override MemberBase Merge(MemberBase value)
    {
        // The Init() state is copied before the switch, so it has already changed by the time an
        // unsupported Kind throws below.
        Init(value.Init());
        switch (value.Kind)
        {
            case ValueKind.Bool:
                Value = Convert.ToByte(((BoolHolder)value).GetValue());
                break;
            case ValueKind.Byte:
                Value = ((ByteValue)value).GetValue();
                break;
            case ValueKind.Short:
                Value = ((IntValue)value).GetValue();
                break;
            case ValueKind.UInt:
                Value = (long)((UIntValue)value).GetValue();
                break;
            case ValueKind.SByte:
                Value = ((SByteValue)value).GetStoredValue();
                break;
            case ValueKind.UShort:
                Value = ((UShortValue)value).GetValue();
                break;
            case ValueKind.Double:
                // The cast truncates toward zero, so -2.9 becomes -2.
                Value = (long)((DoubleValue)value).GetValue();
                break;
            case ValueKind.Long:
                Value = ((LongValue)value).Value;
                break;
            case ValueKind.UInt64:
                Value = (long)((UInt64Value)value).GetValue();
                break;
            case ValueKind.Enum:
                Value = Convert.ToInt64(((EnumHolder)value).GetValue());
                break;
            case ValueKind.Decimal:
                // Unlike the cast cases, Convert.ToInt64 rounds to the nearest integer with ties
                // to even, so 2.5 gives 2 and 3.5 gives 4.
                Value = Convert.ToInt64(((DecimalValue)value).GetValue());
                break;
            case ValueKind.Pointer:
                Value = (long)((PointerValue)value).GetValue();
                break;
            case ValueKind.NativeInt:
                Value = (long)(ulong)((NativeIntValue)value).Value;
                break;
            case ValueKind.FloatHolder:
                Value = (long)((FloatHolder)value).GetValue();
                break;
            case ValueKind.DoubleHolder:
                Value = (long)((DoubleHolder)value).GetValue();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
