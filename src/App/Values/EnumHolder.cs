using System;

/// <summary>
/// 列挙値を保持する項目を表します。
/// </summary>
internal sealed class EnumHolder : MemberBase
{
    private Enum value;

    public Enum GetValue()
    {
        return value;
    }

    public void SetValue(Enum newValue)
    {
        value = newValue;
    }

    public override object ToObject()
    {
        return GetValue();
    }

    public override void Assign(object newValue)
    {
        SetValue(newValue as Enum ?? (Enum) Enum.ToObject(GetValue().GetType(), newValue));
    }

    public override MemberBase Copy()
    {
        EnumHolder copy = new EnumHolder();
        copy.SetValue(value);
        copy.Init(Init());
        return copy;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Enum;
        }
    }

    public override MemberBase Merge(MemberBase other)
    {
        Init(other.Init());
        Assign(other.ToObject());
        return this;
    }
}
