/*
 * Holds one product's identity and license key, and moves the key between memory, a per-product
 * subkey under the current user's registry hive, and a LIC file. The LicenseKey property is only
 * the in-memory copy: ReadLicenseKey loads it from the registry and WriteLicenseKey stores it
 * there. IsRegistered and SaveKeyToLicFile read the registry afresh, so they see a new key only
 * after WriteLicenseKey.
 */
using System.IO;
using Microsoft.Win32;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    // A product from the products XML file, with its license key kept in the registry.
    public class ProductInfo
    {
        private const string RegistryKeyPath = @"Software\Dalrivex\";
        private const string LicenseKeyValueName = "LicenseKey";

        private string _name;
        private int _id;
        private int[] _componentIds;
        private int _version;
        private string _licenseKey = string.Empty;

        public ProductInfo(string name, int id, int[] componentIds, int version)
        {
            _name = name;
            _id = id;
            _componentIds = componentIds;
            _version = version;
        }

        public string Name
        {
            get { return _name; }
        }

        public int Id
        {
            get { return _id; }
        }

        public int[] ComponentIds
        {
            get { return _componentIds; }
        }

        public int Version
        {
            get { return _version; }
        }

        public string LicenseKey
        {
            get { return _licenseKey; }
            set { _licenseKey = value; }
        }

        public bool IsRegistered
        {
            get { return GetStoredLicenseKey() != null; }
        }

        public void ReadLicenseKey()
        {
            string key = GetStoredLicenseKey();
            // A missing key or a non-string value loads as an empty string, not null.
            _licenseKey = (key == null) ? string.Empty : key;
        }

        public void WriteLicenseKey()
        {
            // CreateSubKey creates the subkey when it is absent and otherwise opens it writable,
            // so the value is overwritten in place.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RegistryKeyPath + _name))
            {
                rk.SetValue(LicenseKeyValueName, _licenseKey);
            }
        }

        public void UnregisterLicenseKey()
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryKeyPath + _name, true))
            {
                if (rk != null)
                {
                    // Passing false makes deleting an absent value a no-op instead of an error.
                    rk.DeleteValue(LicenseKeyValueName, false);
                }
            }
        }

        public bool SaveKeyToLicFile()
        {
            string key = GetStoredLicenseKey();
            if (key == null)
            {
                return false;
            }
            // Writes the registry value, not the in-memory key, into Context.PathForLicFiles,
            // replacing any file with the same name.
            File.WriteAllText(Path.Combine(Context.PathForLicFiles, _name + ".lic"), key);
            return true;
        }

        private string GetStoredLicenseKey()
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegistryKeyPath + _name))
            {
                return (rk == null) ? null : rk.GetValue(LicenseKeyValueName) as string;
            }
        }
    }
}
