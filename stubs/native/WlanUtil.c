/* Stand-in for the M3 device's WlanUtil.dll (the driver WlanUtilCF wraps), over the simulated
   radio of radio.h. Strings and char buffers are UTF-16, as on Windows CE. Success is 0
   (dAPI_RESULT_SUCCESS) for the calls that fill buffers; value calls return the value. */
#include "radio.h"

static void put_utf16(uint16_t *dst, const char *src, int size)
{
    int i = 0;
    for (; src[i] && i < size - 1; i++) dst[i] = (unsigned char)src[i];
    for (; i < size; i++) dst[i] = 0;
}

int MCGetWlanPwrStatus(void) { radio_load(); return radio.power ? 1 : 0; }
int MCSetWlanPwrOn(void) { radio_load(); radio.power = 1; radio_save(); return 1; }
int MCSetWlanPwrOff(void) { radio_load(); radio.power = 0; radio.associated = 0; radio_save(); return 1; }
int MCGetMediaConnStatus(void) { radio_load(); return radio.power && radio.associated ? 1 : 0; }
int MCGetRssiValue(void) { radio_load(); return MCGetMediaConnStatus() ? radio.ap.rssi : 0; }
int MCGetLinkSpeed(void) { radio_load(); return MCGetMediaConnStatus() ? radio.ap.speed : 0; }

int MCGetAdapterName(uint16_t *name) { put_utf16(name, "WLAN1", 6); return 0; }

int MCGetBssid(unsigned char *bssid)
{
    if (!MCGetMediaConnStatus()) return -1;
    memcpy(bssid, radio.ap.bssid, 6);
    return 0;
}

int MCGetSsidName(uint16_t *ssid)
{
    if (!MCGetMediaConnStatus()) return -1;
    put_utf16(ssid, radio.ap.ssid, 32);
    return 0;
}

int MCGetNICMACAddress(unsigned char *mac) { radio_load(); memcpy(mac, radio.mac, 6); return 0; }

int MCGetConfiguration(int select)
{
    if (!MCGetMediaConnStatus()) return -1;
    switch (select) {
    case 101: return 0;                   /* ATIM window */
    case 102: return radio.ap.channel;
    case 103: return 100;                 /* beacon period */
    }
    return -1;
}

/* a scan takes the radio's list of access points in range; the list stays until it is deleted */
int MCSetBssidListScan(void) { radio_load(); radio.scanned = radio.power; radio_save(); return radio.power; }
int MCGetApCntNSetgBssid(void) { radio_load(); return radio.scanned ? radio.scanCount : 0; }
int MCDelBSListcf(void) { radio_load(); radio.scanned = 0; radio_save(); return 0; }

int MCGetBSListcf(unsigned char *mac, uint16_t *ssid, int *atim, int *beacon, int *dsCfg, int *infra,
                  int *privacy, int *rssi, int index)
{
    radio_load();
    if (!radio.scanned || index < 0 || index >= radio.scanCount) return -1;
    radio_ap *a = &radio.scan[index];
    memcpy(mac, a->bssid, 6);
    put_utf16(ssid, a->ssid, 32);
    *atim = 0; *beacon = 100; *dsCfg = a->channel; *infra = 1; *privacy = a->privacy; *rssi = a->rssi;
    return 0;
}

int MCAssociatedSsid(const char *ssid, const char *wepKey)
{
    radio_load();
    int ok = radio_connect(ssid);
    radio_save();
    return ok ? 0 : -1;
}
