/*
 * Holds a uint converted with Convert.ToUInt32, which throws OverflowException for negative or
 * too-large numbers.
 */
using System;

/// <summary>
/// 32bit符号なし整数値を保持する項目を表します。
/// </summary>
internal sealed class UIntValue : ValueHolder<uint>
{
    public override void Assign(object newValue)
    {
        SetValue(Convert.ToUInt32(newValue));
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.UInt;
        }
    }
}
