/*
 * Stores the encryption password that later runs read back. OK rejects an empty password or two
 * boxes that differ and keeps the form open. Otherwise it replaces the log file below the
 * program's folder with one line, "Password:" plus the text, and closes the form. Cancel closes
 * the form without writing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace GARLATIX
{
    /// <summary>
    /// Tools | Options | Set Encryption Password: writes the password that frmPassword and the
    /// encryption plans read, as the first line "Password:text" of Data\Encrypt_log.txt.
    /// </summary>
    public partial class frmSetPassword : Form
    {
        #region Variables
        /// <summary>
        /// The folder of the running assembly, so the log is found beside the program wherever it
        /// is installed.
        /// </summary>
        private string m_app_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Starts with a backslash because it is appended to m_app_path by plain concatenation, not
        /// Path.Combine.
        /// </summary>
        private string strFile = @"\Data\Encrypt_log.txt";
        #endregion

        #region Constructors
        public frmSetPassword()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Comparing against txtConfirm catches a typing slip before it becomes the key that
            // every later encryption depends on.
            if (txtPassword.Text == "" || txtPassword.Text != txtConfirm.Text)
            {
                MessageBox.Show("The two passwords must be entered and must match.", "Invalid Password",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // WriteAllText replaces the whole file, so any earlier content is gone and the
            // password is always the first line.
            File.WriteAllText(m_app_path + strFile, "Password:" + txtPassword.Text + Environment.NewLine);
            MessageBox.Show("The Encryption Password has been set.", "Password Set",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
