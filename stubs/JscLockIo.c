/* Stand-in for the JSC card encoder's JscLockIo.dll (004, JSCDoorLockDllImpl). The card is the
   file JscLockIo.card, holding the 13-digit card number. A reply is a two-character status, "01"
   on success, followed by the card number. */
#include "card.h"

#define CARD "JscLockIo.card"

/* The card number is made from the room and the dates (an FNV-1a hash, cut to 13 digits). */
void ZhiKa(int nReaderType, int nCom, int nCardType, const char *strRoomNumber, const char *strInDate, const char *strOutDate,
           int nCardNumber, const char *strUserCode, char *strRet)
{
    char data[256], number[14];
    unsigned long long hash = 14695981039346656037ULL;
    const char *c;
    snprintf(data, sizeof data, "%s|%s|%s", strRoomNumber, strInDate, strOutDate);
    for (c = data; *c; c++)
        hash = (hash ^ (unsigned char)*c) * 1099511628211ULL;
    snprintf(number, sizeof number, "%013llu", hash % 10000000000000ULL);
    if (card_save(CARD, number))
        strcpy(strRet, "05");
    else
        sprintf(strRet, "01%s", number);
}

/* "04": no card. */
void DuKa(int nReaderType, int nCom, char *strRet)
{
    char number[14];
    if (card_load(CARD, number, sizeof number))
        sprintf(strRet, "01%s", number);
    else
        strcpy(strRet, "04");
}
