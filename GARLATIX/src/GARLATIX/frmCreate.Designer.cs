namespace GARLATIX
{
    partial class frmCreate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreate));
            this.cmbBackupType = new System.Windows.Forms.ComboBox();
            this.tabCreate = new System.Windows.Forms.TabControl();
            this.tabDirectory = new System.Windows.Forms.TabPage();
            this.btnClearDir = new System.Windows.Forms.Button();
            this.btnTerminateDir = new System.Windows.Forms.Button();
            this.btnPauseDir = new System.Windows.Forms.Button();
            this.grpDirStructure = new System.Windows.Forms.GroupBox();
            this.btnSource = new System.Windows.Forms.Button();
            this.grpOverwrite = new System.Windows.Forms.GroupBox();
            this.rdoDuplicate = new System.Windows.Forms.RadioButton();
            this.rdoOverwrite = new System.Windows.Forms.RadioButton();
            this.lblSource = new System.Windows.Forms.Label();
            this.chkSourceSubs = new System.Windows.Forms.CheckBox();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.btnDestination = new System.Windows.Forms.Button();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpStatus = new System.Windows.Forms.GroupBox();
            this.directoryProgress = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnSchedule = new System.Windows.Forms.Button();
            this.grpLabels = new System.Windows.Forms.GroupBox();
            this.txtDescr = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblDescr = new System.Windows.Forms.Label();
            this.tabFiles = new System.Windows.Forms.TabPage();
            this.btnClearFiles = new System.Windows.Forms.Button();
            this.btnTerminateFile = new System.Windows.Forms.Button();
            this.btnPauseFile = new System.Windows.Forms.Button();
            this.grpFileStatus = new System.Windows.Forms.GroupBox();
            this.fileProgress = new System.Windows.Forms.ProgressBar();
            this.lblFileStatus = new System.Windows.Forms.Label();
            this.grpFiles = new System.Windows.Forms.GroupBox();
            this.btnFileRemove = new System.Windows.Forms.Button();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.btnSourceFiles = new System.Windows.Forms.Button();
            this.grpOverwriteFiles = new System.Windows.Forms.GroupBox();
            this.rdoDupeFiles = new System.Windows.Forms.RadioButton();
            this.rdoOverwriteFiles = new System.Windows.Forms.RadioButton();
            this.lblFiles = new System.Windows.Forms.Label();
            this.lblDestinationFiles = new System.Windows.Forms.Label();
            this.btnDestFiles = new System.Windows.Forms.Button();
            this.txtDestinationFiles = new System.Windows.Forms.TextBox();
            this.btnSaveFiles = new System.Windows.Forms.Button();
            this.btnCloseFiles = new System.Windows.Forms.Button();
            this.lblDesc = new System.Windows.Forms.Label();
            this.btnRunFiles = new System.Windows.Forms.Button();
            this.btnScheduleFiles = new System.Windows.Forms.Button();
            this.grpFileDescr = new System.Windows.Forms.GroupBox();
            this.txtFileDesc = new System.Windows.Forms.TextBox();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileDesc = new System.Windows.Forms.Label();
            this.tabEncrypt = new System.Windows.Forms.TabPage();
            this.btnClearEncry = new System.Windows.Forms.Button();
            this.btnTerminateEncrypt = new System.Windows.Forms.Button();
            this.btnPauseEncrypt = new System.Windows.Forms.Button();
            this.grpEncryptStatus = new System.Windows.Forms.GroupBox();
            this.encryptProgress = new System.Windows.Forms.ProgressBar();
            this.lblEncryStatus = new System.Windows.Forms.Label();
            this.grpEncryptFiles = new System.Windows.Forms.GroupBox();
            this.btnEncryRemove = new System.Windows.Forms.Button();
            this.lstEncry = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoNoMove = new System.Windows.Forms.RadioButton();
            this.rdoMove = new System.Windows.Forms.RadioButton();
            this.btnSourceEncrypt = new System.Windows.Forms.Button();
            this.grpProcessType = new System.Windows.Forms.GroupBox();
            this.rdoDecrypt = new System.Windows.Forms.RadioButton();
            this.rdoEncrypt = new System.Windows.Forms.RadioButton();
            this.lblEncryptFiles = new System.Windows.Forms.Label();
            this.lblEncryptDest = new System.Windows.Forms.Label();
            this.btnEncryptDest = new System.Windows.Forms.Button();
            this.txtEncryptDest = new System.Windows.Forms.TextBox();
            this.btnSaveEncrypt = new System.Windows.Forms.Button();
            this.btnCloseEncrypt = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnRunEncrypt = new System.Windows.Forms.Button();
            this.btnScheduleEncrypt = new System.Windows.Forms.Button();
            this.grpEncrypt = new System.Windows.Forms.GroupBox();
            this.txtEncryptDescr = new System.Windows.Forms.TextBox();
            this.txtEncryptName = new System.Windows.Forms.TextBox();
            this.lblEncryptName = new System.Windows.Forms.Label();
            this.lblEncryptDescr = new System.Windows.Forms.Label();
            this.tabSourceSafe = new System.Windows.Forms.TabPage();
            this.btnClearSource = new System.Windows.Forms.Button();
            this.btnTerminateSSafe = new System.Windows.Forms.Button();
            this.btnPauseSSafe = new System.Windows.Forms.Button();
            this.grpSourceSafe = new System.Windows.Forms.GroupBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtReSSPassword = new System.Windows.Forms.TextBox();
            this.txtSSPassword = new System.Windows.Forms.TextBox();
            this.btnSourceSafeDB = new System.Windows.Forms.Button();
            this.lblSourceSafeDB = new System.Windows.Forms.Label();
            this.txtSourceSafeDB = new System.Windows.Forms.TextBox();
            this.btnInstallDrive = new System.Windows.Forms.Button();
            this.lblSourceSafeInstall = new System.Windows.Forms.Label();
            this.txtInstallDrive = new System.Windows.Forms.TextBox();
            this.lblSourceDest = new System.Windows.Forms.Label();
            this.btnSourceDest = new System.Windows.Forms.Button();
            this.txtSourceDest = new System.Windows.Forms.TextBox();
            this.grpSSPassword = new System.Windows.Forms.GroupBox();
            this.btnSaveSource = new System.Windows.Forms.Button();
            this.grpSourceOverwrite = new System.Windows.Forms.GroupBox();
            this.rdoSourceDupe = new System.Windows.Forms.RadioButton();
            this.rdoSourceOverWrite = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.sSafeProgress = new System.Windows.Forms.ProgressBar();
            this.lblSSafeStatus = new System.Windows.Forms.Label();
            this.btnCloseSource = new System.Windows.Forms.Button();
            this.lblSourseSafe = new System.Windows.Forms.Label();
            this.btnRunSource = new System.Windows.Forms.Button();
            this.btnScheduleSource = new System.Windows.Forms.Button();
            this.grpSourceIdentifiers = new System.Windows.Forms.GroupBox();
            this.txtSourceDescr = new System.Windows.Forms.TextBox();
            this.txtSourceName = new System.Windows.Forms.TextBox();
            this.lblSourceName = new System.Windows.Forms.Label();
            this.lblSourceDescr = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.directory_Timer = new System.Windows.Forms.Timer(this.components);
            this.file_Timer = new System.Windows.Forms.Timer(this.components);
            this.encry_Timer = new System.Windows.Forms.Timer(this.components);
            this.ssafe_Timer = new System.Windows.Forms.Timer(this.components);
            this.tabCreate.SuspendLayout();
            this.tabDirectory.SuspendLayout();
            this.grpDirStructure.SuspendLayout();
            this.grpOverwrite.SuspendLayout();
            this.grpStatus.SuspendLayout();
            this.grpLabels.SuspendLayout();
            this.tabFiles.SuspendLayout();
            this.grpFileStatus.SuspendLayout();
            this.grpFiles.SuspendLayout();
            this.grpOverwriteFiles.SuspendLayout();
            this.grpFileDescr.SuspendLayout();
            this.tabEncrypt.SuspendLayout();
            this.grpEncryptStatus.SuspendLayout();
            this.grpEncryptFiles.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpProcessType.SuspendLayout();
            this.grpEncrypt.SuspendLayout();
            this.tabSourceSafe.SuspendLayout();
            this.grpSourceSafe.SuspendLayout();
            this.grpSourceOverwrite.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpSourceIdentifiers.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbBackupType
            // 
            this.cmbBackupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackupType.FormattingEnabled = true;
            this.cmbBackupType.Items.AddRange(new object[] {
            "Backup Directury Structure",
            "Backup Files",
            "File Encryption",
            "Source Safe Database Backup"});
            this.cmbBackupType.Location = new System.Drawing.Point(11, 26);
            this.cmbBackupType.Name = "cmbBackupType";
            this.cmbBackupType.Size = new System.Drawing.Size(228, 21);
            this.cmbBackupType.TabIndex = 0;
            this.cmbBackupType.SelectedIndexChanged += new System.EventHandler(this.cmbBackupType_SelectedIndexChanged);
            // 
            // tabCreate
            // 
            this.tabCreate.Controls.Add(this.tabDirectory);
            this.tabCreate.Controls.Add(this.tabFiles);
            this.tabCreate.Controls.Add(this.tabEncrypt);
            this.tabCreate.Controls.Add(this.tabSourceSafe);
            this.tabCreate.HotTrack = true;
            this.tabCreate.Location = new System.Drawing.Point(11, 81);
            this.tabCreate.Name = "tabCreate";
            this.tabCreate.SelectedIndex = 0;
            this.tabCreate.Size = new System.Drawing.Size(1206, 477);
            this.tabCreate.TabIndex = 0;
            this.tabCreate.SelectedIndexChanged += new System.EventHandler(this.tabCreate_SelectedIndexChanged);
            // 
            // tabDirectory
            // 
            this.tabDirectory.Controls.Add(this.btnClearDir);
            this.tabDirectory.Controls.Add(this.btnTerminateDir);
            this.tabDirectory.Controls.Add(this.btnPauseDir);
            this.tabDirectory.Controls.Add(this.grpDirStructure);
            this.tabDirectory.Controls.Add(this.btnSave);
            this.tabDirectory.Controls.Add(this.grpStatus);
            this.tabDirectory.Controls.Add(this.btnClose);
            this.tabDirectory.Controls.Add(this.lblDescription);
            this.tabDirectory.Controls.Add(this.btnRun);
            this.tabDirectory.Controls.Add(this.btnSchedule);
            this.tabDirectory.Controls.Add(this.grpLabels);
            this.tabDirectory.Location = new System.Drawing.Point(4, 22);
            this.tabDirectory.Name = "tabDirectory";
            this.tabDirectory.Padding = new System.Windows.Forms.Padding(3);
            this.tabDirectory.Size = new System.Drawing.Size(1198, 451);
            this.tabDirectory.TabIndex = 0;
            this.tabDirectory.Text = "Backup Directory Structure";
            this.tabDirectory.UseVisualStyleBackColor = true;
            // 
            // btnClearDir
            // 
            this.btnClearDir.Location = new System.Drawing.Point(205, 350);
            this.btnClearDir.Name = "btnClearDir";
            this.btnClearDir.Size = new System.Drawing.Size(116, 23);
            this.btnClearDir.TabIndex = 32;
            this.btnClearDir.Text = "Clear All";
            this.btnClearDir.UseVisualStyleBackColor = true;
            this.btnClearDir.Click += new System.EventHandler(this.btnClearDir_Click);
            // 
            // btnTerminateDir
            // 
            this.btnTerminateDir.Location = new System.Drawing.Point(836, 351);
            this.btnTerminateDir.Name = "btnTerminateDir";
            this.btnTerminateDir.Size = new System.Drawing.Size(116, 23);
            this.btnTerminateDir.TabIndex = 31;
            this.btnTerminateDir.Text = "Terminate Process";
            this.btnTerminateDir.UseVisualStyleBackColor = true;
            this.btnTerminateDir.Click += new System.EventHandler(this.btnTerminateDir_Click);
            // 
            // btnPauseDir
            // 
            this.btnPauseDir.Location = new System.Drawing.Point(836, 309);
            this.btnPauseDir.Name = "btnPauseDir";
            this.btnPauseDir.Size = new System.Drawing.Size(116, 23);
            this.btnPauseDir.TabIndex = 30;
            this.btnPauseDir.Text = "Pause Process";
            this.btnPauseDir.UseVisualStyleBackColor = true;
            this.btnPauseDir.Click += new System.EventHandler(this.btnPauseDir_Click);
            // 
            // grpDirStructure
            // 
            this.grpDirStructure.Controls.Add(this.btnSource);
            this.grpDirStructure.Controls.Add(this.grpOverwrite);
            this.grpDirStructure.Controls.Add(this.lblSource);
            this.grpDirStructure.Controls.Add(this.chkSourceSubs);
            this.grpDirStructure.Controls.Add(this.txtSource);
            this.grpDirStructure.Controls.Add(this.lblDestination);
            this.grpDirStructure.Controls.Add(this.btnDestination);
            this.grpDirStructure.Controls.Add(this.txtDestination);
            this.grpDirStructure.Location = new System.Drawing.Point(360, 69);
            this.grpDirStructure.Name = "grpDirStructure";
            this.grpDirStructure.Size = new System.Drawing.Size(460, 336);
            this.grpDirStructure.TabIndex = 18;
            this.grpDirStructure.TabStop = false;
            this.grpDirStructure.Text = "Directory Structure";
            // 
            // btnSource
            // 
            this.btnSource.Location = new System.Drawing.Point(20, 41);
            this.btnSource.Name = "btnSource";
            this.btnSource.Size = new System.Drawing.Size(116, 23);
            this.btnSource.TabIndex = 3;
            this.btnSource.Text = "Source";
            this.btnSource.UseVisualStyleBackColor = true;
            this.btnSource.Click += new System.EventHandler(this.btnSource_Click);
            // 
            // grpOverwrite
            // 
            this.grpOverwrite.Controls.Add(this.rdoDuplicate);
            this.grpOverwrite.Controls.Add(this.rdoOverwrite);
            this.grpOverwrite.Location = new System.Drawing.Point(20, 136);
            this.grpOverwrite.Name = "grpOverwrite";
            this.grpOverwrite.Size = new System.Drawing.Size(228, 68);
            this.grpOverwrite.TabIndex = 17;
            this.grpOverwrite.TabStop = false;
            this.grpOverwrite.Text = "If directory and files already exist";
            // 
            // rdoDuplicate
            // 
            this.rdoDuplicate.AutoSize = true;
            this.rdoDuplicate.Location = new System.Drawing.Point(7, 43);
            this.rdoDuplicate.Name = "rdoDuplicate";
            this.rdoDuplicate.Size = new System.Drawing.Size(162, 17);
            this.rdoDuplicate.TabIndex = 6;
            this.rdoDuplicate.Text = "Do not overwrite existing files";
            this.rdoDuplicate.UseVisualStyleBackColor = true;
            this.rdoDuplicate.CheckedChanged += new System.EventHandler(this.rdoDuplicate_CheckedChanged);
            // 
            // rdoOverwrite
            // 
            this.rdoOverwrite.AutoSize = true;
            this.rdoOverwrite.Checked = true;
            this.rdoOverwrite.Location = new System.Drawing.Point(6, 19);
            this.rdoOverwrite.Name = "rdoOverwrite";
            this.rdoOverwrite.Size = new System.Drawing.Size(129, 17);
            this.rdoOverwrite.TabIndex = 5;
            this.rdoOverwrite.TabStop = true;
            this.rdoOverwrite.Text = "Overwrite existing files";
            this.rdoOverwrite.UseVisualStyleBackColor = true;
            this.rdoOverwrite.CheckedChanged += new System.EventHandler(this.rdoOverwrite_CheckedChanged);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(17, 25);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(119, 13);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "Select Source Directory";
            // 
            // chkSourceSubs
            // 
            this.chkSourceSubs.AutoSize = true;
            this.chkSourceSubs.Checked = true;
            this.chkSourceSubs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSourceSubs.Location = new System.Drawing.Point(20, 112);
            this.chkSourceSubs.Name = "chkSourceSubs";
            this.chkSourceSubs.Size = new System.Drawing.Size(150, 17);
            this.chkSourceSubs.TabIndex = 4;
            this.chkSourceSubs.Text = "Include All Sub Directories";
            this.chkSourceSubs.UseVisualStyleBackColor = true;
            this.chkSourceSubs.CheckedChanged += new System.EventHandler(this.chkSourceSubs_CheckedChanged);
            // 
            // txtSource
            // 
            this.txtSource.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtSource.Enabled = false;
            this.txtSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSource.Location = new System.Drawing.Point(20, 86);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(422, 20);
            this.txtSource.TabIndex = 3;
            this.txtSource.TextChanged += new System.EventHandler(this.txtSource_TextChanged);
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new System.Drawing.Point(17, 224);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(168, 13);
            this.lblDestination.TabIndex = 4;
            this.lblDestination.Text = "Select Destination Drive/Directory";
            // 
            // btnDestination
            // 
            this.btnDestination.Location = new System.Drawing.Point(20, 240);
            this.btnDestination.Name = "btnDestination";
            this.btnDestination.Size = new System.Drawing.Size(116, 23);
            this.btnDestination.TabIndex = 7;
            this.btnDestination.Text = "Destination";
            this.btnDestination.UseVisualStyleBackColor = true;
            this.btnDestination.Click += new System.EventHandler(this.btnDestination_Click);
            // 
            // txtDestination
            // 
            this.txtDestination.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtDestination.Enabled = false;
            this.txtDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestination.Location = new System.Drawing.Point(20, 283);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(422, 20);
            this.txtDestination.TabIndex = 6;
            this.txtDestination.TextChanged += new System.EventHandler(this.txtDestination_TextChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(43, 309);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = " Save Backup Plan";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpStatus
            // 
            this.grpStatus.Controls.Add(this.directoryProgress);
            this.grpStatus.Controls.Add(this.lblStatus);
            this.grpStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grpStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpStatus.Location = new System.Drawing.Point(826, 69);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Size = new System.Drawing.Size(182, 336);
            this.grpStatus.TabIndex = 11;
            this.grpStatus.TabStop = false;
            this.grpStatus.Text = "Backup Status";
            // 
            // directoryProgress
            // 
            this.directoryProgress.BackColor = System.Drawing.SystemColors.Control;
            this.directoryProgress.Location = new System.Drawing.Point(6, 83);
            this.directoryProgress.MarqueeAnimationSpeed = 25;
            this.directoryProgress.Name = "directoryProgress";
            this.directoryProgress.Size = new System.Drawing.Size(169, 23);
            this.directoryProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.directoryProgress.TabIndex = 1;
            this.directoryProgress.Click += new System.EventHandler(this.directoryProgress_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(6, 25);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(63, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status:  Idle";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(43, 415);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(116, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(23, 24);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(245, 13);
            this.lblDescription.TabIndex = 9;
            this.lblDescription.Text = "Backup all files in the selected directories";
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(205, 309);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(116, 23);
            this.btnRun.TabIndex = 10;
            this.btnRun.Text = "Run Now";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnSchedule
            // 
            this.btnSchedule.Location = new System.Drawing.Point(43, 350);
            this.btnSchedule.Name = "btnSchedule";
            this.btnSchedule.Size = new System.Drawing.Size(116, 23);
            this.btnSchedule.TabIndex = 9;
            this.btnSchedule.Text = "Schedule Backup";
            this.btnSchedule.UseVisualStyleBackColor = true;
            this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
            // 
            // grpLabels
            // 
            this.grpLabels.Controls.Add(this.txtDescr);
            this.grpLabels.Controls.Add(this.txtName);
            this.grpLabels.Controls.Add(this.lblName);
            this.grpLabels.Controls.Add(this.lblDescr);
            this.grpLabels.Location = new System.Drawing.Point(26, 70);
            this.grpLabels.Name = "grpLabels";
            this.grpLabels.Size = new System.Drawing.Size(328, 335);
            this.grpLabels.TabIndex = 19;
            this.grpLabels.TabStop = false;
            this.grpLabels.Text = "Directory Identifiers";
            // 
            // txtDescr
            // 
            this.txtDescr.Location = new System.Drawing.Point(17, 99);
            this.txtDescr.Multiline = true;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new System.Drawing.Size(294, 103);
            this.txtDescr.TabIndex = 2;
            this.txtDescr.TextChanged += new System.EventHandler(this.txtDescr_TextChanged);
            this.txtDescr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescr_KeyPress);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(17, 40);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(294, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(14, 24);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(111, 13);
            this.lblName.TabIndex = 14;
            this.lblName.Text = "Name of Backup Plan";
            // 
            // lblDescr
            // 
            this.lblDescr.AutoSize = true;
            this.lblDescr.Location = new System.Drawing.Point(14, 82);
            this.lblDescr.Name = "lblDescr";
            this.lblDescr.Size = new System.Drawing.Size(124, 13);
            this.lblDescr.TabIndex = 15;
            this.lblDescr.Text = "Backup Plan Description";
            // 
            // tabFiles
            // 
            this.tabFiles.Controls.Add(this.btnClearFiles);
            this.tabFiles.Controls.Add(this.btnTerminateFile);
            this.tabFiles.Controls.Add(this.btnPauseFile);
            this.tabFiles.Controls.Add(this.grpFileStatus);
            this.tabFiles.Controls.Add(this.grpFiles);
            this.tabFiles.Controls.Add(this.btnSaveFiles);
            this.tabFiles.Controls.Add(this.btnCloseFiles);
            this.tabFiles.Controls.Add(this.lblDesc);
            this.tabFiles.Controls.Add(this.btnRunFiles);
            this.tabFiles.Controls.Add(this.btnScheduleFiles);
            this.tabFiles.Controls.Add(this.grpFileDescr);
            this.tabFiles.Location = new System.Drawing.Point(4, 22);
            this.tabFiles.Name = "tabFiles";
            this.tabFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabFiles.Size = new System.Drawing.Size(1198, 451);
            this.tabFiles.TabIndex = 1;
            this.tabFiles.Text = "Backup Files";
            this.tabFiles.UseVisualStyleBackColor = true;
            this.tabFiles.Click += new System.EventHandler(this.tabFiles_Click);
            // 
            // btnClearFiles
            // 
            this.btnClearFiles.Location = new System.Drawing.Point(205, 350);
            this.btnClearFiles.Name = "btnClearFiles";
            this.btnClearFiles.Size = new System.Drawing.Size(116, 23);
            this.btnClearFiles.TabIndex = 33;
            this.btnClearFiles.Text = "Clear All";
            this.btnClearFiles.UseVisualStyleBackColor = true;
            this.btnClearFiles.Click += new System.EventHandler(this.btnClearFiles_Click);
            // 
            // btnTerminateFile
            // 
            this.btnTerminateFile.Location = new System.Drawing.Point(836, 351);
            this.btnTerminateFile.Name = "btnTerminateFile";
            this.btnTerminateFile.Size = new System.Drawing.Size(116, 23);
            this.btnTerminateFile.TabIndex = 31;
            this.btnTerminateFile.Text = "Terminate Process";
            this.btnTerminateFile.UseVisualStyleBackColor = true;
            this.btnTerminateFile.Click += new System.EventHandler(this.btnTerminateFile_Click);
            // 
            // btnPauseFile
            // 
            this.btnPauseFile.Location = new System.Drawing.Point(836, 309);
            this.btnPauseFile.Name = "btnPauseFile";
            this.btnPauseFile.Size = new System.Drawing.Size(116, 23);
            this.btnPauseFile.TabIndex = 30;
            this.btnPauseFile.Text = "Pause Process";
            this.btnPauseFile.UseVisualStyleBackColor = true;
            this.btnPauseFile.Click += new System.EventHandler(this.btnPauseFile_Click);
            // 
            // grpFileStatus
            // 
            this.grpFileStatus.Controls.Add(this.fileProgress);
            this.grpFileStatus.Controls.Add(this.lblFileStatus);
            this.grpFileStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grpFileStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpFileStatus.Location = new System.Drawing.Point(827, 69);
            this.grpFileStatus.Name = "grpFileStatus";
            this.grpFileStatus.Size = new System.Drawing.Size(182, 336);
            this.grpFileStatus.TabIndex = 27;
            this.grpFileStatus.TabStop = false;
            this.grpFileStatus.Text = "Backup Status";
            // 
            // fileProgress
            // 
            this.fileProgress.Location = new System.Drawing.Point(6, 83);
            this.fileProgress.MarqueeAnimationSpeed = 25;
            this.fileProgress.Name = "fileProgress";
            this.fileProgress.Size = new System.Drawing.Size(169, 23);
            this.fileProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.fileProgress.TabIndex = 1;
            // 
            // lblFileStatus
            // 
            this.lblFileStatus.AutoSize = true;
            this.lblFileStatus.Location = new System.Drawing.Point(6, 25);
            this.lblFileStatus.Name = "lblFileStatus";
            this.lblFileStatus.Size = new System.Drawing.Size(60, 13);
            this.lblFileStatus.TabIndex = 0;
            this.lblFileStatus.Text = "Status: Idle";
            // 
            // grpFiles
            // 
            this.grpFiles.Controls.Add(this.btnFileRemove);
            this.grpFiles.Controls.Add(this.lstFiles);
            this.grpFiles.Controls.Add(this.btnSourceFiles);
            this.grpFiles.Controls.Add(this.grpOverwriteFiles);
            this.grpFiles.Controls.Add(this.lblFiles);
            this.grpFiles.Controls.Add(this.lblDestinationFiles);
            this.grpFiles.Controls.Add(this.btnDestFiles);
            this.grpFiles.Controls.Add(this.txtDestinationFiles);
            this.grpFiles.Location = new System.Drawing.Point(360, 69);
            this.grpFiles.Name = "grpFiles";
            this.grpFiles.Size = new System.Drawing.Size(460, 336);
            this.grpFiles.TabIndex = 25;
            this.grpFiles.TabStop = false;
            this.grpFiles.Text = "Files";
            // 
            // btnFileRemove
            // 
            this.btnFileRemove.Location = new System.Drawing.Point(162, 41);
            this.btnFileRemove.Name = "btnFileRemove";
            this.btnFileRemove.Size = new System.Drawing.Size(116, 23);
            this.btnFileRemove.TabIndex = 20;
            this.btnFileRemove.Text = "Remove File";
            this.btnFileRemove.UseVisualStyleBackColor = true;
            this.btnFileRemove.Click += new System.EventHandler(this.btnFileRemove_Click);
            // 
            // lstFiles
            // 
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.HorizontalScrollbar = true;
            this.lstFiles.Location = new System.Drawing.Point(20, 74);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(258, 134);
            this.lstFiles.TabIndex = 19;
            // 
            // btnSourceFiles
            // 
            this.btnSourceFiles.Location = new System.Drawing.Point(20, 41);
            this.btnSourceFiles.Name = "btnSourceFiles";
            this.btnSourceFiles.Size = new System.Drawing.Size(116, 23);
            this.btnSourceFiles.TabIndex = 3;
            this.btnSourceFiles.Text = "Source";
            this.btnSourceFiles.UseVisualStyleBackColor = true;
            this.btnSourceFiles.Click += new System.EventHandler(this.btnSourceFiles_Click);
            // 
            // grpOverwriteFiles
            // 
            this.grpOverwriteFiles.Controls.Add(this.rdoDupeFiles);
            this.grpOverwriteFiles.Controls.Add(this.rdoOverwriteFiles);
            this.grpOverwriteFiles.Location = new System.Drawing.Point(301, 67);
            this.grpOverwriteFiles.Name = "grpOverwriteFiles";
            this.grpOverwriteFiles.Size = new System.Drawing.Size(141, 91);
            this.grpOverwriteFiles.TabIndex = 17;
            this.grpOverwriteFiles.TabStop = false;
            this.grpOverwriteFiles.Text = "If file already exist";
            // 
            // rdoDupeFiles
            // 
            this.rdoDupeFiles.AutoSize = true;
            this.rdoDupeFiles.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoDupeFiles.Location = new System.Drawing.Point(7, 43);
            this.rdoDupeFiles.Name = "rdoDupeFiles";
            this.rdoDupeFiles.Size = new System.Drawing.Size(103, 30);
            this.rdoDupeFiles.TabIndex = 6;
            this.rdoDupeFiles.Text = "Do not overwrite\r\n existing files";
            this.rdoDupeFiles.UseVisualStyleBackColor = true;
            // 
            // rdoOverwriteFiles
            // 
            this.rdoOverwriteFiles.AutoSize = true;
            this.rdoOverwriteFiles.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoOverwriteFiles.Checked = true;
            this.rdoOverwriteFiles.Location = new System.Drawing.Point(6, 19);
            this.rdoOverwriteFiles.Name = "rdoOverwriteFiles";
            this.rdoOverwriteFiles.Size = new System.Drawing.Size(124, 17);
            this.rdoOverwriteFiles.TabIndex = 5;
            this.rdoOverwriteFiles.TabStop = true;
            this.rdoOverwriteFiles.Text = "Overwrite existing file";
            this.rdoOverwriteFiles.UseVisualStyleBackColor = true;
            this.rdoOverwriteFiles.CheckedChanged += new System.EventHandler(this.rdoOverwriteFiles_CheckedChanged);
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSize = true;
            this.lblFiles.Location = new System.Drawing.Point(17, 25);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(61, 13);
            this.lblFiles.TabIndex = 0;
            this.lblFiles.Text = "Select Files";
            // 
            // lblDestinationFiles
            // 
            this.lblDestinationFiles.AutoSize = true;
            this.lblDestinationFiles.Location = new System.Drawing.Point(17, 224);
            this.lblDestinationFiles.Name = "lblDestinationFiles";
            this.lblDestinationFiles.Size = new System.Drawing.Size(138, 13);
            this.lblDestinationFiles.TabIndex = 4;
            this.lblDestinationFiles.Text = "Select Destination Directory";
            // 
            // btnDestFiles
            // 
            this.btnDestFiles.Location = new System.Drawing.Point(20, 240);
            this.btnDestFiles.Name = "btnDestFiles";
            this.btnDestFiles.Size = new System.Drawing.Size(116, 23);
            this.btnDestFiles.TabIndex = 7;
            this.btnDestFiles.Text = "Destination";
            this.btnDestFiles.UseVisualStyleBackColor = true;
            this.btnDestFiles.Click += new System.EventHandler(this.btnDestFiles_Click);
            // 
            // txtDestinationFiles
            // 
            this.txtDestinationFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtDestinationFiles.Enabled = false;
            this.txtDestinationFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinationFiles.Location = new System.Drawing.Point(20, 283);
            this.txtDestinationFiles.Name = "txtDestinationFiles";
            this.txtDestinationFiles.Size = new System.Drawing.Size(422, 20);
            this.txtDestinationFiles.TabIndex = 6;
            this.txtDestinationFiles.TextChanged += new System.EventHandler(this.txtDestinationFiles_TextChanged);
            // 
            // btnSaveFiles
            // 
            this.btnSaveFiles.Location = new System.Drawing.Point(43, 309);
            this.btnSaveFiles.Name = "btnSaveFiles";
            this.btnSaveFiles.Size = new System.Drawing.Size(116, 23);
            this.btnSaveFiles.TabIndex = 20;
            this.btnSaveFiles.Text = " Save Backup Plan";
            this.btnSaveFiles.UseVisualStyleBackColor = true;
            this.btnSaveFiles.Click += new System.EventHandler(this.btnSaveFiles_Click);
            // 
            // btnCloseFiles
            // 
            this.btnCloseFiles.Location = new System.Drawing.Point(43, 415);
            this.btnCloseFiles.Name = "btnCloseFiles";
            this.btnCloseFiles.Size = new System.Drawing.Size(116, 23);
            this.btnCloseFiles.TabIndex = 24;
            this.btnCloseFiles.Text = "Close";
            this.btnCloseFiles.UseVisualStyleBackColor = true;
            this.btnCloseFiles.Click += new System.EventHandler(this.btnCloseFiles_Click);
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.Location = new System.Drawing.Point(23, 24);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(129, 13);
            this.lblDesc.TabIndex = 21;
            this.lblDesc.Text = "Backup selected files";
            // 
            // btnRunFiles
            // 
            this.btnRunFiles.Location = new System.Drawing.Point(205, 309);
            this.btnRunFiles.Name = "btnRunFiles";
            this.btnRunFiles.Size = new System.Drawing.Size(116, 23);
            this.btnRunFiles.TabIndex = 23;
            this.btnRunFiles.Text = "Run Now";
            this.btnRunFiles.UseVisualStyleBackColor = true;
            this.btnRunFiles.Click += new System.EventHandler(this.btnRunFiles_Click);
            // 
            // btnScheduleFiles
            // 
            this.btnScheduleFiles.Location = new System.Drawing.Point(43, 350);
            this.btnScheduleFiles.Name = "btnScheduleFiles";
            this.btnScheduleFiles.Size = new System.Drawing.Size(116, 23);
            this.btnScheduleFiles.TabIndex = 22;
            this.btnScheduleFiles.Text = "Schedule Backup";
            this.btnScheduleFiles.UseVisualStyleBackColor = true;
            this.btnScheduleFiles.Click += new System.EventHandler(this.btnScheduleFiles_Click);
            // 
            // grpFileDescr
            // 
            this.grpFileDescr.Controls.Add(this.txtFileDesc);
            this.grpFileDescr.Controls.Add(this.txtFileName);
            this.grpFileDescr.Controls.Add(this.lblFileName);
            this.grpFileDescr.Controls.Add(this.lblFileDesc);
            this.grpFileDescr.Location = new System.Drawing.Point(26, 70);
            this.grpFileDescr.Name = "grpFileDescr";
            this.grpFileDescr.Size = new System.Drawing.Size(328, 335);
            this.grpFileDescr.TabIndex = 26;
            this.grpFileDescr.TabStop = false;
            this.grpFileDescr.Text = "File Group Identifiers";
            // 
            // txtFileDesc
            // 
            this.txtFileDesc.Location = new System.Drawing.Point(17, 99);
            this.txtFileDesc.Multiline = true;
            this.txtFileDesc.Name = "txtFileDesc";
            this.txtFileDesc.Size = new System.Drawing.Size(294, 103);
            this.txtFileDesc.TabIndex = 2;
            this.txtFileDesc.TextChanged += new System.EventHandler(this.txtFileDesc_TextChanged);
            this.txtFileDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileDesc_KeyPress);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(17, 40);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(294, 20);
            this.txtFileName.TabIndex = 1;
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            this.txtFileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileName_KeyPress);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(14, 24);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(111, 13);
            this.lblFileName.TabIndex = 14;
            this.lblFileName.Text = "Name of Backup Plan";
            // 
            // lblFileDesc
            // 
            this.lblFileDesc.AutoSize = true;
            this.lblFileDesc.Location = new System.Drawing.Point(14, 82);
            this.lblFileDesc.Name = "lblFileDesc";
            this.lblFileDesc.Size = new System.Drawing.Size(124, 13);
            this.lblFileDesc.TabIndex = 15;
            this.lblFileDesc.Text = "Backup Plan Description";
            // 
            // tabEncrypt
            // 
            this.tabEncrypt.Controls.Add(this.btnClearEncry);
            this.tabEncrypt.Controls.Add(this.btnTerminateEncrypt);
            this.tabEncrypt.Controls.Add(this.btnPauseEncrypt);
            this.tabEncrypt.Controls.Add(this.grpEncryptStatus);
            this.tabEncrypt.Controls.Add(this.grpEncryptFiles);
            this.tabEncrypt.Controls.Add(this.btnSaveEncrypt);
            this.tabEncrypt.Controls.Add(this.btnCloseEncrypt);
            this.tabEncrypt.Controls.Add(this.label6);
            this.tabEncrypt.Controls.Add(this.btnRunEncrypt);
            this.tabEncrypt.Controls.Add(this.btnScheduleEncrypt);
            this.tabEncrypt.Controls.Add(this.grpEncrypt);
            this.tabEncrypt.Location = new System.Drawing.Point(4, 22);
            this.tabEncrypt.Name = "tabEncrypt";
            this.tabEncrypt.Size = new System.Drawing.Size(1198, 451);
            this.tabEncrypt.TabIndex = 3;
            this.tabEncrypt.Text = "File Encryption";
            this.tabEncrypt.UseVisualStyleBackColor = true;
            // 
            // btnClearEncry
            // 
            this.btnClearEncry.Location = new System.Drawing.Point(205, 350);
            this.btnClearEncry.Name = "btnClearEncry";
            this.btnClearEncry.Size = new System.Drawing.Size(116, 23);
            this.btnClearEncry.TabIndex = 38;
            this.btnClearEncry.Text = "Clear All";
            this.btnClearEncry.UseVisualStyleBackColor = true;
            this.btnClearEncry.Click += new System.EventHandler(this.btnClearEncry_Click);
            // 
            // btnTerminateEncrypt
            // 
            this.btnTerminateEncrypt.Location = new System.Drawing.Point(836, 351);
            this.btnTerminateEncrypt.Name = "btnTerminateEncrypt";
            this.btnTerminateEncrypt.Size = new System.Drawing.Size(116, 23);
            this.btnTerminateEncrypt.TabIndex = 37;
            this.btnTerminateEncrypt.Text = "Terminate Process";
            this.btnTerminateEncrypt.UseVisualStyleBackColor = true;
            this.btnTerminateEncrypt.Click += new System.EventHandler(this.btnTerminateEncrypt_Click);
            // 
            // btnPauseEncrypt
            // 
            this.btnPauseEncrypt.Location = new System.Drawing.Point(836, 309);
            this.btnPauseEncrypt.Name = "btnPauseEncrypt";
            this.btnPauseEncrypt.Size = new System.Drawing.Size(116, 23);
            this.btnPauseEncrypt.TabIndex = 36;
            this.btnPauseEncrypt.Text = "Pause Process";
            this.btnPauseEncrypt.UseVisualStyleBackColor = true;
            this.btnPauseEncrypt.Click += new System.EventHandler(this.btnPauseEncrypt_Click);
            // 
            // grpEncryptStatus
            // 
            this.grpEncryptStatus.Controls.Add(this.encryptProgress);
            this.grpEncryptStatus.Controls.Add(this.lblEncryStatus);
            this.grpEncryptStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grpEncryptStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEncryptStatus.Location = new System.Drawing.Point(827, 69);
            this.grpEncryptStatus.Name = "grpEncryptStatus";
            this.grpEncryptStatus.Size = new System.Drawing.Size(182, 336);
            this.grpEncryptStatus.TabIndex = 35;
            this.grpEncryptStatus.TabStop = false;
            this.grpEncryptStatus.Text = "Encrypt / Decrypt Status";
            // 
            // encryptProgress
            // 
            this.encryptProgress.Location = new System.Drawing.Point(6, 83);
            this.encryptProgress.MarqueeAnimationSpeed = 25;
            this.encryptProgress.Name = "encryptProgress";
            this.encryptProgress.Size = new System.Drawing.Size(169, 23);
            this.encryptProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.encryptProgress.TabIndex = 1;
            // 
            // lblEncryStatus
            // 
            this.lblEncryStatus.AutoSize = true;
            this.lblEncryStatus.Location = new System.Drawing.Point(6, 25);
            this.lblEncryStatus.Name = "lblEncryStatus";
            this.lblEncryStatus.Size = new System.Drawing.Size(60, 13);
            this.lblEncryStatus.TabIndex = 0;
            this.lblEncryStatus.Text = "Status: Idle";
            // 
            // grpEncryptFiles
            // 
            this.grpEncryptFiles.Controls.Add(this.btnEncryRemove);
            this.grpEncryptFiles.Controls.Add(this.lstEncry);
            this.grpEncryptFiles.Controls.Add(this.groupBox2);
            this.grpEncryptFiles.Controls.Add(this.btnSourceEncrypt);
            this.grpEncryptFiles.Controls.Add(this.grpProcessType);
            this.grpEncryptFiles.Controls.Add(this.lblEncryptFiles);
            this.grpEncryptFiles.Controls.Add(this.lblEncryptDest);
            this.grpEncryptFiles.Controls.Add(this.btnEncryptDest);
            this.grpEncryptFiles.Controls.Add(this.txtEncryptDest);
            this.grpEncryptFiles.Location = new System.Drawing.Point(360, 69);
            this.grpEncryptFiles.Name = "grpEncryptFiles";
            this.grpEncryptFiles.Size = new System.Drawing.Size(460, 336);
            this.grpEncryptFiles.TabIndex = 33;
            this.grpEncryptFiles.TabStop = false;
            this.grpEncryptFiles.Text = "Files";
            // 
            // btnEncryRemove
            // 
            this.btnEncryRemove.Location = new System.Drawing.Point(162, 41);
            this.btnEncryRemove.Name = "btnEncryRemove";
            this.btnEncryRemove.Size = new System.Drawing.Size(116, 23);
            this.btnEncryRemove.TabIndex = 21;
            this.btnEncryRemove.Text = "Remove File";
            this.btnEncryRemove.UseVisualStyleBackColor = true;
            this.btnEncryRemove.Click += new System.EventHandler(this.btnEncryRemove_Click);
            // 
            // lstEncry
            // 
            this.lstEncry.FormattingEnabled = true;
            this.lstEncry.HorizontalScrollbar = true;
            this.lstEncry.Location = new System.Drawing.Point(20, 74);
            this.lstEncry.Name = "lstEncry";
            this.lstEncry.Size = new System.Drawing.Size(258, 134);
            this.lstEncry.TabIndex = 20;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoNoMove);
            this.groupBox2.Controls.Add(this.rdoMove);
            this.groupBox2.Location = new System.Drawing.Point(301, 143);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(141, 65);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File Location";
            // 
            // rdoNoMove
            // 
            this.rdoNoMove.AutoSize = true;
            this.rdoNoMove.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoNoMove.Location = new System.Drawing.Point(7, 42);
            this.rdoNoMove.Name = "rdoNoMove";
            this.rdoNoMove.Size = new System.Drawing.Size(129, 17);
            this.rdoNoMove.TabIndex = 6;
            this.rdoNoMove.Text = "Do Not Move location";
            this.rdoNoMove.UseVisualStyleBackColor = true;
            this.rdoNoMove.CheckedChanged += new System.EventHandler(this.rdoNoMove_CheckedChanged);
            // 
            // rdoMove
            // 
            this.rdoMove.AutoSize = true;
            this.rdoMove.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoMove.Checked = true;
            this.rdoMove.Location = new System.Drawing.Point(6, 19);
            this.rdoMove.Name = "rdoMove";
            this.rdoMove.Size = new System.Drawing.Size(127, 17);
            this.rdoMove.TabIndex = 5;
            this.rdoMove.TabStop = true;
            this.rdoMove.Text = "Move to new location";
            this.rdoMove.UseVisualStyleBackColor = true;
            this.rdoMove.CheckedChanged += new System.EventHandler(this.rdoMove_CheckedChanged);
            // 
            // btnSourceEncrypt
            // 
            this.btnSourceEncrypt.Location = new System.Drawing.Point(20, 41);
            this.btnSourceEncrypt.Name = "btnSourceEncrypt";
            this.btnSourceEncrypt.Size = new System.Drawing.Size(116, 23);
            this.btnSourceEncrypt.TabIndex = 3;
            this.btnSourceEncrypt.Text = "Source";
            this.btnSourceEncrypt.UseVisualStyleBackColor = true;
            this.btnSourceEncrypt.Click += new System.EventHandler(this.btnSourceEncrypt_Click);
            // 
            // grpProcessType
            // 
            this.grpProcessType.Controls.Add(this.rdoDecrypt);
            this.grpProcessType.Controls.Add(this.rdoEncrypt);
            this.grpProcessType.Location = new System.Drawing.Point(301, 66);
            this.grpProcessType.Name = "grpProcessType";
            this.grpProcessType.Size = new System.Drawing.Size(141, 62);
            this.grpProcessType.TabIndex = 17;
            this.grpProcessType.TabStop = false;
            this.grpProcessType.Text = "Process Type";
            // 
            // rdoDecrypt
            // 
            this.rdoDecrypt.AutoSize = true;
            this.rdoDecrypt.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoDecrypt.Location = new System.Drawing.Point(7, 39);
            this.rdoDecrypt.Name = "rdoDecrypt";
            this.rdoDecrypt.Size = new System.Drawing.Size(62, 17);
            this.rdoDecrypt.TabIndex = 6;
            this.rdoDecrypt.Text = "Decrypt";
            this.rdoDecrypt.UseVisualStyleBackColor = true;
            this.rdoDecrypt.CheckedChanged += new System.EventHandler(this.rdoDecrypt_CheckedChanged);
            // 
            // rdoEncrypt
            // 
            this.rdoEncrypt.AutoSize = true;
            this.rdoEncrypt.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoEncrypt.Checked = true;
            this.rdoEncrypt.Location = new System.Drawing.Point(6, 19);
            this.rdoEncrypt.Name = "rdoEncrypt";
            this.rdoEncrypt.Size = new System.Drawing.Size(61, 17);
            this.rdoEncrypt.TabIndex = 5;
            this.rdoEncrypt.TabStop = true;
            this.rdoEncrypt.Text = "Encrypt";
            this.rdoEncrypt.UseVisualStyleBackColor = true;
            this.rdoEncrypt.CheckedChanged += new System.EventHandler(this.rdoEncrypt_CheckedChanged);
            // 
            // lblEncryptFiles
            // 
            this.lblEncryptFiles.AutoSize = true;
            this.lblEncryptFiles.Location = new System.Drawing.Point(17, 25);
            this.lblEncryptFiles.Name = "lblEncryptFiles";
            this.lblEncryptFiles.Size = new System.Drawing.Size(61, 13);
            this.lblEncryptFiles.TabIndex = 0;
            this.lblEncryptFiles.Text = "Select Files";
            // 
            // lblEncryptDest
            // 
            this.lblEncryptDest.AutoSize = true;
            this.lblEncryptDest.Location = new System.Drawing.Point(17, 224);
            this.lblEncryptDest.Name = "lblEncryptDest";
            this.lblEncryptDest.Size = new System.Drawing.Size(138, 13);
            this.lblEncryptDest.TabIndex = 4;
            this.lblEncryptDest.Text = "Select Destination Directory";
            // 
            // btnEncryptDest
            // 
            this.btnEncryptDest.Location = new System.Drawing.Point(20, 240);
            this.btnEncryptDest.Name = "btnEncryptDest";
            this.btnEncryptDest.Size = new System.Drawing.Size(116, 23);
            this.btnEncryptDest.TabIndex = 7;
            this.btnEncryptDest.Text = "Destination";
            this.btnEncryptDest.UseVisualStyleBackColor = true;
            this.btnEncryptDest.Click += new System.EventHandler(this.btnEncryptDest_Click);
            // 
            // txtEncryptDest
            // 
            this.txtEncryptDest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtEncryptDest.Enabled = false;
            this.txtEncryptDest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEncryptDest.Location = new System.Drawing.Point(20, 283);
            this.txtEncryptDest.Name = "txtEncryptDest";
            this.txtEncryptDest.Size = new System.Drawing.Size(422, 20);
            this.txtEncryptDest.TabIndex = 6;
            this.txtEncryptDest.TextChanged += new System.EventHandler(this.txtEncryptDest_TextChanged);
            // 
            // btnSaveEncrypt
            // 
            this.btnSaveEncrypt.Location = new System.Drawing.Point(43, 309);
            this.btnSaveEncrypt.Name = "btnSaveEncrypt";
            this.btnSaveEncrypt.Size = new System.Drawing.Size(121, 23);
            this.btnSaveEncrypt.TabIndex = 28;
            this.btnSaveEncrypt.Text = " Save Encryption Plan";
            this.btnSaveEncrypt.UseVisualStyleBackColor = true;
            this.btnSaveEncrypt.Click += new System.EventHandler(this.btnSaveEncrypt_Click);
            // 
            // btnCloseEncrypt
            // 
            this.btnCloseEncrypt.Location = new System.Drawing.Point(43, 415);
            this.btnCloseEncrypt.Name = "btnCloseEncrypt";
            this.btnCloseEncrypt.Size = new System.Drawing.Size(121, 23);
            this.btnCloseEncrypt.TabIndex = 32;
            this.btnCloseEncrypt.Text = "Close";
            this.btnCloseEncrypt.UseVisualStyleBackColor = true;
            this.btnCloseEncrypt.Click += new System.EventHandler(this.btnCloseEncrypt_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(23, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(191, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Encrypt / Decrypt selected files ";
            // 
            // btnRunEncrypt
            // 
            this.btnRunEncrypt.Location = new System.Drawing.Point(205, 309);
            this.btnRunEncrypt.Name = "btnRunEncrypt";
            this.btnRunEncrypt.Size = new System.Drawing.Size(116, 23);
            this.btnRunEncrypt.TabIndex = 31;
            this.btnRunEncrypt.Text = "Run Now";
            this.btnRunEncrypt.UseVisualStyleBackColor = true;
            this.btnRunEncrypt.Click += new System.EventHandler(this.btnRunEncrypt_Click);
            // 
            // btnScheduleEncrypt
            // 
            this.btnScheduleEncrypt.Location = new System.Drawing.Point(43, 350);
            this.btnScheduleEncrypt.Name = "btnScheduleEncrypt";
            this.btnScheduleEncrypt.Size = new System.Drawing.Size(121, 23);
            this.btnScheduleEncrypt.TabIndex = 30;
            this.btnScheduleEncrypt.Text = "Schedule Encryption";
            this.btnScheduleEncrypt.UseVisualStyleBackColor = true;
            this.btnScheduleEncrypt.Click += new System.EventHandler(this.btnScheduleEncrypt_Click);
            // 
            // grpEncrypt
            // 
            this.grpEncrypt.Controls.Add(this.txtEncryptDescr);
            this.grpEncrypt.Controls.Add(this.txtEncryptName);
            this.grpEncrypt.Controls.Add(this.lblEncryptName);
            this.grpEncrypt.Controls.Add(this.lblEncryptDescr);
            this.grpEncrypt.Location = new System.Drawing.Point(26, 70);
            this.grpEncrypt.Name = "grpEncrypt";
            this.grpEncrypt.Size = new System.Drawing.Size(328, 335);
            this.grpEncrypt.TabIndex = 34;
            this.grpEncrypt.TabStop = false;
            this.grpEncrypt.Text = "File Group Identifiers";
            // 
            // txtEncryptDescr
            // 
            this.txtEncryptDescr.Location = new System.Drawing.Point(17, 99);
            this.txtEncryptDescr.Multiline = true;
            this.txtEncryptDescr.Name = "txtEncryptDescr";
            this.txtEncryptDescr.Size = new System.Drawing.Size(294, 103);
            this.txtEncryptDescr.TabIndex = 2;
            this.txtEncryptDescr.TextChanged += new System.EventHandler(this.txtEncryptDescr_TextChanged);
            this.txtEncryptDescr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEncryptDescr_KeyPress);
            // 
            // txtEncryptName
            // 
            this.txtEncryptName.Location = new System.Drawing.Point(17, 40);
            this.txtEncryptName.Name = "txtEncryptName";
            this.txtEncryptName.Size = new System.Drawing.Size(294, 20);
            this.txtEncryptName.TabIndex = 1;
            this.txtEncryptName.TextChanged += new System.EventHandler(this.txtEncryptName_TextChanged);
            this.txtEncryptName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEncryptName_KeyPress);
            // 
            // lblEncryptName
            // 
            this.lblEncryptName.AutoSize = true;
            this.lblEncryptName.Location = new System.Drawing.Point(14, 24);
            this.lblEncryptName.Name = "lblEncryptName";
            this.lblEncryptName.Size = new System.Drawing.Size(111, 13);
            this.lblEncryptName.TabIndex = 14;
            this.lblEncryptName.Text = "Name of Backup Plan";
            // 
            // lblEncryptDescr
            // 
            this.lblEncryptDescr.AutoSize = true;
            this.lblEncryptDescr.Location = new System.Drawing.Point(14, 82);
            this.lblEncryptDescr.Name = "lblEncryptDescr";
            this.lblEncryptDescr.Size = new System.Drawing.Size(124, 13);
            this.lblEncryptDescr.TabIndex = 15;
            this.lblEncryptDescr.Text = "Backup Plan Description";
            // 
            // tabSourceSafe
            // 
            this.tabSourceSafe.Controls.Add(this.btnClearSource);
            this.tabSourceSafe.Controls.Add(this.btnTerminateSSafe);
            this.tabSourceSafe.Controls.Add(this.btnPauseSSafe);
            this.tabSourceSafe.Controls.Add(this.grpSourceSafe);
            this.tabSourceSafe.Controls.Add(this.btnSaveSource);
            this.tabSourceSafe.Controls.Add(this.grpSourceOverwrite);
            this.tabSourceSafe.Controls.Add(this.groupBox5);
            this.tabSourceSafe.Controls.Add(this.btnCloseSource);
            this.tabSourceSafe.Controls.Add(this.lblSourseSafe);
            this.tabSourceSafe.Controls.Add(this.btnRunSource);
            this.tabSourceSafe.Controls.Add(this.btnScheduleSource);
            this.tabSourceSafe.Controls.Add(this.grpSourceIdentifiers);
            this.tabSourceSafe.Location = new System.Drawing.Point(4, 22);
            this.tabSourceSafe.Name = "tabSourceSafe";
            this.tabSourceSafe.Size = new System.Drawing.Size(1198, 451);
            this.tabSourceSafe.TabIndex = 2;
            this.tabSourceSafe.Text = "Source Safe Backup";
            this.tabSourceSafe.UseVisualStyleBackColor = true;
            // 
            // btnClearSource
            // 
            this.btnClearSource.Location = new System.Drawing.Point(205, 350);
            this.btnClearSource.Name = "btnClearSource";
            this.btnClearSource.Size = new System.Drawing.Size(116, 23);
            this.btnClearSource.TabIndex = 33;
            this.btnClearSource.Text = "Clear All";
            this.btnClearSource.UseVisualStyleBackColor = true;
            this.btnClearSource.Click += new System.EventHandler(this.btnClearSource_Click);
            // 
            // btnTerminateSSafe
            // 
            this.btnTerminateSSafe.Location = new System.Drawing.Point(836, 351);
            this.btnTerminateSSafe.Name = "btnTerminateSSafe";
            this.btnTerminateSSafe.Size = new System.Drawing.Size(116, 23);
            this.btnTerminateSSafe.TabIndex = 29;
            this.btnTerminateSSafe.Text = "Terminate Process";
            this.btnTerminateSSafe.UseVisualStyleBackColor = true;
            this.btnTerminateSSafe.Click += new System.EventHandler(this.btnTerminateSSafe_Click);
            // 
            // btnPauseSSafe
            // 
            this.btnPauseSSafe.Location = new System.Drawing.Point(836, 309);
            this.btnPauseSSafe.Name = "btnPauseSSafe";
            this.btnPauseSSafe.Size = new System.Drawing.Size(116, 23);
            this.btnPauseSSafe.TabIndex = 28;
            this.btnPauseSSafe.Text = "Pause Process";
            this.btnPauseSSafe.UseVisualStyleBackColor = true;
            this.btnPauseSSafe.Click += new System.EventHandler(this.btnPauseSSafe_Click);
            // 
            // grpSourceSafe
            // 
            this.grpSourceSafe.Controls.Add(this.lblSearch);
            this.grpSourceSafe.Controls.Add(this.btnSearch);
            this.grpSourceSafe.Controls.Add(this.label2);
            this.grpSourceSafe.Controls.Add(this.label1);
            this.grpSourceSafe.Controls.Add(this.txtReSSPassword);
            this.grpSourceSafe.Controls.Add(this.txtSSPassword);
            this.grpSourceSafe.Controls.Add(this.btnSourceSafeDB);
            this.grpSourceSafe.Controls.Add(this.lblSourceSafeDB);
            this.grpSourceSafe.Controls.Add(this.txtSourceSafeDB);
            this.grpSourceSafe.Controls.Add(this.btnInstallDrive);
            this.grpSourceSafe.Controls.Add(this.lblSourceSafeInstall);
            this.grpSourceSafe.Controls.Add(this.txtInstallDrive);
            this.grpSourceSafe.Controls.Add(this.lblSourceDest);
            this.grpSourceSafe.Controls.Add(this.btnSourceDest);
            this.grpSourceSafe.Controls.Add(this.txtSourceDest);
            this.grpSourceSafe.Controls.Add(this.grpSSPassword);
            this.grpSourceSafe.Location = new System.Drawing.Point(360, 69);
            this.grpSourceSafe.Name = "grpSourceSafe";
            this.grpSourceSafe.Size = new System.Drawing.Size(460, 336);
            this.grpSourceSafe.TabIndex = 26;
            this.grpSourceSafe.TabStop = false;
            this.grpSourceSafe.Text = "SourceSafe Database Structure";
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(143, 25);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(47, 26);
            this.lblSearch.TabIndex = 24;
            this.lblSearch.Text = "Search\r\nfor Drive";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(143, 60);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(65, 23);
            this.btnSearch.TabIndex = 23;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(221, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(215, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Re-Enter Database Administrative Password";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(221, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(198, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Enter Database Administrative Password";
            // 
            // txtReSSPassword
            // 
            this.txtReSSPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReSSPassword.Location = new System.Drawing.Point(224, 112);
            this.txtReSSPassword.Name = "txtReSSPassword";
            this.txtReSSPassword.PasswordChar = '•';
            this.txtReSSPassword.Size = new System.Drawing.Size(207, 26);
            this.txtReSSPassword.TabIndex = 19;
            // 
            // txtSSPassword
            // 
            this.txtSSPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSSPassword.Location = new System.Drawing.Point(224, 61);
            this.txtSSPassword.Name = "txtSSPassword";
            this.txtSSPassword.PasswordChar = '•';
            this.txtSSPassword.Size = new System.Drawing.Size(207, 26);
            this.txtSSPassword.TabIndex = 18;
            // 
            // btnSourceSafeDB
            // 
            this.btnSourceSafeDB.Location = new System.Drawing.Point(20, 164);
            this.btnSourceSafeDB.Name = "btnSourceSafeDB";
            this.btnSourceSafeDB.Size = new System.Drawing.Size(116, 23);
            this.btnSourceSafeDB.TabIndex = 10;
            this.btnSourceSafeDB.Text = "Database Directory";
            this.btnSourceSafeDB.UseVisualStyleBackColor = true;
            this.btnSourceSafeDB.Click += new System.EventHandler(this.btnSourceSafeDB_Click);
            // 
            // lblSourceSafeDB
            // 
            this.lblSourceSafeDB.AutoSize = true;
            this.lblSourceSafeDB.Location = new System.Drawing.Point(17, 130);
            this.lblSourceSafeDB.Name = "lblSourceSafeDB";
            this.lblSourceSafeDB.Size = new System.Drawing.Size(145, 26);
            this.lblSourceSafeDB.TabIndex = 8;
            this.lblSourceSafeDB.Text = "Select SourceSafe Database\r\nLocation (srcsafe.ini file)";
            // 
            // txtSourceSafeDB
            // 
            this.txtSourceSafeDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtSourceSafeDB.Enabled = false;
            this.txtSourceSafeDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSourceSafeDB.Location = new System.Drawing.Point(20, 196);
            this.txtSourceSafeDB.Name = "txtSourceSafeDB";
            this.txtSourceSafeDB.Size = new System.Drawing.Size(422, 20);
            this.txtSourceSafeDB.TabIndex = 9;
            this.txtSourceSafeDB.TextChanged += new System.EventHandler(this.txtSourceSafeDB_TextChanged);
            // 
            // btnInstallDrive
            // 
            this.btnInstallDrive.Location = new System.Drawing.Point(20, 60);
            this.btnInstallDrive.Name = "btnInstallDrive";
            this.btnInstallDrive.Size = new System.Drawing.Size(116, 23);
            this.btnInstallDrive.TabIndex = 3;
            this.btnInstallDrive.Text = "Installation Drive";
            this.btnInstallDrive.UseVisualStyleBackColor = true;
            this.btnInstallDrive.Click += new System.EventHandler(this.btnInstallDrive_Click);
            // 
            // lblSourceSafeInstall
            // 
            this.lblSourceSafeInstall.AutoSize = true;
            this.lblSourceSafeInstall.Location = new System.Drawing.Point(17, 25);
            this.lblSourceSafeInstall.Name = "lblSourceSafeInstall";
            this.lblSourceSafeInstall.Size = new System.Drawing.Size(114, 26);
            this.lblSourceSafeInstall.TabIndex = 0;
            this.lblSourceSafeInstall.Text = "Select Drive where\r\nSourceSafe is installed";
            // 
            // txtInstallDrive
            // 
            this.txtInstallDrive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtInstallDrive.Enabled = false;
            this.txtInstallDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInstallDrive.Location = new System.Drawing.Point(20, 92);
            this.txtInstallDrive.Name = "txtInstallDrive";
            this.txtInstallDrive.Size = new System.Drawing.Size(116, 20);
            this.txtInstallDrive.TabIndex = 3;
            this.txtInstallDrive.TextChanged += new System.EventHandler(this.txtInstallDrive_TextChanged);
            // 
            // lblSourceDest
            // 
            this.lblSourceDest.AutoSize = true;
            this.lblSourceDest.Location = new System.Drawing.Point(17, 229);
            this.lblSourceDest.Name = "lblSourceDest";
            this.lblSourceDest.Size = new System.Drawing.Size(168, 13);
            this.lblSourceDest.TabIndex = 4;
            this.lblSourceDest.Text = "Select Destination Drive/Directory";
            // 
            // btnSourceDest
            // 
            this.btnSourceDest.Location = new System.Drawing.Point(20, 249);
            this.btnSourceDest.Name = "btnSourceDest";
            this.btnSourceDest.Size = new System.Drawing.Size(116, 23);
            this.btnSourceDest.TabIndex = 7;
            this.btnSourceDest.Text = "Destination";
            this.btnSourceDest.UseVisualStyleBackColor = true;
            this.btnSourceDest.Click += new System.EventHandler(this.btnSourceDest_Click);
            // 
            // txtSourceDest
            // 
            this.txtSourceDest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtSourceDest.Enabled = false;
            this.txtSourceDest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSourceDest.Location = new System.Drawing.Point(20, 283);
            this.txtSourceDest.Name = "txtSourceDest";
            this.txtSourceDest.Size = new System.Drawing.Size(422, 20);
            this.txtSourceDest.TabIndex = 6;
            this.txtSourceDest.TextChanged += new System.EventHandler(this.txtSourceDest_TextChanged);
            // 
            // grpSSPassword
            // 
            this.grpSSPassword.Location = new System.Drawing.Point(214, 25);
            this.grpSSPassword.Name = "grpSSPassword";
            this.grpSSPassword.Size = new System.Drawing.Size(228, 119);
            this.grpSSPassword.TabIndex = 22;
            this.grpSSPassword.TabStop = false;
            this.grpSSPassword.Text = "SourceSafe Password";
            // 
            // btnSaveSource
            // 
            this.btnSaveSource.Location = new System.Drawing.Point(43, 309);
            this.btnSaveSource.Name = "btnSaveSource";
            this.btnSaveSource.Size = new System.Drawing.Size(116, 23);
            this.btnSaveSource.TabIndex = 20;
            this.btnSaveSource.Text = " Save Backup Plan";
            this.btnSaveSource.UseVisualStyleBackColor = true;
            this.btnSaveSource.Click += new System.EventHandler(this.btnSaveSource_Click);
            // 
            // grpSourceOverwrite
            // 
            this.grpSourceOverwrite.Controls.Add(this.rdoSourceDupe);
            this.grpSourceOverwrite.Controls.Add(this.rdoSourceOverWrite);
            this.grpSourceOverwrite.Location = new System.Drawing.Point(593, 12);
            this.grpSourceOverwrite.Name = "grpSourceOverwrite";
            this.grpSourceOverwrite.Size = new System.Drawing.Size(228, 68);
            this.grpSourceOverwrite.TabIndex = 17;
            this.grpSourceOverwrite.TabStop = false;
            this.grpSourceOverwrite.Text = "If backup file already exist";
            this.grpSourceOverwrite.Visible = false;
            // 
            // rdoSourceDupe
            // 
            this.rdoSourceDupe.AutoSize = true;
            this.rdoSourceDupe.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoSourceDupe.Location = new System.Drawing.Point(7, 43);
            this.rdoSourceDupe.Name = "rdoSourceDupe";
            this.rdoSourceDupe.Size = new System.Drawing.Size(200, 17);
            this.rdoSourceDupe.TabIndex = 6;
            this.rdoSourceDupe.Text = "Do Not Overwrite existing backup file";
            this.rdoSourceDupe.UseVisualStyleBackColor = true;
            this.rdoSourceDupe.Visible = false;
            // 
            // rdoSourceOverWrite
            // 
            this.rdoSourceOverWrite.AutoSize = true;
            this.rdoSourceOverWrite.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoSourceOverWrite.Checked = true;
            this.rdoSourceOverWrite.Location = new System.Drawing.Point(6, 19);
            this.rdoSourceOverWrite.Name = "rdoSourceOverWrite";
            this.rdoSourceOverWrite.Size = new System.Drawing.Size(163, 17);
            this.rdoSourceOverWrite.TabIndex = 5;
            this.rdoSourceOverWrite.TabStop = true;
            this.rdoSourceOverWrite.Text = "Overwrite existing backup file";
            this.rdoSourceOverWrite.UseVisualStyleBackColor = true;
            this.rdoSourceOverWrite.Visible = false;
            this.rdoSourceOverWrite.CheckedChanged += new System.EventHandler(this.rdoSourceOverWrite_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.sSafeProgress);
            this.groupBox5.Controls.Add(this.lblSSafeStatus);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(827, 69);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(182, 336);
            this.groupBox5.TabIndex = 25;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Backup Status";
            // 
            // sSafeProgress
            // 
            this.sSafeProgress.Location = new System.Drawing.Point(6, 83);
            this.sSafeProgress.MarqueeAnimationSpeed = 25;
            this.sSafeProgress.Name = "sSafeProgress";
            this.sSafeProgress.Size = new System.Drawing.Size(169, 23);
            this.sSafeProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.sSafeProgress.TabIndex = 1;
            // 
            // lblSSafeStatus
            // 
            this.lblSSafeStatus.AutoSize = true;
            this.lblSSafeStatus.Location = new System.Drawing.Point(6, 25);
            this.lblSSafeStatus.Name = "lblSSafeStatus";
            this.lblSSafeStatus.Size = new System.Drawing.Size(60, 13);
            this.lblSSafeStatus.TabIndex = 0;
            this.lblSSafeStatus.Text = "Status: Idle";
            // 
            // btnCloseSource
            // 
            this.btnCloseSource.Location = new System.Drawing.Point(43, 415);
            this.btnCloseSource.Name = "btnCloseSource";
            this.btnCloseSource.Size = new System.Drawing.Size(116, 23);
            this.btnCloseSource.TabIndex = 24;
            this.btnCloseSource.Text = "Close";
            this.btnCloseSource.UseVisualStyleBackColor = true;
            this.btnCloseSource.Click += new System.EventHandler(this.btnCloseSource_Click);
            // 
            // lblSourseSafe
            // 
            this.lblSourseSafe.AutoSize = true;
            this.lblSourseSafe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourseSafe.Location = new System.Drawing.Point(23, 24);
            this.lblSourseSafe.Name = "lblSourseSafe";
            this.lblSourseSafe.Size = new System.Drawing.Size(178, 13);
            this.lblSourseSafe.TabIndex = 21;
            this.lblSourseSafe.Text = "Backup SourceSafe Database";
            // 
            // btnRunSource
            // 
            this.btnRunSource.Location = new System.Drawing.Point(205, 309);
            this.btnRunSource.Name = "btnRunSource";
            this.btnRunSource.Size = new System.Drawing.Size(116, 23);
            this.btnRunSource.TabIndex = 23;
            this.btnRunSource.Text = "Run Now";
            this.btnRunSource.UseVisualStyleBackColor = true;
            this.btnRunSource.Click += new System.EventHandler(this.btnRunSource_Click);
            // 
            // btnScheduleSource
            // 
            this.btnScheduleSource.Location = new System.Drawing.Point(43, 350);
            this.btnScheduleSource.Name = "btnScheduleSource";
            this.btnScheduleSource.Size = new System.Drawing.Size(116, 23);
            this.btnScheduleSource.TabIndex = 22;
            this.btnScheduleSource.Text = "Schedule Backup";
            this.btnScheduleSource.UseVisualStyleBackColor = true;
            this.btnScheduleSource.Click += new System.EventHandler(this.btnScheduleSource_Click);
            // 
            // grpSourceIdentifiers
            // 
            this.grpSourceIdentifiers.Controls.Add(this.txtSourceDescr);
            this.grpSourceIdentifiers.Controls.Add(this.txtSourceName);
            this.grpSourceIdentifiers.Controls.Add(this.lblSourceName);
            this.grpSourceIdentifiers.Controls.Add(this.lblSourceDescr);
            this.grpSourceIdentifiers.Location = new System.Drawing.Point(26, 70);
            this.grpSourceIdentifiers.Name = "grpSourceIdentifiers";
            this.grpSourceIdentifiers.Size = new System.Drawing.Size(328, 335);
            this.grpSourceIdentifiers.TabIndex = 27;
            this.grpSourceIdentifiers.TabStop = false;
            this.grpSourceIdentifiers.Text = "SourceSafe Back Identifiers";
            // 
            // txtSourceDescr
            // 
            this.txtSourceDescr.Location = new System.Drawing.Point(17, 99);
            this.txtSourceDescr.Multiline = true;
            this.txtSourceDescr.Name = "txtSourceDescr";
            this.txtSourceDescr.Size = new System.Drawing.Size(294, 103);
            this.txtSourceDescr.TabIndex = 2;
            this.txtSourceDescr.TextChanged += new System.EventHandler(this.txtSourceDescr_TextChanged);
            this.txtSourceDescr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSourceDescr_KeyPress);
            // 
            // txtSourceName
            // 
            this.txtSourceName.Location = new System.Drawing.Point(17, 40);
            this.txtSourceName.Name = "txtSourceName";
            this.txtSourceName.Size = new System.Drawing.Size(294, 20);
            this.txtSourceName.TabIndex = 1;
            this.txtSourceName.TextChanged += new System.EventHandler(this.txtSourceName_TextChanged);
            this.txtSourceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSourceName_KeyPress);
            // 
            // lblSourceName
            // 
            this.lblSourceName.AutoSize = true;
            this.lblSourceName.Location = new System.Drawing.Point(14, 24);
            this.lblSourceName.Name = "lblSourceName";
            this.lblSourceName.Size = new System.Drawing.Size(111, 13);
            this.lblSourceName.TabIndex = 14;
            this.lblSourceName.Text = "Name of Backup Plan";
            // 
            // lblSourceDescr
            // 
            this.lblSourceDescr.AutoSize = true;
            this.lblSourceDescr.Location = new System.Drawing.Point(14, 82);
            this.lblSourceDescr.Name = "lblSourceDescr";
            this.lblSourceDescr.Size = new System.Drawing.Size(124, 13);
            this.lblSourceDescr.TabIndex = 15;
            this.lblSourceDescr.Text = "Backup Plan Description";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.HelpRequest += new System.EventHandler(this.folderBrowserDialog1_HelpRequest);
            // 
            // directory_Timer
            // 
            this.directory_Timer.Tick += new System.EventHandler(this.directory_Timer_Tick);
            // 
            // file_Timer
            // 
            this.file_Timer.Tick += new System.EventHandler(this.file_Timer_Tick);
            // 
            // encry_Timer
            // 
            this.encry_Timer.Tick += new System.EventHandler(this.encry_Timer_Tick);
            // 
            // ssafe_Timer
            // 
            this.ssafe_Timer.Tick += new System.EventHandler(this.ssafe_Timer_Tick);
            // 
            // frmCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1264, 684);
            this.ControlBox = false;
            this.Controls.Add(this.tabCreate);
            this.Controls.Add(this.cmbBackupType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCreate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create New Backup Strategy";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmCreate_Load);
            this.tabCreate.ResumeLayout(false);
            this.tabDirectory.ResumeLayout(false);
            this.tabDirectory.PerformLayout();
            this.grpDirStructure.ResumeLayout(false);
            this.grpDirStructure.PerformLayout();
            this.grpOverwrite.ResumeLayout(false);
            this.grpOverwrite.PerformLayout();
            this.grpStatus.ResumeLayout(false);
            this.grpStatus.PerformLayout();
            this.grpLabels.ResumeLayout(false);
            this.grpLabels.PerformLayout();
            this.tabFiles.ResumeLayout(false);
            this.tabFiles.PerformLayout();
            this.grpFileStatus.ResumeLayout(false);
            this.grpFileStatus.PerformLayout();
            this.grpFiles.ResumeLayout(false);
            this.grpFiles.PerformLayout();
            this.grpOverwriteFiles.ResumeLayout(false);
            this.grpOverwriteFiles.PerformLayout();
            this.grpFileDescr.ResumeLayout(false);
            this.grpFileDescr.PerformLayout();
            this.tabEncrypt.ResumeLayout(false);
            this.tabEncrypt.PerformLayout();
            this.grpEncryptStatus.ResumeLayout(false);
            this.grpEncryptStatus.PerformLayout();
            this.grpEncryptFiles.ResumeLayout(false);
            this.grpEncryptFiles.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpProcessType.ResumeLayout(false);
            this.grpProcessType.PerformLayout();
            this.grpEncrypt.ResumeLayout(false);
            this.grpEncrypt.PerformLayout();
            this.tabSourceSafe.ResumeLayout(false);
            this.tabSourceSafe.PerformLayout();
            this.grpSourceSafe.ResumeLayout(false);
            this.grpSourceSafe.PerformLayout();
            this.grpSourceOverwrite.ResumeLayout(false);
            this.grpSourceOverwrite.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.grpSourceIdentifiers.ResumeLayout(false);
            this.grpSourceIdentifiers.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbBackupType;
        private System.Windows.Forms.TabControl tabCreate;
        private System.Windows.Forms.TabPage tabDirectory;
        private System.Windows.Forms.TabPage tabFiles;
        private System.Windows.Forms.TabPage tabSourceSafe;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
        private System.Windows.Forms.TextBox txtSource;
        private System.Windows.Forms.CheckBox chkSourceSubs;
        private System.Windows.Forms.Button btnSource;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.Button btnDestination;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnSchedule;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TabPage tabEncrypt;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtDescr;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox grpOverwrite;
        private System.Windows.Forms.RadioButton rdoDuplicate;
        private System.Windows.Forms.RadioButton rdoOverwrite;
        private System.Windows.Forms.GroupBox grpDirStructure;
        private System.Windows.Forms.GroupBox grpLabels;
        private System.Windows.Forms.GroupBox grpFileDescr;
        private System.Windows.Forms.TextBox txtFileDesc;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblFileDesc;
        private System.Windows.Forms.GroupBox grpFiles;
        private System.Windows.Forms.Button btnSourceFiles;
        private System.Windows.Forms.GroupBox grpOverwriteFiles;
        private System.Windows.Forms.RadioButton rdoDupeFiles;
        private System.Windows.Forms.RadioButton rdoOverwriteFiles;
        private System.Windows.Forms.Label lblFiles;
        private System.Windows.Forms.Label lblDestinationFiles;
        private System.Windows.Forms.Button btnDestFiles;
        private System.Windows.Forms.TextBox txtDestinationFiles;
        private System.Windows.Forms.Button btnSaveFiles;
        private System.Windows.Forms.Button btnCloseFiles;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Button btnRunFiles;
        private System.Windows.Forms.Button btnScheduleFiles;
        private System.Windows.Forms.GroupBox grpFileStatus;
        private System.Windows.Forms.Label lblFileStatus;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox grpEncryptStatus;
        private System.Windows.Forms.Label lblEncryStatus;
        private System.Windows.Forms.GroupBox grpEncrypt;
        private System.Windows.Forms.TextBox txtEncryptDescr;
        private System.Windows.Forms.TextBox txtEncryptName;
        private System.Windows.Forms.Label lblEncryptName;
        private System.Windows.Forms.Label lblEncryptDescr;
        private System.Windows.Forms.GroupBox grpEncryptFiles;
        private System.Windows.Forms.Button btnSourceEncrypt;
        private System.Windows.Forms.GroupBox grpProcessType;
        private System.Windows.Forms.RadioButton rdoDecrypt;
        private System.Windows.Forms.RadioButton rdoEncrypt;
        private System.Windows.Forms.Label lblEncryptFiles;
        private System.Windows.Forms.Label lblEncryptDest;
        private System.Windows.Forms.Button btnEncryptDest;
        private System.Windows.Forms.TextBox txtEncryptDest;
        private System.Windows.Forms.Button btnSaveEncrypt;
        private System.Windows.Forms.Button btnCloseEncrypt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnRunEncrypt;
        private System.Windows.Forms.Button btnScheduleEncrypt;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoNoMove;
        private System.Windows.Forms.RadioButton rdoMove;
        private System.Windows.Forms.GroupBox grpSourceIdentifiers;
        private System.Windows.Forms.TextBox txtSourceDescr;
        private System.Windows.Forms.TextBox txtSourceName;
        private System.Windows.Forms.Label lblSourceName;
        private System.Windows.Forms.Label lblSourceDescr;
        private System.Windows.Forms.GroupBox grpSourceSafe;
        private System.Windows.Forms.Button btnInstallDrive;
        private System.Windows.Forms.GroupBox grpSourceOverwrite;
        private System.Windows.Forms.RadioButton rdoSourceDupe;
        private System.Windows.Forms.RadioButton rdoSourceOverWrite;
        private System.Windows.Forms.Label lblSourceSafeInstall;
        private System.Windows.Forms.TextBox txtInstallDrive;
        private System.Windows.Forms.Label lblSourceDest;
        private System.Windows.Forms.Button btnSourceDest;
        private System.Windows.Forms.TextBox txtSourceDest;
        private System.Windows.Forms.Button btnSaveSource;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblSSafeStatus;
        private System.Windows.Forms.Button btnCloseSource;
        private System.Windows.Forms.Label lblSourseSafe;
        private System.Windows.Forms.Button btnRunSource;
        private System.Windows.Forms.Button btnScheduleSource;
        private System.Windows.Forms.Button btnSourceSafeDB;
        private System.Windows.Forms.Label lblSourceSafeDB;
        private System.Windows.Forms.TextBox txtSourceSafeDB;
        private System.Windows.Forms.Button btnTerminateSSafe;
        private System.Windows.Forms.Button btnPauseSSafe;
        private System.Windows.Forms.Button btnTerminateDir;
        private System.Windows.Forms.Button btnPauseDir;
        private System.Windows.Forms.Button btnTerminateFile;
        private System.Windows.Forms.Button btnPauseFile;
        private System.Windows.Forms.Button btnTerminateEncrypt;
        private System.Windows.Forms.Button btnPauseEncrypt;
        internal System.Windows.Forms.ProgressBar fileProgress;
        internal System.Windows.Forms.ProgressBar encryptProgress;
        internal System.Windows.Forms.ProgressBar sSafeProgress;
        private System.Windows.Forms.Button btnClearDir;
        private System.Windows.Forms.Button btnClearFiles;
        private System.Windows.Forms.Button btnClearEncry;
        private System.Windows.Forms.Button btnClearSource;
        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.ListBox lstEncry;
        private System.Windows.Forms.Button btnFileRemove;
        private System.Windows.Forms.Button btnEncryRemove;
        public System.Windows.Forms.ProgressBar directoryProgress;
        private System.Windows.Forms.Timer directory_Timer;
        private System.Windows.Forms.Timer file_Timer;
        private System.Windows.Forms.Timer encry_Timer;
        private System.Windows.Forms.Timer ssafe_Timer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtReSSPassword;
        private System.Windows.Forms.TextBox txtSSPassword;
        private System.Windows.Forms.GroupBox grpSSPassword;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblSearch;
    }
}
