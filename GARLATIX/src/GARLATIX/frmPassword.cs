/*
 * Shows a password prompt for encryption work. Pressing OK reads the stored password from a text
 * file in the application's Data folder and compares it with what was typed. A match sets the
 * static PswdCheck flag on the license singleton and closes the form. The parameterless
 * constructor clears that flag first, so it is true after closing only when a match was made.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using Utilities;

namespace GARLATIX
{
    public class frmPassword : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Filled in by Check_For_Password from GetInstance, then used to open the stored password
        /// file.
        /// </summary>
        private KeyGenerator.clsLicenseKeySingleton clsLicense;


        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPassword));
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(37, 30);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(211, 20);
            this.txtPassword.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(37, 67);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(172, 67);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 105);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter Your Encryption Password";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private string m_app_path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Relative to m_app_path, which is the folder holding the running assembly.
        /// </summary>
        private string strFile = @"Data\Encrypt_log.txt";

        public string password { get; set; }

        public frmPassword(String pword,String key)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            password = pword;
        }

        public frmPassword()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Resetting here stops an earlier success from carrying over. Cancel, a wrong password
            // and a missing password all leave the flag false.
            KeyGenerator.clsLicenseKeySingleton.PswdCheck = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string tpassword = string.Empty;
            bool bfound = Check_For_Password(out tpassword);

            if (bfound)
            {
                // The typed text must be non-empty, so a stored line of just "Password:" can never
                // be matched. For example, a stored "Password:abc" yields "abc", and typing "abc"
                // passes.
                if (tpassword == this.txtPassword.Text && this.txtPassword.Text != "")
                {
                    KeyGenerator.clsLicenseKeySingleton.PswdCheck = true;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("You have entered an invalid password.",
                                    "Invalid Password",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("You must first create a password" + Environment.NewLine +
                    "before Encrypting or Decrypting Files." + Environment.NewLine + Environment.NewLine +
                    "Select Tools | Options | Set Encryption Password",
                    "Password Not Set",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                // The form closes without setting PswdCheck, so it stays false.
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns true with the text after the first colon of the first line containing
        /// "Password:". For example, "Password:a:b" gives "a:b".
        /// </summary>
        private bool Check_For_Password(out string pword)
        {
            string strIn = string.Empty;
            bool bFound = false;
            string tword = string.Empty;
            string strFilePath = m_app_path + "\\" + strFile;

            // Removes a leading file URI marker in either case so the existence check sees a plain
            // path.
            strFilePath = strFilePath.Replace(@"file:\", @"");
            strFilePath = strFilePath.Replace(@"File:\", @"");
            
            // Check the File's Existence
            if (Util.DoesPathExist(1, strFilePath, false))
            {
                clsLicense = KeyGenerator.clsLicenseKeySingleton.GetInstance();
                StreamReader objReader = clsLicense.ReadFromFile(strFile);
                strIn = objReader.ReadLine();

                try
                {
                    // Scanning stops at the first empty line or at end of file, so any line after
                    // a blank one is never examined.
                    while (strIn != "" && strIn != null)
                    {
                        if (strIn.Contains("Password:"))
                        {
                            //This must be the one and only line.
                            tword = strIn.Substring(strIn.IndexOf(":") + 1);
                            bFound = true;
                            break;
                        }
                        else
                        {
                            //Get the next line
                            strIn = objReader.ReadLine();
                        }
                    }
                }
                catch (NullReferenceException nex)
                {
                    // Read errors are swallowed. bFound keeps whatever value it had, and the
                    // reader is still closed below.
                    string extest = string.Empty;
                    extest = nex.Message;
                }
                catch
                {
                }
                objReader.Close();
            }
            // If the file is absent or holds no password line, pword is empty and false is
            // returned.
            pword = tword;
            return bFound;
        }
    }
}
