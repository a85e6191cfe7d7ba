internal sealed partial class Settings2
{
    private void Initialize()
    {
        // The second false binds to flag2, so this resolves to the two-flag overload with no
        // values and leaves every property at -1.
        Initialize(false, false);
    }

    private void Initialize(bool flag1, params int[] values)
    {
        Initialize(flag1, false, values);
    }

    /// <summary>
    /// 値を PageSize から順にプロパティへ設定します。値の無いプロパティは未設定(-1)になります。
    /// </summary>
    private void Initialize(bool flag1, bool flag2, params int[] values)
    {
        int[] all = new int[16];
        for (int i = 0; i < all.Length; i++)
        {
            // Pads the values to 16 slots with -1 and ignores any extra values, e.g. {10, 20}
            // gives PageSize 10, PageLimit 20 and -1 for the other fourteen.
            all[i] = i < values.Length ? values[i] : -1;
        }
        IsLoaded = flag1;
        IsDirty = flag2;
        PageSize = all[0];
        PageLimit = all[1];
        RetryCount = all[2];
        MaxEntries = all[3];
        BatchSize = all[4];
        Priority = all[5];
        Version = all[6];
        Offset = all[7];
        Limit = all[8];
        Threshold = all[9];
        Capacity = all[10];
        Depth = all[11];
        TimeoutSeconds = all[12];
        Flags = all[13];
        Level = all[14];
        Ordinal = all[15];
    }
}
