/*
 * Runs the SMS job through Manage: it clears disabled tasks, then sends and then receives
 * messages, in that order, on every execution.
 */
using System.Web;

using Applications.SMS;
using Basic_JobSchedulers;

namespace Applications.SMS
{
    public class Job : Basic_JobSchedulers.Job
    {
        public override void Execute(JobExecutionContext context)
        {
            Manage.ClearDisabledTask();
            Manage.SendSMS();
            Manage.ReceivSMS();
        }

        public override string InputHTML
        {
            get
            {
                return "短信作业不需要参数";
            }
        }
    }

}
