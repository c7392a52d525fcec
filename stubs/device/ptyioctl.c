/*
 * Stand-in for the air-conditioning bus: LD_PRELOAD shim for the serial line.
 *
 * The bus is a pseudo-terminal pair (socat). Mono's SerialPort.Open sets DTR/RTS with the
 * modem-line ioctls, which a pty refuses with ENOTTY ("Inappropriate ioctl for device").
 * This library wraps ioctl(): a modem-line request (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC)
 * that the real ioctl refuses on a pty succeeds here; TIOCMGET reports the DTR/RTS bits last
 * set plus CTS, DSR and CD. Every other request, and every request on a real serial device,
 * goes to the real ioctl (dlsym RTLD_NEXT). Mono 6.8's serial code (strace of Open, Write,
 * BytesToRead, DiscardInBuffer, Close) issues only TCGETS/TCSETS, TCFLSH, FIONREAD and
 * TIOCMGET/TIOCMSET; TIOCMIWAIT is not used, so it is left alone.
 *
 * Build: gcc -shared -fPIC -O2 -o ptyioctl.so ptyioctl.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyioctl.so mono UI.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

#define MAXFD 4096
static int lines[MAXFD]; /* modem bits set through this shim, per fd */

/* Unix98 pty slaves (/dev/pts/N) have majors 136..143. */
static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    return major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real;
    va_list ap;
    void *arg;
    int rc, err, *bits;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    rc = real(fd, request, arg);
    if (rc == 0)
        return rc;
    err = errno;
    if ((err != ENOTTY && err != EINVAL) || fd < 0 || fd >= MAXFD || !is_pty(fd)) {
        errno = err;
        return rc;
    }
    bits = (int *)arg;
    switch (request) {
    case TIOCMGET:
        *bits = lines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    case TIOCMSET:
        lines[fd] = *bits & (TIOCM_DTR | TIOCM_RTS);
        return 0;
    case TIOCMBIS:
        lines[fd] |= *bits & (TIOCM_DTR | TIOCM_RTS);
        return 0;
    case TIOCMBIC:
        lines[fd] &= ~*bits;
        return 0;
    }
    errno = err;
    return rc;
}
