/* Stand-in for the Locstar RF3 card encoder's ICDLL.dll (006, LocstarRF3DoorLockDllImpl), built as
   libICDLL_RF3.so. The card is the file ICDLL_RF3.card: the two dates (OLE Automation dates, as
   the caller passes DateTime), then room, holder and operator, one a line. */
#include "card.h"

#define CARD "ICDLL_RF3.card"

int IssueCard(const char *cData, const char *cGuest, const char *cOperator, int tLoss, double cBgnDate, double cEndDate)
{
    char data[1024];
    snprintf(data, sizeof data, "%.17g %.17g\n%s\n%s\n%s", cBgnDate, cEndDate, cData, cGuest, cOperator);
    return card_save(CARD, data) ? 4 : 0;
}

/* Each string buffer holds 256 characters with the closing 0; 1: no card. */
int ReadCard(char *cRoomno, char *cHolder, char *cOperator, double *checkIn, double *checkOut)
{
    char data[1024];
    char *rest, *room, *holder, *operator;
    if (!card_load(CARD, data, sizeof data) || sscanf(data, "%lf %lf", checkIn, checkOut) != 2)
        return 1;
    rest = strchr(data, '\n');
    if (rest)
        rest++;
    room = strsep(&rest, "\n");
    holder = strsep(&rest, "\n");
    operator = strsep(&rest, "\n");
    snprintf(cRoomno, 256, "%s", room ? room : "");
    snprintf(cHolder, 256, "%s", holder ? holder : "");
    snprintf(cOperator, 256, "%s", operator ? operator : "");
    return 0;
}

int CancelCard(const char *cOperator)
{
    return card_save(CARD, "") ? 4 : 0;
}
