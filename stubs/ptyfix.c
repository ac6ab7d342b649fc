/*
 * Stand-in for a serial line's modem lines: not part of GalbeRex.
 * Mono's SerialPort.Open reads the modem lines with TIOCMGET, which a pty refuses with ENOTTY.
 * Loaded with LD_PRELOAD, this ioctl answers TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC from a static
 * bit mask when the real call fails with ENOTTY, so Mono can open the socat pty.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && arg)
    {
        int *bits = (int *)arg;
        switch (request)
        {
        case TIOCMGET: *bits = modem_lines; return 0;
        case TIOCMSET: modem_lines = *bits; return 0;
        case TIOCMBIS: modem_lines |= *bits; return 0;
        case TIOCMBIC: modem_lines &= ~*bits; return 0;
        }
    }
    return result;
}
