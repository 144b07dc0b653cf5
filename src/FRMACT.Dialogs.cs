using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class FRMACT
    {
        public void Button_Login()
        {
            // At factory level the button locks again; at level 0 it asks for the password.
            if (LevelAccess > 0)
            {
                LevelAccess = 0;
                return;
            }
            FrmLogin login = My.MyProject.Forms.FrmLogin;
            // The dialog is kept between logins, so the last entry is cleared first.
            login.txtPassword.Text = "";
            if (login.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (login.txtPassword.Text == password1)
            {
                LevelAccess = 1;
            }
            else
            {
                MessageBox.Show("Wrong password!", Text);
            }
        }

        public void UserGuide()
        {
            // The guide ships beside the program (copied to the output by the project file).
            string path = System.IO.Path.Combine(globalfunction.startupPath(), "UserGuide.html");
            if (System.IO.File.Exists(path))
            {
                System.Diagnostics.Process.Start(path);
            }
            else
            {
                MessageBox.Show("The user guide " + path + " was not found.", Text);
            }
        }

        private void btabout_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.Frmabout.ShowDialog();
        }

        private void Bthelp_Click(object sender, EventArgs e)
        {
            UserGuide();
        }

        private void Timer3_Tick(object sender, EventArgs e)
        {
            // Nothing starts Timer3 and no work is given to it; should it ever run, its first
            // tick stops it.
            Timer3.Enabled = false;
        }

    }
}
