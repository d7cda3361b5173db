// Stand-in for the EIIS platform's job scheduler: the trigger that schedules a job.
using System;

namespace EIIS.JobSchedulers
{
    /// <summary>
    /// 作业触发器
    /// </summary>
    public interface ITrigger
    {
        /// <summary>
        /// 开始时间，null 为立即开始
        /// </summary>
        DateTime? StartTime { get; }

        /// <summary>
        /// 结束时间，null 为不结束
        /// </summary>
        DateTime? EndTime { get; }

        /// <summary>
        /// 第一次之后重复的次数，-1 为不限
        /// </summary>
        int RepeatCount { get; }

        /// <summary>
        /// 重复间隔，TimeSpan.Zero 为只执行一次
        /// </summary>
        TimeSpan RepeatInterval { get; }
    }
}
