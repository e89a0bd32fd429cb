/*
 * Wraps a native WLAN library for managed callers. Most instance methods of WLANNet forward to one
 * P/Invoke entry in NativeMethods and turn its integer result into a bool, where only 1 counts as
 * success. The two list methods pass a count-plus-pointer list struct by reference, then walk the
 * unmanaged array and copy each entry into a new managed array returned through a ref parameter.
 * WLAN_STATUS is filled in place by the native side using a fixed sequential layout. No state is
 * kept between calls.
 */
using System.Text;
using System.Runtime.InteropServices;
namespace WLANNet
{ 
    public class WLANNet
    {
        /// <summary>
        /// Succeeds without calling into the native library.
        /// </summary>
        public bool Init()
        {
            return true;
        }

        /// <summary>
        /// Like Init, this reports success without any native call.
        /// </summary>
        public bool Close()
        {
            return true;
        }

        public bool PowerOn()
        {
            // Only a native return of exactly 1 is treated as success; any other value, including
            // 0 or negatives, yields false.
            int iRet = NativeMethods.WLAN_PowerOn();
            if (iRet != 1)
	        {
		        return false;
	        }
            return true;
        }

        public bool PowerOff()
        {
            int iRet = NativeMethods.WLAN_PowerOff();
            if (iRet != 1)
	        {
		        return false;
	        }
            return true;
        }

        /// <summary>
        /// Returns 0 whatever the native call reports. The result comes back through pstSsidList,
        /// which is replaced by a new array of count entries, empty when count is 0.
        /// </summary>
        public int GetBssidList(ref WLAN_SSID[] pstSsidList)
        {
            WLAN_SSID_LIST struWlanSsidList = new WLAN_SSID_LIST();

            // The native side fills count and SSID_list, a pointer to a contiguous unmanaged array
            // of WLAN_SSID records.
            NativeMethods.WLAN_GetBssidList(ref struWlanSsidList);

            WLAN_SSID[] struSsidList = new WLAN_SSID[struWlanSsidList.count];
            WLAN_SSID struSsid = new WLAN_SSID();

            int j = 0;
            // Element i starts at the base pointer plus i times the marshaled record size. For
            // example, with a 40-byte record the third entry (i = 2) starts 80 bytes past
            // SSID_list. ToInt64 keeps the arithmetic correct for 64-bit pointers.
            for (int i = 0; i < struWlanSsidList.count; i++)
            {
                // 从内存读取WLAN_SSID
                System.IntPtr ptr = new System.IntPtr(((System.IntPtr)(struWlanSsidList.SSID_list)).ToInt64() + i * System.Runtime.InteropServices.Marshal.SizeOf(struSsid));

                // The unmanaged bytes land in struSsid, which is reused on every pass, so its
                // fields are copied into a fresh element below rather than storing struSsid
                // itself.
                System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, struSsid);

                struSsidList[j] = new WLAN_SSID();

                struSsidList[j].SSIDName = struSsid.SSIDName;
                struSsidList[j].privacy = struSsid.privacy;
                // The post-increment on the last assignment moves j to the next slot only after
                // all three fields are set, keeping j equal to i.
                struSsidList[j++].Rssi = struSsid.Rssi;
            }

            // Clone gives a shallow copy, so the caller gets a separate array holding the same
            // element values.
            pstSsidList = (WLAN_SSID[])struSsidList.Clone();


            return 0;
        }

        /// <summary>
        /// Follows the same pattern as GetBssidList, but over config names. The native side fills
        /// count and m_ConfigName, each record is read at base + i * record size, and only
        /// ConfigName is copied out. Returns 0 regardless of the native result.
        /// </summary>
        public int GetAllConfigName(ref WLAN_CONFIG_NAME[] pstConfigList)
        {
            WLAN_CONFIG_NAME_LIST struWlanConfigList = new WLAN_CONFIG_NAME_LIST();

            int j = 0;

            NativeMethods.WLAN_GetAllConfigName(ref struWlanConfigList);

            WLAN_CONFIG_NAME[] struConfigList = new WLAN_CONFIG_NAME[struWlanConfigList.count];
            WLAN_CONFIG_NAME struConfig = new WLAN_CONFIG_NAME();

            for (int i = 0; i < struWlanConfigList.count; i++)
            {
                System.IntPtr ptr = new System.IntPtr(((System.IntPtr)(struWlanConfigList.m_ConfigName)).ToInt64() + i * System.Runtime.InteropServices.Marshal.SizeOf(struConfig));

                System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, struConfig);

                struConfigList[j] = new WLAN_CONFIG_NAME();

                struConfigList[j++].ConfigName = struConfig.ConfigName;
            }
            pstConfigList = (WLAN_CONFIG_NAME[])struConfigList.Clone();

