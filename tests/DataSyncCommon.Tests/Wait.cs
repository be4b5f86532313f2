/*
 * Polls a condition so that tests can wait for processes and log writes that finish later.
 */
using System;
using System.Threading;

namespace DataSyncCommon.Tests
{
    internal static class Wait
    {
        /// <summary>
        /// 最多等 10 秒，直到条件成立
        /// </summary>
        public static bool For(Func<bool> condition)
        {
            // 200 checks spaced 50 ms apart give about ten seconds.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            // Checks once more so the result reflects the state after the last sleep.
            return condition();
        }
    }
}
