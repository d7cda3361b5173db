/*
 * Works the SMS task queue against the database: disabled tasks are deleted, pending enabled tasks
 * are sent through Sms.Modem and marked as sent, and received messages are stored.
 */
using System;
using System.Linq;

namespace Applications.SMS
{
    /// <summary>
    /// 短信任务管理：短信作业依次清除停用任务、发送、接收
    /// </summary>
    public static class Manage
    {
        /// <summary>
        /// 删除停用的短信任务，发送时便不会取到
        /// </summary>
        public static void ClearDisabledTask()
        {
            using (SMSDataClassesDataContext dc = new SMSDataClassesDataContext())
            {
                // Deletes every disabled task, sent or not, in one SubmitChanges.
                dc.App_SMS_Task.DeleteAllOnSubmit(dc.App_SMS_Task.Where(t => !t.Enabled));
                dc.SubmitChanges();
            }
        }

        /// <summary>
        /// 通过短信猫发送尚未发送的启用任务，并记下已发送
        /// </summary>
        public static void SendSMS()
        {
            using (SMSDataClassesDataContext dc = new SMSDataClassesDataContext())
            {
                // ToArray takes the pending tasks first so each can be saved inside the loop. Each
                // task is marked sent right after its own send, so if a send throws, the earlier
                // sends stay recorded and are not sent again.
                foreach (App_SMS_Task task in dc.App_SMS_Task.Where(t => t.Enabled && !t.IsSend).ToArray())
                {
                    Sms.Modem.Send(task.Mobile, task.Content);
                    task.IsSend = true;
                    task.SendTime = DateTime.Now;
                    dc.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// 保存短信猫收到的短信
        /// </summary>
        public static void ReceivSMS()
        {
            using (SMSDataClassesDataContext dc = new SMSDataClassesDataContext())
            {
                foreach (Sms.ShortMessage message in Sms.Modem.Receive())
                {
                    // Every message gets a new ID, and all are saved together by the single
                    // SubmitChanges after the loop.
                    dc.App_SMS_Receive.InsertOnSubmit(new App_SMS_Receive { ID = Guid.NewGuid(), Mobile = message.Mobile, Content = message.Content, ReceiveTime = message.Time });
                }
                dc.SubmitChanges();
            }
        }
    }
}
