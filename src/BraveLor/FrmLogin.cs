using System;
using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// Signs in to a Telrino server.
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
            txtUrl.Text = StopWatchSave.Instance.activeUrl;
        }

        /// <summary>
        /// Signs in and finds the user's saved tracker; false when the server refuses or does not answer.
        /// </summary>
        public bool SignIn(string url, string userName, string password)
        {
            if (!OnTimeHandler.signIn(url, userName, password))
            {
                return false;
            }

            StopWatchSave.Instance.activeUrl = url;
            StopWatchSave.Instance.activeUrlReference = null;
            StopWatchSave.Instance.activeUserReference = null;
            StopWatchSave.Instance.locateUserInData();
            StopWatchSave.Save();
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (SignIn(txtUrl.Text, txtUserName.Text, txtPassword.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Could not sign in to Telrino: check the URL, user name and password.", "BraveLor");
            }
        }
    }
}
