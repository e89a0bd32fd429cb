/* Stands in for the Windows user32 window calls the PC server's BasicModul makes (FindWindow,
   FindWindowEx, SetForegroundWindow, ShowWindow). There are no Windows windows here: a search finds
   none, and a request only leaves a line in $STUB_LOG. */
#include "stub.h"

void *FindWindow(const char *cls, const char *title)
{
    stub_log("FindWindow %s %s", cls ? cls : "", title ? title : "");
    return NULL;
}

void *FindWindowEx(void *parent, void *after, const char *cls, const char *title)
{
    stub_log("FindWindowEx %s %s", cls ? cls : "", title ? title : "");
    return NULL;
}

void SetForegroundWindow(void *hwnd)
{
    stub_log("SetForegroundWindow %p", hwnd);
}

int ShowWindow(void *hwnd, int cmd)
{
    stub_log("ShowWindow %p %d", hwnd, cmd);
    return 0;
}
