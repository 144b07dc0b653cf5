using System;
using System.Collections.Generic;

namespace WindowsApplication1
{
    public partial class FRMACT
    {
        public void run_exec(ExecItems execs)
        {
            throw new NotImplementedException();
        }

        public void OpenIact(string path)
        {
            throw new NotImplementedException();
        }

        public void openCoding()
        {
            throw new NotImplementedException();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void btnProgram_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void Button33_Click_1(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

    }
}
