using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace EvaluationPlatform.Tests
{
    /// <summary>
    /// Reading and writing the chip stand-in of the sample (registers 0x10 to 0x15; 0x12 is RO,
    /// 0x13 is a TRIM register of level 1; the write-protect key is 0xA5 at 0x1F).
    /// </summary>
    public class ChipTests
    {
        /// <summary>
        /// Returns count bytes of chip memory starting at from; Chip(0x10, 6) gives the registers
        /// 0x10 to 0x15.
        /// </summary>
        static byte[] Chip(int from, int count) => Ui.Chip.Memory.Skip(from).Take(count).ToArray();

        /// <summary>
        /// The text of a message box (Mono's MessageBoxForm keeps it in msgbox_text).
        /// </summary>
        static string Said(Form m) => (string)m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m);

        /// <summary>
        /// Opens the control's context menu as a right click does (WM_CONTEXTMENU).
        /// </summary>
        static void RightClick(Control c)
        {
            Point p = c.PointToScreen(Point.Empty);
            // The message's wParam is the control's handle. Its lParam packs the screen point with
            // y in the high word and x in the low 16 bits, so the point (100, 50) gives (50 << 16)
            // | 100 = 0x00320064. Masking x keeps a negative x from spilling into y.
            object[] m = { Message.Create(c.Handle, 0x7B, c.Handle, (System.IntPtr)((p.Y << 16) | (p.X & 0xFFFF))) };
            // WndProc is not public, so it is reached by reflection; the message then takes the
            // control's own handling path.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, m);
        }

        [Fact]
        public void ReadAllShowsTheChipOnScreen()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                new byte[] { 0x00, 0x7F, 0x01, 0x2A, 0x03, 0x80 }.CopyTo(Ui.Chip.Memory, 0x10);
                var shown = new List<bool>();
                // Records every visibility change of the progress bar; the read must show it once
                // and hide it once, giving [true, false].
                f.pbstatus.VisibleChanged += (s, e) => shown.Add(f.pbstatus.Visible);
                f.Btread.PerformClick();
                // The TRIM register is above level 0 and keeps its default.
                Assert.Equal(new byte[] { 0x00, 0x7F, 0x01, 0x00, 0x03, 0x80 }, f.register);
                Assert.False(f.checkbo[0].check.Checked);
                Assert.Equal("Off", f.combobo[0].combo.Text);
                Assert.Equal("Normal gain", f.varLabels[0].lb.Text);
                Assert.Equal("Busy", f.textbo[1].textbo.Text);
                Assert.Equal(new[] { true, false }, shown);
            });
        }

        [Fact]
        public void WriteAllPutsTheScreenOnTheChip()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                // From the start value 0x35 (0011 0101), index 1 makes bits 5:4 equal 01, giving
                // 0x15. Clearing bit 0 then gives 0x14, the first byte expected below.
                f.combobo[0].combo.SelectedIndex = 1;
                f.checkbo[0].check.Checked = false;
                // These values go into the RO register 0x12 and the TRIM register 0x13. Both chip
                // bytes stay 0x00, which shows that neither was written.
                f.register[2] = 0x44;
                f.register[3] = 0x3F;
                f.Btwrite.PerformClick();
                // CTRL 0x35 with bits 5:4 = 01 and bit 0 clear; RO and the level-1 TRIM not written.
                Assert.Equal(new byte[] { 0x14, 0x82, 0x00, 0x00, 0x0F, 0x00 }, Chip(0x10, 6));
                // Protection is on from the start, so the write also leaves the key at 0x1F.
                Assert.Equal(0xA5, Ui.Chip.Memory[0x1F]);
            });
        }

        [Fact]
        public void FactoryLevelRunsTheExSequences()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                // Level 1 lets the read reach the TRIM register at 0x13.
                f.LevelAccess = 1;
                Ui.Chip.Memory[0x13] = 0x2A;
                f.Btread.PerformClick();
                Assert.True(Ui.Chip.IdLevel);
                Assert.Equal(0x2A, f.register[3]);
                Assert.True(f.checkbo[1].check.Checked);
                // The pin level is cleared, so the next assertion proves that the write drove the
                // ID pin again, not the earlier read.
                Ui.Chip.IdLevel = false;
                f.register[3] = 0x15;
                f.Btwrite.PerformClick();
                Assert.True(Ui.Chip.IdLevel);
                Assert.Equal(0x15, Ui.Chip.Memory[0x13]);
            });
        }

        [Fact]
        public void ContextMenuReadsAndWritesOnlyThatControlsRegisters()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                new byte[] { 0x80, 0x01, 0x00, 0x00, 0x00 }.CopyTo(Ui.Chip.Memory, 0x10);
                // The combo of bits R11.0:R10.7 reads both its registers and no other.
                RightClick(f.combobo[1].combo);
                f.mnuReadOneByte.PerformClick();
                // Only registers 0 and 1 take the chip's 0x80 and 0x01. Registers 2 to 5 keep
                // their start values 00 00 0F 00.
                Assert.Equal(new byte[] { 0x80, 0x01, 0x00, 0x00, 0x0F, 0x00 }, f.register);
                // R10.7 is 1 from 0x80 and R11.0 is 1 from 0x01, so the field is binary 11 (3),
                // shown as "x8".
                Assert.Equal("x8", f.combobo[1].combo.Text);
                // Closes the menu before the next right click opens it for another control.
                f.mnuRW.Close();
                // The button of a bit button writes its one register.
                f.register[4] = 0x05;
                // Register 0 is changed as well; the chip keeps 0x80 at 0x10, which shows that
                // only register 4 (0x14) went out.
                f.register[0] = 0x77;
                RightClick(f.Buttontext[0].butto);
                f.mnuWriteOneByte.PerformClick();
                Assert.Equal(new byte[] { 0x80, 0x01, 0x00, 0x00, 0x05 }, Chip(0x10, 5));
            });
        }

        [Fact]
        public void ProtectKeyIsWrittenOnlyWhileEnabled()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                Image before = f.btlock.BackgroundImage;
                // The first click turns protection off, and the button's tooltip and image change
                // with it.
                f.btlock.PerformClick();
                Assert.False(f.isProtect());
                Assert.Equal(f.protectDisableSMS, f.ToolTip1.GetToolTip(f.btlock));
                Assert.NotSame(before, f.btlock.BackgroundImage);
                // With protection off, CTRL is written but the key byte at 0x1F stays 0.
                f.Btwrite.PerformClick();
                Assert.Equal(0x35, Ui.Chip.Memory[0x10]);
                Assert.Equal(0, Ui.Chip.Memory[0x1F]);
                f.btlock.PerformClick();
                Assert.True(f.isProtect());
                Assert.Equal(f.protectEnableSMS, f.ToolTip1.GetToolTip(f.btlock));
                // With protection back on, even a one-register write puts the key and also updates
                // the form's copy of register 1.
                f.write(new List<BRegister> { new BRegister { Address = 0x11, Value = 0x5A } });
                Assert.Equal(0xA5, Ui.Chip.Memory[0x1F]);
                Assert.Equal(0x5A, f.register[1]);
            });
        }

        [Fact]
        public void NoAnswerTellsTheUserAndChangesNothing()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                // The chip no longer answers at the default 0x48, so every read and write reply
                // carries 0 in byte 0.
                Ui.Chip.ChipAddress = 0x49;
                new byte[] { 0x11, 0x22, 0x33 }.CopyTo(Ui.Chip.Memory, 0x10);
                var said = new List<string>();
                Ui.Answer(m => { said.Add(Said(m)); Ui.Click(m, "OK"); });
                f.Btread.PerformClick();
                Ui.Answer(m => { said.Add(Said(m)); Ui.Click(m, "OK"); });
                f.Btwrite.PerformClick();
                Assert.Equal(new[] { f.smsI2CDisconnect, f.smsI2CDisconnect }, said);
                // After the failed read and write, the form's registers keep their start values
                // and the chip's bytes stay as seeded.
                Assert.Equal(new byte[] { 0x35, 0x82, 0x00, 0x00, 0x0F, 0x00 }, f.register);
                Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x00 }, Chip(0x10, 4));
                Assert.Equal(0, Ui.Chip.Memory[0x1F]);
                // Address detection finds the chip at 0x49 and chooses it.
                f.DetectI2C();
                Assert.Equal(0x49, Mcalculator.I2cAddress);
                Assert.Equal("0x49", f.Addresscontrol.Combo.Text);
                f.Btread.PerformClick();
                Assert.Equal(0x11, f.register[0]);
                // A chip at no listed address is not found.
                Ui.Chip.ChipAddress = 0x50;
                Ui.Answer(m => { said.Add(Said(m)); Ui.Click(m, "OK"); });
                f.DetectI2C();
                Assert.Equal(3, said.Count);
                Assert.Equal(0x49, Mcalculator.I2cAddress);
            });
        }

        [Fact]
        public void MarksVerifyAndBlankCheck()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                Ui.Chip.Memory[0x11] = 0xF0;
                // The masked bits come from the chip and the rest from the form: (0x82 & ~0x3C) |
                // (0xF0 & 0x3C) = 0x82 | 0x30 = 0xB2.
                f.readmarkbytes(new List<BRegister> { new BRegister { Address = 0x11, Mark = 0x3C } });
                Assert.Equal(0xB2, f.register[1]);
                // The masked bits come from Value and the rest from the chip: (0xF0 & ~0x0F) |
                // (0x5A & 0x0F) = 0xF0 | 0x0A = 0xFA.
                f.WriteMark(new List<BRegister> { new BRegister { Address = 0x11, Mark = 0x0F, Value = 0x5A } }, false);
                Assert.Equal(0xFA, Ui.Chip.Memory[0x11]);
                Assert.Equal(0xFA, f.register[1]);

                f.write();
                Assert.True(f.VerifyCoding());
                // Flipping one bit of a written register is enough to make the verify fail.
                Ui.Chip.Memory[0x14] ^= 0x01;
                Assert.False(f.VerifyCoding());

                f.LevelAccess = 1;
                var said = new List<string>();
                Ui.Answer(m => { said.Add(Said(m)); Ui.Click(m, "OK"); });
                // The TRIM register 0x13 is still 0 here, so the first check reports blank;
                // setting it to 1 makes the second report not blank.
                f.CheckBlank();
                Ui.Chip.Memory[0x13] = 0x01;
                Ui.Answer(m => { said.Add(Said(m)); Ui.Click(m, "OK"); });
                f.CheckBlank();
                Assert.Equal(new[] { "The TRIM registers are blank.", "The TRIM registers are not blank." }, said);
            });
        }
    }
}
