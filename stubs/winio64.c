/* winio64 端口驱动的替身（stand-in）：本机没有该驱动，也没有 PC 喇叭。
 * 端口的值只保存在内存里，导出 WinIoBeep 声明的四个函数。 */
#include <stdint.h>

static intptr_t ports[65536];

int InitializeWinIo(void)
{
    return 1;
}

int GetPortVal(intptr_t portAddr, int *portVal, unsigned char size)
{
    *portVal = (int)ports[(uint16_t)portAddr];
    return 1;
}

int SetPortVal(unsigned int portAddr, intptr_t portVal, unsigned char size)
{
    ports[(uint16_t)portAddr] = portVal;
    return 1;
}

void ShutdownWinIo(void)
{
}
