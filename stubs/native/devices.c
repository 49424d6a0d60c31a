/*
 * Stand-ins for the card printers' libraries (devices, not on these machines): Evolis' iomem.dll and
 * XID8300's PCP23CT.DLL report a ready printer and accept every card move. The UniC10 password check
 * PwCheck.dll compares the entered password with the stored one (1 = wrong).
 */
#include <stdint.h>
#include <string.h>

/* iomem.dll: its exports are stdcall-decorated (_OpenPebble@4); the program's config maps them here */
static int pebble;
void *OpenPebble(const char *name) { (void)name; return &pebble; }
int ClosePebble(void *h) { (void)h; return 1; }
int WritePebble(void *h, const char *command, int length) { (void)h; (void)command; (void)length; return 1; }
int ReadPebble(void *h, char *answer, int size, unsigned *answerSize)
{
    (void)h;
    if (size < 4) return 0;
    strcpy(answer, "OK");
    *answerSize = 3;
    return 1;
}
int SetTimeout(int timeout) { (void)timeout; return 1; }
int GetTimeout(void) { return 5000; }
int GetIomemVersion(char *version) { strcpy(version, "0.0"); return 1; }
int GetStatusEvo(void *h, unsigned *size) { (void)h; *size = 0; return 1; }

/* PCP23CT.DLL */
int CXCMD_ScanPrinter(int *slot, int *id) { *slot = 0; *id = 0; return 0; }
int CXCMD_CheckIfConnected(int *slot, int *id) { (void)slot; (void)id; return 1; }
int CXCMD_TestUnitReady(int slot, int id) { (void)slot; (void)id; return 0; }
int CXCMD_LoadCard(int slot, int id, int destination, int flip, int filmInit, int reply) { (void)slot; (void)id; (void)destination; (void)flip; (void)filmInit; (void)reply; return 0; }
int CXCMD_MoveCard(int slot, int id, int destination, int flip, int filmInit, int reply) { (void)slot; (void)id; (void)destination; (void)flip; (void)filmInit; (void)reply; return 0; }

/* PwCheck.dll */
int CheckPassword(const uint16_t *entered, const uint16_t *stored)
{
    size_t i = 0;
    for (; entered[i] && stored[i]; i++)
        if (entered[i] != stored[i]) return 1;
    return entered[i] == stored[i] ? 0 : 1;
}
