using System.Runtime.InteropServices;
namespace WLANNet
{
    /// <summary>
    /// One access point of the BSSID list. A class, so that Marshal.PtrToStructure can fill the
    /// one instance GetBssidList reuses for every entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
    public class WLAN_SSID
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public string SSIDName;
        public int privacy;
        public int Rssi;
    }

    /// <summary>
    /// The native side writes the number of entries and a pointer to its array of WLAN_SSID.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WLAN_SSID_LIST
    {
        public int count;
        public System.IntPtr SSID_list;
    }

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
    public class WLAN_CONFIG_NAME
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public string ConfigName;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WLAN_CONFIG_NAME_LIST
    {
        public int count;
        public System.IntPtr m_ConfigName;
    }
}
