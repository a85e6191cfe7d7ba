using System;

internal sealed class ArbitraryArray : ComparableBase
{
    private Array items;

    private int[] indices;

    public Array Items()
    {
        return this.items;
    }

    public void Items(Array items)
    {
        this.items = items;
    }

    public int[] Indices()
    {
        return this.indices;
    }

    public void Indices(int[] indices)
    {
        this.indices = indices;
    }

    public override object ElementValue()
    {
        return Items().GetValue(Indices());
    }

    public override void ElementValue(object value)
    {
        Items().SetValue(value, Indices());
    }

    public override MemberBase Copy()
    {
        ArbitraryArray arbitraryArray = new ArbitraryArray();

        arbitraryArray.Items(Items());
        arbitraryArray.Indices(Indices());
        arbitraryArray.Source(Source());
        arbitraryArray.Init(Init());

        return arbitraryArray;
    }

    public override ValueKind Kind
    {
        get
        {
            return ValueKind.ArrayElement;
        }
    }

    public override MemberBase Merge(MemberBase value)
    {
        Init(value.Init());

        if (value.Kind == ValueKind.ArrayElement)
        {
            ArbitraryArray other = (ArbitraryArray) value;

            Items(other.Items());
            Indices(other.Indices());
            Source(other.Source());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override bool ValueEquals(ComparableBase value)
    {
        ArbitraryArray other = (ArbitraryArray) value;

        return Items() == other.Items() && ArrayEquality.SequenceEquals(Indices(), other.Indices());
    }
}
