using System;
using System.Windows.Forms;
using CompileData;
using IBackUp;

namespace GARLATIX
{
    /// <summary>
    /// Schedules one plan: Compile writes the type's *_Schedule.xml and the registry entry that the
    /// service reads.
    /// </summary>
    public partial class frmSchedule : Form
    {
        #region Variables
        /// <summary>
        /// 0 Directory, 1 Files, 2 Encryption, 3 SourceSafe, from the plan group's name.
        /// </summary>
        private int m_ScheduleType;
        private string m_PlanName = string.Empty;
        #endregion

        #region Constructors
        public frmSchedule(string planGroup, string planName)
        {
            InitializeComponent();
            m_PlanName = planName;
            switch (planGroup)
            {
                case "Directory Backup Plans":
                    m_ScheduleType = 0;
                    break;
                case "File Backup Plans":
                    m_ScheduleType = 1;
                    break;
                case "Encryption Backup Plans":
                    m_ScheduleType = 2;
                    break;
                case "SourceSafe Backup Plans":
                    m_ScheduleType = 3;
                    break;
            }
            lblPlan.Text = planGroup + ": " + planName;
            cmbOccurrence.SelectedIndex = 0;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The date is used by One Time only, and the days by Weekly only; Daily runs every day.
        /// </summary>
        private void cmbOccurrence_SelectedIndexChanged(object sender, EventArgs e)
        {
            dtpDate.Enabled = cmbOccurrence.Text == "One Time";
            grpDays.Enabled = cmbOccurrence.Text == "Weekly";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool blnDaily = cmbOccurrence.Text == "Daily";
            string strStatus = string.Empty;

            IBack objSchedule = new Compile();
            objSchedule.ScheduleType = m_ScheduleType;
            objSchedule.ScheduleName = m_PlanName;
            objSchedule.ScheduleOccurrence = cmbOccurrence.Text;
            // The service compares the date with DateTime.Now.ToShortDateString() and reads the
            // time with Convert.ToDateTime.
            objSchedule.ScheduleDate = dtpDate.Enabled ? dtpDate.Value.ToShortDateString() : "";
            objSchedule.ScheduleTime = dtpTime.Value.ToShortTimeString();
            objSchedule.Monday = blnDaily || chkMonday.Checked;
            objSchedule.Tuesday = blnDaily || chkTuesday.Checked;
            objSchedule.Wednesday = blnDaily || chkWednesday.Checked;
            objSchedule.Thursday = blnDaily || chkThursday.Checked;
            objSchedule.Friday = blnDaily || chkFriday.Checked;
            objSchedule.Saturday = blnDaily || chkSaturday.Checked;
            objSchedule.Sunday = blnDaily || chkSunday.Checked;
            objSchedule.Enabled = chkEnabled.Checked;

            objSchedule.SaveSchedule(out strStatus);
            MessageBox.Show(strStatus, "Backup Schedule", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
