/*
 * Stand-in for Windows' user32.dll, which Linux lacks: built as libuser32.so, which Mono loads
 * for DllImport("user32.dll") from LD_LIBRARY_PATH. It holds only the three functions that
 * SchoolHistory's ファイル出力 calls: FindWindow, FindWindowEx and PostMessage.
 *
 * Its windows are those that a stand-in program (Notepad.cs) registers: one file a window in
 * $TMPDIR/user32-stub (TMPDIR defaults to /tmp), named by the window's handle, holding its class,
 * its parent's handle (0 for a top-level window) and its process id, one a line, then its text.
 * A window whose process has ended is gone, as on Windows. PostMessage appends a line
 * "message wParam lParam" to <handle>.msg, which the window's program reads in order.
 */
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <iconv.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

static void window_path(char *path, size_t size, const char *name)
{
    const char *tmp = getenv("TMPDIR");
    snprintf(path, size, "%s/user32-stub/%s", tmp && *tmp ? tmp : "/tmp", name);
}

/* Strings arrive as UTF-16 (CharSet.Unicode); the window files hold UTF-8. */
static char *utf8(const uint16_t *text)
{
    if (!text)
        return NULL;
    size_t units = 0;
    while (text[units])
        units++;
    size_t in_left = units * 2, out_left = units * 3 + 1;
    char *out = calloc(out_left, 1), *in = (char *)text, *next = out;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    iconv(cd, &in, &in_left, &next, &out_left);
    iconv_close(cd);
    return out;
}

/* The first live window under parent whose class and text match; a null class or text matches any. */
static intptr_t find(intptr_t parent, const char *class_name, const char *text)
{
    char path[4096], content[65536];
    intptr_t found = 0;
    window_path(path, sizeof path, "");
    DIR *dir = opendir(path);
    if (!dir)
        return 0;
    struct dirent *entry;
    while (!found && (entry = readdir(dir)) != NULL) {
        if (strspn(entry->d_name, "0123456789") != strlen(entry->d_name))
            continue;
        window_path(path, sizeof path, entry->d_name);
        FILE *file = fopen(path, "r");
        if (!file)
            continue;
        size_t length = fread(content, 1, sizeof content - 1, file);
        fclose(file);
        content[length] = '\0';
        char *owner = strchr(content, '\n'), *pid = owner ? strchr(owner + 1, '\n') : NULL;
        char *rest = pid ? strchr(pid + 1, '\n') : NULL;
        if (!rest)
            continue;
        *owner++ = *pid++ = *rest++ = '\0';
        if (kill(atoi(pid), 0) != 0 && errno == ESRCH) {
            unlink(path);
            unlink(strcat(path, ".msg"));
            continue;
        }
        if (strtoll(owner, NULL, 10) == parent
            && (!class_name || strcasecmp(class_name, content) == 0)
            && (!text || strcmp(text, rest) == 0))
            found = strtoll(entry->d_name, NULL, 10);
    }
    closedir(dir);
    return found;
}

/* find() with the names as they arrive, tried up to tries times, 50 ms apart. */
static intptr_t find_utf16(intptr_t parent, const uint16_t *class_name, const uint16_t *window_name, int tries)
{
    char *class_utf8 = utf8(class_name), *name_utf8 = utf8(window_name);
    intptr_t found;
    for (int tried = 1; !(found = find(parent, class_utf8, name_utf8)) && tried < tries; tried++)
        usleep(50000);
    free(class_utf8);
    free(name_utf8);
    return found;
}

/* Process.WaitForInputIdle returns at once under Mono, so this waits up to 5 s for the window. */
intptr_t FindWindow(const uint16_t *class_name, const uint16_t *window_name)
{
    return find_utf16(0, class_name, window_name, 100);
}

/* The child after child_after is not looked for: the first match is returned. */
intptr_t FindWindowEx(intptr_t parent, intptr_t child_after, const uint16_t *class_name, const uint16_t *window_name)
{
    return find_utf16(parent, class_name, window_name, 1);
}

int PostMessage(intptr_t window, int message, intptr_t w_param, intptr_t l_param)
{
    char path[4096], line[96];
    snprintf(line, sizeof line, "%lld", (long long)window);
    window_path(path, sizeof path, line);
    if (access(path, F_OK) != 0)
        return 0;
    strcat(path, ".msg");
    int file = open(path, O_WRONLY | O_APPEND | O_CREAT, 0600);
    if (file < 0)
        return 0;
    int length = snprintf(line, sizeof line, "%d %lld %lld\n", message, (long long)w_param, (long long)l_param);
    int written = write(file, line, length) == length;
    close(file);
    return written;
}
