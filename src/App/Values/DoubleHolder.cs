using System;

/// <summary>
/// 倍精度浮動小数点値を保持する項目を表します。
/// </summary>
internal sealed class DoubleHolder : MemberBase
{
    private double value;

    public double GetValue()
    {
        return value;
    }

    public void SetValue(double newValue)
    {
        value = newValue;
    }

    public override object ToObject()
    {
        return GetValue();
    }

    public override void Assign(object newValue)
    {
        SetValue(Convert.ToDouble(newValue));
    }

    public override MemberBase Copy()
    {
        DoubleHolder copy = new DoubleHolder();
        copy.SetValue(value);
        copy.Init(Init());
        return copy;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.DoubleHolder;
        }
    }

    public override MemberBase Merge(MemberBase other)
    {
        Init(other.Init());
        Assign(other.ToObject());
        return this;
    }
}
