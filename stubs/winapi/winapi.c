/* Stand-in for the Windows API (kernel32.dll, user32.dll, mpr.dll) that ObmeRix and the
   VCL.NET stand-in import: processes run for real, drives come from WINDRIVES
   ("C=fixed=/;E=cdrom=/tmp/disc": letter = type = folder; unset means C=fixed=/).
   Built with gcc as libwinapi.so and reached through Mono dllmap entries. */
#define _GNU_SOURCE
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>

typedef struct { void *hProcess; void *hThread; uint32_t dwProcessId; uint32_t dwThreadId; } PROCESS_INFORMATION;

/* Drive table ------------------------------------------------------------------------ */

static const char *drive_types[] = { "", "", "removable", "fixed", "remote", "cdrom", "ramdisk" };

/* Finds drive `letter` in WINDRIVES: its type code (2..6, 0 unknown type) and folder. */
static int find_drive(char letter, char *folder, size_t size)
{
    const char *table = getenv("WINDRIVES");
    if (!table || !*table) table = "C=fixed=/";
    letter = (char)toupper((unsigned char)letter);
    while (*table) {
        const char *end = strchr(table, ';');
        size_t len = end ? (size_t)(end - table) : strlen(table);
        const char *eq1 = memchr(table, '=', len);
        const char *eq2 = eq1 ? memchr(eq1 + 1, '=', len - (size_t)(eq1 + 1 - table)) : NULL;
        if (eq2 && toupper((unsigned char)table[0]) == letter) {
            size_t tlen = (size_t)(eq2 - eq1 - 1), flen = len - (size_t)(eq2 + 1 - table);
            int type = 0;
            for (int i = 2; i <= 6; i++)
                if (strlen(drive_types[i]) == tlen && strncmp(drive_types[i], eq1 + 1, tlen) == 0) type = i;
            if (folder) {
                if (flen >= size) flen = size - 1;
                memcpy(folder, eq2 + 1, flen);
                folder[flen] = 0;
            }
            return type;
        }
        if (!end) break;
        table = end + 1;
    }
    return -1;
}

static int root_letter(const char *root)
{
    return root && root[0] && root[1] == ':' ? root[0] : 0;
}

uint32_t GetLogicalDrives(void)
{
    uint32_t mask = 0;
    for (int i = 0; i < 26; i++)
        if (find_drive((char)('A' + i), NULL, 0) >= 0) mask |= 1u << i;
    return mask;
}

uint32_t GetDriveType(const char *root)
{
    int letter = root_letter(root);
    if (!letter) return root && root[0] == '\\' ? 3 : 1; /* the host's own volume is fixed */
    int type = find_drive((char)letter, NULL, 0);
    return type < 0 ? 1 /* DRIVE_NO_ROOT_DIR */ : (uint32_t)type;
}

int GetVolumeInformation(const char *root, char *name, uint32_t nameSize, uint32_t *serial,
                         uint32_t *maxComponent, uint32_t *flags, char *fsName, uint32_t fsNameSize)
{
    char folder[4096] = "/";
    struct stat st;
    int letter = root_letter(root);
    if (letter && find_drive((char)letter, folder, sizeof folder) < 0) return 0;
    if (stat(folder, &st) != 0 || !S_ISDIR(st.st_mode)) return 0;
    size_t len = strlen(folder);
    while (len > 1 && folder[len - 1] == '/') folder[--len] = 0;
    const char *label = strrchr(folder, '/');
    label = label ? label + 1 : folder;
    if (name && nameSize) { strncpy(name, label, nameSize - 1); name[nameSize - 1] = 0; }
    if (serial) *serial = (uint32_t)st.st_ino;
    if (maxComponent) *maxComponent = 255;
    if (flags) *flags = 3; /* FILE_CASE_SENSITIVE_SEARCH | FILE_CASE_PRESERVED_NAMES */
    if (fsName && fsNameSize) { strncpy(fsName, "HOSTFS", fsNameSize - 1); fsName[fsNameSize - 1] = 0; }
    return 1;
}

static uint32_t error_mode;

uint32_t SetErrorMode(uint32_t mode)
{
    uint32_t old = error_mode;
    error_mode = mode;
    return old;
}

/* mpr.dll: a remote drive is connected to its folder. */
uint32_t WNetGetConnection(const char *local, char *remote, uint32_t *length)
{
    char folder[4096];
    if (find_drive(local ? local[0] : 0, folder, sizeof folder) != 4) return 2250; /* ERROR_NOT_CONNECTED */
    if (strlen(folder) + 1 > *length) { *length = (uint32_t)strlen(folder) + 1; return 234; }
    strcpy(remote, folder);
    return 0;
}

/* Processes -------------------------------------------------------------------------- */

