using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program works in its current directory (info.xml, ubox.txt, html), so tests run one at a time,
// each in a folder of its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZendaRio.Tests
{
    static class TestEnv
    {
        /// <summary>
        /// A fresh program folder as the current directory, with the shipped UpdateList.xml.
        /// </summary>
        public static void NewWorkDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zendario-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string shipped = Path.Combine(Path.GetDirectoryName(typeof(TestEnv).Assembly.Location), "UpdateList.xml");
            File.Copy(shipped, Path.Combine(dir, "UpdateList.xml"));
            Directory.SetCurrentDirectory(dir);
        }

        /// <summary>
        /// Starts the program as Program.Main does, without running its message loop.
        /// </summary>
        public static FrmMain Start()
        {
            FrmMain main = new FrmMain();
            new HideOnStartupApplicationContext(main);
            return main;
        }

        /// <summary>
        /// One event for the phone box stand-in.
        /// </summary>
        public static void BoxEvent(string line)
        {
            File.AppendAllText("ubox.txt", line + "\n");
        }

        public static StringWriter CaptureOutput()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            return output;
        }

        /// <summary>
        /// Runs the message loop until done() holds or five seconds pass.
        /// </summary>
        public static bool Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(owner, new object[] { null, EventArgs.Empty });
        }
    }
}
