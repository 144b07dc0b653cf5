using System;
using System.Collections.Generic;

namespace WindowsApplication1
{
    public partial class FRMACT
    {
        public void Button_Login()
        {
            throw new NotImplementedException();
        }

        public void UserGuide()
        {
            throw new NotImplementedException();
        }

        private void btabout_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void Bthelp_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void Timer3_Tick(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

    }
}
