// Part of the EIIS platform stand-in: finds the files that hold the stand-in's data.
using System;
using System.Configuration;
using System.IO;

namespace EIIS
{
    internal static class Settings
    {
        /// <summary>
        /// The file named by an appSetting, with |DataDirectory| expanded to the app domain's data folder.
        /// </summary>
        public static string GetFile(string name)
        {
            string file = ConfigurationManager.AppSettings[name];
            if (string.IsNullOrEmpty(file))
            {
                throw new ConfigurationErrorsException("appSettings " + name + " is missing");
            }
            const string dataDirectory = "|DataDirectory|";
            if (file.StartsWith(dataDirectory))
            {
                return Path.Combine(Convert.ToString(AppDomain.CurrentDomain.GetData("DataDirectory")), file.Substring(dataDirectory.Length));
            }
            return file;
        }
    }
}
