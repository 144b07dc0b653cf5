using System;
using System.Collections.Generic;

namespace WindowsApplication1
{
    public partial class FRMACT
    {
        public void read()
        {
            throw new NotImplementedException();
        }

        public void write()
        {
            throw new NotImplementedException();
        }

        public void write(List<BRegister> list)
        {
            throw new NotImplementedException();
        }

        public void Writebytes(byte[] addresses)
        {
            throw new NotImplementedException();
        }

        public void readbackbytes(byte[] addresses)
        {
            throw new NotImplementedException();
        }

        public void readmarkbytes(List<BRegister> list)
        {
            throw new NotImplementedException();
        }

        public void WriteDelay(List<BRegister> list)
        {
            throw new NotImplementedException();
        }

        public void WriteMark(List<BRegister> list, bool v)
        {
            throw new NotImplementedException();
        }

        public void WriteEx(byte id, List<BRegister> list, bool v)
        {
            throw new NotImplementedException();
        }

        public bool VerifyCoding()
        {
            throw new NotImplementedException();
        }

        public void CheckBlank()
        {
            throw new NotImplementedException();
        }

        public void DetectI2C()
        {
            throw new NotImplementedException();
        }

        private void Btread_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void Btwrite_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void mnuReadOneByte_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void mnuWriteOneByte_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        private void Pic_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

    }
}
