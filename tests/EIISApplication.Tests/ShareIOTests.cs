/*
 * Tests Share.IO, which maps relative paths onto the folder named by the FileSavePath setting. It
 * also builds dated folder names, sizes and cleans attachment folders, and converts saved HTML to
 * display HTML and back. Relative paths are encrypted into download and display links bound to the
 * request's user. Each test gets a new hosting folder with a new user id and works under its own
 * /Tests/<guid>/ folder. Write is the shared helper that places a file at a relative path and
 * returns its absolute path.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
using Xunit;

namespace EIISApplication.Tests
{
    public class ShareIOTests
    {
        /// <summary>
        /// Every absolute path built from a relative one is expected to start with this prefix.
        /// </summary>
        private static readonly string Root = ConfigurationManager.AppSettings["FileSavePath"] + "/";
        private readonly Guid user = Guid.NewGuid();
        private readonly string folder = "/Tests/" + Guid.NewGuid() + "/";

        public ShareIOTests()
        {
            Hosting.Request(Hosting.NewFolder(), user);
        }

        /// <summary>
        /// Folders are created first so a file can go into a nested relative path; the slashes are
        /// swapped so Path.GetDirectoryName can split the backslash path where backslash is not a
        /// separator.
        /// </summary>
        private string Write(string relativePath, string text)
        {
            string path = Share.IO.GetAbsolutePath(relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path.Replace('\\', '/')));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void PathsMoveBetweenRelativeAndAbsolute()
        {
            string absolute = Share.IO.GetAbsolutePath("/Temp/a/b.txt");

            // A relative path becomes Root plus the rest, with backslashes; the leading slash is
            // optional.
            Assert.Equal(Root + @"Temp\a\b.txt", absolute);
            Assert.Equal(Root + @"Temp\b.txt", Share.IO.GetAbsolutePath("Temp/b.txt"));
            Assert.True(Share.IO.IsAbsolutePath(absolute));
            Assert.False(Share.IO.IsRelativePath(absolute));
            Assert.True(Share.IO.IsRelativePath("/Temp/a/b.txt"));
            Assert.False(Share.IO.IsRelativePath(@"C:\Temp\b.txt"));
            // A blank string or a drive path does not count as relative.
            Assert.False(Share.IO.IsRelativePath(" "));
            Assert.Equal("/Temp/a/b.txt", Share.IO.GetRelativePath(absolute));
            // A path outside Root is returned unchanged by both conversions.
            Assert.Equal(@"C:\Temp\b.txt", Share.IO.GetRelativePath(@"C:\Temp\b.txt"));
            Assert.Equal(@"C:\Temp\b.txt", Share.IO.GetAbsolutePath(@"C:\Temp\b.txt"));
            // ".." parts are resolved, so /Temp/a/../../b.txt lands directly under Root, but
            // climbing above Root throws.
            Assert.Equal(Root + "b.txt", Share.IO.GetAbsolutePath("/Temp/a/../../b.txt"));
            Assert.Throws<ArgumentException>(() => Share.IO.GetAbsolutePath("/Temp/../../etc/passwd"));
        }

        [Fact]
        public void RelativePathBuildersUseTheDateFolder()
        {
            string today = DateTime.Now.ToString("yyyyMMdd");

            // The date folder is yyyyMMdd and ignores the time of day.
            Assert.Equal("20070701", Share.IO.GetDateFolder(new DateTime(2007, 7, 1, 23, 59, 0)));
            // Parts are trimmed of spaces before they are joined.
            Assert.Equal("/Accessories/20070701/Mail/m1/", Share.IO.GetAccessoryRelativePath(new DateTime(2007, 7, 1), " Mail ", " m1 "));
            Assert.Equal("/Database/db1/", Share.IO.GetDatabaseRelativePath(" db1"));
            Assert.Equal("/Temp/" + today + "/u1/", Share.IO.GetTempRelativePath("u1 "));
            // A new temp path is the user's temp folder for today plus a new Guid, so two calls
            // never match.
            string[] parts = Share.IO.GetNewTempRelativePath("u1").Split('/');
            Assert.Equal(new string[] { "", "Temp", today, "u1" }, new ArraySegment<string>(parts, 0, 4));
            Assert.True(Guid.TryParse(parts[4], out Guid _));
            Assert.NotEqual(Share.IO.GetNewTempRelativePath("u1"), Share.IO.GetNewTempRelativePath("u1"));
        }

        [Fact]
        public void SizeCountsAFileOrEveryFileBelowAFolder()
        {
            Write(folder + "a.txt", "12345");
            Write(folder + "sub/b.txt", "123");

            // File.WriteAllText writes UTF-8 without a byte order mark, so these ASCII files take
            // 5 and 3 bytes. A folder counts everything below it, 5 + 3 = 8, and a missing path
            // counts 0.
            Assert.Equal(5, Share.IO.GetSize(folder + "a.txt"));
            Assert.Equal(8, Share.IO.GetSize(folder));
            Assert.Equal(0, Share.IO.GetSize(folder + "none.txt"));
        }

        [Fact]
        public void CleanAccessoriesKeepsNewFilesAndDeletesOldOnes()
        {
            string target = folder + "target/";
            Write(target + "kept.txt", "k");
            string old = Write(target + "old.txt", "o");
            string outsideOld = Write(folder + "temp/outside-old.txt", "x");
            Write(folder + "temp/new.txt", "n");

            string outside = Hosting.NewFolder() + "outside.txt";
            File.WriteAllText(outside, "s");

            // Files left of ':' are to be kept in target and files right of it removed. kept.txt
            // stays, temp/new.txt is brought into target, and old.txt is deleted. missing.txt and
            // the file outside Root are dropped.
            string result = Share.IO.GetCleanAccessories(target, target + "kept.txt|" + folder + "temp/new.txt|" + folder + "temp/missing.txt|" + outside
                + ":" + target + "old.txt|" + folder + "temp/outside-old.txt|" + Share.IO.GetAbsolutePath(target) + @"..\temp\outside-old.txt");

            Assert.Equal(target + "kept.txt|" + target + "new.txt", result);
            Assert.Equal("n", File.ReadAllText(Share.IO.GetAbsolutePath(target + "new.txt")));
            Assert.False(File.Exists(old));
            // outside-old.txt was named for removal, both relatively and as ..\temp from target,
            // but it lies outside target, so it is expected to survive.
            Assert.True(File.Exists(outsideOld));
            Assert.False(File.Exists(Share.IO.GetAbsolutePath(target + "outside.txt")));
            Assert.Equal(string.Empty, Share.IO.GetCleanAccessories(target, " "));
            // Listing order is not fixed, so the list is sorted; the folder given without a
            // trailing slash still yields paths that include one.
            string[] listed = Share.IO.GetAccessoriesInfoByPath(folder + "target").Split('|');
            Array.Sort(listed);
            Assert.Equal(new string[] { target + "kept.txt", target + "new.txt" }, listed);
            Assert.Equal(string.Empty, Share.IO.GetAccessoriesInfoByPath(folder + "none/"));
        }

        [Fact]
        public void LinksAreEncryptedForTheSignedInUser()
        {
            Write(folder + "a.txt", "a");
            // The path is encrypted in upper case; decrypting gives it back in lower case.
            string code = Share.IO.EncryptoRelativePath(folder + "A.txt");

            Assert.Equal((folder + "a.txt").ToLower(), Share.IO.DecryptoRelativePath(code));
            Assert.Equal(Share.IO.DownloadUrl + HttpUtility.UrlEncode(code), Share.IO.GetDownloadUrl(folder + "a.txt"));
            Assert.Equal(Share.IO.DisplayUrl + HttpUtility.UrlEncode(code), Share.IO.GetDisplayUrl(folder + "a.txt"));
            // Links are made only for files that exist, and an absolute path gives no code.
            Assert.Equal(string.Empty, Share.IO.GetDownloadUrl(folder + "none.txt"));
            Assert.Equal(string.Empty, Share.IO.GetDisplayUrl(folder + "none.txt"));
            Assert.Equal(string.Empty, Share.IO.EncryptoRelativePath(Share.IO.GetAbsolutePath(folder + "a.txt")));

            // The same path encrypted for another user gives a different code.
            Hosting.Request(Hosting.NewFolder(), Guid.NewGuid());
            Assert.NotEqual(code, Share.IO.EncryptoRelativePath(folder + "a.txt"));

            // With no user on the request, encryption and decryption both give empty strings.
            Hosting.Request(Hosting.NewFolder());
            Assert.Equal(string.Empty, Share.IO.EncryptoRelativePath(folder + "a.txt"));
            Assert.Equal(string.Empty, Share.IO.DecryptoRelativePath(code));
        }

        [Fact]
        public void HtmlLinksSwitchBetweenSavedAndDisplayed()
        {
            string target = folder + "target/";
            string temp = folder + "temp/";
            Write(target + "old.png", "o");
            Write(temp + "new.png", "n");
            Write(temp + "unused.png", "u");

            // The HTML holds display links to a new image in temp and to an existing one in
            // target.
            string saved = Share.IO.GetSaveHTML(target, temp,
                "<img src=\"" + Share.IO.GetDisplayUrl(temp + "new.png") + "\"><img src=\"" + Share.IO.GetDisplayUrl(target + "old.png") + "\">");

            // Saving rewrites each display link as DisplayUrl plus a plain path under target,
            // moves new.png into target, and leaves unused.png out of it.
            Assert.Equal("<img src=\"" + Share.IO.DisplayUrl + target + "new.png\"><img src=\"" + Share.IO.DisplayUrl + target + "old.png\">", saved);
            Assert.False(File.Exists(Share.IO.GetAbsolutePath(target + "unused.png")));
            // GetDisplayHTML turns the plain saved paths back into encrypted display links.
            Assert.Equal("<img src=\"" + Share.IO.GetDisplayUrl(target + "new.png") + "\"><img src=\"" + Share.IO.GetDisplayUrl(target + "old.png") + "\">",
                Share.IO.GetDisplayHTML(target, saved));
        }

        [Fact]
        public void MimeTypesComeFromTheRegistry()
        {
            // Extensions match regardless of case, and an unknown extension gives
            // "application/unknown".
            Assert.Equal("text/plain", Share.IO.GetMIMETypeByExtension(".txt"));
            Assert.Equal("application/pdf", Share.IO.GetMIMETypeByName("report.PDF"));
            Assert.Equal("application/unknown", Share.IO.GetMIMETypeByName("report.nosuchextension"));
        }
    }
}
