/*
 * Stand-in for the card reader device: an LD_PRELOAD shim that lets Mono's
 * System.IO.Ports.SerialPort open the pseudo-terminal (/dev/ttyUSB9) that socat
 * makes for the emulated reader.
 *
 * Mono's SerialPort (libMonoPosixHelper: set_signal / get_signals) calls
 * ioctl(TIOCMGET) and ioctl(TIOCMSET) on open to drop DTR and RTS; a pty has no
 * modem lines and answers ENOTTY ("Inappropriate ioctl for device"), so Open()
 * throws. This shim forwards every ioctl to the C library unchanged; only when a
 * modem-line request (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) fails with ENOTTY
 * on a pseudo-terminal does it answer itself from a small per-descriptor copy of
 * the lines. Real serial ports and all other ioctls are untouched, so preloading
 * it into any process (dotnet, the test host, Xvfb) is harmless.
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o ptyshim.so ptyshim.c -ldl
 * (stubs/CardReader/start.sh and CardReader.csproj build it when missing).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

#define MAX_FDS 4096
/* Lines a pty "has" until the program sets them: everything a cable would show. */
#define DEFAULT_LINES (TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD)
#define SETTABLE_LINES (TIOCM_DTR | TIOCM_RTS)

static int lines[MAX_FDS];
static unsigned char lines_known[MAX_FDS];

static ioctl_fn real_ioctl(void)
{
    static ioctl_fn fn;
    if (!fn)
        fn = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    return fn;
}

/* Unix98 pty slaves (/dev/pts/N) have majors 136..143; the master is /dev/ptmx (5,2). */
static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    unsigned int maj = major(st.st_rdev);
    return (maj >= 136 && maj <= 143) || (maj == 5 && minor(st.st_rdev) == 2);
}

static int *lines_of(int fd)
{
    static int shared = DEFAULT_LINES;
    if (fd < 0 || fd >= MAX_FDS)
        return &shared;
    if (!lines_known[fd]) {
        lines[fd] = DEFAULT_LINES;
        lines_known[fd] = 1;
    }
    return &lines[fd];
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    ioctl_fn fn = real_ioctl();
    if (!fn) {
        errno = ENOSYS;
        return -1;
    }
    int saved_errno = errno;
    int res = fn(fd, request, arg);
    if (res != -1 || errno != ENOTTY)
        return res;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return res;
    if (arg == NULL || !is_pty(fd)) {
        errno = ENOTTY;
        return res;
    }

    int *cur = lines_of(fd);
    int v = *(int *)arg;
    switch (request) {
    case TIOCMGET:
        *(int *)arg = *cur;
        break;
    case TIOCMSET:
        *cur = (*cur & ~SETTABLE_LINES) | (v & SETTABLE_LINES);
        break;
    case TIOCMBIS:
        *cur |= v & SETTABLE_LINES;
        break;
    case TIOCMBIC:
        *cur &= ~(v & SETTABLE_LINES);
        break;
    }
    errno = saved_errno;
    return 0;
}
