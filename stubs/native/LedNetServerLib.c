/* Stand-in for LedNetServerLib.dll, the native library through which 006 LedNetServerComm reaches
 * the LED controller card; written from LedNetServerComm's calls. It plays the one card of card.h:
 * each command works on the card's state. It makes no network traffic, except that StartServer
 * listens on the loopback address it is given for cards that dial in (a card sends its net id
 * first; the connect and close callbacks are called for it).
 * Handles: a client handle reaches the card when it was opened on loopback at the card's tcp_port;
 * commands need a logged-in handle. A call on an unknown or closed handle returns false; a command
 * the card refuses returns true with r_status 1 and r_error one of the ERR_ codes below. */
#include "card.h"
#include <arpa/inet.h>
#include <ctype.h>
#include <dirent.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <time.h>
#include <unistd.h>

typedef struct { int r_status, r_error, r_cmd_pcs_stat; unsigned r_timerid; } return_type;
typedef void (*led_connect_cb)(unsigned hand, const char *netid);
typedef void (*led_close_cb)(unsigned hand, const char *netid, int err);

enum { ERR_LOGIN = 1, ERR_NOT_LOGGED_IN = 2, ERR_NO_DISK = 3, ERR_NO_APP = 4, ERR_NO_CMD = 5 };

#define MAX_HANDS 64
struct hand { unsigned id; int logged, fd; char netid[64]; };
static struct hand g_hands[MAX_HANDS];
static unsigned g_next_id, g_broadcast;
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static int g_listen = -1;
static led_connect_cb g_on_connect;
static led_close_cb g_on_close;

static unsigned hand_open(int fd, const char *netid)
{
    unsigned id = 0;
    pthread_mutex_lock(&g_lock);
    for (int i = 0; i < MAX_HANDS && !id; i++) {
        if (g_hands[i].id) continue;
        /* ids are not reused, so a closed handle stays unknown */
        do id = ++g_next_id; while (id % MAX_HANDS != (unsigned)i);
        g_hands[i] = (struct hand){ id, 0, fd, "" };
        snprintf(g_hands[i].netid, sizeof g_hands[i].netid, "%s", netid);
    }
    pthread_mutex_unlock(&g_lock);
    return id;
}

static struct hand *hand_find(unsigned id)
{
    struct hand *p = &g_hands[id % MAX_HANDS];
    return id && p->id == id ? p : NULL;
}

static void hand_close(unsigned id)
{
    struct hand *p = hand_find(id);
    if (p) p->id = 0;
}

/* The start of every command: clears the answer; NULL for an unknown or closed handle. */
static struct hand *begin(unsigned h, return_type *ack)
{
    memset(ack, 0, sizeof *ack);
    return hand_find(h);
}

static int refuse(return_type *ack, int err)
{
    ack->r_status = 1;
    ack->r_error = err;
    return 1;
}

#define BEGIN(h) struct hand *p = begin(h, ack); if (!p) return 0; if (!p->logged) return refuse(ack, ERR_NOT_LOGGED_IN)
/* A command the card carries out with no state to change; the further arguments are not read. */
#define PLAIN(name) int name(unsigned h, int timeout_sec, return_type *ack) { BEGIN(h); return 1; }

static void get_str(const char *key, const char *def, char *buf, size_t size)
{
    if (card_get(key, buf, size) != 0) snprintf(buf, size, "%s", def);
}

static void set_n(const char *key, const char *s, int len)
{
    char v[1024];
    snprintf(v, sizeof v, "%.*s", len, s);
    card_set(key, v);
}

static void set_ip(const char *key, const unsigned char *b)
{
    char v[32];
    snprintf(v, sizeof v, "%u.%u.%u.%u", b[0], b[1], b[2], b[3]);
    card_set(key, v);
}

/* ---- setup, clients, server ---- */
void InitSock(unsigned char minor, unsigned char major) {}
void ReleaseSock(void) {}
void SetLedAliveTick(unsigned h, int time_sec) {}
void SetDevParam(unsigned h, short dst, short src, unsigned char ver, unsigned char type, short dev,
                 unsigned char enc, const unsigned char *key) {}
