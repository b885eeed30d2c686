/*
 * 會員讀卡器 hfrdapi.dll 的替身 (stand-in)：真的 USB 讀卡器 (vid 1046, pid 0x8020) 在這裏不能取得。
 * 讀卡器是環境變數 HFRDAPI_CARD 指定的文字檔：
 *   檔案存在 = 讀卡器已插上；檔案內容是卡的 UID (十六進位，例如 04A1B2C3) = 有卡放在讀卡器上；
 *   檔案是空的 = 沒有卡；檔案不存在 = 讀卡器未插上。
 * 只有 Login 宣告的函數，簽名與 Login 的 DllImport 相同。gcc -shared -fPIC 編成 libhfrdapi.so。
 */
#include <stdio.h>
#include <stdlib.h>
#include <ctype.h>

static int reader;              /* 讀卡器的 handle 指向這裏 */
static int opened;

static int is_handle(void *device)
{
    return opened && device == &reader;
}

/* 讀出檔案中的 UID，傳回位元組數；沒有檔案或沒有 UID 傳回 0 */
static int read_uid(unsigned char *uid, int max)
{
    const char *path = getenv("HFRDAPI_CARD");
    FILE *f = path ? fopen(path, "r") : NULL;
    int n = 0, hi = -1, c;

    if (!f)
        return 0;
    while ((c = fgetc(f)) != EOF && n < max) {
        if (isspace(c))
            continue;
        if (!isxdigit(c))
            break;
        c = isdigit(c) ? c - '0' : toupper(c) - 'A' + 10;
        if (hi < 0)
            hi = c;
        else {
            uid[n++] = (unsigned char)(hi << 4 | c);
            hi = -1;
        }
    }
    fclose(f);
    return n;
}

int Sys_Open(void **device, unsigned int index, unsigned short vid, unsigned short pid)
{
    const char *path = getenv("HFRDAPI_CARD");
    FILE *f = path ? fopen(path, "r") : NULL;

    if (!f)
        return -1;
    fclose(f);
    opened = 1;
    *device = &reader;
    return 0;
}

int Sys_IsOpen(void *device)
{
    return is_handle(device);
}

int Sys_Close(void **device)
{
    if (!is_handle(*device))
        return -1;
    opened = 0;
    *device = (void *)-1;
    return 0;
}

int Sys_SetAntenna(void *device, unsigned char mode)
{
    return is_handle(device) ? 0 : -1;
}

int Sys_InitType(void *device, unsigned char type)
{
    return is_handle(device) && type == 'A' ? 0 : -1;
}

int Sys_SetBuzzer(void *device, unsigned char msec)
{
    if (!is_handle(device))
        return -1;
    fprintf(stderr, "hfrdapi: buzzer %d\n", msec);
    return 0;
}

int Sys_SetLight(void *device, unsigned char color)
{
    if (!is_handle(device))
        return -1;
    fprintf(stderr, "hfrdapi: light %d\n", color);
    return 0;
}

int TyA_Request(void *device, unsigned char mode, unsigned short *pTagType)
{
    unsigned char uid[10];

    if (!is_handle(device) || read_uid(uid, sizeof uid) == 0)
        return 1;
    *pTagType = 0x0004;
    return 0;
}

int TyA_Anticollision(void *device, unsigned char bcnt, unsigned char *pSnr, unsigned char *pLen)
{
    int n;

    if (!is_handle(device) || (n = read_uid(pSnr, 10)) == 0)
        return 1;
    *pLen = (unsigned char)n;
    return 0;
}

int TyA_Select(void *device, unsigned char *pSnr, unsigned char snrLen, unsigned char *pSize)
{
    if (!is_handle(device) || snrLen == 0)
        return 1;
    *pSize = 0x08;
    return 0;
}
