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
 * Files uploaded to the card are kept under card_dir() by their card path. */
#ifndef CARD_H
#define CARD_H
#include <stddef.h>

/* The card's folder, with no trailing slash; created on first use. */
const char *card_dir(void);
/* Full path of a file on the card: card_dir()/rel (backslashes in rel become slashes). */
void card_path(const char *rel, char *out, size_t size);
/* A setting of the card: reads .state/<key> into buf; returns 0 when set, -1 when not. */
int card_get(const char *key, char *buf, size_t size);
/* Integer setting, def when not set. */
long card_get_int(const char *key, long def);
/* Writes .state/<key>; returns 0 on success. */
int card_set(const char *key, const char *value);
int card_set_int(const char *key, long value);
#endif
