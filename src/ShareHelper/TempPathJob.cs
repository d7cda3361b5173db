/*
 * Scheduled job that deletes every subfolder of /Temp except the two date folders for today and
 * yesterday. It takes no parameters.
 */
using System;
using System.IO;
using System.Linq;
using Basic_JobSchedulers;

namespace ShareHelper
{
    public class TempPathJob : Job
    {
        public override void Execute(JobExecutionContext context)
        {
            DateTime now = DateTime.Now;
            string[] CurrentAndPreviousDirs = new string[] { Share.IO.GetDateFolder(now), Share.IO.GetDateFolder(now.AddDays(-1.0)) };
            string[] TempDirs = Directory.GetDirectories(Share.IO.GetAbsolutePath(@"/Temp"));
            foreach (var TempDir in TempDirs)
            {
                var DirInfo = new DirectoryInfo(TempDir);
                // A run just after midnight therefore still keeps the previous day's files. A
                // folder that cannot be deleted is skipped and checked again on the next run.
                if (!CurrentAndPreviousDirs.Contains(DirInfo.Name))
                {
                    try
                    {
                        DirInfo.Delete(true);
                    }
                    catch
                    {
                    }
                }
            }
        }

        public override string InputHTML
        {
            get
            {
                return "清除临时文件作业不需要参数";
            }
        }
    }
}
