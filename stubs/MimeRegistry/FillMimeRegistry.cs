// Stand-in for the Windows MIME database that Share.IO.GetMIMETypeByExtension reads from HKEY_CLASSES_ROOT:
// fills Mono's registry from Debian's /etc/mime.types (HKCR\.ext gets its Content Type). Mono splits key names
// at '/', so the per-type keys under MIME\Database\Content Type stay empty; the key itself must exist.
using System;
using System.IO;
using Microsoft.Win32;

class FillMimeRegistry
{
    static void Main()
    {
        Registry.ClassesRoot.CreateSubKey(@"MIME\Database\Content Type").Close();
        int count = 0;
        foreach (string line in File.ReadAllLines("/etc/mime.types"))
        {
            string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (fields.Length < 2 || fields[0].StartsWith("#"))
            {
                continue;
            }
            for (int i = 1; i < fields.Length; i++)
            {
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("." + fields[i]))
                {
                    key.SetValue("Content Type", fields[0]);
                }
                count++;
            }
        }
        Console.WriteLine("MIME registry: " + count + " extensions");
    }
}
