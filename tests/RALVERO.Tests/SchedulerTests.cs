using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using IBackUp;
using RALVEROSvc;
using Xunit;

namespace RALVERO.Tests
{
    public class SchedulerTests
    {
        readonly string Data = CompileTests.Data;

        public SchedulerTests()
        {
            CompileTests.Reset();
        }

        static void Schedule(string name, string occurrence, DateTime time, bool enabled, params DayOfWeek[] days)
        {
            IBack schedule = CompileTests.Schedule(0, name);
            schedule.ScheduleOccurrence = occurrence;
            schedule.ScheduleDate = time.ToShortDateString();
            schedule.ScheduleTime = time.ToShortTimeString();
            schedule.Enabled = enabled;
            schedule.Tuesday = false;
            foreach (DayOfWeek day in days)
            {
                typeof(IBack).GetProperty(day.ToString()).SetValue(schedule, true);
            }
            string status;
            Assert.True(schedule.SaveSchedule(out status), status);
        }

        [Fact]
        public void Load_XML_File_reads_a_schedule_and_Append_Last_Run_records_a_run()
        {
            CompileTests.SaveDirectory("Dir1", "/backup");
            CompileTests.Schedule(0, "Dir1");
            clsLoadData load = new clsLoadData();

            DataRow row = load.Load_XML_File(Path.Combine(Data, "Dir_Schedule.xml")).Rows[0];
            load.Append_Last_Run(Path.Combine(Data, "Directory.xml"), "Dir1", "Monday, 14 December 2026 10:30:00");

            Assert.Equal(new object[] { "Weekly", "12/14/2026", "10:30", "False", "True" }, row.ItemArray.Take(5));
            Assert.Equal("Dir1", row[11]);
            Assert.Equal("Monday, 14 December 2026 10:30:00", XDocument.Load(Path.Combine(Data, "Directory.xml")).Root.Element("BackupName").Element("Last_Run").Value);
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
            var plans = new[] { "Daily", "OnceDue", "OnceLater", "OtherDay", "Disabled" };
            foreach (string plan in plans)
            {
                CompileTests.SaveDirectory(plan, Path.Combine(home, plan), source);
            }
            Schedule("Daily", "Daily", now.AddMinutes(-1), true, Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().ToArray());
            Schedule("OnceDue", "One Time", now.AddMinutes(-1), true);
            Schedule("OnceLater", "One Time", now.AddMinutes(2), true);
            Schedule("OtherDay", "Weekly", now.AddMinutes(-1), true, tomorrow);
            Schedule("Disabled", "Weekly", now.AddMinutes(-1), false, today);
            Directory.CreateDirectory(Path.Combine(install, "Data"));
            File.WriteAllText(Path.Combine(install, "RALVERO SAFE.exe"), "");
            foreach (string file in Directory.GetFiles(Data))
            {
                File.Copy(file, Path.Combine(install, "Data", Path.GetFileName(file)));
            }
            Environment.SetEnvironmentVariable("HOME", home);

            var service = new RALVEROSvc.RALVEROSvc();
            MethodInfo tick = service.GetType().GetMethod("ServiceTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            tick.Invoke(service, new object[] { null, null });

            Assert.Equal(install, clsParentData.Exe_Path);
            Assert.Equal(new[] { true, true, false, false, false }, plans.Select(p => Directory.Exists(Path.Combine(home, p))));
            var lastRun = XDocument.Load(Path.Combine(install, "Data", "Directory.xml")).Root.Elements().ToDictionary(e => (string)e.Attribute("ID"), e => e.Element("Last_Run").Value);
            Assert.NotEqual("", lastRun["Daily"]);
            Assert.Equal("", lastRun["OtherDay"]);

            Directory.Delete(Path.Combine(home, "Daily"), true);
            Directory.Delete(Path.Combine(home, "OnceDue"), true);
            tick.Invoke(service, new object[] { null, null });
            Assert.False(Directory.Exists(Path.Combine(home, "Daily")));
            Assert.False(Directory.Exists(Path.Combine(home, "OnceDue")));
        }
    }
}
