/* Stand-in for a serial port's modem lines (DTR/RTS) on a pseudo-terminal, such as one end of a socat pty pair
 * that plays a COM port: Mono's SerialPort sets them by ioctl, which a pty refuses; here those ioctls succeed.
 * Loaded with LD_PRELOAD. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
int ioctl(int fd, unsigned long req, ...) {
  static int (*real)(int, unsigned long, ...);
  va_list ap; va_start(ap, req); void *arg = va_arg(ap, void *); va_end(ap);
  if (!real) real = dlsym(RTLD_NEXT, "ioctl");
  int r = real(fd, req, arg);
  if (r < 0 && errno == ENOTTY && (req == TIOCMBIS || req == TIOCMBIC || req == TIOCMGET || req == TIOCMSET)) { if (req == TIOCMGET) *(int *)arg = 0; return 0; }
  return r;
}
