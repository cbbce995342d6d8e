/* Stand-in for the Elite card encoder's elic_32.dll (003, EliteICDoorLockDllImpl). The card is
   the file elic_32.card, holding the data as written. */
#include "card.h"

#define CARD "elic_32.card"

int ic_init(const char *portname) { return 0; }

int ic_exit(void) { return 0; }

int dv_beep(int beeptime) { return 0; }

int wr_lock(int cardtype, const char *buffer)
{
    return card_save(CARD, buffer) ? 4 : 0;
}

/* buffer holds 100 characters; 10: no card. */
int rd_lock(int cardtype, char *buffer)
{
    return card_load(CARD, buffer, 100) ? 0 : 10;
}
