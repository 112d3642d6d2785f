/*
 * Tests for the Util helpers: a round trip that swaps apostrophe, at-sign, bang and pound
 * characters for bracketed tokens and back, then file writing, reading and clearing in a fresh
 * temporary folder. The last test reads LicenseDate.txt from the folder one level above the test
 * assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Xunit;

namespace RALVERO.Tests
{
    public class UtilTests
    {
        [Fact]
        public void Format_and_unformat_swap_the_characters_a_plan_string_may_not_hold()
        {
            string formatted = Util.format_Invalid_String("C:\\it's@home!#1");

            Assert.Equal("C:\\it[apos]s[attt]home[bang][poun]1", formatted);
            Assert.Equal("C:\\it's@home!#1", Util.un_format_Invalid_String(formatted));
        }

        [Fact]
        public void File_helpers_write_read_and_clear_a_file()
        {
            // A new GUID in each folder name keeps test runs from sharing files.
            string folder = Path.Combine(Path.GetTempPath(), "ralvero-" + Guid.NewGuid().ToString("N"));
            string error;
            Assert.True(Util.CreatePath(folder, false));

            Assert.True(Util.WriteToFile(folder, "log.txt", "first", out error));
            Assert.True(Util.WriteToFile(folder, "log.txt", "second", out error));
            List<string> lines = Util.ReadFile(folder, "log.txt", out error);
            // Because the first entry sits at index 3, ReadFile returns three lines ahead of it,
            // and the second write is appended rather than replacing it.
            Assert.Equal("first", lines[3]);
            Assert.Equal("second", lines[lines.Count - 1]);

            Assert.True(Util.WriteToFile(folder, "list.txt", new List<string> { "a", "b" }, out error));
            // Each list item is written after two blank lines.
            Assert.Equal(new[] { "", "", "a", "", "", "b" }, File.ReadAllLines(Path.Combine(folder, "list.txt")));
            // The overload with a heading keeps the earlier content and appends the heading, then
            // the items, each after two blank lines.
            Assert.True(Util.WriteToFile(folder, "list.txt", new List<string> { "c", "d" }, "added", out error));
            Assert.Equal(new[] { "", "", "a", "", "", "b", "", "", "added", "", "", "c", "", "", "d" }, File.ReadAllLines(Path.Combine(folder, "list.txt")));

            Assert.Equal("The Error Log has been cleared.", Util.ClearFile(folder, "log.txt", out error));
            // A second clear reports the file as missing, so clearing deletes it, and ReadFile
            // then returns an empty list.
            Assert.Equal("The Error Log does not exist.", Util.ClearFile(folder, "log.txt", out error));
            Assert.Empty(Util.ReadFile(folder, "log.txt", out error));
        }

        [Fact]
        public void ReadFromFile_returns_the_first_line_of_LicenseDate_txt_in_the_folder_above_the_program()
        {
            // The first GetDirectoryName gives the assembly's folder and the second gives its
            // parent.
            string file = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(typeof(Util).Assembly.Location)), "LicenseDate.txt");
            try
            {
                File.WriteAllLines(file, new[] { "Monday, 14 December 2026", "second" });
                Assert.Equal("Monday, 14 December 2026", Util.ReadFromFile("LicenseDate.txt"));
            }
            finally
            {
                // The file is deleted even when an assert fails, so later runs start without it.
                File.Delete(file);
            }
        }
    }
}
