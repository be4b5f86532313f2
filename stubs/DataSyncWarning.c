/* 报警程序 DataSyncWarning 的替身（stand-in）：真的程序不在本仓库里。
 * 它什么也不做，只是一直运行，直到被结束。 */
#include <unistd.h>

int main(void)
{
    for (;;)
    {
        pause();
    }
}
