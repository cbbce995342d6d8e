/* Stand-in for the Locstar IC card encoder's ICDLL.dll (005, LocstarICDoorLockDllImpl), built as
   libICDLL_IC.so. The card is the file ICDLL_IC.card, holding the card data as written. */
#include "card.h"

#define CARD "ICDLL_IC.card"

int OpenPort(int port, const char *appPath) { return 0; }

void ClosePort(void) {}

void _beep(void) {}

int IssueCard(const char *cData, int cLoss)
{
    return card_save(CARD, cData) ? 4 : 0;
}

/* cData holds 256 characters with the closing 0; 1: no card. */
int ReadCard(char *cData, int *number)
{
    return card_load(CARD, cData, 256) ? 0 : 1;
}

int CancelCard(void)
{
    return card_save(CARD, "") ? 4 : 0;
}
