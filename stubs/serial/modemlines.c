/*
 * Stand-in for a serial cable's modem lines; not part of the program.
 *
 * No serial device exists here, so a socat pty pair stands in for the cable.
 * Mono's SerialPort.Open sets DTR and RTS through the modem-line ioctls, which
 * a pty refuses with ENOTTY, so the open fails. Loaded with LD_PRELOAD, this
 * ioctl passes every call to the real one, and only where TIOCMGET, TIOCMSET,
 * TIOCMBIS or TIOCMBIC fails with ENOTTY answers success instead (TIOCMGET:
 * no lines set).
 *
 *   gcc -shared -fPIC -o stubs/serial/libmodemlines.so stubs/serial/modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
