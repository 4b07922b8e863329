/* Stand-in for the LED controller card (a device): the state that the native stand-ins
 * LedNetServerLib, LEDShowCommDLL, SmartScan and led_* share. It lives in the folder named by
 * LED_CARD_DIR (default: card/ beside the stand-in libraries, that is beside ValneFen.exe):
 * files uploaded to the card sit there as they are; settings are small text files under .state/. */
/* Keys the stand-ins share (one card, whichever library reaches it):
 *   user, password     the card's login (guest / guest when not set)
 *   clock_offset       seconds the card's clock runs ahead of the host's (card time = now + offset)
 *   brightness, volume, screen_on (1/0), ip, mac, netmask, gateway, server_ip, server_port
 *   playlist           the playlist file name last set; program = the program playing now
 *   bulletin_<n>       1 when bulletin n is enabled
 *   bulletins          1/0: all bulletins shown or not (Bulletin_Enable / Bulletin_Disable)
 *   tcp_port, udp_port the card's ports (5005 / 5007 when not set); a connect to 127.0.0.1 on
 *                      another port fails
 *   controller_type, screen_width, screen_height, firmware   what a ping reports; a fresh card is
 *                      the controller settings/device_list.xml ships first: 344, 256, 128, V1.00.00
 *   firmware_name, firmware_date, app_version, xser_version   with firmware, the installed app as
 *                      App_QueryCurrInfo reports it (firmware_name BX-YQ1 on a fresh card); a release
 *                      (.md5) uploaded to <work_path_at>/onbonbx/update/ after firmware was last set
 *                      is installed at the next login
 *   fpga/<address>.ram<area>, .flash, .reg   binary: the memory of the FPGA card at that 16-bit
 *                      address (sender 0xf000, receiving cards by number or their port's data-flow
 *                      address 0x?ffe), byte n the byte at address n (RAM: address & 0xffffff, area
 *                      address >> 24); what a pass-through write sent and a read returns
 *   work_path_at       the disk the card plays from: sd or usb1 (sd when not set)
 *   disks              the card's disks, comma-separated (sd,usb1 when not set)
 *   seq_id             the card's id at the relay (LedVan); any id reaches it when not set
 *   app_download       size of the app package fetched (App_Get), 0 once installed
 *   cmd_timerid        id of the last restart command (Global_QueryCmdStatus)
 *   mac                six hex pairs separated by ':'
 * LedNetServerLib's Conf_QueryProperty answers a property from the key of its lowercased name.
 * Fonts installed on the card sit under fonts/<file name>.
 * Files uploaded to the card are kept under card_dir() by their card path. */
#ifndef CARD_H
#define CARD_H
#include <stddef.h>

/* The card's folder, with no trailing slash; created on first use. */
const char *card_dir(void);
/* Full path of a file on the card: card_dir()/rel (backslashes in rel become slashes). */
void card_path(const char *rel, char *out, size_t size);
/* A setting of the card: reads .state/<key> into buf; returns 0 when set, -1 when not (a key a
 * fresh card has gives its shipped value and 0). */
int card_get(const char *key, char *buf, size_t size);
/* Integer setting, def when not set. */
long card_get_int(const char *key, long def);
/* Writes .state/<key>; returns 0 on success. */
int card_set(const char *key, const char *value);
int card_set_int(const char *key, long value);
/* Binary setting .state/<key>: len bytes at offset off. card_read returns -1 when the key was never
 * written (buf unchanged), else 0 (bytes past its end read as 0); card_write returns 0 on success. */
int card_read(const char *key, long off, void *buf, size_t len);
int card_write(const char *key, long off, const void *buf, size_t len);
/* The installed app as App_QueryCurrInfo answers it (175 bytes): firmware_name[128], firmware[8],
 * firmware_date[20], a count, then for xser_version and app_version where set a type byte (0, 1)
 * and 8 bytes. Returns the length used. */
int card_app_info(unsigned char *out);
#endif
