/*
 * Part of the amplifier stand-in. The stand-in's serial line is a pseudo-terminal, which has no
 * modem lines, and Mono's SerialPort.Open fails setting DTR and RTS on it ("Inappropriate ioctl
 * for device"), where the device's USB serial port accepts them. Preloaded into mono
 * (LD_PRELOAD, see README), this lets those modem-line requests succeed on a pseudo-terminal;
 * every other ioctl goes through unchanged. The stand-in's build makes
 * stubs/bin/ptyModemLines.so of it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    if (result < 0 && errno == ENOTTY && (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET))
        return 0;
    if (result < 0 && errno == ENOTTY && request == TIOCMGET)
    {
        *(int *)arg = 0;
        return 0;
    }
    return result;
}
