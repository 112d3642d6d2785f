/*
 * Runs plans that Compile saved, through RALVEROServ: directory, file, encryption and SourceSafe.
 * Each run checks both the status text it returns and the files it leaves on disk. Each test has
 * its own temporary folder with a small source tree. The constructor empties the shared Data
 * folder, and plans are saved into it with the CompileTests helpers before they are run by type
 * number and name. One test also drives the desktop program's run class by reflection to check its
 * error log.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CompileData;
using IBackUp;
using RALVEROService;
using Xunit;

namespace RALVERO.Tests
{
    // Plans saved by Compile into its Data folder, run the way the program runs them.
    public class ServiceTests
    {
        readonly string Data = CompileTests.Data;
        /// <summary>
        /// A new GUID per instance keeps each test's files apart.
        /// </summary>
        readonly string Temp = Path.Combine(Path.GetTempPath(), "ralvero-" + Guid.NewGuid().ToString("N"));
        readonly RALVEROServ Service = new RALVEROServ();

        public ServiceTests()
        {
            CompileTests.Reset();
            // The source tree is src/a.txt holding "alpha" and src/sub/b.txt holding "beta".
            Directory.CreateDirectory(Path.Combine(Temp, "src", "sub"));
            File.WriteAllText(Path.Combine(Temp, "src", "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(Temp, "src", "sub", "b.txt"), "beta");
        }

        string Src(string name) { return Path.Combine(Temp, "src", name); }

        string Copied(string destination, string name)
        {
            // For example, with Temp at /tmp/x, the copy of sub/b.txt in tree is
            // tree/tmp/x/src/sub/b.txt.
            return Path.Combine(destination, Path.Combine(Temp, "src").TrimStart('/'), name);
        }

        [Fact]
        public void Directory_plan_copies_the_tree_with_SubDir_and_only_the_top_folder_without()
        {
            string tree = Path.Combine(Temp, "tree"), top = Path.Combine(Temp, "top");
            CompileTests.SaveDirectory("Tree", tree, Path.Combine(Temp, "src"), true);
            CompileTests.SaveDirectory("Top", top, Path.Combine(Temp, "src"), false);
            CompileTests.SaveDirectory("Missing", top, Path.Combine(Temp, "missing"), false);

            // A failed run leaves the next one to copy as usual.
            Assert.Contains("Failed", Service.StartExternally(0, "Missing", Data));
            Assert.Contains("Completed Successfully", Service.StartExternally(0, "Tree", Data));
            Assert.Contains("Completed Successfully", Service.StartExternally(0, "Top", Data));

            Assert.Equal("beta", File.ReadAllText(Copied(tree, "sub/b.txt")));
            Assert.Equal("alpha", File.ReadAllText(Copied(top, "a.txt")));
            // Without SubDir, only the files at the top of the source are copied.
            Assert.False(File.Exists(Copied(top, "sub/b.txt")));
            // The first element is Tree, whose Last_Run is set by its run.
            Assert.NotEqual("", XDocument.Load(Path.Combine(Data, "Directory.xml")).Root.Elements().First().Element("Last_Run").Value);
        }

        [Fact]
        public void A_file_held_open_by_another_program_fails_the_run_of_each_copying_type()
        {
            CompileTests.SaveDirectory("Tree", Path.Combine(Temp, "tree"), Path.Combine(Temp, "src"), true);
            CompileTests.SaveDirectory("Top", Path.Combine(Temp, "top"), Path.Combine(Temp, "src"), false);
            CompileTests.SaveFiles("Files", Path.Combine(Temp, "files"), new[] { Src("a.txt"), Src("sub/b.txt") });
            // An encryption run needs the password log in place.
            File.WriteAllText(Path.Combine(Data, "Encrypt_log.txt"), "Password:secret" + Environment.NewLine);
            // b.txt is listed before a.txt, and the empty destination leaves the output beside the
            // source.
            CompileTests.SaveEncrypt("Lock", true, false, "", new[] { Src("sub/b.txt"), Src("a.txt") });

            // FileShare.None keeps every other open of b.txt from succeeding while the handle is
            // held.
            using (File.Open(Src("sub/b.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.Contains("Failed", Service.StartExternally(0, "Tree", Data));
                Assert.Contains("Failed", Service.StartExternally(1, "Files", Data));
                Assert.Contains("Failed", Service.StartExternally(2, "Lock", Data));
            }
            using (File.Open(Src("a.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.Contains("Failed", Service.StartExternally(0, "Top", Data));
            }
            // a.txt, listed before the locked file, was still copied by the Files run.
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(Temp, "files", "a.txt")));
            // a.txt.enc exists, so the encryption run went on past the locked b.txt.
            Assert.True(File.Exists(Src("a.txt.enc")));
        }

        [Fact]
        public void Files_plan_copies_each_file_and_StartInternally_reports_completion()
        {
            string destination = Path.Combine(Temp, "files");
            CompileTests.SaveFiles("Files", destination, new[] { Src("a.txt"), Src("sub/b.txt") });

            Assert.Contains("Completed Successfully", Service.StartInternally(1, "Files", Data));

            // file_result is set true by a run in which every file was copied.
            Assert.True(Service.file_result);
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(destination, "a.txt")));
            // Files plans put each file directly in the destination by its name, without its
            // source path.
            Assert.Equal("beta", File.ReadAllText(Path.Combine(destination, "b.txt")));
        }

        [Fact]
        public void Encryption_plan_encrypts_and_its_decryption_gives_back_the_original_file()
        {
            // There is no log yet, so the password check fails.
            Assert.False(Service.Check_Password(Data));
            File.WriteAllText(Path.Combine(Data, "Encrypt_log.txt"), "Password:secret" + Environment.NewLine);
            Assert.True(Service.Check_Password(Data));
            // The check leaves the log free to be written again.
            File.WriteAllText(Path.Combine(Data, "Encrypt_log.txt"), "Password:secret" + Environment.NewLine);
            string restored = Path.Combine(Temp, "restored");
            CompileTests.SaveEncrypt("Lock", true, false, "", new[] { Src("a.txt") });
            // Unlock decrypts a.txt.enc and sends the result to restored.
            CompileTests.SaveEncrypt("Unlock", false, true, restored, new[] { Src("a.txt.enc") });

            Assert.Contains("Completed Successfully", Service.StartExternally(2, "Lock", Data));
            Assert.NotEqual(File.ReadAllBytes(Src("a.txt")), File.ReadAllBytes(Src("a.txt.enc")));
            Assert.Contains("Completed Successfully", Service.StartExternally(2, "Unlock", Data));

            // The output drops the ".enc" ending and leaves only a.txt in restored.
            Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(restored).Select(Path.GetFileName));
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(restored, "a.txt")));
        }

        void SaveSourceSafe(string logon = null)
        {
            IBack plan = new Compile();
            plan.SSafeNameIdentifier = "SS";
            // The install drive is the temp folder, so the SourceSafe install folder is looked for
            // below it.
            plan.SSafeInstallDrive = Temp + "/";
            plan.SSafeSourceDirectory = Path.Combine(Temp, "vss", "srcsafe.ini");
            plan.SSafeDestDirectory = Path.Combine(Temp, "ssbk");
            // "N/A" is what the plan holds when no network logon is given.
            plan.SSafePassword = plan.SSafeUser = plan.SSafeUserPassword = "N/A";
            if (logon != null)
            {
                plan.SSafeUser = logon;
                plan.SSafeUserPassword = "pw";
            }
            string status;
            Assert.True(plan.SaveSSafe(out status), status);
        }

        [Fact]
        public void SourceSafe_plan_writes_the_ssarc_command_into_Backup_bat()
        {
            // Creating this folder lets the run find the SourceSafe install.
            Directory.CreateDirectory(Path.Combine(Temp, "Program Files", "Microsoft Visual SourceSafe"));
            SaveSourceSafe();

            Service.StartExternally(3, "SS", Data);

            string command = File.ReadAllText(Path.Combine(Data, "Backup.bat"));
            // The command runs ssarc.exe on the folder that holds srcsafe.ini. Its archive name in
            // the destination starts with "SourceSafe_BK_".
            Assert.StartsWith("\"" + Temp + "/Program Files\\Microsoft Visual SourceSafe\\ssarc.exe\" -d- -s\"" + Temp + "/vss\" -l \"" + Temp + "/ssbk\\SourceSafe_BK_", command);
            Assert.True(Directory.Exists(Path.Combine(Temp, "ssbk")));

            // A network logon, with the domain the machine reports, maps the drive first.
            SaveSourceSafe("bob");
            Service.StartExternally(3, "SS", Data);
            // With a logon, the first line of Backup.bat maps the drive for the domain user before
            // the archive command.
            Assert.Contains("\\bob /PERSISTENT:yes", File.ReadAllLines(Path.Combine(Data, "Backup.bat"))[0]);
        }

        [Fact]
        public void Errors_of_a_delete_and_of_a_SourceSafe_run_are_appended_to_their_error_logs()
        {
            // Compile writes its error log beside CompileData.dll, not in Data.
            string compileLog = Path.Combine(Path.GetDirectoryName(typeof(Compile).Assembly.Location), "Error_Log.txt");
            File.Delete(compileLog);
            CompileTests.SaveDirectory("Dir1", "/backup");
            IBack delete = new Compile();
            delete.BackUp_Type = 0;
            delete.GenericNameIdentifier = "Dir1";
            string status;
            Assert.True(delete.DeleteBackupPlan(out status), status);
            // No schedule file exists, so the delete logs an error naming Dir_Schedule.xml and
            // still succeeds.
            Assert.Contains("Dir_Schedule.xml", File.ReadAllText(compileLog));

            // The desktop program's run of a plan whose SourceSafe install folder is not there.
            SaveSourceSafe();
            // RunProcess is looked up by name and built by reflection from the desktop program's
            // assembly.
            object run = Activator.CreateInstance(typeof(GARLATIX.frmMain).Assembly.GetType("GARLATIX.App_Code.RunProcess"));
            run.GetType().GetProperty("SSafe_backupName").SetValue(run, "SS");
            run.GetType().GetMethod("RunSSafe").Invoke(run, null);
            // No SourceSafe folder was created this time, so the run logs this message into Data's
            // Error_Log.txt.
            Assert.Contains("SourceSafe Installaton Files Not Found", File.ReadAllText(Path.Combine(Data, "Error_Log.txt")));
        }
    }
}
