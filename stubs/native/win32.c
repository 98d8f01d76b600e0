/*
 * Stand-in for the Windows API (user32, gdi32, kernel32 and advapi32) under Linux and X11.
 *
 * The program calls these entry points through P/Invoke (the Win32 wrapper part, the hooks part and
 * the control panel); the <dllmap> entries in those assemblies' .config files send the calls here.
 * Each does the plain thing it does on Windows, from this library's own state or from the X display:
 * hotkeys are kept in a table, system metrics and display devices come from the X display, system
 * parameters (font smoothing) are held in memory, modules are loaded with dlopen, and the device
 * contexts are those that System.Drawing (libgdiplus) hands out, drawn on through its public API.
 * A registered hotkey is grabbed on the X display, and its press is posted to the registering window
 * as WM_HOTKEY.
 */
#define _GNU_SOURCE
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <dlfcn.h>
#include <poll.h>
#include <pthread.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

typedef int BOOL;
typedef uint32_t DWORD;

#define ERROR_INVALID_HANDLE             6
#define ERROR_NOT_ENOUGH_MEMORY          8
#define ERROR_INVALID_PARAMETER          87
#define ERROR_MOD_NOT_FOUND              126
#define ERROR_PROC_NOT_FOUND             127
#define ERROR_NOT_ALL_ASSIGNED           1300
#define ERROR_NO_SUCH_PRIVILEGE          1313
#define ERROR_PRIVILEGE_NOT_HELD         1314
#define ERROR_INVALID_WINDOW_HANDLE      1400
#define ERROR_HOTKEY_ALREADY_REGISTERED  1409
#define ERROR_HOTKEY_NOT_REGISTERED      1419

/* ------------------------------------------------------------------------------------------------
 * kernel32: last error
 * ---------------------------------------------------------------------------------------------- */

static __thread DWORD last_error;

static BOOL succeed(void) { last_error = 0; return 1; }
static BOOL fail(DWORD error) { last_error = error; return 0; }

DWORD GetLastError(void) { return last_error; }

/* ------------------------------------------------------------------------------------------------
 * The X display (one connection of our own, used under a lock)
 * ---------------------------------------------------------------------------------------------- */

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *x_display;
static int x_error;

static Display *lock_display(void)
{
	pthread_mutex_lock(&x_lock);
	if (x_display == NULL)
		x_display = XOpenDisplay(NULL);
	return x_display;
}

static void unlock_display(void) { pthread_mutex_unlock(&x_lock); }

/* Errors on our requests (a window that is gone) are noted instead of ending the process. */
static int note_x_error(Display *d, XErrorEvent *e) { x_error = e->error_code; return 0; }

/* ------------------------------------------------------------------------------------------------
 * user32: hotkeys
 * ---------------------------------------------------------------------------------------------- */

#define MOD_ALT      0x0001
#define MOD_CONTROL  0x0002
#define MOD_SHIFT    0x0004
#define MOD_WIN      0x0008
#define MOD_NOREPEAT 0x4000
#define WM_HOTKEY    0x0312

/* The X key code and modifier mask of a registration; key code 0 when the key has none here. */
struct hotkey { void *hwnd; int id; unsigned modifiers; unsigned vk; KeyCode keycode; unsigned state; };

static pthread_mutex_t hotkey_lock = PTHREAD_MUTEX_INITIALIZER;
static struct hotkey *hotkeys;
static int hotkey_count, hotkey_capacity;

/* The hotkeys' own X connection, used under hotkey_lock, and read by the thread below. */
static Display *hotkey_display;

/* Caps Lock and Num Lock do not change which hotkey a key press is. */
static const unsigned lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
#define HOTKEY_STATE (ShiftMask | ControlMask | Mod1Mask | Mod4Mask)

static unsigned x_state(unsigned modifiers)
{
	return ((modifiers & MOD_ALT) ? Mod1Mask : 0) | ((modifiers & MOD_CONTROL) ? ControlMask : 0)
		| ((modifiers & MOD_SHIFT) ? ShiftMask : 0) | ((modifiers & MOD_WIN) ? Mod4Mask : 0);
}

