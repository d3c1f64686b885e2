/* Stand-in for a serial device's modem lines, preloaded into Mono (LD_PRELOAD) so that the program and the tests can
   open a socat pseudo-terminal as a serial port: a pty has no modem lines, and Mono's SerialPort.Open fails on the
   ENOTTY a pty gives for TIOCM*; this answers as a line with none. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*Real_Ioctl)(int, unsigned long, void *);
    va_list Args;
    va_start(Args, request);
    void *Arg = va_arg(Args, void *);
    va_end(Args);
    if (!Real_Ioctl)
        Real_Ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int Result = Real_Ioctl(fd, request, Arg);
    if (Result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)Arg = 0;
        return 0;
    }
    return Result;
}
