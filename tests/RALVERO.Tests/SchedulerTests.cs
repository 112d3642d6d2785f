/*
 * Checks the service's scheduler. clsLoadData reads a schedule file and records a last run. A
 * timer tick finds the install folder and runs only the plans that are due, once each. Plans are
 * saved to the Data folder through CompileTests. Install copies them into a fake install folder
 * below a temporary HOME and returns a call to the service's private tick method. Exe_Path is
 * shared static state, so the constructor clears it before each test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Xml.Linq;
using IBackUp;
using RALVEROSvc;
using Xunit;

namespace RALVERO.Tests
{
    public class SchedulerTests
    {
        readonly string Data = CompileTests.Data;

        /// <summary>
        /// Clearing Exe_Path makes each test's service search for its install folder again.
        /// </summary>
        public SchedulerTests()
        {
            CompileTests.Reset();
            clsParentData.Exe_Path = null;
        }

        static void Schedule(string name, string occurrence, DateTime time, bool enabled, params DayOfWeek[] days)
        {
            // CompileTests.Schedule first saves a weekly Tuesday schedule. The changes below are
            // saved again under the same name, which replaces that entry.
            IBack schedule = CompileTests.Schedule(0, name);
            schedule.ScheduleOccurrence = occurrence;
            schedule.ScheduleDate = time.ToShortDateString();
            schedule.ScheduleTime = time.ToShortTimeString();
            schedule.Enabled = enabled;
            // Tuesday is cleared so that the schedule runs only on the days passed in.
            schedule.Tuesday = false;
            foreach (DayOfWeek day in days)
            {
                // IBack has one boolean property per weekday, named like the DayOfWeek value, for
                // example "Friday".
                typeof(IBack).GetProperty(day.ToString()).SetValue(schedule, true);
            }
            string status;
            Assert.True(schedule.SaveSchedule(out status), status);
        }

        // Installs the saved plans in a folder below home, where the service looks for them, and
        // hands back one tick of a new service.
        Action Install(string home, string install)
        {
            Directory.CreateDirectory(Path.Combine(install, "Data"));
            // The file is empty, so only its name and presence in the folder matter.
            File.WriteAllText(Path.Combine(install, "RALVERO SAFE.exe"), "");
            foreach (string file in Directory.GetFiles(Data))
            {
                File.Copy(file, Path.Combine(install, "Data", Path.GetFileName(file)));
            }
            // HOME points at the test's folder, so the search for the install folder starts there.
            Environment.SetEnvironmentVariable("HOME", home);
            var service = new RALVEROSvc.RALVEROSvc();
            // ServiceTimer_Tick is private, so it is found by reflection and invoked with null
            // sender and arguments.
            MethodInfo tick = service.GetType().GetMethod("ServiceTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            return () => tick.Invoke(service, new object[] { null, null });
        }

        [Fact]
        public void Load_XML_File_reads_a_schedule_and_Append_Last_Run_records_a_run()
        {
            CompileTests.SaveDirectory("Dir1", "/backup");
            CompileTests.Schedule(0, "Dir1");
            clsLoadData load = new clsLoadData();

            // Load_XML_File returns the schedule as a table with one row per plan.
            DataRow row = load.Load_XML_File(Path.Combine(Data, "Dir_Schedule.xml")).Rows[0];
            Assert.True(load.Append_Last_Run(Path.Combine(Data, "Directory.xml"), "Dir1", "Monday, 14 December 2026 10:30:00"));
            // Files.xml was never written, so there is no Dir1 in it and the call returns false.
            Assert.False(load.Append_Last_Run(Path.Combine(Data, "Files.xml"), "Dir1", "Monday, 14 December 2026 10:30:00"));

            // The first five columns are occurrence, date, time, Monday and Tuesday; column 11
            // holds the plan's ID.
            Assert.Equal(new object[] { "Weekly", "12/14/2026", "10:30", "False", "True" }, row.ItemArray.Take(5));
            Assert.Equal("Dir1", row[11]);
            Assert.Equal("Monday, 14 December 2026 10:30:00", XDocument.Load(Path.Combine(Data, "Directory.xml")).Root.Element("BackupName").Element("Last_Run").Value);
        }

        [Fact]
        public async Task A_tick_waits_for_a_plan_that_an_earlier_tick_still_runs_and_the_others_due_still_run()
        {
            string home = Path.Combine(Path.GetTempPath(), "ralvero-" + Guid.NewGuid().ToString("N"));
            string slow = Path.Combine(home, "slow"), quick = Path.Combine(home, "quick");
            // A directory plan copies the source tree under its full path, without the leading
            // '/', below the destination.
            string slowCopy = Path.Combine(home, "SlowCopy", slow.TrimStart('/'));
            Directory.CreateDirectory(slow);
            Directory.CreateDirectory(quick);
            File.WriteAllText(Path.Combine(quick, "a.txt"), "alpha");
            // Copying a named pipe waits until something opens it to write: the run lasts until then.
            string pipe = Path.Combine(slow, "pipe"), held = Path.Combine(home, "held");
            // mkfifo needs a Unix system, so this test only runs there.
            Process.Start("mkfifo", "\"" + pipe + "\"").WaitForExit();
            DateTime now = DateTime.Now;
            CompileTests.SaveDirectory("Slow", Path.Combine(home, "SlowCopy"), slow);
            CompileTests.SaveDirectory("Quick", Path.Combine(home, "QuickCopy"), quick);
            Schedule("Slow", "One Time", now, true);
            Schedule("Quick", "One Time", now, true);
            string install = Path.Combine(home, "install");
            Action tick = Install(home, install);
            // The service finds its folder once a process, so this one is named to it.
            clsParentData.Exe_Path = install;

            Task first = Task.Run(tick);
            // Waits up to 100 times 100 ms, 10 seconds in all, for the first run of Slow to create
            // its copy folder.
            for (int wait = 0; wait < 100 && !Directory.Exists(slowCopy); wait++) await Task.Delay(100);
            // Time for the run to reach the pipe, on a busy machine too.
            await Task.Delay(1500);
            // A second run of Slow would copy this file, which does not wait.
            File.Move(pipe, held);
            // An ordinary file now sits at the pipe's path, so only a second run of Slow would
            // copy it.
            File.WriteAllText(pipe, "second run");
            Task second = Task.Run(tick);
            await Task.Delay(2000);
            // Two seconds later nothing named "pipe" has been copied, so the second tick has not
            // started Slow again.
            Assert.False(File.Exists(Path.Combine(slowCopy, "pipe")));
            // Opening the moved fifo for writing releases the copy that the first run is blocked
            // on.
            File.OpenWrite(held).Dispose();
            await Task.WhenAll(first, second);

            // Quick was copied although Slow was blocked.
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(home, "QuickCopy", quick.TrimStart('/'), "a.txt")));
            // The first element is Slow, saved first, and its Last_Run is set once its run ends.
            Assert.NotEqual("", XDocument.Load(Path.Combine(install, "Data", "Directory.xml")).Root.Element("BackupName").Element("Last_Run").Value);
        }

        [Fact]
        public void Service_finds_the_install_folder_in_home_and_runs_the_plans_that_are_due_once()
        {
            string home = Path.Combine(Path.GetTempPath(), "ralvero-" + Guid.NewGuid().ToString("N"));
            string install = Path.Combine(home, "apps", "RALVERO SAFE"), source = Path.Combine(home, "src");
            Directory.CreateDirectory(source);
            File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
            DateTime now = DateTime.Now;
            DayOfWeek today = now.DayOfWeek, tomorrow = now.AddDays(1).DayOfWeek;
            // The expected folders below follow this order: true, true, false, false, false, true.
            var plans = new[] { "Daily", "OnceDue", "OnceLater", "OtherDay", "Disabled", "RanYesterday" };
            foreach (string plan in plans)
            {
                CompileTests.SaveDirectory(plan, Path.Combine(home, plan), source);
            }
            Schedule("Daily", "Daily", now.AddMinutes(-1), true, Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().ToArray());
            // Run late in the evening yesterday: less than a day ago, but on an earlier day.
            Schedule("RanYesterday", "Daily", now.AddMinutes(-1), true, Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().ToArray());
            // Midnight today minus one second is 23:59:59 yesterday.
            DateTime lateYesterday = now.Date.AddSeconds(-1);
            // The last run is written as long date plus long time, the same form used for the last
            // run checked above.
            new clsLoadData().Append_Last_Run(Path.Combine(Data, "Directory.xml"), "RanYesterday", lateYesterday.ToLongDateString() + " " + lateYesterday.ToLongTimeString());
            Schedule("OnceDue", "One Time", now.AddMinutes(-1), true);
            // Two minutes ahead, so it is not yet due at the tick.
            Schedule("OnceLater", "One Time", now.AddMinutes(2), true);
            Schedule("OtherDay", "Weekly", now.AddMinutes(-1), true, tomorrow);
            // Today is ticked but the schedule is disabled, so it does not run.
            Schedule("Disabled", "Weekly", now.AddMinutes(-1), false, today);
            Action tick = Install(home, install);

            tick();

            // After the tick, Exe_Path holds the install folder the service found below HOME.
            Assert.Equal(install, clsParentData.Exe_Path);
            Assert.Equal(new[] { true, true, false, false, false, true }, plans.Select(p => Directory.Exists(Path.Combine(home, p))));
            var lastRun = XDocument.Load(Path.Combine(install, "Data", "Directory.xml")).Root.Elements().ToDictionary(e => (string)e.Attribute("ID"), e => e.Element("Last_Run").Value);
            Assert.NotEqual("", lastRun["Daily"]);
            Assert.Equal("", lastRun["OtherDay"]);

            Directory.Delete(Path.Combine(home, "Daily"), true);
            Directory.Delete(Path.Combine(home, "OnceDue"), true);
            // The folders are deleted before the second tick, so any rerun on the same day would
            // recreate them.
            tick();
            Assert.False(Directory.Exists(Path.Combine(home, "Daily")));
            Assert.False(Directory.Exists(Path.Combine(home, "OnceDue")));
        }
    }
}
