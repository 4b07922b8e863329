/* Stand-in for \lib\led_Content.dll, the renderer behind YBObjectPreview (005 YBLed_Content_Data):
 * media, clock, time, countdown and lunar area previews. It draws no content: each picture is a
 * blank one of the asked size in the area's background colour. Under Mono an HBITMAP is a GDI+
 * image (Image.FromHbitmap clones it), so pictures are made with libgdiplus, and DeleteObject,
 * mapped here from gdi32 in YBObjectPreview.dll.config, frees them. Where the area asks for files
 * (bg_picout, res_file) it writes the picture as PNG and a blank matrix: int32 width, int32 height,
 * then one bit a pixel, rows top to bottom. */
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

/* UTF-16 path with backslashes as slashes, in UTF-8. */
static void u8path(const U16 *s, char *o, size_t n)
{
    size_t k = 0;
    for (; s && *s && k + 4 < n; s++) {
        uint32_t c = *s == '\\' ? '/' : *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        if (c < 0x80) o[k++] = c;
        else if (c < 0x800) { o[k++] = 0xC0 | c >> 6; o[k++] = 0x80 | (c & 63); }
        else if (c < 0x10000) { o[k++] = 0xE0 | c >> 12; o[k++] = 0x80 | (c >> 6 & 63); o[k++] = 0x80 | (c & 63); }
        else { o[k++] = 0xF0 | c >> 18; o[k++] = 0x80 | (c >> 12 & 63); o[k++] = 0x80 | (c >> 6 & 63); o[k++] = 0x80 | (c & 63); }
    }
    o[k] = 0;
}

static void u16path(const U16 *s, U16 *o, size_t n)
{
    size_t k = 0;
    for (; s && s[k] && k + 1 < n; k++)
        o[k] = s[k] == '\\' ? '/' : s[k];
    o[k] = 0;
}

/* A blank w x h 32bpp ARGB picture; with transparent set, the key colour is see-through. */
static void *blank(int w, int h, int32_t argb, int transparent, int32_t key)
{
    void *bmp = 0, *g = 0;
    if (w <= 0 || h <= 0 || GP(int, GdipCreateBitmapFromScan0, (int, int, int, int, void *, void **))(w, h, 0, 0x26200A, 0, &bmp))
        return 0;
    if (transparent && argb == key)
        argb &= 0xFFFFFF;
    GP(int, GdipGetImageGraphicsContext, (void *, void **))(bmp, &g);
    GP(int, GdipGraphicsClear, (void *, int32_t))(g, argb);
    GP(int, GdipDeleteGraphics, (void *))(g);
    return bmp;
}

/* Writes the picture to bg_picout (PNG) and a blank matrix to res_file, each when its path is not empty. */
static void *panel_files(void *bmp, int w, int h, const U16 *bg_picout, const U16 *res_file)
{
    static const struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } png = { 0x557CF406, 0x1A04, 0x11D3, { 0x9A, 0x73, 0, 0, 0xF8, 0x1E, 0xF3, 0x2E } };
    U16 p16[1024];
    char p8[2048];
    FILE *f;
    if (bmp && bg_picout && *bg_picout) {
        u16path(bg_picout, p16, 1024);
        GP(int, GdipSaveImageToFile, (void *, const U16 *, const void *, void *))(bmp, p16, &png, 0);
    }
    if (bmp && res_file && *res_file) {
        u8path(res_file, p8, sizeof p8);
        if ((f = fopen(p8, "wb"))) {
            int32_t size[2] = { w, h };
            fwrite(size, 4, 2, f);
            for (long i = ((long)w * h + 7) / 8; i > 0; i--)
                fputc(0, f);
            fclose(f);
        }
    }
    return bmp;
}

int DeleteObject(void *obj)
{
    return obj && GP(int, GdipDisposeImage, (void *))(obj) == 0;
}

static void *app;

int InitDLLResource(void *apphandle)
{
    app = apphandle;
    return app != 0;
}

int initotherfile(void) { return gp("GdipDisposeImage") != 0; }
int freeotherfile(void) { return 1; }

typedef struct { int32_t width, height; int64_t len, delay, framecount; U16 *encodestr; } pic_info;

/* Picture files report their own size, other media (video) the area's. */
void *OpenMediafile(const U16 *filename, int Areaw, int Areah, pic_info *info, int Shpro)
{
    char p8[2048];
    U16 p16[1024];
    uint32_t w = Areaw, h = Areah;
    void *img = 0;
    FILE *f;
    u8path(filename, p8, sizeof p8);
    if (!(f = fopen(p8, "rb")))
        return 0;
    fseek(f, 0, SEEK_END);
    info->len = ftell(f);
    fclose(f);
    u16path(filename, p16, 1024);
    if (GP(int, GdipLoadImageFromFile, (const U16 *, void **))(p16, &img) == 0) {
        GP(int, GdipGetImageWidth, (void *, uint32_t *))(img, &w);
        GP(int, GdipGetImageHeight, (void *, uint32_t *))(img, &h);
        GP(int, GdipDisposeImage, (void *))(img);
    }
    info->width = w;
    info->height = h;
    info->framecount = 1;
    return blank(Areaw, Areah, 0xFF000000, 0, 0);
}

/* The areas' structures as YBObjectPreview lays them out (sequential, 8-byte pointers); runs of
 * int fields the renderer does not read are arrays. */
typedef struct {
    int32_t w, h; U16 *bg_pic; int32_t bg_color; U16 *font_name;
    int32_t a[25]; U16 *custext_font_name; int32_t b[5]; U16 *custext_content;
    int32_t c[8]; U16 *FTextFont_Name; int32_t d[5]; U16 *FText; int32_t e[5]; U16 *FDateFont_Name;
    int32_t f[11]; U16 *FWeekFont_Name; int32_t g[6];
    U16 *bg_picout, *res_file; int32_t transparent, transparentcolor;
} clock_info;

