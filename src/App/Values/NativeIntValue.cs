/*
 * Wraps a native-size unsigned integer as a MemberBase item; it is 32 or 64 bits wide depending on
 * the process. Copy duplicates the number together with its Init() state, and Assign accepts only
 * a boxed nuint. Merge takes another item's Init() state and then converts that item's number by
 * Kind.
 */
using System;

/// <summary>
/// ネイティブサイズの符号なし整数値を保持する項目を表します。
/// </summary>
internal sealed class NativeIntValue : MemberBase
{
    /// <summary>
    /// 整数値を取得または設定します。
    /// </summary>
    public nuint Value { get; set; }

    /// <summary>
    /// このインスタンスの値のコピーである新しいオブジェクトを作成します。
    /// </summary>
    /// <returns>これのコピーである新しいオブジェクト。</returns>
    public override MemberBase Copy()
    {
        var copy = new NativeIntValue();
        copy.Value = Value;
        copy.Init(Init());
        return copy;
    }

    public override object ToObject()
    {
        return Value;
    }

    public override void Assign(object value)
    {
        // This is an unboxing cast, so a boxed int or ulong throws InvalidCastException and null
        // throws NullReferenceException.
        Value = (nuint)value;
    }

    /// <summary>
    /// このオブジェクトが表す値の種類を取得します。
    /// </summary>
    public override ValueKind Kind
    {
        get { return ValueKind.NativeInt; }
    }

    /// <summary>
    /// このオブジェクトの値を他の値で更新します。
    /// </summary>
    /// <param name="value">インスタンスの現在の値を更新するのに使用する値。</param>
    /// <returns>更新されたこのオブジェクト。</returns>
    public override MemberBase Merge(MemberBase value)
    {
        // As in LongValue, Init() is taken before the switch. Bool, Short, SByte and Pointer have
        // no case here, so they throw.
        Init(value.Init());
        switch (value.Kind)
        {
            case ValueKind.NativeInt:
                Value = ((NativeIntValue)value).Value;
                break;
            case ValueKind.Byte:
                Value = (uint)((ByteValue)value).GetValue();
                break;
            case ValueKind.UInt:
                Value = (nuint)(ulong)((UIntValue)value).GetValue();
                break;
            case ValueKind.UShort:
                Value = (uint)((UShortValue)value).GetValue();
                break;
            case ValueKind.Double:
                Value = (nuint)((DoubleValue)value).GetValue();
                break;
            case ValueKind.Long:
                // Going through ulong reinterprets the bits, so -1 becomes all bits set, which is
                // nuint.MaxValue.
                Value = (nuint)(ulong)((LongValue)value).Value;
                break;
            case ValueKind.UInt64:
                Value = (nuint)((UInt64Value)value).GetValue();
                break;
            case ValueKind.Decimal:
                Value = (nuint)((DecimalValue)value).GetValue();
                break;
            case ValueKind.FloatHolder:
                Value = (nuint)(ulong)((FloatHolder)value).GetValue();
                break;
            case ValueKind.DoubleHolder:
                Value = (nuint)(ulong)((DoubleHolder)value).GetValue();
                break;
            case ValueKind.Enum:
                // Convert.ToUInt64 throws OverflowException for a negative enum value, and in a
                // 32-bit process the UIntPtr constructor throws when the value exceeds
                // uint.MaxValue.
                Value = new UIntPtr(Convert.ToUInt64(((EnumHolder)value).GetValue()));
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
