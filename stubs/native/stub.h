/* Shared by the native stand-ins in this folder (Windows CE coredll, the M3 WLAN drivers,
   Windows kernel32/user32/winmm). stub_log appends one line to the file named by the
   environment variable STUB_LOG, so a run or a test can see a device-only request arrive. */
#ifndef STUB_H
#define STUB_H
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdarg.h>
#include <stdint.h>

static void stub_log(const char *fmt, ...)
{
    const char *path = getenv("STUB_LOG");
    if (path == NULL || *path == 0) return;
    FILE *f = fopen(path, "a");
    if (f == NULL) return;
    va_list ap;
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fputc('\n', f);
    fclose(f);
}
#endif
