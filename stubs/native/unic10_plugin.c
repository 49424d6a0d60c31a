/*
 * Stand-in for the encoder library UniC10_Plugin.dll (a chip encoder device, not on these machines):
 * a reader that is always there, with one card at a time lying on it. Coding a card gives it a UID and
 * lays the next card. Strings are UTF-16 (uint16_t), lists separate records with U+0002 and fields
 * with U+0003. A coding mask is XML whose root carries TransponderType="..." and, where the mask
 * numbers its cards, MaxCardID="..."; each <VarData Area="..." Type="ASCII|HEX|DEC|BCD" Max="..."/>
 * is a variable data area.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef uint16_t w;

static int connected = 0;
static unsigned card = 0;
static char loadedTransType[128] = "";

static w *wdup(const char *s)
{
    size_t n = strlen(s);
    w *r = malloc((n + 1) * sizeof(w));
    for (size_t i = 0; i <= n; i++)
        r[i] = (unsigned char)s[i];
    return r;
}

static char *narrow(const w *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    char *r = malloc(n + 1);
    for (size_t i = 0; i < n; i++)
        r[i] = s[i] < 128 ? (char)s[i] : '?';
    r[n] = 0;
    return r;
}

/* the value of attribute name="..." after position from, copied into out */
static const char *attribute(const char *from, const char *end, const char *name, char *out, size_t size)
{
    char key[64];
    snprintf(key, sizeof key, "%s=\"", name);
    const char *p = strstr(from, key);
    if (!p || (end && p > end))
        return NULL;
    p += strlen(key);
    const char *q = strchr(p, '"');
    size_t n = q ? (size_t)(q - p) : 0;
    if (n >= size) n = size - 1;
    memcpy(out, p, n);
    out[n] = 0;
    return q;
}

static void current_uid(char *out)
{
    if (card == 0)
        card = (unsigned)time(NULL) & 0xFFFFFF;
    sprintf(out, "04%06X%06X", card & 0xFFFFFF, (card * 2654435761u) & 0xFFFFFF);
}

void FreeWideChar(w *s) { free(s); }
void SetLanguage(w *lang) { (void)lang; }
void DisconnectReader(void) { connected = 0; }

int ConnectReader(w *name, unsigned char port, unsigned baud, unsigned char stop, unsigned char data, unsigned char parity)
{
    (void)port; (void)baud; (void)stop; (void)data; (void)parity;
    if (!name || !name[0])
        return 1;
    connected = 1;
    return 0;
}

int CheckReaderConnection(void) { return connected ? 0 : 1; }

void GetRegisteredReaderNames(w **names) { *names = wdup("UniC10 Reader\x02"); }

void GetRegisteredTransponders(w **list)
{
    *list = wdup("0\x03LEGIC prime\x02" "2\x03MIFARE Classic 1K\x02" "9\x03MIFARE Classic 4K\x02" "17\x03Print only\x02");
}

/* the transponder type, card number and variable data of the masks joined by U+0002 */
static int analyze(const w *xml, w **transType, unsigned char *hasCardID, w **maxCardID, w **varData)
{
    char *masks = narrow(xml);
    char trans[256] = "", max[64] = "", buf[128];
    size_t size = 4096, used = 0;
    char *vars = calloc(size, 1);
    *hasCardID = 0;
    for (char *mask = masks; mask; )
    {
        char *next = strchr(mask, '\x02');
        if (next) *next++ = 0;
        if (!attribute(mask, NULL, "TransponderType", buf, sizeof buf))
        {
            free(masks);
            free(vars);
            return 3;
        }
        if (!trans[0]) strcpy(trans, buf);
        if (attribute(mask, strchr(mask + 1, '<'), "MaxCardID", max, sizeof max) || attribute(mask, NULL, "MaxCardID", max, sizeof max))
            *hasCardID = 1;
        for (const char *v = strstr(mask, "<VarData"); v; v = strstr(v + 1, "<VarData"))
        {
            char area[128] = "", type[16] = "ASCII", maxv[32] = "";
            const char *end = strchr(v, '>');
            attribute(v, end, "Area", area, sizeof area);
            attribute(v, end, "Type", type, sizeof type);
            attribute(v, end, "Max", maxv, sizeof maxv);
            used += snprintf(vars + used, size - used, "%s\x03%s\x03%s\x02", area, type, maxv);
        }
        mask = next;
    }
    *transType = wdup(trans);
    *maxCardID = wdup(max);
    *varData = wdup(vars);
    strncpy(loadedTransType, trans, sizeof loadedTransType - 1);
    free(masks);
    free(vars);
    return 0;
}

int AnalyzeCodingMask(w *xml, w **transType, unsigned char *hasCardID, w **maxCardID, w **varData)
{
    return analyze(xml, transType, hasCardID, maxCardID, varData);
}

int PrepareCoding(w *xml, void *callback, void *parent, int *steps, unsigned char *hasCardID, w **maxCardID, w **varData)
{
    (void)callback; (void)parent;
    w *trans = NULL;
    int r = analyze(xml, &trans, hasCardID, maxCardID, varData);
    free(trans);
    *steps = 1;
    return connected ? r : 2;
}

int GetLoadedCommissionTransType(w **transType)
{
    *transType = wdup(loadedTransType);
    return 0;
}

int SearchCards(w *transType, w **out)
{
    (void)transType;
    char uid[32];
    if (!connected)
        return 1;
    current_uid(uid);
    strcat(uid, "\x03");
    *out = wdup(uid);
    return 0;
}

/* codes the card on the reader with its card number and the variable data, then lays the next card */
int SyncCodeExtraInfo(w *cardID, w *varData, w **uid, w **transAfter, w **userInput, int *chipType, int *chipVersion,
                      w **laserFront, w **laserBack, w **error)
{
    char id[64], u[32];
    char *number = narrow(cardID), *vars = narrow(varData);
    size_t size = 4096, used = 0;
    char *inputs = calloc(size, 1);
    if (!connected)
    {
        free(number); free(vars); free(inputs);
        return 2;
    }
    snprintf(id, sizeof id, "%s", number[0] ? number : "0");
    current_uid(u);
    used += snprintf(inputs, size, "CARDIDNUMBER\x03" "CardID\x03%s\x03HUMAN\x02", id);
    for (char *rec = vars; rec && *rec; )
    {
        char *next = strchr(rec, '\x02');
        if (next) *next++ = 0;
        char *value = strchr(rec, '\x03');
        if (value) *value++ = 0;
        used += snprintf(inputs + used, size - used, "VARDATA\x03%s\x03%s\x03HUMAN\x02", rec, value ? value : "");
        rec = next;
    }
    *uid = wdup(u);
    *transAfter = wdup(loadedTransType);
    *userInput = wdup(inputs);
    *chipType = 1;
    *chipVersion = 1;
    *laserFront = wdup("");
    *laserBack = wdup("");
    *error = wdup("");
    card++;
    free(number); free(vars); free(inputs);
    return 0;
}

int ConvertUID(unsigned char converter, w *uid, w **out)
{
    (void)converter;
    char *u = narrow(uid);
    *out = wdup(u);
    free(u);
    return 0;
}