void FindLedIp(unsigned h, void *ip) {}

/* The card is reached on loopback only, at its tcp_port. */
static unsigned connect_card(const char *host, long port)
{
    if (strncmp(host, "127.", 4) != 0 && strcmp(host, "localhost") != 0) return 0;
    if (port != card_get_int("tcp_port", 5005)) return 0;
    return hand_open(-1, "");
}

unsigned CreateClient(const char *ip, unsigned port, void *close_cb)
{
    return connect_card(ip, port);
}

unsigned CreateClientByName(const char *name, const char *service, void *close_cb)
{
    return connect_card(name, strtol(service, NULL, 10));
}

void DestroyClient(unsigned h)
{
    struct hand *p = hand_find(h);
    if (p && p->fd >= 0) shutdown(p->fd, SHUT_RDWR);
    hand_close(h);
}

/* Nothing is sent: the handle reaches the one card. */
unsigned InitBroadCast(const char *ip, unsigned port)
{
    return g_broadcast = hand_open(-1, "");
}

void CloseBroadCast(void)
{
    hand_close(g_broadcast);
}

/* One card that dialled in: its first packet is its net id. */
static void *serve(void *arg)
{
    int fd = (int)(long)arg;
    char id[64], buf[256];
    ssize_t n = recv(fd, id, sizeof id - 1, 0);
    if (n > 0) {
        id[n] = 0;
        id[strcspn(id, "\r\n")] = 0;
        unsigned h = hand_open(fd, id);
        if (g_on_connect) g_on_connect(h, id);
        while (recv(fd, buf, sizeof buf, 0) > 0) {}
        hand_close(h);
        if (g_on_close) g_on_close(h, id, 0);
    }
    close(fd);
    return NULL;
}

static void *accept_loop(void *arg)
{
    int fd;
    pthread_t th;
    while ((fd = accept((int)(long)arg, NULL, NULL)) >= 0) {
        pthread_create(&th, NULL, serve, (void *)(long)fd);
        pthread_detach(th);
    }
    return NULL;
}

int StartServer(const char *ip, unsigned port, led_connect_cb on_connect, led_close_cb on_close)
{
    struct sockaddr_in a = { .sin_family = AF_INET, .sin_port = htons(port) };
    if (g_listen >= 0 || inet_pton(AF_INET, ip, &a.sin_addr) != 1 || (ntohl(a.sin_addr.s_addr) >> 24) != 127)
        return 0;
    int fd = socket(AF_INET, SOCK_STREAM, 0), on = 1;
    setsockopt(fd, SOL_SOCKET, SO_REUSEADDR, &on, sizeof on);
    if (bind(fd, (struct sockaddr *)&a, sizeof a) != 0 || listen(fd, 8) != 0) {
        close(fd);
        return 0;
    }
    g_on_connect = on_connect;
    g_on_close = on_close;
    g_listen = fd;
    pthread_t th;
    pthread_create(&th, NULL, accept_loop, (void *)(long)fd);
    pthread_detach(th);
    return 1;
}

/* Stops listening and drops the cards that dialled in (their close callbacks follow). */
void CloseServer(void)
{
    if (g_listen < 0) return;
    shutdown(g_listen, SHUT_RDWR);
    close(g_listen);
    g_listen = -1;
    pthread_mutex_lock(&g_lock);
    for (int i = 0; i < MAX_HANDS; i++)
        if (g_hands[i].id && g_hands[i].fd >= 0) shutdown(g_hands[i].fd, SHUT_RDWR);
    pthread_mutex_unlock(&g_lock);
}

/* ---- user ---- */
/* When a file was last written, in seconds; 0 when it is missing. */
static double written(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 ? st.st_mtim.tv_sec + st.st_mtim.tv_nsec / 1e9 : 0;
}

/* A release uploaded to the work disk's onbonbx/update/ is installed when the card restarts after
 * it, that is at the next login: the header of the newest .md5 there (16 + 32 bytes, then name,
 * version, eboot version, controller type and date, 64 bytes each), when it came after the
 * installed firmware was set, becomes the installed app. */
