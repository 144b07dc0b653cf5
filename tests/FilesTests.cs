/*
 * Drives the main window's script buttons, file open and save, and the load and program sequences
 * end to end, each test on its own UI thread through Ui.Run with the form started from the sample
 * folder. A click that opens a modal window blocks until the window closes, so every answer is
 * armed with Ui.Answer or Pick before the click. Pick answers the file dialog and can arm one
 * answer for the window that follows it. Tests that read chip memory zero it first with Clear, so
 * bytes written by earlier tests don't show up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace EvaluationPlatform.Tests
{
    public class FilesTests
    {
        /// <summary>
        /// Created once for the class; files written here mostly get Guid names so that picks in
        /// one run don't clash.
        /// </summary>
        static readonly string Temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "files-tests-" + Guid.NewGuid())).FullName;

        /// <summary>
        /// Answers the next file dialog (Mono's: a form with a file-name box and an Open or Save
        /// button) with path, then the window that opens after it, if any, with then.
        /// </summary>
        static List<string> Pick(string path, Action<Form> then = null)
        {
            // The follow-up answer is armed inside the dialog's handler, after the dialog is open
            // and counted as seen, so it can't catch the file dialog itself.
            return Ui.Answer(d =>
            {
                if (then != null) Ui.Answer(then);
                // The exact-type and DropDown checks pick the editable file-name box over any
                // other combo in the dialog.
                Ui.All(d).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Ui.All(d).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>
        /// Reads pairs two at a time as address then value, so Xml("X", 0x10, 0x04, 0x11, 0x7F)
        /// saves registers 0x10=0x04 and 0x11=0x7F; pairs needs an even length, since an odd count
        /// indexes past the array.
        /// </summary>
        static string Xml(string name, params byte[] pairs)
        {
            var product = new Product { Name = name };
            for (int i = 0; i < pairs.Length; i += 2) product.registers.Add(new Register(pairs[i], pairs[i + 1]));
            string path = Path.Combine(Temp, Guid.NewGuid() + ".xml");
            product.Save(path);
            return path;
        }

        /// <summary>
        /// Looks the button up by its name field, not its caption, and throws if none matches;
        /// PerformClick runs the whole sequence before returning.
        /// </summary>
        static void Press(FRMACT f, string name) => f.buttons.First(b => b.name == name).butto.PerformClick();

        /// <summary>
        /// Zeroes chip memory 0x00 to 0xFF so each assertion sees only this test's writes.
        /// </summary>
        static void Clear() => Array.Clear(Ui.Chip.Memory, 0, 256);

        [Fact]
        public void ScriptButtonsRunTheirStepsOnTheChipAndScreen()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                Clear();
                // execitem runs every basic item of that name, in order.
                f.program.AddBasic("name", " Defaults ");
                f.program.AddBasic("write", "14,0A");
                f.register[0] = 0;
                f.register[1] = 0;
                // Armed before the press: the Defaults step asks one question, and Yes lets the
                // sequence go on.
                var captions = Ui.Answer(m => Ui.Click(m, "Yes"));
                Press(f, "Defaults");
                Assert.Equal(new[] { "Defaults" }, captions);
                // Both registers were zeroed above, yet 0x10 and 0x11 get the 0x35 and 0x82 the
                // start test expects as defaults; 0x0A is the added 14,0A step.
                Assert.Equal(new byte[] { 0x35, 0x82, 0x0A }, new byte[] { Ui.Chip.Memory[0x10], Ui.Chip.Memory[0x11], Ui.Chip.Memory[0x14] });
                // readregs took 0x10 and 0x11 back from the chip.
                Assert.Equal(0x35, f.register[0]);
                Assert.Equal(0x82, f.register[1]);

                // Chip and register are set together and upall refreshes the label, so Boost has
                // to set the top bit to reach 0x82.
                Ui.Chip.Memory[0x11] = 0x02;
                f.register[1] = 0x02;
                f.upall();
                Assert.Equal("Normal gain", f.varLabels[0].lb.Text);
                Press(f, "Boost");
                Assert.Equal(0x82, Ui.Chip.Memory[0x11]);
                Assert.Equal(0x82, f.register[1]);
                Assert.Equal("Boosted gain", f.varLabels[0].lb.Text);

                Press(f, "ID high");
                Assert.True(Ui.Chip.IdLevel);
                Press(f, "ID low");
                Assert.False(Ui.Chip.IdLevel);

                // Burn programs a coding file: verified, then the trim checked, each told.
                Clear();
                var told = new List<string>();
                // The first box's handler arms the second answer before clicking OK, so both boxes
                // Burn shows are recorded, the first box's caption first.
                Pick(Xml("DEMO-CHIP 6R", 0x10, 0x15, 0x14, 0x07), m => { Ui.Answer(b => { told.Add(b.Text); Ui.Click(b, "OK"); }); told.Add(m.Text); Ui.Click(m, "OK"); });
                Press(f, "Burn");
                Assert.Equal(2, told.Count);
                Assert.Equal(0x15, f.register[0]);
                // 0x15 and 0x07 come from the file; 0xA5 at 0x1F is the value burning writes, as
                // in the program test.
                Assert.Equal(new byte[] { 0x15, 0x07, 0xA5 }, new byte[] { Ui.Chip.Memory[0x10], Ui.Chip.Memory[0x14], Ui.Chip.Memory[0x1F] });
            });
        }

        [Fact]
        public void ExecStopsAtTheFirstStepThatSaysNo()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                Clear();
                // A value unlike the chip's shows whether a refused sequence skipped the read-back
                // too.
                f.register[0] = 0x11;
                var captions = Ui.Answer(m => Ui.Click(m, "No"));
                Press(f, "Defaults");
                Assert.Single(captions);
                Assert.Equal(0, Ui.Chip.Memory[0x10]);
                Assert.Equal(0x11, f.register[0]);
            });
        }

        [Fact]
        public void OddFieldCountsDropTheFieldsLeftOver()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                Clear();
                var execs = new ExecItems();
                // Three fields: one pair; five: two; four: one triple; id and three: one pair; id
                // and five: two pairs.
                execs.AddNew("write", "10,20,11");
                execs.AddNew("write", "10,21,14,44,11");
                execs.AddNew("writedelay", "11,30,0,10");
                execs.AddNew("writeex", "48,14,40,10");
                execs.AddNew("writeex", "48,15,05,12,34,10");
                f.run_exec(execs);
                // Traced: 10,20 then 10,21 leave 0x10 at 0x21; 14,44 is overwritten by writeex's
                // 14,40; 11,30,0 as a triple sets 0x11 to 0x30; 15,05 sets 0x15; every trailing
                // lone field is dropped.
                Assert.Equal(new byte[] { 0x21, 0x30, 0x40, 0x05 }, new byte[] { Ui.Chip.Memory[0x10], Ui.Chip.Memory[0x11], Ui.Chip.Memory[0x14], Ui.Chip.Memory[0x15] });
            });
        }

        [Fact]
        public void OpenShowsProductXmlAndIactFiles()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                // The lower-case name still matches the screen's product, so no question comes;
                // none is armed, and one would block the click.
                Pick(Xml("demo-chip 6r", 0x10, 0x04, 0x11, 0x7F));
                f.btnOpen.PerformClick();
                // Only 0x10 and 0x11 change; the other four keep their start values 0x00, 0x00,
                // 0x0F, 0x00.
                Assert.Equal(new byte[] { 0x04, 0x7F, 0x00, 0x00, 0x0F, 0x00 }, f.register);
                Assert.False(f.checkbo[0].check.Checked);
                Assert.Equal("Normal gain", f.varLabels[0].lb.Text);

                string iact = Path.Combine(Temp, Guid.NewGuid() + ".iact");
                // The .iact text is the product name, then one address,value line in hex per
                // register.
                File.WriteAllLines(iact, new[] { "DEMO-CHIP 6R", "10,35", "14,0A" });
                Pick(iact);
                f.btnOpen.PerformClick();
                // Only the listed addresses change: 0x11 keeps 0x7F from the xml opened before.
                Assert.Equal(new byte[] { 0x35, 0x7F, 0x00, 0x00, 0x0A, 0x00 }, f.register);
                Assert.True(f.checkbo[0].check.Checked);

                // Another product's file asks first; Cancel keeps the registers, OK takes them.
                Pick(Xml("OTHER", 0x10, 0x01), m => Ui.Click(m, "Cancel"));
                f.btnOpen.PerformClick();
                Assert.Equal(0x35, f.register[0]);
                File.WriteAllLines(iact, new[] { "OTHER", "10,01" });
                Pick(iact, m => Ui.Click(m, "Cancel"));
                f.btnOpen.PerformClick();
                Assert.Equal(0x35, f.register[0]);
                Pick(iact, m => Ui.Click(m, "OK"));
                f.btnOpen.PerformClick();
                Assert.Equal(0x01, f.register[0]);

                // The hidden Open button opens the same way; cancelling changes nothing.
                f.Button33.Visible = true;
                // Closing without a pick is the cancel path; the caption shows Button33 opened the
                // open-files dialog.
                var closed = Ui.Answer(d => d.Close());
                f.Button33.PerformClick();
                Assert.Equal(new[] { "Open Active Data Files" }, closed);
                Assert.Equal(0x01, f.register[0]);
            });
        }

        [Fact]
        public void UnreadableFileAsksWhetherToGoOn()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                Clear();
                string bad = Path.Combine(Temp, "bad.xml");
                // Truncated XML, so reading the file fails.
                File.WriteAllText(bad, "<Product><Name>DEMO");
                var asked = new List<string>();
                Pick(bad, m => { asked.Add(m.Text); Ui.Click(m, "Cancel"); });
                Press(f, "Load file");
                Assert.Equal(new[] { "Format Invalid" }, asked);
                Assert.Equal(0, Ui.Chip.Memory[0x10]);
                // 0x35 is still the start value, showing that Cancel also skipped the read-back.
                Assert.Equal(0x35, f.register[0]);
                // Another product's .iact asks too, and Cancel stops the sequence as well.
                string other = Path.Combine(Temp, "other.iact");
                File.WriteAllLines(other, new[] { "OTHER", "10,01" });
                Pick(other, m => Ui.Click(m, "Cancel"));
                Press(f, "Load file");
                Assert.Equal(0, Ui.Chip.Memory[0x10]);

                // OK goes on past the bad file, and the rest of the sequence writes 0x35, 0x82 and
                // 0x0F.
                Pick(bad, m => Ui.Click(m, "OK"));
                Press(f, "Load file");
                Assert.Equal(new byte[] { 0x35, 0x82, 0x0F }, new byte[] { Ui.Chip.Memory[0x10], Ui.Chip.Memory[0x11], Ui.Chip.Memory[0x14] });
            });
        }

        [Fact]
        public void SaveWritesWhatTheChipHoldsAndOpensAgain()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                foreach (string ext in new[] { ".xml", ".iact" })
                {
                    Clear();
                    Ui.Chip.Memory[0x10] = 0x21;
                    Ui.Chip.Memory[0x14] = 0x03;
                    string path = Path.Combine(Temp, Guid.NewGuid() + ext);
                    // The save sequence reads the chip back before the file is written.
                    Pick(path);
                    f.btnSave.PerformClick();
                    // XML files begin with Mfunction.XMLHeader's line, .iact files with the
                    // product name.
                    Assert.Equal(ext == ".xml" ? Mfunction.XMLHeader() : "DEMO-CHIP 6R", File.ReadLines(path).First());
                    Assert.Equal(0x21, f.register[0]);
                    // Registers are changed before reopening, so the next check proves the values
                    // came from the file: 0x21 and 0x03, and zero elsewhere from the cleared chip.
                    f.register[0] = 0x35;
                    f.register[4] = 0x0F;
                    Pick(path);
                    f.btnOpen.PerformClick();
                    Assert.Equal(new byte[] { 0x21, 0x00, 0x00, 0x00, 0x03, 0x00 }, f.register);
                }
            });
        }

        [Fact]
        public void LoadAndProgramRunTheSequenceOfTheLevel()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                // Factory level: loading also checks the trim, programming confirms the verify.
                f.LevelAccess = 1;
                Clear();
                Ui.Chip.Memory[0x11] = 0x05;
                var shown = Ui.Answer(m => Ui.Click(m, "OK"));
                f.btnLoad.PerformClick();
                Assert.Single(shown);
                Assert.Equal(0x05, f.register[1]);
                f.register[1] = 0x82;
                shown = Ui.Answer(m => Ui.Click(m, "OK"));
                f.btnProgram.PerformClick();
                Assert.Single(shown);
                // 0xA5 at 0x1F is written by programming, since Clear zeroed it.
                Assert.Equal(0xA5, Ui.Chip.Memory[0x1F]);
                Assert.Equal(0x82, Ui.Chip.Memory[0x11]);

                f.LevelAccess = 0;
                Clear();
                Ui.Chip.Memory[0x11] = 0x06;
                // Level 0 shows nothing: any window would be answered and counted here.
                shown = Ui.Answer(m => m.Close());
                f.btnLoad.PerformClick();
                Assert.Equal(0x06, f.register[1]);
                f.register[0] = 0x31;
                f.btnProgram.PerformClick();
                Assert.Equal(0xA5, Ui.Chip.Memory[0x1F]);
                Assert.Equal(0x31, Ui.Chip.Memory[0x10]);
                // Lets the answer timer tick once more before the list is checked.
                Application.DoEvents();
                Assert.Empty(shown);
            });
        }
    }
}
