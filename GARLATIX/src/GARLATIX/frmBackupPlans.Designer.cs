namespace GARLATIX
{
    partial class frmBackupPlans
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblExistingPlans;
        private System.Windows.Forms.ComboBox cmbExistingPlans;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnTerminateDir;
        private System.Windows.Forms.Button btnPauseDir;
        private System.Windows.Forms.GroupBox grpStatus;
        internal System.Windows.Forms.ProgressBar generalProgress;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblStatusAll;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lstPlanTypes;
        private System.Windows.Forms.ListBox lstPlanNames;
        private System.Windows.Forms.Timer directory_Timer;
        private System.Windows.Forms.Timer file_Timer;
        private System.Windows.Forms.Timer encry_Timer;
        private System.Windows.Forms.Timer ssafe_Timer;
        public System.Windows.Forms.TextBox txtDetails;
        private System.Windows.Forms.Button btnSchedule;
        private static frmBackupPlans uniqueInstance;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBackupPlans));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnSchedule = new System.Windows.Forms.Button();
            this.lstPlanNames = new System.Windows.Forms.ListBox();
            this.lstPlanTypes = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grpStatus = new System.Windows.Forms.GroupBox();
            this.generalProgress = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnTerminateDir = new System.Windows.Forms.Button();
            this.btnPauseDir = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.cmbExistingPlans = new System.Windows.Forms.ComboBox();
            this.lblExistingPlans = new System.Windows.Forms.Label();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.lblStatusAll = new System.Windows.Forms.Label();
            this.directory_Timer = new System.Windows.Forms.Timer(this.components);
            this.file_Timer = new System.Windows.Forms.Timer(this.components);
            this.encry_Timer = new System.Windows.Forms.Timer(this.components);
            this.ssafe_Timer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.btnSchedule);
            this.splitContainer1.Panel1.Controls.Add(this.lstPlanNames);
            this.splitContainer1.Panel1.Controls.Add(this.lstPlanTypes);
            this.splitContainer1.Panel1.Controls.Add(this.btnEdit);
            this.splitContainer1.Panel1.Controls.Add(this.btnDelete);
            this.splitContainer1.Panel1.Controls.Add(this.grpStatus);
            this.splitContainer1.Panel1.Controls.Add(this.btnTerminateDir);
            this.splitContainer1.Panel1.Controls.Add(this.btnPauseDir);
            this.splitContainer1.Panel1.Controls.Add(this.btnRun);
            this.splitContainer1.Panel1.Controls.Add(this.cmbExistingPlans);
            this.splitContainer1.Panel1.Controls.Add(this.lblExistingPlans);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.txtDetails);
            this.splitContainer1.Panel2.Controls.Add(this.lblStatusAll);
            this.splitContainer1.Size = new System.Drawing.Size(1264, 684);
            this.splitContainer1.SplitterDistance = 488;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnSchedule
            // 
            this.btnSchedule.Location = new System.Drawing.Point(259, 284);
            this.btnSchedule.Name = "btnSchedule";
            this.btnSchedule.Size = new System.Drawing.Size(116, 23);
            this.btnSchedule.TabIndex = 39;
            this.btnSchedule.Text = "Schedule Backup";
            this.btnSchedule.UseVisualStyleBackColor = true;
            this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
            // 
            // lstPlanNames
            // 
            this.lstPlanNames.FormattingEnabled = true;
            this.lstPlanNames.Location = new System.Drawing.Point(53, 110);
            this.lstPlanNames.Name = "lstPlanNames";
            this.lstPlanNames.Size = new System.Drawing.Size(322, 160);
            this.lstPlanNames.TabIndex = 38;
            this.lstPlanNames.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstPlanNames_MouseClick);
            // 
            // lstPlanTypes
            // 
            this.lstPlanTypes.AutoSize = true;
            this.lstPlanTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstPlanTypes.Location = new System.Drawing.Point(50, 35);
            this.lstPlanTypes.Name = "lstPlanTypes";
            this.lstPlanTypes.Size = new System.Drawing.Size(117, 13);
            this.lstPlanTypes.TabIndex = 37;
            this.lstPlanTypes.Text = "Backup Plan Types";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(259, 325);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(116, 23);
            this.btnEdit.TabIndex = 36;
            this.btnEdit.Text = "Edit Backup Plan";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(259, 367);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(116, 23);
            this.btnDelete.TabIndex = 35;
            this.btnDelete.Text = "Delete Backup Plan";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grpStatus
            // 
            this.grpStatus.Controls.Add(this.generalProgress);
            this.grpStatus.Controls.Add(this.lblStatus);
            this.grpStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grpStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpStatus.Location = new System.Drawing.Point(53, 531);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Size = new System.Drawing.Size(252, 119);
            this.grpStatus.TabIndex = 34;
            this.grpStatus.TabStop = false;
            this.grpStatus.Text = "Backup Status";
            // 
            // generalProgress
            // 
            this.generalProgress.Location = new System.Drawing.Point(6, 83);
            this.generalProgress.MarqueeAnimationSpeed = 25;
            this.generalProgress.Name = "generalProgress";
            this.generalProgress.Size = new System.Drawing.Size(237, 23);
            this.generalProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.generalProgress.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(6, 25);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(60, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status: Idle";
            // 
            // btnTerminateDir
            // 
            this.btnTerminateDir.Location = new System.Drawing.Point(53, 367);
            this.btnTerminateDir.Name = "btnTerminateDir";
            this.btnTerminateDir.Size = new System.Drawing.Size(116, 23);
            this.btnTerminateDir.TabIndex = 33;
            this.btnTerminateDir.Text = "Terminate Process";
            this.btnTerminateDir.UseVisualStyleBackColor = true;
            this.btnTerminateDir.Click += new System.EventHandler(this.btnTerminateDir_Click);
            // 
            // btnPauseDir
            // 
            this.btnPauseDir.Location = new System.Drawing.Point(53, 327);
            this.btnPauseDir.Name = "btnPauseDir";
            this.btnPauseDir.Size = new System.Drawing.Size(116, 23);
            this.btnPauseDir.TabIndex = 32;
            this.btnPauseDir.Text = "Pause Process";
            this.btnPauseDir.UseVisualStyleBackColor = true;
            this.btnPauseDir.Click += new System.EventHandler(this.btnPauseDir_Click);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(53, 285);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(116, 23);
            this.btnRun.TabIndex = 11;
            this.btnRun.Text = "Run Now";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // cmbExistingPlans
            // 
            this.cmbExistingPlans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExistingPlans.FormattingEnabled = true;
            this.cmbExistingPlans.Location = new System.Drawing.Point(53, 55);
            this.cmbExistingPlans.Name = "cmbExistingPlans";
            this.cmbExistingPlans.Size = new System.Drawing.Size(322, 21);
            this.cmbExistingPlans.TabIndex = 1;
            this.cmbExistingPlans.SelectedIndexChanged += new System.EventHandler(this.cmbExistingPlans_SelectedIndexChanged);
            this.cmbExistingPlans.SelectedValueChanged += new System.EventHandler(this.cmbExistingPlans_SelectedValueChanged);
            // 
            // lblExistingPlans
            // 
            this.lblExistingPlans.AutoSize = true;
            this.lblExistingPlans.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExistingPlans.Location = new System.Drawing.Point(50, 93);
            this.lblExistingPlans.Name = "lblExistingPlans";
            this.lblExistingPlans.Size = new System.Drawing.Size(133, 13);
            this.lblExistingPlans.TabIndex = 0;
            this.lblExistingPlans.Text = "Existing Backup Plans";
            // 
            // txtDetails
            // 
            this.txtDetails.Location = new System.Drawing.Point(27, 55);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDetails.Size = new System.Drawing.Size(700, 595);
            this.txtDetails.TabIndex = 2;
            this.txtDetails.TextChanged += new System.EventHandler(this.txtDetails_TextChanged);
            // 
            // lblStatusAll
            // 
            this.lblStatusAll.AutoSize = true;
            this.lblStatusAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusAll.Location = new System.Drawing.Point(24, 35);
            this.lblStatusAll.Name = "lblStatusAll";
            this.lblStatusAll.Size = new System.Drawing.Size(122, 13);
            this.lblStatusAll.TabIndex = 1;
            this.lblStatusAll.Text = "Backup Plan Details";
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
            // frmBackupPlans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1264, 684);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBackupPlans";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Existing Backup Plans";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmBackupPlans_Paint);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.grpStatus.ResumeLayout(false);
            this.grpStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
