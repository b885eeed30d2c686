/*
 * kernel32.dll 的 Sleep 的替身 (stand-in)：Linux 沒有 kernel32。
 * Mono 在自己的行程內找 kernel32.dll 的函數，所以編成共享庫後經 LD_PRELOAD 載入。
 */
#include <unistd.h>

void Sleep(int dwMilliseconds)
{
    usleep((useconds_t)dwMilliseconds * 1000);
}
