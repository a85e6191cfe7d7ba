/*
 * Licence checks built on one RSAsvr and one LicenseInfo made by StaticConstructorBody: activation
 * needs Load to succeed and Verify to accept ProductCode plus InstallKey against LicenseKey, and
 * the feature and seat queries repeat that check on every call.
 */
using BFDX.Cryptography;
using BFDX.Register;

internal static partial class LicenseManager
{
    private static void StaticConstructorBody()
    {
        MyRsa = new RSAsvr();
        Licens = new LicenseInfo();
    }

    private static bool IsActivatedBody()
    {
        return Licens.Load() && MyRsa.Verify(Licens.ProductCode + Licens.InstallKey, Licens.LicenseKey);
    }

    private static bool IsFeatureEnabledBody(int limit)
    {
        return IsActivated() && Licens.Features >= limit;
    }

    private static int GetSeatCountBody()
    {
        return IsActivated() ? Licens.Seats : 0;
    }
}
