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

/* A fresh card is the controller settings/device_list.xml ships first (BX-YQ1, 256x128), with a
 * firmware version whose sub version (characters 7-8) the program reads. */
static const char *const g_shipped[][2] = {
    { "controller_type", "344" }, { "screen_width", "256" }, { "screen_height", "128" },
    { "firmware", "V1.00.00" }, { "firmware_name", "BX-YQ1" },
};

int card_get(const char *key, char *buf, size_t size)
{
    char path[4096];
    state_path(key, path, sizeof path);
    FILE *f = fopen(path, "rb");
    for (size_t i = 0; !f && i < sizeof g_shipped / sizeof g_shipped[0]; i++)
        if (strcmp(key, g_shipped[i][0]) == 0) { snprintf(buf, size, "%s", g_shipped[i][1]); return 0; }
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

int card_read(const char *key, long off, void *buf, size_t len)
{
    char path[4096];
    state_path(key, path, sizeof path);
    FILE *f = fopen(path, "rb");
    if (!f) return -1;
    memset(buf, 0, len);
    fseek(f, off, SEEK_SET);
    fread(buf, 1, len, f);
    fclose(f);
    return 0;
}

int card_write(const char *key, long off, const void *buf, size_t len)
{
    char path[4096], dir[4096];
    state_path(key, path, sizeof path);
    snprintf(dir, sizeof dir, "%s", path);
    *strrchr(dir, '/') = 0;
    make_dirs(dir);
    FILE *f = fopen(path, "r+b");
    if (!f && !(f = fopen(path, "w+b"))) return -1;
    int ok = fseek(f, off, SEEK_SET) == 0 && fwrite(buf, 1, len, f) == len;
    return fclose(f) == 0 && ok ? 0 : -1;
}

/* Copies the setting key into a zeroed slot of size bytes (not NUL-terminated when it fills it). */
static void put_key(const char *key, unsigned char *slot, size_t size)
{
    char v[256];
    if (card_get(key, v, sizeof v) == 0) memcpy(slot, v, strnlen(v, size));
}

int card_app_info(unsigned char *out)
{
    int n = 157;
    memset(out, 0, 175);
    put_key("firmware_name", out, 128);
    put_key("firmware", out + 128, 8);
    put_key("firmware_date", out + 136, 20);
    for (int t = 0; t < 2; t++) {
        const char *key = t ? "app_version" : "xser_version";
        char v[64];
        if (card_get(key, v, sizeof v) != 0) continue;
        out[156]++;
        out[n] = (unsigned char)t;
        put_key(key, out + n + 1, 8);
        n += 9;
    }
    return n;
}
