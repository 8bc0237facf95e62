/*
 * Stand-in for the Windows API calls that Form1.cs declares (kernel32, user32, shell32), for
 * machines that are not Windows. App.config maps those DLL names here. Each function does the
 * same work on this machine. The hot keys are real here, through X: a key grab on the display's
 * root window, and WM_HOTKEY posted to the form's window as Mono's X11 driver takes posted
 * messages. Paths arrive in Windows form, so backslashes are read as slashes.
 */
#define _XOPEN_SOURCE 700
#include <errno.h>
#include <fcntl.h>
#include <ftw.h>
#include <poll.h>
#include <pthread.h>
#include <X11/Xlib.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

#define GENERIC_WRITE 0x40000000u
#define OPEN_EXISTING 3u
#define FILE_FLAG_WRITE_THROUGH 0x80000000u

static int last_error = 0;

static char *unix_path(const char *path)
{
	char *copy = strdup(path), *c;
	for (c = copy; *c; c++)
		if (*c == '\\')
			*c = '/';
	return copy;
}

static int failed(void)
{
	last_error = errno;
	return 0;
}

int CreateFile(const char *name, unsigned access, unsigned share, unsigned security,
	unsigned disposition, unsigned flags, int template_file)
{
	char *path = unix_path(name);
	int mode = (access & GENERIC_WRITE) ? O_WRONLY : O_RDONLY;
	if (disposition != OPEN_EXISTING)
		mode |= O_CREAT;
	if (flags & FILE_FLAG_WRITE_THROUGH)
		mode |= O_SYNC;
	int fd = open(path, mode, 0644);
	free(path);
	if (fd < 0)
		last_error = errno;
	return fd < 0 ? -1 : fd;
}

int WriteFile(int file, const void *buffer, int count, int *written, int overlapped)
{
	ssize_t done = write(file, buffer, count);
	if (done < 0)
		return failed();
	if (written)
		*written = (int)done;
	return 1;
}

int SetFilePointer(int file, int distance, int distance_high, int method)
{
	off_t position = lseek(file, distance, method == 0 ? SEEK_SET : method == 1 ? SEEK_CUR : SEEK_END);
	if (position < 0)
	{
		failed();
		return -1;
	}
	return (int)position;
}

int FlushFileBuffers(int file)
{
	return fsync(file) == 0 ? 1 : failed();
}

int CloseHandle(int file)
{
	return close(file) == 0 ? 1 : failed();
}

int GetLastError(void)
{
	return last_error;
}

/* There is no reboot to wait for here: the move or the delete happens at once. */
int MoveFileEx(const char *existing, const char *new_name, unsigned flags)
{
	char *from = unix_path(existing);
	int result;
	if (new_name == NULL)
		result = unlink(from);
	else
	{
		char *to = unix_path(new_name);
		result = rename(from, to);
		free(to);
	}
	free(from);
	return result == 0 ? 1 : failed();
}

static char *trim(char *text)
{
	char *end;
	while (*text == ' ' || *text == '\t')
		text++;
	end = text + strlen(text);
	while (end > text && (end[-1] == '\n' || end[-1] == '\r' || end[-1] == ' ' || end[-1] == '\t'))
		*--end = '\0';
	return text;
}

int GetPrivateProfileString(const char *section, const char *key, const char *default_value,
	char *out, int size, const char *file_name)
{
	char *path = unix_path(file_name), line[4096], *text, *equals;
	const char *found = default_value ? default_value : "";
	int in_section = 0;
	FILE *file = fopen(path, "r");
	free(path);
	if (file)
	{
		while (fgets(line, sizeof line, file))
		{
			text = trim(line);
			if (*text == '[')
			{
				char *close = strchr(text, ']');
				if (close)
					*close = '\0';
				in_section = strcasecmp(text + 1, section) == 0;
			}
			else if (in_section && (equals = strchr(text, '=')) != NULL)
			{
				*equals = '\0';
				if (strcasecmp(trim(text), key) == 0)
				{
					found = trim(equals + 1);
					break;
				}
			}
		}
	}
	if (size > 0)
	{
		strncpy(out, found, size - 1);
		out[size - 1] = '\0';
	}
	if (file)
		fclose(file);
	return (int)strlen(out);
}

static int remove_entry(const char *path, const struct stat *info, int type, struct FTW *walk)
{
	return walk->level == 0 ? 0 : remove(path);
}

/* Empties the desktop's trash, which stands for the recycle bins of all drives here. */
int SHEmptyRecycleBin(void *window, const void *root_path, unsigned flags)
{
	char trash[4096], folder[4200];
	const char *data_home = getenv("XDG_DATA_HOME");
	int result = 0;
	if (data_home && *data_home)
		snprintf(trash, sizeof trash, "%s/Trash", data_home);
	else
		snprintf(trash, sizeof trash, "%s/.local/share/Trash", getenv("HOME") ? getenv("HOME") : "");
	snprintf(folder, sizeof folder, "%s/files", trash);
	if (access(folder, F_OK) == 0 && nftw(folder, remove_entry, 16, FTW_DEPTH | FTW_PHYS) != 0)
		result = 1;
	snprintf(folder, sizeof folder, "%s/info", trash);
	if (access(folder, F_OK) == 0 && nftw(folder, remove_entry, 16, FTW_DEPTH | FTW_PHYS) != 0)
		result = 1;
	return result == 0 ? 0 : (int)0x80004005u;
}

