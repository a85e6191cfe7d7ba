/*
 * Holds a decimal, converts any assigned value with Convert.ToDecimal, and reports
 * ValueKind.Decimal.
 */
using System;

/// <summary>
/// 10進数値を保持する項目を表します。
/// </summary>
internal sealed class DecimalValue : ValueHolder<decimal>
{
    public override void Assign(object newValue)
    {
        SetValue(Convert.ToDecimal(newValue));
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Decimal;
        }
    }
}
