/* Stand-in for LEDShowCommDLL.dll, the native library behind 003 YBLedShowCommApi that sends
 * commands to the LED controller card. It plays the card of card.h and opens no connection:
 * CSConn "connects" to 127.0.0.1, or 127.0.0.2 for a second screen (the same card), on the card's
 * tcp or udp port and fails otherwise; login checks the card's user and password; files go into
 * the card's folder; queries answer from its state.
 * Commands the program's jobs don't use answer plain success. Each command returns 1 when the card
 * answered (ack then holds r_status/r_error), 0 when the connection is not open. */
#include "card.h"
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <unistd.h>

typedef unsigned char u8;

#pragma pack(push, 1)
typedef struct { int16_t r_status, r_error; u8 r_cmd_pcs_stat; uint32_t r_timerid; int16_t xser_error; } ctl_ret;
typedef struct { uint16_t year; u8 month, day, hour, minute, second, week; } rtc_time;
typedef struct { u8 mode; u8 half_hour[48]; } brightness_info;
typedef struct { u8 num; char names[640]; } font_info;
typedef struct { uint32_t total, used, free; u8 percent; char path[20]; char fs[50]; } disk_info;
typedef struct {
    uint16_t controller_type; u8 firmware[8]; u8 screen_para; uint16_t address; u8 baudrate;
    uint16_t width, height; u8 color, brightness, on_off; uint16_t scan; u8 backup[8];
} ping_info;
#pragma pack(pop)

enum { ERR_FILENOTEXIST = 6, ERR_FONT_NOT_EXIST = 12, ERR_DISK_NOT_EXIST = 31,
       ERR_OPEN_FILE = 32, ERR_USER_NOT_EXIST = 51, ERR_USER_PASSWORD = 52 };

#define MAX_CONN 64
static u8 g_open[MAX_CONN];

/* The card's answer: err 0 is success. */
static u8 reply(void *ack, int sock, int err)
{
    if (sock <= 0 || sock >= MAX_CONN || !g_open[sock]) return 0;
    ctl_ret r = { err ? 1 : 0, (int16_t)err, 0, 0, 0 };
    if (ack) memcpy(ack, &r, sizeof r);
    return 1;
}

/* A counted name from the caller (not NUL-terminated) as a C string. */
static const char *str(const void *p, int len, char *buf, size_t size)
{
    size_t n = len < 0 ? 0 : (size_t)len < size ? (size_t)len : size - 1;
    memcpy(buf, p, n);
    buf[n] = 0;
    return buf;
}

/* Copies a name into a zeroed slot of size bytes, keeping its last byte 0. */
static void put(char *slot, const char *name, size_t size)
{
    memcpy(slot, name, strnlen(name, size - 1));
}

static const char *on_card(const void *p, int len, char *out, size_t size)
{
    char rel[1024];
    card_path(str(p, len, rel, sizeof rel), out, size);
    return out;
}

