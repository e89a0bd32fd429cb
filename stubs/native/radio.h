/* The simulated radio behind the WLAN.dll and WlanUtil.dll stand-ins: power, the current access
   point, the scan list and the stored configurations. It lives in the file named by the
   environment variable WLAN_STATE (read before and written after every call), so a run or a test
   sets it up; without that variable it lives in the process, starting powered on and associated.
   File lines: power=1|0, mac=<client mac>, ap=<ssid>,<rssi>,<channel>,<Mbps>,<bssid> (empty: not
   associated), scan=<ssid>,<privacy>,<rssi>,<channel>,<Mbps>,<bssid>, config=<name>. */
#include "stub.h"

#define RADIO_MAX 20
typedef struct { char ssid[33]; int privacy, rssi, channel, speed; unsigned char bssid[6]; } radio_ap;
typedef struct {
    int power, associated, scanned;
    unsigned char mac[6];
    radio_ap ap;
    radio_ap scan[RADIO_MAX]; int scanCount;
    char config[RADIO_MAX][33]; int configCount;
} radio_state;

static radio_state radio;
static int radio_ready;

static void radio_mac(const char *s, unsigned char *mac)
{
    unsigned int m[6] = {0};
    sscanf(s, "%x:%x:%x:%x:%x:%x", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5]);
    for (int i = 0; i < 6; i++) mac[i] = (unsigned char)m[i];
}

static void radio_default(void)
{
    memset(&radio, 0, sizeof(radio));
    radio.power = 1;
    radio_mac("02:00:00:00:00:01", radio.mac);
    radio_ap ap = { "MART", 1, -55, 6, 54, {0} };
    radio_mac("02:00:00:00:00:aa", ap.bssid);
    radio.scan[0] = ap; radio.scanCount = 1;
    radio.ap = ap; radio.associated = 1;
    strcpy(radio.config[0], "MART"); radio.configCount = 1;
}

static void radio_load(void)
{
    const char *path = getenv("WLAN_STATE");
    if (path == NULL || *path == 0) { if (!radio_ready) radio_default(); radio_ready = 1; return; }
    FILE *f = fopen(path, "r");
    if (f == NULL) { radio_default(); return; }
    memset(&radio, 0, sizeof(radio));
    char line[256], ssid[33], bssid[32];
    while (fgets(line, sizeof(line), f)) {
        line[strcspn(line, "\r\n")] = 0;
        radio_ap a = {{0}};
        if (strncmp(line, "power=", 6) == 0) radio.power = atoi(line + 6);
        else if (strncmp(line, "mac=", 4) == 0) radio_mac(line + 4, radio.mac);
        else if (strncmp(line, "ap=", 3) == 0 &&
                 sscanf(line + 3, "%32[^,],%d,%d,%d,%31s", ssid, &a.rssi, &a.channel, &a.speed, bssid) == 5) {
            strcpy(a.ssid, ssid); radio_mac(bssid, a.bssid); radio.ap = a; radio.associated = 1;
        } else if (strncmp(line, "scan=", 5) == 0 && radio.scanCount < RADIO_MAX &&
                 sscanf(line + 5, "%32[^,],%d,%d,%d,%d,%31s", ssid, &a.privacy, &a.rssi, &a.channel, &a.speed, bssid) == 6) {
            strcpy(a.ssid, ssid); radio_mac(bssid, a.bssid); radio.scan[radio.scanCount++] = a;
        } else if (strncmp(line, "config=", 7) == 0 && radio.configCount < RADIO_MAX)
            snprintf(radio.config[radio.configCount++], 33, "%s", line + 7);
        else if (strncmp(line, "scanned=", 8) == 0) radio.scanned = atoi(line + 8);
    }
    fclose(f);
}

static void radio_save(void)
{
    const char *path = getenv("WLAN_STATE");
    if (path == NULL || *path == 0) return;
    FILE *f = fopen(path, "w");
    if (f == NULL) return;
    unsigned char *m = radio.mac;
    fprintf(f, "power=%d\nmac=%02x:%02x:%02x:%02x:%02x:%02x\nscanned=%d\n", radio.power, m[0], m[1], m[2], m[3], m[4], m[5], radio.scanned);
    if (radio.associated) {
        m = radio.ap.bssid;
        fprintf(f, "ap=%s,%d,%d,%d,%02x:%02x:%02x:%02x:%02x:%02x\n", radio.ap.ssid, radio.ap.rssi, radio.ap.channel,
                radio.ap.speed, m[0], m[1], m[2], m[3], m[4], m[5]);
    }
    for (int i = 0; i < radio.scanCount; i++) {
        radio_ap *a = &radio.scan[i]; m = a->bssid;
        fprintf(f, "scan=%s,%d,%d,%d,%d,%02x:%02x:%02x:%02x:%02x:%02x\n", a->ssid, a->privacy, a->rssi, a->channel,
                a->speed, m[0], m[1], m[2], m[3], m[4], m[5]);
    }
    for (int i = 0; i < radio.configCount; i++) fprintf(f, "config=%s\n", radio.config[i]);
    fclose(f);
}

/* the scanned access point with this SSID, or NULL */
static radio_ap *radio_find(const char *ssid)
{
    for (int i = 0; i < radio.scanCount; i++)
        if (ssid && strcmp(radio.scan[i].ssid, ssid) == 0) return &radio.scan[i];
    return NULL;
}

static int radio_config_index(const char *name)
{
    for (int i = 0; i < radio.configCount; i++)
        if (name && strcmp(radio.config[i], name) == 0) return i;
    return -1;
}

/* associates with a scanned AP (power on) and stores its configuration; 1 on success */
static int radio_connect(const char *ssid)
{
    radio_ap *a = radio.power ? radio_find(ssid) : NULL;
    if (a == NULL) return 0;
    radio.ap = *a; radio.associated = 1;
    if (radio_config_index(ssid) < 0 && radio.configCount < RADIO_MAX)
        snprintf(radio.config[radio.configCount++], 33, "%s", ssid);
    return 1;
}
