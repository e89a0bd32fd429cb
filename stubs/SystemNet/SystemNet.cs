// Stands in for the M3 SDK's SystemNet.dll: battery level and device GUID. The battery is this
// machine's (/sys/class/power_supply); a machine without one runs on mains and reports 100.
using System;
using System.IO;

namespace SystemNet
{
    public class SystemNet
    {
        public int GetBatteryLifePercent()
        {
            const string root = "/sys/class/power_supply";
            if (Directory.Exists(root))
            {
                foreach (string dir in Directory.GetDirectories(root))
                {
                    string type = Path.Combine(dir, "type"), capacity = Path.Combine(dir, "capacity");
                    if (File.Exists(type) && File.ReadAllText(type).Trim() == "Battery" && File.Exists(capacity))
                        return int.Parse(File.ReadAllText(capacity).Trim());
                }
            }
            return 100;
        }

        // Same byte order as Common.GetCertify prints the M3DeviceInfoCeNet GUID.
        public string GetGuid()
        {
            Guid guid = new Guid();
            new M3DeviceInfoCeNet.M3DeviceInfoCeNet().GetGuidCe(ref guid);
            return "GUID : " + BitConverter.ToString(guid.ToByteArray()).Replace("-", "").ToLower().Insert(20, "-").Insert(16, "-").Insert(12, "-").Insert(8, "-");
        }
    }
}
