using System;

/// <summary>
/// 倍精度浮動小数点値を保持する項目を表します。
/// </summary>
internal sealed class DoubleHolder : ValueHolder<double>
{
    public override void Assign(object newValue)
    {
        SetValue(Convert.ToDouble(newValue));
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.DoubleHolder;
        }
    }
}
