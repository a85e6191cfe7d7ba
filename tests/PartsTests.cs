/*
 * Checks small building blocks on their own. It covers resource-backed strings and range marks,
 * conversions between the typed value holders and the errors for holders that cannot convert,
 * holders that work in place on a boxed object or an array element, and the equality and presence
 * rules of several small helper types.
 */
using System;
using System.Drawing;
using System.Text;
using Xunit;

public class PartsTests
{
    [Fact]
    public void StringsComeFromTheirResources()
    {
        Assert.Equal("AH300 settings", SettingsForm.GetTitle());
        Assert.Equal(new[] { "V", "M", "U", "UH" }, new[] { ValueRange.RangeV.Mark, ValueRange.RangeM.Mark, ValueRange.RangeU.Mark, ValueRange.RangeUH.Mark });
        // Decoding is checked against a known text rather than against a round trip through an
        // encoder.
        Assert.Equal("Man ", Encoding.ASCII.GetString(Ascii85Codec.Decode("9jqo^")));
        Assert.Equal("The device does not answer.", Messages.GetText8());
    }

    [Fact]
    public void HoldersConvertIntoEachOther()
    {
        IntValue number = new IntValue();
        number.Assign(300);
        number.Init("tag");
        ByteValue narrowed = (ByteValue) new ByteValue().Merge(number);
        // 300 does not fit in a byte and becomes 44 (300 − 256), so the narrowing wraps around
        // rather than throwing.
        Assert.Equal(44, narrowed.GetValue());
        // The tag set with Init on the source is carried through Merge and kept by Copy.
        Assert.Equal("tag", narrowed.Copy().Init());

        EnumHolder day = new EnumHolder();
        day.SetValue(DayOfWeek.Friday);
        // The holder converts an enum through its underlying number, and DayOfWeek.Friday is 5.
        Assert.Equal(5, ((ByteValue) new ByteValue().Merge(day)).GetValue());
        DecimalValue money = new DecimalValue();
        money.SetValue(7.6m);
        // 7.6 becomes 8, so decimals are rounded rather than cut off.
        Assert.Equal(8, ((ByteValue) new ByteValue().Merge(money)).GetValue());
        Assert.Equal(7.6m, new ObjectValue(null).Merge(money).ToObject());
        UInt64Value wide = new UInt64Value();
        // Assign accepts a boxed decimal and rounds it the same way.
        wide.Assign(money.ToObject());
        Assert.Equal(8UL, wide.GetValue());

        // A reference holder cannot be converted to a number, and it also has no object form.
        Assert.Throws<ArgumentOutOfRangeException>(() => new ByteValue().Merge(new ByRefValue()));
        Assert.Throws<InvalidOperationException>(() => new ByRefValue().ToObject());
    }

    [Fact]
    public void ObjectAndArrayHoldersWorkOnWhatTheyPointAt()
    {
        object point = new Point(1, 2);
        ObjectValue target = new ObjectValue(point);
        target.Merge(new ObjectValue(new Point(3, 4)));
        // Merge copies the new contents into the boxed Point that the target already holds, so the
        // reference stays the same while the boxed value changes.
        Assert.Same(point, target.GetValue());
        Assert.Equal(new Point(3, 4), point);

        int[,] items = new int[2, 2];
        ArbitraryArray element = new ArbitraryArray();
        element.Items(items);
        element.Indices(new[] { 1, 0 });
        // Assign writes through to the referenced array at the chosen indices.
        element.Assign(7);
        Assert.Equal(7, items[1, 0]);
        ArbitraryArray same = (ArbitraryArray) element.Copy();
        Assert.True(element.ValueEquals(same));
        // The copy's indices can be changed on their own, and equality compares the position as
        // well as the array.
        same.Indices(new[] { 0, 1 });
        Assert.False(element.ValueEquals(same));

        ByRefValue reference = new ByRefValue();
        reference.Node(element);
        // Merging two reference holders copies the node reference, so the same object comes out.
        Assert.Same(element, ((ByRefValue) new ByRefValue().Merge(reference)).Node());
    }

    [Fact]
    public void SmallPartsKeepTheirRules()
    {
        Assert.False(new Size().HasFirst());
        Size size = new Size(1, 2, 3, 4);
        Assert.True(size.HasFourth());
        Assert.False(size.HasFifth());
        // The == operator compares by value, not by reference.
        Assert.True(new CompositeKey(3, default(FieldKind)) == new CompositeKey(3, default(FieldKind)));
        Assert.False(new CompositeKey(3, default(FieldKind)).Equals(new CompositeKey(4, default(FieldKind))));
        // True for Nullable<int> and false for List<int>, so only one kind of generic type
        // matches.
        Assert.True(GenericTypes.IsGenericOfKind(typeof(int?)));
        Assert.False(GenericTypes.IsGenericOfKind(typeof(System.Collections.Generic.List<int>)));
        Assert.True(ArrayEquality.SequenceEquals(new[] { 1, 2 }, new[] { 1, 2 }));
        Assert.False(ArrayEquality.SequenceEquals(new[] { 1, 2 }, new[] { 2, 1 }));
    }
}
