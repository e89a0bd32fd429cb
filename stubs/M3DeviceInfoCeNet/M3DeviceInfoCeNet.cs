// Stands in for the M3 SDK's M3DeviceInfoCeNet.dll: the device's GUID. Here it is this machine's
// own fixed id (/etc/machine-id), the same on every call and never chosen by the program.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace M3DeviceInfoCeNet
{
    public class M3DeviceInfoCeNet
    {
        public bool GetGuidCe(ref Guid guid)
        {
            guid = MachineGuid();
            return true;
        }

        internal static Guid MachineGuid()
        {
            foreach (string path in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                if (!File.Exists(path)) continue;
                string hex = File.ReadAllText(path).Trim();
                if (hex.Length < 32) continue;
                byte[] bytes = new byte[16];
                for (int i = 0; i < 16; i++) bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                return new Guid(bytes);
            }
            using (MD5 md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName)));
        }
    }
}
