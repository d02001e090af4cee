// Stand-in for WMI off Windows: it answers Win32_ComputerSystem's SystemSKUNumber only, from the
// SMBIOS SKU in /sys/class/dmi/id/product_sku, or in product_sku of the folder DMI_ID_DIR names.
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string query) { }

        public ManagementObject[] Get() => new[] { new ManagementObject() };

        public void Dispose() { }
    }

    public class ManagementObject
    {
        static readonly string file = Path.Combine(Environment.GetEnvironmentVariable("DMI_ID_DIR") ?? "/sys/class/dmi/id", "product_sku");

        readonly string systemSKUNumber = File.Exists(file) ? File.ReadAllText(file).Trim() : null;

        /// <summary>
        /// Any name gives the SKU here; System.Management throws for unknown properties.
        /// </summary>
        public object this[string propertyName] => systemSKUNumber;
    }
}
