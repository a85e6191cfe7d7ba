using System;

/// <summary>
/// 単精度浮動小数点値を保持する項目を表します。
/// </summary>
internal sealed class FloatHolder : MemberBase
{
    private float value;

    public float GetValue()
    {
        return value;
    }

    public void SetValue(float newValue)
    {
        value = newValue;
    }

    public override object ToObject()
    {
        return GetValue();
    }

    public override void Assign(object newValue)
    {
        SetValue(Convert.ToSingle(newValue));
    }

    public override MemberBase Copy()
    {
        FloatHolder copy = new FloatHolder();
        copy.SetValue(value);
        copy.Init(Init());
        return copy;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.FloatHolder;
        }
    }

    public override MemberBase Merge(MemberBase other)
    {
        Init(other.Init());
        Assign(other.ToObject());
        return this;
    }
}