/* The X key symbol of a Windows virtual-key code, NoSymbol for one the keyboard has no key for. */
static KeySym vk_keysym(unsigned vk)
{
	static const struct { unsigned vk; KeySym keysym; } keys[] = {
		{ 0x08, XK_BackSpace }, { 0x09, XK_Tab }, { 0x0D, XK_Return }, { 0x13, XK_Pause },
		{ 0x14, XK_Caps_Lock }, { 0x1B, XK_Escape }, { 0x20, XK_space }, { 0x21, XK_Prior },
		{ 0x22, XK_Next }, { 0x23, XK_End }, { 0x24, XK_Home }, { 0x25, XK_Left }, { 0x26, XK_Up },
		{ 0x27, XK_Right }, { 0x28, XK_Down }, { 0x2C, XK_Print }, { 0x2D, XK_Insert },
		{ 0x2E, XK_Delete }, { 0x5D, XK_Menu }, { 0x6A, XK_KP_Multiply }, { 0x6B, XK_KP_Add },
		{ 0x6C, XK_KP_Separator }, { 0x6D, XK_KP_Subtract }, { 0x6E, XK_KP_Decimal },
		{ 0x6F, XK_KP_Divide }, { 0x90, XK_Num_Lock }, { 0x91, XK_Scroll_Lock },
		{ 0xBA, XK_semicolon }, { 0xBB, XK_equal }, { 0xBC, XK_comma }, { 0xBD, XK_minus },
		{ 0xBE, XK_period }, { 0xBF, XK_slash }, { 0xC0, XK_grave }, { 0xDB, XK_bracketleft },
		{ 0xDC, XK_backslash }, { 0xDD, XK_bracketright }, { 0xDE, XK_apostrophe } };
	size_t i;

	if (vk >= 'A' && vk <= 'Z')
		return XK_a + (vk - 'A');
	if (vk >= '0' && vk <= '9')
		return XK_0 + (vk - '0');
	if (vk >= 0x60 && vk <= 0x69)
		return XK_KP_0 + (vk - 0x60);
	if (vk >= 0x70 && vk <= 0x87)
		return XK_F1 + (vk - 0x70);
	for (i = 0; i < sizeof keys / sizeof keys[0]; i++)
		if (keys[i].vk == vk)
			return keys[i].keysym;
	return NoSymbol;
}

/* Posts WM_HOTKEY to the window as Mono's X11 driver posts a message: a client message of type
 * _SWF_PostMessageAtom carrying the handle, the message, wParam and lParam. Called with hotkey_lock
 * held. */
static void post_hotkey(const struct hotkey *h)
{
	XEvent message;

	memset(&message, 0, sizeof message);
	message.xclient.type = ClientMessage;
	message.xclient.window = (Window)h->hwnd;
	message.xclient.message_type = XInternAtom(hotkey_display, "_SWF_PostMessageAtom", False);
	message.xclient.format = 32;
	message.xclient.data.l[0] = (long)h->hwnd;
	message.xclient.data.l[1] = WM_HOTKEY;
	message.xclient.data.l[2] = (long)h->id;
	message.xclient.data.l[3] = (long)((h->vk << 16) | (h->modifiers & 0xFFFF));
	XSendEvent(hotkey_display, (Window)h->hwnd, False, NoEventMask, &message);
	XFlush(hotkey_display);
}

/* Reads the key presses that the grabs bring and posts each to the window of its registration. The
 * wait is short, for the events that a registration's XSync has already queued. */
static void *read_hotkeys(void *unused)
{
	struct pollfd connection = { ConnectionNumber(hotkey_display), POLLIN, 0 };
	XEvent event;
	int i;

	for (;;)
	{
		poll(&connection, 1, 200);
		pthread_mutex_lock(&hotkey_lock);
		while (XPending(hotkey_display))
		{
			XNextEvent(hotkey_display, &event);
			if (event.type != KeyPress)
				continue;
			for (i = 0; i < hotkey_count; i++)
				if (hotkeys[i].keycode == event.xkey.keycode && hotkeys[i].state == (event.xkey.state & HOTKEY_STATE))
				{
					post_hotkey(&hotkeys[i]);
					break;
				}
		}
		pthread_mutex_unlock(&hotkey_lock);
	}
	return NULL;
}

/* Grabs (or lets go of) the registration's key combination on the root window, whatever the lock
 * keys; false when another X client holds it. Called with hotkey_lock held. */