#define MOD_ALT 1
#define MOD_CONTROL 2
#define WM_HOTKEY 0x0312
#define MAX_HOT_KEYS 16

struct hot_key
{
	Window window;
	int id, modifiers, key;
	unsigned keycode, mask;
};

static struct hot_key hot_keys[MAX_HOT_KEYS];
static int hot_key_count = 0;
static Display *hot_key_display = NULL;
static pthread_mutex_t hot_key_lock = PTHREAD_MUTEX_INITIALIZER;
static int (*other_error_handler)(Display *, XErrorEvent *) = NULL;
static int grab_failed = 0;

/* Caps Lock and Num Lock don't change a hot key, so each grab is also made with them held. */
static const unsigned lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

/* A grab that another program holds fails here; errors of other connections go on as before. */
static int hot_key_error(Display *display, XErrorEvent *error)
{
	if (display == hot_key_display)
	{
		grab_failed = 1;
		return 0;
	}
	return other_error_handler ? other_error_handler(display, error) : 0;
}

/* Posts WM_HOTKEY (wParam = id, lParam = modifiers and key) to the window that registered it. */
static void post_hot_key(struct hot_key *hot_key)
{
	XEvent message;
	memset(&message, 0, sizeof message);
	message.xclient.type = ClientMessage;
	message.xclient.window = hot_key->window;
	message.xclient.message_type = XInternAtom(hot_key_display, "_SWF_PostMessageAtom", False);
	message.xclient.format = 32;
	message.xclient.data.l[0] = (long)hot_key->window;
	message.xclient.data.l[1] = WM_HOTKEY;
	message.xclient.data.l[2] = hot_key->id;
	message.xclient.data.l[3] = hot_key->modifiers | (hot_key->key << 16);
	XSendEvent(hot_key_display, hot_key->window, False, NoEventMask, &message);
	XFlush(hot_key_display);
}

/* Waits for the grabbed keys on the display connection of the hot keys. */
static void *watch_hot_keys(void *unused)
{
	struct pollfd connection = { ConnectionNumber(hot_key_display), POLLIN, 0 };
	XEvent event;
	int i;
	for (;;)
	{
		pthread_mutex_lock(&hot_key_lock);
		while (XPending(hot_key_display))
		{
			XNextEvent(hot_key_display, &event);
			if (event.type != KeyPress)
				continue;
			for (i = 0; i < hot_key_count; i++)
				if (hot_keys[i].keycode == event.xkey.keycode && hot_keys[i].mask == (event.xkey.state & (ControlMask | Mod1Mask | ShiftMask | Mod4Mask)))
					post_hot_key(&hot_keys[i]);
		}
		pthread_mutex_unlock(&hot_key_lock);
		poll(&connection, 1, 100);
	}
	return NULL;
}

static void grab(struct hot_key *hot_key, int on)
{
	Window root = DefaultRootWindow(hot_key_display);
	int i;
	for (i = 0; i < 4; i++)
		if (on)
			XGrabKey(hot_key_display, hot_key->keycode, hot_key->mask | lock_masks[i], root, True, GrabModeAsync, GrabModeAsync);
		else
			XUngrabKey(hot_key_display, hot_key->keycode, hot_key->mask | lock_masks[i], root);
	XSync(hot_key_display, False);
}

/* The key is a virtual-key code; a letter's or digit's is its upper-case character. */
int RegisterHotKey(void *window, int id, int modifiers, int key)
{
	struct hot_key *hot_key;
	pthread_t watcher;
	int result = 0;
	pthread_mutex_lock(&hot_key_lock);
	if (hot_key_display == NULL && (hot_key_display = XOpenDisplay(NULL)) != NULL)
	{
		other_error_handler = XSetErrorHandler(hot_key_error);
		pthread_create(&watcher, NULL, watch_hot_keys, NULL);
		pthread_detach(watcher);
	}
	if (hot_key_display != NULL && hot_key_count < MAX_HOT_KEYS)
	{
		hot_key = &hot_keys[hot_key_count];
		hot_key->window = (Window)window;
		hot_key->id = id;
		hot_key->modifiers = modifiers;
		hot_key->key = key;
		hot_key->keycode = XKeysymToKeycode(hot_key_display, (KeySym)(key >= 'A' && key <= 'Z' ? key - 'A' + 'a' : key));
		hot_key->mask = ((modifiers & MOD_CONTROL) ? ControlMask : 0) | ((modifiers & MOD_ALT) ? Mod1Mask : 0);
		grab_failed = 0;
		if (hot_key->keycode != 0)
		{
			grab(hot_key, 1);
			if (grab_failed)
				grab(hot_key, 0);
			else
			{
				hot_key_count++;
				result = 1;
			}
		}
	}
	pthread_mutex_unlock(&hot_key_lock);
	return result;
}

int UnregisterHotKey(void *window, int id)
{
	int i, result = 0;
	pthread_mutex_lock(&hot_key_lock);
	for (i = 0; i < hot_key_count; i++)
		if (hot_keys[i].window == (Window)window && hot_keys[i].id == id)
		{
			grab(&hot_keys[i], 0);
			hot_keys[i] = hot_keys[--hot_key_count];
			result = 1;
			break;
		}
	pthread_mutex_unlock(&hot_key_lock);
	return result;
}

int GetKeyboardState(unsigned char *state)
{
	return 1;
}
