using System;

/// <summary>
/// 10進数値を保持する項目を表します。
/// </summary>
internal sealed class DecimalValue : MemberBase
{
    private decimal value;

    public decimal GetValue()
    {
        return value;
    }

    public void SetValue(decimal newValue)
    {
        value = newValue;
    }

    public override object ToObject()
    {
        return GetValue();
    }

    public override void Assign(object newValue)
    {
        SetValue(Convert.ToDecimal(newValue));
    }

    public override MemberBase Copy()
    {
        DecimalValue copy = new DecimalValue();
        copy.SetValue(value);
        copy.Init(Init());
        return copy;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Decimal;
        }
    }

    public override MemberBase Merge(MemberBase other)
    {
        Init(other.Init());
        Assign(other.ToObject());
        return this;
    }
}
