using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class FRMACT
    {
        public void read()
        {
            readbackbytes(address.ToArray());
        }

        public void write()
        {
            Writebytes(address.ToArray());
        }

        public void write(List<BRegister> list)
        {
            writeregisters(Mcalculator.I2cAddress, list, false);
        }

        public void Writebytes(byte[] addresses)
        {
            List<BRegister> list = new List<BRegister>();
            foreach (byte addr in addresses)
            {
                // Only registers of the .cpmu have a current value to write.
                int i = address.IndexOf(addr);
                if (i >= 0)
                {
                    list.Add(new BRegister() { Address = addr, Value = register[i] });
                }
            }
            writeregisters(Mcalculator.I2cAddress, list, false);
        }

        public void readbackbytes(byte[] addresses)
        {
            readmarkbytes(wholebytes(addresses));
        }

        public void readmarkbytes(List<BRegister> list)
        {
            // Everything is read into a copy first, so a chip that does not answer leaves
            // register as it was.
            List<byte> values = new List<byte>(register);
            if (!readmarks(list, values))
            {
                MessageBox.Show(smsI2CDisconnect);
                return;
            }
            for (int i = 0; i < values.Count; i++)
            {
                register[i] = values[i];
            }
        }

        public void WriteDelay(List<BRegister> list)
        {
            writeregisters(Mcalculator.I2cAddress, list, true);
        }

        /// <summary>
        /// Only the bits in Mark take Value; the other bits keep what the chip holds (what
        /// register holds for a register that is not read). With v the screen shows the result.
        /// </summary>
        public void WriteMark(List<BRegister> list, bool v)
        {
            List<BRegister> values = new List<BRegister>();
            foreach (BRegister r in list)
            {
                int i = address.IndexOf(r.Address);
                byte value = 0;
                if (i >= 0 && !readable(i))
                {
                    value = register[i];
                }
                else if (!readchip(r.Address, ref value))
                {
                    MessageBox.Show(smsI2CDisconnect);
                    return;
                }
                values.Add(new BRegister() { Address = r.Address, Value = (byte)((value & ~r.Mark) | (r.Value & r.Mark)) });
            }
            writeregisters(Mcalculator.I2cAddress, values, false);
            if (v)
            {
                upall();
            }
        }

        /// <summary>
        /// Writes to the device at I2C address id; with v the screen shows the result.
        /// </summary>
        public void WriteEx(byte id, List<BRegister> list, bool v)
        {
            writeregisters(id, list, false);
            if (v)
            {
                upall();
            }
        }

        /// <summary>
        /// True when the chip holds what register holds; silent, a chip that does not answer
        /// gives false.
        /// </summary>
        public bool VerifyCoding()
        {
            List<byte> values = new List<byte>(register);
            if (!readmarks(wholebytes(address.ToArray()), values))
            {
                return false;
            }
            for (int i = 0; i < values.Count; i++)
            {
                if (values[i] != register[i])
                {
                    return false;
                }
            }
            return true;
        }

        public void CheckBlank()
        {
            List<byte> trims = new List<byte>();
            for (int i = 0; i < address.Count; i++)
            {
                if (rwType[i] == (byte)globalfunction.BitType.TRIM)
                {
                    trims.Add(address[i]);
                }
            }
            // The values start at zero, so only what is read from the chip can make them not
            // blank.
            List<byte> values = new List<byte>(new byte[register.Count]);
            if (!readmarks(wholebytes(trims.ToArray()), values))
            {
                MessageBox.Show(smsI2CDisconnect);
                return;
            }
            if (values.TrueForAll(value => value == 0))
            {
                MessageBox.Show("The TRIM registers are blank.", "Blank check");
            }
            else
            {
                MessageBox.Show("The TRIM registers are not blank.", "Blank check");
            }
        }

        public void DetectI2C()
        {
            if (Addresscontrol.DetectI2C())
            {
                Addresscontrol.SetDefault("0x" + Functions.Hexval(Mcalculator.I2cAddress));
            }
            else
            {
                MessageBox.Show(smsI2CDisconnect);
            }
        }

        private void Btread_Click(object sender, EventArgs e)
        {
            pbstatus.Visible = true;
            if (LevelAccess > 0)
            {
                program.ExRead_run();
            }
            else
            {
                read();
            }
            upall();
            pbstatus.Visible = false;
        }

        private void Btwrite_Click(object sender, EventArgs e)
        {
            pbstatus.Visible = true;
            if (LevelAccess > 0)
            {
                program.ExWrite_run();
            }
            else
            {
                write();
            }
            pbstatus.Visible = false;
        }

        private void mnuReadOneByte_Click(object sender, EventArgs e)
        {
            readbackbytes(menuaddresses());
            upall();
        }

        private void mnuWriteOneByte_Click(object sender, EventArgs e)
        {
            Writebytes(menuaddresses());
        }

        private void btlock_Click(object sender, EventArgs e)
        {
            protectEnable = !protectEnable;
            if (protectEnable)
            {
                ToolTip1.SetToolTip(btlock, protectEnableSMS);
                btlock.BackgroundImage = ImageList1.Images[26];
            }
            else
            {
                ToolTip1.SetToolTip(btlock, protectDisableSMS);
                btlock.BackgroundImage = ImageList1.Images[27];
            }
        }

        /// <summary>
        /// The addresses of the registers behind the control that mnuRW was opened on: the
        /// register of a check box or bit button, every register that the bits of a combo, text
        /// display or variable label touch.
        /// </summary>
        private byte[] menuaddresses()
        {
            Control c = mnuRW.SourceControl;
            List<int> indexes = new List<int>();
            Sbits bits = new Sbits();
            for (int i = 0; i <= number_checkbox; i++)
            {
                if (checkbo[i].check == c) indexes.Add(checkbo[i].register);
            }
            for (int i = 0; i <= number_buttontext; i++)
            {
                if (Buttontext[i].butto == c | Buttontext[i].textbo == c) indexes.Add(Buttontext[i].register);
            }
            for (int i = 0; i <= number_combobox; i++)
            {
                if (combobo[i].combo == c) bits = combobo[i].bits;
            }
            for (int i = 0; i <= number_textbox; i++)
            {
                if (textbo[i].textbo == c) bits = textbo[i].bits;
            }
            foreach (varLabel vl in varLabels)
            {
                if (vl.lb == c) bits = vl.bits;
            }
            foreach (Sbit b in bits.Items)
            {
                indexes.Add(b.RegisterIndex);
            }
            List<byte> list = new List<byte>();
            foreach (int i in indexes)
            {
                if (!list.Contains(address[i])) list.Add(address[i]);
            }
            return list.ToArray();
        }

        /// <summary>
        /// A register is read unless it is write-only or above LevelAccess.
        /// </summary>
        private bool readable(int i)
        {
            return rwType[i] != (byte)globalfunction.BitType.WO & Level[i] <= LevelAccess;
        }

        /// <summary>
        /// Each address with every bit marked.
        /// </summary>
        private List<BRegister> wholebytes(byte[] addresses)
        {
            List<BRegister> list = new List<BRegister>();
            foreach (byte addr in addresses)
            {
                list.Add(new BRegister() { Address = addr, Mark = 0xFF });
            }
            return list;
        }

        /// <summary>
        /// Takes the bits in Mark of each readable .cpmu register of list from the chip into values
        /// (indexed as register); false when the chip did not answer.
        /// </summary>
        private bool readmarks(List<BRegister> list, List<byte> values)
        {
            pbstatus.Maximum = list.Count;
            for (int n = 0; n < list.Count; n++)
            {
                pbstatus.Value = n + 1;
                BRegister r = list[n];
                int i = address.IndexOf(r.Address);
                byte value = 0;
                if (i < 0 || !readable(i))
                {
                    continue;
                }
                if (!readchip(r.Address, ref value))
                {
                    return false;
                }
                values[i] = (byte)((values[i] & ~r.Mark) | (value & r.Mark));
            }
            return true;
        }

        /// <summary>
        /// Writes each address/value pair of list to the device at id, the write-protect key first
        /// while isProtect(). A .cpmu register that is read-only or above LevelAccess is left
        /// alone. With delay, each write is followed by a wait of Mark tenths of a millisecond.
        /// What the chip at Mcalculator.I2cAddress takes, register takes too.
        /// </summary>
        private void writeregisters(byte id, List<BRegister> list, bool delay)
        {
            if (isProtect() && !writechip(id, (byte)protectAddr, (byte)protectValue))
            {
                MessageBox.Show(smsI2CDisconnect);
                return;
            }
            pbstatus.Maximum = list.Count;
            for (int n = 0; n < list.Count; n++)
            {
                pbstatus.Value = n + 1;
                BRegister r = list[n];
                int i = address.IndexOf(r.Address);
                if (i >= 0 && (rwType[i] == (byte)globalfunction.BitType.RO | Level[i] > LevelAccess))
                {
                    continue;
                }
                if (!writechip(id, r.Address, r.Value))
                {
                    MessageBox.Show(smsI2CDisconnect);
                    return;
                }
                if (id == Mcalculator.I2cAddress)
                {
                    UpdateByte(r.Address, r.Value);
                }
                if (delay)
                {
                    System.Threading.Thread.Sleep(new TimeSpan(r.Mark * 1000L));
                }
            }
        }

        /// <summary>
        /// Sends one dongle command and returns its reply, whose byte 0 is 1 when the chip
        /// answered.
        /// </summary>
        private byte[] bulk(byte[] package)
        {
            byte[] reply = new byte[64];
            Mfunction.USBDEVICE.WriteToBulk(package);
            Mfunction.USBDEVICE.ReadBulk(ref reply, 64);
            return reply;
        }

        private bool writechip(byte id, byte addr, byte value)
        {
            return bulk(new byte[5] { 0x20, 0x01, id, addr, value })[0] == 1;
        }

        private bool readchip(byte addr, ref byte value)
        {
            byte[] reply = bulk(new byte[4] { 0x21, 0x01, Mcalculator.I2cAddress, addr });
            value = reply[1];
            return reply[0] == 1;
        }

    }
}
