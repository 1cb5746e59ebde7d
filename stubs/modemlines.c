/* Stand-in for the modem lines and parity of a serial port, so that Mono's SerialPort opens a
 * pseudo-terminal (LD_PRELOAD shim of ioctl and tcsetattr).
 * A pseudo-terminal has no modem lines: TIOCMGET and friends fail with ENOTTY or EINVAL, and
 * SerialPort.Open gives up. For TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC only, when the real ioctl
 * fails so, the lines are kept per fd here and the call succeeds.
 * A pseudo-terminal also drops PARENB, and glibc then fails tcsetattr with EINVAL when nothing
 * else changed (a second Open with even parity). That case is taken as success.
 * Everything else passes through.
 * Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/modemlines.so mono quadavel.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret, *p;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ret = real(fd, request, arg);
    if (ret != -1 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= 1024)
        return ret;
    p = arg;
    switch (request) {
    case TIOCMGET: *p = lines[fd]; return 0;
    case TIOCMSET: lines[fd] = *p; return 0;
    case TIOCMBIS: lines[fd] |= *p; return 0;
    case TIOCMBIC: lines[fd] &= ~*p; return 0;
    }
    return ret;
}

int tcsetattr(int fd, int act, const struct termios *t)
{
    static int (*real)(int, int, const struct termios *);
    struct termios now;

    if (!real)
        real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    if (real(fd, act, t) == 0)
        return 0;
    if (errno == EINVAL && tcgetattr(fd, &now) == 0 &&
        (now.c_cflag & ~(PARENB | CSIZE)) == (t->c_cflag & ~(PARENB | CSIZE)))
        return 0;
    return -1;
}
