/*
 * Carries four integer values as event data for progress reporting. Each property from Number1 to
 * Number4 reads and writes its own private field without checks, and all four start at 0.
 */
using DataSyncErrorInfo;
using System;

namespace DataSyncCommon
{
    /// <summary>
    /// 进度值
    /// </summary>
    public class ProcessReportEvent : EventArgs
    {
        /// <summary>
        /// 总进度值
        /// </summary>
        int totalNumber = 0;

        /// <summary>
        /// 总进度值
        /// </summary>
        int count = 0;

        /// <summary>
        /// 累计值
        /// </summary>
        int perNumber = 0;

        /// <summary>
        /// 累计值
        /// </summary>
        int persent = 0;


        /// <summary>
        /// 进度值
        /// </summary>
        public int Number1
        {
            // Number1 is backed by totalNumber, Number2 by count, Number3 by perNumber and Number4
            // by persent; the field comments do not match this pairing, so go by the code.
            get
            {
                return totalNumber;
            }

            set
            {
                totalNumber = value;
            }
        }

        /// <summary>
        /// 进度值
        /// </summary>
        public int Number2
        {
            get
            {
                return count;
            }

            set
            {
                count = value;
            }
        }

        /// <summary>
        /// 进度值
        /// </summary>
        public int Number3
        {
            get
            {
                return perNumber;
            }

            set
            {
                perNumber = value;
            }
        }

        /// <summary>
        /// 进度值
        /// </summary>
        public int Number4
        {
            get
            {
                return persent;
            }

            set
            {
                persent = value;
            }
        }
    }
}
