using System;

/// <summary>
/// ポインタ値を保持する項目を表します。
/// </summary>
internal sealed class PointerValue : MemberBase
{
    private IntPtr value;

    public IntPtr GetValue()
    {
        return value;
    }

    public void SetValue(IntPtr newValue)
    {
        value = newValue;
    }

    public override object ToObject()
    {
        return GetValue();
    }

    public override void Assign(object newValue)
    {
        SetValue(newValue is IntPtr ? (IntPtr) newValue : new IntPtr(Convert.ToInt64(newValue)));
    }

    public override MemberBase Copy()
    {
        PointerValue copy = new PointerValue();
        copy.SetValue(value);
        copy.Init(Init());
        return copy;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Pointer;
        }
    }

    public override MemberBase Merge(MemberBase other)
    {
        Init(other.Init());
        Assign(other.ToObject());
        return this;
    }
}
