/*
 * Collects the schedule for one plan and saves it through a Compile object used as IBack. The
 * constructor turns the plan group caption into a Plan value and selects the first occurrence
 * entry. Changing the occurrence turns the date picker and the day boxes on or off. Save copies
 * every control into the IBack properties, calls SaveSchedule, shows the status string it returns
 * and closes the form.
 */
using System;
using System.Windows.Forms;
using CompileData;
using IBackUp;
using RALVEROService.App_Code;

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
        /// The plan type, from the plan group's name.
        /// </summary>
        private int m_ScheduleType;
        private string m_PlanName = string.Empty;
        #endregion

        #region Constructors
        public frmSchedule(string planGroup, string planName)
        {
            InitializeComponent();
            m_PlanName = planName;
            // A caption other than these four leaves m_ScheduleType at its default 0, which is the
            // value of Plan.DIRECTORY.
            switch (planGroup)
            {
                case "Directory Backup Plans":
                    m_ScheduleType = (int)Plan.DIRECTORY;
                    break;
                case "File Backup Plans":
                    m_ScheduleType = (int)Plan.FILE;
                    break;
                case "Encryption Backup Plans":
                    m_ScheduleType = (int)Plan.ENCRYPTION;
                    break;
                case "SourceSafe Backup Plans":
                    m_ScheduleType = (int)Plan.SOURCESAFE;
                    break;
            }
            lblPlan.Text = planGroup + ": " + planName;
            // The form starts on the first occurrence entry, and that entry's text is what Save
            // sends as ScheduleOccurrence.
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
            // For Daily every weekday flag below is forced true, whatever boxes are checked. For
            // One Time the checked boxes are still sent, because disabling grpDays does not clear
            // them.
            bool blnDaily = cmbOccurrence.Text == "Daily";
            string strStatus = string.Empty;

            IBack objSchedule = new Compile();
            objSchedule.ScheduleType = m_ScheduleType;
            objSchedule.ScheduleName = m_PlanName;
            objSchedule.ScheduleOccurrence = cmbOccurrence.Text;
            // The service compares the date with DateTime.Now.ToShortDateString() and reads the
            // time with Convert.ToDateTime.
            objSchedule.ScheduleDate = dtpDate.Enabled ? dtpDate.Value.ToShortDateString() : "";
            // The time is sent for every occurrence, including One Time.
            objSchedule.ScheduleTime = dtpTime.Value.ToShortTimeString();
            objSchedule.Monday = blnDaily || chkMonday.Checked;
            objSchedule.Tuesday = blnDaily || chkTuesday.Checked;
            objSchedule.Wednesday = blnDaily || chkWednesday.Checked;
            objSchedule.Thursday = blnDaily || chkThursday.Checked;
            objSchedule.Friday = blnDaily || chkFriday.Checked;
            objSchedule.Saturday = blnDaily || chkSaturday.Checked;
            objSchedule.Sunday = blnDaily || chkSunday.Checked;
            objSchedule.Enabled = chkEnabled.Checked;

            // The status text is shown whatever it says, and the form closes whether or not the
            // save succeeded.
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
