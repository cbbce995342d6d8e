/* Shared by the card encoder stand-ins in this folder: no encoder is here, so the card in an
   encoder is a file in the current directory, one per device. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Writes data on the card; an empty string blanks it. 0 on success. */
static int card_save(const char *file, const char *data)
{
    FILE *f = fopen(file, "w");
    if (!f)
        return -1;
    fputs(data, f);
    fclose(f);
    return 0;
}

/* Reads the card into buf (size bytes with the closing 0); 0 when there is no card or it is blank. */
static size_t card_load(const char *file, char *buf, size_t size)
{
    FILE *f = fopen(file, "r");
    size_t n = 0;
    if (f) {
        n = fread(buf, 1, size - 1, f);
        fclose(f);
    }
    buf[n] = 0;
    return n;
}
