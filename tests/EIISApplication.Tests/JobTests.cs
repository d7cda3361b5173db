/*
 * Tests the simple trigger's form round trip and the temp-folder cleanup job. SetParameters reads
 * posted fields whose names start with Prefix. InputHTML renders those fields back as input
 * values, and ToITrigger turns them into a schedule. Paramater carries the same settings into a
 * new trigger through its constructor. The constructor gives each test a new hosting folder, so
 * the job's /Temp folder starts out empty.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Basic_JobSchedulers;
using EIIS.JobSchedulers;
using ShareHelper;
using Xunit;

namespace EIISApplication.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Every form field name of the trigger carries this prefix.
        /// </summary>
        private const string Prefix = "Basic_JobSchedulers_SimpleTrigger_";

        public JobTests()
        {
            Hosting.Request(Hosting.NewFolder());
        }

        [Fact]
        public void SimpleTriggerTakesItsPostedForm()
        {
            Basic_JobSchedulers.SimpleTrigger trigger = new Basic_JobSchedulers.SimpleTrigger();
            // A new trigger renders a repeat count of 0 before any form is read.
            Assert.Contains("name=\"" + Prefix + "RepeatCount\" value=\"0\"", trigger.InputHTML);

            trigger.SetParameters(new NameValueCollection
            {
                { Prefix + "StartTime", "2026-12-14 08:30" },
                { Prefix + "EndTime", "2026-12-15 08:30" },
                { Prefix + "RepeatInterval", "90" },
                { Prefix + "RepeatCount", "5" }
            });

            string form = trigger.InputHTML;
            Assert.Contains("name=\"" + Prefix + "StartTime\" value=\"2026-12-14 08:30\"", form);
            Assert.Contains("name=\"" + Prefix + "EndTime\" value=\"2026-12-15 08:30\"", form);
            Assert.Contains("name=\"" + Prefix + "RepeatInterval\" value=\"90\"", form);
            Assert.Contains("name=\"" + Prefix + "RepeatCount\" value=\"5\"", form);
            ITrigger scheduled = trigger.ToITrigger();
            // The posted "yyyy-MM-dd HH:mm" strings come back as exactly those times.
            Assert.Equal(new DateTime(2026, 12, 14, 8, 30, 0), scheduled.StartTime);
            Assert.Equal(new DateTime(2026, 12, 15, 8, 30, 0), scheduled.EndTime);
            Assert.Equal(5, scheduled.RepeatCount);
            // The interval field is read as seconds: "90" becomes 90 seconds.
            Assert.Equal(TimeSpan.FromSeconds(90), scheduled.RepeatInterval);

            // The Paramater string alone is enough to rebuild a trigger with the same schedule.
            ITrigger copy = new Basic_JobSchedulers.SimpleTrigger(trigger.Paramater).ToITrigger();
            Assert.Equal(scheduled.StartTime, copy.StartTime);
            Assert.Equal(scheduled.EndTime, copy.EndTime);
            Assert.Equal(5, copy.RepeatCount);
            Assert.Equal(TimeSpan.FromSeconds(90), copy.RepeatInterval);
        }

        [Fact]
        public void EmptyOrUnreadableFieldsKeepTheirDefaults()
        {
            Basic_JobSchedulers.SimpleTrigger trigger = new Basic_JobSchedulers.SimpleTrigger();
            trigger.SetParameters(new NameValueCollection
            {
                { Prefix + "StartTime", "" },
                { Prefix + "RepeatInterval", "30" },
                { Prefix + "RepeatCount", "many" }
            });

            // An empty start time stays empty, and an unreadable count shows as -1, not the 0 a
            // new trigger shows.
            Assert.Contains("name=\"" + Prefix + "StartTime\" value=\"\"", trigger.InputHTML);
            Assert.Contains("name=\"" + Prefix + "RepeatCount\" value=\"-1\"", trigger.InputHTML);
            ITrigger scheduled = trigger.ToITrigger();
            // EndTime was not posted, so both times stay null.
            Assert.Null(scheduled.StartTime);
            Assert.Null(scheduled.EndTime);
            Assert.Equal(-1, scheduled.RepeatCount);
            Assert.Equal(TimeSpan.FromSeconds(30), scheduled.RepeatInterval);

            // A second form replaces every field: StartTime is now set, but the interval of 30 is
            // gone because this form does not post one.
            trigger.SetParameters(new NameValueCollection { { Prefix + "StartTime", "2026-12-14 08:30" } });
            scheduled = trigger.ToITrigger();
            Assert.Equal(new DateTime(2026, 12, 14, 8, 30, 0), scheduled.StartTime);
            Assert.Equal(TimeSpan.Zero, scheduled.RepeatInterval);
        }

        [Fact]
        public void TempPathJobKeepsOnlyTodayAndYesterday()
        {
            string temp = Share.IO.GetAbsolutePath("/Temp");
            string[] kept = { Share.IO.GetDateFolder(DateTime.Now), Share.IO.GetDateFolder(DateTime.Now.AddDays(-1)) };
            // Today's and yesterday's folders are to be kept; the one from two days ago and a 2007
            // folder are to go, each with a nested file.
            foreach (string name in kept.Concat(new string[] { Share.IO.GetDateFolder(DateTime.Now.AddDays(-2)), "20070701" }))
            {
                Directory.CreateDirectory(Path.Combine(temp, name, "user"));
                File.WriteAllText(Path.Combine(temp, name, "user", "a.txt"), "a");
            }

            Job job = new TempPathJob();
            job.Execute(new JobExecutionContext());

            // Only today's and yesterday's folders remain, and the kept folders keep their
            // contents.
            Assert.Equal(kept.OrderBy(n => n), Directory.GetDirectories(temp).Select(d => Path.GetFileName(d)).OrderBy(n => n));
            Assert.True(File.Exists(Path.Combine(temp, kept[1], "user", "a.txt")));
            // This job has no settings, so its form is a fixed message.
            Assert.Equal("清除临时文件作业不需要参数", job.InputHTML);
        }
    }
}
