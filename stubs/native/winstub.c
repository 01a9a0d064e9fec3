/* Stand-in, not a driver: a small native library preloaded (LD_PRELOAD) under Mono.
 * 1. A pseudo-terminal has no modem lines, so ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fails
 *    with ENOTTY and Mono's SerialPort.Open gives up. Here those calls succeed with all lines 0.
 * 2. kernel32's GetSystemDefaultLangID, which Mono cannot find, answers the Windows language id
 *    of the machine's LANG (English when LANG names no language listed here). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}

unsigned short GetSystemDefaultLangID(void)
{
    static const struct { const char *prefix; unsigned short id; } langs[] = {
        { "zh_TW", 0x0404 }, { "zh_HK", 0x0C04 }, { "zh", 0x0804 }, { "ru", 0x0419 }, { "es", 0x0C0A },
        { "fr", 0x040C }, { "de", 0x0407 }, { "pt", 0x0416 }, { "nl", 0x0413 }, { "da", 0x0406 },
        { "it", 0x0410 }, { "tr", 0x041F }, { "pl", 0x0415 }, { "mn", 0x0450 }, { "kk", 0x043F },
    };
    const char *lang = getenv("LANG");
    size_t i;

    for (i = 0; lang && i < sizeof(langs) / sizeof(langs[0]); i++)
        if (strncmp(lang, langs[i].prefix, strlen(langs[i].prefix)) == 0)
            return langs[i].id;
    return 0x0409;
}
