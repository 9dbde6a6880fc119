/*
 * Stand-in for Windows' user32.dll, which Linux lacks: built as libuser32.so, which Mono loads
 * for DllImport("user32.dll") from LD_LIBRARY_PATH. It holds only the three functions that
 * SchoolHistory's ファイル出力 calls: FindWindowEx, GetWindowThreadProcessId and PostMessage.
 *
 * Its windows are those that a stand-in program (Notepad.cs) registers: one file a window in
 * $TMPDIR/user32-stub (TMPDIR defaults to /tmp), named by the window's handle, holding its class,
 * its parent's handle (0 for a top-level window) and its process id, one a line, then its text.
 * A window whose process has ended is gone, as on Windows. PostMessage appends a line
 * "message wParam lParam" to <handle>.msg, which the window's program reads in order.
 */
#include <dirent.h>
#include <fcntl.h>
#include <iconv.h>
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

/* The file of the window whose handle is window. */
static void handle_path(char *path, size_t size, intptr_t window)
{
    char name[32];
    snprintf(name, sizeof name, "%lld", (long long)window);
    window_path(path, size, name);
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

/* Process pid's state and start time (in clock ticks since boot), and its parent's id into
 * parent, from /proc/<pid>/stat; the state is 0 if there is no such process. */
static char process(int pid, int *parent, unsigned long long *start)
{
    char path[64], stat[1024], state = 0;
    snprintf(path, sizeof path, "/proc/%d/stat", pid);
    FILE *file = fopen(path, "r");
    if (!file)
        return 0;
    size_t length = fread(stat, 1, sizeof stat - 1, file);
    fclose(file);
    stat[length] = '\0';
    /* The command name before ')' may hold spaces; starttime is the 20th field after it. */
    char *fields = strrchr(stat, ')');
    if (!fields || sscanf(fields + 2, "%c %d %*d %*d %*d %*d %*u %*u %*u %*u %*u %*u %*u %*d %*d %*d %*d %*d %*d %llu",
                          &state, parent, start) != 3)
        return 0;
    return state;
}

static int alive(int pid)
{
    int parent;
    unsigned long long start;
    char state = process(pid, &parent, &start);
    return state && state != 'Z';
}

/* The live window, of the lowest handle above after, under parent whose class and text match and
 * whose process is pid; a null class or text, or a pid of 0, matches any. */
static intptr_t find(intptr_t parent, intptr_t after, const char *class_name, const char *text, int pid)
{
    char path[4096], content[65536];
    intptr_t found = 0;
    window_path(path, sizeof path, "");
    DIR *dir = opendir(path);
    if (!dir)
        return 0;
    struct dirent *entry;
    while ((entry = readdir(dir)) != NULL) {
        if (strspn(entry->d_name, "0123456789") != strlen(entry->d_name))
            continue;
        intptr_t handle = strtoll(entry->d_name, NULL, 10);
        window_path(path, sizeof path, entry->d_name);
        FILE *file = fopen(path, "r");
        if (!file)
            continue;
        size_t length = fread(content, 1, sizeof content - 1, file);
        fclose(file);
        content[length] = '\0';
        char *owner = strchr(content, '\n'), *process_id = owner ? strchr(owner + 1, '\n') : NULL;
        char *rest = process_id ? strchr(process_id + 1, '\n') : NULL;
        if (!rest)
            continue;
        *owner++ = *process_id++ = *rest++ = '\0';
        if (!alive(atoi(process_id))) {
            unlink(path);
            unlink(strcat(path, ".msg"));
            continue;
        }
        if (handle > after && (!found || handle < found)
            && strtoll(owner, NULL, 10) == parent
            && (!class_name || strcasecmp(class_name, content) == 0)
            && (!text || strcmp(text, rest) == 0)
            && (!pid || atoi(process_id) == pid))
            found = handle;
    }
    closedir(dir);
    return found;
}

/* The process that this one started last, or 0. */
static int youngest_child(void)
{
    int youngest = 0, parent;
    unsigned long long start, youngest_start = 0;
    DIR *dir = opendir("/proc");
    if (!dir)
        return 0;
    struct dirent *entry;
    while ((entry = readdir(dir)) != NULL) {
        int pid = atoi(entry->d_name);
        if (pid > 0 && process(pid, &parent, &start) && parent == getpid() && start >= youngest_start) {
            youngest = pid;
            youngest_start = start;
        }
    }
    closedir(dir);
    return youngest;
}

/*
 * Windows lists top-level windows in an order of its own; here they come in the order of their
 * handles. Process.WaitForInputIdle returns at once under Mono, so a lookup of the first top-level
 * window waits up to 5 s for a window of the process that the caller started last, as
 * WaitForInputIdle would have.
 */
intptr_t FindWindowEx(intptr_t parent, intptr_t child_after, const uint16_t *class_name, const uint16_t *window_name)
{
    if (!parent && !child_after) {
        int child = youngest_child();
        for (int tried = 0; child && alive(child) && !find(0, 0, NULL, NULL, child) && tried < 100; tried++)
            usleep(50000);
    }
    char *class_utf8 = utf8(class_name), *name_utf8 = utf8(window_name);
    intptr_t found = find(parent, child_after, class_utf8, name_utf8, 0);
    free(class_utf8);
    free(name_utf8);
    return found;
}

/* The id of the process that owns window into *process_id; the thread id returned is that
 * process's main thread, whose id on Linux is the process's. */
int GetWindowThreadProcessId(intptr_t window, int *process_id)
{
    char path[4096];
    handle_path(path, sizeof path, window);
    FILE *file = fopen(path, "r");
    if (!file)
        return 0;
    int pid = 0;
    fscanf(file, "%*[^\n]\n%*[^\n]\n%d", &pid);
    fclose(file);
    if (!pid)
        return 0;
    if (process_id)
        *process_id = pid;
    return pid;
}

int PostMessage(intptr_t window, int message, intptr_t w_param, intptr_t l_param)
{
    char path[4096], line[96];
    handle_path(path, sizeof path, window);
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
