/* Stand-in for the ID card reader's driver SynIDCardAPI.dll, as a Linux library.
 * The reader is always found. A card lies on it while the text file named by the
 * environment variable IDCARD_FILE exists: one field a line (name, sex code, nation code,
 * birth date, address, ID number, issuing office, valid from, valid to). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static const int widths[9] = { 15, 1, 2, 8, 35, 18, 15, 8, 8 };

static FILE *card(void)
{
    const char *name = getenv("IDCARD_FILE");
    return name ? fopen(name, "r") : NULL;
}

int Syn_FindReader(void) { return 1001; }
int Syn_OpenPort(int port) { return 0; }
int Syn_ClosePort(int port) { return 0; }
int Syn_SetMaxRFByte(int port, unsigned char b, int open) { return 0; }

int Syn_StartFindIDCard(int port, unsigned char *iin, int open)
{
    FILE *f = card();
    if (!f) return 0x80;
    fclose(f);
    return 0;
}

int Syn_SelectIDCard(int port, unsigned char *sn, int open)
{
    return Syn_StartFindIDCard(port, sn, open) == 0 ? 0 : 0x81;
}

/* one UTF-8 character of s as a UTF-16 unit (characters of the basic plane) */
static unsigned short next(const unsigned char **s)
{
    unsigned c = *(*s)++;
    if (c >= 0xE0) { c = (c & 0x0F) << 12; c |= (*(*s)++ & 0x3F) << 6; c |= *(*s)++ & 0x3F; }
    else if (c >= 0xC0) { c = (c & 0x1F) << 6; c |= *(*s)++ & 0x3F; }
    return (unsigned short)c;
}

/* the text as UTF-16LE fields padded with spaces to their widths, then a null; photo bytes after */
int Syn_ReadBaseMsg(int port, unsigned char *ch, unsigned *chLen, unsigned char *ph, unsigned *phLen, int open)
{
    char line[256];
    int pos = 0, i;
    FILE *f = card();
    if (!f) return 0x41;
    for (i = 0; i < 9; i++) {
        const unsigned char *s = (const unsigned char *)"";
        int n = 0;
        if (fgets(line, sizeof line, f)) { line[strcspn(line, "\r\n")] = 0; s = (const unsigned char *)line; }
        for (; n < widths[i]; n++) {
            unsigned short u = *s ? next(&s) : ' ';
            ch[pos++] = u & 0xFF;
            ch[pos++] = u >> 8;
        }
    }
    fclose(f);
    ch[pos++] = 0;
    ch[pos++] = 0;
    *chLen = 256;
    for (i = 0; i < 1024; i++) ph[i] = (unsigned char)i;
    *phLen = 1024;
    return 0;
}
