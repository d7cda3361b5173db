// Stand-in for the EIIS platform's job scheduler: fires a job at the times its trigger gives.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace EIIS.JobSchedulers
{
    /// <summary>
    /// 作业调度
    /// </summary>
    public static class Scheduler
    {
        /// <summary>
        /// 按触发器执行作业，触发器结束时任务完成
        /// </summary>
        public static Task Schedule(ITrigger trigger, Action job)
        {
            return Task.Run(() =>
            {
                DateTime next = trigger.StartTime ?? DateTime.Now;
                for (int fired = 0; trigger.RepeatCount < 0 || fired <= trigger.RepeatCount; fired++)
                {
                    if (trigger.EndTime.HasValue && next > trigger.EndTime.Value)
                    {
                        break;
                    }
                    TimeSpan wait = next - DateTime.Now;
                    if (wait > TimeSpan.Zero)
                    {
                        Thread.Sleep(wait);
                    }
                    job();
                    if (trigger.RepeatInterval <= TimeSpan.Zero)
                    {
                        break;
                    }
                    next += trigger.RepeatInterval;
                }
            });
        }
    }
}
