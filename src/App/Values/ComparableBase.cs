/// <summary>
/// 他の場所にある値を指し、その値として読み書きされる項目を表します。
/// </summary>
internal abstract class ComparableBase : MemberBase
{
    /// <summary>
    /// Set and read only through the two Source overloads; no other member here uses it.
    /// </summary>
    private MemberBase source;

    public MemberBase Source()
    {
        return this.source;
    }

    public void Source(MemberBase source)
    {
        this.source = source;
    }

    public abstract object ElementValue();

    public abstract void ElementValue(object value);

    public abstract bool ValueEquals(ComparableBase value);

    /// <summary>
    /// ToObject and Assign both go through ElementValue, so the item is read and written as the
    /// element it points at.
    /// </summary>
    public override object ToObject()
    {
        return ElementValue();
    }

    public override void Assign(object value)
    {
        ElementValue(value);
    }
}