static void install_update(void)
{
    char disk[64], rel[128], dir[4096], path[4352], newest[4352] = "";
    unsigned char hd[48 + 5 * 64 + 1] = { 0 };
    struct dirent *e;
    card_path(".state/firmware", path, sizeof path);
    double when = written(path);
    get_str("work_path_at", "sd", disk, sizeof disk);
    snprintf(rel, sizeof rel, "%s/onbonbx/update", disk);
    card_path(rel, dir, sizeof dir);
    DIR *d = opendir(dir);
    while (d && (e = readdir(d))) {
        size_t n = strlen(e->d_name);
        snprintf(path, sizeof path, "%s/%s", dir, e->d_name);
        if (n > 4 && strcasecmp(e->d_name + n - 4, ".md5") == 0 && written(path) > when) {
            when = written(path);
            snprintf(newest, sizeof newest, "%s", path);
        }
    }
    if (d) closedir(d);
    FILE *f = newest[0] ? fopen(newest, "rb") : NULL;
    if (f && fread(hd, 1, sizeof hd - 1, f) == sizeof hd - 1) {
        set_n("firmware_name", (char *)hd + 48, strnlen((char *)hd + 48, 64));
        set_n("app_version", (char *)hd + 176, strnlen((char *)hd + 176, 64));
        set_n("firmware_date", (char *)hd + 304, strnlen((char *)hd + 304, 64));
        set_n("firmware", (char *)hd + 112, strnlen((char *)hd + 112, 64));
    }
    if (f) fclose(f);
}

static int same(const char *key, const char *s, int len)
{
    char v[128];
    get_str(key, "guest", v, sizeof v);
    return (int)strlen(v) == len && memcmp(v, s, len) == 0;
}

int UserLogin(unsigned h, int timeout_sec, return_type *ack, const char *name, int name_len,
              const char *pwd, int pwd_len, const unsigned char *random)
{
    struct hand *p = begin(h, ack);
    if (!p) return 0;
    install_update();
    p->logged = same("user", name, name_len) && same("password", pwd, pwd_len);
    return p->logged ? 1 : refuse(ack, ERR_LOGIN);
}

int UserLogout(unsigned h, int timeout_sec, return_type *ack)
{
    BEGIN(h);
    p->logged = 0;
    return 1;
}

int UserChangePassword(unsigned h, int timeout_sec, return_type *ack, unsigned char u_type,
                       const char *old_pwd, int old_len, const char *new_pwd, int new_len)
{
    BEGIN(h);
    if (!same("password", old_pwd, old_len)) return refuse(ack, ERR_LOGIN);
    set_n("password", new_pwd, new_len);
    return 1;
}

/* ---- programs ---- */
int Program_Setplaylist(unsigned h, int timeout_sec, return_type *ack, const char *path, int len)
{
    BEGIN(h);
    set_n("playlist", path, len);
    return 1;
}

/* Plays the list: it becomes the card's playlist and what plays now. */
int Program_Playlist(unsigned h, int timeout_sec, return_type *ack, const char *path, int len)
{
    BEGIN(h);
    set_n("playlist", path, len);
    set_n("program", path, len);
    return 1;
}

int Program_Stop(unsigned h, int timeout_sec, return_type *ack)
{
    BEGIN(h);
    card_set("program", "");
    return 1;
}

int Program_Resume(unsigned h, int timeout_sec, return_type *ack)
{
    BEGIN(h);
    char v[1024];
    get_str("playlist", "", v, sizeof v);
    card_set("program", v);
    return 1;
}

/* The program playing now, NUL-terminated, up to 256 bytes (so for the list query below). */
int Program_Querycurrprograminfo(unsigned h, int timeout_sec, return_type *ack, char *out)
{
    BEGIN(h);
    get_str("program", "", out, 256);
    return 1;
}

int Program_Queryplaylist(unsigned h, int timeout_sec, return_type *ack, char *out)
{
    BEGIN(h);
    get_str("playlist", "", out, 256);
    return 1;
}

/* The card fetches what was uploaded to it at once: a download is always complete. */
int Program_GetUpdateRate(unsigned h, int timeout_sec, return_type *ack, unsigned char *rate)
{
    BEGIN(h);
    *rate = 100;
    return 1;
}

