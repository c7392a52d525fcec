/*
 * Stand-in for DBApp.exe's process name under Mono: Mono names a process after the file it runs
 * (mono), so Process.GetProcessesByName("DBApp") would not find DBApp.exe. DBApp.exe starts this
 * program, built as DBApp next to it, with its own pid; it lives exactly as long as that process
 * (it is killed with it) and is what GetProcessesByName("DBApp") finds.
 */
#include <signal.h>
#include <stdlib.h>
#include <sys/prctl.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    prctl(PR_SET_PDEATHSIG, SIGKILL);
    if (argc < 2 || getppid() != atoi(argv[1]))
        return 0;
    for (;;)
        pause();
}
