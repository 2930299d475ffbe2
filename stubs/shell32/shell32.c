/*
 * A stand-in for the Windows shell's SHFileOperation (shell32.dll), for Mono on Linux, where there is
 * no shell. Built as libshell32.so beside Twinpl.exe, it is found by the program's
 * [DllImport("shell32.dll")] under the export SHFileOperationW.
 *
 * FO_COPY copies each listed file or folder (a folder with all it holds) into pTo under its own name;
 * FO_MOVE moves it there, renaming where it can and copying then deleting where it cannot. An item
 * whose name already stands in pTo, or that fails, is left as it is: the call then returns non-zero
 * and sets fAnyOperationsAborted, and the other items still go. Without a recycle bin the flags have
 * nothing to do, and no dialogs are shown.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define FO_MOVE 1
#define FO_COPY 2

/* The layout of the program's SHFILEOPSTRUCT: sequential, default packing, a bool as 4 bytes. */
typedef struct
{
    void *hwnd;
    uint32_t wFunc;
    const uint16_t *pFrom;
    const uint16_t *pTo;
    uint16_t fFlags;
    int32_t fAnyOperationsAborted;
    void *hNameMappings;
    const uint16_t *lpszProgressTitle;
} SHFILEOPSTRUCTW;

/* Converts one NUL-ended UTF-16 string into a new UTF-8 string; *end is set past its NUL. */
static char *utf16_to_utf8(const uint16_t *s, const uint16_t **end)
{
    size_t n = 0;
    while (s[n] != 0)
    {
        n++;
    }
    char *out = malloc(n * 3 + 1);
    char *o = out;
    for (size_t i = 0; i < n; i++)
    {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
        {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        }
        if (c < 0x80)
        {
            *o++ = (char)c;
        }
        else if (c < 0x800)
        {
            *o++ = (char)(0xC0 | (c >> 6));
            *o++ = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            *o++ = (char)(0xE0 | (c >> 12));
            *o++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *o++ = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            *o++ = (char)(0xF0 | (c >> 18));
            *o++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *o++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *o++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *o = 0;
    if (end != NULL)
    {
        *end = s + n + 1;
    }
    return out;
}

static char *join_path(const char *dir, const char *name)
{
    char *path = malloc(strlen(dir) + strlen(name) + 2);
    sprintf(path, "%s/%s", dir, name);
    return path;
}

static int copy_file(const char *from, const char *to, mode_t mode)
{
    int in = open(from, O_RDONLY);
    if (in < 0)
    {
        return -1;
    }
    int out = open(to, O_WRONLY | O_CREAT | O_EXCL, mode & 07777);
    if (out < 0)
    {
        close(in);
        return -1;
    }
    char buf[65536];
    ssize_t got;
    int result = 0;
    while ((got = read(in, buf, sizeof buf)) > 0)
    {
        for (ssize_t done = 0; done < got;)
        {
            ssize_t put = write(out, buf + done, got - done);
            if (put < 0)
            {
                result = -1;
                break;
            }
            done += put;
        }
        if (result != 0)
        {
            break;
        }
    }
    if (got < 0)
    {
        result = -1;
    }
    close(in);
    if (close(out) != 0 || result != 0)
    {
        unlink(to);
        return -1;
    }
    return 0;
}

/*
 * Calls visit for each entry of the folder dir but . and .., with the entry's path and, where to is
 * given, the path of the same name in to. Returns -1 when the folder can't be read or a visit fails.
 */
static int each_child(const char *dir, const char *to, int (*visit)(const char *, const char *))
{
    DIR *d = opendir(dir);
    if (d == NULL)
    {
        return -1;
    }
    int result = 0;
    struct dirent *entry;
    while ((entry = readdir(d)) != NULL)
    {
        if (strcmp(entry->d_name, ".") == 0 || strcmp(entry->d_name, "..") == 0)
        {
            continue;
        }
        char *child = join_path(dir, entry->d_name);
        char *childTo = to == NULL ? NULL : join_path(to, entry->d_name);
        if (visit(child, childTo) != 0)
        {
            result = -1;
        }
        free(child);
        free(childTo);
    }
    closedir(d);
    return result;
}

/* Copies a file, a symbolic link or a folder with all it holds; to must not exist yet. */
static int copy_tree(const char *from, const char *to)
{
    struct stat st;
    if (lstat(from, &st) != 0)
    {
        return -1;
    }
    if (S_ISLNK(st.st_mode))
    {
        char target[4096];
        ssize_t len = readlink(from, target, sizeof target - 1);
        if (len < 0)
        {
            return -1;
        }
        target[len] = 0;
        return symlink(target, to);
    }
    if (!S_ISDIR(st.st_mode))
    {
        return copy_file(from, to, st.st_mode);
    }
    if (mkdir(to, st.st_mode & 07777) != 0)
    {
        return -1;
    }
    return each_child(from, to, copy_tree);
}

/* Deletes a file, a symbolic link or a folder with all it holds; the second path is not used. */
static int remove_tree(const char *path, const char *unused)
{
    struct stat st;
    if (lstat(path, &st) != 0)
    {
        return -1;
    }
    if (!S_ISDIR(st.st_mode))
    {
        return unlink(path);
    }
    return each_child(path, NULL, remove_tree) == 0 ? rmdir(path) : -1;
}

/* Copies or moves one item into the folder toDir under its own name. */
static int operate(uint32_t func, const char *from, const char *toDir)
{
    size_t len = strlen(from);
    while (len > 1 && from[len - 1] == '/')
    {
        len--;
    }
    size_t start = len;
    while (start > 0 && from[start - 1] != '/')
    {
        start--;
    }
    if (start == len)
    {
        return -1;
    }
    char *name = strndup(from + start, len - start);
    char *to = join_path(toDir, name);
    free(name);
    struct stat st;
    int result;
    if (lstat(to, &st) == 0)
    {
        result = -1;
    }
    else if (func == FO_COPY)
    {
        result = copy_tree(from, to);
    }
    else if (rename(from, to) == 0)
    {
        result = 0;
    }
    else if (errno == EXDEV)
    {
        /* Another file system: a copy, and the original is deleted only when the copy is whole. */
        result = copy_tree(from, to);
        if (result == 0)
        {
            result = remove_tree(from, NULL);
        }
    }
    else
    {
        result = -1;
    }
    free(to);
    return result;
}

int SHFileOperationW(SHFILEOPSTRUCTW *op)
{
    if (op == NULL || op->pFrom == NULL || op->pTo == NULL || (op->wFunc != FO_COPY && op->wFunc != FO_MOVE))
    {
        return 1;
    }
    char *toDir = utf16_to_utf8(op->pTo, NULL);
    int failed = 0;
    /* pFrom is a list of paths, each ended by a NUL, the list ended by one more NUL. */
    const uint16_t *p = op->pFrom;
    while (*p != 0)
    {
        char *from = utf16_to_utf8(p, &p);
        if (operate(op->wFunc, from, toDir) != 0)
        {
            failed = 1;
        }
        free(from);
    }
    free(toDir);
    op->fAnyOperationsAborted = failed;
    return failed;
}
