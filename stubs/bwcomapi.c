/* Stand-in for the BW card encoder's COM port library bwcomapi.dll (002, BWDoorLockDllImpl). The
   card is the file bwcomapi.card, holding the key data as written. */
#include "card.h"

#define CARD "bwcomapi.card"

int dev_opencom(int port, int baud) { return 0; }

int dev_closecom(void) { return 0; }

int dev_openbuzz(int cardtype) { return 0; }

int st_wrkeycard(int cardtype, const char *buffer)
{
    return card_save(CARD, buffer) ? 4 : 0;
}

/* buffer holds 255 characters; 3: no card. */
int st_rdkeycard(int cardtype, char *buffer)
{
    return card_load(CARD, buffer, 255) ? 0 : 3;
}
