using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EIISApplication.Tests
{
    /// <summary>
    /// Gives a test what ASP.NET gives a page: the site folder src/ hosted at /, a request for default.aspx
    /// with a session, and an App_Data folder of the test's own.
    /// </summary>
    internal static class Hosting
    {
        public static readonly string SiteFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../src/"));

        public const string ThemePath = "/Themes/Default";

        /// <summary>
        /// Starts a request whose session holds the theme and, when given, the signed-in user.
        /// </summary>
        public static HttpContext Request(string dataDirectory, Guid? user = null)
        {
            AppDomain domain = AppDomain.CurrentDomain;
            domain.SetData(".appPath", SiteFolder);
            domain.SetData(".appVPath", "/");
            domain.SetData(".hostingVirtualPath", "/");
            domain.SetData(".hostingInstallDir", Path.GetDirectoryName(typeof(object).Assembly.Location));
            domain.SetData("DataDirectory", dataDirectory);
            // Mono's mark of a hosted application: its configuration is then the site's Web.config.
            domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            HttpContext context = new HttpContext(new SimpleWorkerRequest("default.aspx", "", new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseUri, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            context.Session["ThemePath"] = ThemePath;
            if (user.HasValue)
            {
                context.Session["OnLineUser"] = new EIIS.OnLineUser(user.Value);
                context.Session["MemID"] = user.Value.ToString();
            }
            return context;
        }

        /// <summary>
        /// A new App_Data folder holding EIISApplication.sdf made from the site's schema.
        /// </summary>
        public static string NewDatabase()
        {
            string folder = NewFolder();
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + folder + "EIISApplication.sdf"))
            {
                connection.Open();
                new SqliteCommand(File.ReadAllText(SiteFolder + "App_Data/EIISApplication.sql"), connection).ExecuteNonQuery();
            }
            return folder;
        }

        /// <summary>
        /// A new empty folder for one test.
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "EIISApplication.Tests", Guid.NewGuid().ToString()) + "/";
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