            return 0;
        }

        public bool GetPowerStatus()
        {
            // True only when the native status call returns exactly 1.
            int iRet = NativeMethods.WLAN_GetPowerStatus();
            if (iRet != 1)
            {
                return false;
            }
            return true;
        }

        public bool ConnectAP(string szBssid, string szPassword, int iEncryptionType)
        {
            int iRet = NativeMethods.WLAN_ConnectAP(szBssid, szPassword, iEncryptionType);
            if (iRet != 1)
	        {
		        return false;
	        }
            return true;
        }

        public bool ConnectAPEX(string szBssid, string szPassword, int iEncryptionType, int iWepKeyType)
        {
            int iRet = NativeMethods.WLAN_ConnectAPEX(szBssid, szPassword, iEncryptionType, iWepKeyType);
            if (iRet != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This overload goes through WLAN_ConnectAPEX with an empty password and fixed encryption
        /// and key-type arguments, so it never reaches WLAN_ConnectAP.
        /// </summary>
        public bool ConnectAP(string szBssid)
        {
            int iRet = NativeMethods.WLAN_ConnectAPEX(szBssid, "", 0, 2);
            if (iRet != 1)
            {
                return false;
            }
            return true;
        }

        public bool GetCurrentAPInfo(ref WLAN_STATUS pstStatus)
        {
            // The struct is passed by reference so the native call writes its fields straight into
            // the caller's WLAN_STATUS.
            int iRet = NativeMethods.WLAN_GetCurrentAPInfo(ref pstStatus);
            if (iRet != 1)
            {
                return false;
            }
            return true;
        }

        public bool DeleteConfig(string szConfigName)
        {
            int iRet = NativeMethods.WLAN_DeleteConfig(szConfigName);
            if (iRet != 1)
            {
                return false;
            }
            return true;
        }

        public bool ActivateConfig(string szConfigName)
        {
            int iRet = NativeMethods.WLAN_ActivateConfig(szConfigName);
            if (iRet != 1)
            {
                return false;
            }
            return true;
        }

        public bool ExportConfig(string szExportPath)
        {
            int iRet = NativeMethods.WLAN_ExportConfig(szExportPath);
            if (iRet != 1)
            {
                return false;
            }
            return true;
        }

        public bool ImportConfig(string szImportPath)
        {
            int iRet = NativeMethods.WLAN_ImportConfig(szImportPath);
            if (iRet != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both StringBuilders are marshaled as writable buffers that the native side fills, so the
        /// caller must give each enough capacity before the call.
        /// </summary>
        public bool GetVersion(StringBuilder tzDllVersion, StringBuilder tzDllRelease)
        {
            int iRet = NativeMethods.WLAN_GetVersion(tzDllVersion, tzDllRelease);
            if (iRet != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns fixed strings describing this managed wrapper without calling native code,
        /// unlike GetVersion, which asks the library.
        /// </summary>
        public bool GetNetVersion(out string tzDllVersion, out string tzDllRelease)
        {
            tzDllVersion = "1.0.1";
            tzDllRelease = "2012-09-12";
            return true;
        }
    }

    /// <summary>
    /// Each declaration binds to the export of the same name in WLAN.dll on its first call. A
    /// missing library or export therefore surfaces as DllNotFoundException or
    /// EntryPointNotFoundException at that call, not when the class loads.
    /// </summary>
    internal static class NativeMethods {

        [DllImport("WLAN.dll")]
        public static extern int WLAN_Init();

        [DllImport("WLAN.dll")]
        public static extern int WLAN_Close();

        [DllImport("WLAN.dll")]
        public static extern int WLAN_PowerOn();

        [DllImport("WLAN.dll")]
        public static extern int WLAN_PowerOff();

        [DllImport("WLAN.dll")]
        public static extern int WLAN_GetBssidList(ref WLAN_SSID_LIST pstSsidList);

        [DllImport("WLAN.dll")]
        public static extern int WLAN_GetPowerStatus();

        [DllImport("WLAN.dll")]
        public static extern int WLAN_ConnectAP(string szBssid, string szPassword, int iEncryptionType);

        [DllImport("WLAN.dll")]
        public static extern int WLAN_ConnectAPEX(string szBssid, string szPassword, int iEncryptionType,int iWepKeyType);

        [DllImport("WLAN.dll")]
        public static extern int WLAN_GetCurrentAPInfo(ref WLAN_STATUS pstStatus);

        [DllImport("WLAN.dll")]
        public static extern int WLAN_DeleteConfig(string szConfigName);

        [DllImport("WLAN.dll")]
        public static extern int WLAN_ActivateConfig(string szConfigName);

        [DllImport("WLAN.dll")]
        public static extern int WLAN_GetAllConfigName(ref WLAN_CONFIG_NAME_LIST pstConfigList);

        [DllImport("WLAN.dll")]
        public static extern int WLAN_ExportConfig(string szExportPath);

        [DllImport("WLAN.dll")]
        public static extern int WLAN_ImportConfig(string szImportPath);

        [DllImport("WLAN.dll")]
        public static extern int WLAN_GetVersion(StringBuilder tzDllVersion, StringBuilder tzDllRelease);
    };

    /// <summary>
    /// Sequential layout keeps the fields in declaration order to match the native struct.
    /// CharSet.Auto picks the character width used to marshal the char arrays according to the
    /// platform.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
    public struct WLAN_STATUS
    {
        public int Channel;
        public int Rssi;
        public double BitRate;
        public int txPower;
        public int DTIM;
        public int BeaconPeriod;
        public int BeaconReceived;

        /// <summary>
        /// ByValArray with SizeConst embeds a fixed-length array inline instead of a pointer, so
        /// this field occupies exactly 32 characters in the native layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
       	public char[] SSID;

        [MarshalAs(UnmanagedType.ByValArray,SizeConst=36)]
       	public char[] CardState;

        /// <summary>
        /// MAC addresses are held as 6 raw bytes and IP addresses as 4, copied as-is with no
        /// conversion to text and no byte-order change.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
       	public byte[] Client_Mac;

        [MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
	    public byte[] Client_IP;

        [MarshalAs(UnmanagedType.ByValArray,SizeConst=6)]
        public byte[] AP_Mac;

        [MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
        public byte[] AP_IP;	
    }
}
