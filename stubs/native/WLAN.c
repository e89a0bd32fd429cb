/* Stand-in for the M3 device's WLAN.dll (the driver WLANNet wraps), over the simulated radio of
   radio.h. Calls return 1 on success, as the driver does. */
#include "radio.h"

typedef struct {
    int Channel, Rssi; double BitRate; int txPower, DTIM, BeaconPeriod, BeaconReceived;
    char SSID[32]; char CardState[36];
    unsigned char Client_Mac[6], Client_IP[4], AP_Mac[6], AP_IP[4];
} WLAN_STATUS;
typedef struct { char SSIDName[32]; int privacy; int Rssi; } WLAN_SSID;
typedef struct { int count; WLAN_SSID *list; } WLAN_SSID_LIST;
typedef struct { char ConfigName[32]; } WLAN_CONFIG_NAME;
typedef struct { int count; WLAN_CONFIG_NAME *list; } WLAN_CONFIG_NAME_LIST;

static WLAN_SSID ssidList[RADIO_MAX];
static WLAN_CONFIG_NAME configList[RADIO_MAX];

int WLAN_Init(void) { return 1; }
int WLAN_Close(void) { return 1; }
int WLAN_PowerOn(void) { radio_load(); radio.power = 1; radio_save(); return 1; }
int WLAN_PowerOff(void) { radio_load(); radio.power = 0; radio.associated = 0; radio_save(); return 1; }
int WLAN_GetPowerStatus(void) { radio_load(); return radio.power ? 1 : 0; }

int WLAN_GetBssidList(WLAN_SSID_LIST *list)
{
    radio_load();
    int n = radio.power ? radio.scanCount : 0;
    for (int i = 0; i < n; i++) {
        memset(&ssidList[i], 0, sizeof(WLAN_SSID));
        strncpy(ssidList[i].SSIDName, radio.scan[i].ssid, 31);
        ssidList[i].privacy = radio.scan[i].privacy;
        ssidList[i].Rssi = radio.scan[i].rssi;
    }
    list->count = n;
    list->list = ssidList;
    return 1;
}

int WLAN_GetAllConfigName(WLAN_CONFIG_NAME_LIST *list)
{
    radio_load();
    for (int i = 0; i < radio.configCount; i++) {
        memset(&configList[i], 0, sizeof(WLAN_CONFIG_NAME));
        strncpy(configList[i].ConfigName, radio.config[i], 31);
    }
    list->count = radio.configCount;
    list->list = configList;
    return 1;
}

int WLAN_ConnectAP(const char *ssid, const char *password, int encryption)
{
    radio_load();
    int ok = radio_connect(ssid);
    radio_save();
    return ok;
}

int WLAN_ConnectAPEX(const char *ssid, const char *password, int encryption, int wepKeyType)
{
    return WLAN_ConnectAP(ssid, password, encryption);
}

int WLAN_GetCurrentAPInfo(WLAN_STATUS *st)
{
    radio_load();
    if (!radio.power || !radio.associated) return 0;
    memset(st, 0, sizeof(WLAN_STATUS));
    st->Channel = radio.ap.channel;
    st->Rssi = radio.ap.rssi;
    st->BitRate = radio.ap.speed;
    st->txPower = 100;
    st->DTIM = 1;
    st->BeaconPeriod = 100;
    strncpy(st->SSID, radio.ap.ssid, 32);
    strcpy(st->CardState, "Associated");
    memcpy(st->Client_Mac, radio.mac, 6);
    memcpy(st->AP_Mac, radio.ap.bssid, 6);
    unsigned char ip[4] = {127, 0, 0, 1};
    memcpy(st->Client_IP, ip, 4);
    memcpy(st->AP_IP, ip, 4);
    return 1;
}

int WLAN_DeleteConfig(const char *name)
{
    radio_load();
    int i = radio_config_index(name);
    if (i < 0) return 0;
    memmove(radio.config[i], radio.config[i + 1], (radio.configCount - i - 1) * sizeof(radio.config[0]));
    radio.configCount--;
    if (radio.associated && strcmp(radio.ap.ssid, name) == 0) radio.associated = 0;
    radio_save();
    return 1;
}

int WLAN_ActivateConfig(const char *name)
{
    radio_load();
    int ok = radio_config_index(name) >= 0 && radio_connect(name);
    radio_save();
    return ok;
}

int WLAN_ExportConfig(const char *path)
{
    radio_load();
    FILE *f = fopen(path, "w");
    if (f == NULL) return 0;
    for (int i = 0; i < radio.configCount; i++) fprintf(f, "%s\n", radio.config[i]);
    fclose(f);
    return 1;
}

int WLAN_ImportConfig(const char *path)
{
    radio_load();
    FILE *f = fopen(path, "r");
    if (f == NULL) return 0;
    char line[64];
    while (fgets(line, sizeof(line), f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (*line && radio_config_index(line) < 0 && radio.configCount < RADIO_MAX)
            snprintf(radio.config[radio.configCount++], 33, "%s", line);
    }
    fclose(f);
    radio_save();
    return 1;
}

int WLAN_GetVersion(char *version, char *release)
{
    strcpy(version, "1.0.0");
    strcpy(release, "stand-in");
    return 1;
}
