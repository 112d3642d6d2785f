using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RALVEROService;
using RALVEROService.App_Code;
using Utilities;

namespace GARLATIX.App_Code
{
    /// <summary>
    /// Runs one of four restore plans through RALVEROServ, each plan with its own backup-name
    /// property and its own mutex. Failures are written to Error_Log.txt in the Data folder beside
    /// the executing assembly instead of being shown to the user.
    /// </summary>
    class RunProcess
    {
        #region *******E X T E R N A L - U S E *******

        /// <summary>
        /// Create or set String that 
        /// will hold the directroy's backup path and file name
        /// </summary>
        public string Dir_backupName { get; set; }

        /// <summary>
        /// Create or set String that 
        /// will hold the file's backup path and file name
        /// </summary>
        public string File_backupName { get; set; }

        /// <summary>
        /// Create or set String that 
        /// will hold the Encryption backup path and file name
        /// </summary>
        public string Encry_backupName { get; set; }

        /// <summary>
        /// Create or set String that 
        /// will hold the SourceSafe backup path and file name
        /// </summary>
        public string SSafe_backupName { get; set; }

        #endregion

        //Get the Current Path where this is running from
        private string m_app_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Data";

        private string strErrorFile = "Error_Log.txt";
        /// <summary>
        /// These mutexes are unnamed and belong to this instance. They only make two calls of the
        /// same plan on one RunProcess wait for each other. Different plans, and other instances,
        /// never block each other.
        /// </summary>
        private Mutex mut_0 = new Mutex();
        private Mutex mut_1 = new Mutex();
        private Mutex mut_2 = new Mutex();
        private Mutex mut_3 = new Mutex();


        /// <summary>
        /// This Method will Perform the GarlaTix Service
        /// for a Dirctory Restore
        /// </summary>
        public void RunDir()
        {
            try
            {
                //Set the Deciding Variables,
                //Get the current solutions path.
                string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                strPath += @"\Data";
                // Removes a "file:\" prefix so the service gets a plain directory path. Only these
                // two casings are stripped, so "FILE:\" would stay in place.
                strPath = strPath.Replace(@"file:\", @"");
                strPath = strPath.Replace(@"File:\", @"");

                // Only the service call is held under the lock.
                mut_0.WaitOne();

                var objService = new RALVEROServ();

                string results = objService.StartExternally((int)Plan.DIRECTORY, Dir_backupName, strPath);

                // Released before the result box appears, so a dialog waiting on the user does not
                // also hold up a second call of this plan.
                mut_0.ReleaseMutex();

                MessageBox.Show(results, "Process Results", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, not the stack trace, and a failed run shows no result
                // box. Any error from writing the log comes back in strException and is not read
                // here.
                string strException = string.Empty;

                // Send the error to the log file.
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strException);
            }
        }

        /// <summary>
        /// This Method will Perform the GarlaTix Service
        /// for a Files Restore
        /// </summary>
        public void RunFile()
        {
            try
            {
                //Set the Deciding Variables,
                //Get the current solutions path.
                string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                strPath += @"\Data";
                strPath = strPath.Replace(@"file:\", @"");
                strPath = strPath.Replace(@"File:\", @"");

                mut_1.WaitOne();

                var objService = new RALVEROServ();

                string results = objService.StartExternally((int)Plan.FILE, File_backupName, strPath);

                mut_1.ReleaseMutex();

                MessageBox.Show(results, "Process Results", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                string strException = string.Empty;

                // Send the error to the log file.
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strException);
            }
        }

        /// <summary>
        /// This Method will Perform the GarlaTix Service
        /// for an Encryption Restore
        /// </summary>
        public void RunEncry()
        {
            try
            {
                //Set the Deciding Variables,
                //Get the current solutions path.
                string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                strPath += @"\Data";
                strPath = strPath.Replace(@"file:\", @"");
                strPath = strPath.Replace(@"File:\", @"");

                mut_2.WaitOne();

                var objService = new RALVEROServ();

                string results = objService.StartExternally((int)Plan.ENCRYPTION, Encry_backupName, strPath);

                mut_2.ReleaseMutex();

                MessageBox.Show(results, "Process Results", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                string strException = string.Empty;

                // Send the error to the log file.
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strException);
            }
        }

        /// <summary>
        /// This Method will Perform the GarlaTix Service
        /// for a SourceSafe Restore
        /// </summary>
        public void RunSSafe()
        {
            try
            {
                //Set the Deciding Variables,
                //Get the current solutions path.
                string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                strPath += @"\Data";
                strPath = strPath.Replace(@"file:\", @"");
                strPath = strPath.Replace(@"File:\", @"");

                mut_3.WaitOne();

                var objService = new RALVEROServ();

                string results = objService.StartExternally((int)Plan.SOURCESAFE, SSafe_backupName, strPath);

                mut_3.ReleaseMutex();

                MessageBox.Show(results, "Process Results", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                string strException = string.Empty;

                // Send the error to the log file.
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strException);
            }
        }

        /// <summary>
        /// This Method sets the Switch to determine 
        /// if Passwording is enabled
        /// </summary>
        public bool Check_Password()
        {
            //Set the Deciding Variables,
            //Get the current solutions path.
            string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            strPath += @"\Data";

            // Unlike the Run methods, this path takes no mutex and lets exceptions reach the
            // caller.
            var objService = new RALVEROServ();

            return objService.Check_Password(strPath);

        }
    }
}
