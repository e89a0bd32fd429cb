/* Stand-in for Windows CE's coredll.dll (also loaded as "Coredll.dll"): the functions the PDA
   programs call. A window search finds only the shell's taskbar and soft keyboard; window, power
   and device calls are plain: they report success and do nothing harmful. Real work where a job
   depends on it: CreateMutex reports an existing name with error 183 (ERROR_ALREADY_EXISTS)
   across processes, CreateProcess starts "mono <name>.exe", keybd_event sends the key to the
   focused X window through XTest, Get/SetSystemTime keep the device clock (an offset to this
   machine's clock, which is not changed). */
#include "stub.h"
#include <errno.h>
#include <fcntl.h>
#include <unistd.h>
#include <dlfcn.h>
#include <time.h>
#include <sys/file.h>
#include <sys/time.h>
#include <stdbool.h>

#define ERROR_NOT_SUPPORTED 50
#define ERROR_ALREADY_EXISTS 183

/* ---- windows: only the device shell's taskbar and soft keyboard exist; moves and shows are plain ---- */
void *FindWindow(const char *cls, const char *name)
{
    return cls && (strcmp(cls, "HHTaskBar") == 0 || strcmp(cls, "SipWndClass") == 0) ? (void *)1 : NULL;
}
void *FindWindowW(const char *cls, const char *name) { errno = 0; return FindWindow(cls, name); }
int ShowWindow(void *hwnd, int cmd) { return 1; }
void SetForegroundWindow(void *hwnd) { }
void *MoveWindow(void *hwnd, int x, int y, int w, int h, int repaint) { errno = 0; return (void *)1; }

/* ---- mutex: a lock file held while the process lives ---- */
void *CreateMutex(void *attributes, int initialOwner, const char *name)
{
    char path[512];
    const char *dir = getenv("TMPDIR");
    snprintf(path, sizeof(path), "%s/coredll-mutex-", dir && *dir ? dir : "/tmp");
    size_t n = strlen(path);
    for (const char *p = name ? name : ""; *p && n < sizeof(path) - 1; p++)
        path[n++] = (*p == '/' || *p == '\\' || *p == ':' || *p == ' ') ? '_' : *p;
    path[n] = 0;
    int fd = open(path, O_RDWR | O_CREAT, 0666);
    if (fd < 0) { errno = ERROR_NOT_SUPPORTED; return NULL; }
    errno = 0;
    if (flock(fd, LOCK_EX | LOCK_NB) != 0) {
        close(fd);
        errno = ERROR_ALREADY_EXISTS;
        return (void *)2;
    }
    errno = 0;
    return (void *)(intptr_t)(fd + 16);
}

int ReleaseMutex(void *handle)
{
    intptr_t fd = (intptr_t)handle - 16;
    if (fd >= 0) flock((int)fd, LOCK_UN);
    errno = 0;
    return 1;
}

/* ---- clock: SYSTEMTIME, UTC ---- */
typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

static double clock_offset = 0; /* device time minus this machine's time, in seconds */

static double now_seconds(void)
{
    struct timeval tv;
    gettimeofday(&tv, NULL);
    return tv.tv_sec + tv.tv_usec / 1e6;
}

void GetSystemTime(SYSTEMTIME *st)
{
    double t = now_seconds() + clock_offset;
    time_t secs = (time_t)t;
    struct tm tm;
    gmtime_r(&secs, &tm);
    st->wYear = tm.tm_year + 1900;
    st->wMonth = tm.tm_mon + 1;
    st->wDayOfWeek = tm.tm_wday;
    st->wDay = tm.tm_mday;
    st->wHour = tm.tm_hour;
    st->wMinute = tm.tm_min;
    st->wSecond = tm.tm_sec;
    st->wMilliseconds = (uint16_t)((t - secs) * 1000);
}

unsigned int SetSystemTime(const SYSTEMTIME *st)
{
    struct tm tm = {0};
    tm.tm_year = st->wYear - 1900;
    tm.tm_mon = st->wMonth - 1;
    tm.tm_mday = st->wDay;
    tm.tm_hour = st->wHour;
    tm.tm_min = st->wMinute;
    tm.tm_sec = st->wSecond;
    clock_offset = (double)timegm(&tm) + st->wMilliseconds / 1000.0 - now_seconds();
    stub_log("SetSystemTime %04d-%02d-%02d %02d:%02d:%02d UTC", st->wYear, st->wMonth, st->wDay,
             st->wHour, st->wMinute, st->wSecond);
    return 1;
}

