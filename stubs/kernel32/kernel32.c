/* Stand-in for kernel32.dll's Beep under Mono on Linux: rings the terminal
   bell and waits the given milliseconds. Build: gcc -shared -fPIC -o libkernel32.so kernel32.c */
#include <stdio.h>
#include <time.h>

int Beep(int freq, int duration)
{
    struct timespec ts;
    (void)freq;
    fputs("\a", stderr);
    fflush(stderr);
    if (duration > 0) {
        ts.tv_sec = duration / 1000;
        ts.tv_nsec = (long)(duration % 1000) * 1000000L;
        while (nanosleep(&ts, &ts) != 0)
            ;
    }
    return 1;
}
