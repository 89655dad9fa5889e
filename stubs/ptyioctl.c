/*
 * ptyioctl.c - LD_PRELOAD library that lets Mono's System.IO.Ports.SerialPort open a
 * pseudo-terminal (one end of a socat pty pair) as if it were a serial port.
 *
 * Mono sets DTR and RTS right after opening a port, through the modem-line ioctls
 * TIOCMGET / TIOCMSET (and TIOCMBIS / TIOCMBIC). A pty has no modem lines, so the kernel
 * refuses them and SerialPort.Open throws. This library answers those four requests on a pty
 * from a small per-descriptor table and hands every other ioctl to the real one.
 *
 * Build: gcc -shared -fPIC -O2 -o libptyioctl.so ptyioctl.c -ldl   (see build.sh)
 * Use:   LD_PRELOAD=/path/to/libptyioctl.so mono program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

#define MAX_FDS 4096

static int (*real_ioctl)(int, unsigned long, ...);
/* Modem-line bits per descriptor; a fresh pty reports DSR, CTS and CD as present. */
static int modem_bits[MAX_FDS];
static unsigned char modem_known[MAX_FDS];

/* Unix98 pty slaves have majors 136-143; the master multiplexer is 5,2. */
static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    unsigned int maj = major(st.st_rdev);
    return (maj >= 136 && maj <= 143) || (maj == 5 && minor(st.st_rdev) == 2);
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && fd >= 0 && fd < MAX_FDS && arg != 0 && is_pty(fd))
    {
        int *bits = (int *)arg;
        if (!modem_known[fd]) {
            modem_bits[fd] = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
            modem_known[fd] = 1;
        }
        if (request == TIOCMGET) *bits = modem_bits[fd];
        else if (request == TIOCMSET) modem_bits[fd] = *bits;
        else if (request == TIOCMBIS) modem_bits[fd] |= *bits;
        else modem_bits[fd] &= ~*bits;
        return 0;
    }
    return real_ioctl(fd, request, arg);
}
