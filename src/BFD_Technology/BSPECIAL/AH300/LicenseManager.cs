/*
 * Provides static license queries. The static constructor and each method pass their arguments, or
 * a null array, to the engine from ResourceLoader.GetEngine together with ResourceLoader.GetStream
 * and a fixed key. The results are cast to bool or int, and a result of another type throws
 * InvalidCastException.
 */
using BFDX.Cryptography;
using BFDX.Register;

internal static partial class LicenseManager
{
    private static RSAsvr MyRsa;
    private static LicenseInfo Licens;

    static LicenseManager()
    {
        object notVirtualInvoke = null;
        // The static constructor runs once, before the first query, and passes a null argument
        // array.
        ResourceLoader.GetEngine().ExecuteWithStream(ResourceLoader.GetStream(), "-XDanNK'![", (object[]) notVirtualInvoke);
    }

    internal static bool IsActivated()
    {
        return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "FBsofNK'![", (object[]) null);
    }

    internal static bool IsFeatureEnabled(int limit)
    {
        object[] notVirtualInvoke = new object[] { limit };
        return (bool) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), "RTtl6NK'![", notVirtualInvoke);
    }

    internal static int GetSeatCount()
    {
        return (int) ResourceLoader.GetEngine().RunWithStream(ResourceLoader.GetStream(), ",@$7iNK'![", (object[]) null);
    }
}
