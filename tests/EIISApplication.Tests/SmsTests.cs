/*
 * Runs the SMS job twice against a new database and a modem folder, then checks what was sent,
 * stored and deleted. An Inbox file holds the mobile number on its first line and the text on its
 * second. Two tasks are seeded, one enabled and one disabled. After both runs, only the enabled
 * task is left, marked sent with a time. The Sent folder holds one file, so the second run did not
 * resend. The inbox message is stored as an App_SMS_Receive row.
 */
using System;
using System.IO;
using System.Linq;
using Applications.SMS;
using Basic_JobSchedulers;
using Xunit;

namespace EIISApplication.Tests
{
    public class SmsTests
    {
        [Fact]
        public void JobClearsDisabledTasksSendsOnceAndStoresReceivedMessages()
        {
            string appData = Hosting.NewDatabase();
            Hosting.Request(appData);
            string modem = Path.Combine(appData, "SmsModem");
            Directory.CreateDirectory(Path.Combine(modem, "Inbox"));
            File.WriteAllText(Path.Combine(modem, "Inbox", "1"), "13900000000\n收到，谢谢\n");
            Guid enabled = Guid.NewGuid();
            using (SMSDataClassesDataContext dc = new SMSDataClassesDataContext())
            {
                dc.App_SMS_Task.InsertOnSubmit(new App_SMS_Task { ID = enabled, Mobile = "13800000000", Content = "会议通知", Enabled = true });
                dc.App_SMS_Task.InsertOnSubmit(new App_SMS_Task { ID = Guid.NewGuid(), Mobile = "13700000000", Content = "已取消", Enabled = false });
                dc.SubmitChanges();
            }
            Basic_JobSchedulers.Job job = new Applications.SMS.Job();

            // The second run checks that a task already marked as sent is skipped.
            job.Execute(new JobExecutionContext());
            job.Execute(new JobExecutionContext());

            string sent = Assert.Single(Directory.GetFiles(Path.Combine(modem, "Sent")));
            // Sent files hold the number and the content joined by \n, with no trailing newline.
            Assert.Equal("13800000000\n会议通知", File.ReadAllText(sent));
            using (SMSDataClassesDataContext dc = new SMSDataClassesDataContext())
            {
                // The disabled task is deleted, not just left unsent.
                App_SMS_Task task = Assert.Single(dc.App_SMS_Task);
                Assert.Equal(enabled, task.ID);
                Assert.True(task.IsSend);
                Assert.NotNull(task.SendTime);
                App_SMS_Receive received = Assert.Single(dc.App_SMS_Receive);
                Assert.Equal("13900000000", received.Mobile);
                Assert.Equal("收到，谢谢", received.Content);
            }
            Assert.Equal("短信作业不需要参数", job.InputHTML);
        }
    }
}
