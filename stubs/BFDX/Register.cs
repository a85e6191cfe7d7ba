// Stand-in for BFDX.Register.LicenseInfo, the licence that BFDX's registration keeps on the machine.
// Load reads a stored licence file (product code, licence key, install key, features, seats, one per line)
// from the user's application data; the RSAsvr stand-in refuses every licence it reads.
using System;
using System.IO;

namespace BFDX.Register
{
    public sealed class LicenseInfo
    {
        public string ProductCode { get; private set; }

        public string LicenseKey { get; private set; }

        public string InstallKey { get; private set; }

        public int Features { get; private set; }

        public int Seats { get; private set; }

        public bool Load()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BFDX", "AH300.lic");
            if (!File.Exists(path))
            {
                return false;
            }
            string[] lines = File.ReadAllLines(path);
            if (lines.Length < 5)
            {
                return false;
            }
            ProductCode = lines[0];
            LicenseKey = lines[1];
            InstallKey = lines[2];
            Features = int.Parse(lines[3]);
            Seats = int.Parse(lines[4]);
            return true;
        }
    }
}