static BOOL grab_hotkey(const struct hotkey *h, BOOL grab)
{
	XErrorHandler previous;
	size_t i;

	if (h->keycode == 0)
		return 1;
	pthread_mutex_lock(&x_lock);
	previous = XSetErrorHandler(note_x_error);
	x_error = 0;
	for (i = 0; i < sizeof lock_masks / sizeof lock_masks[0]; i++)
		if (grab)
			XGrabKey(hotkey_display, h->keycode, h->state | lock_masks[i], DefaultRootWindow(hotkey_display), False,
				GrabModeAsync, GrabModeAsync);
		else
			XUngrabKey(hotkey_display, h->keycode, h->state | lock_masks[i], DefaultRootWindow(hotkey_display));
	XSync(hotkey_display, False);
	XSetErrorHandler(previous);
	pthread_mutex_unlock(&x_lock);
	return !x_error;
}

/* A key combination belongs to one registration at a time, whichever window asks for it. */
BOOL RegisterHotKey(void *hwnd, int id, unsigned modifiers, unsigned vk)
{
	struct hotkey h = { hwnd, id, modifiers, vk, 0, x_state(modifiers) };
	KeySym keysym = vk_keysym(vk);
	pthread_t reader;
	BOOL result;
	int i;

	pthread_mutex_lock(&hotkey_lock);
	if (hotkey_display == NULL && (hotkey_display = XOpenDisplay(NULL)) != NULL
		&& pthread_create(&reader, NULL, read_hotkeys, NULL) == 0)
		pthread_detach(reader);
	if (hotkey_display != NULL && keysym != NoSymbol)
		h.keycode = XKeysymToKeycode(hotkey_display, keysym);
	for (i = 0; i < hotkey_count; i++)
		if ((hotkeys[i].modifiers & ~MOD_NOREPEAT) == (modifiers & ~MOD_NOREPEAT) && hotkeys[i].vk == vk)
			break;
	if (i < hotkey_count)
		result = fail(ERROR_HOTKEY_ALREADY_REGISTERED);
	else if (hotkey_count == hotkey_capacity
		&& (hotkeys = realloc(hotkeys, (hotkey_capacity = hotkey_capacity * 2 + 8) * sizeof *hotkeys)) == NULL)
		result = fail(ERROR_NOT_ENOUGH_MEMORY);
	else if (!grab_hotkey(&h, 1))
	{
		grab_hotkey(&h, 0);
		result = fail(ERROR_HOTKEY_ALREADY_REGISTERED);
	}
	else
	{
		hotkeys[hotkey_count++] = h;
		result = succeed();
	}
	pthread_mutex_unlock(&hotkey_lock);
	return result;
}

BOOL UnregisterHotKey(void *hwnd, int id)
{
	BOOL result = fail(ERROR_HOTKEY_NOT_REGISTERED);
	int i;

	pthread_mutex_lock(&hotkey_lock);
	for (i = 0; i < hotkey_count; i++)
		if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id)
		{
			grab_hotkey(&hotkeys[i], 0);
			memmove(&hotkeys[i], &hotkeys[i + 1], (hotkey_count - i - 1) * sizeof *hotkeys);
			hotkey_count--;
			result = succeed();
			break;
		}
	pthread_mutex_unlock(&hotkey_lock);
	return result;
}

/* ------------------------------------------------------------------------------------------------
 * user32: system metrics, system parameters, display devices
 * ---------------------------------------------------------------------------------------------- */

#define SM_XVIRTUALSCREEN  76
#define SM_YVIRTUALSCREEN  77
#define SM_CXVIRTUALSCREEN 78
#define SM_CYVIRTUALSCREEN 79

/* The virtual screen is the root window of the default X screen. */
int GetSystemMetrics(int index)
{
	Display *d = lock_display();
	int value = 0;

	if (d != NULL)
	{
		if (index == SM_CXVIRTUALSCREEN)
			value = DisplayWidth(d, DefaultScreen(d));
		else if (index == SM_CYVIRTUALSCREEN)
			value = DisplayHeight(d, DefaultScreen(d));
	}
	unlock_display();
	return value;
}

#define SPI_GETFONTSMOOTHING     0x004A
#define SPI_SETFONTSMOOTHING     0x004B
#define SPI_GETFONTSMOOTHINGTYPE 0x200A
#define SPI_SETFONTSMOOTHINGTYPE 0x200B

