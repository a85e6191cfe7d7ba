using System;

/// <summary>
/// 真偽値を保持する項目を表します。
/// </summary>
internal sealed class BoolHolder : MemberBase
{
    private bool value;

    public bool GetValue()
    {
        return value;
    }

    public void SetValue(bool newValue)
    {
        value = newValue;
    }

    public override object ToObject()
    {
        return GetValue();
    }

    public override void Assign(object newValue)
    {
        SetValue(Convert.ToBoolean(newValue));
    }

    public override MemberBase Copy()
    {
        BoolHolder copy = new BoolHolder();
        copy.SetValue(value);
        copy.Init(Init());
        return copy;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Bool;
        }
    }

    public override MemberBase Merge(MemberBase other)
    {
        Init(other.Init());
        Assign(other.ToObject());
        return this;
    }
}
