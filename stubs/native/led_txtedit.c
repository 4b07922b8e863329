/* Stand-in for \lib\led_txtedit.dll, the text editor and text renderer behind YBObjectPreview
 * (005 YBLed_Content_Data). It renders no text: opentxtfile gives a blank picture of the asked
 * size; ConvertFileTopic writes one blank w x h page, <path><text file name>-1.png (picstyle 1)
 * or .bmp, and returns the page count, 0 when the text file can't be read; showtxtform opens no
 * editor: it leaves an empty text file (one blank page) at the path when there is none, and
 * returns 0. Pictures are GDI+ images made with libgdiplus, as in led_Content.c. */
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <uchar.h>

typedef char16_t U16;
#define GP(ret, name, args) ((ret(*) args)gp(#name))

static void *gp(const char *name)
{
    static void *lib;
    if (!lib && (lib = dlopen("libgdiplus.so.0", RTLD_NOW))) {
        struct { uint32_t version; void *callback; int32_t no_thread, no_codecs; } in = { 1, 0, 0, 0 };
        uintptr_t token;
        ((int (*)(uintptr_t *, void *, void *))dlsym(lib, "GdiplusStartup"))(&token, &in, 0);
    }
    return lib ? dlsym(lib, name) : 0;
}

/* Copies a UTF-16 path to o (backslashes as slashes) from position k; returns the new length. */
static size_t u16cat(U16 *o, size_t k, const U16 *s, size_t n)
{
    for (; s && *s && k + 1 < n; s++)
        o[k++] = *s == '\\' ? '/' : *s;
    o[k] = 0;
    return k;
}

/* A UTF-16 path as UTF-8 in p (backslashes as slashes, BMP only). */
static char *utf8(const U16 *s, char *p, size_t n)
{
    size_t k = 0;
    for (; s && *s && k + 4 < n; s++) {
        uint32_t c = *s == '\\' ? '/' : *s;
        if (c < 0x80) p[k++] = c;
        else if (c < 0x800) { p[k++] = 0xC0 | c >> 6; p[k++] = 0x80 | (c & 63); }
        else { p[k++] = 0xE0 | c >> 12; p[k++] = 0x80 | (c >> 6 & 63); p[k++] = 0x80 | (c & 63); }
    }
    p[k] = 0;
    return p;
}

static int readable(const U16 *s)
{
    char p[2048];
    FILE *f;
    if (!(f = fopen(utf8(s, p, sizeof p), "rb")))
        return 0;
    fclose(f);
    return 1;
}

static void *blank(int w, int h)
{
    void *bmp = 0;
    if (w <= 0 || h <= 0 || GP(int, GdipCreateBitmapFromScan0, (int, int, int, int, void *, void **))(w, h, 0, 0x26200A, 0, &bmp))
        return 0;
    return bmp;
}

void *opentxtfile(int showstyle, const U16 *rvffilename, int w, int h)
{
    return readable(rvffilename) ? blank(w, h) : 0;
}

int showtxtform(int showstyle, int modestyle, int languageid, const U16 *rvffilename, int x, int y, int w, int h, void *apphandle)
{
    char p[2048];
    FILE *f;
    if (!readable(rvffilename) && (f = fopen(utf8(rvffilename, p, sizeof p), "wb")))
        fclose(f);
    return 0;
}

int ConvertFileTopic(const U16 *path, const U16 *filename, int filestyle, int showstunt, int w, int h, int picstyle, int blanknum)
{
    struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } encoder = /* PNG or BMP */
        { picstyle == 1 ? 0x557CF406 : 0x557CF400, 0x1A04, 0x11D3, { 0x9A, 0x73, 0, 0, 0xF8, 0x1E, 0xF3, 0x2E } };
    const U16 *name = filename;
    U16 out[1024];
    void *page;
    int ok;
    if (!readable(filename) || !(page = blank(w, h)))
        return 0;
    for (const U16 *s = filename; *s; s++)
        if (*s == '\\' || *s == '/')
            name = s + 1;
    u16cat(out, u16cat(out, u16cat(out, 0, path, 1024), name, 1024), picstyle == 1 ? u"-1.png" : u"-1.bmp", 1024);
    ok = GP(int, GdipSaveImageToFile, (void *, const U16 *, const void *, void *))(page, out, &encoder, 0) == 0;
    GP(int, GdipDisposeImage, (void *))(page);
    return ok;
}