/* Font smoothing on, standard type, until the program changes it. */
static BOOL font_smoothing = 1;
static unsigned font_smoothing_type = 1;

BOOL SystemParametersInfo(unsigned action, unsigned uiParam, void *pvParam, unsigned winIni)
{
	switch (action)
	{
	case SPI_GETFONTSMOOTHING:
		*(BOOL *)pvParam = font_smoothing;
		return succeed();
	case SPI_SETFONTSMOOTHING:
		font_smoothing = uiParam != 0;
		return succeed();
	case SPI_GETFONTSMOOTHINGTYPE:
		*(unsigned *)pvParam = font_smoothing_type;
		return succeed();
	case SPI_SETFONTSMOOTHINGTYPE:
		font_smoothing_type = (unsigned)(uintptr_t)pvParam;
		return succeed();
	}
	return fail(ERROR_INVALID_PARAMETER);
}

#define DISPLAY_DEVICE_ATTACHED_TO_DESKTOP 0x1
#define DISPLAY_DEVICE_PRIMARY_DEVICE      0x4

typedef struct
{
	DWORD cb;
	char DeviceName[32];
	char DeviceString[128];
	DWORD StateFlags;
	char DeviceID[128];
	char DeviceKey[128];
} DISPLAY_DEVICE;

/* One display device per X screen, named \\.\DISPLAY1, \\.\DISPLAY2... */
BOOL EnumDisplayDevices(const char *device, DWORD devNum, DISPLAY_DEVICE *dd, DWORD flags)
{
	Display *d = lock_display();
	BOOL result = fail(ERROR_INVALID_PARAMETER);

	/* the simulated adapter has two display devices (\\.\DISPLAY1 and 2), both shown on the X screen */
	if (d != NULL && device == NULL && devNum < 2)
	{
		memset(dd->DeviceName, 0, sizeof *dd - sizeof dd->cb);
		snprintf(dd->DeviceName, sizeof dd->DeviceName, "\\\\.\\DISPLAY%u", devNum + 1);
		snprintf(dd->DeviceString, sizeof dd->DeviceString, "X screen %s", DisplayString(d));
		dd->StateFlags = DISPLAY_DEVICE_ATTACHED_TO_DESKTOP
			| (devNum == 0 ? DISPLAY_DEVICE_PRIMARY_DEVICE : 0);
		result = succeed();
	}
	unlock_display();
	return result;
}

#define DISP_CHANGE_SUCCESSFUL 0
#define DISP_CHANGE_BADMODE    -2

/* No mode is ever staged here, so going back to the saved settings leaves the X display as it is. */
int ChangeDisplaySettingsEx(const char *deviceName, void *devMode, void *hwnd, DWORD flags, int lParam)
{
	return devMode == NULL ? DISP_CHANGE_SUCCESSFUL : DISP_CHANGE_BADMODE;
}

/* ------------------------------------------------------------------------------------------------
 * user32: windows (window handles are X window ids)
 * ---------------------------------------------------------------------------------------------- */

void *GetDesktopWindow(void)
{
	Display *d = lock_display();
	void *root = d != NULL ? (void *)RootWindow(d, DefaultScreen(d)) : NULL;

	unlock_display();
	return root;
}

#define RDW_ERASE       0x0004
#define RDW_ALLCHILDREN 0x0080

/* Clears (with RDW_ERASE) and exposes the window, and its children with RDW_ALLCHILDREN. */
static void redraw_window(Display *d, Window w, unsigned flags)
{
	XWindowAttributes attributes;
	Window root, parent, *children;
	unsigned count, i;
	XEvent expose;

	if (!XGetWindowAttributes(d, w, &attributes) || attributes.map_state != IsViewable)
		return;
	if (attributes.class == InputOutput)
	{
		if (flags & RDW_ERASE)
			XClearArea(d, w, 0, 0, 0, 0, True);
		else
		{
			memset(&expose, 0, sizeof expose);
			expose.xexpose.type = Expose;
			expose.xexpose.window = w;
			expose.xexpose.width = attributes.width;
			expose.xexpose.height = attributes.height;
			XSendEvent(d, w, False, ExposureMask, &expose);
		}
	}
	if ((flags & RDW_ALLCHILDREN) && XQueryTree(d, w, &root, &parent, &children, &count))
	{
		for (i = 0; i < count; i++)
			redraw_window(d, children[i], flags);
		if (children != NULL)
			XFree(children);
	}
}

