/* Stand-in for the BT card encoder's btLock56.dll (001, BTDoorLockDllImpl). The card is the file
   btLock56.card: "lockNo startSuite endSuite cardId subCardId time" and the hotel password after
   the first space that follows them. */
#include "card.h"

#define CARD "btLock56.card"

int Write_Guest_Card(int readerType, int cardType, int port, int sector, int block, const char *hotelId, const char *hotelPwd,
                     int lockNo, int startSuite, int endSuite, int cardId, int subCardId, const char *time)
{
    char data[512];
    snprintf(data, sizeof data, "%d %d %d %d %d %s %s", lockNo, startSuite, endSuite, cardId, subCardId, time, hotelPwd);
    return card_save(CARD, data) ? 1 : 0;
}

/* 255: no card; 10: the hotel password differs from the one written. */
int Read_Guest_Card(int readerType, int cardType, int port, int sector, int block, const char *hotelPwd,
                    int *lockNo, int *startSuite, int *endSuite, int *cardId, int *subCardId, char *time)
{
    char data[512], written[16];
    int n = 0;
    if (!card_load(CARD, data, sizeof data)
        || sscanf(data, "%d %d %d %d %d %15s%n", lockNo, startSuite, endSuite, cardId, subCardId, written, &n) < 6)
        return 255;
    if (strcmp(data + n + 1, hotelPwd) != 0)
        return 10;
    strcpy(time, written);
    return 0;
}