/* Splits a command line by Windows' rules (backslashes before quotes, quoted spaces). */
static char **split_command_line(const char *cmd)
{
    size_t cap = 8, n = 0, len = strlen(cmd);
    char **argv = malloc(cap * sizeof *argv);
    const char *p = cmd;
    while (1) {
        while (*p == ' ' || *p == '\t') p++;
        if (!*p) break;
        char *arg = malloc(len + 1), *out = arg;
        int quoted = 0;
        while (*p && (quoted || (*p != ' ' && *p != '\t'))) {
            size_t slashes = 0;
            while (*p == '\\') { slashes++; p++; }
            if (*p == '"') {
                for (size_t i = 0; i < slashes / 2; i++) *out++ = '\\';
                if (slashes % 2) *out++ = '"';
                else if (quoted && p[1] == '"') { *out++ = '"'; p++; }
                else quoted = !quoted;
                p++;
            } else {
                for (size_t i = 0; i < slashes; i++) *out++ = '\\';
                if (*p && (quoted || (*p != ' ' && *p != '\t'))) *out++ = *p++;
            }
        }
        *out = 0;
        if (n + 2 > cap) argv = realloc(argv, (cap *= 2) * sizeof *argv);
        argv[n++] = arg;
    }
    argv[n] = NULL;
    return argv;
}

static pid_t start(const char *cmd)
{
    char **argv = split_command_line(cmd);
    if (!argv[0]) { free(argv); return -1; }
    for (char *c = argv[0]; *c; c++) if (*c == '\\') *c = '/';
    /* As on Windows, a program that cannot be started fails the call: the child reports a
       failed exec through a pipe that a successful exec closes. */
    int report[2], failed = 0;
    if (pipe2(report, O_CLOEXEC) != 0) report[0] = report[1] = -1;
    pid_t pid = fork();
    if (pid == 0) {
        execvp(argv[0], argv);
        write(report[1], "x", 1);
        _exit(127);
    }
    close(report[1]);
    ssize_t n;
    while ((n = read(report[0], &failed, 1)) < 0 && errno == EINTR) ;
    if (pid > 0 && n == 1) { waitpid(pid, NULL, 0); pid = -1; }
    close(report[0]);
    for (char **a = argv; *a; a++) free(*a);
    free(argv);
    return pid;
}

#define MAX_PROCS 64
static struct { pid_t pid; int done; uint32_t code; } procs[MAX_PROCS];

int CreateProcess(const char *app, char *cmdLine, void *pa, void *ta, int inherit, uint32_t flags,
                  const char *env, const char *dir, void *si, PROCESS_INFORMATION *pi)
{
    pid_t pid = start(cmdLine && *cmdLine ? cmdLine : app);
    if (pid <= 0) return 0;
    for (int i = 0; i < MAX_PROCS; i++)
        if (procs[i].pid == 0) { procs[i].pid = pid; procs[i].done = 0; break; }
    pi->hProcess = (void *)(intptr_t)pid;
    pi->hThread = (void *)(intptr_t)pid;
    pi->dwProcessId = pi->dwThreadId = (uint32_t)pid;
    return 1;
}

static int slot(void *handle)
{
    for (int i = 0; i < MAX_PROCS; i++)
        if (procs[i].pid && procs[i].pid == (pid_t)(intptr_t)handle) return i;
    return -1;
}

uint32_t WaitForSingleObject(void *handle, uint32_t ms)
{
    int i = slot(handle), status;
    if (i < 0) return 0xFFFFFFFF; /* WAIT_FAILED */
    if (!procs[i].done) {
        pid_t r;
        if (ms == 0xFFFFFFFF) {
            while ((r = waitpid(procs[i].pid, &status, 0)) < 0) ;
        } else {
            for (uint32_t waited = 0; (r = waitpid(procs[i].pid, &status, WNOHANG)) == 0; waited += 10) {
                if (waited >= ms) return 0x102; /* WAIT_TIMEOUT */
                usleep(10000);
            }
        }
        procs[i].done = 1;
        procs[i].code = WIFEXITED(status) ? (uint32_t)WEXITSTATUS(status) : 1;
    }
    return 0; /* WAIT_OBJECT_0 */
}

int GetExitCodeProcess(void *handle, uint32_t *code)
{
    int i = slot(handle);
    if (i < 0) return 0;
    *code = procs[i].done ? procs[i].code : 259; /* STILL_ACTIVE */
    return 1;
}

int CloseHandle(void *handle)
{
    int i = slot(handle);
    if (i >= 0 && procs[i].done) procs[i].pid = 0;
    return 1;
}

uint32_t WinExec(const char *cmdLine, uint32_t show)
{
    return start(cmdLine) > 0 ? 33 : 2; /* > 31 on success, ERROR_FILE_NOT_FOUND */
}

/* user32: there is no window here, and no Delphi IDE. */
void *FindWindow(const char *className, const char *windowName)
{
    return NULL;
}