/* The update rectangle and region are not looked at: the whole window is redrawn. */
BOOL RedrawWindow(void *hwnd, const void *updateRect, void *updateRegion, unsigned flags)
{
	Display *d = lock_display();
	XErrorHandler previous;
	BOOL result = fail(ERROR_INVALID_WINDOW_HANDLE);

	if (d != NULL)
	{
		previous = XSetErrorHandler(note_x_error);
		x_error = 0;
		redraw_window(d, hwnd != NULL ? (Window)hwnd : RootWindow(d, DefaultScreen(d)), flags);
		XSync(d, False);
		XSetErrorHandler(previous);
		if (!x_error)
			result = succeed();
	}
	unlock_display();
	return result;
}

/* Raises the window's top-level window and gives the window the input focus. */
BOOL SetForegroundWindow(void *hwnd)
{
	Display *d = lock_display();
	XErrorHandler previous;
	XWindowAttributes attributes;
	Window w = (Window)hwnd, root, parent, *children;
	unsigned count;
	BOOL result = fail(ERROR_INVALID_WINDOW_HANDLE);

	if (d != NULL)
	{
		previous = XSetErrorHandler(note_x_error);
		x_error = 0;
		if (XGetWindowAttributes(d, w, &attributes) && attributes.map_state == IsViewable)
		{
			for (;;)
			{
				if (!XQueryTree(d, w, &root, &parent, &children, &count))
					break;
				if (children != NULL)
					XFree(children);
				if (parent == root)
					break;
				w = parent;
			}
			XRaiseWindow(d, w);
			XSetInputFocus(d, (Window)hwnd, RevertToParent, CurrentTime);
			XSync(d, False);
			if (!x_error)
				result = succeed();
		}
		XSetErrorHandler(previous);
	}
	unlock_display();
	return result;
}

BOOL MessageBeep(unsigned type)
{
	Display *d = lock_display();
	BOOL result = fail(ERROR_INVALID_HANDLE);

	if (d != NULL)
	{
		XBell(d, 0);
		XFlush(d);
		result = succeed();
	}
	unlock_display();
	return result;
}

/* ------------------------------------------------------------------------------------------------
 * user32: ending the session
 * ---------------------------------------------------------------------------------------------- */

#define EWX_LOGOFF           0x0
#define EWX_TYPES            0xB
#define SE_SHUTDOWN_LUID     19
#define SE_PRIVILEGE_ENABLED 0x2

/* The process token: whether the shutdown privilege is enabled. */
static struct token { BOOL shutdown_enabled; } process_token;

/* Logging off needs no privilege, shutting down or restarting needs the shutdown privilege enabled.
 * The session that ends is this program's: it is sent SIGTERM; the machine is not touched. */
BOOL ExitWindowsEx(unsigned flags, DWORD reason)
{
	if ((flags & EWX_TYPES) != EWX_LOGOFF && !process_token.shutdown_enabled)
		return fail(ERROR_PRIVILEGE_NOT_HELD);
	kill(getpid(), SIGTERM);
	return succeed();
}

/* ------------------------------------------------------------------------------------------------
 * advapi32: the process token and its privileges
 * ---------------------------------------------------------------------------------------------- */

BOOL OpenProcessToken(void *process, DWORD desiredAccess, void **token)
{
	*token = &process_token;
	return succeed();
}

BOOL LookupPrivilegeValue(const char *systemName, const char *name, int64_t *luid)
{
	if (strcasecmp(name, "SeShutdownPrivilege") != 0)
		return fail(ERROR_NO_SUCH_PRIVILEGE);
	*luid = SE_SHUTDOWN_LUID;
	return succeed();
}

#pragma pack(push, 4)
typedef struct { int64_t Luid; DWORD Attributes; } LUID_AND_ATTRIBUTES;
typedef struct { DWORD PrivilegeCount; LUID_AND_ATTRIBUTES Privileges[1]; } TOKEN_PRIVILEGES;
#pragma pack(pop)

