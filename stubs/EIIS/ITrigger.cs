// Stand-in for the EIIS platform's job scheduler: the trigger that schedules a job.
namespace EIIS.JobSchedulers
{
    /// <summary>
    /// 作业触发器
    /// </summary>
    public interface ITrigger
    {
    }
}
