namespace Basic_JobSchedulers
{
    /// <summary>
    /// 作业执行上下文，调度每次执行作业时传入
    /// </summary>
    public class JobExecutionContext
    {
    }
}
