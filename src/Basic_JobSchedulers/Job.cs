/*
 * Abstract job: subclasses implement Execute with a context; InputHTML stays empty unless
 * overridden.
 */
namespace Basic_JobSchedulers
{
    /// <summary>
    /// 作业：调度按触发器执行 Execute
    /// </summary>
    public abstract class Job
    {
        public abstract void Execute(JobExecutionContext context);

        public virtual string InputHTML { get { return string.Empty; } }
    }
}