void *OpenClockfile(clock_info *ci)
{
    return panel_files(blank(ci->w, ci->h, ci->bg_color, ci->transparent, ci->transparentcolor), ci->w, ci->h, ci->bg_picout, ci->res_file);
}

typedef struct {
    int32_t w, h, bg_color; U16 *font_name; int32_t font_size, font_bold, font_italic, font_underline;
    int32_t timediff_flag, timediff_hour, timediff_min, singleshow, alignshow, usetxt; U16 *inputtxt;
    int32_t inputtxtcolor, useymd, ymdcolor, ymdstyle, useweek, weekcolor, weekstyle, usehns, hnscolor, hnsstyle;
    int32_t reslt_w, reslt_h; U16 *bg_picout, *res_file; int32_t transparent, transparentcolor;
} time_info;

typedef struct { int32_t x, y, w, h, align_h, align_v, style, color, mode; } time_unit;

static const U16 *ymd_list[] = { u"yyyy-MM-dd", u"yyyy/MM/dd", u"MM/dd/yyyy", u"dd/MM/yyyy", u"yyyy年MM月dd日" };
static const U16 *hns_list[] = { u"HH:mm:ss", u"HH:mm", u"hh:mm:ss tt", u"HH时mm分ss秒" };
static const U16 *week_list[] = { u"dddd", u"ddd", u"星期X" };
#define COUNT(l) ((int)(sizeof l / sizeof *l))

static int list(const U16 **l, int n, const U16 ***cell)
{
    for (int i = 0; i < n; i++)
        (*cell)[i] = l[i];
    return n;
}

int ymdlistcount(void) { return COUNT(ymd_list); }
int hnslistcount(void) { return COUNT(hns_list); }
int weeklistcount(void) { return COUNT(week_list); }
int showymdlist(const U16 ***Timelist) { return list(ymd_list, COUNT(ymd_list), Timelist); }
int showhnslist(const U16 ***Timelist) { return list(hns_list, COUNT(hns_list), Timelist); }
int showweeklist(const U16 ***Timelist) { return list(week_list, COUNT(week_list), Timelist); }

/* One unit a shown part (custom text, date, week, time), in rows of equal height; mode is the
 * part, table its text or format. */
void *OpenTimefile(time_info *ti, time_unit **TimeUnitInfo, const U16 ***TimetableInfo, int *UnitCount)
{
    int use[4] = { ti->usetxt, ti->useymd, ti->useweek, ti->usehns };
    int style[4] = { 0, ti->ymdstyle, ti->weekstyle, ti->hnsstyle };
    int color[4] = { ti->inputtxtcolor, ti->ymdcolor, ti->weekcolor, ti->hnscolor };
    const U16 **lists[4] = { 0, ymd_list, week_list, hns_list };
    int sizes[4] = { 0, COUNT(ymd_list), COUNT(week_list), COUNT(hns_list) }, n = 0, k = 0;
    for (int i = 0; i < 4; i++)
        n += use[i] != 0;
    for (int i = 0; i < 4; i++) {
        if (!use[i])
            continue;
        time_unit u = { 0, k * ti->h / n, ti->w, ti->h / n, ti->alignshow, 0, style[i], color[i], i };
        (*TimeUnitInfo)[k] = u;
        (*TimetableInfo)[k++] = i == 0 ? ti->inputtxt : style[i] >= 0 && style[i] < sizes[i] ? lists[i][style[i]] : u"";
    }
    *UnitCount = k;
    ti->reslt_w = ti->w;
    ti->reslt_h = ti->h;
    return panel_files(blank(ti->w, ti->h, ti->bg_color, ti->transparent, ti->transparentcolor), ti->w, ti->h, ti->bg_picout, ti->res_file);
}

typedef struct {
    int32_t w, h, bg_color, font_color; U16 *font_name;
    int32_t font_size, font_bold, font_italic, font_underline, singleshow, alignshow;
    int32_t count_x, count_y, add_enable, unit_enable, time_flag, day_width, dayunit_enable;
    U16 *dayunit_text; int32_t a[2]; U16 *hourunit_text; int32_t b[2]; U16 *minunit_text; int32_t c[2];
    U16 *secunit_text, *target_date, *target_time;
    int32_t custext_enable, custext_x, custext_y, custext_color; U16 *custext_content;
    int32_t timediff_flag, timediff_hour, timediff_min;
    U16 *bg_picout, *res_file; int32_t transparent, transparentcolor;
} countdown_info;

/* The custom text takes the top half when shown, the count the rest. */
void *OpenChrofile(countdown_info *ci)
{
    ci->custext_x = ci->custext_y = ci->count_x = 0;
    ci->count_y = ci->custext_enable ? ci->h / 2 : 0;
    return panel_files(blank(ci->w, ci->h, ci->bg_color, ci->transparent, ci->transparentcolor), ci->w, ci->h, ci->bg_picout, ci->res_file);
}

typedef struct {
    int32_t w, h, bg_color; U16 *font_name; int32_t a[10]; U16 *inputtxt; int32_t b[7];
    int32_t reslt_w, reslt_h; U16 *bg_picout, *res_file; int32_t transparent, transparentcolor;
} luar_info;

void *OpenLuarfile(luar_info *li)
{
    li->reslt_w = li->w;
    li->reslt_h = li->h;
    return panel_files(blank(li->w, li->h, li->bg_color, li->transparent, li->transparentcolor), li->w, li->h, li->bg_picout, li->res_file);
}