int RMGetFileDownloadState(unsigned h, int timeout_sec, return_type *ack, unsigned char type, unsigned char *rate)
{
    BEGIN(h);
    *rate = 100;
    return 1;
}

PLAIN(Program_Insert) PLAIN(Program_Uninsert) PLAIN(Program_Lock) PLAIN(Program_UnLock)
PLAIN(Program_Enableclocksec) PLAIN(Program_Remove) PLAIN(Program_Update)
PLAIN(UserResetPassword) PLAIN(Bulletin_SetMove)

int Bulletin_Enable(unsigned h, int timeout_sec, return_type *ack) { BEGIN(h); card_set("bulletins", "1"); return 1; }
int Bulletin_Disable(unsigned h, int timeout_sec, return_type *ack) { BEGIN(h); card_set("bulletins", "0"); return 1; }

/* ---- disks ---- */
static int disk_known(const char *name)
{
    char v[256];
    get_str("disks", "sd,usb1", v, sizeof v);
    for (char *d = strtok(v, ","); d; d = strtok(NULL, ","))
        if (strcmp(d, name) == 0) return 1;
    return 0;
}

/* Six slots of 10 bytes, one disk name each. */
int RMQueryDiskList(unsigned h, int timeout_sec, return_type *ack, char *out)
{
    BEGIN(h);
    char v[256];
    int i = 0;
    get_str("disks", "sd,usb1", v, sizeof v);
    memset(out, 0, 60);
    for (char *d = strtok(v, ","); d && i < 6; d = strtok(NULL, ","), i++)
        strncpy(out + 10 * i, d, 9);
    return 1;
}

/* Total, used, free (KB, little-endian uint32), used percent, path[20]: the card folder's disk. */
int RMQueryDiskInfo(unsigned h, int timeout_sec, return_type *ack, const char *name, int len, unsigned char *out)
{
    BEGIN(h);
    char disk[64];
    struct statvfs st;
    snprintf(disk, sizeof disk, "%.*s", len, name);
    if (!disk_known(disk) || statvfs(card_dir(), &st) != 0) return refuse(ack, ERR_NO_DISK);
    unsigned v[3] = { (unsigned)(st.f_blocks * st.f_frsize / 1024), 0, (unsigned)(st.f_bavail * st.f_frsize / 1024) };
    v[1] = v[0] - (unsigned)(st.f_bfree * st.f_frsize / 1024);
    memset(out, 0, 83);
    memcpy(out, v, 12);
    out[12] = v[0] ? (unsigned char)(100.0 * v[1] / v[0]) : 0;
    snprintf((char *)out + 13, 20, "/%.18s", disk);
    return 1;
}

/* Initialising with a storage makes it the card's work path (1 SD, 2 USB). */
int Conf_SystemInitialize(unsigned h, int timeout_sec, return_type *ack, unsigned char media)
{
    BEGIN(h);
    card_set("work_path_at", media == 2 ? "usb1" : "sd");
    return 1;
}

PLAIN(RMCopyFile) PLAIN(RMMoveFile) PLAIN(RMDeleteFile) PLAIN(RMRenameFile) PLAIN(RMMakeDir)
PLAIN(RMClearDir) PLAIN(RMDownloadFileFromServer) PLAIN(RMCancelDownloadFile) PLAIN(RMUpLoadFileToFtpServer)
PLAIN(RMCancelUploadFile) PLAIN(RMQueryFtpTaskStatus) PLAIN(RMFormatDisk) PLAIN(RMMountDisk) PLAIN(RMSyncData)
PLAIN(RMUpdateScreenFile)

/* ---- configuration ---- */
/* Card time = host time + clock_offset. */
int Conf_SystemClockCorrect(unsigned h, int timeout_sec, return_type *ack, unsigned short year,
                            unsigned char month, unsigned char day, unsigned char hour,
                            unsigned char minute, unsigned char second, unsigned char week)
{
    BEGIN(h);
    struct tm tm = { .tm_year = year - 1900, .tm_mon = month - 1, .tm_mday = day, .tm_hour = hour,
                     .tm_min = minute, .tm_sec = second, .tm_isdst = -1 };
    card_set_int("clock_offset", (long)(mktime(&tm) - time(NULL)));
    return 1;
}

