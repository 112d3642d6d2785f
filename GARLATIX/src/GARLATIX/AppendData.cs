using System;
using System.Windows.Forms;
using Utilities;

namespace GARLATIX
{
    /// <summary>
    /// Asks for the network logon and password of a SourceSafe database on a network path.
    /// OK hands them to frmCreate through Util.NetLogon and Util.NetPassword; Cancel leaves both
    /// empty.
    /// </summary>
    public partial class AppendData : Form
    {
        #region Constructors
        public AppendData(int intType)
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handlers
        private void btnOK_Click(object sender, EventArgs e)
        {
            Util.NetLogon = txtLogon.Text.Trim();
            Util.NetPassword = txtPassword.Text;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
