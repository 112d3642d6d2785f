using System;
using System.Windows.Forms;

namespace GARLATIX
{
    /// <summary>
    /// The MDI parent: it holds the Existing Backup Plans window and the windows its menu opens.
    /// </summary>
    public partial class frmMain : Form
    {
        #region Constructors
        public frmMain()
        {
            InitializeComponent();
            // Under Mono a maximized MDI child that sizes itself (AutoSize) is laid out again
            // without end, so each child sizes with this window instead, whoever opens it.
            foreach (Control ctlChild in this.Controls)
            {
                if (ctlChild is MdiClient)
                {
                    ctlChild.ControlAdded += delegate(object sender, ControlEventArgs e) { e.Control.AutoSize = false; };
                }
            }
        }
        #endregion

        #region Event Handlers
        private void frmMain_Load(object sender, EventArgs e)
        {
            ShowChild(frmBackupPlans.GetInstance(this));
        }

        private void mnuNewPlan_Click(object sender, EventArgs e)
        {
            ShowChild(frmCreate.GetInstance());
        }

        private void mnuExistingPlans_Click(object sender, EventArgs e)
        {
            ShowChild(frmBackupPlans.GetInstance(true));
        }

        private void mnuSetPassword_Click(object sender, EventArgs e)
        {
            frmSetPassword objSetPassword = new frmSetPassword();
            objSetPassword.ShowDialog();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A running plan stops with the program, so the user is asked first.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmCreate.CheckAllThreads() || frmBackupPlans.CheckAllThreads())
            {
                if (MessageBox.Show("A Backup Plan is still running." + Environment.NewLine +
                    "Closing RALVERO SAFE will terminate it. Close anyway?", "Backup Plan Running",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region Private Methods
        private void ShowChild(Form frmChild)
        {
            frmChild.MdiParent = this;
            frmChild.Show();
            frmChild.Activate();
            // After Activate: under Mono only the active MDI child takes the maximized state.
            frmChild.WindowState = FormWindowState.Maximized;
            frmChild.Invalidate();
        }
        #endregion
    }
}