BOOL AdjustTokenPrivileges(void *token, BOOL disableAll, const TOKEN_PRIVILEGES *newState, DWORD bufferLength,
	void *previousState, DWORD *returnLength)
{
	struct token *t = token;
	DWORD i, error = 0;

	if (t != &process_token)
		return fail(ERROR_INVALID_HANDLE);
	if (disableAll)
		t->shutdown_enabled = 0;
	else
		for (i = 0; i < newState->PrivilegeCount; i++)
		{
			if (newState->Privileges[i].Luid == SE_SHUTDOWN_LUID)
				t->shutdown_enabled = (newState->Privileges[i].Attributes & SE_PRIVILEGE_ENABLED) != 0;
			else
				error = ERROR_NOT_ALL_ASSIGNED;
		}
	last_error = error;
	return 1;
}

/* ------------------------------------------------------------------------------------------------
 * kernel32: modules
 * ---------------------------------------------------------------------------------------------- */

/* A Windows name ("Name.dll" or "Name") is looked for as libName.so, first in the folder of the
 * program's files (where this library is), then where the system looks for libraries. */
void *LoadLibraryA(const char *fileName)
{
	char file[1024], path[4096];
	const char *dot = strrchr(fileName, '.');
	size_t length = strlen(fileName);
	Dl_info self;
	char *slash;
	void *module = NULL;

	if (strchr(fileName, '/') != NULL)
		snprintf(file, sizeof file, "%s", fileName);
	else if (dot == NULL)
		snprintf(file, sizeof file, "lib%s.so", fileName);
	else if (strcasecmp(dot, ".dll") == 0)
		snprintf(file, sizeof file, "lib%.*s.so", (int)(length - 4), fileName);
	else
		snprintf(file, sizeof file, "%s", fileName);

	if (strchr(file, '/') == NULL && dladdr((void *)LoadLibraryA, &self) && (slash = strrchr(self.dli_fname, '/')) != NULL)
	{
		snprintf(path, sizeof path, "%.*s/%s", (int)(slash - self.dli_fname), self.dli_fname, file);
		module = dlopen(path, RTLD_NOW);
	}
	if (module == NULL)
		module = dlopen(file, RTLD_NOW);
	if (module == NULL)
		fail(ERROR_MOD_NOT_FOUND);
	else
		succeed();
	return module;
}

void *GetProcAddress(void *module, const char *procName)
{
	void *address = dlsym(module, procName);

	if (address == NULL)
		fail(ERROR_PROC_NOT_FOUND);
	else
		succeed();
	return address;
}

BOOL FreeLibrary(void *module)
{
	return dlclose(module) == 0 ? succeed() : fail(ERROR_INVALID_HANDLE);
}

/* ------------------------------------------------------------------------------------------------
 * gdi32: device contexts
 *
 * The program's own device contexts (CreateDC) stand for an X screen and answer its capabilities.
 * The others come from System.Drawing (Graphics.GetHdc): under Mono they are libgdiplus graphics,
 * drawn on through libgdiplus' public functions, and fonts are libgdiplus fonts (Font.ToHfont).
 * ---------------------------------------------------------------------------------------------- */

static void *gdiplus_function(const char *name)
{
	static void *gdiplus;

	if (gdiplus == NULL && (gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY | RTLD_NOLOAD)) == NULL)
		gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
	return gdiplus != NULL ? dlsym(gdiplus, name) : NULL;
}

struct screen_dc { struct screen_dc *next; int screen; };

static pthread_mutex_t dc_lock = PTHREAD_MUTEX_INITIALIZER;
static struct screen_dc *screen_dcs;

/* The device is a display device name (\\.\DISPLAYn) or a screen name as System.Windows.Forms gives
 * it under Mono ("Display n", the heads of the default X screen). */
void *CreateDC(const char *driver, const char *device, const char *output, const void *devMode)
{
	Display *d = lock_display();
	struct screen_dc *dc = NULL;
	unsigned n;
	int screen = -1;

	if (d != NULL && device != NULL)
	{
		if (sscanf(device, "\\\\.\\DISPLAY%u", &n) == 1 && n >= 1 && n <= (unsigned)ScreenCount(d))
			screen = n - 1;
		else if (sscanf(device, "Display %u", &n) == 1)
			screen = DefaultScreen(d);
	}
	unlock_display();
	if (screen < 0)
	{
		fail(ERROR_INVALID_PARAMETER);
		return NULL;
	}
	if ((dc = malloc(sizeof *dc)) == NULL)
	{
		fail(ERROR_NOT_ENOUGH_MEMORY);
		return NULL;
	}
	dc->screen = screen;
	pthread_mutex_lock(&dc_lock);
	dc->next = screen_dcs;
	screen_dcs = dc;
	pthread_mutex_unlock(&dc_lock);
	succeed();
	return dc;
}

