/* Stand-in for inpout32.dll, the driver that gives a Windows program the LPT port.
 * Built as libinpout32.so beside Connections.exe. It keeps one byte per port address:
 * Out32 stores the value and prints it to standard error, Inp32 returns what was stored. */
#include <stdio.h>

static unsigned char ports[65536];

short Inp32(short PortAddress)
{
    return ports[(unsigned short) PortAddress];
}

void Out32(short PortAddress, short Data)
{
    ports[(unsigned short) PortAddress] = (unsigned char) Data;
    fprintf(stderr, "LPT 0x%03x = 0x%02x\n", (unsigned short) PortAddress, (unsigned char) Data);
}
