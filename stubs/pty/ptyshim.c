/*
 * Stand-in for the modem-control lines of a real serial port, for Mono on a pseudo-terminal.
 *
 * Mono's SerialPort.Open sets DTR and RTS through the modem-line ioctls (TIOCMGET, TIOCMSET,
 * TIOCMBIS, TIOCMBIC), which a pty refuses with ENOTTY/EINVAL, so the port cannot be opened.
 * Preloaded (LD_PRELOAD), this library passes every ioctl on to libc; only when one of those four
 * fails on a terminal does it answer itself, keeping the lines of each descriptor in a table
 * (CTS, DSR and CD start raised, as a connected peer would show them).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

#define MAX_FDS 1024
#define PEER_LINES (TIOCM_CTS | TIOCM_DSR | TIOCM_CD)

static int lines[MAX_FDS];
static unsigned char known[MAX_FDS];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc, *bits;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc != -1 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= MAX_FDS)
        return rc;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return rc;
    if (!isatty(fd)) {
        errno = ENOTTY;
        return -1;
    }

    if (!known[fd]) {
        lines[fd] = PEER_LINES;
        known[fd] = 1;
    }
    bits = (int *)arg;
    switch (request) {
    case TIOCMGET: *bits = lines[fd]; break;
    case TIOCMSET: lines[fd] = *bits; break;
    case TIOCMBIS: lines[fd] |= *bits; break;
    case TIOCMBIC: lines[fd] &= ~*bits; break;
    }
    return 0;
}
