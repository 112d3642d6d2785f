/*
 * Checks that Compile writes each plan type and its schedules into the XML files of its Data
 * folder, and that it deletes them again. Each test starts from an empty Data folder. It saves
 * through the IBack interface and then loads the XML directly to read back elements by their ID
 * attribute. The static helpers (Reset, SaveDirectory, SaveFiles, SaveEncrypt, Schedule) are
 * shared with the scheduler and service tests, so those classes build their plans in the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CompileData;
using IBackUp;
using Microsoft.Win32;
using Xunit;

namespace RALVERO.Tests
{
    public class CompileTests
    {
        // Compile keeps its plans in the Data folder beside CompileData.dll.
        internal static readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(Compile).Assembly.Location), "Data");

        /// <summary>
        /// xUnit makes a new instance for each test, so every test begins with an empty Data
        /// folder.
        /// </summary>
        public CompileTests()
        {
            Reset();
        }

        internal static void Reset()
        {
            // Deletes recursively, so plan files, schedules and logs left by any earlier test are
            // removed.
            if (Directory.Exists(Data)) Directory.Delete(Data, true);
            Directory.CreateDirectory(Data);
        }

        static XElement Plan(string file, string id)
        {
            // Single throws when no element or more than one element has the ID, so a plan saved
            // twice under one name would fail here.
            return XDocument.Load(Path.Combine(Data, file)).Root.Elements()
                .Single(e => (string)e.Attribute("ID") == id);
        }

        /// <summary>
        /// Type 0 is the directory plan. The defaults copy "/src" with subfolders, and a failed
        /// save reports its status text as the assertion message.
        /// </summary>
        internal static IBack SaveDirectory(string name, string destination, string source = "/src", bool subDir = true)
        {
            IBack plan = new Compile();
            plan.BackUp_Type = 0;
            plan.DirNameIdentifier = name;
            plan.DirDescrIdentifier = "docs";
            plan.DirSourceDirectory = source;
            plan.DirDestDirectory = destination;
            plan.DirSubDir = subDir;
            string status;
            Assert.True(plan.SaveDirectory(out status), status);
            return plan;
        }

        internal static void SaveFiles(string name, params string[] files)
        {
            // Files plans saved without a destination go to "/dst".
            SaveFiles(name, "/dst", files);
        }

        internal static void SaveFiles(string name, string destination, string[] files)
        {
            IBack plan = new Compile();
            plan.FileNameIdentifier = name;
            plan.fileDirList = files.ToList();
            plan.FileDestDirectory = destination;
            string status;
            Assert.True(plan.SaveFile(out status), status);
        }

        static void SaveEncrypt(string name, params string[] files)
        {
            // The defaults encrypt, do not move, and write to "/enc".
            SaveEncrypt(name, true, false, "/enc", files);
        }

        internal static void SaveEncrypt(string name, bool encrypt, bool move, string destination, string[] files)
        {
            IBack plan = new Compile();
            plan.EncryNameIdentifier = name;
            plan.EncryList = files.ToList();
            plan.EncryType = encrypt;
            plan.EncryMove = move;
            plan.EncryDestDirectory = destination;
            string status;
            Assert.True(plan.SaveEncrypt(out status), status);
        }

        static string[] Sources(string file, string id)
        {
            // Returns the Source paths in document order, so the assertions also check the order
            // in which they were saved.
            return Plan(file, id).Element("FileList").Elements("Source").Select(e => e.Value).ToArray();
        }

        [Fact]
        public void Saves_a_plan_of_each_type_into_its_xml()
        {
            SaveDirectory("Dir1", "/backup");
            SaveFiles("Files1", "/a/1.txt", "/a/2.txt");
            SaveEncrypt("Enc1", "/a/secret.txt");
            IBack ss = new Compile();
            ss.SSafeNameIdentifier = "SS1";
            ss.SSafeSourceDirectory = "/vss/srcsafe.ini";
            ss.SSafeInstallDrive = "/";
            ss.SSafeDestDirectory = "/ssbk";
            ss.SSafePassword = "N/A";
            string status;
            // SourceSafe has no helper here, so its plan is filled in and saved directly.
            Assert.True(ss.SaveSSafe(out status), status);

            XElement dir = Plan("Directory.xml", "Dir1");
            Assert.Equal("/src", dir.Element("Source").Value);
            Assert.Equal("/backup", dir.Element("Destination").Value);
            // Boolean settings are stored as the text "True" or "False".
            Assert.Equal("True", dir.Element("SubDir").Value);
            Assert.Equal(new[] { "/a/1.txt", "/a/2.txt" }, Sources("Files.xml", "Files1"));
            Assert.Equal("/dst", Plan("Files.xml", "Files1").Element("Destination").Value);
            Assert.Equal(new[] { "/a/secret.txt" }, Sources("Encrypt.xml", "Enc1"));
            Assert.Equal("True", Plan("Encrypt.xml", "Enc1").Element("ProcessType").Value);
            XElement sourceSafe = Plan("SSafe.xml", "SS1");
            Assert.Equal("/vss/srcsafe.ini", sourceSafe.Element("Source").Value);
            Assert.Equal("/ssbk", sourceSafe.Element("Destination").Value);
            Assert.Equal("N/A", sourceSafe.Element("SSPassword").Value);
        }

        [Fact]
        public void Saving_an_existing_plan_again_updates_it_and_a_new_name_is_added()
        {
            SaveDirectory("Dir1", "/backup");
            // The second save under "Dir1" replaces its destination. Plan would throw if it had
            // added a second "Dir1".
            SaveDirectory("Dir1", "/elsewhere");
            SaveDirectory("Dir2", "/two");

            Assert.Equal("/elsewhere", Plan("Directory.xml", "Dir1").Element("Destination").Value);
            Assert.Equal("/two", Plan("Directory.xml", "Dir2").Element("Destination").Value);
        }

        [Fact]
        public void Saving_a_file_list_again_drops_every_path_left_out()
        {
            SaveFiles("Files1", "/a/1.txt", "/a/2.txt", "/a/3.txt", "/a/4.txt");
            // The second list replaces the first: 2 and 3 are dropped, 5 is added, and 1 and 4
            // keep their order.
            SaveFiles("Files1", "/a/1.txt", "/a/4.txt", "/a/5.txt");
            SaveEncrypt("Enc1", "/a/1.txt", "/a/2.txt", "/a/3.txt", "/a/4.txt");
            SaveEncrypt("Enc1", "/a/4.txt");

            Assert.Equal(new[] { "/a/1.txt", "/a/4.txt", "/a/5.txt" }, Sources("Files.xml", "Files1"));
            Assert.Equal(new[] { "/a/4.txt" }, Sources("Encrypt.xml", "Enc1"));
        }

        [Fact]
        public void A_plan_that_cannot_be_written_fails_to_save_and_leaves_no_unfinished_file()
        {
            IBack plan = new Compile();
            plan.FileNameIdentifier = "Files1";
            string status;
            // No file list: the new file cannot be finished.
            Assert.False(plan.SaveFile(out status));
            Assert.Contains("failed to save", status);
            Assert.False(File.Exists(Path.Combine(Data, "Files.xml")));
            // The failed attempt does not stop the same name from being saved once a list is
            // given.
            SaveFiles("Files1", "/a/1.txt");

            // A plan file that is not whole XML cannot take the plan.
            File.WriteAllText(Path.Combine(Data, "Directory.xml"), "<Directory><BackupName ID=\"Dir0\">");
            IBack dir = new Compile();
            dir.DirNameIdentifier = "Dir1";
            Assert.False(dir.SaveDirectory(out status));
            Assert.Contains("failed to save", status);
        }

        /// <summary>
        /// Saves a weekly schedule for Tuesday at 10:30 and returns the plan so that callers can
        /// change and save it again.
        /// </summary>
        internal static IBack Schedule(int type, string name)
        {
            IBack schedule = new Compile();
            schedule.ScheduleType = type;
            schedule.ScheduleName = name;
            schedule.ScheduleOccurrence = "Weekly";
            schedule.ScheduleDate = "12/14/2026";
            schedule.ScheduleTime = "10:30";
            schedule.Tuesday = true;
            schedule.Enabled = true;
            string status;
            Assert.True(schedule.SaveSchedule(out status), status);
            return schedule;
        }

        [Fact]
        public void SaveSchedule_writes_the_type_schedule_file_and_the_registry()
        {
            Schedule(0, "Dir1");
            Schedule(3, "SS1");

            // The schedule file depends on the type: 0 writes Dir_Schedule.xml and 3 writes
            // SSafe_Schedule.xml.
            XElement dir = XDocument.Load(Path.Combine(Data, "Dir_Schedule.xml")).Root.Element("ScheduleName");
            Assert.Equal("Dir1", (string)dir.Attribute("ID"));
            Assert.Equal("Weekly", dir.Element("Occurrence").Value);
            Assert.Equal("10:30", dir.Element("Time").Value);
            Assert.Equal("True", dir.Element("Tuesday").Value);
            // Days that were not set are written as "False", not left out.
            Assert.Equal("False", dir.Element("Monday").Value);
            Assert.Equal("SS1", (string)XDocument.Load(Path.Combine(Data, "SSafe_Schedule.xml")).Root.Element("ScheduleName").Attribute("ID"));

            // The registry copy sits under the current user at GARLATIX, then the type number,
            // then the plan name.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\GARLATIX\0\Dir1"))
            {
                Assert.Equal("10:30", key.GetValue("TimeToRun"));
                Assert.Equal("True", key.GetValue("Tuesday"));
                // AppPath is written with backslashes, so they are swapped for '/' before being
                // compared with the Data path.
                Assert.Equal(Data, key.GetValue("AppPath").ToString().Replace('\\', '/'));
            }
        }

        [Fact]
        public void DeleteBackupPlan_removes_the_plan_and_its_schedule_elements()
        {
            SaveDirectory("Dir1", "/backup");
            SaveDirectory("Dir2", "/two");
            Schedule(0, "Dir1");
            Schedule(0, "Dir2");

            IBack delete = new Compile();
            delete.BackUp_Type = 0;
            delete.GenericNameIdentifier = "Dir1";
            string status;
            Assert.True(delete.DeleteBackupPlan(out status), status);
            // A second delete of the same name finds nothing and returns false.
            Assert.False(delete.DeleteBackupPlan(out status));

            Assert.Equal(new[] { "Dir2" }, XDocument.Load(Path.Combine(Data, "Directory.xml")).Root.Elements().Select(e => (string)e.Attribute("ID")));
            // The schedule of the deleted plan is removed along with the plan, and Dir2's entries
            // remain in both files.
            Assert.Equal(new[] { "Dir2" }, XDocument.Load(Path.Combine(Data, "Dir_Schedule.xml")).Root.Elements().Select(e => (string)e.Attribute("ID")));
        }
    }
}
