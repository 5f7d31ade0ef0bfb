/*
 * Stand-in part of the scanner's serial port (the device is not rebuilt). A pseudo-terminal has no
 * modem lines, and Mono 6.8 refuses to open a serial port whose lines it cannot read or set.
 * Preloaded (LD_PRELOAD), this library keeps the lines itself where the kernel has none
 * (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC failing with ENOTTY); every other call is left alone.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list arguments;
    va_start(arguments, request);
    void *argument = va_arg(arguments, void *);
    va_end(arguments);
    if (!real_ioctl) {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    int result = real_ioctl(fd, request, argument);
    if (result == 0 || errno != ENOTTY) {
        return result;
    }
    switch (request) {
    case TIOCMGET: *(int *)argument = modem_lines; return 0;
    case TIOCMSET: modem_lines = *(int *)argument; return 0;
    case TIOCMBIS: modem_lines |= *(int *)argument; return 0;
    case TIOCMBIC: modem_lines &= ~*(int *)argument; return 0;
    default: return result;
    }
}
