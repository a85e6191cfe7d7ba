// Stand-in for BFDX.Cryptography.RSAsvr, BFDX's RSA licence verification, which is not available.
// It verifies nothing: every licence is refused, so no key passes the licence check.
namespace BFDX.Cryptography
{
    public sealed class RSAsvr
    {
        public bool Verify(string data, string signature)
        {
            return false;
        }
    }
}
