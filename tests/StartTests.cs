/*
 * Checks the screen the main window builds at start from the .cpmu in its folder, with and without
 * one, along with how the access level shows or hides controls. It also checks two parsing
 * helpers, Mcalculator.STR_TAB and BIT_CLASS.String2Bits. Every test but the STR_TAB one runs on
 * Ui.Run's thread; String2Bits needs a started form because a bit's value is read from that form's
 * registers.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace EvaluationPlatform.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsTheScreenFromTheCpmu()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                Assert.Equal("DEMO-CHIP 6R", f.lbname.Text);
                Assert.Equal(new[] { "Basic Mode", "Advanced Mode", "Settings", "Status" },
                    f.TabUser.TabOutput.TabPages.Cast<TabPage>().Select(p => p.Text));
                // itemsize 120,30: left-aligned tabs 120 wide and 30 high, ItemSize (height, width).
                Assert.Equal(new System.Drawing.Size(30, 120), f.TabUser.TabOutput.ItemSize);
                // Six registers, holding the defaults of the sample .cpmu.
                Assert.Equal(new byte[] { 0x35, 0x82, 0x00, 0x00, 0x0F, 0x00 }, f.register);
                // Each control shows its register bits: CTRL 0x35 = 0011 0101.
                Assert.True(f.checkbo[0].check.Checked);
                Assert.Equal("High", f.combobo[0].combo.Text);
                Assert.Equal("Fast", f.textbo[0].textbo.Text);
                Assert.Equal("Boosted gain", f.varLabels[0].lb.Text);
                Assert.Equal("2.2", f.cTexts[0].textbo.Text);
                Assert.Equal("1", f.Buttontext[0].textbo.Text);
                // The dongle was found and told the bus speed and ID level.
                Assert.Equal(0x64, Ui.Chip.Speed);
                Assert.Equal(0x48, Mcalculator.I2cAddress);
                // Level 0: the factory controls are hidden, the rest shown.
                Assert.False(f.checkbo[1].check.Visible);
                Assert.False(f.ListLabel[1].lab.Visible);
                Assert.True(f.ListLabel[0].lab.Visible);
            });
        }

        [Fact]
        public void StartWithoutCpmuTellsTheUserAndOpens()
        {
            // A folder with no .cpmu file; its fixed name means it is reused by later runs.
            string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "no-cpmu")).FullName;
            Ui.Run(() =>
            {
                // Armed before Start, because the message shows while the form is loading.
                var captions = Ui.Answer(m => Ui.Click(m, "OK"));
                FRMACT f = Ui.Start(empty);
                Assert.Single(captions);
                Assert.True(f.Visible);
                Assert.Empty(f.register);
                // The toolbar still works: Physical Setting opens with no inputs and no address.
                var dialog = Ui.Answer(d => Ui.Click(d, "OK"));
                f.btResistor.PerformClick();
                Assert.Single(dialog);
            });
        }

        [Fact]
        public void HeaderWithATabBeforeItsCommentStartsItsElement()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tab-cpmu")).FullName;
            // Both section headers carry a tab and then a ; comment; the name and the one
            // register's default must still be read.
            File.WriteAllText(Path.Combine(dir, "tab.cpmu"), "[product]\t; the chip\nname = TAB\n[register]\t; CTRL\naddress = 0x10\ndefault = 0x35\n");
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start(dir);
                Assert.Equal("TAB", f.lbname.Text);
                Assert.Equal(new byte[] { 0x35 }, f.register);
            });
        }

        [Fact]
        public void StrTabCutsCommentsAndBlanks()
        {
            // The leading tab and spaces, the trailing spaces and the ; comment are all removed.
            Assert.Equal("address = 0x10", Mcalculator.STR_TAB("\t  address = 0x10   ; CTRL"));
            Assert.Equal("", Mcalculator.STR_TAB("   ; only a comment"));
        }

        [Fact]
        public void String2BitsReadsMostSignificantFirstAcrossRegisters()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                Sbits bits = BIT_CLASS.String2Bits("R11.0:R10.7");
                // R11 maps to index 1 and R10 to index 0; R11.0 comes first, as the high bit.
                Assert.Equal(new[] { 1, 0 }, bits.Items.Select(b => b.RegisterIndex));
                Assert.Equal(new[] { 0, 7 }, bits.Items.Select(b => b.BitIndex));
                // At start, bit 0 of 0x82 and bit 7 of 0x35 are both 0; with register[1] at 0x01
                // the value becomes binary 10, which is 2.
                Assert.Equal(0, bits.GetBitsvalue());
                f.register[1] = 0x01;
                Assert.Equal(2, bits.GetBitsvalue());
                // Null for text with no bit part, and for an address that matches none of the six
                // registers.
                Assert.Null(BIT_CLASS.String2Bits("Rset"));
                Assert.Null(BIT_CLASS.String2Bits("R99.1"));
            });
        }

        [Fact]
        public void LevelHidesAndShowsElements()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                f.UpdateLevel(1);
                Assert.True(f.checkbo[1].check.Visible);
                f.UpdateLevel(0);
                Assert.False(f.checkbo[1].check.Visible);
            });
        }
    }
}
