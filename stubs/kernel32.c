/*
 * Stand-in for Windows' kernel32.dll under Mono (not part of the program): answers the two calls
 * that RMP_Utils.NativeSystemInfo makes, filling wProcessorArchitecture from this machine's
 * processor as uname reports it. RMP_Utils.dll.config maps kernel32.dll to this library.
 */
#include <string.h>
#include <sys/utsname.h>

typedef struct
{
    unsigned short wProcessorArchitecture;
    unsigned short wReserved;
} SYSTEM_INFO_HEAD;

static unsigned short processor_architecture(void)
{
    struct utsname name;
    if (uname(&name) != 0)
        return 0xFFFF;
    if (strcmp(name.machine, "x86_64") == 0)
        return 9;  /* PROCESSOR_ARCHITECTURE_AMD64 */
    if (strcmp(name.machine, "ia64") == 0)
        return 6;  /* PROCESSOR_ARCHITECTURE_IA64 */
    if (name.machine[0] == 'i' && strcmp(name.machine + 2, "86") == 0)
        return 0;  /* PROCESSOR_ARCHITECTURE_INTEL */
    return 0xFFFF; /* PROCESSOR_ARCHITECTURE_UNKNOWN */
}

void GetNativeSystemInfo(SYSTEM_INFO_HEAD *info)
{
    info->wProcessorArchitecture = processor_architecture();
}

void GetSystemInfo(SYSTEM_INFO_HEAD *info)
{
    info->wProcessorArchitecture = processor_architecture();
}