static int copy_file(const char *from, const char *to)
{
    FILE *in = fopen(from, "rb"), *out;
    if (!in) return ERR_FILENOTEXIST;
    char dir[4096];
    snprintf(dir, sizeof dir, "%s", to);
    char *slash = strrchr(dir, '/');
    if (slash) { *slash = 0; mkdir(dir, 0755); }
    if (!(out = fopen(to, "wb"))) { fclose(in); return ERR_OPEN_FILE; }
    char buf[65536];
    size_t n;
    while ((n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, out);
    fclose(in);
    fclose(out);
    return 0;
}

/* Removes the files of a folder (not its sub-folders); returns how many went. */
static int clear_dir(const char *path)
{
    DIR *d = opendir(path);
    struct dirent *e;
    int n = 0;
    char f[4096];
    if (!d) return 0;
    while ((e = readdir(d))) {
        snprintf(f, sizeof f, "%s/%s", path, e->d_name);
        if (e->d_name[0] != '.' && unlink(f) == 0) n++;
    }
    closedir(d);
    return n;
}

/* Connection */
u8 INITCOMM(void) { return 1; }
u8 FREECOMM(void) { return 1; }

u8 CSConn(const char *ip, int port, short clino, u8 link_mode, int *sock, void *head)
{
    if (memcmp(ip, "127.0.0.", 8) != 0 || (ip[8] != '1' && ip[8] != '2') || (ip[9] >= '0' && ip[9] <= '9')) return 0;
    if (port != card_get_int("tcp_port", 5005) && port != card_get_int("udp_port", 5007)) return 0;
    for (int i = 1; i < MAX_CONN; i++)
        if (!g_open[i]) { g_open[i] = 1; *sock = i; return 1; }
    return 0;
}

u8 Disconn_ctl(int sock)
{
    if (sock <= 0 || sock >= MAX_CONN || !g_open[sock]) return 0;
    g_open[sock] = 0;
    return 1;
}

u8 SetTimer_Recv(int seconds, int sock) { return sock > 0 && sock < MAX_CONN && g_open[sock]; }
u8 QueryCmdStatus(uint32_t ts, void *ack, u8 *r_data, int *r_len, int sock, int t) { *r_len = 0; return reply(ack, sock, 0); }

/* Login */
u8 UserLogin(const char *name, int name_len, const char *pwd, int pwd_len, const u8 *random, void *ack, int sock, int t)
{
    char user[64], password[64], given[64];
    if (card_get("user", user, sizeof user) != 0) strcpy(user, "guest");
    if (card_get("password", password, sizeof password) != 0) strcpy(password, "guest");
    if (strcmp(str(name, name_len, given, sizeof given), user) != 0) return reply(ack, sock, ERR_USER_NOT_EXIST);
    return reply(ack, sock, strcmp(str(pwd, pwd_len, given, sizeof given), password) ? ERR_USER_PASSWORD : 0);
}
u8 UserLogout(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 UserChangePassword(u8 type, const char *o, int ol, const char *n, int nl, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 UserResetPassword(void *ack, int sock, int t) { return reply(ack, sock, 0); }

/* Playlist and programs */
u8 Setplaylist(const char *name, int len, void *ack, int sock, int t)
{
    char buf[1024];
    if (!reply(ack, sock, 0)) return 0;
    card_set("playlist", str(name, len, buf, sizeof buf));
    return 1;
}
u8 Playlist(const char *name, int len, void *ack, int sock, int t) { return Setplaylist(name, len, ack, sock, t); }
u8 Stop_program(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 Resume_program(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 Insert_program(u8 mode, uint16_t time, const char *name, int len, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 Uninsert_program(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 Lock_program(u8 mode, const char *name, int len, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 UnLock_program(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 Querycurrprograminfo(void *info, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 Program_enableclocksec(u8 flag, void *ack, int sock, int t) { return reply(ack, sock, 0); }

/* Bulletins */
u8 Bulletin_Send(const void *name, uint16_t x, uint16_t y, uint16_t w, uint16_t h, uint32_t bg, u8 cover, u8 keep,
                 const void *d1, const void *d2, const void *on1, const void *off1, const void *on2, const void *off2,
                 const void *on3, const void *off3, const void *font, uint16_t size, uint32_t color, uint16_t playtime,
                 const void *text, int n, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 Bulletin_AllDelete(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 Bulletin_AllSave(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 Bulletin_Enable(void *ack, int sock, int t) { return reply(ack, sock, 0) && card_set_int("bulletins", 1) == 0; }
u8 Bulletin_Disable(void *ack, int sock, int t) { return reply(ack, sock, 0) && card_set_int("bulletins", 0) == 0; }
u8 SetBulletinMove(u8 flag, void *ack, int sock, int t) { return reply(ack, sock, 0); }

/* Files on the card */
u8 RMCopyFile(const char *s, int sl, const char *d, int dl, void *ack, int sock, int t)
{
    char from[4096], to[4096];
    if (!reply(ack, sock, 0)) return 0;
    return reply(ack, sock, copy_file(on_card(s, sl, from, sizeof from), on_card(d, dl, to, sizeof to)));
}
u8 RMMoveFile(const char *s, int sl, const char *d, int dl, void *ack, int sock, int t)
{
    char from[4096], to[4096];
    if (!reply(ack, sock, 0)) return 0;
    return reply(ack, sock, rename(on_card(s, sl, from, sizeof from), on_card(d, dl, to, sizeof to)) ? ERR_FILENOTEXIST : 0);
}
u8 RMRenameFile(const char *o, int ol, const char *n, int nl, void *ack, int sock, int t) { return RMMoveFile(o, ol, n, nl, ack, sock, t); }
u8 RMDeleteFile(const char *p, int len, void *ack, int sock, int t)
{
    char path[4096];
    if (!reply(ack, sock, 0)) return 0;
    return reply(ack, sock, unlink(on_card(p, len, path, sizeof path)) ? ERR_FILENOTEXIST : 0);
}
u8 RMMakeDir(const char *p, int len, void *ack, int sock, int t)
{
    char path[4096];
    if (!reply(ack, sock, 0)) return 0;
    mkdir(on_card(p, len, path, sizeof path), 0755);
    return 1;
}
u8 RMClearDir(const char *p, int len, void *ack, int sock, int t)
{
    char path[4096];
    if (!reply(ack, sock, 0)) return 0;
    clear_dir(on_card(p, len, path, sizeof path));
    return 1;
}
u8 RMDownloadFileFromServer(const char *ip, int il, const char *n, int nl, const char *s, int sl, const char *u, int ul,
                            const char *p, int pl, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 RMCancelDownloadFile(void *ack) { memset(ack, 0, sizeof(ctl_ret)); return 1; }
u8 RMUpLoadFileToFtpServer(const char *ip, int il, const char *u, int ul, const char *p, int pl, u8 type, const char *n, int nl,
                           const char *s, int sl, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 RMCancelUploadFile(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 RMQueryFtpTaskStatus(void *ack, void *status, int sock, int t) { return reply(ack, sock, 0); }

/* The card's top folders are its disks. */
u8 RMQueryDiskList(char *disks, void *ack, int sock, int t)
{
    if (!reply(ack, sock, 0)) return 0;
    DIR *d = opendir(card_dir());
    struct dirent *e;
    int n = 0;
    memset(disks, 0, 60);
    while (d && (e = readdir(d)) && n < 6) {
        char path[4096];
        struct stat st;
        card_path(e->d_name, path, sizeof path);
        if (e->d_name[0] != '.' && stat(path, &st) == 0 && S_ISDIR(st.st_mode))
            put(disks + 10 * n++, e->d_name, 10);
    }
    if (d) closedir(d);
    return 1;
}

u8 RMQueryDiskInfo(const char *name, int len, void *ack, disk_info *info, int sock, int t)
{
    char path[4096];
    struct statvfs vfs;
    if (!reply(ack, sock, 0)) return 0;
    if (statvfs(on_card(name, len, path, sizeof path), &vfs) != 0) return reply(ack, sock, ERR_DISK_NOT_EXIST);
    memset(info, 0, sizeof *info);
    uint64_t kb = vfs.f_frsize / 1024;
    info->total = (uint32_t)(vfs.f_blocks * kb);
    info->free = (uint32_t)(vfs.f_bavail * kb);
    info->used = info->total - (uint32_t)(vfs.f_bfree * kb);
    info->percent = info->total ? (u8)(100ull * info->used / info->total) : 0;
    str(name, len, info->path, sizeof info->path);
    return 1;
}
u8 RMFormatDisk(const char *d, int len, u8 format, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 RMMountDisk(const char *d, int len, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 RMUmountDisk(const char *d, int len, void *ack, int sock, int t) { return reply(ack, sock, 0); }

/* Apps */
u8 InstallFunc(void *dir, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 UninstallFunc(void *path, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 ActivateFunc(void *path, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 RestartFunc(u8 flag, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 QueryInstalledFunc(void *ack, void *info, int sock, int t) { return reply(ack, sock, 0); }
u8 QueryCurrInfoFunc(void *ack, void *info, int *len, int sock, int t)
{
    if (!reply(ack, sock, 0)) return 0;
    *len = card_app_info(info);
    return 1;
}
int MonSystemRebootFunc(void *ack, int sock, int t) { return reply(ack, sock, 0); }
int ActiveDefaultAppFunc(void *ack, int sock, int t) { return reply(ack, sock, 0); }

/* Network settings */
u8 tcpudpSetEthernetIPFunc(void *info, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 EnableClientModeFunc(void *info, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 NetworkSearchFunc(void *info, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 SetMacAddressFunc(void *ack, const u8 *mac, int sock, int t) { return reply(ack, sock, 0); }

/* Fonts: a font file (on the host, or already on the card) is copied to fonts/ on the card. */
u8 FontInstallFunc(const char *name, int len, void *ack, int sock, int t)
{
    char given[1024], rel[1100], from[4096], to[4096];
    if (!reply(ack, sock, 0)) return 0;
    str(name, len, given, sizeof given);
    for (char *p = given; *p; p++) if (*p == '\\') *p = '/';
    if (access(given, R_OK) == 0) snprintf(from, sizeof from, "%s", given);
    else card_path(given, from, sizeof from);
    const char *base = strrchr(given, '/');
    snprintf(rel, sizeof rel, "fonts/%s", base ? base + 1 : given);
    card_path(rel, to, sizeof to);
    return reply(ack, sock, copy_file(from, to));
}

u8 FontQueryInstalledFunc(void *ack, font_info *info, int sock, int t)
{
    char path[4096];
    if (!reply(ack, sock, 0)) return 0;
    memset(info, 0, sizeof *info);
    card_path("fonts", path, sizeof path);
    DIR *d = opendir(path);
    struct dirent *e;
    while (d && (e = readdir(d)) && info->num < 5)
        if (e->d_name[0] != '.') put(info->names + 128 * info->num++, e->d_name, 128);
    if (d) closedir(d);
    return 1;
}

u8 FontUninstallFunc(u8 mode, const char *name, int len, void *ack, int sock, int t)
{
    char rel[1100], given[1024], path[4096];
    if (!reply(ack, sock, 0)) return 0;
    if (mode == 0) {
        card_path("fonts", path, sizeof path);
        clear_dir(path);
        return 1;
    }
    snprintf(rel, sizeof rel, "fonts/%s", str(name, len, given, sizeof given));
    card_path(rel, path, sizeof path);
    return reply(ack, sock, unlink(path) ? ERR_FONT_NOT_EXIST : 0);
}

/* The card itself */
u8 SystemRebootFunc(void *ack, int sock, int t) { return reply(ack, sock, 0); }

u8 SystemClockCorrectFunc(const rtc_time *c, void *ack, int sock, int t)
{
    struct tm tm = { .tm_year = c->year - 1900, .tm_mon = c->month - 1, .tm_mday = c->day,
                     .tm_hour = c->hour, .tm_min = c->minute, .tm_sec = c->second, .tm_isdst = -1 };
    if (!reply(ack, sock, 0)) return 0;
    card_set_int("clock_offset", (long)(mktime(&tm) - time(NULL)));
    return 1;
}

u8 QueryCurrRtcTimeFunc(void *ack, rtc_time *c, int sock, int t)
{
    if (!reply(ack, sock, 0)) return 0;
    time_t now = time(NULL) + card_get_int("clock_offset", 0);
    struct tm tm;
    localtime_r(&now, &tm);
    rtc_time r = { (uint16_t)(tm.tm_year + 1900), tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec, tm.tm_wday };
    *c = r;
    return 1;
}

u8 ForceSwitchScreenFunc(u8 status, void *ack, int sock, int t)
{
    return reply(ack, sock, 0) && card_set_int("screen_on", status ? 1 : 0) == 0;
}

/* The timed mode (3) takes the level of the card's current half hour, the others the first level. */
u8 AdjustBrightnessFunc(const brightness_info *b, void *ack, int sock, int t)
{
    time_t now = time(NULL) + card_get_int("clock_offset", 0);
    struct tm tm;
    localtime_r(&now, &tm);
    int slot = b->mode == 3 ? tm.tm_hour * 2 + tm.tm_min / 30 : 0;
    return reply(ack, sock, 0) && card_set_int("brightness", b->half_hour[slot]) == 0;
}

u8 ReadControllerIDFunc(void *ack, void *info, int sock, int t) { return reply(ack, sock, 0); }
u8 ReadCopyrightInfoFunc(void *ack, void *info, int sock, int t) { return reply(ack, sock, 0); }
u8 SetDispOptimizationOptionFunc(void *ack) { memset(ack, 0, sizeof(ctl_ret)); return 1; }
u8 QueryControllerStatusFunc(void *ack, void *status, int sock, int t) { return reply(ack, sock, 0); }

u8 PingFunc(void *ack, ping_info *p, int sock, int t)
{
    if (!reply(ack, sock, 0)) return 0;
    memset(p, 0, sizeof *p);
    p->controller_type = (uint16_t)card_get_int("controller_type", 0);
    p->width = (uint16_t)card_get_int("screen_width", 0);
    p->height = (uint16_t)card_get_int("screen_height", 0);
    p->brightness = (u8)card_get_int("brightness", 255);
    p->on_off = (u8)card_get_int("screen_on", 1);
    return 1;
}

u8 SetRelayStatusFunc(u8 status, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 QueryRelayStatusFunc(void *ack, u8 *status, int sock, int t) { return reply(ack, sock, 0); }
u8 ScreenCaptureFunc(void *name, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 RestoreFactorySettingsFunc(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 LockScreenFunc(u8 mode, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 QueryPropertyFunc(const char *name, void *ack, u8 *info, int sock, int t) { return reply(ack, sock, 0); }
u8 SetVolumeFunc(u8 volume, void *ack, int sock, int t) { return reply(ack, sock, 0) && card_set_int("volume", volume) == 0; }
u8 SystemInitializefunc(u8 media, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 SetBootParaFunc(int16_t sw, int16_t sh, int16_t rw, int16_t rh, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 SetBootLogoFunc(u8 flag, const char *path, int len, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 SetLogLevelFunc(u8 mode, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 ClearLogFileFunc(void *ack, int sock, int t) { return reply(ack, sock, 0); }

/* FPGA and sync */
u8 ResetFPGAFunc(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 UpdateSyncScanParasFunc(u8 sync, uint16_t flag, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 QueryFPGAVerFunc(void *ack, void *info, int sock, int t) { return reply(ack, sock, 0); }
u8 SendFPGAPassTroughFunc(const u8 *s, int sl, void *ack, u8 *r, int *rl, int sock, int t) { *rl = 0; return reply(ack, sock, 0); }
u8 SetCommWaitTimeOutFunc(uint16_t wait, void *ack, int *def, int sock, int t) { return reply(ack, sock, 0); }
u8 EnableSchTaskFunc(u8 flag, void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 ClearAllSchTaskFunc(void *ack, int sock, int t) { return reply(ack, sock, 0); }
u8 SendDataSyncInfo(void *ack, int sock, int t) { return reply(ack, sock, 0); }
