/* Stand-in for LedVanUserLib.dll, the relay (VAN) library through which 006 LedNetServerComm
 * reaches a card by its id; written from LedNetServerComm's calls. The relay knows the one card of
 * card.h, by its seq_id (any id reaches it when seq_id is not set), and gives its address: the
 * card is on loopback. It makes no network traffic. */
#include "card.h"
#include <string.h>

static int card_known(const char *id)
{
    char v[64];
    return card_get("seq_id", v, sizeof v) != 0 || strcmp(v, id) == 0;
}

int LedVan_ConnectTo(const char *id)
{
    return card_known(id);
}

int LedVan_GetCardIp(const char *id, char *ip)
{
    if (!card_known(id)) return 0;
    strcpy(ip, "127.0.0.1");
    return 1;
}

int LedVan_Start(short port) { return 1; }
int LedVan_Login(const char *user, const char *pwd, const char *svr_ip, short svr_port) { return 0; }
int LedVan_StartTap(void) { return 1; }
int LedVan_GetDevList(char *list) { return 0; }
void LedVan_DisConnect(const char *id) {}
void LedVan_CloseTap(void) {}
void LedVan_Logout(void) {}
void LedVan_Close(void) {}
