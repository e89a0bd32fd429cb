/*
 * Wraps functions exported by WlanUtil.dll in the managed class WlanControl, which covers radio
 * power, signal, link, adapter and configuration queries, scanning and association. Most public
 * methods forward to one native call and return its result unchanged. GetBssidList is the
 * exception: it starts a scan, waits three seconds, asks for the access point count, then reads
 * each entry by index into McBssidList structs. Callers supply the char and byte buffers that the
 * lookup methods pass straight to native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace WlanUtilCF
{
    public class WlanControl
    {
        /// <summary>
        /// Size of the array GetBssidList allocates, whatever count the scan reports.
        /// </summary>
        private const int dMaxApCnt = 20;
        /// <summary>
        /// GetBssidList returns this on every path, so its result never reflects the native calls'
        /// return values.
        /// </summary>
        private const int dAPI_RESULT_SUCCESS = 0;

        #region DLL_IMPORT
        //---------------------------------------------------
        // DLLImport
        // region
        [DllImport("WlanUtil.dll")]
        private static extern int MCGetWlanPwrStatus();

        [DllImport("WlanUtil.dll")]
        private static extern bool MCSetWlanPwrOn();

        [DllImport("WlanUtil.dll")]
        private static extern bool MCSetWlanPwrOff();

        [DllImport("WlanUtil.dll")]
        private static extern int MCGetRssiValue();

        [DllImport("WlanUtil.dll")]
        private static extern int MCGetLinkSpeed();

        /// <summary>
        /// CharSet.Unicode marshals the char buffer as UTF-16 text.
        /// </summary>
        [DllImport("WlanUtil.dll", CharSet = CharSet.Unicode)]
        private static extern int MCGetAdapterName(char[] szAdapter);
        [DllImport("WlanUtil.dll")]
        private static extern int MCGetBssid(
                                             byte[] bssid
                                             );
        [DllImport("WlanUtil.dll", CharSet = CharSet.Unicode)]
        private static extern int MCGetSsidName(char[] szSsid);

        [DllImport("WlanUtil.dll")]
        private static extern int MCGetNICMACAddress(byte[] uszMac);

        /// <summary>
        /// nSelect picks the value returned; GetConfig_Atim passes 101, GetConfig_Channel 102 and
        /// GetConfig_Beacon 103.
        /// </summary>
        [DllImport("WlanUtil.dll")]
        private static extern int MCGetConfiguration(
                                                     int nSelect
                                                     );
        [DllImport("WlanUtil.dll")]
        private static extern int MCGetMediaConnStatus();


        [DllImport("WlanUtil.dll")]
        private static extern bool MCSetBssidListScan();

        /// <summary>
        /// GetBssidList uses this count as the loop bound for MCGetBSListcf.
        /// </summary>
        [DllImport("WlanUtil.dll")]
        private static extern int MCGetApCntNSetgBssid();

        [DllImport("WlanUtil.dll")]
        private static extern int MCDelBSListcf();

        /// <summary>
        /// nRequire is the zero-based entry index; GetBssidList passes the same byte and char
        /// buffers for every index.
        /// </summary>
        [DllImport("WlanUtil.dll", CharSet = CharSet.Unicode)]
        private static extern int MCGetBSListcf(
                                                byte[] uszMac,
                                                char[] szSsid,
                                                out int nAti,
                                                out int nBeacon,
                                                out int nDsCfg,
                                                out int nInfra,
                                                out int nPri,
                                                out int nRssi,
                                                int nRequire
                                                );

        [DllImport("WlanUtil.dll")]
        private static extern int MCAssociatedSsid(
                                                   string szSsid,
                                                   string szWepKey
                                                   );
        #endregion

        public int GetWlanPwrStatus()
        {
            return MCGetWlanPwrStatus();
        }

        public bool SetWlanPwrOn()
        {
            return MCSetWlanPwrOn();
        }

        public bool SetWlanPwrOff()
        {
            return MCSetWlanPwrOff();
        }

        public int GetRssiValue()
        {
            return MCGetRssiValue();
        }

        public int GetLinkSpeed()
        {
            return MCGetLinkSpeed();
        }

        public int GetAdapterName(char[] szAdapter)
        {
            return MCGetAdapterName(szAdapter);
        }
        public int GetBssid(byte[] Bssid)
        {
            return MCGetBssid(Bssid);
        }
        public int GetSsidName(char[] szSsid)
        {
            return MCGetSsidName(szSsid);
        }

        public int GetNICMACAddress(byte[] uszMac)
        {
            return MCGetNICMACAddress(uszMac);
        }

        public int GetConfig_Atim()
        {
            int nReturn;
            nReturn = MCGetConfiguration(101);
            return nReturn;
        }

        public int GetConfig_Beacon()
        {
            int nReturn;
            nReturn = MCGetConfiguration(103);
            return nReturn;
        }

        public int GetConfig_Channel()
        {
            int nReturn;
            nReturn = MCGetConfiguration(102);
            return nReturn;
        }

        public bool SetBssidListScan()
        {
            return MCSetBssidListScan();
        }

        public int GetMediaConnStatus()
        {
            int nReturn;

            nReturn = MCGetMediaConnStatus();
            return nReturn;
        }

        /// <summary>
        /// Blocks for about three seconds while the scan runs. Only the first nApCnt elements of
        /// aplist are filled, and aplist.Length is always dMaxApCnt.
        /// </summary>
        public int GetBssidList(out McBssidList[] aplist, out int nApCnt)
        {
            // Both buffers are allocated once and reused for every entry read in the loop.
            byte[] byMac = new byte[6];
            char[] szSsid = new char[32];
            int nATI, nBeacon, nDsCfg, nInfra, nPri, nRssi, ii;
            // Slots past nApCnt keep default values: null strings and zero integers.
            McBssidList[] keepBSList = new McBssidList[dMaxApCnt];

            MCSetBssidListScan();
            // Gives the scan started above time to run before the count and entries are read.
            Thread.Sleep(3000);
            nApCnt = MCGetApCntNSetgBssid();

            // get bssidlist
            for (ii = 0; ii < nApCnt; ii++)
            {
                // The return value of each entry read is discarded.
                MCGetBSListcf(byMac, szSsid, out nATI, out nBeacon, out nDsCfg, out nInfra, out nPri, out nRssi, ii);
                keepBSList[ii].ATIMWindow = nATI;
                keepBSList[ii].BeaconPeriod = nBeacon;
                keepBSList[ii].DSConfig = nDsCfg;
                keepBSList[ii].InfrastructureMode = nInfra;
                keepBSList[ii].Rssi = nRssi;
                keepBSList[ii].Privacy = nPri;
                // Formats the six bytes as space-separated two-digit uppercase hex, e.g. bytes
                // 0x0A,0x1B,0x2C,0x3D,0x4E,0x5F become "0A 1B 2C 3D 4E 5F".
                keepBSList[ii].MacAddress = String.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2}", byMac[0], byMac[1], byMac[2], byMac[3], byMac[4], byMac[5]);
                // new String(char[]) copies the whole 32-char buffer, so the result is always 32
                // characters long, including any trailing '\0' characters.
                keepBSList[ii].Ssid = new String(szSsid);
            }
            aplist = keepBSList;

            return dAPI_RESULT_SUCCESS;
        }


        public int SetAssociatedSsid(string szSsid, string szWepKey)
        {
            return MCAssociatedSsid(szSsid, szWepKey);
        }

    }

    //----------------------------------------------
    // BssidList Information
    public struct McBssidList
    {
        /// <summary>
        /// Always 32 characters long when set by GetBssidList, padding included.
        /// </summary>
        public string Ssid;
        public string MacAddress;
        public int Privacy;
        public int Rssi;
        public int BeaconPeriod;
        public int ATIMWindow;
        public int DSConfig;
        public int InfrastructureMode;
    }

    /// <summary>
    /// Holds the same integer fields as McBssidList, without the Ssid and MacAddress strings.
    /// </summary>
    public struct McIntBssidList
    {
        public int Privacy;
        public int Rssi;
        public int BeaconPeriod;
        public int ATIMWindow;
        public int DSConfig;
        public int InfrastructureMode;
    }
}
