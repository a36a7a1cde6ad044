/* Stand-in for Windows' user32.dll: FlashWindow flashes nothing, it writes one line per call
   (to the file named by KRUG_NATIVE_LOG if set, else to stdout). */
#include <stdio.h>
#include <stdlib.h>

int FlashWindow(void *hwnd, int invert)
{
    const char *log = getenv("KRUG_NATIVE_LOG");
    FILE *out = log ? fopen(log, "a") : stdout;
    if (!out) return 0;
    fprintf(out, "native user32 FlashWindow hwnd=%p invert=%d\n", hwnd, invert);
    if (out == stdout) fflush(out); else fclose(out);
    return 1;
}
