using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Management;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Utilities
{
    public static class Util
    {
        static string m_app_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Data";
        static string strErrorFile = "Error_Log.txt";
        static string foundPath = string.Empty;

        [DllImport("shlwapi.dll")]
        private static extern bool PathIsNetworkPath(string Path);

        public static string NetLogon { get; set; }
        public static string NetPassword { get; set; }
        public static System.Diagnostics.Process ssProcess { get; set; }

        public static bool refresh { get; set; }
        public static bool refresh_reverse { get; set; }

        public static int existing_Plan_Selected { get; set; }

        public static bool Lic_Accepted { get; set; }

        public static string Exe_Path { get; set; }
        public static string strDrive { get; set; }

        #region Format String

        public static string format_Invalid_String(string strString)
        {
            if (strString.Contains("'"))
                strString = strString.Replace("'", "[apos]");

            if (strString.Contains("@"))
                strString = strString.Replace("@", "[attt]");

            if (strString.Contains("!"))
                strString = strString.Replace("!", "[bang]");

            if (strString.Contains("#"))
                strString = strString.Replace("#", "[poun]");

            return strString;
        }

        public static string un_format_Invalid_String(string strString)
        {
            if (strString.Contains("[apos]"))
                strString = strString.Replace("[apos]", "'");

            if (strString.Contains("[attt]"))
                strString = strString.Replace("[attt]", "@");

            if (strString.Contains("[bang]"))
                strString = strString.Replace("[bang]", "!");

            if (strString.Contains("[poun]"))
                strString = strString.Replace("[poun]", "#");

            return strString;
        }

        #endregion

        #region Validation

        public static bool validate_KeyPress(KeyPressEventArgs e)
        {
            bool blnWasHandled = false;
            if ((e.KeyChar > 64 && e.KeyChar < 91) || (e.KeyChar > 94 && e.KeyChar < 123) || (e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 32 || e.KeyChar == 8)
            {
                blnWasHandled = false;
            }
            else
            {
                blnWasHandled = true;
            }

            return blnWasHandled;
        }

        #endregion

        #region File\Directory Rights

        static int drive = 0;

        #endregion

        #region Result Functions

        public static bool DoesPathExist(int bkType, string strPath, bool Hide)
        {
            switch (bkType)
            {
                case 0: //Directory

                    try
                    {
                        DirectoryInfo info = new DirectoryInfo(strPath);

                        if (info.Exists)
                        {
                            info.Attributes = FileAttributes.Normal;
                            if (Hide == true)
                                info.Attributes = FileAttributes.Hidden;

                            return true;
                        }
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        /***************************** Writes To System Log ******************************************/
                        string strError = String.Empty;
                        WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);
                        MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return false;
                    }

                case 1: //File

                    try
                    {
                        FileInfo info = new FileInfo(strPath);

                        if (info.Exists)
                        {
                            info.Attributes = FileAttributes.Normal;

                            return true;
                        }
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        /***************************** Writes To System Log ******************************************/
                        string strError = String.Empty;
                        WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);
                        MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return false;
                    }

                default:
                    return true;
            }
        }

        #endregion

        #region File Functions

        public static bool WriteToFile(string appPath, string strFileName, string strText, out string strError)
        {
            bool success = false;
            strError = "";

            try
            {
                //First Run - Create File & Write To File
                if (!DoesPathExist(2, appPath, true))
                {
                    StreamWriter sw_Init = File.CreateText(appPath + "\\" + strFileName);
                    sw_Init.WriteLine(Environment.NewLine);
                    sw_Init.WriteLine(DateTime.Now);
                    sw_Init.WriteLine(strText);
                    sw_Init.Close();
                }
                else
                {
                    //Write To File
                    StreamWriter sw_Run = File.AppendText(appPath + "\\" + strFileName);
                    sw_Run.WriteLine(Environment.NewLine);
                    sw_Run.WriteLine(DateTime.Now);
                    sw_Run.WriteLine(strText);
                    sw_Run.Close();
                }

                success = true;
            }
            catch (Exception ex)
            { strError = ex.Message; }

            return success;
        }

        public static bool WriteToFile(string appPath, string strFileName, List<string> strList, string strText, out string strError)
        {
            bool success = false;
            strError = "";

            try
            {
                StreamWriter sw_Run;

                //First Run - Create File & Write To File
                if (!DoesPathExist(2, appPath, true))
                {
                    sw_Run = File.CreateText(appPath + "\\" + strFileName);
                }
                else
                {
                    //Write To File
                    sw_Run = File.AppendText(appPath + "\\" + strFileName);
                }

                // The text first, then each entry of the list.
                sw_Run.WriteLine(Environment.NewLine);
                sw_Run.WriteLine(strText);
                for (int i = 0; i < strList.Count; i++)
                {
                    sw_Run.WriteLine(Environment.NewLine);
                    sw_Run.WriteLine(strList[i].ToString());
                }

                sw_Run.Close();
                success = true;
            }
            catch (Exception ex)
            { strError = ex.Message; }

            return success;
        }

        public static List<string> ReadFile(string appPath, string strFileName, out string strError)
        {
            List<string> _returnList = new List<string>();

            strError = "";

            appPath = appPath.Replace("file:\\", "");
            appPath = appPath.Replace("File:\\", "");

            try
            {
                if (DoesPathExist(1, appPath + "\\" + strFileName, false))
                {
                    //File Exist So Open & Read
                    StreamReader myFile = File.OpenText(appPath + "\\" + strFileName);

                    //Read Till End Of File
                    string text = myFile.ReadLine();

                    //Loop
                    while (text != null)
                    {
                        _returnList.Add(text);
                        text = myFile.ReadLine();
                    }
                    //Close File
                    myFile.Close();
                }
            }
            catch (Exception ex)
            { strError = ex.Message; }

            return _returnList;
        }

        public static string ReadFromFile(string strFilePath_FileName)
        {
            string FILENAME = strFilePath_FileName;

            try
            {
                //*****************************************************************
                string Path = System.IO.Path.GetDirectoryName
                    (System.Reflection.Assembly.GetExecutingAssembly().Location);
                Path = Path.Replace("file:\\", "");

                int iNext = Path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                Path = Path.Substring(0, iNext);

                DirectoryInfo parent = new DirectoryInfo(Path);
                parent.Attributes = FileAttributes.Normal;

                string datafolder = Path + "\\LicenseDate.txt";
                //*****************************************************************

                if (File.Exists(datafolder))
                {
                    //File Exist So Open & Read
                    StreamReader myFile = File.OpenText(datafolder);

                    //Read Till End Of File
                    string text = null;
                    text = myFile.ReadLine();
                    myFile.Close();

                    return text;
                }
                else
                    return "";
            }
            catch (FileNotFoundException ex)
            {
                /***************************** Writes To System Log ******************************************/
                string strError = String.Empty;
                WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return "";
            }
            catch (Exception ex)
            {
                /***************************** Writes To System Log ******************************************/
                string strError = String.Empty;
                WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return "";
            }
        }

        public static bool IsNetworkPath(string strDrivePath)
        {
            return PathIsNetworkPath(strDrivePath);
        }

        public static string ClearFile(string appPath, string strFileName, out string strError)
        {
            strError = "";
            string error = string.Empty;

            appPath = appPath.Replace("file:\\", "");
            appPath = appPath.Replace("File:\\", "");

            try
            {
                if (File.Exists(appPath + "\\" + strFileName))
                {
                    File.Delete(appPath + "\\" + strFileName);
                    error = "The Error Log has been cleared.";
                }
                else
                {
                    error = "The Error Log does not exist.";
                }
            }
            catch (Exception ex)
            {
                /***************************** Writes To System Log ******************************************/
                WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);

                return ex.Message;
            }

            return error;
        }

        #endregion

        #region Flip Flop

        public static string True_False_Flipper(bool blnValue)
        {
            if (blnValue)
                return "Yes";
            else
                return "No";
        }

        public static string True_False_Flipper(string strValue)
        {
            if (strValue.ToUpper() == "YES")
                return "true";
            else if (strValue.ToUpper() == "NO")
                return "false";
            else if (strValue.ToUpper() == "TRUE")
                return "Yes";
            else
                return "No";
        }

        #endregion

        #region Logical Drive

        // Get Network & Removable Drives
        public static void Find_File_Path(string strFileName)
        {
            try
            {
                string error = string.Empty;
                DriveInfo[] allDrives = System.IO.DriveInfo.GetDrives();
                // A path found by an earlier search must not stop this one.
                foundPath = string.Empty;
         
                for (int drive = 0; drive < allDrives.Length; drive++)
                {
                    // A drive with no medium, such as an empty optical drive, is passed over.
                    if (!allDrives[drive].IsReady)
                        continue;
                    DirectoryInfo dirInfo = new DirectoryInfo(allDrives[drive].ToString());

                    foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                    {
                        if (!subDir.Attributes.ToString().Contains("System"))
                        {
                            Process_Directories(strFileName, subDir);

                            if (error != "")
                            {
                                break;
                            }
                        }
                    }

                    if (error != "")
                        break;
                }
            }
            catch (Exception ex)
            {
                /***************************** Writes To System Log ******************************************/
                string strError = String.Empty;
                WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public static void Find_Drive(string strFileName)
        {
            try
            {
                string error = string.Empty;
                allDrives = System.IO.DriveInfo.GetDrives();
                foundPath = string.Empty;

                for (drive = 0; drive < allDrives.Length; drive++)
                {
                    if (!allDrives[drive].IsReady)
                        continue;
                    DirectoryInfo dirInfo = new DirectoryInfo(allDrives[drive].ToString());

                    foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                    {
                        if (!subDir.Attributes.ToString().Contains("System"))
                        {
                            Process_Directories_SS(strFileName, subDir);

                            if (error != "")
                            {
                                break;
                            }
                        }
                    }

                    if (error != "")
                        break;
                }
            }
            catch (Exception ex)
            {
                string error = ex.Message;
            }
        }

        static private void Process_Directories(string strFileName, DirectoryInfo source)
        {
            string strError = string.Empty;

            try
            {
                foreach (FileInfo file in source.GetFiles())
                {
                    if (strFileName == file.Name)
                    {
                        foundPath = file.FullName;
                        int next = foundPath.LastIndexOf(Path.DirectorySeparatorChar);

                        foundPath = foundPath.Substring(0, next);

                        Exe_Path = foundPath;

                        break;
                    }
                }

                if (foundPath == "")
                {
                    foreach (DirectoryInfo subDir in source.GetDirectories())
                    {
                        if (!subDir.Attributes.ToString().Contains("System"))
                        {
                            if (subDir.Name.Contains("Syrevik") || subDir.Name == "RALVERO SAFE" || subDir.Name == "Data")
                            {
                                Process_Directories(strFileName, subDir);
                            }
                        }
                    }
                }

            }
            catch (UnauthorizedAccessException ex)
            {
                WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        static DriveInfo[] allDrives;

        static private void Process_Directories_SS(string strFileName, DirectoryInfo source)
        {
            string strError = string.Empty;

            try
            {
                foreach (FileInfo file in source.GetFiles())
                {
                    if (strFileName == file.Name)
                    {
                        foundPath = file.FullName;
                        int next = foundPath.IndexOf(Path.DirectorySeparatorChar);
                        foundPath = foundPath.Substring(0, next);
                        
                        strDrive = foundPath + "\\";

                        break;
                    }
                }

                if (foundPath == "")
                {
                    foreach (DirectoryInfo subDir in source.GetDirectories())
                    {
                        if (!subDir.Attributes.ToString().Contains("System"))
                        {
                            Process_Directories_SS(strFileName, subDir);
                        }
                    }
                }

            }
            catch (UnauthorizedAccessException ex)
            {
                WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        
        public static bool WriteToFile(string appPath, string strFileName, List<string> strList, out string strError)
        {
            bool success = false;
            strError = "";

            try
            {
                StreamWriter sw_Init = File.CreateText(appPath + "\\" + strFileName);

                for (int i = 0; i < strList.Count; i++)
                {
                    sw_Init.WriteLine(Environment.NewLine);
                    sw_Init.WriteLine(strList[i].ToString());
                }

                sw_Init.Close();
                success = true;
            }
            catch (Exception ex)
            {
                WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return success;
        }

        public static bool WriteToFile(string strPath_FileName, string strText, out string strError)
        {
            bool success = false;
            strError = "";

            try
            {
                StreamWriter sw_Init = File.CreateText(strPath_FileName);
                sw_Init.WriteLine(Environment.NewLine);
                sw_Init.Write(strText);
                sw_Init.Close();

                success = true;
            }
            catch (Exception ex)
            {
                WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                success = false;
            }

            return success;
        }

        public static bool CreatePath(string strPath, bool hidden)
        {
            string strError = "";

            try
            {
                DirectoryInfo info = new DirectoryInfo(strPath);
                info.Create();
                info.Attributes = FileAttributes.Normal;

                if (hidden == true)
                    info.Attributes = FileAttributes.Hidden;

                return true;
            }
            catch (Exception ex)
            {
                WriteToFile(m_app_path, strErrorFile, ex.Message, out strError);
                return false;
            }
        }

        #endregion


    }
}
