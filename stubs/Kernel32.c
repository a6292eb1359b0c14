/* Stand-in for Kernel32's QueryPerformanceCounter/QueryPerformanceFrequency, built off Windows into
   libKernel32.so beside the exe (App.config maps kernel32.dll to it). The counter is the monotonic
   clock in nanoseconds, so the frequency is 1e9 per second. Both return nonzero for success. */
#include <stdint.h>
#include <time.h>

short QueryPerformanceCounter(int64_t *count)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    *count = (int64_t)ts.tv_sec * 1000000000LL + ts.tv_nsec;
    return 1;
}

short QueryPerformanceFrequency(int64_t *frequency)
{
    *frequency = 1000000000LL;
    return 1;
}
