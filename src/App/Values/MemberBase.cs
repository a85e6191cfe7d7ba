/// <summary>
/// 値を保持する項目の基本クラスを表します。
/// </summary>
internal abstract class MemberBase
{
    /// <summary>
    /// Kept as is; ValueHolder.Merge copies it from the merged item along with the value.
    /// </summary>
    private object init;

    public object Init()
    {
        return this.init;
    }

    public void Init(object init)
    {
        this.init = init;
    }

    public abstract ValueKind Kind { get; }

    public abstract object ToObject();

    public abstract void Assign(object value);

    public abstract MemberBase Copy();

    /// <summary>
    /// ValueHolder's Merge changes the item it is called on and returns that same item.
    /// </summary>
    public abstract MemberBase Merge(MemberBase value);

    /// <summary>
    /// Returns false unless a subclass overrides it.
    /// </summary>
    public virtual bool IsAbstract()
    {
        return false;
    }
}
