/*
 * Searches the local drives for the application's install folder and stores it in the static
 * Exe_Path, which callers use to build their data paths. Each Find_File_Path overload uses the
 * platform and version from Environment.OSVersion to choose which top-level folders of each drive
 * to walk. It hands each chosen folder to a recursive walker that looks for a file named exactly
 * as one of lstFileNames inside a path containing "RALVERO SAFE". The walkers write the match's
 * folder to foundPath and Exe_Path. foundPath and blnContinueSearch are never reset, so one call's
 * result shapes every later call of either overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;

namespace RALVEROSvc
{
    /// <summary>
    /// Holds the install folder that the drive searches find. Exe_Path stays null or empty until a
    /// folder named with "RALVERO SAFE" is found that holds one of the marker files.
    /// </summary>
    public static class clsParentData
    {

        /// <summary>
        /// Indicates whether the search continues beyond the Users folders on a second pass.
        /// </summary>
        private static bool blnContinueSearch { get; set; }

        /// <summary>
        /// Specify and retrieve RALVERO SAFE's installation location.
        /// </summary>
        public static String Exe_Path { get; set; }

        /// <summary>
        /// Search the current system for RALVERO SAFE's installation.
        /// </summary>
        /// <param name="lstFileNames">List of key words that specify the instalalation path</param>
        public static void Find_File_Path(List<string> lstFileNames)
        {
            try
            {
                string strFilePath = String.Empty;
                DriveInfo[] allDrives = DriveInfo.GetDrives();
                System.OperatingSystem osInfo = System.Environment.OSVersion;
                // Only the Windows 9x, Windows NT and Unix platform IDs are handled; any other
                // platform returns with Exe_Path untouched.
                switch (osInfo.Platform)
                {
                    case System.PlatformID.Win32Windows:
                        // Only minor versions 0, 10 and 90 walk the drives, and they walk every
                        // non-system top-level folder in one pass; any other minor does nothing.
                        switch (osInfo.Version.Minor)
                        {
                            case 0:
                            case 10:
                            case 90:
                                // strFilePath stays empty in this method, so none of the breaks on
                                // it fire: every drive and top-level folder is visited, and once
                                // foundPath is set each visit returns after at most one file.
                                for (int drive = 0; drive < allDrives.Length; drive++)
                                {
                                    // DriveInfo.ToString gives the drive's root name, such as C:\,
                                    // which becomes the folder whose top-level subfolders are
                                    // listed.
                                    DirectoryInfo source = new DirectoryInfo(allDrives[drive].ToString());
                                    foreach (DirectoryInfo dir in source.GetDirectories())
                                    {
                                        // FileAttributes.ToString names the set flags, e.g.
                                        // "Hidden, System, Directory", so this skips any folder
                                        // carrying the System flag.
                                        if (!dir.Attributes.ToString().Contains("System"))
                                        {

                                            Process_Directories(lstFileNames, dir);
                                            if (strFilePath != "")
                                            {
                                                break;
                                            }
                                        }
                                        if (strFilePath != "")
                                        {
                                            break;
                                        }

                                    }
                                    if (strFilePath != "")
                                    {
                                        break;
                                    }

                                }
                                break;
                        }
                        break;

                    case System.PlatformID.Win32NT:
                        // Majors 3 to 5 walk every non-system top-level folder in one pass; every
                        // other major takes the two-pass search in the default branch.
                        switch (osInfo.Version.Major)
                        {
                            case 3:
                            case 4:
                            case 5:
                                for (int drive = 0; drive < allDrives.Length; drive++)
                                {
                                    DirectoryInfo source = new DirectoryInfo(allDrives[drive].ToString());
                                    foreach (DirectoryInfo dir in source.GetDirectories())
                                    {
                                        if (!dir.Attributes.ToString().Contains("System"))
                                        {

                                            Process_Directories(lstFileNames, dir);
                                            if (strFilePath != "")
                                            {
                                                break;
                                            }
                                        }

                                        if (strFilePath != "")
                                        {
                                            break;
                                        }
                                    }
                                    if (strFilePath != "")
                                    {
                                        break;
                                    }

                                }
                                break;
                            // First pass, with blnContinueSearch false, walks only top-level
                            // folders whose full path contains "Users"; the recursive call below
                            // sets the flag and walks every non-system top-level folder, Users
                            // ones included.
                            default:
                                for (int drive = 0; drive < allDrives.Length; drive++)
                                {
                                    DirectoryInfo source = new DirectoryInfo(allDrives[drive].ToString());
                                    foreach (DirectoryInfo dir in source.GetDirectories())
                                    {
                                        // Example: on the first pass C:\Users is walked and
                                        // C:\Program Files skipped; on the second both fail this
                                        // test and are walked by the else-if.
                                        if (!dir.Attributes.ToString().Contains("System") && dir.FullName.Contains("Users") && !blnContinueSearch)
                                        {

                                            Process_Directories(lstFileNames, dir);
                                            if (strFilePath != "")
                                            {
                                                break;
                                            }
                                        }
                                        else if (!dir.Attributes.ToString().Contains("System") && blnContinueSearch)
                                        {
                                            Process_Directories(lstFileNames, dir);
                                            if (strFilePath != "")
                                            {
                                                break;
                                            }
                                        }

                                        if (strFilePath != "")
                                        {
                                            break;
                                        }
                                    }
                                    if (strFilePath != "")
                                    {
                                        break;
                                    }

                                }
                                // For search C drive for installation folder if the installation folder could not be found the first time
                                if (strFilePath == "")
                                {
                                    // strFilePath is always empty here, so this second pass runs
                                    // after every first pass, even one that found the folder; it
                                    // then costs little because foundPath is set. The flag never
                                    // goes back to false, so any later call of either overload
                                    // starts with it true.
                                    if (blnContinueSearch == false) // if the current scan is not the second, otherwise blnContinueSearch would be true
                                    {
                                        blnContinueSearch = true;
                                        // With the flag now true, the nested call walks every
                                        // non-system folder through the else-if and cannot recurse
                                        // again.
                                        Find_File_Path(lstFileNames);
                                    }

                                }
                                break;
                        }
                        break;

                    // On Unix only the home folder and its subfolders are walked; the drives from
                    // DriveInfo are ignored.
                    case System.PlatformID.Unix:
                        // The home folder is the counterpart of the Users folders searched first
                        // on Windows.
                        Process_Directories(lstFileNames, new DirectoryInfo(Environment.GetEnvironmentVariable("HOME")));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception the walkers don't catch, such as failing to list a drive's root,
                // lands here and ends the whole search, including drives not yet walked; Exe_Path
                // keeps whatever value it had.
                string strError = ex.Message;
            }
        }

        /// <summary>
        /// Locates the installation path of RALVERO SAFE
        /// </summary>
        /// <param name="lstFileNames">List of key words that specify the instalalation path</param>
        /// <param name="blnNoFilter">Flag specifies no filtering or avoiding system folders</param>
        public static void Find_File_Path(List<string> lstFileNames, bool blnNoFilter)
        {
            // blnNoFilter is only passed on to the recursive call; what gets searched depends on
            // the platform, the version and blnContinueSearch.
            try
            {
                string strFilePath = String.Empty;
                DriveInfo[] allDrives = DriveInfo.GetDrives();
                System.OperatingSystem osInfo = System.Environment.OSVersion;
                switch (osInfo.Platform)
                {
                    case System.PlatformID.Win32Windows:
                        // Same minor versions as the first overload, but here top-level folders
                        // whose path contains "Users" are left out.
                        switch (osInfo.Version.Minor)
                        {
                            case 0:
                            case 10:
                            case 90:
                                for (int drive = 0; drive < allDrives.Length; drive++)
                                {
                                    DirectoryInfo source = new DirectoryInfo(allDrives[drive].ToString());
                                    foreach (DirectoryInfo dir in source.GetDirectories())
                                    {
                                        // Example: C:\Users is skipped while C:\Program Files is
                                        // walked.
                                        if (!dir.Attributes.ToString().Contains("System") && !dir.FullName.Contains("Users"))
                                        {

                                            Process_Directories_No_Filtering(lstFileNames, dir);
                                            if (strFilePath != "")
                                            {
                                                break;
                                            }
                                        }
                                       
                                        if (strFilePath != "")
                                        {
                                            break;
                                        }

                                    }
                                    if (strFilePath != "")
                                    {
                                        break;
                                    }

                                }
                                break;
                        }
                        break;

                    case System.PlatformID.Win32NT:
                        // Majors 3 to 5 leave out Users folders and major 6 includes them; any
                        // other major has no case, so the method returns without searching.
                        switch (osInfo.Version.Major)
                        {
                            case 3:
                            case 4:
                            case 5:
                                for (int drive = 0; drive < allDrives.Length; drive++)
                                {
                                    DirectoryInfo source = new DirectoryInfo(allDrives[drive].ToString());
                                    foreach (DirectoryInfo dir in source.GetDirectories())
                                    {
                                        if (!dir.Attributes.ToString().Contains("System") && !dir.FullName.Contains("Users"))
                                        {

                                            Process_Directories_No_Filtering(lstFileNames, dir);
                                            if (strFilePath != "")
                                            {
                                                break;
                                            }
                                        }
                                       
                                        if (strFilePath != "")
                                        {
                                            break;
                                        }
                                    }
                                    if (strFilePath != "")
                                    {
                                        break;
                                    }

                                }
                                break;
                            // Unlike the first overload, Users folders are walked here whatever
                            // blnContinueSearch is, and other non-system folders only when it is
                            // true.
                            case 6:
                                for (int drive = 0; drive < allDrives.Length; drive++)
                                {
                                    DirectoryInfo source = new DirectoryInfo(allDrives[drive].ToString());
                                    foreach (DirectoryInfo dir in source.GetDirectories())
                                    {
                                        if (!dir.Attributes.ToString().Contains("System") && dir.FullName.Contains("Users"))
                                        {

                                            Process_Directories_No_Filtering(lstFileNames, dir);
                                            if (strFilePath != "")
                                            {
                                                break;
                                            }
                                        }
                                        else if (!dir.Attributes.ToString().Contains("System") && blnContinueSearch)
                                        {
                                            Process_Directories_No_Filtering(lstFileNames, dir);
                                            if (strFilePath != "")
                                            {
                                                break;
                                            }
                                        }

                                        if (strFilePath != "")
                                        {
                                            break;
                                        }
                                    }
                                    if (strFilePath != "")
                                    {
                                        break;
                                    }

                                }
                                // For search C drive for installation folder if the installation folder could not be found the first time
                                if (strFilePath == "")
                                {
                                    // Trace: the service calls the first overload before this one,
                                    // and when that call reached its default branch it left
                                    // blnContinueSearch true. Here the else-if then already takes
                                    // every non-system folder and this recursion is skipped,
                                    // giving one pass. Only when the flag is still false does this
                                    // pass cover just Users folders, with the nested call
                                    // repeating it over all folders.
                                    if (blnContinueSearch == false) // if the current scan is not the second, otherwise blnContinueSearch would be true
                                    {
                                        blnContinueSearch = true;
                                        Find_File_Path(lstFileNames, blnNoFilter);
                                    }

                                }
                                break;
                        }
                        break;

                    case System.PlatformID.Unix:
                        // Same home-folder search as the first overload, using the no-filtering
                        // walker.
                        Process_Directories_No_Filtering(lstFileNames, new DirectoryInfo(Environment.GetEnvironmentVariable("HOME")));
                        break;
                }
            }
            catch (Exception ex)
            {
                // As in the first overload, an escaping exception ends the search without any
                // report.
                string strError = ex.Message;
            }
        }
        /// <summary>
        /// Searches each folder for RALVERO SAFE's installation, filters system folders
        /// </summary>
        /// <param name="lstFileNames">List of key words that specify the instalalation path</param>
        /// <param name="source">Folder to search</param>
        private static void Process_Directories(List<string> lstFileNames, DirectoryInfo source)
        {
            // Checks this folder's own files first and recurses into subfolders only while
            // foundPath is empty; foundPath is shared by the whole walk and by every later search.
            try
            {
                FileInfo[] files = source.GetFiles();
                foreach (FileInfo file in files)
                {
                    for (int desired_File = 0; desired_File < lstFileNames.Count; desired_File++)
                    {
                        // Both tests are exact and case-sensitive: the file name must equal a list
                        // entry, and the folder's full path must contain "RALVERO SAFE" anywhere,
                        // so an ancestor's name is enough. Any one of the listed names suffices.
                        if (lstFileNames[desired_File] == file.Name && source.FullName.Contains("RALVERO SAFE"))
                        {
                            foundPath = file.FullName;
                            int Last_Index = foundPath.LastIndexOf(Path.DirectorySeparatorChar);
                            // Cuts off the file name to keep its folder, so "D:\Apps\RALVERO
                            // SAFE\License.txt" becomes "D:\Apps\RALVERO SAFE".
                            foundPath = foundPath.Substring(0, Last_Index);
                            Exe_Path = foundPath;
                            // Leaves only the name loop; the check below then leaves the file
                            // loop, so the first matching file in listing order wins.
                            break;
                        }
                    }

                    // Because foundPath is never cleared, once any walk has set it this fires
                    // after the first file of every later folder, and the subfolder recursion
                    // below is skipped.
                    if (foundPath != "")
                    {
                        break;
                    }
                }
                if (foundPath == "")
                {
                    // Subfolders are walked depth first in the order GetDirectories returns them;
                    // the loop has no break, so after a match the remaining siblings are still
                    // called but each returns after listing its files.
                    DirectoryInfo[] subDirs = source.GetDirectories();
                    foreach (DirectoryInfo dirInfo in subDirs)
                    {
                        // System-flagged folders are skipped at every depth, not only at the drive
                        // root.
                        if (!dirInfo.Attributes.ToString().Contains("System"))
                        {
                            Process_Directories(lstFileNames, dirInfo);
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                    // Access-denied and IO errors skip only this folder; each recursive call has
                    // its own handler, so siblings are still walked. Other exception types pass up
                    // to Find_File_Path's handler.
                    string strError = ex.Message;
            }
            catch (IOException ex)
            {
                    string strError = ex.Message;
            }
        }
 
        /// <summary>
        ///  Searches each folder for RALVERO SAFE's installation, filters system folders
        /// </summary>
        /// <param name="lstFileNames">List of key words that specify the instalalation path</param>
        /// <param name="source">Folder to search</param>
        private static void Process_Directories_No_Filtering(List<string> lstFileNames, DirectoryInfo source)
        {
           // Matches, skips System folders and recurses exactly as Process_Directories does; the
           // two differ only in the local that receives the caught message.
           string strError_Message = String.Empty;
            try
            {
                FileInfo[] files = source.GetFiles();
                foreach (FileInfo file in files)
                {
                    for (int desired_File = 0; desired_File < lstFileNames.Count; desired_File++)
                    {
                        if (lstFileNames[desired_File] == file.Name && source.FullName.Contains("RALVERO SAFE"))
                        {
                            foundPath = file.FullName;
                            int Last_Index = foundPath.LastIndexOf(Path.DirectorySeparatorChar);
                            // Example: "D:\RALVERO SAFE\Backup\License.txt" passes the path test
                            // through its ancestor, so Exe_Path becomes "D:\RALVERO SAFE\Backup".
                            foundPath = foundPath.Substring(0, Last_Index);
                            Exe_Path = foundPath;
                            break;
                        }
                    }

                    if (foundPath != "")
                    {
                        break;
                    }
                }
                if (foundPath == "")
                {
                    DirectoryInfo[] subDirs = source.GetDirectories();
                    foreach (DirectoryInfo dirInfo in subDirs)
                    {
                        // Recursion goes through this walker, so every depth below a chosen
                        // top-level folder uses the same rule.
                        if (!dirInfo.Attributes.ToString().Contains("System"))
                        {
                           Process_Directories_No_Filtering(lstFileNames, dirInfo);
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // As in Process_Directories, the error skips this folder only and the walk of its
                // siblings goes on.
                strError_Message = ex.Message;
            }
            catch (IOException ex)
            {
                strError_Message = ex.Message;
            }
        }
        /// <summary>
        /// Installation path of RALVERO SAFE found by the search
        /// </summary>
        private static string foundPath = string.Empty;
    }
}
