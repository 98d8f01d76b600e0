/*
 * Stand-in for the native window-hook library that the hooks part loads (HookProxy, as
 * "WindowHooks.dll", which the Windows API stand-in finds as libWindowHooks.so beside it).
 *
 * On Windows its two entry points install and remove the system-wide window hooks that apply the
 * window features. X11 has no such hooks: this library only keeps whether they are installed.
 * Each call returns nonzero when it changed that state.
 */

static int installed;

int RegisterHooks(void)
{
	if (installed)
		return 0;
	installed = 1;
	return 1;
}

int UnregisterHooks(void)
{
	if (!installed)
		return 0;
	installed = 0;
	return 1;
}
