/*
 * Checks start-up: the main window and the popup start hidden, an html folder exists, and a second
 * start deletes cache files from before today while keeping today's. The second test points
 * UpdateList.xml at a local folder and calls the private chkUpdate. It expects a remote version of
 * 2.2 to be reported as newer and 2.1 not.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Xunit;
using static ZendaRio.Tests.TestEnv;

namespace ZendaRio.Tests
{
    public class StartTests
    {
        [Fact]
        public void Starts_hidden_with_the_popup_and_keeps_only_todays_cache()
        {
            NewWorkDir();
            using FrmMain main = Start();
            Assert.False(main.Visible);
            Assert.False(Field<FrmTel>(main, "__fPopupFrm").Visible);
            Assert.True(Directory.Exists("html"));

            File.WriteAllText("html/old.json", "{}");
            File.WriteAllText("html/new.json", "{}");
            // Mono takes a file's creation time from its write time where that is older.
            File.SetCreationTime("html/old.json", DateTime.Today.AddDays(-1));
            File.SetLastWriteTime("html/old.json", DateTime.Today.AddDays(-1));
            // Starting again runs the cache clean-up; the returned window is disposed at once.
            Start().Dispose();
            Assert.False(File.Exists("html/old.json"));
            Assert.True(File.Exists("html/new.json"));
        }

        [Fact]
        public void Update_check_reports_only_a_newer_remote_version()
        {
            NewWorkDir();
            using FrmMain main = Start();
            // Waits for the start-up update check on the background worker to finish, so it does
            // not overlap the direct calls below.
            Assert.True(Pump(() => !Field<BackgroundWorker>(main, "bgUpdate").IsBusy));

            string remote = Path.GetFullPath("remote");
            Directory.CreateDirectory(remote);
            // Replaces the url "." in the copied list with the absolute path of the remote folder.
            File.WriteAllText("UpdateList.xml", File.ReadAllText("UpdateList.xml").Replace("<Url>.</Url>", "<Url>" + remote + "</Url>"));
            MethodInfo chkUpdate = typeof(FrmMain).GetMethod("chkUpdate", BindingFlags.Instance | BindingFlags.NonPublic);

            File.WriteAllText("remote/UpdateList.xml", "<AutoUpdater><Application><Version>2.2</Version></Application></AutoUpdater>");
            Assert.True((bool)chkUpdate.Invoke(main, null));
            File.WriteAllText("remote/UpdateList.xml", "<AutoUpdater><Application><Version>2.1</Version></Application></AutoUpdater>");
            Assert.False((bool)chkUpdate.Invoke(main, null));
        }
    }
}
