/*
 * Holds an Enum. A non-Enum assignment is converted to the current value's enum type, so a value
 * must already be set.
 */
using System;

/// <summary>
/// 列挙値を保持する項目を表します。
/// </summary>
internal sealed class EnumHolder : ValueHolder<Enum>
{
    public override void Assign(object newValue)
    {
        SetValue(newValue as Enum ?? (Enum) Enum.ToObject(GetValue().GetType(), newValue));
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Enum;
        }
    }
}
