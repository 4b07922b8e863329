/* Stand-in for the LED controller card: see card.h. */
#define _GNU_SOURCE
#include "card.h"
#include <dlfcn.h>
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

static char g_dir[4096];

static void make_dirs(const char *path)
{
    char tmp[4096];
    snprintf(tmp, sizeof tmp, "%s", path);
    for (char *p = tmp + 1; *p; p++) {
        if (*p == '/') { *p = 0; mkdir(tmp, 0755); *p = '/'; }
    }
    mkdir(tmp, 0755);
}

const char *card_dir(void)
{
    if (!g_dir[0]) {
        const char *env = getenv("LED_CARD_DIR");
        if (env && *env) {
            snprintf(g_dir, sizeof g_dir, "%s", env);
        } else {
            Dl_info info;
            char lib[4096] = ".";
            if (dladdr((void *)card_dir, &info) && info.dli_fname) {
                snprintf(lib, sizeof lib, "%s", info.dli_fname);
                char *slash = strrchr(lib, '/');
                if (slash) *slash = 0; else strcpy(lib, ".");
            }
            snprintf(g_dir, sizeof g_dir, "%s/card", lib);
        }
        size_t n = strlen(g_dir);
        while (n > 1 && g_dir[n - 1] == '/') g_dir[--n] = 0;
        make_dirs(g_dir);
    }
    return g_dir;
}

void card_path(const char *rel, char *out, size_t size)
{
    while (*rel == '/' || *rel == '\\') rel++;
    snprintf(out, size, "%s/%s", card_dir(), rel);
    for (char *p = out; *p; p++) if (*p == '\\') *p = '/';
}

static void state_path(const char *key, char *out, size_t size)
{
    char rel[1024];
    snprintf(rel, sizeof rel, ".state/%s", key);
    card_path(rel, out, size);
}

int card_get(const char *key, char *buf, size_t size)
{
    char path[4096];
    state_path(key, path, sizeof path);
    FILE *f = fopen(path, "rb");
    if (!f) { if (size) buf[0] = 0; return -1; }
    size_t n = fread(buf, 1, size ? size - 1 : 0, f);
    fclose(f);
    if (size) buf[n] = 0;
    return 0;
}

long card_get_int(const char *key, long def)
{
    char buf[64];
    return card_get(key, buf, sizeof buf) == 0 ? strtol(buf, NULL, 10) : def;
}

int card_set(const char *key, const char *value)
{
    char path[4096];
    state_path(key, path, sizeof path);
    char dir[4096];
    snprintf(dir, sizeof dir, "%s", path);
    char *slash = strrchr(dir, '/');
    if (slash) { *slash = 0; make_dirs(dir); }
    FILE *f = fopen(path, "wb");
    if (!f) return -1;
    fputs(value, f);
    fclose(f);
    return 0;
}

int card_set_int(const char *key, long value)
{
    char buf[64];
    snprintf(buf, sizeof buf, "%ld", value);
    return card_set(key, buf);
}
