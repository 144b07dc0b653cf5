using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace WindowsApplication1
{
    /// <summary>
    /// Reads bit lists of the .cpmu and of calculated expressions: one or more bits joined by
    /// ':', most significant first, each "R" with the register's hex address, "." and the bit
    /// number. "R11.1:R11.0:R10.7" is a 3-bit field over two registers.
    /// </summary>
    public static class BIT_CLASS
    {
        /// <summary>
        /// Returns null when the text is no bit list or names a register the .cpmu lacks.
        /// </summary>
        public static Sbits String2Bits(string s)
        {
            Sbits bits = new Sbits();
            foreach (string part in Strings.Split(Functions.Trimall(s), ":"))
            {
                Match m = Regex.Match(part, "^[Rr]([0-9A-Fa-f]{1,2})\\.([0-7])$");
                if (!m.Success)
                {
                    return null;
                }
                int index = My.MyProject.Forms.FRMACT.address.IndexOf(Mfunction.HexToByte(m.Groups[1].Value));
                if (index < 0)
                {
                    return null;
                }
                bits.Items.Add(new Sbit(index, int.Parse(m.Groups[2].Value)));
            }
            return bits;
        }
    }
}