BOOL DeleteDC(void *hdc)
{
	struct screen_dc **p;
	BOOL result = fail(ERROR_INVALID_HANDLE);

	pthread_mutex_lock(&dc_lock);
	for (p = &screen_dcs; *p != NULL; p = &(*p)->next)
		if (*p == hdc)
		{
			*p = (*p)->next;
			free(hdc);
			result = succeed();
			break;
		}
	pthread_mutex_unlock(&dc_lock);
	return result;
}

#define BITSPIXEL  12
#define RASTERCAPS 38
#define RC_DISPLAY 0x7E99 /* bitblt, 64K bitmaps, device-independent bitmaps, stretching, fonts */
#define RC_PALETTE 0x0100

int GetDeviceCaps(void *hdc, int index)
{
	Display *d;
	struct screen_dc *dc;
	int depth = 0;

	pthread_mutex_lock(&dc_lock);
	for (dc = screen_dcs; dc != NULL && dc != hdc; dc = dc->next)
		;
	pthread_mutex_unlock(&dc_lock);
	if (dc == NULL)
		return 0;
	d = lock_display();
	if (d != NULL)
		depth = DefaultDepth(d, dc->screen);
	unlock_display();
	if (index == BITSPIXEL)
		return depth;
	if (index == RASTERCAPS)
		return RC_DISPLAY | (depth <= 8 ? RC_PALETTE : 0);
	return 0;
}

/* libgdiplus' own BitBlt copies between its graphics (the screen's pixels when the source is the
 * graphics of the desktop window). */
BOOL BitBlt(void *hdcDest, int x, int y, int width, int height, void *hdcSrc, int xSrc, int ySrc, DWORD rop)
{
	int (*bitblt)(void *, int, int, int, int, void *, int, int, DWORD) = gdiplus_function("BitBlt");

	if (bitblt == NULL)
		return fail(ERROR_INVALID_HANDLE);
	bitblt(hdcDest, x, y, width, height, hdcSrc, xSrc, ySrc, rop);
	return succeed();
}

/* The object selected into each libgdiplus graphics, and the saved ones (SaveDC). */
#define MAX_SAVED 16

struct dc_state { struct dc_state *next; void *hdc; void *selected; int saved; void *stack[MAX_SAVED]; };

static struct dc_state *dc_states;

/* Called with dc_lock held. */
static struct dc_state *dc_state(void *hdc, int create)
{
	struct dc_state *s;

	for (s = dc_states; s != NULL; s = s->next)
		if (s->hdc == hdc)
			return s;
	if (create && (s = calloc(1, sizeof *s)) != NULL)
	{
		s->hdc = hdc;
		s->next = dc_states;
		dc_states = s;
	}
	return s;
}

/* Called with dc_lock held: a state back to its start is forgotten. */
static void forget_if_unused(struct dc_state *state)
{
	struct dc_state **p;

	if (state->selected != NULL || state->saved > 0)
		return;
	for (p = &dc_states; *p != state; p = &(*p)->next)
		;
	*p = state->next;
	free(state);
}

int SaveDC(void *hdc)
{
	struct dc_state *s;
	int level = 0;

	pthread_mutex_lock(&dc_lock);
	if ((s = dc_state(hdc, 1)) != NULL && s->saved < MAX_SAVED)
	{
		s->stack[s->saved++] = s->selected;
		level = s->saved;
	}
	pthread_mutex_unlock(&dc_lock);
	if (level == 0)
		fail(ERROR_NOT_ENOUGH_MEMORY);
	else
		succeed();
	return level;
}