/* Year (2 bytes, low first), month, day, hour, minute, second, week (Sunday 0). */
int Conf_QueryCurrRtcTime(unsigned h, int timeout_sec, return_type *ack, unsigned char *out)
{
    BEGIN(h);
    time_t now = time(NULL) + card_get_int("clock_offset", 0);
    struct tm tm;
    localtime_r(&now, &tm);
    int year = tm.tm_year + 1900;
    unsigned char v[8] = { year & 0xff, year >> 8, tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec, tm.tm_wday };
    memcpy(out, v, sizeof v);
    return 1;
}

/* One 64-byte record: controller type, screen width, height (int32), firmware version[52]. */
int Conf_Ping(unsigned h, int timeout_sec, return_type *ack, unsigned char *out, int *count)
{
    BEGIN(h);
    int v[3] = { (int)card_get_int("controller_type", 0), (int)card_get_int("screen_width", 0),
                 (int)card_get_int("screen_height", 0) };
    memset(out, 0, 64);
    memcpy(out, v, sizeof v);
    get_str("firmware", "", (char *)out + 12, 52);
    *count = 1;
    return 1;
}

/* Byte 0 the type (1 disk), then the value: the card setting of the lowercased name. */
int Conf_QueryProperty(unsigned h, int timeout_sec, return_type *ack, const char *name, unsigned char *out)
{
    BEGIN(h);
    char key[64];
    snprintf(key, sizeof key, "%s", name);
    for (char *c = key; *c; c++) *c = tolower((unsigned char)*c);
    int disk = strcmp(key, "work_path_at") == 0;
    memset(out, 0, 128);
    out[0] = disk ? 1 : 0;
    get_str(key, disk ? "sd" : "", (char *)out + 1, 127);
    return 1;
}

/* Mode 0 (48 half-hour levels) takes the level of the card's current half hour; the light-sensor
 * mode (1) the first level. */
int Conf_AdjustBrightness(unsigned h, int timeout_sec, return_type *ack, const unsigned char *info)
{
    BEGIN(h);
    int slot = 0;
    if (info[0] == 0) {
        time_t now = time(NULL) + card_get_int("clock_offset", 0);
        struct tm tm;
        localtime_r(&now, &tm);
        slot = tm.tm_hour * 2 + tm.tm_min / 30;
    }
    card_set_int("brightness", info[1 + 2 * slot]);
    return 1;
}

int Conf_SetVolume(unsigned h, int timeout_sec, return_type *ack, unsigned char volume)
{
    BEGIN(h);
    card_set_int("volume", volume);
    return 1;
}

int Conf_ForceSwitchScreen(unsigned h, int timeout_sec, return_type *ack, unsigned char on)
{
    BEGIN(h);
    card_set_int("screen_on", on ? 1 : 0);
    return 1;
}

/* The screen's size becomes what a ping reports; the LCD size is not kept. */
int Conf_SetBootPara(unsigned h, int timeout_sec, return_type *ack, short w, short hgt, short lcd_w, short lcd_h)
{
    BEGIN(h);
    card_set_int("screen_width", w);
    card_set_int("screen_height", hgt);
    return 1;
}

PLAIN(Conf_SystemReboot) PLAIN(Conf_SetBootLogo) PLAIN(Conf_ReadControllerID)
PLAIN(Conf_ReadCopyrightInfo) PLAIN(Conf_SetDispOptimizationOption) PLAIN(Conf_QueryControllerStatus)
PLAIN(Conf_SetRelayStatus) PLAIN(Conf_QueryRelayStatus) PLAIN(Conf_ScreenCapture)
PLAIN(Conf_RestoreFactorySettings) PLAIN(Conf_LockScreen) PLAIN(Conf_QuerySysVersionInfo)
PLAIN(Conf_UpdatePromptInfo) PLAIN(Conf_FtpServerReset)

