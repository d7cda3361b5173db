// Stand-in for the SMS modem, a device that is not here. It works on files under the folder that appSetting
// Sms.ModemFolder names (|DataDirectory| expanded): each sent message is written to Sent\, and each file put in
// Inbox\ (first line the mobile number, the rest the text) is handed over once as a received message.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sms
{
    /// <summary>
    /// 短信猫
    /// </summary>
    public static class Modem
    {
        private const string DataDirectory = "|DataDirectory|";

        private static string Folder(string name)
        {
            string folder = ConfigurationManager.AppSettings["Sms.ModemFolder"];
            if (folder.StartsWith(DataDirectory))
            {
                folder = Path.Combine(Convert.ToString(AppDomain.CurrentDomain.GetData("DataDirectory")), folder.Substring(DataDirectory.Length));
            }
            return Directory.CreateDirectory(Path.Combine(folder, name)).FullName;
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        public static void Send(string mobile, string content)
        {
            File.WriteAllText(Path.Combine(Folder("Sent"), DateTime.Now.Ticks + "-" + Guid.NewGuid() + ".txt"), mobile + "\n" + content);
        }

        /// <summary>
        /// 取出收到的短信，每条只取一次
        /// </summary>
        public static List<ShortMessage> Receive()
        {
            List<ShortMessage> messages = new List<ShortMessage>();
            foreach (FileInfo file in new DirectoryInfo(Folder("Inbox")).GetFiles().OrderBy(f => f.Name))
            {
                string[] lines = File.ReadAllText(file.FullName).Split(new char[] { '\n' }, 2);
                messages.Add(new ShortMessage(lines[0].Trim(), lines.Length > 1 ? Regex.Replace(lines[1], "\r?\n\\z", string.Empty) : string.Empty, file.LastWriteTime));
                file.Delete();
            }
            return messages;
        }
    }

    /// <summary>
    /// 一条短信
    /// </summary>
    public class ShortMessage
    {
        public ShortMessage(string mobile, string content, DateTime time)
        {
            Mobile = mobile;
            Content = content;
            Time = time;
        }

        public string Mobile { get; private set; }

        public string Content { get; private set; }

        public DateTime Time { get; private set; }
    }
}
