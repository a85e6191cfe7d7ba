/*
 * Holds a float, converts any assigned value with Convert.ToSingle, and reports
 * ValueKind.FloatHolder.
 */
using System;

/// <summary>
/// 単精度浮動小数点値を保持する項目を表します。
/// </summary>
internal sealed class FloatHolder : ValueHolder<float>
{
    public override void Assign(object newValue)
    {
        SetValue(Convert.ToSingle(newValue));
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.FloatHolder;
        }
    }
}
