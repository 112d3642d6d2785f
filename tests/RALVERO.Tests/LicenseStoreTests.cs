/*
 * Checks that the licence singleton reads back what it writes: the key and the trial date as files
 * beside the executable, and the trial date and paid value in the current user's registry. Each
 * test removes what it wrote in a finally block, so a failed assertion leaves no files or keys
 * behind.
 */
using System;
using System.IO;
using System.Windows.Forms;
using KeyGenerator;
using Microsoft.Win32;
using Xunit;

namespace RALVERO.Tests
{
    // The licence stores only: what is written is read back; nothing here makes or checks a key.
    public class LicenseStoreTests
    {
        /// <summary>
        /// GetInstance returns the shared singleton, so both tests work on one object.
        /// </summary>
        readonly clsLicenseKeySingleton License = clsLicenseKeySingleton.GetInstance();
        readonly string Folder = Path.GetDirectoryName(Application.ExecutablePath);

        [Fact]
        public void Licence_key_file_and_trial_date_file_are_kept_beside_the_program()
        {
            try
            {
                License.AddKey("TEST-VALUE");
                string date = License.WriteDateToFile();

                Assert.Equal("TEST-VALUE", File.ReadAllLines(Path.Combine(Folder, "License.txt"))[0]);
                Assert.Equal("TEST-VALUE", License.ReadKey());
                // WriteDateToFile writes today's date in long form and returns that same text.
                Assert.Equal(DateTime.Now.ToLongDateString(), date);
                Assert.Equal(date, License.ReadFromFile());
                // The overload that takes a name returns a reader positioned at the start of that
                // file.
                Assert.Equal(date, License.ReadFromFile("LicenseDate.txt").ReadLine());
            }
            finally
            {
                File.Delete(Path.Combine(Folder, "License.txt"));
                File.Delete(Path.Combine(Folder, "LicenseDate.txt"));
            }
        }

        [Fact]
        public void Trial_date_and_paid_values_are_read_back_from_the_registry()
        {
            try
            {
                // The key is created before the date is written under it; the paid key is created
                // before the paid value is written.
                License.CreateKey();
                License.WriteDateToRegistry("Monday, 14 December 2026");
                License.CreatePaidKey();
                License.WritePaidToRegistry();

                Assert.True(License.CheckForKey());
                Assert.Equal("Monday, 14 December 2026", License.ReadFromRegistry("Software\\MicrSoft\\Zone"));
                Assert.Equal("7044928", License.ReadFromRegistry("Software\\MicrSoft\\Py"));
            }
            finally
            {
                // Deleting the whole tree, without throwing if it is missing, removes both subkeys
                // at once.
                Registry.CurrentUser.DeleteSubKeyTree("Software\\MicrSoft", false);
            }
        }
    }
}