/* ---- network ---- */
int Network_SetMacAddress(unsigned h, int timeout_sec, return_type *ack, const unsigned char *m)
{
    BEGIN(h);
    char v[32];
    snprintf(v, sizeof v, "%02X:%02X:%02X:%02X:%02X:%02X", m[0], m[1], m[2], m[3], m[4], m[5]);
    card_set("mac", v);
    return 1;
}

/* Mode, IP, mask, gateway, TCP port, UDP port (ports low byte first). */
int Network_SetEthernetIP(unsigned h, int timeout_sec, return_type *ack, const unsigned char *info)
{
    BEGIN(h);
    set_ip("ip", info + 1);
    set_ip("netmask", info + 5);
    set_ip("gateway", info + 9);
    card_set_int("tcp_port", info[13] | info[14] << 8);
    card_set_int("udp_port", info[15] | info[16] << 8);
    return 1;
}

/* Mode, server IP, server port (low byte first), password[8], heartbeat, net id[12]. */
int Network_EnableClientMode(unsigned h, int timeout_sec, return_type *ack, const unsigned char *info)
{
    BEGIN(h);
    set_ip("server_ip", info + 1);
    card_set_int("server_port", info[5] | info[6] << 8);
    return 1;
}

PLAIN(Network_Search) PLAIN(Network_SetRemoteFtpServer) PLAIN(SMEnableSchTask) PLAIN(SMClearAllSchTask)

/* ---- application ---- */
/* A restart ends every session; its command id can be asked for afterwards. */
int App_Restart(unsigned h, int timeout_sec, return_type *ack, unsigned char reset_flag)
{
    BEGIN(h);
    pthread_mutex_lock(&g_lock);
    for (int i = 0; i < MAX_HANDS; i++) g_hands[i].logged = 0;
    pthread_mutex_unlock(&g_lock);
    ack->r_timerid = (unsigned)card_get_int("cmd_timerid", 0) + 1;
    card_set_int("cmd_timerid", ack->r_timerid);
    return 1;
}

int Global_QueryCmdStatus(unsigned h, int timeout_sec, return_type *ack, unsigned timer_id,
                          unsigned char *out, int *len)
{
    BEGIN(h);
    if (timer_id == 0 || timer_id != (unsigned)card_get_int("cmd_timerid", 0)) return refuse(ack, ERR_NO_CMD);
    out[0] = 0;
    *len = 1;
    return 1;
}

/* App_Get: the card fetches a package of that size; App_Update installs it and restarts. */
int App_Get(unsigned h, int timeout_sec, return_type *ack, int total_size)
{
    BEGIN(h);
    card_set_int("app_download", total_size);
    return 1;
}

int App_Update(unsigned h, int timeout_sec, return_type *ack)
{
    BEGIN(h);
    if (card_get_int("app_download", 0) <= 0) return refuse(ack, ERR_NO_APP);
    card_set_int("app_download", 0);
    return App_Restart(h, timeout_sec, ack, 0);
}

/* Name, version and date of the installed app, then its protocol and app versions (card.h). */
int App_QueryCurrInfo(unsigned h, int timeout_sec, return_type *ack, unsigned char *out, int *len)
{
    BEGIN(h);
    *len = card_app_info(out);
    return 1;
}

/* The memory of the FPGA card at address dst (card.h): space "ram" (by area), "flash" or "reg". */
static void fpga_key(unsigned dst, const char *space, unsigned *addr, char *key, size_t size)
{
    if (strcmp(space, "ram") == 0) {
        snprintf(key, size, "fpga/%04x.ram%u", dst, *addr >> 24);
        *addr &= 0xffffff;
    } else snprintf(key, size, "fpga/%04x.%s", dst, space);
}

static void fpga_write(unsigned dst, const char *space, unsigned addr, const unsigned char *data, size_t len)
{
    char key[64];
    fpga_key(dst, space, &addr, key, sizeof key);
    card_write(key, addr, data, len);
}

/* Before any write to it, the sender card's RAM holds its own configuration: port 1 on with one
 * receiving card (status block at 0x60: ports, delay[3], receiving cards and multi-function cards
 * of ports 1 and 2); other memory reads 0. */
