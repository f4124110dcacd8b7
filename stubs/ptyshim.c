/* Stands in for a serial port's modem-control lines, which a pseudo-terminal lacks: preloaded
   (LD_PRELOAD) so that Mono's SerialPort.Open on a pty gets past TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
	va_list ap;
	va_start(ap, request);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int ret = real_ioctl(fd, request, arg);
	if (ret == 0 || (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC))
		return ret;
	if (request == TIOCMGET)
		*(int *)arg = lines;
	else if (request == TIOCMSET)
		lines = *(int *)arg;
	else if (request == TIOCMBIS)
		lines |= *(int *)arg;
	else
		lines &= ~*(int *)arg;
	return 0;
}
