/// <summary>
/// Pairs a mutable integer id with a fixed FieldKind and bases equality, hashing and the string
/// form on the id alone, so keys with equal ids but different kinds compare equal and hash alike.
/// The == operator treats two nulls as equal and null against any key as unequal, and Equals
/// returns false for null or other types. SetId changes the value these comparisons use.
/// </summary>
internal sealed class CompositeKey
{
    private readonly FieldKind kind;
    private int id;

    public CompositeKey(int id, FieldKind kind)
    {
        this.id = id;
        this.kind = kind;
    }

    public FieldKind Parent()
    {
        return this.kind;
    }

    public int Id()
    {
        return this.id;
    }

    public void SetId(int id)
    {
        this.id = id;
    }

    public override bool Equals(object obj)
    {
        if (!(obj is CompositeKey))
        {
            return false;
        }
        return this.IsEqualTo((CompositeKey) obj);
    }

    public bool IsEqualTo(CompositeKey other)
    {
        return other.id == this.id;
    }

    public static bool operator ==(CompositeKey left, CompositeKey right)
    {
        if (ReferenceEquals(left, null))
        {
            return ReferenceEquals(right, null);
        }
        if (ReferenceEquals(right, null))
        {
            return false;
        }
        return left.IsEqualTo(right);
    }

    public static bool operator !=(CompositeKey left, CompositeKey right)
    {
        return !(left == right);
    }

    public override int GetHashCode()
    {
        return this.id.GetHashCode();
    }

    public override string ToString()
    {
        return this.id.ToString();
    }
}