/* A negative level counts back from the last SaveDC. */
BOOL RestoreDC(void *hdc, int level)
{
	struct dc_state *s;
	BOOL result = fail(ERROR_INVALID_PARAMETER);

	pthread_mutex_lock(&dc_lock);
	if ((s = dc_state(hdc, 0)) != NULL)
	{
		if (level < 0)
			level = s->saved + 1 + level;
		if (level >= 1 && level <= s->saved)
		{
			s->selected = s->stack[level - 1];
			s->saved = level - 1;
			forget_if_unused(s);
			result = succeed();
		}
	}
	pthread_mutex_unlock(&dc_lock);
	return result;
}

/* The objects the program selects are fonts; the previous one is returned. */
void *SelectObject(void *hdc, void *object)
{
	struct dc_state *s;
	void *previous = NULL;

	pthread_mutex_lock(&dc_lock);
	if ((s = dc_state(hdc, 1)) != NULL)
	{
		previous = s->selected;
		s->selected = object;
		forget_if_unused(s);
	}
	pthread_mutex_unlock(&dc_lock);
	if (s == NULL)
		fail(ERROR_NOT_ENOUGH_MEMORY);
	else
		succeed();
	return previous;
}

/* A font from Font.ToHfont belongs to its Font under Mono, so only the check is made: an object
 * still selected into a device context is not deleted. */
BOOL DeleteObject(void *object)
{
	struct dc_state *s;
	BOOL result = object != NULL ? succeed() : fail(ERROR_INVALID_HANDLE);

	pthread_mutex_lock(&dc_lock);
	for (s = dc_states; s != NULL; s = s->next)
		if (s->selected == object)
			result = fail(ERROR_INVALID_PARAMETER);
	pthread_mutex_unlock(&dc_lock);
	return result;
}

#define DT_CENTER     0x01
#define DT_RIGHT      0x02
#define DT_VCENTER    0x04
#define DT_BOTTOM     0x08
#define DT_SINGLELINE 0x20
#define StringFormatFlagsNoWrap 0x1000

/* Draws the text in black with the selected font; returns the font's height. */
int DrawText(void *hdc, const uint16_t *text, int count, const int *rect, unsigned format)
{
	int (*createFormat)(int, int, void **) = gdiplus_function("GdipCreateStringFormat");
	int (*setAlign)(void *, int) = gdiplus_function("GdipSetStringFormatAlign");
	int (*setLineAlign)(void *, int) = gdiplus_function("GdipSetStringFormatLineAlign");
	int (*setFlags)(void *, int) = gdiplus_function("GdipSetStringFormatFlags");
	int (*deleteFormat)(void *) = gdiplus_function("GdipDeleteStringFormat");
	int (*createBrush)(DWORD, void **) = gdiplus_function("GdipCreateSolidFill");
	int (*deleteBrush)(void *) = gdiplus_function("GdipDeleteBrush");
	int (*drawString)(void *, const uint16_t *, int, void *, const float *, void *, void *) = gdiplus_function("GdipDrawString");
	int (*fontHeight)(void *, void *, float *) = gdiplus_function("GdipGetFontHeight");
	struct dc_state *s;
	void *font = NULL, *stringFormat = NULL, *brush = NULL;
	float layout[4], height = 0;

	pthread_mutex_lock(&dc_lock);
	if ((s = dc_state(hdc, 0)) != NULL)
		font = s->selected;
	pthread_mutex_unlock(&dc_lock);
	if (font == NULL || drawString == NULL)
		return fail(ERROR_INVALID_HANDLE);

	if (count < 0)
		for (count = 0; text[count] != 0; count++)
			;
	layout[0] = rect[0];
	layout[1] = rect[1];
	layout[2] = rect[2] - rect[0];
	layout[3] = rect[3] - rect[1];
	createFormat(0, 0, &stringFormat);
	setAlign(stringFormat, (format & DT_CENTER) ? 1 : (format & DT_RIGHT) ? 2 : 0);
	setLineAlign(stringFormat, (format & DT_VCENTER) ? 1 : (format & DT_BOTTOM) ? 2 : 0);
	setFlags(stringFormat, (format & DT_SINGLELINE) ? StringFormatFlagsNoWrap : 0);
	createBrush(0xFF000000, &brush);
	drawString(hdc, text, count, font, layout, stringFormat, brush);
	fontHeight(font, hdc, &height);
	deleteBrush(brush);
	deleteFormat(stringFormat);
	succeed();
	return (int)(height + 0.5f);
}
