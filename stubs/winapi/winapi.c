/* Stand-in for the Windows API calls of The Restart Manager (wininet InternetGetConnectedState;
 * kernel32 GetCurrentProcess, CloseHandle; advapi32 OpenProcessToken, LookupPrivilegeValue,
 * AdjustTokenPrivileges; user32 ExitWindowsEx), which don't exist off Windows. Built once for each
 * library name (libwininet.so, libkernel32.so, libadvapi32.so, libuser32.so) so that Mono finds it
 * for each DllImport. It reports a LAN connection and lets the privilege calls succeed. A reboot
 * is a device action: ExitWindowsEx never reboots, it appends "ExitWindowsEx FLAGS REASON" to the
 * file named by WINAPI_STUB_LOG (standard error when unset), and like Windows it fails when the
 * shutdown privilege was not enabled first. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define INTERNET_CONNECTION_LAN 2
#define SE_PRIVILEGE_ENABLED 2
#define SE_SHUTDOWN_LUID 19

#pragma pack(push, 1)
typedef struct {
    int32_t count;
    int64_t luid;
    int32_t attributes;
} token_privileges_1;
#pragma pack(pop)

static int shutdown_enabled;

int InternetGetConnectedState(int32_t *flags, int32_t reserved)
{
    *flags = INTERNET_CONNECTION_LAN;
    return 1;
}

void *GetCurrentProcess(void)
{
    return (void *)-1;
}

int CloseHandle(void *handle)
{
    return 1;
}

int OpenProcessToken(void *process, int32_t access, void **token)
{
    *token = process;
    return 1;
}

int LookupPrivilegeValue(const char *host, const char *name, int64_t *luid)
{
    if (strcmp(name, "SeShutdownPrivilege") != 0)
        return 0;
    *luid = SE_SHUTDOWN_LUID;
    return 1;
}

int AdjustTokenPrivileges(void *token, int32_t disable_all, token_privileges_1 *state, int32_t length, void *previous, void *return_length)
{
    if (state->count == 1 && state->luid == SE_SHUTDOWN_LUID)
        shutdown_enabled = (state->attributes & SE_PRIVILEGE_ENABLED) != 0;
    return 1;
}

int ExitWindowsEx(uint32_t flags, uint32_t reason)
{
    const char *path = getenv("WINAPI_STUB_LOG");
    FILE *out = path ? fopen(path, "a") : stderr;
    if (out) {
        fprintf(out, "ExitWindowsEx %u %u\n", flags, reason);
        if (out != stderr)
            fclose(out);
    }
    return shutdown_enabled;
}
