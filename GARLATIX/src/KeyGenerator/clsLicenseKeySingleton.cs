/*
 * Keeps licence state in the current user's registry and in text files next to the executable.
 * License.txt is written by AddKey and read by ReadKey. LicenseDate.txt is written by
 * WriteDateToFile and read by ReadFromFile. The registry methods open or create subkeys into the
 * shared key field, and WriteDateToRegistry and WritePaidToRegistry write to whatever subkey that
 * field holds. So CreateKey or CreatePaidKey has to run before those writes, because a key opened
 * by OpenSubKey is read-only. GetInstance hands out one lazily created instance, and the
 * encryption settings live in static fields.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Reflection;
using Utilities;

namespace KeyGenerator
{
    public class clsLicenseKeySingleton
    {
        #region Private Member Variables

        /// <summary>
        /// Folder named Data next to the assembly, where the read methods log their error messages
        /// to Error_Log.txt.
        /// </summary>
        private string m_app_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Data";

        private string strErrorFile = "Error_Log.txt";

        /// <summary>
        /// Created on the first GetInstance call. The constructor is public, so other instances can
        /// exist, but all of them share the static fields.
        /// </summary>
        private static clsLicenseKeySingleton uniqueInstance = null;
        /// <summary>
        /// Every registry method reassigns this field, so the write methods act on whichever subkey
        /// was opened or created last.
        /// </summary>
        private RegistryKey key;
        /// <summary>
        /// Only AddKey sets this to true. It is an instance field, so a different instance does not
        /// see it.
        /// </summary>
        private bool m_KeyIsValid = false;
        /// <summary>
        /// These fields are static, so every instance shares one set of encryption settings.
        /// </summary>
        private static string m_strEncryptionKey = null;
        private static string m_FileName = null;
        private static string m_Password = null;
        private static bool m_PswdCheck = false;
        private static bool m_continueEncryption = true;
        #endregion

        #region Constructor
        public clsLicenseKeySingleton()
        {
        }
        #endregion

        #region Public Methods
        public static clsLicenseKeySingleton GetInstance()
        {
            if (uniqueInstance == null)
            {
                uniqueInstance = new clsLicenseKeySingleton();
            }
            return uniqueInstance;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Becomes true only after AddKey succeeds on this instance during this run; reading
        /// License.txt does not set it.
        /// </summary>
        public bool KeyIsValid
        {
            get { return m_KeyIsValid; }
        }
        public static bool PswdCheck
        {
            get { return m_PswdCheck; }
            set { m_PswdCheck = value; }
        }
        public string EncKey
        {
            get { return m_strEncryptionKey; }
            set { m_strEncryptionKey = value; }
        }
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }
        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }
        public bool ContinueEncryption
        {
            get { return m_continueEncryption; }
            set { m_continueEncryption = value; }
        }
        #endregion

        #region Registry Functions

        //Open a fixed subKey for reading
        public void OpenKey( )
        {
            // OpenSubKey opens the key read-only and returns null when the subkey is absent, so
            // key may be null after this call.
            key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\MicrSoft\\Zone");
        }
        //Close registry access
        public void CloseKey( )
        {
            // This closes the CurrentUser root handle; the key field is left as it is.
            Microsoft.Win32.Registry.CurrentUser.Close();
        }
        #endregion // End of Registry Functions

        #region Check For License Key Methods
        /// <summary>
        /// This method will Check for a License Key in the system.
        /// </summary>
        public bool CheckForKey()
        {
            // Only tests whether the subkey exists. The handle is closed straight away, so key is
            // left holding a closed key.
            key = Registry.CurrentUser.OpenSubKey("Software\\MicrSoft\\Zone");
            if (key == null)
            {
                return false;
            }
            key.Close();
            return true;
        }

        /// <summary>
        /// If the License key doesn't exist then this method will
        /// create it.
        /// </summary>
        public void CreateKey()
        {
            // CreateSubKey opens the subkey if it exists or creates it, and returns it writable,
            // which WriteDateToRegistry needs.
            key = Registry.CurrentUser.CreateSubKey("Software\\MicrSoft\\Zone");
        }

        public void CreatePaidKey()
        {
            key = Registry.CurrentUser.CreateSubKey("Software\\MicrSoft\\Py");
        }

        public string ReadKey()
        {
            try
            {
                // The file name is cut at the last separator and the licence name appended, for
                // example "C:\App\prog.exe" becomes "C:\App" and then "C:\App\License.txt".
                string strpath = Application.ExecutablePath;
                int position = strpath.LastIndexOf(Path.DirectorySeparatorChar);
                strpath = strpath.Substring(0, position);
                strpath = strpath + "\\License.txt";
                // A missing file gives "" rather than an exception. Only the first line is
                // returned, and an empty file gives null from ReadLine.
                if(File.Exists(strpath))
                {
                    StreamReader sr = File.OpenText(strpath);
                    string val = null;
                    val = sr.ReadLine();
                    sr.Close();
                    return val;
                }

                return "";
            }
            catch (FileNotFoundException Fnfe)
            {
                string strErrorMsg = String.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Fnfe.Message, out strErrorMsg);
                MessageBox.Show(Fnfe.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }
            catch (Exception Ex)
            {
                string strErrorMsg = String.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strErrorMsg);
                MessageBox.Show(Ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }
        }

        public void AddKey(string strKeyVal)
        {
            string strWFpath = System.Windows.Forms.Application.ExecutablePath;
            // Removes a leading "file:\" in either capitalisation before the folder is cut out.
            strWFpath = strWFpath.Replace("file:\\", "");
            strWFpath = strWFpath.Replace("File:\\", "");
            int position = strWFpath.LastIndexOf(Path.DirectorySeparatorChar);
            strWFpath = strWFpath.Substring(0, position);
            strWFpath = strWFpath + "\\License.txt";
            // StreamWriter replaces any existing file, so only the latest key is kept. Errors are
            // not caught here, and m_KeyIsValid stays false when one is thrown.
            StreamWriter sw = new StreamWriter(@strWFpath);
            sw.WriteLine(strKeyVal);
            sw.Close();
            m_KeyIsValid = true;
        }

        public string WriteDateToFile()
        {
            StreamWriter sw;
            string strDate;
            string strpath = Application.ExecutablePath;
            int position = strpath.LastIndexOf(Path.DirectorySeparatorChar);
            strpath = strpath.Substring(0, position);
            strpath = strpath + "\\LicenseDate.txt";
            // The long date format follows the current culture. The same string is returned so the
            // caller can also pass it to WriteDateToRegistry.
            strDate = DateTime.Now.ToLongDateString();
            sw = new StreamWriter(@strpath);
            sw.WriteLine(strDate);
            sw.Close();
            return strDate;
        }

        public void WriteDateToRegistry(string strDate)
        {
            // key must hold a writable subkey from CreateKey. A read-only key from OpenSubKey
            // makes SetValue throw UnauthorizedAccessException.
            key.SetValue("Date", strDate);
        }

        public void WritePaidToRegistry()
        {
            // Writes a fixed value under the Py name into the subkey created by CreatePaidKey.
            key.SetValue("Py", "7044928");
        }

        public string ReadFromFile()
        {
            try
            {
                string strpath = Application.ExecutablePath;
                int position = strpath.LastIndexOf(Path.DirectorySeparatorChar);
                strpath = strpath.Substring(0, position);
                strpath = strpath + "\\LicenseDate.txt";
                if (File.Exists(strpath))
                {
                    StreamReader sr = File.OpenText(strpath);
                    string val = null;
                    val = sr.ReadLine();
                    sr.Close();
                    return val;
                }

                return "";
            }
            catch(FileNotFoundException Fnfe)
            {
                string strErrorMsg = String.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Fnfe.Message, out strErrorMsg);
                MessageBox.Show(Fnfe.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }
            catch (Exception Ex)
            {
                string strErrorMsg = String.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strErrorMsg);
                MessageBox.Show(Ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }
        }

        /// <summary>
        /// Returns an open reader that the caller must close, or null when the file is missing or
        /// an error was logged.
        /// </summary>
        public StreamReader ReadFromFile(string strFileName)
        {
            try
            {
                string strpath = Application.ExecutablePath;
                int position = strpath.LastIndexOf(Path.DirectorySeparatorChar);
                strpath = strpath.Substring(0, position);
                strpath = strpath + "\\" + strFileName;
                if(File.Exists(strpath))
                {
                    StreamReader sr = File.OpenText(strpath);
                    return sr;
                }

                return null;
            }
            catch (FileNotFoundException Fnfe)
            {
                string strErrorMsg = String.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Fnfe.Message, out strErrorMsg);
                MessageBox.Show(Fnfe.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            catch (Exception Ex)
            {
                string strErrorMsg = String.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strErrorMsg);
                MessageBox.Show(Ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
        }

        public string ReadFromRegistry(string regKey)
        {
            string val = "";
            bool found = false;
            // Only these two exact paths are recognised; any other path returns "".
            switch (regKey)
            {
                case "Software\\MicrSoft\\Zone":
                    // This subkey must already exist, because key is used without a null check.
                    key = Registry.CurrentUser.OpenSubKey(regKey);
                    // A missing Date value leaves the result as "".
                    if (key.GetValue("Date") != null)
                    {
                        val = Convert.ToString(key.GetValue("Date"));
                    }
                    break;
                case "Software\\MicrSoft\\Py":
                    // Takes the parent path, so "Software\\MicrSoft\\Py" becomes
                    // "Software\\MicrSoft". Its subkey names are then searched for Py.
                    int position = regKey.LastIndexOf("\\");
                    string strpath = regKey.Substring(0, position);
                    key = Registry.CurrentUser.OpenSubKey(strpath);
                    string[] strNames = key.GetSubKeyNames();
                    for (int i = 0; i < strNames.Length; ++i)
                    { 
                        // The name comparison is exact and case-sensitive.
                        if(strNames[i].ToString() == "Py")
                        {
                            found = true;
                            break;
                        }
                    }
                    if(found)
                    {
                        key = Registry.CurrentUser.OpenSubKey(regKey);
                        if (key.GetValue("Py") != null)
                        {
                            val = Convert.ToString(key.GetValue("Py"));
                        }
                    }
                    else
                    {
                        // When Py is absent it is created writable and the value is written.
                        // Reading it back means the first call already returns the written value.
                        CreatePaidKey();
                        WritePaidToRegistry();
                        val = Convert.ToString(key.GetValue("Py"));
                    }
                    break;
                default:
                    val = "";
                    break;
            }
            return val;
        }
        #endregion
    }
}
