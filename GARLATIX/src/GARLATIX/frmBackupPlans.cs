/*
 * Shows the saved backup plans of one of four types, read from XML files in the Data folder beside
 * the program, and starts, pauses, resumes and ends one background thread per type to run a chosen
 * plan. The combo box picks the type, and its selection events reload the plan list and details
 * text (OpenFile, with Load_Schedule adding each plan's schedule) and set the buttons from that
 * type's thread. Run switches on the type's timer and starts the thread; the timer, ticking on the
 * UI thread, copies the live thread into a static slot that CheckAllThreads reads and, when the
 * thread ends while its type is shown, rebuilds the form and reselects the plan. Pause and
 * Terminate act on the thread of the type shown, and End_Process_Reset returns the shared controls
 * to idle. One instance is handed out through GetInstance, and the Paint handler acts on refresh
 * flags that other code sets.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CompileData;
using GARLATIX.App_Code;
using System.Threading;
using System.Reflection;
using System.IO;
using IBackUp;
using Utilities;

namespace GARLATIX
{
    public partial class frmBackupPlans : Form
    {
        #region Private Members
        /// <summary>
        /// File names for type indexes 0 to 3, in that order, which OpenFile appends to the
        /// application folder plus "\Data". Each starts with a backslash because it is joined
        /// directly, so type 0 gives "&lt;app folder&gt;\Data\Directory.xml".
        /// </summary>
        private const string m_DirBackup_File = @"\Directory.xml";
        private const string m_FileBackup_File = @"\Files.xml";
        private const string m_EncryBackup_File = @"\Encrypt.xml";
        private const string m_SSafeBackup_File = @"\SSafe.xml";
        /// <summary>
        /// Type index that BuildStartupForm selects after refilling the combo box. Nothing shown
        /// assigns it again, so every rebuild first selects type 0, the directory plans, before a
        /// caller picks another type.
        /// </summary>
        int m_cmbExistingPlans_Indx = 0;
        /// <summary>
        /// Folder of the running assembly. The Data folder holding the plan and schedule XML files
        /// and the error log written through Util.WriteToFile are both placed under it.
        /// </summary>
        string m_app_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// While true, OpenFile shows no "no plans of this type" box when the type's file is
        /// missing. Loads the program starts itself raise it and then put back the previous value.
        /// </summary>
        bool m_Initial_Run = false;
        /// <summary>
        /// Parent stored by GetInstance(Form) and given by btnEdit_Click as the MDI parent of the
        /// edit form. Because it is static, it holds the last parent passed, and it stays null if
        /// only GetInstance(bool) has been called.
        /// </summary>
        static Form m_ralveroParent;
        /// <summary>
        /// Set by the reverse refresh in Paint while it rebuilds the combo box, so that the
        /// selection events raised by the rebuild do not overwrite Util.existing_Plan_Selected with
        /// type 0 before Paint selects the earlier type again.
        /// </summary>
        bool resetter = false;
        /// <summary>
        /// Log file name. Every handler's catch writes the exception message to this file in
        /// m_app_path through Util.WriteToFile before it shows the message in a box.
        /// </summary>
        private string strErrorFile = "Error_Log.txt";
        /// <summary>
        /// One-shot flag. The Util.refresh branch of Paint sets it, and the next OpenFile that
        /// finds no file while m_Initial_Run is false clears it instead of showing the "no plans"
        /// box.
        /// </summary>
        bool blnNo_Message = false;
        /// <summary>
        /// List position of the plan whose run was started, kept separately for each type 0 to 3,
        /// with -1 when none is tracked. btnRun_Click records it, and the combo box handler
        /// reselects it when the user returns to a type whose thread is alive. That handler resets
        /// it to -1 once the thread has ended. BeginRun also clears it for type 2 when the password
        /// check fails.
        /// </summary>
        int run_indx_0 = -1;
        int run_indx_1 = -1;
        int run_indx_2 = -1;
        int run_indx_3 = -1;
        /// <summary>
        /// Type index of the latest Run click. It is set even when no plan is selected or the run
        /// is refused. A tick handler selects this type again when it rebuilds the form after a run
        /// ends, and one value serves all four timers.
        /// </summary>
        int m_processType = -1;
        /// <summary>
        /// List position from the latest Run click that had a plan selected. A tick handler
        /// reselects it after the rebuild and highlights its text. For example, running the third
        /// SourceSafe plan stores 2 here and 3 in m_processType.
        /// </summary>
        int m_backupItem = -1;
        //
        // Pass only if Refresh_List was called
        // from the caller, to force this Form
        // to refresh.    7/29/09
        //
        static bool m_refreshFlag = false;
        //================== Threads
        Thread trd_0 = null;
        /// <summary>
        /// Worker threads for types 1 to 3, with trd_0 above for type 0. Each field keeps its
        /// Thread after the run ends or is aborted, so the code tests IsAlive, and not just null,
        /// to tell whether the type is running. BeginRun replaces the field on that type's next
        /// run.
        /// </summary>
        Thread trd_1 = null;
        Thread trd_2 = null;
        Thread trd_3 = null;
        //   Static Check
        static Thread trd_0_sta = null;
        /// <summary>
        /// Static copies of the worker threads for types 1 to 3, with trd_0_sta above for type 0.
        /// The timer ticks write them and End_Process_Reset clears them, so the static
        /// CheckAllThreads can see running work without an instance of the form.
        /// </summary>
        static Thread trd_1_sta = null;
        static Thread trd_2_sta = null;
        static Thread trd_3_sta = null;
        /// <summary>
        /// Guards creation of uniqueInstance in both GetInstance overloads, so two threads calling
        /// at the same time still receive one shared form.
        /// </summary>
        private static readonly object padlock = new object();
        #endregion

        #region Constructors
        /// <summary>
        /// m_Initial_Run is true across the first build and load, so a first run with no data
        /// files shows no message box; BuildStartupForm and Paint's reload set it the same way.
        /// </summary>
        public frmBackupPlans()
        {
            // InitializeComponent has to come first, because InitializeForm and BuildStartupForm
            // work on the controls it creates.
            InitializeComponent();
            InitializeForm();
            m_Initial_Run = true;
            // Fills the combo box and selects type 0. The selection events raised by that
            // assignment already load the directory plans and set the buttons to idle.
            BuildStartupForm();
            // Loads the selected type once more while m_Initial_Run is still true, so a missing
            // Directory.xml shows no box here either.
            Load_Selected_Backup_Plans();
            m_Initial_Run = false;
            //
            //  Resize form to be within current window
            //  housing Form.
            //
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }
        #endregion

        #region Private Methods
        private void InitializeForm()
        {
            // Pause and Terminate start disabled. BeginRun enables them when it starts a thread,
            // and End_Process_Reset and the idle branches disable them again.
            WindowState = FormWindowState.Maximized;
            btnPauseDir.Enabled = false;
            btnTerminateDir.Enabled = false;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Stores the parent before taking the lock, then creates the form on the first call only.
        /// Later calls return the same instance whatever parent they pass, but the parent passed
        /// still replaces m_ralveroParent for the next Edit.
        /// </summary>
        public static frmBackupPlans GetInstance(Form ralveroParent)
        {
            m_ralveroParent = ralveroParent;
            lock (padlock)
            {
                if (uniqueInstance == null)
                {
                    uniqueInstance = new frmBackupPlans();
                }
                return uniqueInstance;
            }
        }

        /// <summary>
        /// Sets the static refresh flag and returns the single instance, creating it if needed.
        /// Only frmBackupPlans_Paint acts on the flag, so the list reloads the next time the form
        /// paints and not during this call.
        /// </summary>
        public static frmBackupPlans GetInstance(bool refreshFlag)
        {
            m_refreshFlag = refreshFlag;
            lock (padlock)
            {
                if (uniqueInstance == null)
                {
                    uniqueInstance = new frmBackupPlans();
                }
                return uniqueInstance;
            }
        }

        public void CopyData()
        {
        }

        private void txtExistingDesc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void BuildStartupForm()
        {
            // Clearing the items drops the selection to -1, because no item remains. The index
            // assignment below is then always a change and raises the selection events, even when
            // the same type was shown before.
            cmbExistingPlans.Items.Clear();
            cmbExistingPlans.Refresh();
            lstPlanNames.Items.Clear();
            lstPlanNames.Refresh();
            // Emptying txtDetails also empties the plan list through txtDetails_TextChanged.
            txtDetails.Text = "";
            txtDetails.Refresh();
            // The order of these four items fixes the type index used everywhere else: 0 for
            // directory, 1 for file, 2 for encryption and 3 for SourceSafe. The plan and schedule
            // files, timers, threads and run positions all follow this order.
            cmbExistingPlans.Items.Add("Directory Backup Plans");
            cmbExistingPlans.Items.Add("File Backup Plans");
            cmbExistingPlans.Items.Add("Encryption Backup Plans");
            cmbExistingPlans.Items.Add("SourceSafe Backup Plans");
            // Assigning the index raises SelectedIndexChanged and SelectedValueChanged, so the
            // buttons are reset and the list is reloaded for that type. The selection is the
            // program's own, so, as in the constructor, it shows no "no plans" box.
            bool blnInitial_Run = m_Initial_Run;
            m_Initial_Run = true;
            cmbExistingPlans.SelectedIndex = m_cmbExistingPlans_Indx;
            m_Initial_Run = blnInitial_Run;
        }
        #endregion

        #region Event Handlers
        public void Load_Selected_Backup_Plans()
        {
            // Picks the plan file from the combo box selection and passes it to OpenFile. With no
            // selection (-1), as while the combo box is being refilled, nothing matches, and the
            // list and details are left as they are.
            switch (cmbExistingPlans.SelectedIndex)
            {
                //  Directory Backup
                case 0:
                    OpenFile(m_DirBackup_File);
                    break;
                //  Files Backup
                case 1:
                    OpenFile(m_FileBackup_File);
                    break;
                //  Encryption Backup
                case 2:
                    OpenFile(m_EncryBackup_File);
                    break;
                //  SourceSafe Backup
                case 3:
                    OpenFile(m_SSafeBackup_File);
                    break;
            }
        }

        /// <summary>
        /// Open selected file, loading it to the ListBox
        /// and surrounding controls.
        /// </summary>
        /// <param name="strFileName">selected file.</param>
        private void OpenFile(string strFileName)
        {
            string strFile;
            string backupName = string.Empty;
            string _fileName = string.Empty;
            int DisplayLen = 0;
            // Example: with the program in "<app folder>", type 0 gives "<app
            // folder>\Data\Directory.xml".
            strFile = m_app_path + "\\Data" + strFileName;
            // Only the "file:\" and "File:\" URI prefixes are removed here.
            strFile = strFile.Replace(@"file:\", "");
            strFile = strFile.Replace(@"File:\", "");
            // The display and list are emptied before the load, so a missing file, or a file with
            // no BackupName elements, leaves both empty.
            txtDetails.Text = "";
            lstPlanNames.Items.Clear();
            StringBuilder strBuildDisplay = new StringBuilder();
            StringBuilder strFileList = new StringBuilder();
            XmlDocument xFDoc = new XmlDocument();
            // Util.DoesPathExist decides between loading the file and the "no plans" branch.
            // XmlDocument.Load throws on malformed XML, and because OpenFile has no handler of its
            // own, that exception reaches its caller.
            if (Util.DoesPathExist(1, strFile, true))
            {
                xFDoc.Load(strFile);
                // Only element nodes at document level are walked, which skips the XML declaration
                // and any comments. Of their direct children, only those named BackupName are read
                // as plans.
                foreach (XmlNode xForm in xFDoc.ChildNodes)
                    {
                        if (xForm.NodeType == XmlNodeType.Element)
                        {
                            foreach (XmlNode xNode in xForm)
                            {
                                if (xNode.Name == "BackupName" && xNode.Attributes != null)
                                {
                                    foreach (XmlAttribute xAttrib in xNode.Attributes)
                                    {
                                        // The ID attribute is the plan's name. It goes into the
                                        // list box, heads the plan's text block, and is the key
                                        // that Load_Schedule matches and FindItem searches for. A
                                        // BackupName without an ID adds nothing to the list or the
                                        // display.
                                        if (xAttrib.Name == "ID")
                                        {
                                            strBuildDisplay.Append("Backup Plan Name:  " + xAttrib.Value +
                                            Environment.NewLine + Environment.NewLine);
                                            lstPlanNames.Items.Add(xAttrib.Value);
                                            backupName = xAttrib.Value;
                                            // Children are written in document order, and each
                                            // known element name adds one labelled line. Unknown
                                            // names are skipped, so a plan shows only the fields
                                            // its file holds.
                                            foreach (XmlNode xChild in xNode)
                                            {
                                                if (xChild.Name == "Description")
                                                {
                                                    strBuildDisplay.Append("Plan Description:       " + xChild.InnerText +
                                                    Environment.NewLine + Environment.NewLine);
                                                }
                                                //
                                                //  Move Expander Path processing to
                                                //  the Backup process only.  This allows
                                                //  Env. Vars. to be displayed "as is."   4/10/09
                                               	//
                                                if (xChild.Name == "Source")
                                                {
                                                    // Source, InstallDrv and Destination text passes
                                                    // through Util.un_format_Invalid_String before
                                                    // display. Description, logon and file names are
                                                    // shown exactly as stored.
                                                    strBuildDisplay.Append("Backup Source: " + Util.un_format_Invalid_String(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "InstallDrv")
                                                {
                                                    strBuildDisplay.Append("SourceSafe Installation Drive: " + Util.un_format_Invalid_String(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "SubDir")
                                                {
                                                    // SubDir and OverWrite text is shown through
                                                    // Util.True_False_Flipper rather than raw.
                                                    strBuildDisplay.Append("Include Sub Directories: " + Util.True_False_Flipper(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                //
                                                //  Move Expander Path processing to
                                                //  the Backup process only.  This allows
                                                //  Env. Vars. to be displayed "as is."   4/10/09
                                                //
                                                if (xChild.Name == "Destination")
                                                {
                                                    strBuildDisplay.Append("Destination: " + Util.un_format_Invalid_String(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "OverWrite")
                                                {
                                                    strBuildDisplay.Append("Overwrite Existing Files: " + Util.True_False_Flipper(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "FileList")
                                                {
                                                    // Each child of FileList adds one "File Name:" line
                                                    // with its inner text, whatever that child element
                                                    // is called.
                                                    foreach (XmlNode xNodeOne in xChild)
                                                    {
                                                        strBuildDisplay.Append("File Name: " + xNodeOne.InnerText +
                                                        Environment.NewLine);
                                                    }
                                                }
                                                if (xChild.Name == "ProcessType")
                                                {
                                                    // Convert.ToBoolean accepts only "True" or "False",
                                                    // ignoring case and surrounding white space. True
                                                    // shows Encryption and false shows Decryption. Any
                                                    // other text, an empty element included, throws out
                                                    // of OpenFile.
                                                    if (Convert.ToBoolean(xChild.InnerText))
                                                    {
                                                        strBuildDisplay.Append("Last Process Run: " + "Encryption" + Environment.NewLine);
                                                    }
                                                    else
                                                    {
                                                        strBuildDisplay.Append("Last Process Run: " + "Decryption" + Environment.NewLine);
                                                    }
                                                }
                                                if (xChild.Name == "SSPassword")
                                                {
                                                    // Both password fields are masked through
                                                    // MaskPassword before display, while the logon name
                                                    // appears as stored.
                                                    strBuildDisplay.Append("SourceSafe Database Password: " + MaskPassword(xChild.InnerText) + Environment.NewLine);
                                                }
                                                if (xChild.Name == "UserLogon")
                                                {
                                                    strBuildDisplay.Append("Network Logon: " + xChild.InnerText + Environment.NewLine);
                                                }
                                                if (xChild.Name == "UserPassword")
                                                {
                                                    strBuildDisplay.Append("Network Password: " + MaskPassword(xChild.InnerText) + Environment.NewLine);
                                                }
                                                if (xChild.Name == "Last_Run")
                                                {
                                                    strBuildDisplay.Append("Last Time Run: " + xChild.InnerText + Environment.NewLine);
                                                }
                                            }
                                            strBuildDisplay.Append("==========================================" +
                                            Environment.NewLine);
                                            DisplayLen = 0;
                                            // The length before Load_Schedule is kept because
                                            // Load_Schedule appends to this same builder and
                                            // returns it. An unchanged length means no schedule
                                            // matched; for example, 420 characters before and 420
                                            // after gives "Not Scheduled".
                                            DisplayLen = strBuildDisplay.Length;
                                            strBuildDisplay = Load_Schedule(strBuildDisplay, backupName);
                                            if (DisplayLen == strBuildDisplay.Length)
                                            {
                                                strBuildDisplay.Append("Not Scheduled" + Environment.NewLine);
                                            }
                                            strBuildDisplay.Append("==========================================" +
                                            Environment.NewLine);
                                            // Heavier rule that ends one plan's block before the
                                            // next plan's name line begins.
                                            strBuildDisplay.Append("▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀▀" +
                                            Environment.NewLine);
                                        }
                                    }
                                }
                            }
                        }
                    }
            }
            else
            {
                // With the file missing, the box appears only for a load the user caused.
                // m_Initial_Run hides it for the program's own loads, and blnNo_Message hides it
                // once after a Util.refresh rebuild.
                if (m_Initial_Run == false)
                {
                    if (blnNo_Message == false)
                    {
                        MessageBox.Show("There are no Backup Plans of this type.",
                        "Backup Plans have not been created",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        //
                        //  Data message box should not be shown most
                        //  especially when it is appended to another
                        //  message box.
                        //
                        blnNo_Message = false;
                    }
                }
            }
            // The whole text is set once at the end. With no file or no plans, this is an empty
            // string, matching the list that was cleared above.
            txtDetails.Text = strBuildDisplay.ToString();
        }

        private static string MaskPassword(string password)
        {
            // Returns an empty string for null or empty input and a fixed eight asterisks
            // otherwise, so the display shows neither the password nor its length. For example,
            // "abc" and a 20-character password both give "********".
            return string.IsNullOrEmpty(password) ? string.Empty : "********";
        }

        private void cmbExistingPlans_SelectedValueChanged(object sender, EventArgs e)
        {
            // Reloads the list and details for the newly chosen type. This also happens on the
            // program's own index assignments, such as those in BuildStartupForm, the tick
            // handlers, Delete and Paint.
            Load_Selected_Backup_Plans();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Editing needs a chosen plan. The edit form from frmCreate.GetInstance receives the
            // selected name and the current type index, and it becomes an MDI child of the parent
            // recorded by GetInstance(Form).
            if (lstPlanNames.SelectedIndex > -1)
            {
                // This form is minimized first, so the edit form, which is made topmost below, is
                // the one in view.
                this.WindowState = FormWindowState.Minimized;
                Form tmpFrm = frmCreate.GetInstance(lstPlanNames.SelectedItem.ToString(), cmbExistingPlans.SelectedIndex);
                tmpFrm.MdiParent = m_ralveroParent;
                tmpFrm.Text = "Edit Backup Plan";
                tmpFrm.Name = "Edit";
                tmpFrm.Show();
                // Under Mono only the active MDI child takes the maximized state.
                tmpFrm.Activate();
                tmpFrm.WindowState = FormWindowState.Maximized;
                tmpFrm.TopMost = true;
            }
            else
            {
                MessageBox.Show("Please select a Backup Plan" + Environment.NewLine
                + "from the list above"
                + Environment.NewLine
                + "to be edited.",
                "A Plan has not been selected",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // The type is read from the combo box, so Run starts the selected plan of the type
            // shown. Steps: require a selection, record it, refuse the run if this type's thread
            // is alive (CheckThread shows the warning), switch on the type's timer, record the
            // position, then start the thread in BeginRun.
            int p_Type = cmbExistingPlans.SelectedIndex;
            m_processType = p_Type;
            string bkName = string.Empty;

            if (lstPlanNames.SelectedIndex == -1)
            {
                MessageBox.Show("Please select a Backup Plan" + Environment.NewLine
                + "from the list above to run.",
                "A Plan has not been selected",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
            }
            else
            {
                // Kept for the tick handler, which reselects this plan once the run ends.
                m_backupItem = lstPlanNames.SelectedIndex;
                bkName = lstPlanNames.SelectedItem.ToString();
                // Each type has its own thread, so a run of another type may continue at the same
                // time. Only a second run of the same type is refused.
                if (CheckThread(p_Type) == false)
                {
                    switch (p_Type)
                    {
                        case 0: // Directory Backup
                            // The timer is switched on before the thread starts.
                            // InitializeComponent sets no Interval, so it ticks at the Timer
                            // default of 100 ms on the UI thread and follows the thread until it
                            // ends.
                            directory_Timer.Enabled = true;
                            run_indx_0 = lstPlanNames.SelectedIndex;
                            break;
                        case 1: // File Backup
                            file_Timer.Enabled = true;
                            run_indx_1 = lstPlanNames.SelectedIndex;
                            break;
                        case 2: // File Encryption
                            encry_Timer.Enabled = true;
                            run_indx_2 = lstPlanNames.SelectedIndex;
                            break;
                        case 3: // File SourceSafe
                            ssafe_Timer.Enabled = true;
                            run_indx_3 = lstPlanNames.SelectedIndex;
                            break;
                    }
                    BeginRun(p_Type, bkName);
                }
            }
        }

        /// <summary>
        /// Wrapper to create new thread.
        /// </summary>
        /// <param name="ProcessType">integer for process switch.</param>
        private void BeginRun(int ProcessType, string bkName)
        {
            try
            {
                // Each case that starts a thread enables Pause and Terminate and disables Edit,
                // Delete and Schedule first, so a plan cannot be changed during its run. Run stays
                // enabled until the first timer tick sees the live thread.
                switch (ProcessType)
                {
                    case 0: // Directory Backup
                        btnPauseDir.Enabled = true;
                        btnTerminateDir.Enabled = true;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnSchedule.Enabled = false;
                        // A new RunProcess for each run carries the plan name to the thread. The
                        // thread runs RunDir on that object, and this form keeps only the Thread.
                        RunProcess r_proc = new RunProcess();
                        //
                        //  Set Name of Backup Plan to Process
                        //
                        r_proc.Dir_backupName = bkName;
                        trd_0 = new Thread(new ThreadStart(r_proc.RunDir));
                        // Background threads do not keep the process alive, so closing the program
                        // also ends a run that is still in progress.
                        trd_0.IsBackground = true;
                        trd_0.Name = "Directory";
                        trd_0.Start();
                        break;
                    case 1: // File Backup
                        btnPauseDir.Enabled = true;
                        btnTerminateDir.Enabled = true;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnSchedule.Enabled = false;
                        RunProcess r_fProc = new RunProcess();
                        //
                        //  Set Name of Backup Plan to Process
                        //
                        r_fProc.File_backupName = bkName;
                        trd_1 = new Thread(new ThreadStart(r_fProc.RunFile));
                        trd_1.IsBackground = true;
                        trd_1.Name = "File";
                        trd_1.Start();
                        break;
                    case 2: // File Encryption
                        frmPassword _pWord = new frmPassword();
                        // The password dialog is modal. The run starts only if
                        // KeyGenerator.clsLicenseKeySingleton.PswdCheck is true after the dialog
                        // closes, and otherwise the buttons are left as they were.
                        _pWord.ShowDialog();
                        if (KeyGenerator.clsLicenseKeySingleton.PswdCheck)
                        {
                            btnPauseDir.Enabled = true;
                            btnTerminateDir.Enabled = true;
                            btnEdit.Enabled = false;
                            btnDelete.Enabled = false;
                            btnSchedule.Enabled = false;
                            RunProcess r_eProc = new RunProcess();
                            //
                            //  Set Name of Backup Plan to Process
                            //
                            r_eProc.Encry_backupName = bkName;
                            trd_2 = new Thread(new ThreadStart(r_eProc.RunEncry));
                            trd_2.IsBackground = true;
                            trd_2.Name = "Encrypt";
                            trd_2.Start();
                        }
                        else
                        {
                            // No run: the timer and the position set by btnRun_Click are let go.
                            encry_Timer.Enabled = false;
                            run_indx_2 = -1;
                        }
                        break;
                    case 3: // File SourceSafe
                        btnPauseDir.Enabled = true;
                        btnTerminateDir.Enabled = true;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnSchedule.Enabled = false;
                        RunProcess r_sProc = new RunProcess();
                        //
                        //  Set Name of Backup Plan to Process
                        //
                        r_sProc.SSafe_backupName = bkName;
                        trd_3 = new Thread(new ThreadStart(r_sProc.RunSSafe));
                        trd_3.IsBackground = true;
                        trd_3.Name = "SourceSafe";
                        trd_3.Start();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while starting, Thread.Start included, is logged to strErrorFile and
                // shown. Buttons that were already switched to the running state stay that way.
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void cmbExistingPlans_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the shared status label, progress bar and buttons from the chosen type's
            // thread, which may not exist yet, be alive or have ended. All four types share these
            // controls, so the pause caption, Run button and list selection are restored for a
            // type that is still running.
            int p_Type = cmbExistingPlans.SelectedIndex;
            //
            // Assist with the refresh of the master display
            //
            if (resetter == false)
            {
                // Records the type in Util so a later reverse refresh in Paint can select it
                // again. This is skipped while resetter is set, so the rebuild's own selection of
                // type 0 does not replace it.
                Util.existing_Plan_Selected = p_Type;
            }
            try
            {
                // Example: a directory run is alive and the user moves to type 1 and back. Case 0
                // then finds trd_0 alive, shows it as running, disables Run and reselects
                // run_indx_0.
                switch (p_Type)
                {
                    case 0: // Directory Backup
                        if (trd_0 != null)
                        {
                            if (trd_0.IsAlive)
                            {
                                // When the user switches back to a running type, the shared pause
                                // button gets its caption back. A thread with no suspension set or
                                // requested is running, even while it waits, so the button offers
                                // to pause it. A suspended one offers resume.
                                if ((trd_0.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
                                {
                                    btnPauseDir.Text = "Resume Process";
                                }
                                else
                                {
                                    btnPauseDir.Text = "Pause Process";
                                }
                                lblStatus.Text = "Status:  Process Running . . .";
                                generalProgress.Style = ProgressBarStyle.Marquee;
                                btnRun.Enabled = false;
                                lstPlanNames.SelectedIndex = run_indx_0;
                                btnPauseDir.Enabled = true;
                                btnTerminateDir.Enabled = true;
                                btnEdit.Enabled = false;
                                btnDelete.Enabled = false;
                                btnSchedule.Enabled = false;
                            }
                            else
                            {
                                // The thread has ended, so the type goes back to idle: its timer
                                // stops and the tracked run position is dropped, which means the
                                // reselect below is skipped.
                                lblStatus.Text = "Status:  Idle";
                                generalProgress.Style = ProgressBarStyle.Continuous;
                                directory_Timer.Enabled = false;
                                btnRun.Enabled = true;
                                run_indx_0 = -1;
                                btnPauseDir.Enabled = false;
                                btnTerminateDir.Enabled = false;
                                btnEdit.Enabled = true;
                                btnDelete.Enabled = true;
                                btnSchedule.Enabled = true;
                            }
                        }
                        else
                        {
                            // No run of this type has started on this form, so only the idle state
                            // is set.
                            lblStatus.Text = "Status:  Idle";
                            generalProgress.Style = ProgressBarStyle.Continuous;
                            directory_Timer.Enabled = false;
                            btnRun.Enabled = true;
                            btnPauseDir.Enabled = false;
                            btnTerminateDir.Enabled = false;
                            btnEdit.Enabled = true;
                            btnDelete.Enabled = true;
                            btnSchedule.Enabled = true;
                        }
                        // Reselects the plan of this type's run in the list. This is skipped when
                        // no run is tracked.
                        if (run_indx_0 > -1)
                        {
                            lstPlanNames.SelectedIndex = run_indx_0;
                        }
                        break;
                    // Cases 1 to 3 repeat case 0 with the File, Encryption and SourceSafe thread,
                    // timer and run position.
                    case 1: // File Backup
                        if (trd_1 != null)
                        {
                            if (trd_1.IsAlive)
                            {
                                if ((trd_1.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
                                {
                                    btnPauseDir.Text = "Resume Process";
                                }
                                else
                                {
                                    btnPauseDir.Text = "Pause Process";
                                }
                                lblStatus.Text = "Status:  Process Running . . .";
                                generalProgress.Style = ProgressBarStyle.Marquee;
                                btnRun.Enabled = false;
                                lstPlanNames.SelectedIndex = run_indx_1;
                                btnPauseDir.Enabled = true;
                                btnTerminateDir.Enabled = true;
                                btnEdit.Enabled = false;
                                btnDelete.Enabled = false;
                                btnSchedule.Enabled = false;
                            }
                            else
                            {
                                lblStatus.Text = "Status:  Idle";
                                generalProgress.Style = ProgressBarStyle.Continuous;
                                file_Timer.Enabled = false;
                                btnRun.Enabled = true;
                                run_indx_1 = -1;
                                btnPauseDir.Enabled = false;
                                btnTerminateDir.Enabled = false;
                                btnEdit.Enabled = true;
                                btnDelete.Enabled = true;
                                btnSchedule.Enabled = true;
                            }
                        }
                        else
                        {
                            lblStatus.Text = "Status:  Idle";
                            generalProgress.Style = ProgressBarStyle.Continuous;
                            file_Timer.Enabled = false;
                            btnRun.Enabled = true;
                            btnPauseDir.Enabled = false;
                            btnTerminateDir.Enabled = false;
                            btnEdit.Enabled = true;
                            btnDelete.Enabled = true;
                            btnSchedule.Enabled = true;
                        }
                        if (run_indx_1 > -1)
                        {
                            lstPlanNames.SelectedIndex = run_indx_1;
                        }
                        break;
                    case 2: // Encryption Backup
                        if (trd_2 != null)
                        {
                            if (trd_2.IsAlive)
                            {
                                if ((trd_2.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
                                {
                                    btnPauseDir.Text = "Resume Process";
                                }
                                else
                                {
                                    btnPauseDir.Text = "Pause Process";
                                }
                                lblStatus.Text = "Status:  Process Running . . .";
                                generalProgress.Style = ProgressBarStyle.Marquee;
                                btnRun.Enabled = false;
                                lstPlanNames.SelectedIndex = run_indx_2;
                                btnPauseDir.Enabled = true;
                                btnTerminateDir.Enabled = true;
                                btnEdit.Enabled = false;
                                btnDelete.Enabled = false;
                                btnSchedule.Enabled = false;
                            }
                            else
                            {
                                lblStatus.Text = "Status:  Idle";
                                generalProgress.Style = ProgressBarStyle.Continuous;
                                encry_Timer.Enabled = false;
                                btnRun.Enabled = true;
                                run_indx_2 = -1;
                                btnPauseDir.Enabled = false;
                                btnTerminateDir.Enabled = false;
                                btnEdit.Enabled = true;
                                btnDelete.Enabled = true;
                                btnSchedule.Enabled = true;
                            }
                        }
                        else
                        {
                            lblStatus.Text = "Status:  Idle";
                            generalProgress.Style = ProgressBarStyle.Continuous;
                            encry_Timer.Enabled = false;
                            btnRun.Enabled = true;
                            btnPauseDir.Enabled = false;
                            btnTerminateDir.Enabled = false;
                            btnEdit.Enabled = true;
                            btnDelete.Enabled = true;
                            btnSchedule.Enabled = true;
                        }
                        if (run_indx_2 > -1)
                        {
                            lstPlanNames.SelectedIndex = run_indx_2;
                        }
                        break;
                    case 3: // SourceSafe Backup
                        if (trd_3 != null)
                        {
                            if (trd_3.IsAlive)
                            {
                                if ((trd_3.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) != 0)
                                {
                                    btnPauseDir.Text = "Resume Process";
                                }
                                else
                                {
                                    btnPauseDir.Text = "Pause Process";
                                }
                                lblStatus.Text = "Status:  Process Running . . .";
                                generalProgress.Style = ProgressBarStyle.Marquee;
                                btnRun.Enabled = false;
                                lstPlanNames.SelectedIndex = run_indx_3;
                                btnPauseDir.Enabled = true;
                                btnTerminateDir.Enabled = true;
                                btnEdit.Enabled = false;
                                btnDelete.Enabled = false;
                                btnSchedule.Enabled = false;
                            }
                            else
                            {
                                lblStatus.Text = "Status:  Idle";
                                generalProgress.Style = ProgressBarStyle.Continuous;
                                ssafe_Timer.Enabled = false;
                                btnRun.Enabled = true;
                                run_indx_3 = -1;
                                btnPauseDir.Enabled = false;
                                btnTerminateDir.Enabled = false;
                                btnEdit.Enabled = true;
                                btnDelete.Enabled = true;
                                btnSchedule.Enabled = true;
                            }
                        }
                        else
                        {
                            lblStatus.Text = "Status:  Idle";
                            generalProgress.Style = ProgressBarStyle.Continuous;
                            ssafe_Timer.Enabled = false;
                            btnRun.Enabled = true;
                            btnPauseDir.Enabled = false;
                            btnTerminateDir.Enabled = false;
                            btnEdit.Enabled = true;
                            btnDelete.Enabled = true;
                            btnSchedule.Enabled = true;
                        }
                        if (run_indx_3 > -1)
                        {
                            lstPlanNames.SelectedIndex = run_indx_3;
                        }
                        break;
                }
            }
            catch (NullReferenceException ex)
            {
                // Both catches log the message to strErrorFile and show it. The
                // NullReferenceException one comes first but behaves the same as the general one.
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void lstPlanNames_MouseClick(object sender, MouseEventArgs e)
        {
            // A click in the plan list highlights that plan's block in the details text.
            FindItem();
        }

        private void btnPauseDir_Click(object sender, EventArgs e)
        {
            // Acts on the thread of the type shown, which is the one whose buttons BeginRun or the
            // combo box handler enabled. The same button pauses and resumes, and its caption and
            // the status follow the thread's suspension state.
            int p_Type = cmbExistingPlans.SelectedIndex;
            try
            {
                switch (p_Type)
                {
                    case 0: // Directory Backup
                        // A thread with no suspension set or requested is paused, even while it
                        // sleeps or waits. A suspended one, such as Background with Suspended,
                        // takes the resume branch.
                        if ((trd_0.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) == 0)
                        {
                            // The timer is stopped while paused, so the static slot keeps the
                            // value from the last tick, and CheckAllThreads goes on counting a
                            // paused run as active.
                            directory_Timer.Enabled = false;
                            trd_0.Suspend();
                            lblStatus.Text = "Status:  Process Paused";
                            btnPauseDir.Text = "Resume Process";
                            // The bar is left half filled in Blocks style to mark the pause.
                            // InitializeComponent sets no Maximum, so the range is the default 0
                            // to 100, and 50 is half.
                            generalProgress.Value = 50;
                            generalProgress.Style = ProgressBarStyle.Blocks;
                        }
                        else
                        {
                            // Resuming switches the timer back on, so the end of the run is
                            // noticed again, and the bar returns to the marquee.
                            directory_Timer.Enabled = true;
                            trd_0.Resume();
                            lblStatus.Text = "Status:  Process Running . . .";
                            btnPauseDir.Text = "Pause Process";
                            generalProgress.Value = 0;
                            generalProgress.Style = ProgressBarStyle.Marquee;
                        }
                        break;
                    case 1: // File Backup
                        // This is the same suspension test used for the Directory thread,
                        // applied to the File thread.
                        if ((trd_1.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) == 0)
                        {
                            file_Timer.Enabled = false;
                            trd_1.Suspend();
                            lblStatus.Text = "Status:  Process Paused";
                            btnPauseDir.Text = "Resume Process";
                            generalProgress.Value = 50;
                            generalProgress.Style = ProgressBarStyle.Blocks;
                        }
                        else
                        {
                            file_Timer.Enabled = true;
                            trd_1.Resume();
                            lblStatus.Text = "Status:  Process Running . . .";
                            btnPauseDir.Text = "Pause Process";
                            generalProgress.Value = 0;
                            generalProgress.Style = ProgressBarStyle.Marquee;
                        }
                        break;
                    case 2: // File Encryption
                        // This is the same suspension test used for the Directory thread,
                        // applied to the Encrypt thread.
                        if ((trd_2.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) == 0)
                        {
                            encry_Timer.Enabled = false;
                            trd_2.Suspend();
                            lblStatus.Text = "Status:  Process Paused";
                            btnPauseDir.Text = "Resume Process";
                            generalProgress.Value = 50;
                            generalProgress.Style = ProgressBarStyle.Blocks;
                        }
                        else
                        {
                            encry_Timer.Enabled = true;
                            trd_2.Resume();
                            lblStatus.Text = "Status:  Process Running . . .";
                            btnPauseDir.Text = "Pause Process";
                            generalProgress.Value = 0;
                            generalProgress.Style = ProgressBarStyle.Marquee;
                        }
                        break;
                    case 3: //  File SourceSafe
                        // This is the same suspension test used for the Directory thread,
                        // applied to the SourceSafe thread.
                        if ((trd_3.ThreadState & (ThreadState.Suspended | ThreadState.SuspendRequested)) == 0)
                        {
                            ssafe_Timer.Enabled = false;
                            trd_3.Suspend();
                            lblStatus.Text = "Status:  Process Paused";
                            btnPauseDir.Text = "Resume Process";
                            generalProgress.Value = 50;
                            generalProgress.Style = ProgressBarStyle.Blocks;
                        }
                        else
                        {
                            ssafe_Timer.Enabled = true;
                            trd_3.Resume();
                            lblStatus.Text = "Status:  Process Running . . .";
                            btnPauseDir.Text = "Pause Process";
                            generalProgress.Value = 0;
                            generalProgress.Style = ProgressBarStyle.Marquee;
                        }
                        break;
                }
            }
            catch (NullReferenceException ex)
            {
                // A null thread field, as when no run of this type has started, throws
                // NullReferenceException on ThreadState and lands here. The exception is logged
                // and shown, and nothing else changes.
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnSchedule_Click(object sender, EventArgs e)
        {
            // Scheduling needs a chosen plan. For encryption plans (type 2),
            // RunProcess.Check_Password must report a password first, while the other types go
            // straight to the schedule dialog.
            if (lstPlanNames.SelectedIndex > -1)
            {
                if (cmbExistingPlans.SelectedIndex == 2)
                {
                    RunProcess run = new RunProcess();
                    bool passwordIsSet = run.Check_Password();
                    if (passwordIsSet)
                    {
                        int new_Indx = lstPlanNames.SelectedIndex;
                        frmSchedule newSched = new frmSchedule(cmbExistingPlans.SelectedItem.ToString(),
                        lstPlanNames.SelectedItem.ToString());
                        newSched.Text = "Backup Schedule";
                        // frmSchedule receives the type's caption and the plan name, and
                        // ShowDialog blocks until it closes. The list is then reloaded so the new
                        // schedule appears in the details.
                        newSched.ShowDialog();
                        Load_Selected_Backup_Plans();
                        // The reload clears the list selection, so the saved position is selected
                        // again and FindItem scrolls to the plan's block.
                        lstPlanNames.SelectedIndex = new_Indx;
                        FindItem();
                    }
                    else
                    {
                        MessageBox.Show("You must first create a password" + Environment.NewLine +
                        "before Encrypting, Decrypting or Scheduling Files." +
                        Environment.NewLine +
                        Environment.NewLine +
                        "Select Tools | Options | Set Encryption Password",
                        "Password Not Set", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // Same dialog, reload and reselect as the encryption branch, but without the
                    // password check.
                    int new_Indx = lstPlanNames.SelectedIndex;
                    frmSchedule newSched = new frmSchedule(cmbExistingPlans.SelectedItem.ToString(),
                    lstPlanNames.SelectedItem.ToString());
                    newSched.Text = "Backup Schedule";
                    newSched.ShowDialog();
                    Load_Selected_Backup_Plans();
                    lstPlanNames.SelectedIndex = new_Indx;
                    FindItem();
                }
            }
            else
            {
                MessageBox.Show("Please select a Backup Plan" + Environment.NewLine
                    + "from the list in the left pane"
                    + Environment.NewLine
                    + "to be scheduled.",
                    "A Plan has not been selected",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        private StringBuilder Load_Schedule(StringBuilder strDisplayText, string strPlan_Name)
        {
            string strFile = string.Empty;
            // Appends the schedule of the plan named strPlan_Name to the builder it is given and
            // returns that same builder. The schedule file follows the combo box selection, which
            // is the type OpenFile is reading when it makes this call.
            switch (cmbExistingPlans.SelectedIndex)
            {
                //  Directory Backup
                case 0:
                    strFile = @"\Dir_Schedule.xml";
                    break;
                //  Files Backup
                case 1:
                    strFile = @"\File_Schedule.xml";
                    break;
                //  Encryption Backup
                case 2:
                    strFile = @"\Encry_Schedule.xml";
                    break;
                //  File SourceSafe
                case 3:
                    strFile = @"\SSafe_Schedule.xml";
                    break;
            }
            // Example: type 1 gives "<app folder>\Data\File_Schedule.xml". The file is read and
            // parsed again on each call, and OpenFile makes one call per plan.
            strFile = m_app_path + "\\Data" + strFile;
            strFile = strFile.Replace(@"file:\", "");
            strFile = strFile.Replace(@"File:\", "");
            XmlDocument xFDoc = new XmlDocument();
            if (Util.DoesPathExist(1, strFile, true))
            {
                   xFDoc.Load(strFile);
                    foreach (XmlNode xForm in xFDoc.ChildNodes)
                    {
                        if (xForm.NodeType == XmlNodeType.Element)
                        {
                            foreach (XmlNode xNode in xForm)
                            {
                                if ((xNode.Name == "ScheduleName") && (xNode.Attributes != null))
                                {
                                    foreach (XmlAttribute xAttrib in xNode.Attributes)
                                    {
                                        // The name must equal the plan ID exactly, case included.
                                        // Every matching ScheduleName appends its own block.
                                        if ((xAttrib.Name == "ID") && (xAttrib.Value == strPlan_Name))
                                        {
                                            strDisplayText.Append("Schedule Information for " + "\"" + strPlan_Name + "\"" + " Backup Plan" +
                                            Environment.NewLine);
                                            foreach (XmlNode xChild in xNode)
                                            {
                                                if (xChild.Name == "Occurrence")
                                                {
                                                    strDisplayText.Append("Schedule Type: " + xChild.InnerText +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "Date")
                                                {
                                                    strDisplayText.Append("Schedule Date:  ");
                                                    // An empty Date or Time element shows "N/A" in place
                                                    // of the value, and a missing element adds no line
                                                    // at all.
                                                    if (xChild.InnerText != "")
                                                    {
                                                        strDisplayText.Append(xChild.InnerText +
                                                        Environment.NewLine);
                                                    }
                                                    else
                                                    {
                                                        strDisplayText.Append("N/A" + Environment.NewLine);
                                                    }
                                                }
                                                if (xChild.Name == "Time")
                                                {
                                                    strDisplayText.Append("Schedule Time:  ");
                                                    if (xChild.InnerText != "")
                                                    {
                                                        strDisplayText.Append(xChild.InnerText +
                                                        Environment.NewLine);
                                                    }
                                                    else
                                                    {
                                                        strDisplayText.Append("N/A" + Environment.NewLine);
                                                    }
                                                }
                                                if (xChild.Name == "Monday")
                                                {
                                                    // The "Scheduled to run on:" heading is written
                                                    // together with the Monday line, so a schedule
                                                    // without a Monday element lists its other days with
                                                    // no heading.
                                                    strDisplayText.Append("Scheduled to run on:" + Environment.NewLine);
                                                    strDisplayText.Append("Monday:          " + Util.True_False_Flipper(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "Tuesday")
                                                {
                                                    strDisplayText.Append("Tuesday:         " + Util.True_False_Flipper(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "Wednesday")
                                                {
                                                    strDisplayText.Append("Wednesday:    " + Util.True_False_Flipper(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "Thursday")
                                                {
                                                    strDisplayText.Append("Thursday:        " + Util.True_False_Flipper(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "Friday")
                                                {
                                                    strDisplayText.Append("Friday:             " + Util.True_False_Flipper(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "Saturday")
                                                {
                                                    strDisplayText.Append("Saturday:         " + Util.True_False_Flipper(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "Sunday")
                                                {
                                                    strDisplayText.Append("Sunday:           " + Util.True_False_Flipper(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                                if (xChild.Name == "Enabled")
                                                {
                                                    // The Enabled text also goes through
                                                    // Util.True_False_Flipper, like the weekday flags.
                                                    strDisplayText.Append("Schedule Enabled: " + Util.True_False_Flipper(xChild.InnerText) +
                                                    Environment.NewLine);
                                                }
                                            }
                                        }
                                    }  // end Attributes loop
                                }
                            }
                        }
                    }
            }
            return strDisplayText;
        }

        private void FindItem()
        {
            // Highlights the first place the selected plan name occurs in the details text and
            // scrolls it into view. The search covers the whole text, so it stops at the first
            // match, even if that match lies inside an earlier plan's block. With no selection or
            // no match, nothing changes.
            if (lstPlanNames.SelectedItem != null)
            {
                int indx = txtDetails.Text.IndexOf(lstPlanNames.SelectedItem.ToString());
                if (indx > -1)
                {
                    txtDetails.SelectionStart = indx;
                    txtDetails.SelectionLength = lstPlanNames.SelectedItem.ToString().Length;
                    // With HideSelection at its default of true, the highlight shows only while
                    // the text box has focus. ScrollToCaret then brings the selection start into
                    // view.
                    txtDetails.Focus();
                    txtDetails.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Both flags are one-shot and are handled on paint rather than when they are set.
        /// Util.refresh takes precedence over Util.refresh_reverse, and each is cleared when handled.
        /// </summary>
        private void frmBackupPlans_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Example: another form sets Util.refresh_reverse while type 2 is shown, so
                // Util.existing_Plan_Selected is 2. On the next paint, the rebuild selects type 0
                // with resetter set, which leaves 2 in place, and the last step selects type 2
                // again.
                if (m_refreshFlag)
                {
                    // Cleared first, so each GetInstance(true) call causes one reload.
                    m_refreshFlag = false;
                    // A reload of the type shown, which a rebuild below may change: no "no plans"
                    // box, as in the constructor.
                    m_Initial_Run = true;
                    Load_Selected_Backup_Plans();
                    m_Initial_Run = false;
                }
                if (Util.refresh)
                {
                    Util.refresh = false;
                    BuildStartupForm();
                    // After the rebuild, type 0 is already selected, so this assignment makes no
                    // change and raises no event.
                    cmbExistingPlans.SelectedIndex = 0;
                    // Set after the rebuild, so it covers the next user-caused load that finds no
                    // file, not the rebuild's own load.
                    blnNo_Message = true;  // No reason for the message box.
                }
                else if (Util.refresh_reverse)
                {
                    Util.refresh_reverse = false;
                    resetter = true;
                    BuildStartupForm();
                    resetter = false;
                    // -1 means no type has been recorded, so the type 0 from the rebuild stays
                    // selected.
                    if (Util.existing_Plan_Selected > -1)
                    {
                        cmbExistingPlans.SelectedIndex = Util.existing_Plan_Selected;
                    }
                }
                
            }
            catch (Exception ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void txtDetails_TextChanged(object sender, EventArgs e)
        {
            // An empty details text empties the plan list as well, which BuildStartupForm and
            // OpenFile rely on when they clear the text.
            if (txtDetails.Text == "")
            {
                lstPlanNames.Items.Clear();
            }
        }

        /// <summary>
        /// This is static so other forms can ask whether any plan is running without holding this
        /// form. A slot is non-null while the last timer tick for its type saw its thread alive,
        /// whichever type the combo box shows. The first non-null slot returns true.
        /// </summary>
        public static bool CheckAllThreads()
        {
            // A slot keeps its last value while its timer is stopped, as during a pause, so this
            // reports what the last tick or End_Process_Reset left, not a fresh IsAlive test.
            bool _threadActive = false;
            //  Directory Plans
            if (trd_0_sta != null)
            {
                _threadActive = true;
                return _threadActive;
            }
            else
            {
                _threadActive = false;
            }
            //  File Plans
            if (trd_1_sta != null)
            {
                _threadActive = true;
                return _threadActive;
            }
            else
            {
                _threadActive = false;
            }
            //  Encrypt Plans
            if (trd_2_sta != null)
            {
                _threadActive = true;
                return _threadActive;
            }
            else
            {
                _threadActive = false;
            }
            //  SourceSafe Plans
            if (trd_3_sta != null)
            {
                _threadActive = true;
                return _threadActive;
            }
            else
            {
                _threadActive = false;
            }
            //  No backup plan process is running.
            _threadActive = false;
            return _threadActive;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletion goes through the Compile implementation of IBack, keyed by the type index
            // and the trimmed plan name. Its out message is shown both on failure and, in the
            // "Backup Plan Deleted." box, on success.
            string outsideError = string.Empty;
            int cmbIndx = cmbExistingPlans.SelectedIndex;
            if (lstPlanNames.SelectedIndex > -1)
            {
                try
                {
                    // Nothing is deleted unless the user answers Yes.
                    if (MessageBox.Show("Are you sure you want to Delete" + "The Backup Plan?" + Environment.NewLine
                    + "\"" + lstPlanNames.SelectedItem.ToString() + "\"",
                        "Delete Backup Plan?",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //
                        // Compile Application
                        //
                        IBack Instance;
                        Instance = new Compile();
                        Instance.BackUp_Type = cmbIndx;
                        Instance.GenericNameIdentifier = lstPlanNames.SelectedItem.ToString().Trim();
                        if (Instance.DeleteBackupPlan(out outsideError) == false)
                        {
                            MessageBox.Show(outsideError,
                            "An Error has occurred.",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // BuildStartupForm leaves type 0 selected and loaded, and assigning
                            // cmbIndx then reloads the type the plan was deleted from. When
                            // cmbIndx is 0, the value is unchanged, no event fires, and the list
                            // from the rebuild is already the right one.
                            BuildStartupForm();
                            cmbExistingPlans.SelectedIndex = cmbIndx;
                            MessageBox.Show(outsideError,
                                        "Backup Plan Deleted.",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors thrown during the delete are logged and shown, and the form is not
                    // rebuilt in that case.
                    string strOut = string.Empty;
                    Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                    MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("Please select a Backup Plan" + Environment.NewLine
                + "from the list on the left"
                + Environment.NewLine
                + "to be deleted.",
                "A Plan has not been selected",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
            }
        }

        private void btnTerminateDir_Click(object sender, EventArgs e)
        {
            // Ends the run of the type shown. The thread is aborted only when the field is set and
            // the thread is alive; otherwise nothing happens, not even a button reset.
            int p_Type = cmbExistingPlans.SelectedIndex;
            try
            {
                switch (p_Type)
                {
                    case 0: // Directory Backup
                        if (trd_0 != null)
                        {
                            if (trd_0.IsAlive)
                            {
                                // Read once, before Resume or Abort change it, and used to choose
                                // the branch below.
                                string stateName = Convert.ToString(trd_0.ThreadState);
                                //
                                // Resume then kill in two steps
                                //
                                try
                                {
                                    // ThreadState is a flags enum, so its text joins the set flags
                                    // with ", ". A background thread that has been suspended, or
                                    // asked to be while it waits, has "Suspend" in that text, as in
                                    // "Background, Suspended". Any other text goes to the plain
                                    // Abort branch below.
                                    if (stateName.Contains("Suspend"))
                                    {
                                        trd_0.Resume();
                                        trd_0.Abort();
                                        // End_Process_Reset stops the timer and clears the static
                                        // slot right away, so no tick later finds the ending
                                        // thread and rebuilds the form, and the list keeps its
                                        // current selection.
                                        End_Process_Reset(0);
                                    }
                                    else if (stateName == "Background, Suspended, Aborted")
                                    {
                                        trd_0.Resume();
                                        trd_0.Abort();
                                        End_Process_Reset(0);
                                    }
                                    else
                                    {
                                        // A thread that is running, sleeping or waiting is aborted
                                        // directly.
                                        trd_0.Abort();
                                        End_Process_Reset(0);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // If Resume or Abort throws, End_Process_Reset is not reached.
                                    // The timer keeps running, and its next tick, finding the
                                    // thread alive or ended, decides the state.
                                    string strOut = string.Empty;
                                    Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                                    MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        break;
                    // Cases 1 to 3 repeat case 0 for the File, Encrypt and SourceSafe threads,
                    // each passing its own type index to End_Process_Reset.
                    case 1: // File Backup
                        if (trd_1 != null)
                        {
                            if (trd_1.IsAlive)
                            {
                                string stateName = Convert.ToString(trd_1.ThreadState);
                                //
                                // Resume then kill in two steps
                                //
                                try
                                {
                                    if (stateName.Contains("Suspend"))
                                    {
                                        trd_1.Resume();
                                        trd_1.Abort();
                                        End_Process_Reset(1);
                                    }
                                    else if (stateName == "Background, Suspended, Aborted")
                                    {
                                        trd_1.Resume();
                                        trd_1.Abort();
                                        End_Process_Reset(1);
                                    }
                                    else
                                    {
                                        trd_1.Abort();
                                        End_Process_Reset(1);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string strOut = string.Empty;
                                    Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                                    MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        break;
                    case 2: // File Encryption
                        if (trd_2 != null)
                        {
                            if (trd_2.IsAlive)
                            {
                                string stateName = Convert.ToString(trd_2.ThreadState);
                                //
                                // Resume then kill in two steps
                                //
                                try
                                {
                                    if (stateName.Contains("Suspend"))
                                    {
                                        trd_2.Resume();
                                        trd_2.Abort();
                                        End_Process_Reset(2);
                                    }
                                    else if (stateName == "Background, Suspended, Aborted")
                                    {
                                        trd_2.Resume();
                                        trd_2.Abort();
                                        End_Process_Reset(2);
                                    }
                                    else
                                    {
                                        trd_2.Abort();
                                        End_Process_Reset(2);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string strOut = string.Empty;
                                    Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                                    MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        break;
                    case 3: // File SourceSafe
                        if (trd_3 != null)
                        {
                            if (trd_3.IsAlive)
                            {
                                string stateName = Convert.ToString(trd_3.ThreadState);
                                //
                                // Resume then kill in two steps
                                //
                                try
                                {
                                    if (stateName.Contains("Suspend"))
                                    {
                                        trd_3.Resume();
                                        trd_3.Abort();
                                        End_Process_Reset(3);
                                    }
                                    else if (stateName == "Background, Suspended, Aborted")
                                    {
                                        trd_3.Resume();
                                        trd_3.Abort();
                                        End_Process_Reset(3);
                                    }
                                    else
                                    {
                                        trd_3.Abort();
                                        End_Process_Reset(3);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string strOut = string.Empty;
                                    Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                                    MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers failures outside the per-thread handlers, such as reading
                // ThreadState before the inner try.
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void End_Process_Reset(int process_Type)
        {
            try
            {
                // Returns the form to idle after a termination. The type's timer is stopped and
                // its static slot cleared, so CheckAllThreads no longer counts it, and then the
                // shared bar, status and buttons are reset whatever type is shown. The Thread
                // field itself is kept, and later checks go by its IsAlive.
                switch (process_Type)
                {
                    case 0: // Directory Backup
                        directory_Timer.Enabled = false;
                        trd_0_sta = null;
                        break;
                    case 1: // File Backup
                        file_Timer.Enabled = false;
                        trd_1_sta = null;
                        break;
                    case 2: // Encryption Backup
                        encry_Timer.Enabled = false;
                        trd_2_sta = null;
                        break;
                    case 3: // SourceSafe Backup
                        ssafe_Timer.Enabled = false;
                        trd_3_sta = null;
                        break;
                }
                // Value is put back to 0 so a pause's half-filled bar does not remain under the
                // Continuous style.
                generalProgress.Value = 0;
                lblStatus.Text = "Status:  Idle";
                generalProgress.Style = ProgressBarStyle.Continuous;
                btnRun.Enabled = true;
                btnPauseDir.Enabled = false;
                btnTerminateDir.Enabled = false;
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnSchedule.Enabled = true;
            }
            catch (Exception ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private bool CheckThread(int fieldCheck)
        {
            // Returns true only when the type's thread field is set and the thread is alive, and
            // in that case it warns the user in a box owned by this form. A null or finished
            // thread, or an index outside 0 to 3 such as -1, gives false. Exceptions are logged
            // and shown, and the result then stays false.
            bool itemActive = false;
            try
            {
                switch (fieldCheck)
                {
                    case 0: // Directory Backup
                        if (trd_0 == null)
                        {
                            itemActive = false;
                        }
                        else
                        {
                            if (trd_0.IsAlive == false)
                            {
                                itemActive = false;
                            }
                            else
                            {
                                itemActive = true;
                                MessageBox.Show(this, "This process is running," +
                                Environment.NewLine + "clearing the fields is not advized.", "Process Running",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        break;
                    case 1: // File Backup
                        if (trd_1 == null)
                        {
                            itemActive = false;
                        }
                        else
                        {
                            if (trd_1.IsAlive == false)
                            {
                                itemActive = false;
                            }
                            else
                            {
                                itemActive = true;
                                MessageBox.Show(this, "This process is running," +
                                Environment.NewLine + "clearing the fields is not advized.", "Process Running",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        break;
                    case 2: // File Encryption
                        if (trd_2 == null)
                        {
                            itemActive = false;
                        }
                        else
                        {
                            if (trd_2.IsAlive == false)
                            {
                                itemActive = false;
                            }
                            else
                            {
                                itemActive = true;
                                MessageBox.Show(this, "This process is running," +
                                Environment.NewLine + "clearing the fields is not advized.", "Process Running",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        break;
                    case 3: // File SourceSafe
                        if (trd_3 == null)
                        {
                            itemActive = false;
                        }
                        else
                        {
                            if (trd_3.IsAlive == false)
                            {
                                itemActive = false;
                            }
                            else
                            {
                                itemActive = true;
                                MessageBox.Show(this, "This process is running," +
                                Environment.NewLine + "clearing the fields is not advized.", "Process Running",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        break;
                    default:
                        itemActive = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return itemActive;
        }
        #endregion

        #region Timer Event Handlers
        /// <summary>
        /// Each tick keeps the static slot in step with its thread. It acts on the controls only
        /// while the SourceSafe type is shown; otherwise the timer keeps ticking without touching
        /// the controls that other types share.
        /// </summary>
        private void ssafe_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The slot is refreshed from the thread's liveness on every tick, whatever type is
                // shown, so CheckAllThreads stays current while the user looks at another type.
                trd_3_sta = (trd_3 != null && trd_3.IsAlive) ? trd_3 : null;
                if (cmbExistingPlans.SelectedIndex == 3)
                {
                    if (trd_3 != null)
                    {
                        if (trd_3.IsAlive)
                        {
                            // CheckAllThreads reads this slot.
                            trd_3_sta = trd_3;
                            lblStatus.Text = "Status:  SourceSafe Process Running . . .";
                            generalProgress.Style = ProgressBarStyle.Marquee;
                            // Run is disabled on each tick while the thread is alive. Pause and
                            // Terminate were already enabled by BeginRun.
                            btnRun.Enabled = false;
                        }
                        else
                        {
                            // The run has ended on its own, so the timer stops, the shared
                            // controls return to idle and the form is rebuilt, which reads the
                            // plan file again.
                            lblStatus.Text = "Status:  Idle";
                            generalProgress.Style = ProgressBarStyle.Continuous;
                            ssafe_Timer.Enabled = false;
                            btnRun.Enabled = true;
                            btnPauseDir.Enabled = false;
                            btnTerminateDir.Enabled = false;
                            btnEdit.Enabled = true;
                            btnSchedule.Enabled = true;
                            trd_3_sta = null;
                            btnDelete.Enabled = true;
                            // BuildStartupForm selects and loads type 0, then m_processType
                            // selects the type of the latest Run click and m_backupItem selects
                            // the plan, whose block FindItem highlights. Example: SourceSafe plan
                            // 2 finished while type 3 is shown, so type 0 loads, then type 3, and
                            // position 2 is selected.
                            BuildStartupForm();
                            cmbExistingPlans.SelectedIndex = m_processType;
                            // A position past the end of the reloaded list throws
                            // ArgumentOutOfRangeException into the catch below, which logs and
                            // shows it. The timer is already off by then.
                            lstPlanNames.SelectedIndex = m_backupItem;
                            FindItem();
                        }
                    }
                    else
                    {
                        // No thread exists for this type, so the slot is cleared while the timer
                        // keeps ticking.
                        trd_3_sta = null;
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same steps as ssafe_Timer_Tick, applied to the directory thread, its static slot and its
        /// status text.
        /// </summary>
        private void directory_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                trd_0_sta = (trd_0 != null && trd_0.IsAlive) ? trd_0 : null;
                if (cmbExistingPlans.SelectedIndex == 0)
                {
                    if (trd_0 != null)
                    {
                        if (trd_0.IsAlive)
                        {
                            trd_0_sta = trd_0;
                            lblStatus.Text = "Status:  Directory Process Running . . .";
                            generalProgress.Style = ProgressBarStyle.Marquee;
                            btnRun.Enabled = false;
                        }
                        else
                        {
                            lblStatus.Text = "Status:  Idle";
                            generalProgress.Style = ProgressBarStyle.Continuous;
                            directory_Timer.Enabled = false;
                            btnRun.Enabled = true;
                            btnPauseDir.Enabled = false;
                            btnTerminateDir.Enabled = false;
                            btnEdit.Enabled = true;
                            btnDelete.Enabled = true;
                            btnSchedule.Enabled = true;
                            trd_0_sta = null;
                            BuildStartupForm();
                            // m_processType is the type of the latest Run click. It differs from
                            // this timer's type if a run of another type was started after this
                            // one.
                            cmbExistingPlans.SelectedIndex = m_processType;
                            lstPlanNames.SelectedIndex = m_backupItem;
                            FindItem();
                        }
                    }
                    else
                    {
                        trd_0_sta = null;
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same steps as ssafe_Timer_Tick, applied to the file thread, its static slot and its
        /// status text.
        /// </summary>
        private void file_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                trd_1_sta = (trd_1 != null && trd_1.IsAlive) ? trd_1 : null;
                if (cmbExistingPlans.SelectedIndex == 1)
                {
                    if (trd_1 != null)
                    {
                        if (trd_1.IsAlive)
                        {
                            trd_1_sta = trd_1;
                            lblStatus.Text = "Status:  File Process Running . . .";
                            generalProgress.Style = ProgressBarStyle.Marquee;
                            btnRun.Enabled = false;
                        }
                        else
                        {
                            lblStatus.Text = "Status:  Idle";
                            generalProgress.Style = ProgressBarStyle.Continuous;
                            file_Timer.Enabled = false;
                            btnRun.Enabled = true;
                            btnPauseDir.Enabled = false;
                            btnTerminateDir.Enabled = false;
                            btnEdit.Enabled = true;
                            btnDelete.Enabled = true;
                            btnSchedule.Enabled = true;
                            trd_1_sta = null;
                            BuildStartupForm();
                            cmbExistingPlans.SelectedIndex = m_processType;
                            lstPlanNames.SelectedIndex = m_backupItem;
                            FindItem();
                        }
                    }
                    else
                    {
                        trd_1_sta = null;
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same steps for the encryption thread. Its timer is switched on before BeginRun shows the
        /// modal password dialog, so ticks can arrive while that dialog is open, and they act on
        /// whatever trd_2 holds at that moment.
        /// </summary>
        private void encry_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                trd_2_sta = (trd_2 != null && trd_2.IsAlive) ? trd_2 : null;
                if (cmbExistingPlans.SelectedIndex == 2)
                {
                    if (trd_2 != null)
                    {
                        if (trd_2.IsAlive)
                        {
                            trd_2_sta = trd_2;
                            lblStatus.Text = "Status:  Encryption Process Running . . .";
                            generalProgress.Style = ProgressBarStyle.Marquee;
                            btnRun.Enabled = false;
                        }
                        else
                        {
                            lblStatus.Text = "Status:  Idle";
                            generalProgress.Style = ProgressBarStyle.Continuous;
                            encry_Timer.Enabled = false;
                            btnRun.Enabled = true;
                            btnPauseDir.Enabled = false;
                            btnTerminateDir.Enabled = false;
                            btnEdit.Enabled = true;
                            btnDelete.Enabled = true;
                            btnSchedule.Enabled = true;
                            trd_2_sta = null;
                            BuildStartupForm();
                            cmbExistingPlans.SelectedIndex = m_processType;
                            lstPlanNames.SelectedIndex = m_backupItem;
                            FindItem();
                        }
                    }
                    else
                    {
                        trd_2_sta = null;
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                string strOut = string.Empty;
                Util.WriteToFile(m_app_path, strErrorFile, ex.Message, out strOut);
                MessageBox.Show(ex.Message, "An Error has occurred", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
