/* Stand-in for \lib\led_encode.dll, the video encoder behind YBObjectPreview (005 YBLed_Content_Data).
 * EncodeMediaFile starts the conversion on a thread and returns 0, or -1 when the source or the
 * output can't be opened. The conversion copies the source to dstname as it is: the asked size,
 * codecs and container are not applied. UpdateProcess reports the share done, 0-100, and gives
 * 100 once the output is closed; StopEncodeMediaFile ends the copy and leaves the partial output.
 * EncodeLogoFile writes the logo picture to the logo file as it is. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <uchar.h>

typedef char16_t U16;
typedef struct { U16 *apppath, *srcname, *dstname; int32_t settings[13]; } encode_info;

static volatile int progress, stop;
static int running;
static pthread_t worker;
static FILE *src, *dst;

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

static void *copy(void *arg)
{
    char buf[65536];
    size_t n;
    long total, done = 0;
    fseek(src, 0, SEEK_END);
    total = ftell(src);
    fseek(src, 0, SEEK_SET);
    while (!stop && (n = fread(buf, 1, sizeof buf, src)) > 0) {
        fwrite(buf, 1, n, dst);
        done += n;
        progress = (int)(done * 99 / total);
    }
    fclose(src);
    fclose(dst);
    if (!stop)
        progress = 100;
    return 0;
}

int StopEncodeMediaFile(void)
{
    if (running) {
        stop = 1;
        pthread_join(worker, 0);
        running = 0;
    }
    return 0;
}

int EncodeMediaFile(encode_info *ei)
{
    char p[2048];
    if (running)
        pthread_join(worker, 0);
    running = stop = progress = 0;
    u8path(ei->srcname, p, sizeof p);
    if (!(src = fopen(p, "rb")))
        return -1;
    u8path(ei->dstname, p, sizeof p);
    if (!(dst = fopen(p, "wb"))) {
        fclose(src);
        return -1;
    }
    running = pthread_create(&worker, 0, copy, 0) == 0;
    return running ? 0 : -1;
}

int UpdateProcess(void)
{
    return progress;
}

typedef struct { U16 *picpath, *logopath; int32_t position_mode, x, y, w, h; } logo_info;

/* The logo file: the picture is written to logopath as it is; -1 when either can't be opened. */
int EncodeLogoFile(logo_info *li)
{
    char p[2048], buf[65536];
    size_t n;
    u8path(li->picpath, p, sizeof p);
    FILE *in = fopen(p, "rb");
    if (!in)
        return -1;
    u8path(li->logopath, p, sizeof p);
    FILE *out = fopen(p, "wb");
    if (!out) {
        fclose(in);
        return -1;
    }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        fwrite(buf, 1, n, out);
    fclose(in);
    fclose(out);
    return 0;
}
