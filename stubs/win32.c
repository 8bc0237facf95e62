/*
 * Stand-in for the Windows API calls that Form1.cs declares (kernel32, user32, shell32), for
 * machines that are not Windows. App.config maps those DLL names here. Each function does the
 * same work on this machine; the hot-key calls are plain stand-ins, as there are no global hot
 * keys here. Paths arrive in Windows form, so backslashes are read as slashes.
 */
#define _XOPEN_SOURCE 700
#include <errno.h>
#include <fcntl.h>
#include <ftw.h>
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

int RegisterHotKey(void *window, int id, int modifiers, int key)
{
	return 1;
}

int UnregisterHotKey(void *window, int id)
{
	return 1;
}

int GetKeyboardState(unsigned char *state)
{
	return 1;
}
