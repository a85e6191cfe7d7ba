/// <summary>
/// 一つの値をそのまま保持する項目の基本クラスを表します。
/// </summary>
internal abstract class ValueHolder<T> : MemberBase
{
    private T value;

    public T GetValue()
    {
        return value;
    }

    public void SetValue(T newValue)
    {
        value = newValue;
    }

    public override object ToObject()
    {
        return GetValue();
    }

    public override MemberBase Copy()
    {
        // MemberwiseClone makes a shallow copy, so a reference-type T is shared by the copy and
        // the original.
        return (MemberBase) MemberwiseClone();
    }

    public override MemberBase Merge(MemberBase other)
    {
        Init(other.Init());
        // Assign applies the subclass's conversion, so the other item may be of another kind, e.g.
        // a DoubleValue holding 2.0 merged into a UIntValue gives 2.
        Assign(other.ToObject());
        return this;
    }
}
