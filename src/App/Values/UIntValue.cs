using System;

/// <summary>
/// 32bit符号なし整数値を保持する項目を表します。
/// </summary>
internal sealed class UIntValue : MemberBase
{
    private uint value;

    public uint GetValue()
    {
        return value;
    }

    public void SetValue(uint newValue)
    {
        value = newValue;
    }

    public override object ToObject()
    {
        return GetValue();
    }

    public override void Assign(object newValue)
    {
        SetValue(Convert.ToUInt32(newValue));
    }

    public override MemberBase Copy()
    {
        UIntValue copy = new UIntValue();
        copy.SetValue(value);
        copy.Init(Init());
        return copy;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.UInt;
        }
    }

    public override MemberBase Merge(MemberBase other)
    {
        Init(other.Init());
        Assign(other.ToObject());
        return this;
    }
}