static void fpga_read(unsigned dst, const char *space, unsigned addr, unsigned char *out, size_t len)
{
    static const unsigned char status[12] = { 0x01, 0, 0, 0, 1, 0 };
    char key[64];
    unsigned at = addr;
    fpga_key(dst, space, &at, key, sizeof key);
    memset(out, 0, len);
    if (card_read(key, at, out, len) == 0 || dst != 0xf000 || strcmp(space, "ram") != 0) return;
    for (size_t i = 0; i < len; i++)
        if (addr + i >= 0x60 && addr + i < 0x60 + sizeof status) out[i] = status[addr + i - 0x60];
}

/* The FPGA cards behind the controller: a frame (destination, source, version, sequence, class,
 * two reserved bytes, command, data, XOR check byte) is answered with its header, source and
 * destination swapped, status 0, what a read asks for, and the check byte. RAM (0x60) and flash
 * (0x71) writes (address[4], length[2], 0, 0, data) are kept in the card's state and read back
 * (0x61, 0x72); a register write (0xA0: register, mask, flag, data) sets the masked bits; a version
 * read (0x82) answers firmware info, class (0 sender, 1 receiving card), type[2], hardware 1,
 * version[4], location, chip. Other commands (erase, flash/RAM copies, restart) answer 0. */
int FPGA_SendPassTrough(unsigned h, int timeout_sec, return_type *ack, const unsigned char *s_data, int s_len,
                        unsigned char *r_data, int *r_len)
{
    BEGIN(h);
    const unsigned char *d = s_data + 10;
    unsigned dst = s_data[0] | s_data[1] << 8, addr = 0, len = 0, n = 1;
    unsigned char reg;
    *r_len = 0;
    if (s_len < 11) return 1;
    if (s_len >= 19) {
        addr = d[0] | d[1] << 8 | d[2] << 16 | (unsigned)d[3] << 24;
        len = d[4] | d[5] << 8;
    }
    memcpy(r_data, s_data + 2, 2);
    memcpy(r_data + 2, s_data, 2);
    memcpy(r_data + 4, s_data + 4, 6);
    r_data[10] = 0;
    switch (s_data[9]) {
    case 0x60: case 0x71:
        fpga_write(dst, s_data[9] == 0x60 ? "ram" : "flash", addr, d + 8, len < (unsigned)s_len - 19 ? len : (unsigned)s_len - 19);
        break;
    case 0x61: case 0x72:
        n += len = len < 4096 - 12 ? len : 4096 - 12;
        fpga_read(dst, s_data[9] == 0x61 ? "ram" : "flash", addr, r_data + 11, len);
        break;
    case 0xA0:
        if (s_len < 15) break;
        fpga_read(dst, "reg", d[0], &reg, 1);
        reg = (reg & ~d[1]) | (d[3] & d[1]);
        fpga_write(dst, "reg", d[0], &reg, 1);
        break;
    case 0x82:
        memset(r_data + 11, 0, 11);
        r_data[12] = dst != 0xf000;
        r_data[15] = 1;
        r_data[16] = 1;
        n += 11;
        break;
    }
    r_data[10 + n] = 0;
    for (unsigned i = 0; i < 10 + n; i++) r_data[10 + n] ^= r_data[i];
    *r_len = 11 + n;
    return 1;
}

PLAIN(App_Install) PLAIN(App_Uninstall) PLAIN(App_Activate) PLAIN(App_QueryInstalled)
PLAIN(FPGA_GetVer) PLAIN(FPGA_UpdateSyncScanParas) PLAIN(FPGA_GetControllerID) PLAIN(FPGA_ScreenLock)
PLAIN(FPGA_Reset) PLAIN(FPGA_SetCommWaitTimeOut) PLAIN(FPGA_StartScan) PLAIN(FPGA_ExitScan)
PLAIN(FPGA_ScanSetMParas) PLAIN(FPGA_ScanSetDA) PLAIN(FPGA_ScanSetOE) PLAIN(FPGA_ScanFillRGB)
PLAIN(FPGA_ScanFillRGB_PIN) PLAIN(FPGA_ScanSetRowsPerChn) PLAIN(FPGA_ScanSetFoldNum)
PLAIN(FPGA_ScanDrawPixel) PLAIN(FPGA_ScanDrawRow)