/* ---- power and device ---- */
int SetSystemPowerState(const char *state, int flags, int options)
{
    stub_log("SetSystemPowerState 0x%08x", flags);
    errno = 0;
    if (flags == 0x00800000) _exit(0); /* POWER_STATE_RESET: the device restarts, the program ends */
    return 0;
}

int KernelIoControl(int code, void *inBuf, int inSize, void *outBuf, int outSize, int *returned)
{
    errno = ERROR_NOT_SUPPORTED;
    return 0;
}

/* ---- CreateProcess: "\Flash Disk\X\NAME" runs as mono "/Flash Disk/X/NAME.exe" ---- */
typedef struct { void *hProcess; void *hThread; int dwProcessId; int dwThreadId; } PROCESS_INFORMATION;

void *CreateProcess(const char *image, const char *cmdLine, void *pa, void *ta, int inherit,
                    int flags, void *env, void *dir, void *si, PROCESS_INFORMATION *pi)
{
    char path[1024];
    snprintf(path, sizeof(path), "%s", image ? image : "");
    for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
    size_t n = strlen(path);
    if (n < 4 || strcasecmp(path + n - 4, ".exe") != 0) strncat(path, ".exe", sizeof(path) - n - 1);
    stub_log("CreateProcess %s %s", path, cmdLine ? cmdLine : "");
    if (access(path, R_OK) != 0) { errno = 2; return NULL; }
    pid_t pid = fork();
    if (pid < 0) return NULL;
    if (pid == 0) {
        setsid();
        if (fork() == 0) {
            if (cmdLine && *cmdLine) execlp("mono", "mono", path, cmdLine, (char *)NULL);
            else execlp("mono", "mono", path, (char *)NULL);
        }
        _exit(0);
    }
    if (pi) pi->dwProcessId = pid;
    return (void *)(intptr_t)pid;
}

/* ---- keybd_event: Windows virtual key to X keysym, through libXtst when a display is set ---- */
static void *display;
static int (*fakeKey)(void *, unsigned int, int, unsigned long);
static unsigned char (*keysymToKeycode)(void *, unsigned long);
static int (*flushDisplay)(void *);

static bool open_display(void)
{
    if (display) return true;
    void *x11 = dlopen("libX11.so.6", RTLD_NOW | RTLD_GLOBAL);
    void *xtst = dlopen("libXtst.so.6", RTLD_NOW);
    if (!x11 || !xtst || !getenv("DISPLAY")) return false;
    void *(*openDisplay)(const char *) = (void *(*)(const char *))dlsym(x11, "XOpenDisplay");
    keysymToKeycode = (unsigned char (*)(void *, unsigned long))dlsym(x11, "XKeysymToKeycode");
    flushDisplay = (int (*)(void *))dlsym(x11, "XFlush");
    fakeKey = (int (*)(void *, unsigned int, int, unsigned long))dlsym(xtst, "XTestFakeKeyEvent");
    if (!openDisplay || !keysymToKeycode || !flushDisplay || !fakeKey) return false;
    display = openDisplay(NULL);
    return display != NULL;
}

static unsigned long vk_to_keysym(unsigned char vk)
{
    switch (vk) {
    case 8: return 0xff08;   /* Back */
    case 9: return 0xff09;   /* Tab */
    case 13: return 0xff0d;  /* Return */
    case 27: return 0xff1b;  /* Escape */
    case 32: return 0x20;
    case 37: return 0xff51; case 38: return 0xff52; case 39: return 0xff53; case 40: return 0xff54;
    case 46: return 0xffff;  /* Delete */
    }
    if (vk >= '0' && vk <= '9') return vk;
    if (vk >= 'A' && vk <= 'Z') return vk + 32;
    if (vk >= 0x60 && vk <= 0x69) return 0xffb0 + (vk - 0x60); /* NumPad0-9 */
    if (vk >= 0x70 && vk <= 0x87) return 0xffbe + (vk - 0x70); /* F1-F24 */
    return 0;
}

void keybd_event(unsigned char vk, unsigned char scan, int flags, int extra)
{
    unsigned long sym = vk_to_keysym(vk);
    if (sym == 0 || !open_display()) return;
    unsigned char code = keysymToKeycode(display, sym);
    if (code == 0) return;
    fakeKey(display, code, (flags & 2) ? 0 : 1, 0);   /* KEYEVENTF_KEYUP = 2 */
    flushDisplay(display);
}
