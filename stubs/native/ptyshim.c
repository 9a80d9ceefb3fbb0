/*
 * LD_PRELOAD shim standing in for the modem lines of a real serial port.
 * Mono's SerialPort.Open() sets DTR/RTS and reads the modem status with the
 * TIOCM* ioctls, which a pseudo-terminal rejects ("Inappropriate ioctl for device").
 * This wraps ioctl(): when one of those requests fails on a pty, it is answered here
 * (DSR, CTS and CD always on, DTR/RTS as last set). A baud rate without a termios constant
 * (43000 for the RFID cable) Mono sets as a custom divisor through TIOCGSERIAL/TIOCSSERIAL,
 * which a pty rejects too: there it is taken as set. Every other call goes to the real ioctl.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <linux/serial.h>
#include <stdarg.h>
#include <stddef.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

#define MAX_FDS 1024

static int (*real_ioctl)(int, unsigned long, ...);
static int out_lines[MAX_FDS]; /* DTR/RTS per fd */

static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
    {
        return 0;
    }
    /* Unix98 pty slaves use majors 136-143; the master is /dev/ptmx (5, 2). */
    unsigned int maj = major(st.st_rdev);
    return (maj >= 136 && maj <= 143) || (maj == 5 && minor(st.st_rdev) == 2);
}

static int fake_modem_ioctl(int fd, unsigned long request, int *bits)
{
    int out = (fd >= 0 && fd < MAX_FDS) ? out_lines[fd] : 0;
    switch (request)
    {
    case TIOCMGET:
        *bits = out | TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    case TIOCMSET:
        out = *bits & (TIOCM_DTR | TIOCM_RTS);
        break;
    case TIOCMBIS:
        out |= *bits & (TIOCM_DTR | TIOCM_RTS);
        break;
    case TIOCMBIC:
        out &= ~*bits;
        break;
    }
    if (fd >= 0 && fd < MAX_FDS)
    {
        out_lines[fd] = out;
    }
    return 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (real_ioctl == NULL)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    int saved_errno = errno;
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) && arg != NULL
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && is_pty(fd))
    {
        errno = saved_errno;
        return fake_modem_ioctl(fd, request, (int *)arg);
    }
    if (result == -1 && errno == ENOTTY && arg != NULL && (request == TIOCGSERIAL || request == TIOCSSERIAL) && is_pty(fd))
    {
        errno = saved_errno;
        if (request == TIOCGSERIAL)
        {
            memset(arg, 0, sizeof(struct serial_struct));
        }
        return 0;
    }
    return result;
}
