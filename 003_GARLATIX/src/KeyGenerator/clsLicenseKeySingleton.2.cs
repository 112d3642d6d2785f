using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace KeyGenerator
{
    ///<summary>
    /// Singleton class for creating Serial#(LicenseKey)
    ///</summary>
    ///
    public partial class clsLicenseKeySingleton //Singleton class
	{
		#region Registry Functions
		private Microsoft.Win32.RegistryKey key;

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

        /// <summary>
        /// These fields are static, so every instance shares one set of encryption settings.
        /// </summary>
        private static string m_strEncryptionKey = String.Empty;
        private static string m_FileName = string.Empty;
        private static string m_Password = string.Empty;
        private static bool m_PswdCheck = false;
        private static bool m_continueEncryption = false;

	}
}
