/* Stands in for Windows winmm's PlaySound, which the PC server's BasicModul wraps. There is no sound
   here: the request is written to $STUB_LOG and reported as played. */
#include "stub.h"

int PlaySound(const char *sound, void *hmod, unsigned int flags)
{
    stub_log("PlaySound %s %u", sound ? sound : "", flags);
    return 1;
}
