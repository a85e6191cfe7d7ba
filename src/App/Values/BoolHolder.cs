/*
 * Holds a bool, converts any assigned value with Convert.ToBoolean, and reports ValueKind.Bool.
 */
using System;

/// <summary>
/// 真偽値を保持する項目を表します。
/// </summary>
internal sealed class BoolHolder : ValueHolder<bool>
{
    public override void Assign(object newValue)
    {
        SetValue(Convert.ToBoolean(newValue));
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Bool;
        }
    }
}
