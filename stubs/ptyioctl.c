/*
 * ptyioctl.c - stands in for the modem-control lines of a real serial device.
 *
 * Mono's System.IO.Ports.SerialPort reads and sets the modem lines (TIOCMGET, TIOCMSET, TIOCMBIS,
 * TIOCMBIC) when it opens a port and when RTS/DTR change. A pseudo-terminal has no modem lines and
 * refuses these ioctls, so SerialPort cannot open the pty made by serial-line.sh. Loaded with
 * LD_PRELOAD, this library lets the four calls succeed on a terminal that refuses them: it keeps the
 * line states per file descriptor (CTS, DSR and CD read as asserted, as from a device that is ready).
 *
 *   gcc -shared -fPIC -O2 -o libptyioctl.so ptyioctl.c -ldl
 *   LD_PRELOAD=/path/to/libptyioctl.so mono program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

#define MAX_FDS 1024

typedef int (*ioctl_fn)(int, unsigned long, ...);

static int line_bits[MAX_FDS];
static unsigned char line_known[MAX_FDS];

static int *bits_of(int fd)
{
    if (fd < 0 || fd >= MAX_FDS)
        return 0;
    if (!line_known[fd]) {
        line_known[fd] = 1;
        line_bits[fd] = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
    }
    return &line_bits[fd];
}

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc, saved, *bits, value;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == 0)
        return rc;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return rc;

    saved = errno;
    if (!isatty(fd) || (bits = bits_of(fd)) == 0 || arg == 0) {
        errno = saved;
        return rc;
    }

    if (request == TIOCMGET) {
        *(int *)arg = *bits;
    } else {
        value = *(int *)arg;
        if (request == TIOCMSET)
            *bits = value;
        else if (request == TIOCMBIS)
            *bits |= value;
        else
            *bits &= ~value;
    }
    errno = saved;
    return 0;
}
