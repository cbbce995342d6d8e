/* Stand-in for the BW card encoder's USB library bwusbapi.dll (002, BWDoorLockDllImpl). The card
   is the file bwusbapi.card, holding the key data as written. */
#include "card.h"

#define CARD "bwusbapi.card"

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
