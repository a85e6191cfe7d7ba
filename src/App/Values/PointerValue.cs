/*
 * Holds an IntPtr. An assigned IntPtr is kept, and anything else is converted through Int64 first,
 * e.g. 16 gives IntPtr 16.
 */
using System;

/// <summary>
/// ポインタ値を保持する項目を表します。
/// </summary>
internal sealed class PointerValue : ValueHolder<IntPtr>
{
    public override void Assign(object newValue)
    {
        SetValue(newValue is IntPtr ? (IntPtr) newValue : new IntPtr(Convert.ToInt64(newValue)));
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Pointer;
        }
    }
}
