/*
 * Runs the site's shared code outside a web server: it sets up an ASP.NET hosting environment and
 * a signed-in session for src/, prints the home page blocks, runs two scheduled jobs on one
 * trigger and, when asked, deletes a program from the library. Main calls Host first, so
 * everything after it runs with the AppDomain data, the database file and the current session that
 * Host leaves in place. Schedule wraps each job so that each run is logged with the time.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Xml.Linq;
using Mono.Data.Sqlite;
using PlatformManage.HeadPageMagage;

namespace EIISApplication.Example
{
    /// <summary>
    /// Does the EIIS platform's part around the site's shared code: hosts the site folder src/, shows the home
    /// page blocks, runs the scheduled jobs and deletes a program from the program library.
    /// Usage: EIISApplication.Example.exe [MemberID of the signed-in user] [ProgramID to delete]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Resolves to the src/ folder two levels above the executable's folder. The trailing
            // slash matters because App_Data/ and file names are added by plain string
            // concatenation.
            string site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../src/"));
            // args[0] must parse as a Guid, or new Guid throws FormatException. With no arguments
            // a random ID is used, so each such run signs in a different member ID.
            Guid member = args.Length > 0 ? new Guid(args[0]) : Guid.NewGuid();
            Host(site, site + "App_Data/", member);

            Console.WriteLine("== Home page");
            // Each block is first asked for its list description, and each Item in it names the
            // Parameter passed back to GetDataElement with 10 as the second argument.
            foreach (IBaseItem block in new IBaseItem[] { new InfoItemObject(), new MessagesItemObject() })
            {
                XElement list = block.GetListDescribe();
                Console.WriteLine(list);
                foreach (XElement item in list.Elements("Item"))
                {
                    // The cast to object lets ?? put in the placeholder when GetDataElement
                    // returns null. An Item without a Parameter attribute throws
                    // NullReferenceException here.
                    Console.WriteLine((object)block.GetDataElement(item.Attribute("Parameter").Value, 10) ?? "(nothing to show)");
                }
            }

            Console.WriteLine("== Job scheduler");
            Basic_JobSchedulers.SimpleTrigger trigger = new Basic_JobSchedulers.SimpleTrigger();
            Console.WriteLine(trigger.InputHTML);
            // Parameter keys are the trigger's full type name with dots turned into underscores,
            // then "_" and the field name. For a type named A.B.SimpleTrigger, the last key would
            // be A_B_SimpleTrigger_RepeatCount.
            string prefix = trigger.GetType().FullName.Replace('.', '_') + "_";
            trigger.SetParameters(new NameValueCollection
            {
                { prefix + "StartTime", string.Empty },
                { prefix + "RepeatInterval", "2" },
                { prefix + "RepeatCount", "2" }
            });
            Console.WriteLine(trigger.Paramater);
            // Both jobs get the same trigger, and each Schedule call converts it with ToITrigger.
            // WaitAll blocks Main until both tasks end and rethrows as an AggregateException if
            // either task faults.
            Task.WaitAll(Schedule(trigger, new ShareHelper.TempPathJob()), Schedule(trigger, new Applications.SMS.Job()));

            if (args.Length > 1)
            {
                Console.WriteLine("== Program library");
                // Subscribed before Delete so that the deletions it causes are printed. e.Member
                // may be null, and then only the application is shown.
                EIIS.Extensions.MemberApplication.OnDelete += (sender, e) =>
                    Console.WriteLine("member application deleted: " + e.Application + (e.Member == null ? "" : " from " + e.Member.Type + " " + e.Member.Name));
                Console.WriteLine("unit roots: " + Share.YzUnitRootId + ", " + Share.ProxyUnitRootId + ", " + Share.ZgUnitRootId);
                // Only the ID attribute is set on the Program element passed to Delete.
                EIIS.AccessResources.ProgramLibrary.Delete(new XElement("Program", new XAttribute("ID", args[1])));
                Console.WriteLine("member applications left: " + EIIS.Extensions.MemberApplication.Application);
            }
        }

        /// <summary>
        /// Hosts the site as the platform's web server would, makes its database from the schema and the
        /// temporary files' folder when they are missing, and starts a request whose session holds the signed-in user.
        /// </summary>
        private static void Host(string site, string appData, Guid member)
        {
            // These AppDomain entries give System.Web the physical and virtual application paths a
            // real host would give it. They are set before the HttpContext below is created.
            AppDomain domain = AppDomain.CurrentDomain;
            domain.SetData(".appPath", site);
            domain.SetData(".appVPath", "/");
            domain.SetData(".hostingVirtualPath", "/");
            domain.SetData(".hostingInstallDir", Path.GetDirectoryName(typeof(object).Assembly.Location));
            // DataDirectory is the folder that |DataDirectory| in connection strings resolves to,
            // here App_Data/ under the site.
            domain.SetData("DataDirectory", appData);
            domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            // The database is built from EIISApplication.sql only when the file is missing. An
            // existing file is kept as it is, and later changes to the script are not applied to
            // it.
            if (!File.Exists(appData + "EIISApplication.sdf"))
            {
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + appData + "EIISApplication.sdf"))
                {
                    connection.Open();
                    // The whole script text runs as one command, so all its statements go through
                    // a single ExecuteNonQuery call.
                    new SqliteCommand(File.ReadAllText(appData + "EIISApplication.sql"), connection).ExecuteNonQuery();
                }
                Console.WriteLine("database made: " + appData + "EIISApplication.sdf");
            }
            // The request is for default.aspx with an empty query string, and anything written to
            // its response goes to the console.
            HttpContext context = new HttpContext(new SimpleWorkerRequest("default.aspx", "", Console.Out));
            // Attaches a new, writable, in-process session with a 20 minute timeout. A bare
            // HttpContext has none, and Session would otherwise be null for the writes below.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("example", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseUri, SessionStateMode.InProc, false));
            // Making this HttpContext.Current lets code that reads the static current context find
            // this request and its session.
            HttpContext.Current = context;
            // The three session entries hold the signed-in user object, the same ID as a string,
            // and the theme folder.
            context.Session["OnLineUser"] = new EIIS.OnLineUser(member);
            context.Session["MemID"] = member.ToString();
            context.Session["ThemePath"] = "/Themes/Default";
            Directory.CreateDirectory(Share.IO.GetAbsolutePath("/Temp"));
        }

        /// <summary>
        /// Adapts a Basic_JobSchedulers job to the scheduler. Each run gets a fresh
        /// JobExecutionContext and is logged with the time and job type after Execute returns, so a
        /// run that throws is not logged.
        /// </summary>
        private static Task Schedule(Basic_JobSchedulers.SimpleTrigger trigger, Basic_JobSchedulers.Job job)
        {
            return EIIS.JobSchedulers.Scheduler.Schedule(trigger.ToITrigger(), () =>
            {
                job.Execute(new Basic_JobSchedulers.JobExecutionContext());
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + job.GetType().FullName + " ran");
            });
        }
    }
}
