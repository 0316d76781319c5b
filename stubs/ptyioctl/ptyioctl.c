/* LD_PRELOAD stand-in for a USB-serial adapter on a pseudo-terminal: its modem-control
   lines (DTR, RTS, ...): where the real ioctl refuses TIOCMGET/SET/BIS/BIC with ENOTTY or
   EINVAL, the bits are kept in memory and the call succeeds; and its writes, which the
   adapter has sent at once: flushing the output (TCOFLUSH) leaves them to the other end.
   Build: gcc -shared -fPIC -o libptyioctl.so ptyioctl.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int modem_bits;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    char *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, char *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL)) {
        int *bits = (int *)arg;
        switch (request) {
        case TIOCMGET: *bits = modem_bits; return 0;
        case TIOCMSET: modem_bits = *bits; return 0;
        case TIOCMBIS: modem_bits |= *bits; return 0;
        case TIOCMBIC: modem_bits &= ~*bits; return 0;
        }
    }
    return rc;
}

int tcflush(int fd, int queue)
{
    return queue == TCOFLUSH ? 0 : ioctl(fd, TCFLSH, queue == TCIOFLUSH ? TCIFLUSH : queue);
}
