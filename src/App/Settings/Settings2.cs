internal sealed partial class Settings2
{
    /// <summary>
    /// Static, so one value is shared by all Settings2 instances: a change made through one
    /// instance is seen by every other, and a field nobody has assigned reads 0.
    /// </summary>
    public static int MaxRetries;
    public static int DefaultPageSize;

    public Settings2()
    {
        // Each constructor only passes its arguments, in the same order, to the Initialize
        // overload with the matching parameter list, so any defaults or checks happen there.
        Initialize();
    }

    /// <summary>
    /// The overloads differ only in their counts: one bool and nine ints here, then two bools and
    /// thirteen ints, then two bools and ten ints, so a call with the wrong number of ints may bind
    /// to a different overload or fail to compile.
    /// </summary>
    public Settings2(bool flag1, int value1, int value2, int value3, int value4, int value5, int value6, int value7, int value8, int value9)
    {
        Initialize(flag1, value1, value2, value3, value4, value5, value6, value7, value8, value9);
    }

    public Settings2(bool flag1, bool flag2, int value1, int value2, int value3, int value4, int value5, int value6, int value7, int value8, int value9, int value10, int value11, int value12, int value13)
    {
        Initialize(flag1, flag2, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10, value11, value12, value13);
    }

    public Settings2(bool flag1, bool flag2, int value1, int value2, int value3, int value4, int value5, int value6, int value7, int value8, int value9, int value10)
    {
        Initialize(flag1, flag2, value1, value2, value3, value4, value5, value6, value7, value8, value9, value10);
    }

    public bool IsLoaded { get; set; }

    public bool IsDirty { get; set; }

    public int PageSize { get; set; }

    public int PageLimit { get; set; }

    public int RetryCount { get; set; }

    public int MaxEntries { get; set; }

    public int BatchSize { get; set; }

    public int Priority { get; set; }

    public int Version { get; set; }

    public int Offset { get; set; }

    public int Limit { get; set; }

    public int Threshold { get; set; }

    public int Capacity { get; set; }

    public int Depth { get; set; }

    public int TimeoutSeconds { get; set; }

    public int Flags { get; set; }

    public int Level { get; set; }

    public int Ordinal { get; set; }

    /// <summary>
    /// Every Has property follows the same rule: a negative value means the setting is absent, and
    /// zero or more means present, so PageSize = -1 gives false while PageSize = 0 gives true.
    /// </summary>
    public bool HasPageSize
    {
        get { return PageSize >= 0; }
    }

    public bool HasPageLimit
    {
        get { return PageLimit >= 0; }
    }

    public bool HasRetryCount
    {
        get { return RetryCount >= 0; }
    }

    public bool HasMaxEntries
    {
        get { return MaxEntries >= 0; }
    }

    public bool HasBatchSize
    {
        get { return BatchSize >= 0; }
    }

    public bool HasVersion
    {
        get { return Version >= 0; }
    }

    public bool HasPriority
    {
        get { return Priority >= 0; }
    }

    public bool HasOffset
    {
        get { return Offset >= 0; }
    }

    public bool HasLimit
    {
        get { return Limit >= 0; }
    }

    public bool HasOrdinal
    {
        get { return Ordinal >= 0; }
    }

    public bool HasThreshold
    {
        get { return Threshold >= 0; }
    }

    public bool HasCapacity
    {
        get { return Capacity >= 0; }
    }

    public bool HasDepth
    {
        get { return Depth >= 0; }
    }

    public bool HasTimeoutSeconds
    {
        get { return TimeoutSeconds >= 0; }
    }

    /// <summary>
    /// Any int with its top bit set is negative, so a Flags value such as int.MinValue, where only
    /// bit 31 is set, reads as absent.
    /// </summary>
    public bool HasFlags
    {
        get { return Flags >= 0; }
    }

    public bool HasLevel
    {
        get { return Level >= 0; }
    }
}
