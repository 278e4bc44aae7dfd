/* Stand-in support for the serial instruments (README): loaded with LD_PRELOAD beside Mono, it lets
 * the calls that Mono's SerialPort makes on a line succeed on a pseudo-terminal, which refuses the
 * modem-signal ioctls and (on recent kernels) 7 data bits and parity, so that a port link made by
 * socat opens like a serial line. A pseudo-terminal carries whole bytes; framing has no meaning.
 * Build: gcc -shared -fPIC -o stubs/Serial/ptyshim.so stubs/Serial/ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int rc = real(fd, request, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;  /* no modem lines on a pseudo-terminal */
        return 0;
    }
    return rc;
}

int tcsetattr(int fd, int action, const struct termios *t)
{
    static int (*real)(int, int, const struct termios *);
    if (!real)
        real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int rc = real(fd, action, t);
    if (rc == -1 && errno == EINVAL) {
        struct termios bytes = *t;  /* what a pseudo-terminal keeps anyway */
        bytes.c_cflag = (bytes.c_cflag & ~(CSIZE | PARENB | PARODD)) | CS8;
        rc = real(fd, action, &bytes);
    }
    return rc;
}
