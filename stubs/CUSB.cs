// Stand-in for the USB-I2C dongle and the chip behind it, a device that this machine does not
// have. It keeps the chip's 256 register bytes in memory, answers only at its own I2C address
// (the CHIP_I2C_ADDRESS environment variable, hex; 0x48 by default, the sample .cpmu's default)
// and carries out the dongle commands that the program sends, each as
// [command, count, data...]:
//   32 (0x20) write: [32, n, i2c address, register, n values]
//   33 (0x21) read:  [33, n, i2c address, register]; the reply holds the n values from byte 1
//   34 (0x22) find:  [34, n, n addresses]; the reply is the address found, then "I2CPlug"
//   35 (0x23) ID pin: [35, 1, level]
//   36 (0x24) bus speed: [36, kHz / 4 or 100 kHz: 0x64, 0]
// A write or read reply is 1 in byte 0 when the chip answered, 0 when nothing did.
using System;
using System.Text;

namespace WindowsApplication1
{
    public class CUSB
    {
        public byte ChipAddress;
        public byte[] Memory = new byte[256];
        public bool IdLevel;
        public byte Speed;
        private byte[] reply = new byte[64];

        public delegate void ChangeStatusEventHandler(bool connected);
        public event ChangeStatusEventHandler ChangeStatus;

        public CUSB()
        {
            string setting = Environment.GetEnvironmentVariable("CHIP_I2C_ADDRESS");
            ChipAddress = string.IsNullOrEmpty(setting) ? (byte)0x48 : Mfunction.HexToByte(setting);
        }

        public bool Connected
        {
            get { return true; }
        }

        public bool WriteToBulk(byte[] data)
        {
            reply = new byte[64];
            int count = data[1];
            switch (data[0])
            {
                case 32:
                    if (data[2] != ChipAddress) return true;
                    for (int i = 0; i < count; i++)
                    {
                        Memory[(data[3] + i) & 0xFF] = data[4 + i];
                    }
                    reply[0] = 1;
                    break;
                case 33:
                    if (data[2] != ChipAddress) return true;
                    reply[0] = 1;
                    for (int i = 0; i < count; i++)
                    {
                        reply[1 + i] = Memory[(data[3] + i) & 0xFF];
                    }
                    break;
                case 34:
                    string text = "I2CNoAck";
                    for (int i = 0; i < count; i++)
                    {
                        if (data[2 + i] == ChipAddress)
                        {
                            reply[0] = ChipAddress;
                            text = "I2CPlug";
                            break;
                        }
                    }
                    Encoding.ASCII.GetBytes(text, 0, text.Length, reply, 1);
                    break;
                case 35:
                    IdLevel = data[2] != 0;
                    break;
                case 36:
                    Speed = data[1];
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the reply to the last command; reading it again gives the same bytes.
        /// </summary>
        public bool ReadBulk(ref byte[] buffer, int count)
        {
            Array.Copy(reply, buffer, Math.Min(count, Math.Min(buffer.Length, reply.Length)));
            return true;
        }
    }
}
