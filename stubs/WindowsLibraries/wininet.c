/*
 * Stand-in for the one function of Windows' wininet.dll the programs call:
 * InternetGetConnectedState (Common WebServiceInterface.TestInternetConnection, polled by MRXManager's
 * InternetConnectionThread for the "Internet" status). It answers as Windows does for a machine
 * on a local network: connected, through the LAN. Whether the web service itself answers is told
 * apart by its Ping, not here. Built as libwininet.so, which Mono loads for "wininet.dll".
 */

#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

#define INTERNET_CONNECTION_LAN 0x02
#define INTERNET_CONNECTION_CONFIGURED 0x40

EXPORT int32_t InternetGetConnectedState(int32_t *flags, int32_t reserved)
{
    (void)reserved;
    if (flags)
        *flags = INTERNET_CONNECTION_LAN | INTERNET_CONNECTION_CONFIGURED;
    return 1;
}
