/*
 * Drives the form that creates, edits, saves and runs backup plans of four kinds: directory
 * copies, file lists, file encryption or decryption, and backups of a database located by its
 * srcsafe.ini file. Each kind has its own tab, and the tab index (0 to 3) is also the plan type,
 * the combo box index and the suffix of the thread, timer and saved-flag fields. A Save button
 * checks the tab's fields with ValidateData and CheckPath, then SavePlan hands them to a Compile
 * object through IBack; a success sets that tab's saved flag, and any later edit clears it. Run
 * Now and Schedule refuse to act until the flag is set. Run starts a RunProcess method on a
 * background thread and turns on a timer that polls the thread to drive the status label, progress
 * bar and buttons, while Pause and Terminate suspend, resume or abort it. The form is a single
 * instance held in a static field, and GetInstance can queue a plan name and type that
 * InitializeForm later loads from that tab's XML file under the Data folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Utilities;
using CompileData;
using GARLATIX.App_Code;
using KeyGenerator;
using IBackUp;
using RALVEROService.App_Code;

namespace GARLATIX
{
    public partial class frmCreate : Form
    {
        #region Backup File Names

        /// <summary>
        /// Each name begins with a backslash because it is appended straight to m_app_path; for
        /// example an executable folder of C:\App gives C:\App\Data\Directory.xml. The four
        /// constants serve, in order, the loaders for tabs 0 to 3.
        /// </summary>
        private const string m_DirBackup_File = @"\Directory.xml";
        private const string m_FileBackup_File = @"\Files.xml";
        private const string m_EncryBackup_File = @"\Encrypt.xml";
        private const string m_SSafeBackup_File = @"\SSafe.xml";

        #endregion

        #region Fields

        /// <summary>
        /// Guards the check-and-create of uniqueInstance in both GetInstance overloads, so two
        /// callers on different threads cannot each build a form.
        /// </summary>
        private static readonly object padlock = new object();
        /// <summary>
        /// Name of a plan queued by GetInstance(name, type) for editing. An empty value means the
        /// form opens blank. Load_Edit_Plan empties it again after taking it, so a later
        /// InitializeForm on the same form does not reload the plan. It is static so that it can be
        /// set before any instance exists.
        /// </summary>
        private static string m_strBackup_Name = string.Empty;
        /// <summary>
        /// Tab index of the queued plan: 0 directory, 1 files, 2 encryption, 3 database.
        /// InitializeForm selects that tab and Load_Edit_Plan picks the loader by it. Unlike the
        /// name, it is not reset after loading.
        /// </summary>
        private static int m_intBackup_Type = 0;
        /// <summary>
        /// Saved flags, one per tab by suffix. SavePlan sets a flag true only when the Compile save
        /// reports success, and the TextChanged and CheckedChanged handlers of that tab set it
        /// false. Run Now and Schedule check the flag first. Because the flags are static they
        /// outlive a closed form and carry into the next instance.
        /// </summary>
        private static bool blnPlanSaved_0 = false;
        private static bool blnPlanSaved_1 = false;
        private static bool blnPlanSaved_2 = false;
        private static bool blnPlanSaved_3 = false;
        /// <summary>
        /// Full paths of the files on the Files tab, each stored in the form returned by
        /// Util.format_Invalid_String. The list is kept index-for-index with lstFiles, which shows
        /// only file names, so RemoveFromList can drop both entries by the same selected index. Any
        /// other add or remove must keep that pairing.
        /// </summary>
        private List<string> fileDirList = new List<string>();
        /// <summary>
        /// Same pairing as fileDirList, for the encryption tab and lstEncry.
        /// </summary>
        private List<string> fileEncryList = new List<string>();

        /// <summary>
        /// Worker threads started by BeginRun, one per tab by suffix. Each run replaces the thread,
        /// and the timers, the Pause and Terminate buttons and CheckThread read it to learn whether
        /// a run is still alive.
        /// </summary>
        private Thread trd_0;
        private Thread trd_1;
        private Thread trd_2;
        private Thread trd_3;

        /// <summary>
        /// Static copies of the worker threads. Each timer tick sets its copy while the thread is
        /// alive and sets it to null once the thread has ended or was never started.
        /// CheckAllThreads reads only these copies, so it can answer without a form instance;
        /// between ticks, or after a pause stops the timer, they can lag the real thread state.
        /// </summary>
        private static Thread trd_0_sta;
        private static Thread trd_1_sta;
        private static Thread trd_2_sta;
        private static Thread trd_3_sta;

        #endregion

        #region Variables

        /// <summary>
        /// Location is a plain path, so the "file:\" strips in the plan loaders find nothing to
        /// remove here.
        /// </summary>
        private String m_app_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Data";
        /// <summary>
        /// File name only; Util.WriteToFile receives it together with m_app_path as the folder for
        /// each error logged in this form.
        /// </summary>
        private String strErrorFile = "Error_Log.txt";

        #endregion

        #region Properties

        /// <summary>
        /// The single form returned by GetInstance. The Close buttons set it to null before
        /// disposing, so the next GetInstance builds a new form.
        /// </summary>
        private static frmCreate uniqueInstance;

        /// <summary>
        /// Set by ValidateData for the database tab when any of its paths is a network path.
        /// SavePlan case 3 then copies Util.NetLogon and Util.NetPassword into the plan instead of
        /// "N/A". ValidateData resets it to false on every call.
        /// </summary>
        private bool NetShareFlag;

        /// <summary>
        /// Holds the Schedule value read from a loaded directory plan; the three fields below do
        /// the same for the other tabs.
        /// </summary>
        private bool blnDir_Schedule;

        private bool blnFile_Schedule;

        private bool blnEncry_Schedule;

        private bool blnSSafe_Schedule;

        #endregion
 
        #region Constructor

        /// <summary>
        /// Builds the controls only; plan loading waits for the Load event, so a name queued by
        /// GetInstance right after construction is still seen.
        /// </summary>
        public frmCreate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when the form is first shown, which is when a plan queued before the form existed
        /// gets loaded.
        /// </summary>
        private void frmCreate_Load(object sender, EventArgs e)
        {
            InitializeForm();
        }

        #endregion


        /// <summary>
        /// Runs on Load, or from GetInstance(name, type) on a form already loaded. A pending plan
        /// name opens that plan for editing; otherwise the first tab is shown empty.
        /// </summary>
        private void InitializeForm()
        {
            // A queued plan name means edit mode. The tab and the combo box are both moved to the
            // plan's type before the loader fills that tab's fields.
            if (m_strBackup_Name != "")
            {
                // OPen the Plan in the appropriate Tab
                tabCreate.SelectedIndex = m_intBackup_Type;
                cmbBackupType.SelectedIndex = m_intBackup_Type;

                // Filling the fields raises their TextChanged and CheckedChanged handlers, which
                // clear the tab's saved flag, so a loaded plan has to be saved again before Run
                // Now or Schedule accept it.
                Load_Edit_Plan();
            }
            else
            {
                // Index 0 pairs with the directory tab through cmbBackupType_SelectedIndexChanged.
                cmbBackupType.SelectedIndex = 0;
            }

            // Set on every call; GetInstance(name, type) puts back the previous state afterwards
            // when it calls this on a form that is already loaded.
            this.WindowState = FormWindowState.Maximized;

            btnEncryptDest.Enabled = true;

        }

        #region Populate Instance
        /// <summary>
        /// Returns the one form, creating it under padlock if none exists or the last one was
        /// closed. It queues no plan, so a new form opens blank, unless a name is still pending
        /// from GetInstance(name, type) on a form that was created but never loaded.
        /// </summary>
        public static frmCreate GetInstance()
        {
            lock (padlock)
            {
                if (uniqueInstance == null)
                {
                    uniqueInstance = new frmCreate();
                }
                return uniqueInstance;
            }
        }

        /// <summary>
        /// Three cases. With no form yet, the new form loads the plan when it is first shown. With
        /// a form whose handle exists, InitializeForm runs here at once. With a form created but
        /// not yet shown, the queued values wait for its Load event.
        /// </summary>
        public static frmCreate GetInstance(string strBackup_Name, int intBackup_Type)
        {
            // Must be set before the form loads. If the instance already exists and has loaded,
            // it opens the plan at once.
            m_strBackup_Name = strBackup_Name;
            m_intBackup_Type = intBackup_Type;

            lock (padlock)
            {
                if (uniqueInstance == null)
                {
                    uniqueInstance = new frmCreate();
                }
                else if (uniqueInstance.IsHandleCreated)
                {
                    // The caller shows and maximizes the form; under Mono a child maximized
                    // before it is active stays a title bar, so its state is kept.
                    FormWindowState frmState = uniqueInstance.WindowState;
                    uniqueInstance.InitializeForm();
                    uniqueInstance.WindowState = frmState;
                }
                return uniqueInstance;
            }
        }

        #endregion

        #region Directory Backup Processing

        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Source folder for the directory tab. InitializeComponent disables txtSource, so this
        /// dialog is its only input. A selected path shorter than five characters is refused with a
        /// warning and the old text is kept. For example a drive root such as "C:\" (three
        /// characters) is refused, while "C:\Dev" (six) is accepted.
        /// </summary>
        private void btnSource_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                if (folderBrowserDialog1.SelectedPath.Length < 5)
                {
                    MessageBox.Show(this, "Please select a directory for backup", "No Directory Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                txtSource.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Unlike the source, the destination has no length check, so a drive root is accepted.
        /// folderBrowserDialog2 is shared with the destination buttons of the files, encryption and
        /// database tabs.
        /// </summary>
        private void btnDestination_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog2.ShowDialog() == DialogResult.OK)
            {
                txtDestination.Text = folderBrowserDialog2.SelectedPath;
            }
        }
        #endregion

        private void tabFiles_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the combo box in step with the tab. Tab index n selects combo item n, and
        /// InitializeComponent lists the items in the same order as the tabs. Any other index, such
        /// as -1 when no tab is selected, falls back to item 0.
        /// </summary>
        private void tabCreate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intTemp = 0;

            intTemp = tabCreate.SelectedIndex;

            switch (intTemp)
            {
                case 0:
                    cmbBackupType.SelectedIndex = 0;
                    break;

                case 1:
                    cmbBackupType.SelectedIndex = 1;
                    break;
                
                case 2:
                    cmbBackupType.SelectedIndex = 2;
                    break;
                
                case 3:
                    cmbBackupType.SelectedIndex = 3;
                    break;

                default:
                    cmbBackupType.SelectedIndex = 0;
                    break;

            }
        }

        /// <summary>
        /// Mirror of tabCreate_SelectedIndexChanged: here the combo box picks the tab. An index
        /// outside 0 to 3, including -1 for no selection, shows the directory tab.
        /// </summary>
        private void cmbBackupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intTemp = 0;
            
            intTemp = cmbBackupType.SelectedIndex;

            switch (intTemp)
            {
                case 0:
                    tabCreate.SelectedIndex = 0;
                    break;
                case 1:
                    tabCreate.SelectedIndex = 1;
                    break;
                case 2:
                    tabCreate.SelectedIndex = 2;
                    break;
                case 3:
                    tabCreate.SelectedIndex = 3;
                    break;
                default:    
                    tabCreate.SelectedIndex = 0;
                    break;
            }
        }

        #region Schedule Backup

        // Directory Scheduler
        private void btnSchedule_Click(object sender, EventArgs e)
        {
            // There are two gates before the schedule dialog: a plan name must exist, and
            // blnPlanSaved_0 must be set, meaning the fields have not changed since the last
            // successful save. The dialog receives a group title plus the plan name typed on this
            // tab.
            if (txtName.Text == "")
            {
                MessageBox.Show("Please create a Backup Plan" + Environment.NewLine +
                "before attempting to schedule.", "A Plan has not been created",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (blnPlanSaved_0 == false)
            {
                MessageBox.Show("The Backup Plan must be saved before running.");
                return;
            }
         
           frmSchedule objSchedule = new frmSchedule("Directory Backup Plans", txtName.Text);
           objSchedule.Text = "Backup Schedule";
           objSchedule.ShowDialog();

        }

        // File Scheduler
        private void btnScheduleFiles_Click(object sender, EventArgs e)
        {
            // Same two gates as the directory scheduler, using the Files tab's name and
            // blnPlanSaved_1.
            if (txtFileName.Text == "")
            {
                MessageBox.Show("Please create a Backup Plan" + Environment.NewLine +
                "before attempting to schedule.", "A Plan has not been created",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (blnPlanSaved_1 == false)
            {
                MessageBox.Show("The Backup Plan must be saved before running.");
                return;
            }

            frmSchedule objSchedule = new frmSchedule("File Backup Plans", txtFileName.Text);
            objSchedule.Text = "Backup Schedule";
            objSchedule.ShowDialog();
        }

        // Encryption Scheduler
        private void btnScheduleEncrypt_Click(object sender, EventArgs e)
        {
            if (txtEncryptName.Text == "")
            {
                MessageBox.Show("Please create a Backup Plan" + Environment.NewLine +
                "before attempting to schedule.", "A Plan has not been created",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Unlike the other schedulers, encryption also needs an encryption password to have
            // been set. RunProcess.Check_Password decides that; on false the user is told where to
            // set one, and no dialog opens.
            if (blnPlanSaved_2 == false)
            {
                MessageBox.Show("The Backup Plan must be saved" + Environment.NewLine +
                    "before it can be scheduled.");
                return;
            }

            frmSchedule objSchedule;

            // A RunProcess is created here only to call Check_Password; no thread is started.
            RunProcess objCheckPass = new RunProcess();
            bool blnGoodPass = objCheckPass.Check_Password();

            if (blnGoodPass == false)
            {
                MessageBox.Show("You must first create a password" + Environment.NewLine +
                "before Encrypting or Decrypting Files." + Environment.NewLine + Environment.NewLine + 
                "Select Tools | Options | Set Encryption Password",
                "Password Not Set", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else // good password
            {
                objSchedule = new frmSchedule("Encryption Backup Plans", txtEncryptName.Text);
                objSchedule.Text = "Backup Schedule";
                objSchedule.ShowDialog();
            }

        }

        // Source Safe Scheduler
        private void btnScheduleSource_Click(object sender, EventArgs e)
        {
            // Same two gates for the database tab, using txtSourceName and blnPlanSaved_3.
            if (txtSourceName.Text == "")
            {
                MessageBox.Show("Please create a Backup Plan" + Environment.NewLine +
                "before attempting to schedule.", "A Plan has not been created",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (blnPlanSaved_3 == false)
            {
                MessageBox.Show("The Backup Plan must be saved before running.");
                return;
            }

            frmSchedule objSchedule = new frmSchedule("SourceSafe Backup Plans", txtSourceName.Text);
            objSchedule.Text = "Backup Schedule";
            objSchedule.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Clearing uniqueInstance before Dispose makes the next GetInstance create a new form
        /// instead of returning a disposed one. The static saved flags and the queued plan fields
        /// are not reset, and this does not stop a running worker thread.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            uniqueInstance = null;
            this.Dispose();
        }


        #region RadioButton Processing
        /// <summary>
        /// Clears blnPlanSaved_2 for a change in either direction. Checking rdoNoMove unchecks
        /// rdoMove, which raises this handler too, so rdoNoMove_CheckedChanged only needs to update
        /// the destination button.
        /// </summary>
        private void rdoMove_CheckedChanged(object sender, EventArgs e)
        {
            DestinationEnabled();
            blnPlanSaved_2 = false;
        }

        private void rdoNoMove_CheckedChanged(object sender, EventArgs e)
        {
            DestinationEnabled();
        }

        /// <summary>
        /// The destination button is enabled only in move mode. ValidateData likewise requires and
        /// checks a destination only when rdoMove is checked.
        /// </summary>
        private void DestinationEnabled()
        {
            if (rdoMove.Checked == true)
            {
                btnEncryptDest.Enabled = true;
            }
            else
            {
                btnEncryptDest.Enabled = false;
            }
        }
        #endregion

        #region Destination Browse

        /// <summary>
        /// This is the only way to fill txtDestinationFiles, which InitializeComponent disables for
        /// typing.
        /// </summary>
        private void btnDestFiles_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog2.ShowDialog() == DialogResult.OK)
            {
                txtDestinationFiles.Text = folderBrowserDialog2.SelectedPath;
            }
        }
        private void btnEncryptDest_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog2.ShowDialog() == DialogResult.OK)
            {
                txtEncryptDest.Text = folderBrowserDialog2.SelectedPath;
            }
        }

        #endregion

        /// <summary>
        /// Adds one file per click to the encryption list. The full path goes into fileEncryList in
        /// formatted form, and only the file name goes into lstEncry, at the same index; for
        /// example "C:\Data\report.doc" is listed as "report.doc". The same file can be added
        /// twice, and each copy is a separate entry.
        /// </summary>
        private void btnSourceEncrypt_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgSource = new OpenFileDialog();

            if (dlgSource.ShowDialog() == DialogResult.OK)
            {
                string strTemp = string.Empty;
                
                strTemp = dlgSource.FileName;



                String strPath = Util.format_Invalid_String(strTemp);

                int intIndex = strTemp.LastIndexOf(Path.DirectorySeparatorChar);
                //  Save the full path
                fileEncryList.Add(strPath);

                // Display the short name
                lstEncry.Items.Add(strTemp.Substring(intIndex + 1));

            }

        }


        #region Run Backup

        /// <summary>
        /// Starts the worker for tab ProcessType with plan name bkName. Each case builds a new
        /// RunProcess and sets that plan type's name property. It disables Schedule and Clear All
        /// so the tab cannot be rescheduled or wiped mid-run. It then runs the matching method on a
        /// named background thread, which does not keep the application alive on exit. The caller
        /// has already enabled the polling timer, which enables those buttons again when the thread
        /// ends.
        /// </summary>
        private void BeginRun(int ProcessType, string bkName)
        {
            switch (ProcessType)
            {
                #region Directory
                case 0:
                    RunProcess objProcess = new RunProcess();
                    objProcess.Dir_backupName = bkName;
                    // Schedule and Clear All are disabled here at once, but Run Now itself is
                    // disabled only by the first timer tick.
                    btnSchedule.Enabled = false;
                    btnClearDir.Enabled = false;
                    trd_0 = new Thread(objProcess.RunDir);
                    trd_0.IsBackground = true;
                    trd_0.Name = "Directory";
                    trd_0.Start();
                    break;
                #endregion

                #region File
                case 1:
                    RunProcess objFiles = new RunProcess();
                    objFiles.File_backupName = bkName;
                    btnScheduleFiles.Enabled = false;
                    btnClearFiles.Enabled = false;
                    trd_1 = new Thread(objFiles.RunFile);
                    trd_1.IsBackground = true;
                    trd_1.Name = "File";
                    trd_1.Start();
                    break;
                #endregion

                #region Encryption
                case 2:
                    // Encryption asks for the password in a modal dialog first. The thread starts
                    // only if clsLicenseKeySingleton.PswdCheck is true after the dialog closes;
                    // otherwise nothing starts and the buttons stay as they were.
                    frmPassword objPassword = new frmPassword();
                    objPassword.ShowDialog();

                    if (clsLicenseKeySingleton.PswdCheck)
                    {
                        RunProcess objEncry = new RunProcess();
                        objEncry.Encry_backupName = bkName;
                        btnScheduleEncrypt.Enabled = false;
                        btnClearEncry.Enabled = false;
                        trd_2 = new Thread(objEncry.RunEncry);
                        trd_2.IsBackground = true;
                        trd_2.Name = "Encrypt";
                        trd_2.Start();
                    }
                    break;
                #endregion

                #region Source Safe
                case 3:
                    RunProcess objSSafe = new RunProcess();
                    objSSafe.SSafe_backupName = bkName;
                    btnScheduleSource.Enabled = false;
                    btnClearSource.Enabled = false;
                    trd_3 = new Thread(objSSafe.RunSSafe);
                    trd_3.IsBackground = true;
                    trd_3.Name = "SourceSafe";
                    trd_3.Start();
                    break;
                #endregion

                default:
                    break;

            }
        }

        #region Directory
        private void btnRun_Click(object sender, EventArgs e)
        {
            // The worker receives only the plan name, not the field values, so this flag makes
            // sure the saved plan under that name matches what is on screen.
            if (blnPlanSaved_0 == false)
            {
                MessageBox.Show("The Backup Plan must be saved before running.");
                return;
            }

            // Open timer to check thread status
            directory_Timer.Enabled = true;

            // The timer enabled just above polls trd_0; its first tick, about 100 ms later at the
            // default interval, finds the thread alive and disables Run Now.
            string strName = txtName.Text;

            // Directory
            BeginRun(0, strName);
        }

        /// <summary>
        /// Clear All goes through CheckThread, so the fields are not wiped while this tab's worker
        /// is still running.
        /// </summary>
        private void btnClearDir_Click(object sender, EventArgs e)
        {
            CheckThread(0);
        }


        /// <summary>
        ///  Check Thread Status before clearing Fields
        /// </summary>
        /// <param name="fieldCheck"></param>
        private void CheckThread(int fieldCheck )
        {
            // For the given tab index, clears the fields when that tab's thread was never started
            // or has ended; while it is alive, a warning is shown and nothing changes. The null
            // test comes first because IsAlive cannot be read through a null field. A suspended
            // thread is still alive, so a paused run also blocks clearing.
            switch (fieldCheck)
            {
                #region Directory
                case 0:

                    if (trd_0 == null)
                    {
                        // Clear Fields
                        // Directory
                        ClearFields(0);
                        break;
                    }

                    if (trd_0.IsAlive == false)
                    {
                        // Clear Fields
                        // Directory
                        ClearFields(0);
                        break;

                    }
                    else
                    {
                        // Thread is still alive
                        System.Windows.Forms.MessageBox.Show(this, "This process is running," + System.Environment.NewLine +
                            "clearing the fields is not advized.", "Process Running", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    }
                    break;
                #endregion

                #region File
                case 1:

                    if (trd_1 == null)
                    {
                        // Clear Fields
                        // File
                        ClearFields(1);
                        break;
                    }

                    if (trd_1.IsAlive == false)
                    {
                        // Clear Fields
                        // File
                        ClearFields(1);
                        break;

                    }
                    else
                    {
                        // Thread is still alive
                        System.Windows.Forms.MessageBox.Show(this, "This process is running," + System.Environment.NewLine +
                            "clearing the fields is not advized.", "Process Running", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    }
                    break;
                    #endregion

                #region Encryption
                case 2:

                    if (trd_2 == null)
                    {
                        // Clear Fields
                        // Encryption
                        ClearFields(2);
                        break;
                    }

                    if (trd_2.IsAlive == false)
                    {
                        // Clear Fields
                        // Encryption
                        ClearFields(2);
                        break;

                    }
                    else
                    {
                        // Thread is still alive
                        System.Windows.Forms.MessageBox.Show(this, "This process is running," + System.Environment.NewLine +
                            "clearing the fields is not advized.", "Process Running", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    }
                    break;
                    #endregion

                #region SourceSafe
                case 3:

                    if (trd_3 == null)
                    {
                        // Clear Fields
                        // SourceSafe
                        ClearFields(3);
                        break;
                    }

                    if (trd_3.IsAlive == false)
                    {
                        // Clear Fields
                        // SourceSafe
                        ClearFields(3);
                        break;

                    }
                    else
                    {
                        // Thread is still alive
                        System.Windows.Forms.MessageBox.Show(this, "This process is running," + System.Environment.NewLine +
                            "clearing the fields is not advized.", "Process Running", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    }
                    break;
                #endregion

                default:
                    break;

            }
        }

        /// <summary>
        /// Clear Fields
        /// </summary>
        /// <param name="fieldSwitch"></param>
        private void ClearFields(int fieldSwitch)
        {
            // Resets the tab's text fields, status label and progress value. Check boxes and radio
            // buttons keep their current state, and the schedule field read at load is left alone.
            // Text that changes raises its TextChanged handler, so the tab's saved flag is cleared
            // as well.
            switch (fieldSwitch)
            {
                #region Directory
                case 0:
                    txtName.Text = "";
                    txtDescr.Text = "";
                    txtSource.Text = "";
                    txtDestination.Text = "";
                    lblStatus.Text = "Status: Idle";
                    directoryProgress.Value = 0;
                    break;
                #endregion

                #region File
                case 1:
                    // The path list and the list box are cleared together to keep their indexes
                    // paired.
                    fileDirList.Clear();
                    txtFileName.Text = "";
                    txtFileDesc.Text = "";
                    lstFiles.Items.Clear();
                    txtDestinationFiles.Text = "";
                    lblFileStatus.Text = "Status: Idle";
                    fileProgress.Value = 0;
                    break;
                #endregion

                #region Encryption
                case 2:
                    txtEncryptName.Text = "";
                    txtEncryptDescr.Text = "";
                    fileEncryList.Clear();
                    lstEncry.Items.Clear();
                    txtEncryptDest.Text = "";
                    lblEncryStatus.Text = "Status: Idle";
                    encryptProgress.Value = 0;
                    break;
                #endregion

                #region SourceSafe
                case 3:
                    txtSourceName.Text = "";
                    txtSourceDescr.Text = "";
                    txtInstallDrive.Text = "";
                    txtSourceSafeDB.Text = "";
                    txtSourceDest.Text = "";
                    lblSSafeStatus.Text = "Status: Idle";
                    sSafeProgress.Value = 0;
                    break;
                    #endregion

                default:
                    break;

            }
        }

        #endregion Directory

        #region File
        private void btnRunFiles_Click(object sender, EventArgs e)
        {
            if (blnPlanSaved_1 == false)
            {
                MessageBox.Show("The Backup Plan must be saved before running.");
                return;
            }

            file_Timer.Enabled = true;

            string strName = txtFileName.Text;

            // File
            BeginRun(1, strName);
        }


        #endregion

        #region Encryption
        /// <summary>
        /// Only the saved flag is checked here; the password check comes later, inside BeginRun,
        /// after the timer is already on.
        /// </summary>
        private void btnRunEncrypt_Click(object sender, EventArgs e)
        {
            if (blnPlanSaved_2 == false)
            {
                MessageBox.Show("The Backup Plan must be saved before running.");
                return;
            }

            encry_Timer.Enabled = true;

            string strName = txtEncryptName.Text;

            // Encryption
            BeginRun(2, strName);
        }

        #endregion

        #region SourceSafe
        private void btnRunSource_Click(object sender, EventArgs e)
        {
            if (blnPlanSaved_3 == false)
            {
                MessageBox.Show("The Backup Plan must be saved before running.");
                return;
            }

            ssafe_Timer.Enabled = true;

            string strName = txtSourceName.Text;

            // SourceSafe
            BeginRun(3, strName);
        }

        #endregion

        #endregion

        /// <summary>
        /// Validates, then saves. On a validation error the message is shown and nothing is saved.
        /// After a save attempt, Util.refresh_reverse is set and Util.existing_Plan_Selected
        /// records this tab's index whether or not SavePlan succeeded, because SavePlan returns no
        /// result.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string strError = string.Empty;

            bool blnCheck = ValidateData(0, out strError);

            if (blnCheck == false)
            {
                MessageBox.Show(this, strError, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Plan
            SavePlan(0);

            Util.refresh_reverse = true;
            Util.existing_Plan_Selected = 0;

        }

        #region Save Plan

        /// <summary>
        /// Checks the given tab's fields and returns true only when the plan may be saved; on
        /// false, sError usually holds the message to show. Checks run in order and stop at the
        /// first failure, with break leaving the switch. On the database tab, a user who answers No
        /// to the missing-password question gets false with an empty sError, which
        /// btnSaveSource_Click treats as a silent cancel. That case can also show dialogs and set
        /// NetShareFlag.
        /// </summary>
        private bool ValidateData(int bkPlanType, out string sError)
        {
            sError = string.Empty;
            bool blnVerify = false;
            bool blnCheck = false;
            // Reset on each call, so a network flag from an earlier database validation cannot
            // carry into this one.
            NetShareFlag = false;

            switch (bkPlanType)
            {
                #region Directory
                case 0:
                    // An empty name fails with its own message while blnCheck stays false. Empty
                    // paths are tested before CheckPath so that an empty string never reaches
                    // DirectoryInfo, which would throw on it.
                    if (txtName.Text != "")
                    {
                        if (txtSource.Text == "")
                        {
                            sError = "Invalid Source Path entered.";
                            blnCheck = false;
                            break;
                        }

                        if (txtDestination.Text == "")
                        {
                            sError = "Invalid Destination Path entered.";
                            blnCheck = false;
                            break;
                        }

                        // Kind 0 asks CheckPath for an existing directory; the destination is
                        // checked the same way, so both folders must already exist.
                        blnVerify = CheckPath(0, txtSource.Text);

                        if (blnVerify == false)
                        {
                            sError = "Invalid Source Path entered.";
                            blnCheck = false;
                            break;

                        }

                        blnVerify = CheckPath(0, txtDestination.Text);

                        if (blnVerify == false)
                        {
                            sError = "Invalid Desination Path entered.";
                            blnCheck = false;
                            break;
                        }

                        blnCheck = true;

                    }
                    else
                    {
                        sError = "Please enter a Descriptive Name for the Backup Plan";
                        break;

                    }

                    break;
                #endregion

                #region File
                case 1:

                    if (txtFileName.Text != "")
                    {
                        // The list box count is tested here, while the existence loop walks
                        // fileDirList; the two hold the same number of entries as long as they
                        // stay paired.
                        if (lstFiles.Items.Count == 0)
                        {
                            sError = "No files have been selected for backup.";
                            blnCheck = false;
                            break;
                        }

                        if (txtDestinationFiles.Text == "")
                        {
                            sError = "Invalid Destination Path entered.";
                            blnCheck = false;
                            break;
                        }

                        // Check Files
                        for (int intX = 0; intX < fileDirList.Count; intX++)
                        {
                            // Paths are stored formatted, so each is turned back with
                            // Util.un_format_Invalid_String before CheckPath kind 1 tests that the
                            // file exists.
                            blnVerify = CheckPath(1, Util.un_format_Invalid_String(fileDirList[intX].ToString()));

                            if (blnVerify == false)
                            {
                                sError = "Invalid Source Path entered.";
                                blnCheck = false;
                                // This break leaves only the for loop; the sError test after the
                                // loop then leaves the switch.
                                break;

                            }
                        }

                        if (sError != string.Empty)
                        {
                            break;
                        }

                        blnVerify = CheckPath(0, txtDestinationFiles.Text);

                        if (blnVerify == false)
                        {
                            sError = "Invalid Desination Path entered.";
                            blnCheck = false;
                            break;
                        }
                        else
                        {
                            blnCheck = true;
                        }
                    }
                    else
                    {
                        sError = "Please enter a Descriptive Name for the Backup Plan";
                        break;

                    }
                    break;
                    #endregion

                #region Encryption
                case 2:
                    // Same order as the Files case: the name, a non-empty list, the destination
                    // text when moving, each file, then the destination folder, with a suffix test
                    // added per file.
                    if (txtEncryptName.Text != "")
                    {
                        if (lstEncry.Items.Count == 0)
                        {
                            sError = "No files have been selected for backup.";
                            blnCheck = false;
                            break;
                        }

                        // Without move mode no destination is needed, so this test and the final
                        // folder check are skipped. For example, a plan with rdoNoMove checked
                        // passes with an empty destination.
                        if (rdoMove.Checked == true)
                        {
                            if (txtEncryptDest.Text == "")
                            {
                                sError = "Invalid Destination Path entered.";
                                blnCheck = false;
                                break;
                            }
                        }

                        // Check Files
                        for (int intX = 0; intX < fileEncryList.Count; intX++)
                        {
                            blnVerify = CheckPath(2, Util.un_format_Invalid_String(fileEncryList[intX].ToString()));

                            if (blnVerify == false)
                            {
                                sError = "Invalid Source Path entered.";
                                blnCheck = false;
                                break;
                            }

                            // Encrypt mode rejects a path that ends in ".enc", and Decrypt mode
                            // requires it.
                            if (rdoEncrypt.Checked == true)
                            {
                                // EndsWith here is case-sensitive, so a path ending in ".ENC" is
                                // not treated as encrypted.
                                if (fileEncryList[intX].ToString().EndsWith(".enc"))
                                {
                                    sError = "One of the selected files" + Environment.NewLine +
                                        "is Already marked as 'Encrypted'" + Environment.NewLine +
                                        "and cannot be processed.";
                                    blnCheck = false;
                                    break;


                                }
                            }
                            else
                            {
                                if (!fileEncryList[intX].ToString().EndsWith(".enc"))
                                {
                                    sError = "One of the selected files" + Environment.NewLine +
                                        "is Not marked as 'Encrypted'" + Environment.NewLine +
                                        "and cannot be processed.";
                                    blnCheck = false;
                                    break;


                                }
                            }
                        }

                        if (sError != string.Empty)
                        {
                            break;
                        }

                        if (rdoMove.Checked == true)
                        {
                            blnVerify = CheckPath(0, txtEncryptDest.Text);
                        }
                        else
                        {
                            // No move - no destination
                            blnVerify = true;
                        }


                        if (blnVerify == false)
                        {
                            sError = "Invalid Desination Path entered.";
                            blnCheck = false;
                            break;
                        }
                        else
                        {
                            blnCheck = true;
                        }
                    }
                    else
                    {
                        sError = "Please enter a Descriptive Name for the Backup Plan";
                        break;

                    }


                    break;
                    #endregion

                    #region SourceSafe

                case 3:
                    // The database checks run in this order: name, install drive, description
                    // (required only on this tab), database file and destination. CheckPath then
                    // uses kind 2 to test that the srcsafe.ini file exists and kind 3 to test the
                    // destination folder.
                    if (txtSourceName.Text == "")
                    {
                        sError = "Please enter a Descriptive Name for the Backup Plan";
                        break;
                    }
                    if (txtInstallDrive.Text == "")
                    {
                        sError = "Invalid Drive entered.";
                        blnCheck = false;
                        break;
                    }

                    if (txtSourceDescr.Text == "")
                    {
                        sError = "Please enter a description.";
                        blnCheck = false;
                        break;
                    }


                    if (txtSourceSafeDB.Text == "")
                    {
                        sError = "Invalid Database Path entered.";
                        blnCheck = false;
                        break;
                    }

                    if (txtSourceDest.Text == "")
                    {
                        sError = "Invalid Destination Path entered.";
                        blnCheck = false;
                        break;
                    }

                    blnVerify = CheckPath(2, txtSourceSafeDB.Text);
                    if (blnVerify == false)
                    {
                        sError = "Invalid Source Path entered.";
                        blnCheck = false;
                        break;
                    }

                    blnVerify = CheckPath(3, txtSourceDest.Text);
                    if (blnVerify == false)
                    {
                        sError = "Invalid Desination Path entered.";
                        blnCheck = false;
                        break;
                    }

                    // The database folder is the ini path up to its last separator; for example
                    // "D:\VSS\srcsafe.ini" gives "D:\VSS". A destination equal to that folder when
                    // case is ignored, such as "d:\vss", is refused.
                    string strDB = txtSourceSafeDB.Text;
                    int intDBLength = strDB.LastIndexOf(Path.DirectorySeparatorChar);
                    strDB = strDB.Substring(0, intDBLength);

                    if (strDB.ToUpper() == txtSourceDest.Text.ToUpper())
                    {
                        sError = "The Destination Directory Path may not be" + Environment.NewLine +
                        "the same as the Source Directory Path";
                        blnCheck = false;
                        break;
                    }

                    // Operator precedence groups this as three alternatives: both boxes empty,
                    // only the first empty, or only the second empty; together they mean at least
                    // one box is empty. For example "abc" and "" raises the question, while "abc"
                    // and "abd" goes to the mismatch branch.
                    if (txtSSPassword.Text == "" && txtReSSPassword.Text == "" ||
                        (txtSSPassword.Text == "") && (txtReSSPassword.Text != "") ||
                        (txtSSPassword.Text != "") && (txtReSSPassword.Text == ""))
                    {
                        DialogResult drAttempt;

                        drAttempt = MessageBox.Show("If your SourceSafe Database is password protected" + Environment.NewLine +
                            "and you do not enter a password," + Environment.NewLine + "the database backup will not complete successfully." 
                            + Environment.NewLine + Environment.NewLine + "Are you sure you wish to continue?",
                            "You have not entered a password", MessageBoxButtons.YesNo, 
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        // No cancels with blnCheck false and sError empty. Yes falls through, and
                        // the plan is saved with whatever password text exists, which SavePlan
                        // turns into "N/A" when the first box is empty.
                        if (drAttempt == DialogResult.No)
                        {
                            blnCheck = false;
                            break;
                        }

                        
                    }
                    else
                    {

                        if (txtSSPassword.Text != txtReSSPassword.Text)
                        {
                            MessageBox.Show("Your password does not match", "Password does not match",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The mismatch message is shown here, so sError stays empty and the
                            // caller does not show a second one.
                            blnCheck = false;
                            break;

                        }
                    }
                     

                    // Valid Backup Plan
                    blnCheck = true;

                    // Check for Network Paths
                    if (blnCheck == true && (Util.IsNetworkPath(txtInstallDrive.Text) 
                        || Util.IsNetworkPath(txtSourceSafeDB.Text) 
                        || Util.IsNetworkPath(txtSourceDest.Text)))
                    {
                        // Both values are blanked first, so only values set during the AppendData
                        // dialog count in the test below.
                        Util.NetLogon = "";
                        Util.NetPassword = "";

                        AppendData objAppend = new AppendData(0);
                        objAppend.ShowDialog();

                        // Fails unless both logon and password are non-empty; the three
                        // alternatives cover both empty, password missing and logon missing.
                        // NetShareFlag is still set, but with blnCheck false btnSaveSource_Click
                        // never calls SavePlan.
                        if (Util.NetLogon == "" && Util.NetPassword == "" || Util.NetLogon != "" && Util.NetPassword == "" ||
                            Util.NetLogon == "" && Util.NetPassword != "")
                        {
                            NetShareFlag = true;
                            blnCheck = false;
                            sError = "This Backup Plan cannot be saved" + Environment.NewLine +  "without your logon and password";
                            break;
                        }

                        // With both values present, SavePlan case 3 stores the network logon and
                        // password with the plan.
                        NetShareFlag = true;
                        blnCheck = true;
                        break;
                    }

                    // No Network Override
                    break;
                #endregion

                default:
                    break;

            }

            return blnCheck;
        }

        /// <summary>
        /// Tests existence by kind: 0 and 3 expect a directory, 1 and 2 a file, and any other kind
        /// returns true without looking. An exception while building the DirectoryInfo or FileInfo,
        /// such as one caused by an illegal path, is logged, shown and returned as false, so
        /// callers treat it as a missing path.
        /// </summary>
        private bool CheckPath(int bkType, string strPath)
        {
            string strError = string.Empty;
            bool blnExists;

            switch (bkType)
            {
                case 0:
                case 3:
                    {
                        try
                        {
                            DirectoryInfo di = new DirectoryInfo(strPath);

                            if (di.Exists == true)
                            {
                                // Path Exists
                                blnExists = true;
                                break;
                            }
                            else
                            {
                                // Path Not found
                                blnExists = false;
                                break;

                            }
                        }
                        catch (Exception Ex)
                        {
                            strError = string.Empty;
                            Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                            MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            blnExists = false;
                            break;

                        }
                    }

                case 1:
                case 2:
                    {
                        try
                        {
                            FileInfo fi = new FileInfo(strPath);

                            if (fi.Exists == true)
                            {
                                // Path Exists
                                blnExists = true;
                                break;
                            }
                            else
                            {
                                // Path Not found
                                blnExists = false;
                                break;

                            }
                        }
                        catch (Exception Ex)
                        {
                            strError = string.Empty;

                            Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                            MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                            blnExists = false;
                            break;

                        }
                    }

                default:
                    blnExists = true;
                    break;
            }

            return blnExists;

        }
    


        /// <summary>
        /// Copies the tab's fields into a new Compile, used through IBack, and calls that plan
        /// type's save method, which returns success plus a message for the user. Paths pass
        /// through Util.format_Invalid_String before storing, names and descriptions are trimmed,
        /// and each case writes Schedule as false. The saved flag follows the result, and any
        /// exception is logged, shown and leaves the flag false.
        /// </summary>
        private void SavePlan(int bkPlanType)
        {
            switch (bkPlanType)
            {
                case 0:
                    #region Directory

                    try
                    {
                        IBack objDirectory = new Compile();

                        // Set Backup Type
                        objDirectory.BackUp_Type = (int)Plan.DIRECTORY;
                        // Set Name of Backup
                        objDirectory.DirNameIdentifier = txtName.Text.Trim();
                        // Set Description of Backup
                        objDirectory.DirDescrIdentifier = txtDescr.Text.Trim();
                        // Directory
                        objDirectory.DirSourceDirectory = Util.format_Invalid_String(txtSource.Text.Trim());

                        if (chkSourceSubs.Checked == true)
                        {
                            objDirectory.DirSubDir = true;
                        }
                        else
                        {
                            objDirectory.DirSubDir = false;
                        }
                        if (rdoOverwrite.Checked == true)
                        {
                            objDirectory.DirOverwrite = true;
                        }
                        else
                        {
                            objDirectory.DirOverwrite = false;
                        }
                        //Destination
                        objDirectory.DirDestDirectory = Util.format_Invalid_String(txtDestination.Text.Trim());

                        // Schedule
                        objDirectory.DirSchedule = false;

                        string strMessage = string.Empty;

                        bool blnCheck = objDirectory.SaveDirectory(out strMessage);

                        // The message from SaveDirectory is shown for both success and failure;
                        // only the caption and icon differ.
                        if (blnCheck == true)
                        {
                            // Plan Saved
                            blnPlanSaved_0 = true;

                            MessageBox.Show(this, strMessage, "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                        }
                        else
                        {
                            blnPlanSaved_0 = false;

                            MessageBox.Show(this, strMessage, "Failed", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                        }

                    }
                    catch (Exception Ex)
                    {
                        string strError;
                        strError = string.Empty;
                        Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                        MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        blnPlanSaved_0 = false;
                    }

                    break;

                    #endregion

                case 1:

                    #region File
                    try
                    {
                        IBack objFiles = new Compile();

                        // Set Backup Type
                        objFiles.BackUp_Type = (int)Plan.FILE;
                        objFiles.FileRemoveFlag = false;

                        // Set Name of Backup
                        objFiles.FileNameIdentifier = txtFileName.Text.Trim();
                        // Set Description of Backup
                        objFiles.FileDescrIdentifier = txtFileDesc.Text.Trim();

                        // Source Files
                        objFiles.fileDirList = new List<string>(fileDirList);
                        // The file list handed over just above is a copy, so later edits on the
                        // form leave the saved object unchanged.
                        if (rdoOverwriteFiles.Checked == true)
                        {
                            objFiles.FileOverwrite = true;
                        }
                        else
                        {
                            objFiles.FileOverwrite = false;
                        }
                        //Destination
                        objFiles.FileDestDirectory = Util.format_Invalid_String(txtDestinationFiles.Text.Trim());

                        // Schedule
                        objFiles.FileSchedule = false;

                        // SourceSafe Password
                        objFiles.SSafePassword = txtSSPassword.Text;

                        //Save Plan
                        string strFilePlan = string.Empty;

                        bool FilePlanSaved = objFiles.SaveFile(out strFilePlan);

                        if (FilePlanSaved == true)
                        {
                            // Plan Saved
                            blnPlanSaved_1 = true;

                            MessageBox.Show(this, strFilePlan, "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                        }
                        else
                        {
                            blnPlanSaved_1 = false;

                            MessageBox.Show(this, strFilePlan, "Failed", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                        }
                    }
                    catch (Exception Ex)
                    {
                        blnPlanSaved_1 = false;

                        string strError;
                        strError = string.Empty;
                        Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                        MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    break;
                    #endregion

                case 2:

                    #region Encryption
                    try
                    {
                        IBack objEncryp = new Compile();

                        // Set Backup Type
                        objEncryp.BackUp_Type = (int)Plan.ENCRYPTION;

                        // Set Name of Backup
                        objEncryp.EncryNameIdentifier = txtEncryptName.Text.Trim();
                        // Set Description of Backup
                        objEncryp.EncryDescrIdentifier = txtEncryptDescr.Text.Trim();

                        // Source Files
                        objEncryp.EncryList = new List<string>(fileEncryList);

                        // Type - Encrypt or Decrypt
                        if (rdoEncrypt.Checked == true)
                        {
                            // Encrypt mode writes true to both the type and the last action, and
                            // decrypt mode writes false to both.
                            objEncryp.EncryType = true;
                            objEncryp.EncryLastAction = true;
                        }
                        else
                        {
                            objEncryp.EncryType = false;
                            objEncryp.EncryLastAction = false;
                        }
                        // Move or NoMove Files
                        if (rdoMove.Checked == true)
                        {
                            objEncryp.EncryMove = true;
                            objEncryp.EncryDestDirectory = Util.format_Invalid_String(txtEncryptDest.Text.Trim());
                        }
                        else
                        {
                            // Without move, the destination is stored as empty text, matching
                            // ValidateData, which skips the destination in that mode.
                            objEncryp.EncryMove = false;
                            objEncryp.EncryDestDirectory = "";
                        }

                        // Schedule
                        objEncryp.EncrySchedule = false;

                        //Save Plan
                        string strEncryPlan = string.Empty;

                        bool EncryPlanSaved = objEncryp.SaveEncrypt(out strEncryPlan);

                        if (EncryPlanSaved == true)
                        {
                            // Plan Saved
                            blnPlanSaved_2 = true;

                            MessageBox.Show(this, strEncryPlan, "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                        }
                        else
                        {
                            blnPlanSaved_2 = false;

                            MessageBox.Show(this, strEncryPlan, "Failed", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                        }
                    }
                    catch (Exception Ex)
                    {
                        blnPlanSaved_2 = false;

                        string strError;
                        strError = string.Empty;
                        Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                        MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    break;
                    #endregion

                case 3:

                    #region SourceSafe

                    try
                    {
                        IBack objSourceSafe = new Compile();

                        // Set Backup Type
                        objSourceSafe.BackUp_Type = (int)Plan.SOURCESAFE;

                        // Set Name of Backup
                        objSourceSafe.SSafeNameIdentifier = txtSourceName.Text.Trim();
                        // Set Description of Backup
                        objSourceSafe.SSafeDescrIdentifier = txtSourceDescr.Text.Trim();

                        // Drive where SourceSafe is located
                        objSourceSafe.SSafeInstallDrive = txtInstallDrive.Text.Trim();

                        // Path to Database Archive
                        objSourceSafe.SSafeSourceDirectory = Util.format_Invalid_String(txtSourceSafeDB.Text.Trim());

                        // Overwrite File
                        if (rdoSourceOverWrite.Checked == true)
                        {
                            objSourceSafe.SSafeOverwrite = true;
                        }
                        else
                        {
                            objSourceSafe.SSafeOverwrite = false;
                        }

                        // Password
                        if (txtSSPassword.Text == "")
                        {
                            // "N/A" stands for no password; Load_SSafe_Plan skips an element with
                            // that text and leaves the password boxes empty.
                            objSourceSafe.SSafePassword = "N/A";
                        }
                        else
                        {
                            objSourceSafe.SSafePassword = txtSSPassword.Text;
                        }

                        // If network override, fill Username and Password
                        if (NetShareFlag == true)
                        {
                            // Credentials are stored only when ValidateData set the network flag
                            // and both values are present; otherwise both fields get "N/A".
                            if (Util.NetLogon != "" && Util.NetPassword != "" &&
                                Util.NetLogon != null && Util.NetPassword != null)
                            {
                                objSourceSafe.SSafeUser = Util.NetLogon;
                                objSourceSafe.SSafeUserPassword = Util.NetPassword;
                            }
                            else
                            {
                                objSourceSafe.SSafeUser = "N/A";
                                objSourceSafe.SSafeUserPassword = "N/A";
                            }
                        }
                        else
                        {
                            objSourceSafe.SSafeUser = "N/A";
                            objSourceSafe.SSafeUserPassword = "N/A";
                        }



                        // Path to Backup
                        objSourceSafe.SSafeDestDirectory = Util.format_Invalid_String(txtSourceDest.Text.Trim());


                        // Schedule
                        objSourceSafe.SSafeSchedule = false;

                        //Save Plan
                        string strSSafePlan = string.Empty;

                        bool SSafePlanSaved = objSourceSafe.SaveSSafe(out strSSafePlan);

                        if (SSafePlanSaved == true)
                        {
                            // Plan Saved
                            blnPlanSaved_3 = true;

                            MessageBox.Show(this, strSSafePlan, "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                        }
                        else
                        {
                            blnPlanSaved_3 = false;

                            MessageBox.Show(this, strSSafePlan, "Failed", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                        }
                    }
                    catch (Exception Ex)
                    {
                        blnPlanSaved_3 = false;

                        string strError;
                        strError = string.Empty;
                        Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                        MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        break;
                    }
                    break;
                #endregion

                default:
                    break;
            }


        }

        #endregion 

        #region Text Box Changes - Plan Saved flags

        #region Directory
        /// <summary>
        /// Each handler in this region clears its tab's saved flag on any edit, so Run Now and
        /// Schedule insist on a new save. Changes made by code, such as the plan loaders or
        /// ClearFields, clear the flag too.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_0 = false;
        }

        private void txtDescr_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_0 = false;
        }

        private void txtSource_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_0 = false;
        }

        private void txtDestination_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_0 = false;
        }

        private void chkSourceSubs_CheckedChanged(object sender, EventArgs e)
        {
            blnPlanSaved_0 = false;
        }

        private void rdoOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            blnPlanSaved_0 = false;
        }

        private void rdoDuplicate_CheckedChanged(object sender, EventArgs e)
        {
            blnPlanSaved_0 = false;
        }
        #endregion

        #region File
        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_1 = false;
        }

        private void txtFileDesc_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_1 = false;
        }

        private void txtFiles_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_1 = false;
        }

        private void txtDestinationFiles_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_1 = false;
        }

        /// <summary>
        /// Only the overwrite radio is wired here. Checking rdoDupeFiles unchecks it, which raises
        /// this handler, so either choice clears the flag.
        /// </summary>
        private void rdoOverwriteFiles_CheckedChanged(object sender, EventArgs e)
        {
            blnPlanSaved_1 = false;
        }

        #endregion

        #region Encryption
        private void txtEncryptName_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_2 = false;
        }

        private void txtEncryptDescr_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_2 = false;
        }

        private void txtEncryptFiles_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_2 = false;
        }

        private void txtEncryptDest_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_2 = false;
        }

        /// <summary>
        /// rdoDecrypt has its own handler further down, so a change in either radio clears the
        /// flag.
        /// </summary>
        private void rdoEncrypt_CheckedChanged(object sender, EventArgs e)
        {
            blnPlanSaved_2 = false;
        }
        #endregion

        #region SourceSafe
        private void txtSourceName_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_3 = false;
        }

        private void txtSourceDescr_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_3 = false;
        }

        private void txtInstallDrive_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_3 = false;
        }

        private void txtSourceSafeDB_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_3 = false;
        }

        private void txtSourceDest_TextChanged(object sender, EventArgs e)
        {
            blnPlanSaved_3 = false;
        }

        /// <summary>
        /// InitializeComponent hides the database overwrite radios, and only this handler clears
        /// the flag for them.
        /// </summary>
        private void rdoSourceOverWrite_CheckedChanged(object sender, EventArgs e)
        {
            blnPlanSaved_3 = false;
        }
        #endregion
        #endregion

        #region Form Closes
        /// <summary>
        /// Same reset as btnClose_Click; each tab has its own Close button with identical
        /// behaviour.
        /// </summary>
        private void btnCloseFiles_Click(object sender, EventArgs e)
        {
            uniqueInstance = null;
            this.Dispose();
        }

        private void btnCloseEncrypt_Click(object sender, EventArgs e)
        {
            uniqueInstance = null;
            this.Dispose();
        }
        private void btnCloseSource_Click(object sender, EventArgs e)
        {
            uniqueInstance = null;
            this.Dispose();
        }

        #endregion

        #region Save Options
        /// <summary>
        /// Same validate, save and flag pattern as btnSave_Click, for the Files tab at index 1.
        /// </summary>
        private void btnSaveFiles_Click(object sender, EventArgs e)
        {
            string strError = string.Empty;

            bool blnCheck = ValidateData(1, out strError);

            if (blnCheck == false)
            {
                MessageBox.Show(this, strError, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Plan
            SavePlan(1);

            Util.refresh_reverse = true;
            Util.existing_Plan_Selected = 1;
        }

        /// <summary>
        /// Adds one selected file per click: the formatted full path goes to fileDirList, and the
        /// name after the last separator goes to lstFiles, at the same index in both.
        /// </summary>
        private void btnSourceFiles_Click(object sender, EventArgs e)
        {
            //Show Select Form
           
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string strTemp = string.Empty;

                strTemp = openFileDialog1.FileName;

                String strPath = Util.format_Invalid_String(openFileDialog1.FileName);

                int intIndex = strTemp.LastIndexOf(Path.DirectorySeparatorChar);
                //  Save the full path
                fileDirList.Add(strPath);

                // Display the short name
                lstFiles.Items.Add(strTemp.Substring(intIndex + 1));

            }

        }



        #endregion

        /// <summary>
        /// Same pattern for the encryption tab at index 2.
        /// </summary>
        private void btnSaveEncrypt_Click(object sender, EventArgs e)
        {
            string strError = string.Empty;

            bool blnCheck = ValidateData(2, out strError);

            if (blnCheck == false)
            {
                MessageBox.Show(this, strError, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Plan
            SavePlan(2);

            Util.refresh_reverse = true;
            Util.existing_Plan_Selected = 2;



        }

        #region File/Encryption Remove Column Box
        /// <summary>
        /// SelectedIndex -1 means nothing is selected; the warning returns before RemoveFromList,
        /// which needs a valid index.
        /// </summary>
        private void btnFileRemove_Click(object sender, EventArgs e)
        {
            if (lstFiles.SelectedIndex == -1)
            {
                MessageBox.Show(this, "Please select the file for removal.", "No Files Selected", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;

            }
            //Remove from File List Listbox
            RemoveFromList(1, lstFiles);
        }

        /// <summary>
        /// Takes the selected index, removes SelectedItem from the list box, then removes the path
        /// at that index from the matching list: bkType 1 for fileDirList, 2 for fileEncryList. The
        /// index is read before the removal because removing the item changes the selection. For
        /// example, with three files and the second selected, index 1 is taken and both collections
        /// lose their second entry. A failing RemoveAt is swallowed by the inner catch, so the
        /// outer handlers never see it.
        /// </summary>
        private void RemoveFromList(int bkType, ListBox theList)
        {
            int intSelected = theList.SelectedIndex;

            // Remove From List
            theList.Items.Remove(theList.SelectedItem);

            // Also remove from local fileDirList
            try
            {
                switch (bkType)
                {
                    // Files
                    case 1:
                        try
                        {
                            fileDirList.RemoveAt(intSelected);
                        }
                        catch { }
                        break;

                    // Encryption
                    case 2:
                        try
                        {
                            fileEncryList.RemoveAt(intSelected);
                        }
                        catch { }
                        break;
                }
            }
            catch (IndexOutOfRangeException Ex)
            {
                string strError = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
            }
            catch (ArgumentOutOfRangeException Ex)
            {
                string strError = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch { }
        }

        /// <summary>
        /// Unlike btnFileRemove_Click, this returns focus to the form after either branch.
        /// </summary>
        private void btnEncryRemove_Click(object sender, EventArgs e)
        {
            if (lstEncry.SelectedIndex == -1)
            {
                MessageBox.Show(this, "Please select the file for removal.", "No Files Selected", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                //Remove from File List Listbox
                RemoveFromList(2, lstEncry);
            }

            this.Focus();
        }

        #endregion

        #region Source Safe Processing

        /// <summary>
        /// Accepts only a file whose full path contains "srcsafe.ini", matched case-sensitively
        /// anywhere in the path; any other choice clears the field and shows a warning.
        /// InitializeComponent disables txtSourceSafeDB, so this is its only input.
        /// </summary>
        private void btnSourceSafeDB_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string strTemp = string.Empty;

                strTemp = openFileDialog1.FileName;

                if (strTemp.Contains("srcsafe.ini"))
                {
                    txtSourceSafeDB.Text = strTemp;
                }
                else
                {
                    txtSourceSafeDB.Text = "";
                    MessageBox.Show(this, "Please select the 'srcsafe.ini' file.", "Invalid Database Location", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;


                }
            }
        }


        private void btnSourceDest_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog2.ShowDialog() == DialogResult.OK)
            {
                txtSourceDest.Text = folderBrowserDialog2.SelectedPath;
            }
        }

        /// <summary>
        /// Reduces the chosen folder to its drive root: the text up to the first colon plus one
        /// more character. For example, "C:\Program Files\VSS" has its colon at index 1, so the
        /// first three characters give "C:\". A selection of just "C:" would need three characters
        /// from a two-character string, which throws, and the catch then keeps the whole selection.
        /// </summary>
        private void btnInstallDrive_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string szTemp = string.Empty;

                szTemp = folderBrowserDialog1.SelectedPath;

                try
                {
                    szTemp = szTemp.Substring(0, szTemp.IndexOf(":") + 2);

                    if (szTemp == "")
                    {
                        szTemp = folderBrowserDialog1.SelectedPath;
                    }

                    txtInstallDrive.Text = szTemp;
                }
                catch (Exception Ex)
                {
                    // The fallback text is the whole folder chosen.
                    txtInstallDrive.Text = folderBrowserDialog1.SelectedPath;

                    string strError;
                    strError = string.Empty;
                    Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                    MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }

        }

        #endregion

        #region NA

        private void directoryProgress_Click(object sender, EventArgs e)
        {

        }
        #endregion



        /// <summary>
        /// Unlike the other Save buttons, a false result with an empty message shows nothing,
        /// because ValidateData has already shown its own dialog or the user chose not to continue.
        /// As on the other tabs, the Util flags are set only after validation passes.
        /// </summary>
        private void btnSaveSource_Click(object sender, EventArgs e)
        {
            string strError = string.Empty;

            bool blnCheck = ValidateData(3, out strError);

            if (blnCheck == false)
            {
                if (strError != "")
                {
                    MessageBox.Show(this, strError, "Error Encountered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {


                // Plan
                SavePlan(3);

                Util.refresh_reverse = true;
                Util.existing_Plan_Selected = 3;
            }
        }

        #region Validate Input

        /// <summary>
        /// When Util.validate_KeyPress returns true, the key is marked handled, which stops the
        /// character from entering the box; false lets it through. The other seven KeyPress
        /// handlers below do the same for their boxes.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Util.validate_KeyPress(e))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

        }

        private void txtDescr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Util.validate_KeyPress(e))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Util.validate_KeyPress(e))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtFileDesc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Util.validate_KeyPress(e))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtEncryptName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Util.validate_KeyPress(e))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtEncryptDescr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Util.validate_KeyPress(e))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtSourceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Util.validate_KeyPress(e))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtSourceDescr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Util.validate_KeyPress(e))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Timer

        /// <summary>
        /// Polls trd_0 on each tick, at the Windows Forms timer's default interval of 100 ms since
        /// InitializeComponent sets none. While the thread is alive, the tick copies it into
        /// trd_0_sta, shows the running status with a marquee bar, and keeps Run, Schedule and
        /// Clear All disabled. Once it has ended, the tick restores the idle status and the
        /// buttons, stops the timer and clears trd_0_sta. After Terminate this branch still runs,
        /// because that handler turns the timer back on.
        /// </summary>
        private void directory_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (trd_0 != null)
                {
                    if (trd_0.IsAlive)
                    {
                        trd_0_sta = trd_0;

                        lblStatus.Text = "Status:  Process Running . . .";
                        directoryProgress.Style = ProgressBarStyle.Marquee;
                        btnRun.Enabled = false;
                        btnSchedule.Enabled = false;
                        btnClearDir.Enabled = false;
                    }
                    else
                    {
                        lblStatus.Text = "Status:  Idle";
                        directoryProgress.Style = ProgressBarStyle.Continuous;
                        directory_Timer.Enabled = false;
                        btnRun.Enabled = true;
                        btnSchedule.Enabled = true;
                        btnClearDir.Enabled = true;
                        trd_0_sta = null;

                    }
                }
                else
                {
                    // No thread has been started on this form, so nothing is reported as running.
                    trd_0_sta = null;

                }
            }
            catch (NullReferenceException Ex)
            {
                string strError = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                string strError = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Same polling as directory_Timer_Tick, for trd_1 and the Files tab's controls.
        /// </summary>
        private void file_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (trd_1 != null)
                {
                    if (trd_1.IsAlive)
                    {
                        trd_1_sta = trd_1;

                        
                        lblFileStatus.Text = "Status:  Process Running . . .";
                        fileProgress.Style = ProgressBarStyle.Marquee;
                        btnRunFiles.Enabled = false;
                        btnScheduleFiles.Enabled = false;
                        btnClearFiles.Enabled = false;
                    }
                    else
                    {
                        lblFileStatus.Text = "Status:  Idle";
                        fileProgress.Style = ProgressBarStyle.Continuous;
                        file_Timer.Enabled = false;
                        btnRunFiles.Enabled = true;
                        btnScheduleFiles.Enabled = true;
                        btnClearFiles.Enabled = true;
                        trd_1_sta = null;

                    }
                }
                else
                {
                    trd_1_sta = null;
                }
            }
            catch (NullReferenceException Ex)
            {
                string strError = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                string strError = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Same polling for trd_2 and the encryption tab; BeginRun may have started no thread here
        /// if the password check failed.
        /// </summary>
        private void encry_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (trd_2 != null)
                {
                    if (trd_2.IsAlive == true)
                    {
                        trd_2_sta = trd_2;

                        lblEncryStatus.Text = "Status:  Process Running . . .";
                        encryptProgress.Style = ProgressBarStyle.Marquee;
                        btnRunEncrypt.Enabled = false;
                        btnScheduleEncrypt.Enabled = false;
                        btnClearEncry.Enabled = false;
                    }
                    else
                    {
                        lblEncryStatus.Text = "Status:  Idle";
                        encryptProgress.Style = ProgressBarStyle.Continuous;
                        encry_Timer.Enabled = false;
                        btnRunEncrypt.Enabled = true;
                        btnScheduleEncrypt.Enabled = true;
                        btnClearEncry.Enabled = true;
                        trd_2_sta = null;

                    }
                }
                else
                {
                    trd_2_sta = null;
                }

            }
            catch (NullReferenceException Ex)
            {
                string strError = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                string strError = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Same polling for trd_3 and the database tab's controls.
        /// </summary>
        private void ssafe_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (trd_3 != null)
                {
                    if (trd_3.IsAlive)
                    {
                        trd_3_sta = trd_3;

                        lblSSafeStatus.Text = "Status:  Process Running . . .";
                        sSafeProgress.Style = ProgressBarStyle.Marquee;
                        btnRunSource.Enabled = false;
                        btnScheduleSource.Enabled = false;
                        btnClearSource.Enabled = false;
                    }
                    else
                    {
                        lblSSafeStatus.Text = "Status:  Idle";
                        sSafeProgress.Style = ProgressBarStyle.Continuous;
                        ssafe_Timer.Enabled = false;
                        btnRunSource.Enabled = true;
                        btnScheduleSource.Enabled = true;
                        btnClearSource.Enabled = true;
                        trd_3_sta = null;

                    }
                }
                else
                {
                    trd_3_sta = null;
                }
            }
            catch (NullReferenceException Ex)
            {
                string strError = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                string strError = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
        }


        #endregion

        #region Pause Buttons

        /// <summary>
        /// Toggles pause. A thread with no suspension set or requested counts as running and gets
        /// suspended, even while it waits or sleeps; a suspended one takes the Resume branch. The
        /// timer is stopped while paused so it does not overwrite the "Paused" status.
        /// </summary>
        private void btnPauseDir_Click(object sender, EventArgs e)
        {
            if (trd_0 != null && trd_0.IsAlive == true)
            {
                if ((trd_0.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) == 0)
                {
                    directory_Timer.Enabled = false;
                    trd_0.Suspend();
                    lblStatus.Text = "Status:  Process Paused";
                    btnPauseDir.Text = "Resume Process";
                    // While paused, the bar shows a fixed half-full block bar instead of the
                    // moving marquee; resuming sets it back to 0 with the marquee.
                    directoryProgress.Value = 50;
                    directoryProgress.Style = ProgressBarStyle.Blocks;
                }
                else //Resume
                {
                    directory_Timer.Enabled = true;
                    trd_0.Resume();
                    lblStatus.Text = "Status:  Process Running . . .";
                    btnPauseDir.Text = "Pause Process";
                    directoryProgress.Value = 0;
                    directoryProgress.Style = ProgressBarStyle.Marquee;
                }
            }
        }

        /// <summary>
        /// Same toggle as btnPauseDir_Click, on trd_1 and the Files tab's controls; file_Timer
        /// stays off while the thread is paused.
        /// </summary>
        private void btnPauseFile_Click(object sender, EventArgs e)
        {
            if (trd_1 != null && trd_1.IsAlive == true)
            {
                if ((trd_1.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) == 0)
                {
                    file_Timer.Enabled = false;
                    trd_1.Suspend();
                    lblFileStatus.Text = "Status:  Process Paused";
                    btnPauseFile.Text = "Resume Process";
                    fileProgress.Value = 50;
                    fileProgress.Style = ProgressBarStyle.Blocks;
                }
                else //Resume
                {
                    file_Timer.Enabled = true;
                    trd_1.Resume();
                    lblFileStatus.Text = "Status:  Process Running . . .";
                    btnPauseFile.Text = "Pause Process";
                    fileProgress.Value = 0;
                    fileProgress.Style = ProgressBarStyle.Marquee;
                }
            }
        }

        /// <summary>
        /// Same toggle on trd_2 and the encryption tab's controls, with encry_Timer stopped while
        /// paused.
        /// </summary>
        private void btnPauseEncrypt_Click(object sender, EventArgs e)
        {
            if (trd_2 != null && trd_2.IsAlive == true)
            {
                if ((trd_2.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) == 0)
                {
                    encry_Timer.Enabled = false;
                    trd_2.Suspend();
                    lblEncryStatus.Text = "Status:  Process Paused";
                    btnPauseEncrypt.Text = "Resume Process";
                    encryptProgress.Value = 50;
                    encryptProgress.Style = ProgressBarStyle.Blocks;
                }
                else //Resume
                {
                    encry_Timer.Enabled = true;
                    trd_2.Resume();
                    lblEncryStatus.Text = "Status:  Process Running . . .";
                    btnPauseEncrypt.Text = "Pause Process";
                    encryptProgress.Value = 0;
                    encryptProgress.Style = ProgressBarStyle.Marquee;
                }
            }
        }

        /// <summary>
        /// Same toggle on trd_3 and the database tab's controls, with ssafe_Timer stopped while
        /// paused.
        /// </summary>
        private void btnPauseSSafe_Click(object sender, EventArgs e)
        {
            if (trd_3 != null && trd_3.IsAlive == true)
            {
                if ((trd_3.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) == 0)
                {
                    ssafe_Timer.Enabled = false;
                    trd_3.Suspend();
                    lblSSafeStatus.Text = "Status:  Process Paused";
                    btnPauseSSafe.Text = "Resume Process";
                    sSafeProgress.Value = 50;
                    sSafeProgress.Style = ProgressBarStyle.Blocks;
                }
                else //Resume
                {
                    ssafe_Timer.Enabled = true;
                    trd_3.Resume();
                    lblSSafeStatus.Text = "Status:  Process Running . . .";
                    btnPauseSSafe.Text = "Pause Process";
                    sSafeProgress.Value = 0;
                    sSafeProgress.Style = ProgressBarStyle.Marquee;
                }
            }
        }

        #endregion

        #region Terminate Buttons - Abort Thread

        /// <summary>
        /// A suspended thread is resumed before Abort, because Abort on a suspended thread throws
        /// ThreadStateException. The state's flag text is searched for "Suspend", which also finds
        /// a thread suspended, or asked to be, while it waits. The timer, started again in case a
        /// pause stopped it, sees the dead thread on its next tick and resets the controls.
        /// </summary>
        private void btnTerminateDir_Click(object sender, EventArgs e)
        {
            if (trd_0 != null && trd_0.IsAlive == true)
            { 
                // A flags enum converts to comma-separated names; a suspended background worker,
                // for example, gives text containing "Background" and "Suspended", so the test
                // below matches.
                string strState = Convert.ToString(trd_0.ThreadState);

                try
                {
                    if (strState.Contains("Suspend"))
                    {
                        trd_0.Resume();
                        trd_0.Abort();
                    }
                    else
                    {
                        trd_0.Abort();
                    }
                }
                catch (Exception Ex)
                {
                    string strError;
                    strError = string.Empty;
                    Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                    MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                }
                // The timer is turned on whether or not Abort succeeded; if the thread is still
                // alive, the next ticks keep showing it as running.
                directory_Timer.Enabled = true;
            }

        }

        /// <summary>
        /// Same resume-then-abort sequence as btnTerminateDir_Click, on trd_1; file_Timer is
        /// restarted so the Files tab is reset once the thread is gone.
        /// </summary>
        private void btnTerminateFile_Click(object sender, EventArgs e)
        {
            if (trd_1 != null && trd_1.IsAlive == true)
            {
                string strState = Convert.ToString(trd_1.ThreadState);

                try
                {
                    if (strState.Contains("Suspend"))
                    {
                        trd_1.Resume();
                        trd_1.Abort();
                    }
                    else
                    {
                        trd_1.Abort();
                    }
                }
                catch (Exception Ex)
                {
                    string strError;
                    strError = string.Empty;
                    Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                    MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                }
                file_Timer.Enabled = true;
            }

        }

        /// <summary>
        /// Same sequence on trd_2, restarting encry_Timer for the encryption tab.
        /// </summary>
        private void btnTerminateEncrypt_Click(object sender, EventArgs e)
        {
            if (trd_2 != null && trd_2.IsAlive == true)
            {
                string strState = Convert.ToString(trd_2.ThreadState);

                try
                {
                    if (strState.Contains("Suspend"))
                    {
                        trd_2.Resume();
                        trd_2.Abort();
                    }
                    else
                    {
                        trd_2.Abort();
                    }
                }
                catch (Exception Ex)
                {
                    string strError;
                    strError = string.Empty;
                    Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                    MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                }
                encry_Timer.Enabled = true;
            }

        }

        /// <summary>
        /// Same sequence on trd_3, restarting ssafe_Timer for the database tab.
        /// </summary>
        private void btnTerminateSSafe_Click(object sender, EventArgs e)
        {
            if (trd_3 != null && trd_3.IsAlive == true)
            {
                string strState = Convert.ToString(trd_3.ThreadState);

                try
                {
                    if (strState.Contains("Suspend"))
                    {
                        trd_3.Resume();
                        trd_3.Abort();
                    }
                    else
                    {
                        trd_3.Abort();
                    }
                }
                catch (Exception Ex)
                {
                    string strError;
                    strError = string.Empty;
                    Util.WriteToFile(m_app_path, strErrorFile, Ex.Message, out strError);
                    MessageBox.Show(Ex.Message, "An Error has occurred", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                }
                ssafe_Timer.Enabled = true;
            }

        }

        #endregion

        #region Clear Fields

        /// <summary>
        /// Clear All for the encryption tab; CheckThread refuses it while trd_2 is alive.
        /// </summary>
        private void btnClearEncry_Click(object sender, EventArgs e)
        {
            CheckThread(2);
        }

        /// <summary>
        /// Clear All for the Files tab; CheckThread refuses it while trd_1 is alive.
        /// </summary>
        private void btnClearFiles_Click(object sender, EventArgs e)
        {
            CheckThread(1);
        }

        /// <summary>
        /// Clear All for the database tab; CheckThread refuses it while trd_3 is alive.
        /// </summary>
        private void btnClearSource_Click(object sender, EventArgs e)
        {
            CheckThread(3);
        }

        #endregion

        private void rdoDecrypt_CheckedChanged(object sender, EventArgs e)
        {
            blnPlanSaved_2 = false;
        }

        #region Populate Fields for Edit

        /// <summary>
        /// Takes the queued plan name and empties the static, so a later InitializeForm on this
        /// form opens blank unless GetInstance queues another plan. The loader is chosen by
        /// m_intBackup_Type, and an unknown type loads nothing.
        /// </summary>
        private void Load_Edit_Plan()
        {
            //Move Name to local field
            string strName = m_strBackup_Name;
            // Blank Incoming for Run mode
            m_strBackup_Name = string.Empty;

            switch (m_intBackup_Type)
            {
                case 0:
                    Load_Directory_Plan(strName);
                    break;

                case 1:
                    Load_File_Plan(strName);
                    break;

                case 2:
                    Load_Encryption_Plan(strName);
                    break;

                case 3:
                    Load_SSafe_Plan(strName);
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Reads Directory.xml and fills the directory tab from the BackupName element whose ID
        /// attribute equals PlanName. The expected shape is a root element whose children are
        /// BackupName elements, each with an ID attribute and setting children named Description,
        /// Source, SubDir, OverWrite, Destination and Schedule. Other elements are ignored. The ID
        /// match is exact and case-sensitive, and if no ID matches, the fields are left as they
        /// were.
        /// </summary>
        private void Load_Directory_Plan(string PlanName)
        {
            string strPath = m_app_path + m_DirBackup_File;
            // Removes a "file:\" URI prefix, in both spellings because Replace is case-sensitive.
            strPath = @strPath.Replace("file:\\", "");
            strPath = @strPath.Replace("File:\\", "");

            XmlDocument xDoc = new System.Xml.XmlDocument();
            // With no resolver set, XmlDocument does not fetch external DTDs or entities named in
            // the file.
            xDoc.XmlResolver = null;

            // See if file exists
            if (Util.DoesPathExist(1, strPath, true) == false)
            {
                // A missing plan file ends the load after this warning, and the fields keep their
                // current values.
                MessageBox.Show("A problem has been encountered" + Environment.NewLine +
                "locating this backup plan.", "File Not Found", MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);

                return;
            }

            // load xml document
            xDoc.Load(strPath);

            //Move Nodes to Listbox
            foreach (XmlNode ndeRoot in xDoc.ChildNodes)
            {
                // Only element nodes at the top level are walked, which skips the XML declaration
                // and comments, so the root element's children are the plan entries.
                if (ndeRoot.NodeType == XmlNodeType.Element)
                {
                    foreach (XmlNode ndePlan in ndeRoot)
                    {
                        if (ndePlan.Name == "BackupName")
                        {
                            if (ndePlan.Attributes != null)
                            {
                                foreach (XmlAttribute xAtt in ndePlan.Attributes)
                                {
                                    if (xAtt.Name == "ID")
                                    {
                                        // The matching plan's ID becomes the plan name. Each
                                        // setting child is then matched by element name, so the
                                        // order of the settings in the file does not matter.
                                        if (xAtt.Value == PlanName)
                                        {
                                            txtName.Text = xAtt.Value.ToString();

                                            // Descendants
                                            foreach (XmlNode ndeSetting in ndePlan)
                                            {
                                                if (ndeSetting.Name == "Description")
                                                {
                                                    txtDescr.Text = ndeSetting.InnerText;
                                                }
                                                if (ndeSetting.Name == "Source")
                                                {
                                                    // Paths are stored in formatted form and are turned
                                                    // back with Util.un_format_Invalid_String for
                                                    // display.
                                                    txtSource.Text = Util.un_format_Invalid_String(ndeSetting.InnerText);
                                                }
                                                if (ndeSetting.Name == "SubDir")
                                                {
                                                    // Convert.ToBoolean reads "True" or "False" in any
                                                    // letter case; OverWrite and Schedule are parsed the
                                                    // same way.
                                                    if (Convert.ToBoolean(ndeSetting.InnerText) == true)
                                                    {
                                                        chkSourceSubs.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chkSourceSubs.Checked = false;

                                                    }
                                                }
                                                if (ndeSetting.Name == "OverWrite")
                                                {
                                                    if (Convert.ToBoolean(ndeSetting.InnerText) == true)
                                                    {
                                                        // Checking one radio button of the pair unchecks the
                                                        // other, so one assignment per branch is enough.
                                                        rdoOverwrite.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdoDuplicate.Checked = true;
                                                    }
                                                }

                                                if (ndeSetting.Name == "Destination")
                                                {
                                                    txtDestination.Text = Util.un_format_Invalid_String(ndeSetting.InnerText);
                                                }

                                                if (ndeSetting.Name == "Schedule")
                                                {
                                                    blnDir_Schedule = Convert.ToBoolean(ndeSetting.InnerText);
                                                }

                                            }

                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search as Load_Directory_Plan, in Files.xml and for the Files tab. The path list
        /// and list box are emptied first, so a missing file or an unmatched name leaves the tab
        /// with no files. Each FileList child adds one entry to both, keeping their indexes paired.
        /// </summary>
        private void Load_File_Plan(string PlanName)
        {
            string strPath = m_app_path + m_FileBackup_File;
            strPath = @strPath.Replace("file:\\", "");
            strPath = @strPath.Replace("File:\\", "");

            string strDir = string.Empty;
            string strForDir = string.Empty;
            int intIndex = 0;

            fileDirList.Clear();
            lstFiles.Items.Clear();
            
            XmlDocument xDoc = new System.Xml.XmlDocument();
            xDoc.XmlResolver = null;

            // See if file exists
            if (Util.DoesPathExist(1, strPath, true) == false)
            {
                MessageBox.Show("A problem has been encountered" + Environment.NewLine +
                "locating this backup plan.", "File Not Found", MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);

                return;
            }

            // load xml document
            xDoc.Load(strPath);

            //Move Nodes to Listbox
            foreach (XmlNode ndeRoot in xDoc.ChildNodes)
            {
                if (ndeRoot.NodeType == XmlNodeType.Element)
                {
                    foreach (XmlNode ndePlan in ndeRoot)
                    {
                        if (ndePlan.Name == "BackupName")
                        {
                            if (ndePlan.Attributes != null)
                            {
                                foreach (XmlAttribute xAtt in ndePlan.Attributes)
                                {
                                    if (xAtt.Name == "ID")
                                    {
                                        if (xAtt.Value == PlanName)
                                        {
                                            txtFileName.Text = xAtt.Value.ToString();

                                            // Descendants
                                            foreach (XmlNode ndeSetting in ndePlan)
                                            {
                                                if (ndeSetting.Name == "Description")
                                                {
                                                    txtFileDesc.Text = ndeSetting.InnerText;
                                                }
                                                if (ndeSetting.Name == "FileList")
                                                {
                                                    foreach(XmlNode ndeFile in ndeSetting)
                                                    {

                                                        // Each stored path is unformatted for display and
                                                        // formatted again for the list, so fileDirList holds
                                                        // the same form that btnSourceFiles_Click adds.
                                                        strDir = Util.un_format_Invalid_String(ndeFile.InnerText);
                                                        strForDir = Util.format_Invalid_String(strDir);
                                                        // The display name is the text after the last
                                                        // path separator. For example "C:\Docs\a.txt" shows
                                                        // as "a.txt". A path with no separator gives -1 + 1 =
                                                        // 0, so the whole string is shown.
                                                        intIndex = strDir.LastIndexOf(Path.DirectorySeparatorChar);
                                                        fileDirList.Add(strForDir);
                                                        // Display the short name
                                                        lstFiles.Items.Add(strDir.Substring(intIndex + 1));
                                                    }

                                                }

                                                if (ndeSetting.Name == "OverWrite")
                                                {
                                                    if (Convert.ToBoolean(ndeSetting.InnerText) == true)
                                                    {
                                                        rdoOverwriteFiles.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdoDupeFiles.Checked = true;
                                                    }
                                                }

                                                if (ndeSetting.Name == "Destination")
                                                {
                                                    txtDestinationFiles.Text = Util.un_format_Invalid_String(ndeSetting.InnerText);
                                                }

                                                if (ndeSetting.Name == "Schedule")
                                                {
                                                    blnFile_Schedule = Convert.ToBoolean(ndeSetting.InnerText);
                                                }

                                            }

                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as Load_File_Plan, for Encrypt.xml and the encryption tab. The Move and ProcessType
        /// elements choose the radio buttons, where true means move and encrypt respectively.
        /// </summary>
        private void Load_Encryption_Plan(string PlanName)
        {
            string strPath = m_app_path + m_EncryBackup_File;
            strPath = @strPath.Replace("file:\\", "");
            strPath = @strPath.Replace("File:\\", "");

            string strDir = string.Empty;
            string strForDir = string.Empty;
            int intIndex = 0;

            fileEncryList.Clear();
            lstEncry.Items.Clear();

            XmlDocument xDoc = new System.Xml.XmlDocument();
            xDoc.XmlResolver = null;

            // See if file exists
            if (Util.DoesPathExist(1, strPath, true) == false)
            {
                MessageBox.Show("A problem has been encountered" + Environment.NewLine +
                "locating this backup plan.", "File Not Found", MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);

                return;
            }

            // load xml document
            xDoc.Load(strPath);

            //Move Nodes to Listbox
            foreach (XmlNode ndeRoot in xDoc.ChildNodes)
            {
                if (ndeRoot.NodeType == XmlNodeType.Element)
                {
                    foreach (XmlNode ndePlan in ndeRoot)
                    {
                        if (ndePlan.Name == "BackupName")
                        {
                            if (ndePlan.Attributes != null)
                            {
                                foreach (XmlAttribute xAtt in ndePlan.Attributes)
                                {
                                    if (xAtt.Name == "ID")
                                    {
                                        if (xAtt.Value == PlanName)
                                        {
                                            txtEncryptName.Text = xAtt.Value.ToString();

                                            // Descendants
                                            foreach (XmlNode ndeSetting in ndePlan)
                                            {
                                                if (ndeSetting.Name == "Description")
                                                {
                                                    txtEncryptDescr.Text = ndeSetting.InnerText;
                                                }
                                                if (ndeSetting.Name == "FileList")
                                                {
                                                    foreach (XmlNode ndeFile in ndeSetting)
                                                    {
                                                        strDir = Util.un_format_Invalid_String(ndeFile.InnerText);
                                                        strForDir = Util.format_Invalid_String(strDir);
                                                        intIndex = strDir.LastIndexOf(Path.DirectorySeparatorChar);
                                                        fileEncryList.Add(strForDir);
                                                        // Display the short name
                                                        lstEncry.Items.Add(strDir.Substring(intIndex + 1));
                                                    }

                                                }
                                                if (ndeSetting.Name == "Move")
                                                {
                                                    if (Convert.ToBoolean(ndeSetting.InnerText) == true)
                                                    {
                                                        rdoMove.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdoNoMove.Checked = true;
                                                    }
                                                }

                                                if (ndeSetting.Name == "ProcessType")
                                                {
                                                    if (Convert.ToBoolean(ndeSetting.InnerText) == true)
                                                    {
                                                        rdoEncrypt.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdoDecrypt.Checked = true;
                                                    }
                                                }

                                                if (ndeSetting.Name == "Destination" && ndeSetting.Name.ToString() != "")
                                                {
                                                    txtEncryptDest.Text = Util.un_format_Invalid_String(ndeSetting.InnerText);
                                                }

                                                if (ndeSetting.Name == "Schedule")
                                                {
                                                    blnEncry_Schedule = Convert.ToBoolean(ndeSetting.InnerText);
                                                }

                                            }

                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the database tab from SSafe.xml using the same ID search. InstallDrv is copied as
        /// it stands, with no unformatting, unlike Source and Destination.
        /// </summary>
        private void Load_SSafe_Plan(string PlanName)
        {
            string strPath = m_app_path + m_SSafeBackup_File;
            strPath = @strPath.Replace("file:\\", "");
            strPath = @strPath.Replace("File:\\", "");

            XmlDocument xDoc = new System.Xml.XmlDocument();
            xDoc.XmlResolver = null;

            // See if file exists
            if (Util.DoesPathExist(1, strPath, true) == false)
            {
                MessageBox.Show("A problem has been encountered" + Environment.NewLine +
                "locating this backup plan.", "File Not Found", MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);

                return;
            }

            // load xml document
            xDoc.Load(strPath);

            //Move Nodes to Listbox
            foreach (XmlNode ndeRoot in xDoc.ChildNodes)
            {
                if (ndeRoot.NodeType == XmlNodeType.Element)
                {
                    foreach (XmlNode ndePlan in ndeRoot)
                    {
                        if (ndePlan.Name == "BackupName")
                        {
                            if (ndePlan.Attributes != null)
                            {
                                foreach (XmlAttribute xAtt in ndePlan.Attributes)
                                {
                                    if (xAtt.Name == "ID")
                                    {
                                        if (xAtt.Value == PlanName)
                                        {
                                            txtSourceName.Text = xAtt.Value.ToString();

                                            // Descendants
                                            foreach (XmlNode ndeSetting in ndePlan)
                                            {
                                                if (ndeSetting.Name == "Description")
                                                {
                                                    txtSourceDescr.Text = ndeSetting.InnerText;
                                                }
                                                if (ndeSetting.Name == "Source")
                                                {
                                                    txtSourceSafeDB.Text = Util.un_format_Invalid_String(ndeSetting.InnerText);
                                                }

                                                if (ndeSetting.Name == "InstallDrv")
                                                {
                                                    txtInstallDrive.Text = ndeSetting.InnerText;
                                                }

                                                if (ndeSetting.Name == "Destination")
                                                {
                                                    txtSourceDest.Text = Util.un_format_Invalid_String(ndeSetting.InnerText);
                                                }

                                                if (ndeSetting.Name == "Schedule")
                                                {
                                                    blnSSafe_Schedule = Convert.ToBoolean(ndeSetting.InnerText);
                                                }

                                                // "N/A" is the no-password marker, so it leaves both
                                                // boxes untouched. A real password fills both boxes,
                                                // so the match check in ValidateData passes on the
                                                // next save.
                                                if (ndeSetting.Name == "SSPassword" && ndeSetting.InnerText != "N/A")
                                                {
                                                    txtSSPassword.Text = (ndeSetting.InnerText);
                                                    txtReSSPassword.Text = (ndeSetting.InnerText);
                                                }

                                            }

                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Static Check
        /// <summary>
        /// Returns true when any of the four static thread copies is set, meaning a timer last saw
        /// that worker alive. It is static, so it can be called without a form. The checks run in
        /// tab order and return at the first hit.
        /// </summary>
        public static bool CheckAllThreads()
        {
            bool blnCheck;

            if (trd_0_sta != null)
            {
                blnCheck = true;
                return blnCheck;
            }

            blnCheck = false;

            if (trd_1_sta != null)
            {
                blnCheck = true;
                return blnCheck;
            }

            blnCheck = false;

            if (trd_2_sta != null)
            {
                blnCheck = true;
                return blnCheck;
            }

            blnCheck = false;

            if (trd_3_sta != null)
            {
                blnCheck = true;
                return blnCheck;
            }
            
            blnCheck = false;
            return blnCheck;


        }
        #endregion

        #region Search for Drive
        /// <summary>
        /// Looks for ssarc.exe through Util.Find_Drive, which leaves its result in Util.strDrive;
        /// an empty result clears the field. The search runs on the UI thread, so Refresh repaints
        /// the placeholder text before the call blocks, and again afterwards to show the result.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
           
            txtInstallDrive.Text = "Searching . . .";
            this.Refresh();
            
            Util.Find_Drive("ssarc.exe");
            if (Util.strDrive != "")
            {
                txtInstallDrive.Text = Util.strDrive;
            }
            else
            {
                txtInstallDrive.Text = "";
            }

            this.Refresh();
        }

        #endregion

    }
}
