/* Stand-in for Windows' kernel32 WinExec, for running update.exe here under Mono
   (stubs/update.exe.config maps it to this libkernel32.so). Not Windows' code.
   Starts the named program without waiting for it, a .exe with mono as Windows would;
   returns 33 when it started, 2 (file not found) when there is no such file, 0 otherwise. */
#include <spawn.h>
#include <string.h>
#include <unistd.h>

extern char **environ;

int WinExec(const char *cmd, unsigned int show)
{
    size_t n = strlen(cmd);
    char *mono[] = { "mono", (char *)cmd, NULL };
    char *plain[] = { (char *)cmd, NULL };
    pid_t pid;

    (void)show;
    if (access(cmd, F_OK) != 0)
        return 2;
    if (n > 4 && strcasecmp(cmd + n - 4, ".exe") == 0)
        return posix_spawnp(&pid, "mono", NULL, NULL, mono, environ) == 0 ? 33 : 0;
    return posix_spawn(&pid, cmd, NULL, NULL, plain, environ) == 0 ? 33 : 0;
}
