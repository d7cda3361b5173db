// Stand-in for the EIIS platform's simple trigger: a start time, an end time, a repeat count and an interval.
using System;

namespace EIIS.JobSchedulers
{
    /// <summary>
    /// 简单触发器
    /// </summary>
    public class SimpleTrigger : ITrigger
    {
        /// <summary>
        /// 立即执行一次
        /// </summary>
        public SimpleTrigger()
            : this(null, null, 0, TimeSpan.Zero)
        {
        }

        /// <summary>
        /// 在开始时间执行一次
        /// </summary>
        public SimpleTrigger(DateTime startTime)
            : this(startTime, null, 0, TimeSpan.Zero)
        {
        }

        /// <summary>
        /// 立即开始，按间隔重复
        /// </summary>
        public SimpleTrigger(int repeatCount, TimeSpan repeatInterval)
            : this(null, null, repeatCount, repeatInterval)
        {
        }

        /// <summary>
        /// 从开始时间起按间隔重复，直到结束时间
        /// </summary>
        public SimpleTrigger(DateTime startTime, DateTime? endTime, int repeatCount, TimeSpan repeatInterval)
            : this((DateTime?)startTime, endTime, repeatCount, repeatInterval)
        {
        }

        private SimpleTrigger(DateTime? startTime, DateTime? endTime, int repeatCount, TimeSpan repeatInterval)
        {
            StartTime = startTime;
            EndTime = endTime;
            RepeatCount = repeatCount;
            RepeatInterval = repeatInterval;
        }

        public DateTime? StartTime { get; private set; }

        public DateTime? EndTime { get; private set; }

        public int RepeatCount { get; private set; }

        public TimeSpan RepeatInterval { get; private set; }
    }
}
