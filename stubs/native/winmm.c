/* Stand-in for Windows' winmm.dll: PlaySound plays nothing, it writes one line per call
   (to the file named by KRUG_NATIVE_LOG if set, else to stdout). */
#include <stdio.h>
#include <stdlib.h>

int PlaySound(const char *sound, void *module, unsigned int flags)
{
    const char *log = getenv("KRUG_NATIVE_LOG");
    FILE *out = log ? fopen(log, "a") : stdout;
    if (!out) return 0;
    fprintf(out, "native winmm PlaySound \"%s\" flags=0x%x\n", sound ? sound : "", flags);
    if (out == stdout) fflush(out); else fclose(out);
    return 1;
}
